using System.IO.Compression;
using System.IO.Ports;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.Remoting.Contexts;
using System.Security;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.TextFormatting;
using ZaltenixClasses;
using WpfApp5.ServiceReferenceAsociacionProd;
using WpfApp5.ServiceReferenceClienteFinalVenezuelaProd;
using WpfApp5.ServiceReferenceAsociacionTest;
using WpfApp5.ServiceReferenceClienteFinalVenezuelaTest;
using System.Windows.Interop;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Diagnostics.Contracts;
using Xceed.Wpf.Toolkit;
using System.Timers;

namespace WpfApp5
{
    public partial class MainWindow : Window
    {
        #region "Variables globales"
        private string[] sPorts;

        private bool PortOK = false;

        private HW_Zaltenix tHwZaltenix = new HW_Zaltenix();
        private EDO_ASOC tEstadoAsoc = EDO_ASOC._DESASOCIADO;
        private tZaltenixCmd tZaltenix = new tZaltenixCmd();
        /// <summary>
        /// One container for the whole window, so cookies it receives stay available to every later
        /// request that is given it, for as long as the window lives.
        /// </summary>
        private System.Net.CookieContainer cookieSeniat = new System.Net.CookieContainer();
        private Tecnico infoTecnico = new Tecnico();
        private bool IMCaducado = false;

        /// <summary>
        /// Production and test clients come from separate service references, so their proxy types
        /// differ and each environment needs its own pair of fields.
        /// </summary>
        private ServiceReferenceClienteFinalVenezuelaProd.FinalServiceClientClient WsClienteFinalProd;
        private ServiceReferenceAsociacionProd.AssociationServiceClientClient WsAsociacionProd;

        private ServiceReferenceClienteFinalVenezuelaTest.FinalServiceClientClient WsClienteFinalTest;
        private ServiceReferenceAsociacionTest.AssociationServiceClientClient WsAsociacionTest;

        private bool AsociacionConfirmada = false;
        private bool AsociacionRegistrada = false;

        private bool usaConfProxyEth = false;

        private string version_app;
        private bool respuestaVentanaInfo = false;
        #endregion
    }
}
