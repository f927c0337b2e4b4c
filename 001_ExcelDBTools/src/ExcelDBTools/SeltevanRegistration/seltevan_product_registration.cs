namespace ExcelDBTools.SeltevanRegistration {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class seltevan_product_registration : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int registration_idField;
        private int specific_idField;
        
        private int seatsField;
        
        private string marketing_codeField;
        
        private string seltevan_keyField;
        
        private string registration_dateField;
        
        private string expiration_dateField;
        
        private string customerField;
        
        private string address1Field;
        
        private string address2Field;
        
        private string cityField;
        
        private string stateField;
        
        private string postal_codeField;
        
        private string countryField;
        
        private string product_idField;
        
        private string last_modifiedField;
        
        private string commentsField;
        
        /// <remarks/>
        public int registration_id {
            get {
                return this.registration_idField;
            }
            set {
                this.registration_idField = value;
                this.RaisePropertyChanged("registration_id");
            }
        }
        
        /// <remarks/>
        public int specific_id {
            get {
                return this.specific_idField;
            }
            set {
                this.specific_idField = value;
                this.RaisePropertyChanged("specific_id");
            }
        }
        
        /// <remarks/>
        public int seats {
            get {
                return this.seatsField;
            }
            set {
                this.seatsField = value;
                this.RaisePropertyChanged("seats");
            }
        }
        
        /// <remarks/>
        public string marketing_code {
            get {
                return this.marketing_codeField;
            }
            set {
                this.marketing_codeField = value;
                this.RaisePropertyChanged("marketing_code");
            }
        }
        
        /// <remarks/>
        public string seltevan_key {
            get {
                return this.seltevan_keyField;
            }
            set {
                this.seltevan_keyField = value;
                this.RaisePropertyChanged("seltevan_key");
            }
        }
        
        /// <remarks/>
        public string registration_date {
            get {
                return this.registration_dateField;
            }
            set {
                this.registration_dateField = value;
                this.RaisePropertyChanged("registration_date");
            }
        }
        
        /// <remarks/>
        public string expiration_date {
            get {
                return this.expiration_dateField;
            }
            set {
                this.expiration_dateField = value;
                this.RaisePropertyChanged("expiration_date");
            }
        }
        
        /// <remarks/>
        public string customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
                this.RaisePropertyChanged("customer");
            }
        }
        
        /// <remarks/>
        public string address1 {
            get {
                return this.address1Field;
            }
            set {
                this.address1Field = value;
                this.RaisePropertyChanged("address1");
            }
        }
        
        /// <remarks/>
        public string address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
                this.RaisePropertyChanged("address2");
            }
        }
        
        /// <remarks/>
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
                this.RaisePropertyChanged("city");
            }
        }
        
        /// <remarks/>
        public string state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
                this.RaisePropertyChanged("state");
            }
        }
        
        /// <remarks/>
        public string postal_code {
            get {
                return this.postal_codeField;
            }
            set {
                this.postal_codeField = value;
                this.RaisePropertyChanged("postal_code");
            }
        }
        
        /// <remarks/>
        public string country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
                this.RaisePropertyChanged("country");
            }
        }
        
        /// <remarks/>
        public string product_id {
            get {
                return this.product_idField;
            }
            set {
                this.product_idField = value;
                this.RaisePropertyChanged("product_id");
            }
        }
        
        /// <remarks/>
        public string last_modified {
            get {
                return this.last_modifiedField;
            }
            set {
                this.last_modifiedField = value;
                this.RaisePropertyChanged("last_modified");
            }
        }
        
        /// <remarks/>
        public string comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
                this.RaisePropertyChanged("comments");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    
}
