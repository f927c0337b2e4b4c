namespace ExcelDBTools.SeltevanRegistration
{
    using System.Diagnostics;
    using System.ComponentModel;
    using System;
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://tempuri.org/")]
    public partial class errorTbl : object, System.ComponentModel.INotifyPropertyChanged
    {

        private int idField;

        private string seltevan_keyField;

        private string seats_usedField;

        private string contentField;

        private System.DateTime time_stampField;

        /// <remarks/>
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }

        /// <remarks/>
        public string seltevan_key
        {
            get
            {
                return this.seltevan_keyField;
            }
            set
            {
                this.seltevan_keyField = value;
                this.RaisePropertyChanged("seltevan_key");
            }
        }

        /// <remarks/>
        public string seats_used
        {
            get
            {
                return this.seats_usedField;
            }
            set
            {
                this.seats_usedField = value;
                this.RaisePropertyChanged("seats_used");
            }
        }

        /// <remarks/>
        public string content
        {
            get
            {
                return this.contentField;
            }
            set
            {
                this.contentField = value;
                this.RaisePropertyChanged("content");
            }
        }

        /// <remarks/>
        public System.DateTime time_stamp
        {
            get
            {
                return this.time_stampField;
            }
            set
            {
                this.time_stampField = value;
                this.RaisePropertyChanged("time_stamp");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://tempuri.org/")]
    public partial class MachineProductUsage : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string machine_serial_numberField;

        private string company_nameField;

        private string contactsField;

        private System.DateTime usage_dateField;

        private string machineIDField;

        private string seltevan_productField;

        private string excelDBTCurrnetVersionField;

        private string statusField;

        /// <remarks/>
        public string machine_serial_number
        {
            get
            {
                return this.machine_serial_numberField;
            }
            set
            {
                this.machine_serial_numberField = value;
                this.RaisePropertyChanged("machine_serial_number");
            }
        }

        /// <remarks/>
        public string company_name
        {
            get
            {
                return this.company_nameField;
            }
            set
            {
                this.company_nameField = value;
                this.RaisePropertyChanged("company_name");
            }
        }

        /// <remarks/>
        public string contacts
        {
            get
            {
                return this.contactsField;
            }
            set
            {
                this.contactsField = value;
                this.RaisePropertyChanged("contacts");
            }
        }

        /// <remarks/>
        public System.DateTime usage_date
        {
            get
            {
                return this.usage_dateField;
            }
            set
            {
                this.usage_dateField = value;
                this.RaisePropertyChanged("usage_date");
            }
        }

        /// <remarks/>
        public string machineID
        {
            get
            {
                return this.machineIDField;
            }
            set
            {
                this.machineIDField = value;
                this.RaisePropertyChanged("machineID");
            }
        }

        /// <remarks/>
        public string seltevan_product
        {
            get
            {
                return this.seltevan_productField;
            }
            set
            {
                this.seltevan_productField = value;
                this.RaisePropertyChanged("seltevan_product");
            }
        }

        /// <remarks/>
        public string excelDBTCurrnetVersion
        {
            get
            {
                return this.excelDBTCurrnetVersionField;
            }
            set
            {
                this.excelDBTCurrnetVersionField = value;
                this.RaisePropertyChanged("excelDBTCurrnetVersion");
            }
        }

        /// <remarks/>
        public string status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
                this.RaisePropertyChanged("status");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://tempuri.org/")]
    public partial class world_country : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string idField;

        private string nameField;

        private string abbreviationField;

        /// <remarks/>
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }

        /// <remarks/>
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
                this.RaisePropertyChanged("name");
            }
        }

        /// <remarks/>
        public string abbreviation
        {
            get
            {
                return this.abbreviationField;
            }
            set
            {
                this.abbreviationField = value;
                this.RaisePropertyChanged("abbreviation");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
