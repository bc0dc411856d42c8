using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using Xunit;

namespace WpfApp5.Tests
{
    public class ConfiguracionTests
    {
        // MainWindow crea al arrancar un cliente de cada contrato con el constructor sin
        // parametros, que necesita exactamente un endpoint del contrato en WpfApp5.exe.config.
        [Theory]
        [InlineData(typeof(ServiceReferenceClienteFinalVenezuelaProd.FinalClientService))]
        [InlineData(typeof(ServiceReferenceClienteFinalVenezuelaTest.FinalClientService))]
        [InlineData(typeof(ServiceReferenceAsociacionProd.AssociationServiceClient))]
        [InlineData(typeof(ServiceReferenceAsociacionTest.AssociationServiceClient))]
        public void CadaContratoDelProgramaTieneUnEndpointEnLaConfiguracion(Type contrato)
        {
            string nombre = contrato.GetCustomAttributes(typeof(ServiceContractAttribute), false)
                .Cast<ServiceContractAttribute>().Single().ConfigurationName;
            XDocument config = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WpfApp5.exe.config"));

            var endpoints = config.Descendants("client").Elements("endpoint")
                .Where(e => (string)e.Attribute("contract") == nombre).ToList();

            Assert.Single(endpoints);
            Assert.Equal("basicHttpBinding", (string)endpoints[0].Attribute("binding"));
            Assert.True(Uri.IsWellFormedUriString((string)endpoints[0].Attribute("address"), UriKind.Absolute));
        }
    }
}
