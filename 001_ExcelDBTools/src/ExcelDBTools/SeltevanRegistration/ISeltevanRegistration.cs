namespace ExcelDBTools.SeltevanRegistration
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace = "http://tempuri.org/", ConfigurationName = "SeltevanRegistration.ISeltevanRegistration")]
    public interface ISeltevanRegistration
    {
        [OperationContractAttribute(Action = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_support", ReplyAction = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_supportResponse")]
        string SeltevanWS_support(string message, string email);

        [OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_support", ReplyAction = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_supportResponse")]
        System.IAsyncResult BeginSeltevanWS_support(string message, string email, System.AsyncCallback callback, object asyncState);

        string EndSeltevanWS_support(System.IAsyncResult result);

        [OperationContractAttribute(Action = "http://tempuri.org/ISeltevanRegistration/test_wcf_service", ReplyAction = "http://tempuri.org/ISeltevanRegistration/test_wcf_serviceResponse")]
        string test_wcf_service(string value);

        [OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/ISeltevanRegistration/test_wcf_service", ReplyAction = "http://tempuri.org/ISeltevanRegistration/test_wcf_serviceResponse")]
        System.IAsyncResult Begintest_wcf_service(string value, System.AsyncCallback callback, object asyncState);

        string Endtest_wcf_service(System.IAsyncResult result);

        [OperationContractAttribute(Action = "http://tempuri.org/ISeltevanRegistration/getLatestVersion", ReplyAction = "http://tempuri.org/ISeltevanRegistration/getLatestVersionResponse")]
        string getLatestVersion(string value);

        [OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/ISeltevanRegistration/getLatestVersion", ReplyAction = "http://tempuri.org/ISeltevanRegistration/getLatestVersionResponse")]
        System.IAsyncResult BegingetLatestVersion(string value, System.AsyncCallback callback, object asyncState);

        string EndgetLatestVersion(System.IAsyncResult result);

        [OperationContractAttribute(Action = "http://tempuri.org/ISeltevanRegistration/getMachineExpirationDateAndVersion", ReplyAction = "http://tempuri.org/ISeltevanRegistration/getMachineExpirationDateAndVersionResponse")]
        string getMachineExpirationDateAndVersion(string value);

        [OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/ISeltevanRegistration/getMachineExpirationDateAndVersion", ReplyAction = "http://tempuri.org/ISeltevanRegistration/getMachineExpirationDateAndVersionResponse")]
        System.IAsyncResult BegingetMachineExpirationDateAndVersion(string value, System.AsyncCallback callback, object asyncState);

        string EndgetMachineExpirationDateAndVersion(System.IAsyncResult result);

        [OperationContractAttribute(Action = "http://tempuri.org/ISeltevanRegistration/getMachineExpirationDateAndVersion2", ReplyAction = "http://tempuri.org/ISeltevanRegistration/getMachineExpirationDateAndVersion2Response")]
        string getMachineExpirationDateAndVersion2(string value);

        [OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/ISeltevanRegistration/getMachineExpirationDateAndVersion2", ReplyAction = "http://tempuri.org/ISeltevanRegistration/getMachineExpirationDateAndVersion2Response")]
        System.IAsyncResult BegingetMachineExpirationDateAndVersion2(string value, System.AsyncCallback callback, object asyncState);

        string EndgetMachineExpirationDateAndVersion2(System.IAsyncResult result);

        [OperationContractAttribute(Action = "http://tempuri.org/ISeltevanRegistration/getMachineExpirationDateAndVersion3", ReplyAction = "http://tempuri.org/ISeltevanRegistration/getMachineExpirationDateAndVersion3Response")]
        string getMachineExpirationDateAndVersion3(string value);

        [OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/ISeltevanRegistration/getMachineExpirationDateAndVersion3", ReplyAction = "http://tempuri.org/ISeltevanRegistration/getMachineExpirationDateAndVersion3Response")]
        System.IAsyncResult BegingetMachineExpirationDateAndVersion3(string value, System.AsyncCallback callback, object asyncState);

        string EndgetMachineExpirationDateAndVersion3(System.IAsyncResult result);

        [OperationContractAttribute(Action = "http://tempuri.org/ISeltevanRegistration/GetDataUsingDataContract", ReplyAction = "http://tempuri.org/ISeltevanRegistration/GetDataUsingDataContractResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CompositeType))]
        CompositeType GetDataUsingDataContract(CompositeType composite);

        [OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/ISeltevanRegistration/GetDataUsingDataContract", ReplyAction = "http://tempuri.org/ISeltevanRegistration/GetDataUsingDataContractResponse")]
        System.IAsyncResult BeginGetDataUsingDataContract(CompositeType composite, System.AsyncCallback callback, object asyncState);

        CompositeType EndGetDataUsingDataContract(System.IAsyncResult result);

        [OperationContractAttribute(Action = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_Get_us_states", ReplyAction = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_Get_us_statesResponse")]
        us_state[] SeltevanWS_Get_us_states();

        [OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_Get_us_states", ReplyAction = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_Get_us_statesResponse")]
        System.IAsyncResult BeginSeltevanWS_Get_us_states(System.AsyncCallback callback, object asyncState);

        us_state[] EndSeltevanWS_Get_us_states(System.IAsyncResult result);

        [OperationContractAttribute(Action = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_Get_world_countries", ReplyAction = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_Get_world_countriesResponse")]
        world_country[] SeltevanWS_Get_world_countries();

        [OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_Get_world_countries", ReplyAction = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_Get_world_countriesResponse")]
        System.IAsyncResult BeginSeltevanWS_Get_world_countries(System.AsyncCallback callback, object asyncState);

        world_country[] EndSeltevanWS_Get_world_countries(System.IAsyncResult result);

        [OperationContractAttribute(Action = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_get_product_registration", ReplyAction = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_get_product_registrationResponse")]
        string SeltevanWS_get_product_registration(string seltevan_key, int registration_id);

        [OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_get_product_registration", ReplyAction = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_get_product_registrationResponse")]
        System.IAsyncResult BeginSeltevanWS_get_product_registration(string seltevan_key, int registration_id, System.AsyncCallback callback, object asyncState);

        string EndSeltevanWS_get_product_registration(System.IAsyncResult result);

        [OperationContractAttribute(Action = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_placeholder", ReplyAction = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_placeholderResponse")]
        seltevan_product_registration SeltevanWS_placeholder(string seltevan_key);

        [OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_placeholder", ReplyAction = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_placeholderResponse")]
        System.IAsyncResult BeginSeltevanWS_placeholder(string seltevan_key, System.AsyncCallback callback, object asyncState);

        seltevan_product_registration EndSeltevanWS_placeholder(System.IAsyncResult result);

        [OperationContractAttribute(Action = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_placeholderForMachine", ReplyAction = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_placeholderForMachineResponse")]
        MachineProductUsage SeltevanWS_placeholderForMachine(string seltevan_key);

        [OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_placeholderForMachine", ReplyAction = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_placeholderForMachineResponse")]
        System.IAsyncResult BeginSeltevanWS_placeholderForMachine(string seltevan_key, System.AsyncCallback callback, object asyncState);

        MachineProductUsage EndSeltevanWS_placeholderForMachine(System.IAsyncResult result);

        [OperationContractAttribute(Action = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_placeholderForError", ReplyAction = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_placeholderForErrorResponse")]
        errorTbl SeltevanWS_placeholderForError(string seltevan_key);

        [OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_placeholderForError", ReplyAction = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_placeholderForErrorResponse")]
        System.IAsyncResult BeginSeltevanWS_placeholderForError(string seltevan_key, System.AsyncCallback callback, object asyncState);

        errorTbl EndSeltevanWS_placeholderForError(System.IAsyncResult result);

        [OperationContractAttribute(Action = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_register_product", ReplyAction = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_register_productResponse")]
        string SeltevanWS_register_product(string inreg, string product_code);

        [OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_register_product", ReplyAction = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_register_productResponse")]
        System.IAsyncResult BeginSeltevanWS_register_product(string inreg, string product_code, System.AsyncCallback callback, object asyncState);

        string EndSeltevanWS_register_product(System.IAsyncResult result);

        [OperationContractAttribute(Action = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_register_product_with_site", ReplyAction = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_register_product_with_siteResponse")]
        string SeltevanWS_register_product_with_site(string inreg, string product_code);

        [OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_register_product_with_site", ReplyAction = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_register_product_with_siteResponse")]
        System.IAsyncResult BeginSeltevanWS_register_product_with_site(string inreg, string product_code, System.AsyncCallback callback, object asyncState);

        string EndSeltevanWS_register_product_with_site(System.IAsyncResult result);

        [OperationContractAttribute(Action = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_deauthorize_product", ReplyAction = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_deauthorize_productResponse")]
        string SeltevanWS_deauthorize_product(string inreg, string product_code);

        [OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_deauthorize_product", ReplyAction = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_deauthorize_productResponse")]
        System.IAsyncResult BeginSeltevanWS_deauthorize_product(string inreg, string product_code, System.AsyncCallback callback, object asyncState);

        string EndSeltevanWS_deauthorize_product(System.IAsyncResult result);

        [OperationContractAttribute(Action = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_report_error", ReplyAction = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_report_errorResponse")]
        string SeltevanWS_report_error(string inError);

        [OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_report_error", ReplyAction = "http://tempuri.org/ISeltevanRegistration/SeltevanWS_report_errorResponse")]
        System.IAsyncResult BeginSeltevanWS_report_error(string inError, System.AsyncCallback callback, object asyncState);

        string EndSeltevanWS_report_error(System.IAsyncResult result);
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CompositeType", Namespace = "http://schemas.datacontract.org/2004/07/SeltevanRegistration_support", IsReference = true)]
    [System.SerializableAttribute()]
    public partial class CompositeType : object, System.ComponentModel.INotifyPropertyChanged {

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SeltevanRegistrationClient : System.ServiceModel.ClientBase<ISeltevanRegistration>, ISeltevanRegistration
    {
        private BeginOperationDelegate onBeginSeltevanWS_supportDelegate;
        private EndOperationDelegate onEndSeltevanWS_supportDelegate;
        private System.Threading.SendOrPostCallback onSeltevanWS_supportCompletedDelegate;
        private BeginOperationDelegate onBegintest_wcf_serviceDelegate;
        private EndOperationDelegate onEndtest_wcf_serviceDelegate;
        private System.Threading.SendOrPostCallback ontest_wcf_serviceCompletedDelegate;
        private BeginOperationDelegate onBegingetLatestVersionDelegate;
        private EndOperationDelegate onEndgetLatestVersionDelegate;
        private System.Threading.SendOrPostCallback ongetLatestVersionCompletedDelegate;
        private BeginOperationDelegate onBegingetMachineExpirationDateAndVersionDelegate;
        private EndOperationDelegate onEndgetMachineExpirationDateAndVersionDelegate;
        private System.Threading.SendOrPostCallback ongetMachineExpirationDateAndVersionCompletedDelegate;
        private BeginOperationDelegate onBegingetMachineExpirationDateAndVersion2Delegate;
        private EndOperationDelegate onEndgetMachineExpirationDateAndVersion2Delegate;
        private System.Threading.SendOrPostCallback ongetMachineExpirationDateAndVersion2CompletedDelegate;
        private BeginOperationDelegate onBegingetMachineExpirationDateAndVersion3Delegate;
        private EndOperationDelegate onEndgetMachineExpirationDateAndVersion3Delegate;
        private System.Threading.SendOrPostCallback ongetMachineExpirationDateAndVersion3CompletedDelegate;
        private BeginOperationDelegate onBeginGetDataUsingDataContractDelegate;
        private EndOperationDelegate onEndGetDataUsingDataContractDelegate;
        private System.Threading.SendOrPostCallback onGetDataUsingDataContractCompletedDelegate;
        private BeginOperationDelegate onBeginSeltevanWS_Get_us_statesDelegate;
        private EndOperationDelegate onEndSeltevanWS_Get_us_statesDelegate;
        private System.Threading.SendOrPostCallback onSeltevanWS_Get_us_statesCompletedDelegate;
        private BeginOperationDelegate onBeginSeltevanWS_Get_world_countriesDelegate;
        private EndOperationDelegate onEndSeltevanWS_Get_world_countriesDelegate;
        private System.Threading.SendOrPostCallback onSeltevanWS_Get_world_countriesCompletedDelegate;
        private BeginOperationDelegate onBeginSeltevanWS_get_product_registrationDelegate;
        private EndOperationDelegate onEndSeltevanWS_get_product_registrationDelegate;
        private System.Threading.SendOrPostCallback onSeltevanWS_get_product_registrationCompletedDelegate;
        private BeginOperationDelegate onBeginSeltevanWS_placeholderDelegate;
        private EndOperationDelegate onEndSeltevanWS_placeholderDelegate;
        private System.Threading.SendOrPostCallback onSeltevanWS_placeholderCompletedDelegate;
        private BeginOperationDelegate onBeginSeltevanWS_placeholderForMachineDelegate;
        private EndOperationDelegate onEndSeltevanWS_placeholderForMachineDelegate;
        private System.Threading.SendOrPostCallback onSeltevanWS_placeholderForMachineCompletedDelegate;
        private BeginOperationDelegate onBeginSeltevanWS_placeholderForErrorDelegate;
        private EndOperationDelegate onEndSeltevanWS_placeholderForErrorDelegate;
        private System.Threading.SendOrPostCallback onSeltevanWS_placeholderForErrorCompletedDelegate;
        private BeginOperationDelegate onBeginSeltevanWS_register_productDelegate;
        private EndOperationDelegate onEndSeltevanWS_register_productDelegate;
        private System.Threading.SendOrPostCallback onSeltevanWS_register_productCompletedDelegate;
        private BeginOperationDelegate onBeginSeltevanWS_register_product_with_siteDelegate;
        private EndOperationDelegate onEndSeltevanWS_register_product_with_siteDelegate;
        private System.Threading.SendOrPostCallback onSeltevanWS_register_product_with_siteCompletedDelegate;
        private BeginOperationDelegate onBeginSeltevanWS_deauthorize_productDelegate;
        private EndOperationDelegate onEndSeltevanWS_deauthorize_productDelegate;
        private System.Threading.SendOrPostCallback onSeltevanWS_deauthorize_productCompletedDelegate;
        private BeginOperationDelegate onBeginSeltevanWS_report_errorDelegate;
        private EndOperationDelegate onEndSeltevanWS_report_errorDelegate;
        private System.Threading.SendOrPostCallback onSeltevanWS_report_errorCompletedDelegate;

        public SeltevanRegistrationClient()
        {
        }

        public SeltevanRegistrationClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public SeltevanRegistrationClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public SeltevanRegistrationClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public SeltevanRegistrationClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public event System.EventHandler<SeltevanWS_supportCompletedEventArgs> SeltevanWS_supportCompleted;

        public event System.EventHandler<test_wcf_serviceCompletedEventArgs> test_wcf_serviceCompleted;

        public event System.EventHandler<getLatestVersionCompletedEventArgs> getLatestVersionCompleted;

        public event System.EventHandler<getMachineExpirationDateAndVersionCompletedEventArgs> getMachineExpirationDateAndVersionCompleted;

        public event System.EventHandler<getMachineExpirationDateAndVersion2CompletedEventArgs> getMachineExpirationDateAndVersion2Completed;

        public event System.EventHandler<getMachineExpirationDateAndVersion3CompletedEventArgs> getMachineExpirationDateAndVersion3Completed;

        public event System.EventHandler<GetDataUsingDataContractCompletedEventArgs> GetDataUsingDataContractCompleted;

        public event System.EventHandler<SeltevanWS_Get_us_statesCompletedEventArgs> SeltevanWS_Get_us_statesCompleted;

        public event System.EventHandler<SeltevanWS_Get_world_countriesCompletedEventArgs> SeltevanWS_Get_world_countriesCompleted;

        public event System.EventHandler<SeltevanWS_get_product_registrationCompletedEventArgs> SeltevanWS_get_product_registrationCompleted;

        public event System.EventHandler<SeltevanWS_placeholderCompletedEventArgs> SeltevanWS_placeholderCompleted;

        public event System.EventHandler<SeltevanWS_placeholderForMachineCompletedEventArgs> SeltevanWS_placeholderForMachineCompleted;

        public event System.EventHandler<SeltevanWS_placeholderForErrorCompletedEventArgs> SeltevanWS_placeholderForErrorCompleted;

        public event System.EventHandler<SeltevanWS_register_productCompletedEventArgs> SeltevanWS_register_productCompleted;

        public event System.EventHandler<SeltevanWS_register_product_with_siteCompletedEventArgs> SeltevanWS_register_product_with_siteCompleted;

        public event System.EventHandler<SeltevanWS_deauthorize_productCompletedEventArgs> SeltevanWS_deauthorize_productCompleted;

        public event System.EventHandler<SeltevanWS_report_errorCompletedEventArgs> SeltevanWS_report_errorCompleted;

        public string SeltevanWS_support(string message, string email)
        {
            return base.Channel.SeltevanWS_support(message, email);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSeltevanWS_support(string message, string email, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSeltevanWS_support(message, email, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSeltevanWS_support(System.IAsyncResult result)
        {
            return base.Channel.EndSeltevanWS_support(result);
        }

        private System.IAsyncResult OnBeginSeltevanWS_support(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string message = (string)inValues[0];
            string email = (string)inValues[1];
            return this.BeginSeltevanWS_support(message, email, callback, asyncState);
        }

        private object[] OnEndSeltevanWS_support(System.IAsyncResult result)
        {
            string retVal = this.EndSeltevanWS_support(result);
            return new object[] { retVal };
        }

        private void OnSeltevanWS_supportCompleted(object state)
        {
            if (this.SeltevanWS_supportCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                this.SeltevanWS_supportCompleted(this, new SeltevanWS_supportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SeltevanWS_supportAsync(string message, string email)
        {
            this.SeltevanWS_supportAsync(message, email, null);
        }

        public void SeltevanWS_supportAsync(string message, string email, object userState)
        {
            if (this.onBeginSeltevanWS_supportDelegate == null)
            {
                this.onBeginSeltevanWS_supportDelegate = new BeginOperationDelegate(this.OnBeginSeltevanWS_support);
            }
            if (this.onEndSeltevanWS_supportDelegate == null)
            {
                this.onEndSeltevanWS_supportDelegate = new EndOperationDelegate(this.OnEndSeltevanWS_support);
            }
            if (this.onSeltevanWS_supportCompletedDelegate == null)
            {
                this.onSeltevanWS_supportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSeltevanWS_supportCompleted);
            }
            base.InvokeAsync(this.onBeginSeltevanWS_supportDelegate, new object[] { message, email }, this.onEndSeltevanWS_supportDelegate, this.onSeltevanWS_supportCompletedDelegate, userState);
        }

        public string test_wcf_service(string value)
        {
            return base.Channel.test_wcf_service(value);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult Begintest_wcf_service(string value, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.Begintest_wcf_service(value, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string Endtest_wcf_service(System.IAsyncResult result)
        {
            return base.Channel.Endtest_wcf_service(result);
        }

        private System.IAsyncResult OnBegintest_wcf_service(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string value = (string)inValues[0];
            return this.Begintest_wcf_service(value, callback, asyncState);
        }

        private object[] OnEndtest_wcf_service(System.IAsyncResult result)
        {
            string retVal = this.Endtest_wcf_service(result);
            return new object[] { retVal };
        }

        private void Ontest_wcf_serviceCompleted(object state)
        {
            if (this.test_wcf_serviceCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                this.test_wcf_serviceCompleted(this, new test_wcf_serviceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void test_wcf_serviceAsync(string value)
        {
            this.test_wcf_serviceAsync(value, null);
        }

        public void test_wcf_serviceAsync(string value, object userState)
        {
            if (this.onBegintest_wcf_serviceDelegate == null)
            {
                this.onBegintest_wcf_serviceDelegate = new BeginOperationDelegate(this.OnBegintest_wcf_service);
            }
            if (this.onEndtest_wcf_serviceDelegate == null)
            {
                this.onEndtest_wcf_serviceDelegate = new EndOperationDelegate(this.OnEndtest_wcf_service);
            }
            if (this.ontest_wcf_serviceCompletedDelegate == null)
            {
                this.ontest_wcf_serviceCompletedDelegate = new System.Threading.SendOrPostCallback(this.Ontest_wcf_serviceCompleted);
            }
            base.InvokeAsync(this.onBegintest_wcf_serviceDelegate, new object[] { value }, this.onEndtest_wcf_serviceDelegate, this.ontest_wcf_serviceCompletedDelegate, userState);
        }

        public string getLatestVersion(string value)
        {
            return base.Channel.getLatestVersion(value);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetLatestVersion(string value, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BegingetLatestVersion(value, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndgetLatestVersion(System.IAsyncResult result)
        {
            return base.Channel.EndgetLatestVersion(result);
        }

        private System.IAsyncResult OnBegingetLatestVersion(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string value = (string)inValues[0];
            return this.BegingetLatestVersion(value, callback, asyncState);
        }

        private object[] OnEndgetLatestVersion(System.IAsyncResult result)
        {
            string retVal = this.EndgetLatestVersion(result);
            return new object[] { retVal };
        }

        private void OngetLatestVersionCompleted(object state)
        {
            if (this.getLatestVersionCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                this.getLatestVersionCompleted(this, new getLatestVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void getLatestVersionAsync(string value)
        {
            this.getLatestVersionAsync(value, null);
        }

        public void getLatestVersionAsync(string value, object userState)
        {
            if (this.onBegingetLatestVersionDelegate == null)
            {
                this.onBegingetLatestVersionDelegate = new BeginOperationDelegate(this.OnBegingetLatestVersion);
            }
            if (this.onEndgetLatestVersionDelegate == null)
            {
                this.onEndgetLatestVersionDelegate = new EndOperationDelegate(this.OnEndgetLatestVersion);
            }
            if (this.ongetLatestVersionCompletedDelegate == null)
            {
                this.ongetLatestVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetLatestVersionCompleted);
            }
            base.InvokeAsync(this.onBegingetLatestVersionDelegate, new object[] { value }, this.onEndgetLatestVersionDelegate, this.ongetLatestVersionCompletedDelegate, userState);
        }

        public string getMachineExpirationDateAndVersion(string value)
        {
            return base.Channel.getMachineExpirationDateAndVersion(value);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetMachineExpirationDateAndVersion(string value, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BegingetMachineExpirationDateAndVersion(value, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndgetMachineExpirationDateAndVersion(System.IAsyncResult result)
        {
            return base.Channel.EndgetMachineExpirationDateAndVersion(result);
        }

        private System.IAsyncResult OnBegingetMachineExpirationDateAndVersion(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string value = (string)inValues[0];
            return this.BegingetMachineExpirationDateAndVersion(value, callback, asyncState);
        }

        private object[] OnEndgetMachineExpirationDateAndVersion(System.IAsyncResult result)
        {
            string retVal = this.EndgetMachineExpirationDateAndVersion(result);
            return new object[] { retVal };
        }

        private void OngetMachineExpirationDateAndVersionCompleted(object state)
        {
            if (this.getMachineExpirationDateAndVersionCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                this.getMachineExpirationDateAndVersionCompleted(this, new getMachineExpirationDateAndVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void getMachineExpirationDateAndVersionAsync(string value)
        {
            this.getMachineExpirationDateAndVersionAsync(value, null);
        }

        public void getMachineExpirationDateAndVersionAsync(string value, object userState)
        {
            if (this.onBegingetMachineExpirationDateAndVersionDelegate == null)
            {
                this.onBegingetMachineExpirationDateAndVersionDelegate = new BeginOperationDelegate(this.OnBegingetMachineExpirationDateAndVersion);
            }
            if (this.onEndgetMachineExpirationDateAndVersionDelegate == null)
            {
                this.onEndgetMachineExpirationDateAndVersionDelegate = new EndOperationDelegate(this.OnEndgetMachineExpirationDateAndVersion);
            }
            if (this.ongetMachineExpirationDateAndVersionCompletedDelegate == null)
            {
                this.ongetMachineExpirationDateAndVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetMachineExpirationDateAndVersionCompleted);
            }
            base.InvokeAsync(this.onBegingetMachineExpirationDateAndVersionDelegate, new object[] { value }, this.onEndgetMachineExpirationDateAndVersionDelegate, this.ongetMachineExpirationDateAndVersionCompletedDelegate, userState);
        }

        public string getMachineExpirationDateAndVersion2(string value)
        {
            return base.Channel.getMachineExpirationDateAndVersion2(value);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetMachineExpirationDateAndVersion2(string value, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BegingetMachineExpirationDateAndVersion2(value, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndgetMachineExpirationDateAndVersion2(System.IAsyncResult result)
        {
            return base.Channel.EndgetMachineExpirationDateAndVersion2(result);
        }

        private System.IAsyncResult OnBegingetMachineExpirationDateAndVersion2(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string value = (string)inValues[0];
            return this.BegingetMachineExpirationDateAndVersion2(value, callback, asyncState);
        }

        private object[] OnEndgetMachineExpirationDateAndVersion2(System.IAsyncResult result)
        {
            string retVal = this.EndgetMachineExpirationDateAndVersion2(result);
            return new object[] { retVal };
        }

        private void OngetMachineExpirationDateAndVersion2Completed(object state)
        {
            if (this.getMachineExpirationDateAndVersion2Completed != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                this.getMachineExpirationDateAndVersion2Completed(this, new getMachineExpirationDateAndVersion2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void getMachineExpirationDateAndVersion2Async(string value)
        {
            this.getMachineExpirationDateAndVersion2Async(value, null);
        }

        public void getMachineExpirationDateAndVersion2Async(string value, object userState)
        {
            if (this.onBegingetMachineExpirationDateAndVersion2Delegate == null)
            {
                this.onBegingetMachineExpirationDateAndVersion2Delegate = new BeginOperationDelegate(this.OnBegingetMachineExpirationDateAndVersion2);
            }
            if (this.onEndgetMachineExpirationDateAndVersion2Delegate == null)
            {
                this.onEndgetMachineExpirationDateAndVersion2Delegate = new EndOperationDelegate(this.OnEndgetMachineExpirationDateAndVersion2);
            }
            if (this.ongetMachineExpirationDateAndVersion2CompletedDelegate == null)
            {
                this.ongetMachineExpirationDateAndVersion2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetMachineExpirationDateAndVersion2Completed);
            }
            base.InvokeAsync(this.onBegingetMachineExpirationDateAndVersion2Delegate, new object[] { value }, this.onEndgetMachineExpirationDateAndVersion2Delegate, this.ongetMachineExpirationDateAndVersion2CompletedDelegate, userState);
        }

        public string getMachineExpirationDateAndVersion3(string value)
        {
            return base.Channel.getMachineExpirationDateAndVersion3(value);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BegingetMachineExpirationDateAndVersion3(string value, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BegingetMachineExpirationDateAndVersion3(value, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndgetMachineExpirationDateAndVersion3(System.IAsyncResult result)
        {
            return base.Channel.EndgetMachineExpirationDateAndVersion3(result);
        }

        private System.IAsyncResult OnBegingetMachineExpirationDateAndVersion3(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string value = (string)inValues[0];
            return this.BegingetMachineExpirationDateAndVersion3(value, callback, asyncState);
        }

        private object[] OnEndgetMachineExpirationDateAndVersion3(System.IAsyncResult result)
        {
            string retVal = this.EndgetMachineExpirationDateAndVersion3(result);
            return new object[] { retVal };
        }

        private void OngetMachineExpirationDateAndVersion3Completed(object state)
        {
            if (this.getMachineExpirationDateAndVersion3Completed != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                this.getMachineExpirationDateAndVersion3Completed(this, new getMachineExpirationDateAndVersion3CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void getMachineExpirationDateAndVersion3Async(string value)
        {
            this.getMachineExpirationDateAndVersion3Async(value, null);
        }

        public void getMachineExpirationDateAndVersion3Async(string value, object userState)
        {
            if (this.onBegingetMachineExpirationDateAndVersion3Delegate == null)
            {
                this.onBegingetMachineExpirationDateAndVersion3Delegate = new BeginOperationDelegate(this.OnBegingetMachineExpirationDateAndVersion3);
            }
            if (this.onEndgetMachineExpirationDateAndVersion3Delegate == null)
            {
                this.onEndgetMachineExpirationDateAndVersion3Delegate = new EndOperationDelegate(this.OnEndgetMachineExpirationDateAndVersion3);
            }
            if (this.ongetMachineExpirationDateAndVersion3CompletedDelegate == null)
            {
                this.ongetMachineExpirationDateAndVersion3CompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetMachineExpirationDateAndVersion3Completed);
            }
            base.InvokeAsync(this.onBegingetMachineExpirationDateAndVersion3Delegate, new object[] { value }, this.onEndgetMachineExpirationDateAndVersion3Delegate, this.ongetMachineExpirationDateAndVersion3CompletedDelegate, userState);
        }

        public CompositeType GetDataUsingDataContract(CompositeType composite)
        {
            return base.Channel.GetDataUsingDataContract(composite);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDataUsingDataContract(CompositeType composite, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDataUsingDataContract(composite, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CompositeType EndGetDataUsingDataContract(System.IAsyncResult result)
        {
            return base.Channel.EndGetDataUsingDataContract(result);
        }

        private System.IAsyncResult OnBeginGetDataUsingDataContract(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            CompositeType composite = (CompositeType)inValues[0];
            return this.BeginGetDataUsingDataContract(composite, callback, asyncState);
        }

        private object[] OnEndGetDataUsingDataContract(System.IAsyncResult result)
        {
            CompositeType retVal = this.EndGetDataUsingDataContract(result);
            return new object[] { retVal };
        }

        private void OnGetDataUsingDataContractCompleted(object state)
        {
            if (this.GetDataUsingDataContractCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                this.GetDataUsingDataContractCompleted(this, new GetDataUsingDataContractCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetDataUsingDataContractAsync(CompositeType composite)
        {
            this.GetDataUsingDataContractAsync(composite, null);
        }

        public void GetDataUsingDataContractAsync(CompositeType composite, object userState)
        {
            if (this.onBeginGetDataUsingDataContractDelegate == null)
            {
                this.onBeginGetDataUsingDataContractDelegate = new BeginOperationDelegate(this.OnBeginGetDataUsingDataContract);
            }
            if (this.onEndGetDataUsingDataContractDelegate == null)
            {
                this.onEndGetDataUsingDataContractDelegate = new EndOperationDelegate(this.OnEndGetDataUsingDataContract);
            }
            if (this.onGetDataUsingDataContractCompletedDelegate == null)
            {
                this.onGetDataUsingDataContractCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDataUsingDataContractCompleted);
            }
            base.InvokeAsync(this.onBeginGetDataUsingDataContractDelegate, new object[] { composite }, this.onEndGetDataUsingDataContractDelegate, this.onGetDataUsingDataContractCompletedDelegate, userState);
        }

        public us_state[] SeltevanWS_Get_us_states()
        {
            return base.Channel.SeltevanWS_Get_us_states();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSeltevanWS_Get_us_states(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSeltevanWS_Get_us_states(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public us_state[] EndSeltevanWS_Get_us_states(System.IAsyncResult result)
        {
            return base.Channel.EndSeltevanWS_Get_us_states(result);
        }

        private System.IAsyncResult OnBeginSeltevanWS_Get_us_states(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginSeltevanWS_Get_us_states(callback, asyncState);
        }

        private object[] OnEndSeltevanWS_Get_us_states(System.IAsyncResult result)
        {
            us_state[] retVal = this.EndSeltevanWS_Get_us_states(result);
            return new object[] { retVal };
        }

        private void OnSeltevanWS_Get_us_statesCompleted(object state)
        {
            if (this.SeltevanWS_Get_us_statesCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                this.SeltevanWS_Get_us_statesCompleted(this, new SeltevanWS_Get_us_statesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SeltevanWS_Get_us_statesAsync()
        {
            this.SeltevanWS_Get_us_statesAsync(null);
        }

        public void SeltevanWS_Get_us_statesAsync(object userState)
        {
            if (this.onBeginSeltevanWS_Get_us_statesDelegate == null)
            {
                this.onBeginSeltevanWS_Get_us_statesDelegate = new BeginOperationDelegate(this.OnBeginSeltevanWS_Get_us_states);
            }
            if (this.onEndSeltevanWS_Get_us_statesDelegate == null)
            {
                this.onEndSeltevanWS_Get_us_statesDelegate = new EndOperationDelegate(this.OnEndSeltevanWS_Get_us_states);
            }
            if (this.onSeltevanWS_Get_us_statesCompletedDelegate == null)
            {
                this.onSeltevanWS_Get_us_statesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSeltevanWS_Get_us_statesCompleted);
            }
            base.InvokeAsync(this.onBeginSeltevanWS_Get_us_statesDelegate, null, this.onEndSeltevanWS_Get_us_statesDelegate, this.onSeltevanWS_Get_us_statesCompletedDelegate, userState);
        }

        public world_country[] SeltevanWS_Get_world_countries()
        {
            return base.Channel.SeltevanWS_Get_world_countries();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSeltevanWS_Get_world_countries(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSeltevanWS_Get_world_countries(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public world_country[] EndSeltevanWS_Get_world_countries(System.IAsyncResult result)
        {
            return base.Channel.EndSeltevanWS_Get_world_countries(result);
        }

        private System.IAsyncResult OnBeginSeltevanWS_Get_world_countries(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginSeltevanWS_Get_world_countries(callback, asyncState);
        }

        private object[] OnEndSeltevanWS_Get_world_countries(System.IAsyncResult result)
        {
            world_country[] retVal = this.EndSeltevanWS_Get_world_countries(result);
            return new object[] { retVal };
        }

        private void OnSeltevanWS_Get_world_countriesCompleted(object state)
        {
            if (this.SeltevanWS_Get_world_countriesCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                this.SeltevanWS_Get_world_countriesCompleted(this, new SeltevanWS_Get_world_countriesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SeltevanWS_Get_world_countriesAsync()
        {
            this.SeltevanWS_Get_world_countriesAsync(null);
        }

        public void SeltevanWS_Get_world_countriesAsync(object userState)
        {
            if (this.onBeginSeltevanWS_Get_world_countriesDelegate == null)
            {
                this.onBeginSeltevanWS_Get_world_countriesDelegate = new BeginOperationDelegate(this.OnBeginSeltevanWS_Get_world_countries);
            }
            if (this.onEndSeltevanWS_Get_world_countriesDelegate == null)
            {
                this.onEndSeltevanWS_Get_world_countriesDelegate = new EndOperationDelegate(this.OnEndSeltevanWS_Get_world_countries);
            }
            if (this.onSeltevanWS_Get_world_countriesCompletedDelegate == null)
            {
                this.onSeltevanWS_Get_world_countriesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSeltevanWS_Get_world_countriesCompleted);
            }
            base.InvokeAsync(this.onBeginSeltevanWS_Get_world_countriesDelegate, null, this.onEndSeltevanWS_Get_world_countriesDelegate, this.onSeltevanWS_Get_world_countriesCompletedDelegate, userState);
        }

        public string SeltevanWS_get_product_registration(string seltevan_key, int registration_id)
        {
            return base.Channel.SeltevanWS_get_product_registration(seltevan_key, registration_id);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSeltevanWS_get_product_registration(string seltevan_key, int registration_id, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSeltevanWS_get_product_registration(seltevan_key, registration_id, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSeltevanWS_get_product_registration(System.IAsyncResult result)
        {
            return base.Channel.EndSeltevanWS_get_product_registration(result);
        }

        private System.IAsyncResult OnBeginSeltevanWS_get_product_registration(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string seltevan_key = (string)inValues[0];
            int registration_id = (int)inValues[1];
            return this.BeginSeltevanWS_get_product_registration(seltevan_key, registration_id, callback, asyncState);
        }

        private object[] OnEndSeltevanWS_get_product_registration(System.IAsyncResult result)
        {
            string retVal = this.EndSeltevanWS_get_product_registration(result);
            return new object[] { retVal };
        }

        private void OnSeltevanWS_get_product_registrationCompleted(object state)
        {
            if (this.SeltevanWS_get_product_registrationCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                this.SeltevanWS_get_product_registrationCompleted(this, new SeltevanWS_get_product_registrationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SeltevanWS_get_product_registrationAsync(string seltevan_key, int registration_id)
        {
            this.SeltevanWS_get_product_registrationAsync(seltevan_key, registration_id, null);
        }

        public void SeltevanWS_get_product_registrationAsync(string seltevan_key, int registration_id, object userState)
        {
            if (this.onBeginSeltevanWS_get_product_registrationDelegate == null)
            {
                this.onBeginSeltevanWS_get_product_registrationDelegate = new BeginOperationDelegate(this.OnBeginSeltevanWS_get_product_registration);
            }
            if (this.onEndSeltevanWS_get_product_registrationDelegate == null)
            {
                this.onEndSeltevanWS_get_product_registrationDelegate = new EndOperationDelegate(this.OnEndSeltevanWS_get_product_registration);
            }
            if (this.onSeltevanWS_get_product_registrationCompletedDelegate == null)
            {
                this.onSeltevanWS_get_product_registrationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSeltevanWS_get_product_registrationCompleted);
            }
            base.InvokeAsync(this.onBeginSeltevanWS_get_product_registrationDelegate, new object[] { seltevan_key, registration_id }, this.onEndSeltevanWS_get_product_registrationDelegate, this.onSeltevanWS_get_product_registrationCompletedDelegate, userState);
        }

        public seltevan_product_registration SeltevanWS_placeholder(string seltevan_key)
        {
            return base.Channel.SeltevanWS_placeholder(seltevan_key);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSeltevanWS_placeholder(string seltevan_key, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSeltevanWS_placeholder(seltevan_key, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public seltevan_product_registration EndSeltevanWS_placeholder(System.IAsyncResult result)
        {
            return base.Channel.EndSeltevanWS_placeholder(result);
        }

        private System.IAsyncResult OnBeginSeltevanWS_placeholder(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string seltevan_key = (string)inValues[0];
            return this.BeginSeltevanWS_placeholder(seltevan_key, callback, asyncState);
        }

        private object[] OnEndSeltevanWS_placeholder(System.IAsyncResult result)
        {
            seltevan_product_registration retVal = this.EndSeltevanWS_placeholder(result);
            return new object[] { retVal };
        }

        private void OnSeltevanWS_placeholderCompleted(object state)
        {
            if (this.SeltevanWS_placeholderCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                this.SeltevanWS_placeholderCompleted(this, new SeltevanWS_placeholderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SeltevanWS_placeholderAsync(string seltevan_key)
        {
            this.SeltevanWS_placeholderAsync(seltevan_key, null);
        }

        public void SeltevanWS_placeholderAsync(string seltevan_key, object userState)
        {
            if (this.onBeginSeltevanWS_placeholderDelegate == null)
            {
                this.onBeginSeltevanWS_placeholderDelegate = new BeginOperationDelegate(this.OnBeginSeltevanWS_placeholder);
            }
            if (this.onEndSeltevanWS_placeholderDelegate == null)
            {
                this.onEndSeltevanWS_placeholderDelegate = new EndOperationDelegate(this.OnEndSeltevanWS_placeholder);
            }
            if (this.onSeltevanWS_placeholderCompletedDelegate == null)
            {
                this.onSeltevanWS_placeholderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSeltevanWS_placeholderCompleted);
            }
            base.InvokeAsync(this.onBeginSeltevanWS_placeholderDelegate, new object[] { seltevan_key }, this.onEndSeltevanWS_placeholderDelegate, this.onSeltevanWS_placeholderCompletedDelegate, userState);
        }

        public MachineProductUsage SeltevanWS_placeholderForMachine(string seltevan_key)
        {
            return base.Channel.SeltevanWS_placeholderForMachine(seltevan_key);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSeltevanWS_placeholderForMachine(string seltevan_key, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSeltevanWS_placeholderForMachine(seltevan_key, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MachineProductUsage EndSeltevanWS_placeholderForMachine(System.IAsyncResult result)
        {
            return base.Channel.EndSeltevanWS_placeholderForMachine(result);
        }

        private System.IAsyncResult OnBeginSeltevanWS_placeholderForMachine(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string seltevan_key = (string)inValues[0];
            return this.BeginSeltevanWS_placeholderForMachine(seltevan_key, callback, asyncState);
        }

        private object[] OnEndSeltevanWS_placeholderForMachine(System.IAsyncResult result)
        {
            MachineProductUsage retVal = this.EndSeltevanWS_placeholderForMachine(result);
            return new object[] { retVal };
        }

        private void OnSeltevanWS_placeholderForMachineCompleted(object state)
        {
            if (this.SeltevanWS_placeholderForMachineCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                this.SeltevanWS_placeholderForMachineCompleted(this, new SeltevanWS_placeholderForMachineCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SeltevanWS_placeholderForMachineAsync(string seltevan_key)
        {
            this.SeltevanWS_placeholderForMachineAsync(seltevan_key, null);
        }

        public void SeltevanWS_placeholderForMachineAsync(string seltevan_key, object userState)
        {
            if (this.onBeginSeltevanWS_placeholderForMachineDelegate == null)
            {
                this.onBeginSeltevanWS_placeholderForMachineDelegate = new BeginOperationDelegate(this.OnBeginSeltevanWS_placeholderForMachine);
            }
            if (this.onEndSeltevanWS_placeholderForMachineDelegate == null)
            {
                this.onEndSeltevanWS_placeholderForMachineDelegate = new EndOperationDelegate(this.OnEndSeltevanWS_placeholderForMachine);
            }
            if (this.onSeltevanWS_placeholderForMachineCompletedDelegate == null)
            {
                this.onSeltevanWS_placeholderForMachineCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSeltevanWS_placeholderForMachineCompleted);
            }
            base.InvokeAsync(this.onBeginSeltevanWS_placeholderForMachineDelegate, new object[] { seltevan_key }, this.onEndSeltevanWS_placeholderForMachineDelegate, this.onSeltevanWS_placeholderForMachineCompletedDelegate, userState);
        }

        public errorTbl SeltevanWS_placeholderForError(string seltevan_key)
        {
            return base.Channel.SeltevanWS_placeholderForError(seltevan_key);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSeltevanWS_placeholderForError(string seltevan_key, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSeltevanWS_placeholderForError(seltevan_key, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public errorTbl EndSeltevanWS_placeholderForError(System.IAsyncResult result)
        {
            return base.Channel.EndSeltevanWS_placeholderForError(result);
        }

        private System.IAsyncResult OnBeginSeltevanWS_placeholderForError(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string seltevan_key = (string)inValues[0];
            return this.BeginSeltevanWS_placeholderForError(seltevan_key, callback, asyncState);
        }

        private object[] OnEndSeltevanWS_placeholderForError(System.IAsyncResult result)
        {
            errorTbl retVal = this.EndSeltevanWS_placeholderForError(result);
            return new object[] { retVal };
        }

        private void OnSeltevanWS_placeholderForErrorCompleted(object state)
        {
            if (this.SeltevanWS_placeholderForErrorCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                this.SeltevanWS_placeholderForErrorCompleted(this, new SeltevanWS_placeholderForErrorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SeltevanWS_placeholderForErrorAsync(string seltevan_key)
        {
            this.SeltevanWS_placeholderForErrorAsync(seltevan_key, null);
        }

        public void SeltevanWS_placeholderForErrorAsync(string seltevan_key, object userState)
        {
            if (this.onBeginSeltevanWS_placeholderForErrorDelegate == null)
            {
                this.onBeginSeltevanWS_placeholderForErrorDelegate = new BeginOperationDelegate(this.OnBeginSeltevanWS_placeholderForError);
            }
            if (this.onEndSeltevanWS_placeholderForErrorDelegate == null)
            {
                this.onEndSeltevanWS_placeholderForErrorDelegate = new EndOperationDelegate(this.OnEndSeltevanWS_placeholderForError);
            }
            if (this.onSeltevanWS_placeholderForErrorCompletedDelegate == null)
            {
                this.onSeltevanWS_placeholderForErrorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSeltevanWS_placeholderForErrorCompleted);
            }
            base.InvokeAsync(this.onBeginSeltevanWS_placeholderForErrorDelegate, new object[] { seltevan_key }, this.onEndSeltevanWS_placeholderForErrorDelegate, this.onSeltevanWS_placeholderForErrorCompletedDelegate, userState);
        }

        public string SeltevanWS_register_product(string inreg, string product_code)
        {
            return base.Channel.SeltevanWS_register_product(inreg, product_code);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSeltevanWS_register_product(string inreg, string product_code, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSeltevanWS_register_product(inreg, product_code, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSeltevanWS_register_product(System.IAsyncResult result)
        {
            return base.Channel.EndSeltevanWS_register_product(result);
        }

        private System.IAsyncResult OnBeginSeltevanWS_register_product(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string inreg = (string)inValues[0];
            string product_code = (string)inValues[1];
            return this.BeginSeltevanWS_register_product(inreg, product_code, callback, asyncState);
        }

        private object[] OnEndSeltevanWS_register_product(System.IAsyncResult result)
        {
            string retVal = this.EndSeltevanWS_register_product(result);
            return new object[] { retVal };
        }

        private void OnSeltevanWS_register_productCompleted(object state)
        {
            if (this.SeltevanWS_register_productCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                this.SeltevanWS_register_productCompleted(this, new SeltevanWS_register_productCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SeltevanWS_register_productAsync(string inreg, string product_code)
        {
            this.SeltevanWS_register_productAsync(inreg, product_code, null);
        }

        public void SeltevanWS_register_productAsync(string inreg, string product_code, object userState)
        {
            if (this.onBeginSeltevanWS_register_productDelegate == null)
            {
                this.onBeginSeltevanWS_register_productDelegate = new BeginOperationDelegate(this.OnBeginSeltevanWS_register_product);
            }
            if (this.onEndSeltevanWS_register_productDelegate == null)
            {
                this.onEndSeltevanWS_register_productDelegate = new EndOperationDelegate(this.OnEndSeltevanWS_register_product);
            }
            if (this.onSeltevanWS_register_productCompletedDelegate == null)
            {
                this.onSeltevanWS_register_productCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSeltevanWS_register_productCompleted);
            }
            base.InvokeAsync(this.onBeginSeltevanWS_register_productDelegate, new object[] { inreg, product_code }, this.onEndSeltevanWS_register_productDelegate, this.onSeltevanWS_register_productCompletedDelegate, userState);
        }

        public string SeltevanWS_register_product_with_site(string inreg, string product_code)
        {
            return base.Channel.SeltevanWS_register_product_with_site(inreg, product_code);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSeltevanWS_register_product_with_site(string inreg, string product_code, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSeltevanWS_register_product_with_site(inreg, product_code, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSeltevanWS_register_product_with_site(System.IAsyncResult result)
        {
            return base.Channel.EndSeltevanWS_register_product_with_site(result);
        }

        private System.IAsyncResult OnBeginSeltevanWS_register_product_with_site(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string inreg = (string)inValues[0];
            string product_code = (string)inValues[1];
            return this.BeginSeltevanWS_register_product_with_site(inreg, product_code, callback, asyncState);
        }

        private object[] OnEndSeltevanWS_register_product_with_site(System.IAsyncResult result)
        {
            string retVal = this.EndSeltevanWS_register_product_with_site(result);
            return new object[] { retVal };
        }

        private void OnSeltevanWS_register_product_with_siteCompleted(object state)
        {
            if (this.SeltevanWS_register_product_with_siteCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                this.SeltevanWS_register_product_with_siteCompleted(this, new SeltevanWS_register_product_with_siteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SeltevanWS_register_product_with_siteAsync(string inreg, string product_code)
        {
            this.SeltevanWS_register_product_with_siteAsync(inreg, product_code, null);
        }

        public void SeltevanWS_register_product_with_siteAsync(string inreg, string product_code, object userState)
        {
            if (this.onBeginSeltevanWS_register_product_with_siteDelegate == null)
            {
                this.onBeginSeltevanWS_register_product_with_siteDelegate = new BeginOperationDelegate(this.OnBeginSeltevanWS_register_product_with_site);
            }
            if (this.onEndSeltevanWS_register_product_with_siteDelegate == null)
            {
                this.onEndSeltevanWS_register_product_with_siteDelegate = new EndOperationDelegate(this.OnEndSeltevanWS_register_product_with_site);
            }
            if (this.onSeltevanWS_register_product_with_siteCompletedDelegate == null)
            {
                this.onSeltevanWS_register_product_with_siteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSeltevanWS_register_product_with_siteCompleted);
            }
            base.InvokeAsync(this.onBeginSeltevanWS_register_product_with_siteDelegate, new object[] { inreg, product_code }, this.onEndSeltevanWS_register_product_with_siteDelegate, this.onSeltevanWS_register_product_with_siteCompletedDelegate, userState);
        }

        public string SeltevanWS_deauthorize_product(string inreg, string product_code)
        {
            return base.Channel.SeltevanWS_deauthorize_product(inreg, product_code);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSeltevanWS_deauthorize_product(string inreg, string product_code, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSeltevanWS_deauthorize_product(inreg, product_code, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSeltevanWS_deauthorize_product(System.IAsyncResult result)
        {
            return base.Channel.EndSeltevanWS_deauthorize_product(result);
        }

        private System.IAsyncResult OnBeginSeltevanWS_deauthorize_product(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string inreg = (string)inValues[0];
            string product_code = (string)inValues[1];
            return this.BeginSeltevanWS_deauthorize_product(inreg, product_code, callback, asyncState);
        }

        private object[] OnEndSeltevanWS_deauthorize_product(System.IAsyncResult result)
        {
            string retVal = this.EndSeltevanWS_deauthorize_product(result);
            return new object[] { retVal };
        }

        private void OnSeltevanWS_deauthorize_productCompleted(object state)
        {
            if (this.SeltevanWS_deauthorize_productCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                this.SeltevanWS_deauthorize_productCompleted(this, new SeltevanWS_deauthorize_productCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SeltevanWS_deauthorize_productAsync(string inreg, string product_code)
        {
            this.SeltevanWS_deauthorize_productAsync(inreg, product_code, null);
        }

        public void SeltevanWS_deauthorize_productAsync(string inreg, string product_code, object userState)
        {
            if (this.onBeginSeltevanWS_deauthorize_productDelegate == null)
            {
                this.onBeginSeltevanWS_deauthorize_productDelegate = new BeginOperationDelegate(this.OnBeginSeltevanWS_deauthorize_product);
            }
            if (this.onEndSeltevanWS_deauthorize_productDelegate == null)
            {
                this.onEndSeltevanWS_deauthorize_productDelegate = new EndOperationDelegate(this.OnEndSeltevanWS_deauthorize_product);
            }
            if (this.onSeltevanWS_deauthorize_productCompletedDelegate == null)
            {
                this.onSeltevanWS_deauthorize_productCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSeltevanWS_deauthorize_productCompleted);
            }
            base.InvokeAsync(this.onBeginSeltevanWS_deauthorize_productDelegate, new object[] { inreg, product_code }, this.onEndSeltevanWS_deauthorize_productDelegate, this.onSeltevanWS_deauthorize_productCompletedDelegate, userState);
        }

        public string SeltevanWS_report_error(string inError)
        {
            return base.Channel.SeltevanWS_report_error(inError);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSeltevanWS_report_error(string inError, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSeltevanWS_report_error(inError, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSeltevanWS_report_error(System.IAsyncResult result)
        {
            return base.Channel.EndSeltevanWS_report_error(result);
        }

        private System.IAsyncResult OnBeginSeltevanWS_report_error(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string inError = (string)inValues[0];
            return this.BeginSeltevanWS_report_error(inError, callback, asyncState);
        }

        private object[] OnEndSeltevanWS_report_error(System.IAsyncResult result)
        {
            string retVal = this.EndSeltevanWS_report_error(result);
            return new object[] { retVal };
        }

        private void OnSeltevanWS_report_errorCompleted(object state)
        {
            if (this.SeltevanWS_report_errorCompleted != null)
            {
                InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
                this.SeltevanWS_report_errorCompleted(this, new SeltevanWS_report_errorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SeltevanWS_report_errorAsync(string inError)
        {
            this.SeltevanWS_report_errorAsync(inError, null);
        }

        public void SeltevanWS_report_errorAsync(string inError, object userState)
        {
            if (this.onBeginSeltevanWS_report_errorDelegate == null)
            {
                this.onBeginSeltevanWS_report_errorDelegate = new BeginOperationDelegate(this.OnBeginSeltevanWS_report_error);
            }
            if (this.onEndSeltevanWS_report_errorDelegate == null)
            {
                this.onEndSeltevanWS_report_errorDelegate = new EndOperationDelegate(this.OnEndSeltevanWS_report_error);
            }
            if (this.onSeltevanWS_report_errorCompletedDelegate == null)
            {
                this.onSeltevanWS_report_errorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSeltevanWS_report_errorCompleted);
            }
            base.InvokeAsync(this.onBeginSeltevanWS_report_errorDelegate, new object[] { inError }, this.onEndSeltevanWS_report_errorDelegate, this.onSeltevanWS_report_errorCompletedDelegate, userState);
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SeltevanWS_supportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public SeltevanWS_supportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class test_wcf_serviceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public test_wcf_serviceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class getLatestVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public getLatestVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class getMachineExpirationDateAndVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public getMachineExpirationDateAndVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class getMachineExpirationDateAndVersion2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public getMachineExpirationDateAndVersion2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class getMachineExpirationDateAndVersion3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public getMachineExpirationDateAndVersion3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetDataUsingDataContractCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public GetDataUsingDataContractCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public CompositeType Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((CompositeType)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SeltevanWS_Get_us_statesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public SeltevanWS_Get_us_statesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public us_state[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((us_state[])(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SeltevanWS_Get_world_countriesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public SeltevanWS_Get_world_countriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public world_country[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((world_country[])(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SeltevanWS_get_product_registrationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public SeltevanWS_get_product_registrationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SeltevanWS_placeholderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public SeltevanWS_placeholderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public seltevan_product_registration Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((seltevan_product_registration)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SeltevanWS_placeholderForMachineCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public SeltevanWS_placeholderForMachineCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public MachineProductUsage Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((MachineProductUsage)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SeltevanWS_placeholderForErrorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public SeltevanWS_placeholderForErrorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public errorTbl Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((errorTbl)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SeltevanWS_register_productCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public SeltevanWS_register_productCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SeltevanWS_register_product_with_siteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public SeltevanWS_register_product_with_siteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SeltevanWS_deauthorize_productCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public SeltevanWS_deauthorize_productCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SeltevanWS_report_errorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        public SeltevanWS_report_errorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
