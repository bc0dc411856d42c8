namespace WpfApp5.ServiceReferenceClienteFinalVenezuelaTest {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://fiscal-test.example/FinalClientService.svc?wsdl", ConfigurationName="ServiceReferenceClienteFinalVenezuelaTest.FinalClientService")]
    public interface FinalClientService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fiscal-test.example/FinalClientService.svc?wsdl/FinalClientService/GetRif", ReplyAction="http://fiscal-test.example/FinalClientService.svc?wsdl/FinalClientService/GetRifResponse")]
        string GetRif(string rifCliente);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fiscal-test.example/FinalClientService.svc?wsdl/FinalClientService/SetRif", ReplyAction="http://fiscal-test.example/FinalClientService.svc?wsdl/FinalClientService/SetRifResponse")]
        string SetRif(string rifCliente, string razonSocialCliente, string nombresCliente, string apellidosCliente, string telefonoCliente, string correoCliente, string rifTecnico, string usuarioTecnico, string claveTecnico);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fiscal-test.example/FinalClientService.svc?wsdl/FinalClientService/SetFiscalInfo", ReplyAction="http://fiscal-test.example/FinalClientService.svc?wsdl/FinalClientService/SetFiscalInfoResponse")]
        string SetFiscalInfo(string rifCliente, string razonSocialCliente, string direccionCliente, string nombresCliente, string apellidosCliente, string telefonoCliente, string correoCliente, string rifTecnico, string usuarioTecnico, string claveTecnico);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fiscal-test.example/FinalClientService.svc?wsdl/FinalClientService/GetFiscalInfoFromFile", ReplyAction="http://fiscal-test.example/FinalClientService.svc?wsdl/FinalClientService/GetFiscalInfoFromFileResponse")]
        string GetFiscalInfoFromFile(string fileEncodedInBase64);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fiscal-test.example/FinalClientService.svc?wsdl/FinalClientService/ValidateRIF", ReplyAction="http://fiscal-test.example/FinalClientService.svc?wsdl/FinalClientService/ValidateRIFResponse")]
        string ValidateRIF(string rif);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fiscal-test.example/FinalClientService.svc?wsdl/FinalClientService/GetAppVersion", ReplyAction="http://fiscal-test.example/FinalClientService.svc?wsdl/FinalClientService/GetAppVersionResponse")]
        string GetAppVersion(int idApp, int idIdio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fiscal-test.example/FinalClientService.svc?wsdl/FinalClientService/GetRazonSocial", ReplyAction="http://fiscal-test.example/FinalClientService.svc?wsdl/FinalClientService/GetRazonSocialResponse")]
        string GetRazonSocial(string rifFinal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fiscal-test.example/FinalClientService.svc?wsdl/FinalClientService/IsNewMachine", ReplyAction="http://fiscal-test.example/FinalClientService.svc?wsdl/FinalClientService/IsNewMachineResponse")]
        bool IsNewMachine(string serial);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fiscal-test.example/FinalClientService.svc?wsdl/FinalClientService/ValidateMemfisc", ReplyAction="http://fiscal-test.example/FinalClientService.svc?wsdl/FinalClientService/ValidateMemfiscResponse")]
        string ValidateMemfisc(string rifDist, string rifTech, string rifFinal, string serialMemfisc, string nroRegMachine, string modo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fiscal-test.example/FinalClientService.svc?wsdl/FinalClientService/GetCodigo", ReplyAction="http://fiscal-test.example/FinalClientService.svc?wsdl/FinalClientService/GetCodigoResponse")]
        string GetCodigo(string precode, string serial, string tipo, string rifFinal, string rifTecnico, string direccion, string iniPre, string finPre, string user, string clave, string modo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://fiscal-test.example/FinalClientService.svc?wsdl/FinalClientService/SetResult", ReplyAction="http://fiscal-test.example/FinalClientService.svc?wsdl/FinalClientService/SetResultResponse")]
        string SetResult(bool valor, string serial, string serialRelative);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class FinalClientServiceClient : System.ServiceModel.ClientBase<FinalClientService>, FinalClientService {
        
        public FinalClientServiceClient() {
        }
        
        public FinalClientServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public FinalClientServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FinalClientServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FinalClientServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string GetRif(string rifCliente) {
            return base.Channel.GetRif(rifCliente);
        }
        
        public string SetRif(string rifCliente, string razonSocialCliente, string nombresCliente, string apellidosCliente, string telefonoCliente, string correoCliente, string rifTecnico, string usuarioTecnico, string claveTecnico) {
            return base.Channel.SetRif(rifCliente, razonSocialCliente, nombresCliente, apellidosCliente, telefonoCliente, correoCliente, rifTecnico, usuarioTecnico, claveTecnico);
        }
        
        public string SetFiscalInfo(string rifCliente, string razonSocialCliente, string direccionCliente, string nombresCliente, string apellidosCliente, string telefonoCliente, string correoCliente, string rifTecnico, string usuarioTecnico, string claveTecnico) {
            return base.Channel.SetFiscalInfo(rifCliente, razonSocialCliente, direccionCliente, nombresCliente, apellidosCliente, telefonoCliente, correoCliente, rifTecnico, usuarioTecnico, claveTecnico);
        }
        
        public string GetFiscalInfoFromFile(string fileEncodedInBase64) {
            return base.Channel.GetFiscalInfoFromFile(fileEncodedInBase64);
        }
        
        public string ValidateRIF(string rif) {
            return base.Channel.ValidateRIF(rif);
        }
        
        public string GetAppVersion(int idApp, int idIdio) {
            return base.Channel.GetAppVersion(idApp, idIdio);
        }
        
        public string GetRazonSocial(string rifFinal) {
            return base.Channel.GetRazonSocial(rifFinal);
        }
        
        public bool IsNewMachine(string serial) {
            return base.Channel.IsNewMachine(serial);
        }
        
        public string ValidateMemfisc(string rifDist, string rifTech, string rifFinal, string serialMemfisc, string nroRegMachine, string modo) {
            return base.Channel.ValidateMemfisc(rifDist, rifTech, rifFinal, serialMemfisc, nroRegMachine, modo);
        }
        
        public string GetCodigo(string precode, string serial, string tipo, string rifFinal, string rifTecnico, string direccion, string iniPre, string finPre, string user, string clave, string modo) {
            return base.Channel.GetCodigo(precode, serial, tipo, rifFinal, rifTecnico, direccion, iniPre, finPre, user, clave, modo);
        }
        
        public string SetResult(bool valor, string serial, string serialRelative) {
            return base.Channel.SetResult(valor, serial, serialRelative);
        }
    }
}
