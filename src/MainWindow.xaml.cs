using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using ZaltenixClasses;
using System.Web;
using System.Net;
using WpfApp5.ServiceReferenceClienteFinalVenezuelaTest;
using System.Security.Cryptography;

namespace WpfApp5 {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window {

        /// <summary>
        /// Stays null until an array is assigned, and an assigned array may have zero length when
        /// no port names are held, so check both before indexing.
        /// </summary>
        string[] sPorts;
        bool PortOK = false;
        /// <summary>
        /// tHwZaltenix, tEstadoAsoc and tZaltenix are created once per window and shared by every
        /// handler, so state one operation writes is still there for the next. Their initializers
        /// run before the constructor body.
        /// </summary>
        HW_Zaltenix tHwZaltenix = new HW_Zaltenix();

        EDO_ASOC tEstadoAsoc = new EDO_ASOC();
        tZaltenixCmd tZaltenix = new tZaltenixCmd();

        /// <summary>
        /// Has no initializer, so it is null until assigned. Passing one CookieContainer to
        /// successive requests carries cookies set by one response into the next request; creating
        /// a new container drops them.
        /// </summary>
        private CookieContainer cookieSeniat;

        /// <summary>
        /// Created with the window; its members keep whatever was last assigned until the window
        /// goes away.
        /// </summary>
        Tecnico infoTecnico = new Tecnico();

        /// <summary>
        /// Without an initializer this flag starts false, with the same effect as the explicit
        /// false given to the other flags here.
        /// </summary>
        bool IMCaducado;
        #region WS USO PRODUCCION

        /// <summary>
        /// Both production clients are built by field initializers, which run before the
        /// constructor body. A missing or ambiguous endpoint in the application configuration
        /// therefore makes the window's construction throw before any control exists. A WCF client
        /// whose channel has faulted cannot be reused: Close throws on a faulted channel, so it has
        /// to be aborted and replaced by a new instance.
        /// </summary>
        ServiceReferenceClienteFinalVenezuelaProd.FinalClientServiceClient WsClienteFinalProd = new ServiceReferenceClienteFinalVenezuelaProd.FinalClientServiceClient();
        ServiceReferenceAsociacionProd.AssociationServiceClientClient WsAsociacionProd = new ServiceReferenceAsociacionProd.AssociationServiceClientClient();
        #endregion


        #region WS USO PRUEBAS

        /// <summary>
        /// The test clients are built on every start alongside the production ones, so the
        /// configuration needs endpoints for both environments even when only one is called. The
        /// test client-final namespace is the one imported at the top of the file, so an
        /// unqualified FinalClientServiceClient in this class means the test type.
        /// </summary>
        ServiceReferenceClienteFinalVenezuelaTest.FinalClientServiceClient WsClienteFinalTest = new ServiceReferenceClienteFinalVenezuelaTest.FinalClientServiceClient();
        ServiceReferenceAsociacionTest.AssociationServiceClientClient WsAsociacionTest = new ServiceReferenceAsociacionTest.AssociationServiceClientClient();

        #endregion

        #region VARIABLES DE ESTADO DE OPERACIÓN ASOCIACIÓN
        /// <summary>
        /// These are instance fields, so their values persist from one operation to the next until
        /// something assigns them again.
        /// </summary>
        private bool AsociacionConfirmada;
        private bool AsociacionRegistrada;
        #endregion

        bool usaConfProxyEth = false;

        /// <summary>
        /// Starts as an empty string rather than null, so string calls on it do not throw before a
        /// value is set.
        /// </summary>
        string version_app = "";
        bool respuestaVentanaInfo = false;
    }
}
