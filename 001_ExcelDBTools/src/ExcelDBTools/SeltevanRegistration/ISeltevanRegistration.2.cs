namespace ExcelDBTools.SeltevanRegistration {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SeltevanRegistration.ISeltevanRegistration")]
    public interface ISeltevanRegistration {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISeltevanRegistration/SeltevanWS_support", ReplyAction="http://tempuri.org/ISeltevanRegistration/SeltevanWS_supportResponse")]
        string SeltevanWS_support(string message, string email);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISeltevanRegistration/SeltevanWS_support", ReplyAction="http://tempuri.org/ISeltevanRegistration/SeltevanWS_supportResponse")]
        System.IAsyncResult BeginSeltevanWS_support(string message, string email, System.AsyncCallback callback, object asyncState);
        
        string EndSeltevanWS_support(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISeltevanRegistration/test_wcf_service", ReplyAction="http://tempuri.org/ISeltevanRegistration/test_wcf_serviceResponse")]
        string test_wcf_service(string value);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISeltevanRegistration/test_wcf_service", ReplyAction="http://tempuri.org/ISeltevanRegistration/test_wcf_serviceResponse")]
        System.IAsyncResult Begintest_wcf_service(string value, System.AsyncCallback callback, object asyncState);
        
        string Endtest_wcf_service(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISeltevanRegistration/getLatestVersion", ReplyAction="http://tempuri.org/ISeltevanRegistration/getLatestVersionResponse")]
        string getLatestVersion(string value);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISeltevanRegistration/getLatestVersion", ReplyAction="http://tempuri.org/ISeltevanRegistration/getLatestVersionResponse")]
        System.IAsyncResult BegingetLatestVersion(string value, System.AsyncCallback callback, object asyncState);
        
        string EndgetLatestVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISeltevanRegistration/getMachineExpirationDateAndVersion", ReplyAction="http://tempuri.org/ISeltevanRegistration/getMachineExpirationDateAndVersionRespon" +
            "se")]
        string getMachineExpirationDateAndVersion(string value);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISeltevanRegistration/getMachineExpirationDateAndVersion", ReplyAction="http://tempuri.org/ISeltevanRegistration/getMachineExpirationDateAndVersionRespon" +
            "se")]
        System.IAsyncResult BegingetMachineExpirationDateAndVersion(string value, System.AsyncCallback callback, object asyncState);
        
        string EndgetMachineExpirationDateAndVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISeltevanRegistration/getMachineExpirationDateAndVersion2", ReplyAction="http://tempuri.org/ISeltevanRegistration/getMachineExpirationDateAndVersion2Res" +
            "ponse")]
        string getMachineExpirationDateAndVersion2(string value);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISeltevanRegistration/getMachineExpirationDateAndVersion2", ReplyAction="http://tempuri.org/ISeltevanRegistration/getMachineExpirationDateAndVersion2Res" +
            "ponse")]
        System.IAsyncResult BegingetMachineExpirationDateAndVersion2(string value, System.AsyncCallback callback, object asyncState);
        
        string EndgetMachineExpirationDateAndVersion2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISeltevanRegistration/getMachineExpirationDateAndVersion3", ReplyAction="http://tempuri.org/ISeltevanRegistration/getMachineExpirationDateAndVersion3Res" +
            "ponse")]
        string getMachineExpirationDateAndVersion3(string value);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISeltevanRegistration/getMachineExpirationDateAndVersion3", ReplyAction="http://tempuri.org/ISeltevanRegistration/getMachineExpirationDateAndVersion3Res" +
            "ponse")]
        System.IAsyncResult BegingetMachineExpirationDateAndVersion3(string value, System.AsyncCallback callback, object asyncState);
        
        string EndgetMachineExpirationDateAndVersion3(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISeltevanRegistration/GetDataUsingDataContract", ReplyAction="http://tempuri.org/ISeltevanRegistration/GetDataUsingDataContractResponse")]
        CompositeType GetDataUsingDataContract(CompositeType composite);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISeltevanRegistration/GetDataUsingDataContract", ReplyAction="http://tempuri.org/ISeltevanRegistration/GetDataUsingDataContractResponse")]
        System.IAsyncResult BeginGetDataUsingDataContract(CompositeType composite, System.AsyncCallback callback, object asyncState);
        
        CompositeType EndGetDataUsingDataContract(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISeltevanRegistration/SeltevanWS_Get_us_states", ReplyAction="http://tempuri.org/ISeltevanRegistration/SeltevanWS_Get_us_statesResponse")]
        us_state[] SeltevanWS_Get_us_states();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISeltevanRegistration/SeltevanWS_Get_us_states", ReplyAction="http://tempuri.org/ISeltevanRegistration/SeltevanWS_Get_us_statesResponse")]
        System.IAsyncResult BeginSeltevanWS_Get_us_states(System.AsyncCallback callback, object asyncState);
        
        us_state[] EndSeltevanWS_Get_us_states(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISeltevanRegistration/SeltevanWS_Get_world_countries", ReplyAction="http://tempuri.org/ISeltevanRegistration/SeltevanWS_Get_world_countriesResponse")]
        world_country[] SeltevanWS_Get_world_countries();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISeltevanRegistration/SeltevanWS_Get_world_countries", ReplyAction="http://tempuri.org/ISeltevanRegistration/SeltevanWS_Get_world_countriesResponse")]
        System.IAsyncResult BeginSeltevanWS_Get_world_countries(System.AsyncCallback callback, object asyncState);
        
        world_country[] EndSeltevanWS_Get_world_countries(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISeltevanRegistration/SeltevanWS_get_product_registration", ReplyAction="http://tempuri.org/ISeltevanRegistration/SeltevanWS_get_product_registrationResponse" +
            "")]
        string SeltevanWS_get_product_registration(string seltevan_key, int registration_id);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISeltevanRegistration/SeltevanWS_get_product_registration", ReplyAction="http://tempuri.org/ISeltevanRegistration/SeltevanWS_get_product_registrationResponse" +
            "")]
        System.IAsyncResult BeginSeltevanWS_get_product_registration(string seltevan_key, int registration_id, System.AsyncCallback callback, object asyncState);
        
        string EndSeltevanWS_get_product_registration(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISeltevanRegistration/SeltevanWS_placeholder", ReplyAction="http://tempuri.org/ISeltevanRegistration/SeltevanWS_placeholderResponse")]
        seltevan_product_registration SeltevanWS_placeholder(string seltevan_key);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISeltevanRegistration/SeltevanWS_placeholder", ReplyAction="http://tempuri.org/ISeltevanRegistration/SeltevanWS_placeholderResponse")]
        System.IAsyncResult BeginSeltevanWS_placeholder(string seltevan_key, System.AsyncCallback callback, object asyncState);
        
        seltevan_product_registration EndSeltevanWS_placeholder(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISeltevanRegistration/SeltevanWS_placeholderForMachine", ReplyAction="http://tempuri.org/ISeltevanRegistration/SeltevanWS_placeholderForMachineResponse")]
        MachineProductUsage SeltevanWS_placeholderForMachine(string seltevan_key);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISeltevanRegistration/SeltevanWS_placeholderForMachine", ReplyAction="http://tempuri.org/ISeltevanRegistration/SeltevanWS_placeholderForMachineResponse")]
        System.IAsyncResult BeginSeltevanWS_placeholderForMachine(string seltevan_key, System.AsyncCallback callback, object asyncState);
        
        MachineProductUsage EndSeltevanWS_placeholderForMachine(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISeltevanRegistration/SeltevanWS_placeholderForError", ReplyAction="http://tempuri.org/ISeltevanRegistration/SeltevanWS_placeholderForErrorResponse")]
        errorTbl SeltevanWS_placeholderForError(string seltevan_key);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISeltevanRegistration/SeltevanWS_placeholderForError", ReplyAction="http://tempuri.org/ISeltevanRegistration/SeltevanWS_placeholderForErrorResponse")]
        System.IAsyncResult BeginSeltevanWS_placeholderForError(string seltevan_key, System.AsyncCallback callback, object asyncState);
        
        errorTbl EndSeltevanWS_placeholderForError(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISeltevanRegistration/SeltevanWS_register_product", ReplyAction="http://tempuri.org/ISeltevanRegistration/SeltevanWS_register_productResponse")]
        string SeltevanWS_register_product(string inreg, string product_code);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISeltevanRegistration/SeltevanWS_register_product", ReplyAction="http://tempuri.org/ISeltevanRegistration/SeltevanWS_register_productResponse")]
        System.IAsyncResult BeginSeltevanWS_register_product(string inreg, string product_code, System.AsyncCallback callback, object asyncState);
        
        string EndSeltevanWS_register_product(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISeltevanRegistration/SeltevanWS_register_product_with_site", ReplyAction="http://tempuri.org/ISeltevanRegistration/SeltevanWS_register_product_with_siteResp" +
            "onse")]
        string SeltevanWS_register_product_with_site(string inreg, string product_code);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISeltevanRegistration/SeltevanWS_register_product_with_site", ReplyAction="http://tempuri.org/ISeltevanRegistration/SeltevanWS_register_product_with_siteResp" +
            "onse")]
        System.IAsyncResult BeginSeltevanWS_register_product_with_site(string inreg, string product_code, System.AsyncCallback callback, object asyncState);
        
        string EndSeltevanWS_register_product_with_site(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISeltevanRegistration/SeltevanWS_deauthorize_product", ReplyAction="http://tempuri.org/ISeltevanRegistration/SeltevanWS_deauthorize_productResponse" +
            "")]
        string SeltevanWS_deauthorize_product(string inreg, string product_code);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISeltevanRegistration/SeltevanWS_deauthorize_product", ReplyAction="http://tempuri.org/ISeltevanRegistration/SeltevanWS_deauthorize_productResponse" +
            "")]
        System.IAsyncResult BeginSeltevanWS_deauthorize_product(string inreg, string product_code, System.AsyncCallback callback, object asyncState);
        
        string EndSeltevanWS_deauthorize_product(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISeltevanRegistration/SeltevanWS_report_error", ReplyAction="http://tempuri.org/ISeltevanRegistration/SeltevanWS_report_errorResponse")]
        string SeltevanWS_report_error(string inError);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISeltevanRegistration/SeltevanWS_report_error", ReplyAction="http://tempuri.org/ISeltevanRegistration/SeltevanWS_report_errorResponse")]
        System.IAsyncResult BeginSeltevanWS_report_error(string inError, System.AsyncCallback callback, object asyncState);
        
        string EndSeltevanWS_report_error(System.IAsyncResult result);
    }
}
