namespace WpfApp5.ServiceReferenceAsociacionTest {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://fiscal-test.example/AssociationService.svc?wsdl", ConfigurationName="ServiceReferenceAsociacionTest.AssociationServiceClient")]
    public interface AssociationServiceClient {

        [System.ServiceModel.OperationContractAttribute(Action="http://fiscal-test.example/AssociationService.svc?wsdl/AssociationServiceClient/SetAssociation", ReplyAction="http://fiscal-test.example/AssociationService.svc?wsdl/AssociationServiceClient/SetAssociationResponse")]
        string SetAssociation(string serialZaltenix, string serialMaquinaFiscal, string mac, string versionFirmware, string rifCliente, string rifTecnico, string usuarioTecnico, string claveTecnico);
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class AssociationServiceClientClient : System.ServiceModel.ClientBase<AssociationServiceClient>, AssociationServiceClient {

        public AssociationServiceClientClient() {
        }

        public AssociationServiceClientClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public AssociationServiceClientClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public AssociationServiceClientClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public AssociationServiceClientClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public string SetAssociation(string serialZaltenix, string serialMaquinaFiscal, string mac, string versionFirmware, string rifCliente, string rifTecnico, string usuarioTecnico, string claveTecnico) {
            return base.Channel.SetAssociation(serialZaltenix, serialMaquinaFiscal, mac, versionFirmware, rifCliente, rifTecnico, usuarioTecnico, claveTecnico);
        }
    }
}
