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

        #region CONTROLES

        /// <summary>
        /// Every control field below is null until assigned, and reading a member through one
        /// before that throws NullReferenceException. MainWindow1 is typed as this class but is a
        /// separate field from this.
        /// </summary>
        internal MainWindow MainWindow1;
        internal Border bordePrincipal;
        internal Grid gridPrincipal;
        internal Grid gridImagenCentral;
        internal Image imgHeader_Copy7;
        internal Image imgHeader_Copy9;
        internal Image logo_Copy1;
        internal Label lblModoActualDispositivo;
        internal Image imgConectorGprs;
        internal Image imgConectorWifi;
        internal Image imgConectorEth;
        internal Label lblTituloTipoIC;
        internal Label lblTipoIC;
        internal Border bordeAsociacion;
        internal Grid gridBordeAsociacion;
        internal Image imgHeader_Copy5;
        internal Label lblAsociacionT;
        internal Image image6_Copy4;
        internal Grid gridDatos_Tecnico;
        internal Label lblUsuarioTecnico;
        internal Label lblRifTecnico;
        internal TextBox txtUsuarioTecnico;
        internal Label lblContrasenaTecnico;
        internal TextBox txtRifTecnico;
        internal Label lblDatosTecnico;
        /// <summary>
        /// PasswordBox.Password is not a dependency property, so it cannot be data-bound and has to
        /// be read and written in code. This holds for every PasswordBox field in this class.
        /// </summary>
        internal PasswordBox txtPasswordTecnico;
        internal Button botonAyudaRifTecnico;
        internal Image imageAyudaRifTecnico;
        internal Label lblRifCliente;
        internal Label lblDatosCliente;
        internal Label lblFormatoRifCliente;
        internal TextBox tbRIF;
        internal Border bordeVRifCliente;
        internal Label lblMensajeVRifCliente;
        internal Border bordeVRifTecnico;
        internal Label lblMensajeVRifTecnico;
        internal Border bordeVUsuarioTecnico;
        internal Label lblMensajeVUsuarioTecnico;
        internal Border bordeVClaveTecnico;
        internal Label lblMensajeVClaveTecnico;
        internal Button botonAyudaUsuario;
        internal Image imageAyudaUsuario;
        internal Button botonAyudaClave;
        internal Image imageAyudaUsuario1;
        internal Button botonLimpiaRifCliente;
        internal Image img338888_Copy1;
        internal Image img338888_Copy2;
        internal Button botonAyudaRifCliente;
        internal Image imageAyudaRifTecnico2;
        internal Button botonLimpiaRifTecnico;
        internal Button botonLimpiaUsuarioTecnico;
        internal Button botonLimpiaClaveTecnico;
        internal Border bordeDatosAsociacion;
        internal Grid gridInfEquiposAsociar;
        internal Label lblInformacionEquiposAsociar;
        internal TextBox tbSerialPrinter;
        internal Image image_Copy3;
        internal Label lblSerialZaltenix;
        internal TextBox tbSerialZaltenix;
        internal Image image_Copy2;
        internal Label lblSerialEquipoFiscal;
        internal Border bordeVSerialMaquina;
        internal Label lblMensajeVSerialMaquina;
        internal Border bordeVSerialZaltenix;
        internal Label lblMensajeVSerialZaltenix;
        internal Grid gridInformacionComunicacion;
        internal Button btnSethost1;
        internal Image img8_Copy;
        internal Label lblLimpiarCamposaSOCIACION2;
        internal Label lblInformacionComunicacion;
        internal TextBox tbServidorItax;
        internal Label lblHostServicioWebEnteFiscalizador;
        internal TextBox tbWebServiceItax;
        internal Label lblHostServicioEnteFiscalizador;
        internal Label lblHostActualizacionFirmware;
        internal Label lblServicioWebActualizacionFirmware;
        internal TextBox tbServFw;
        internal TextBox tbHostFw;
        internal Label lblActualizacionFirmware;
        internal Label lblServicioEnteFiscalizador;
        internal Image image_Copy;
        internal Image image_Copy1;
        internal Border bordeVHostEnte;
        internal Label lblMensajeVHostEnte;
        internal Border bordeVHostActualizacion;
        internal Label lblMensajeVHostActualizacion;
        internal Border bordeVServicioEnte;
        internal Label lblMensajeVServicioEnte;
        internal Border bordeVServicioActualizacion;
        internal Label lblMensajeVServicioActualizacion;
        internal Image image_Copy10;
        internal Button botonAyudaActualizacionFirmware;
        internal Image imageAyudaActualizacionFirmware;
        internal Button botonAyudaInfoComEnte;
        internal Image imageAyudaInfoComEnte;
        /// <summary>
        /// botonLimpiaInfoComEnte and botonlimpiaInfoComEnte differ only in the case of one letter;
        /// C# is case-sensitive, so they are two distinct buttons.
        /// </summary>
        internal Button botonLimpiaInfoComEnte;
        internal Button botonlimpiaInfoComEnte;
        /// <summary>
        /// Another pair of fields that differ only in case.
        /// </summary>
        internal Button botonLimpiaActualizacionFirmware;
        internal Button botonlimpiaActualizacionFirmware;
        /// <summary>
        /// The APN text boxes declared with this grid end in 2, while their validation borders and
        /// labels do not. Those declared with gridConfigGPRSConfiguracion have it the other way
        /// round. Pair them by the grid they are declared with, not by suffix.
        /// </summary>
        internal Grid gridConfigGPRS;
        internal Border bordeVApnAso;
        internal Label lblMensajeVApnAso;
        internal TextBox tbApnAso2;
        internal TextBox tbApnUserAso2;
        internal Label label;
        internal Label label_Copy;
        internal Label label_Copy2;
        internal PasswordBox tbApnPassAso2;
        internal Border bordeVApnUserAso;
        internal Label lblMensajeVApnUserAso;
        internal Border bordeVApnPassAso;
        internal Label lblMensajeVApnPassAso;
        internal Button botonlimpiaApn;
        internal Button botonAyudaApn;
        internal Image imageAyudaActualizacionFirmware2;
        internal Button botonlimpiaApnUser;
        internal Button botonAyudaApn_Copy;
        internal Image imageAyudaActualizacionFirmware3;
        internal Button botonlimpiaApnPass;
        internal Button botonAyudaApn_Copy1;
        internal Image imageAyudaActualizacionFirmware4;
        internal Button btnSetApn1;
        internal Button btnSetApn2;
        internal Button btnSetApn3;
        internal Label lblConfiguracionTituloAsociacion;
        internal Border bordeConfiguracionRedWifi;
        /// <summary>
        /// Three sets of Wi-Fi fields exist. The set declared with this grid has no suffix, the one
        /// with gridConfWifi1Configuracion ends in 2, and the one with gridConfWifi1 ends in 1. The
        /// suffix does not follow the grid name.
        /// </summary>
        internal Grid gridConfWifi;
        /// <summary>
        /// A ListBox uses either Items or ItemsSource. Setting ItemsSource while Items already
        /// holds entries throws InvalidOperationException, and adding to Items while ItemsSource is
        /// set throws as well.
        /// </summary>
        internal ListBox listaRedesWifi;
        internal TextBox tbRedAso;
        internal Label lblNombreRedWifi;
        internal Label lblClaveRedWifi;
        internal Label lblTipoSeguridadWifi;
        internal ComboBox cbTipoSegAso;
        internal Border bordeVNombreRed;
        internal Label lblMensajeVNombreRed;
        internal Border bordeVClaveRed;
        internal Label lblMensajeVClaveRed;
        internal PasswordBox tbRedPassAso;
        internal Button botonlimpiatbRedAso;
        internal Button botonlimpiatbRedPassAso;
        internal Image image_Copy4;
        internal Label lblNombreRedesWifiDisponibles;
        internal Button botonActualizaRedesWifi;
        internal Border bordeVListarWifi;
        internal Label lblMensajeVListarWifi;
        internal Button botonAyudaSerialMaquina;
        internal Image imageAyudaSerialMaquina;
        internal Button botonAyudaSerialZaltenix;
        internal Image imageAyudaSerialZaltenix;
        internal Button botonLimpiaSerialMaquina;
        internal Button botonlimpiarSerialZaltenix;
        internal Button btnEnviarConfig;
        internal Image img38_Copy;
        internal Label lblBotonAsociar;
        internal Button botonLimpiarCamposAsociacionTecnico;
        internal Image img38888;
        internal Label lblLimpiarCamposaSOCIACION;
        internal Canvas lineaDivision8888;
        internal Image img338888;
        internal Image img338888_Copy;
        internal Button botonLimpiarCamposAsociacionEquipos;
        internal Image img1;
        internal Label lblLimpiarCamposaSOCIACION1;
        internal Canvas lineaDivision1;
        internal Image img6_Copy;
        internal Image img6_Copy1;
        internal Image img6;
        internal Button botonLimpiarCamposAsociacionComunicacion;
        internal Image imgCargarUrlsPreDef;
        internal Label lblCargarUrlsPreDef;
        internal Canvas lineaDivision2;
        internal Image img9_Copy;
        internal Image img9;
        internal Button botonLimpiarCamposAsociacionTodos;
        internal Image img10;
        internal Label lblLimpiarCamposaSOCIACION3;
        internal Canvas lineaDivision3;
        internal Image img12;
        /// <summary>
        /// The fields from here to lblMensajeVClaveTecnicoAct form one client-update set. The set
        /// after bordeActualizacionDatosCliente_original repeats it with a 1 or 2 suffix, and a
        /// change made to one set does not reach the other.
        /// </summary>
        internal Border bordeActualizacionDatosCliente;
        internal Grid gridEncabezado;
        internal Image image5;
        internal Label lblActualizacionDatosCliente;
        internal Grid grid_validacion_seniat;
        internal Grid gridDatos_Tecnico_Copy;
        internal Label lblRifCliente1;
        internal Label lblValidacionDatosCliente;
        internal TextBox tbRIF1_ori;
        internal Border bordeVCodigoSeguridadAct;
        internal Label lblMensajeVCodigoSeguridadAct;
        internal Label lblMensajeVCodigoSeguridadError;
        internal Label lblDatosTecnico1;
        internal Label lblDatosCliente1;
        internal Label lblActAvisoCodigoSeguridad;
        internal TextBox tbxCodigoCaptcha;
        internal Button btnCaptchaRefresh;
        internal Image img4;
        internal Button btnValidarRIF;
        /// <summary>
        /// Despite its prefix this is a StackPanel, not a Button, so it has no Click event;
        /// btnValidarRIF is the button.
        /// </summary>
        internal StackPanel btnValidarRif2;
        internal Label lblBotonVerificarRifSeniat;
        internal Label lblAct1RazonSocialActSen_Copy4;
        internal Label lblAct1RazonSocialActSen_Copy5;
        internal Border bordeVRifClienteAct;
        internal Label lblMensajeVRifClienteAct;
        internal Image pbxCaptcha;
        internal Image imageActSen_Copy;
        internal Label lblAvisoActualizacion;
        internal Button btnCerrarActaulizacionDatosCliente;
        internal Label lblBotonCancelarActualizar;
        internal Button btn_Atc;
        internal Image img9000;
        internal Label lblBotonActDatos;
        internal Border bordeCargaManual;
        internal Button btnSiRifDigital;
        internal Button btnNoRifDigital;
        internal Grid gridDatosActualizarCliente;
        internal TextBox tb_direccion_cliente;
        internal TextBox tb_nombres_cliente;
        internal TextBox tb_apellidos_cliente;
        internal TextBox tb_correo_electronico;
        internal TextBox tb_telefonos_cliente;
        internal Label lblAct1RazonSocialActSen;
        internal Label lblAct1NombresActSen;
        internal Label lblAct1ApellidosActSen;
        internal Label lblAct1CorreoActSen;
        internal Label lblAct1TelefonoActSen;
        internal TextBox tb_razon_social;
        internal Border bordeVRazonSocialAct;
        internal Label lblMensajeVRazonSocialAct;
        internal Border bordeVNombresAct;
        internal Label lblMensajeVNombresAct;
        internal Border bordeVApellidosAct;
        internal Label lblMensajeVApellidosAct;
        internal Border bordeVCorreoAct;
        internal Label lblMensajeVCorreoAct;
        internal Border bordeVTelefonosAct;
        internal Label lblMensajeVTelefonosAct;
        internal Border bordeVDireccionAct;
        internal Label lblMensajeVDireccionAct;
        internal Border bordeVEstadoVzlaAct;
        internal Label lblMensajeVEstadoVzlaAct;
        internal Label lblRifCliente1_Copy;
        internal TextBox tbRIF1;
        internal Label lblAct1NombresActSen_Copy;
        internal Button btnCerrarActaulizacionDatosCliente2;
        internal Label lblBotonCancelarActualizar2;
        internal Button btn_Atc2;
        internal Image img14;
        internal Label lblBotonActDatos2;
        internal ComboBox cmbEstadosVzla;
        internal Label lblAct1EstadoVenezuelaActSen;
        internal Border bordeCargaPorDocumento;
        internal TextBox txtDirOrigen;
        internal Image image21Inicio1_Copy;
        internal Button btnObtenerInfoPdf;
        internal Label lblUsuarioTecnico1;
        internal Label lblRifTecnico1;
        internal TextBox txtUsuarioTecnico1;
        internal Label lblContrasenaTecnico1;
        internal TextBox txtRifTecnico1;
        internal PasswordBox txtPasswordTecnico1;
        internal Border bordeVRifTecnico1;
        internal Label lblMensajeVRifTecnicoAct;
        internal Border bordeVUsuarioTecnicoAct;
        internal Label lblMensajeVUsuarioTecnicoAct;
        internal Border bordeVClaveTecnicoAct;
        internal Label lblMensajeVClaveTecnicoAct;
        internal Border bordeMensajeErrorActualizacion;
        internal Button botonCerrarBordeMensajeError2;
        internal Label lblMensajeErrorActualizacion;
        internal Border bordeConfiguracion;
        internal Label lblConfigurarT;
        internal Image imgRequerido1;
        internal Image imgRequerido2;
        internal Image imgRequerido3;
        internal Image imgRequerido4;
        internal Image image6_Copy1;
        internal TabControl tabControl1;
        internal Image imgConfCom;
        internal TextBlock txtConfCom;
        internal Border bordeDatosAsociacion_Copy;
        internal Grid gridInfEquiposAsociar1;
        internal Grid gridInformacionComunicacion1;
        internal TextBox tbServidor;
        internal Label lblHostServicioWebEnteFiscalizador1;
        internal TextBox tbWebService;
        internal Label lblHostServicioEnteFiscalizador1;
        internal Label lblHostActualizacionFirmware1;
        internal Label lblServicioWebActualizacionFirmware1;
        internal TextBox tbServFrw;
        internal TextBox tbHostFrw;
        internal Label lblActualizacionFirmware1;
        internal Label lblServicioEnteFiscalizador1;
        internal Border bordeVHostEnteConf;
        internal Label lblMensajeVHostEnteConf;
        internal Border bordeVHostActualizacionConf;
        internal Label lblMensajeVHostActualizacionConf;
        internal Border bordeVServicioActualizacionConf;
        internal Label lblMensajeVServicioActualizacionConf;
        internal Border bordeVServicioEnteConf;
        internal Label lblMensajeVServicioEnteConf;
        internal Image image_Copy5;
        internal Image image_Copy8;
        internal Image image_Copy9;
        internal Button botonAyudaActualizacionFirmware2;
        internal Image imageAyudaActualizacionFirmware1;
        internal Button botonAyudaInfoComEnte2;
        internal Image imageAyudaInfoComEnte1;
        /// <summary>
        /// Another pair of fields that differ only in case.
        /// </summary>
        internal Button botonLimpiaInfoComEnte2;
        internal Button botonlimpiaInfoComEnte2;
        /// <summary>
        /// Another pair of fields that differ only in case.
        /// </summary>
        internal Button botonLimpiaActualizacionFirmware2;
        internal Button botonlimpiaActualizacionFirmware2;
        internal Label lblInformacionComunicacion1;
        internal Grid gridConfigGPRSConfiguracion;
        internal TextBox tbApnAso;
        internal TextBox tbApnUserAso;
        internal Label label2;
        internal Label label_Copy9;
        internal Label label_Copy11;
        internal Border bordeVApnAso2;
        internal Label lblMensajeVApnAso2;
        internal Border bordeVApnPassAso2;
        internal Label lblMensajeVApnPassAso2;
        internal Border bordeVApnUserAso2;
        internal Label lblMensajeVApnUserAso2;
        internal PasswordBox tbApnPassAso;
        internal Button botonlimpiaApnConfig;
        internal Button botonAyudaApn_Copy2;
        internal Image imageAyudaActualizacionFirmware5;
        internal Button botonlimpiaApnUserConfig;
        internal Button botonAyudaApn_Copy3;
        internal Image imageAyudaActualizacionFirmware6;
        internal Button botonlimpiaApnPassConfig;
        internal Button botonAyudaApn_Copy4;
        internal Image imageAyudaActualizacionFirmware7;
        internal Button btnSetApn1Config;
        internal Button btnSetApn2Config;
        internal Button btnSetApn3Config;
        internal Grid gridConfWifi1Configuracion;
        internal TextBox tbRedAso2;
        internal Label label_Copy12;
        internal Label label_Copy13;
        internal Label label_Copy14;
        internal ComboBox cbTipoSegAso2;
        internal Button botonlimpiatbRedAso2;
        internal Button botonlimpiatbRedPassAso2;
        internal PasswordBox tbRedPassAso2;
        internal Border bordeVNombreRedConf;
        internal Label lblMensajeVNombreRedConf;
        internal Border bordeVClaveRedConf;
        internal Label lblMensajeVClaveRedConf;
        internal Button btnSethost1_Copy;
        internal Image img8_Copy1;
        internal Label lblLimpiarCamposaSOCIACION4;
        internal Button btnEnviarConfURL;
        internal Label lblBotonConfigurarConfigurar;
        internal Image imgConfExt;
        internal TextBlock txtConfExt;
        /// <summary>
        /// Value is a nullable DateTime. It is null when the picker is empty, and it carries a date
        /// part as well, so compare TimeOfDay when only the time of day matters. The same applies
        /// to timerFinExtracciones.
        /// </summary>
        internal Xceed.Wpf.Toolkit.TimePicker timerInicioExtracciones;
        internal Label lblHoraInicio;
        internal Label lblHoraFin;
        internal Button btnEnviarConfigTiemposExtraccion;
        internal Label lblBotonConfigurarTiempos55;
        internal Label lblConfExtracciones;
        internal Xceed.Wpf.Toolkit.TimePicker timerFinExtracciones;
        internal Label lblHoraExtracciones;
        internal TabItem tabConfigRed;
        internal Image imgConfRedIP;
        internal TextBlock txtConfRedIP;
        internal Grid gridConfigIp;
        internal Grid gridConfigIpProxy;
        /// <summary>
        /// IsChecked is a bool?, and it can be null when IsThreeState is on. Test it with == true
        /// rather than casting.
        /// </summary>
        internal CheckBox checkHabilitarProxy;
        internal Label lblHabilitarProxy;
        internal TextBox tbusuarioConfProxy;
        internal PasswordBox tbpasswordConfProxy;
        internal Label lblUsuarioProxy;
        internal Label lblClaveProxy;
        internal Border bordeVUsuarioConfProxyEth;
        internal Label lblMensajeVUsuarioConfProxyEth;
        internal Border bordeVClaveConfProxyEth;
        internal Label lblMensajeVClaveConfProxyEth;
        internal Button botonLimpiausuarioConfProxy;
        internal Button botonLimpiapasswordConfProxy;
        internal TextBox tbIPConfProxy;
        /// <summary>
        /// This holds text, not a number. TCP ports run from 0 to 65535, so text that parses to a
        /// larger value is not a port.
        /// </summary>
        internal TextBox tbPuertoConfProxy;
        internal Label lblIPProxy;
        internal Label lblPuertoProxy;
        internal Border bordeVIPConfProxyEth;
        internal Label lblMensajeVIPConfProxyEth;
        internal Border bordeVPuertoConfProxyEth;
        internal Label lblMensajeVPuertoConfProxyEth;
        internal Button botonLimpiaIPConfProxy;
        internal Button botonLimpiaPuertoConfProxy;
        internal Label lblTituloConfiguracionProxy;
        internal Button btnEnviarConfProxyETH;
        internal Label lblBotonConfigurarProxy;
        internal TextBox tbDireccionConfRedEth;
        internal TextBox tbMascaraSrConfRedEth;
        internal Label lblDireccionIP;
        internal Label lblMascaraSubRed;
        internal Border bordeVIPRedConfProxyEth;
        internal Label lblMensajeVIPRedConfProxyEth;
        internal Border bordeVMascaraSubRedConfProxyEth;
        internal Label lblMensajeVMascaraSubRedConfProxyEth;
        internal Button botonLimpiaDireccionConfRedEth;
        internal Button botonLimpiaMascaraSrConfRedEth;
        internal TextBox tbIPServidorDNS;
        internal Label lblIPServidorDns;
        internal Label lblIPServidorDns2;
        internal Button botonLimpiaIPServidorDNS;
        internal TextBox tbIPPuertaEnlaceConfRedEth;
        internal Label lblIPPuertaEnlace;
        internal Label lblIPPuertaEnlace2;
        internal Button botonLimpiaIPPuertaEnlaceConfRedEth;
        internal Border bordeVIPServidorDNS;
        internal Label lblMensajeVIPServidorDNS;
        internal Border bordeVIPPuertaEnlace;
        internal Label lblMensajeVIPPuertaEnlace;
        internal Label lblConfigurarParametrosRed;
        /// <summary>
        /// IsChecked on a RadioButton is also a bool?. Only buttons sharing a parent or GroupName
        /// uncheck each other.
        /// </summary>
        internal RadioButton radioIpEstatica;
        internal RadioButton radioDHCP;
        internal Button btnConfigurarRedEthernet;
        internal Label lblBotonConfigurarRed;
        internal Label lblDatosConfProxy;
        internal TabItem tabConfWifi;
        internal Image imgConfRedWifi;
        internal TextBlock txtConfRedWifi;
        internal Border bordeConfiguracionRedWifi1;
        internal Grid gridConfWifi1;
        internal ListBox listaRedesWifi1;
        internal TextBox tbRedAso1;
        internal Label lblNombreRedWifi1;
        internal Label lblClaveRedWifi1;
        internal Label lblTipoSeguridadWifi1;
        internal ComboBox cbTipoSegAso1;
        internal PasswordBox tbRedPassAso1;
        internal Border bordeVNombreRed1;
        internal Label lblMensajeVNombreRed1;
        internal Border bordeVClaveRed1;
        internal Label lblMensajeVClaveRed1;
        internal Button botonlimpiatbRedAso1;
        internal Button botonlimpiatbRedPassAso1;
        internal Image image_Copy15;
        internal Label lblNombreRedesWifiDisponibles1;
        internal Button botonActualizaRedesWifi1;
        internal Border bordeVListarWifi1;
        internal Label lblMensajeVListarWifi1;
        internal Label lblPrioridadRedWifi;
        internal ComboBox cbPrioridadRedWifi;
        internal Button botonConfigurarRedesWifi1;
        internal Border bordeConfigurarModo;
        internal RadioButton radioWifiPuntoAcceso;
        internal RadioButton radioWifiEstacionCliente;
        internal Label lblCambiarModoWifi;
        internal Button botonConfigurarModoWifi;
        internal Border bordeConfigurarUsuarioPagina;
        internal Label lblConfigurarUsuarioPaginaWeb;
        internal Button botonConfigurarUsuarioPaginaWeb;
        internal TextBox tbUsuarioPag;
        internal PasswordBox tbPassPag;
        internal Label lblNombreRedUsuarioPag;
        internal Label lblClaveUsuarioPag;
        internal Border bordeVClaveUsuarioPag;
        internal Label lblMensajeVClaveUsuarioPag;
        internal Border bordeVUsuarioPag;
        internal Label lblMensajeVUsuarioPag;
        internal Border bordeVClaveUsuarioPag1;
        internal Label lblMensajeVClaveUsuarioPag1;
        internal Button botonlimpiaUsuarioPag;
        internal Button botonlimpiaPassPag;
        internal Border bordeRestablecerConfUsuarioPagina;
        internal Label lblConfigurarMacWifi;
        internal Button botonConfigurarMacWifi;
        /// <summary>
        /// A MAC address is 6 bytes, which is 12 hex digits. Written with separators, as in
        /// 00-1A-2B-3C-4D-5E, it takes 17 characters.
        /// </summary>
        internal TextBox tbNewMac;
        internal Label lblNombreRedWifi1_Copy2;
        internal Border bordeVMacWifi;
        internal Label lblMensajeVMacWifi;
        internal Button botonReestablecerUsuarioPaginaWeb;
        internal Label lblReestablecerUsuarioPaginaWeb;
        internal Border menuPrincipal;
        internal Border borderBordeMenuPrincipal;
        internal Button btnBordeAsociacion;
        internal Button btnBordeLecturas;
        internal Button btnBordeConfiguracion;
        internal Button btnInicio;
        internal Canvas canvas_conexion;
        internal Border bordeEstablecerConexion;
        internal Button botonConectar;
        internal Label lblConectar;
        internal Image img33_Copy2;
        internal Canvas lineaDivisionSup_Copy6;
        internal Button botonDesconectar;
        internal Label lblDesconectar;
        internal Image img33_Copy;
        internal Canvas lineaDivisionSup_Copy5;
        internal Image imgConexion;
        internal Button botonActualizarPuertos;
        internal Image img33;
        internal Label lblActualizarP;
        internal Image img33_Copy1;
        internal Canvas lineaDivisionSup_Copy4;
        internal Grid gridParametrosConexion;
        /// <summary>
        /// SelectedItem is null and SelectedIndex is -1 while nothing is selected. When items are
        /// declared as ComboBoxItem, SelectedItem is the item itself rather than its text, so read
        /// its Content.
        /// </summary>
        internal ComboBox cmbBaudios;
        internal ComboBox cmbPuertos;
        internal Button btnRefrescarListaPuertos;
        internal Image imgActPuertos2;
        internal Label lblEstadoActualConectado;
        internal Image imgActPuertos2_Copy;
        internal Label lblEstadoActualDesconectado;
        internal Image imgActPuertos2_Copy1;
        internal Canvas lineaDivisionSup2;
        internal Border bordeSuperior;
        internal Label lblTituloVentanaPrincipal;
        internal Label lblVersionApp;
        internal Label lblTituloVentanaPrincipal_Copy;
        internal Label lblTituloVentanaPrincipal_Copy2;
        internal Label lblNomEmpresa;
        internal Button botonMaximizar;
        internal Button botonMinimizar;
        internal Button botonRestaurar;
        internal Button botonSalir;
        internal Border bordeLectura;
        internal Label lblLecturaT;
        internal TabControl tabControl;
        internal Image img;
        internal TextBlock txtBOperacionesVarias;
        internal Label lblOperacion;
        internal Button btnEnvLect;
        internal Label lblBotonLeer1;
        internal ComboBox cbOpcionesLectura;
        internal Button btnEnvLect_Estado;
        internal Button btnEnvLect_Diagnostico;
        internal Button btnEnvLect_Errores;
        internal Button btnEnvLect_Configuracion;
        internal Button btnEnvLect_HoraFecha;
        internal Button btnEnvLect_Extracciones;
        /// <summary>
        /// Unlike tbLog2 and tbLog3, this is a RichTextBox and has no Text property. Its contents
        /// live in Document, a FlowDocument. AppendText works on both types because it comes from
        /// TextBoxBase.
        /// </summary>
        internal RichTextBox tbLog;
        internal Image image1;
        internal Button btnEnvLect_Wifi;
        internal Image img2;
        internal TextBlock txtBReporteZErroresFecha;
        internal Image img2_Copy1;
        internal ComboBox cbLecturaFechaXmlResultados;
        internal Label lblConsultaReporteZErroresFecha_Copy;
        internal ComboBox cbLecturaFecha;
        /// <summary>
        /// SelectedDate is a nullable DateTime and is null until a date is picked or typed.
        /// </summary>
        internal DatePicker cbFechaIni;
        internal Label lblConsultaReporteZErroresFecha;
        internal Label lblFechaReporteZErroresFecha;
        internal Button btnEnvZFecha;
        internal Label lblBotonLeer2;
        internal Image img22;
        internal Image img2_Copy;
        internal Label lblFechaReporteZErroresFechaAviso;
        internal TextBox tbLog2;
        /// <summary>
        /// The same Items/ItemsSource rule as for the list boxes applies to both tree views.
        /// </summary>
        internal TreeView xmlTree2;
        internal Image img3;
        internal TextBlock txtBReporteZNumero;
        internal TreeView xmlTree;
        internal Label lblNumeroReporteZLeerZPorNumero;
        /// <summary>
        /// int.TryParse returns false for empty text and for values outside the Int32 range, where
        /// int.Parse would throw FormatException or OverflowException.
        /// </summary>
        internal TextBox tbZNumero;
        internal Button btnEnvCmdZNum;
        internal Label lblBotonLeer3;
        internal Image img333;
        internal Border bordeVNumeroZ;
        internal Label lblMensajeVNumeroZ;
        internal TextBox tbLog3;
        internal Image image6_Copy5;
        internal Border bordeTapa;
        internal Image imgHeader_Copy6;
        internal Image imgHeader_Copy2;
        internal Image logo_Copy18;
        internal Border bordeAyuda;
        internal Image imgHeader_Copy;
        internal Image image6;
        internal Label lblAyuda;
        internal Image image3;
        internal TextBlock textBlock;
        internal Button btnCerrarAyuda;
        internal Label lblBotonCerrarBordeAyuda;
        internal Border bordeInfConexion;
        internal Image image2_Copy8;
        internal Image image2_Copy7;
        internal Image image2_Copy6;
        internal Image image2_Copy5;
        internal Image image2_Copy4;
        internal Label lblPuertoConectado;
        internal Label lblModeloConectado;
        internal Label lblInterfazConectado;
        internal Label lblFirmwareConectado;
        internal Label lblPaisConectado;
        internal Label lblPuerto;
        internal Label lblModeloHw;
        internal Label lblInterfaz;
        internal Label lblVersionFw;
        internal Label lblPais;
        internal Border bordePie;
        internal Label lblNombreBRANEVIO;
        internal Grid canvasProcesando;
        internal Image imgHeader_Copy8;
        internal Image imgHeader_Copy4;
        internal Image logo_Copy11;
        internal Label lblInfoProcesando;
        internal Image imageCentralProc_Copy1;
        internal Image imageCentralProcesar;
        internal Label lblInfoProcesandoSetAsociacion;
        internal Label lblInfoProcesandoConfirmarAso;
        internal Image imgProcesando;
        internal Border bordeBloqueo;
        internal Grid gridBloqueo;
        internal Image imgHeader_Copy1;
        internal Label label1_Copy;
        internal Image imgBloqueado;
        internal Image logo_Copy5;
        internal Label label1;
        internal Image image7;
        internal Label labelDescargar;
        internal Image image7_Copy;
        internal Image image7_Copy1;
        /// <summary>
        /// The fields after this border, up to bordeMensajeErrorActualizacion1, form the second
        /// client-update set, with 1 or 2 suffixes. tbRIF1_ori and tbRIF1 belong to the first set,
        /// not this one.
        /// </summary>
        internal Border bordeActualizacionDatosCliente_original;
        internal Image image4;
        internal Label lblActualizacionDatosCliente1;
        internal Grid gridDatos_Tecnico_Copy1;
        internal Label lblUsuarioTecnico2;
        internal Label lblRifTecnico2;
        internal TextBox txtUsuarioTecnico2;
        internal Label lblContrasenaTecnico2;
        internal TextBox txtRifTecnico2;
        internal PasswordBox txtPasswordTecnico2;
        internal Label lblRifCliente2;
        internal Label lblValidacionDatosCliente1;
        internal TextBox tbRIF2;
        internal Border bordeVCodigoSeguridadAct1;
        internal Label lblMensajeVCodigoSeguridadAct1;
        internal Label lblMensajeVCodigoSeguridadError1;
        internal Label lblDatosTecnico2;
        internal TextBox tb_nombres_cliente1;
        internal TextBox tb_apellidos_cliente1;
        internal TextBox tb_correo_electronico1;
        internal TextBox tb_telefonos_cliente1;
        internal Label lblAct1RazonSocialActSen1;
        internal Label lblAct1NombresActSen1;
        internal Label lblAct1ApellidosActSen1;
        internal Label lblAct1CorreoActSen1;
        internal Label lblAct1TelefonoActSen1;
        internal Label lblDatosCliente2;
        internal TextBox tb_razon_social1;
        internal Label lblActAvisoCodigoSeguridad1;
        internal TextBox tbxCodigoCaptcha1;
        internal Button btnCaptchaRefresh1;
        internal Image img8;
        internal Button btnValidarRIF1;
        /// <summary>
        /// This is a StackPanel like btnValidarRif2, while btnValidarRIF1 is the button. The two
        /// names differ only in case.
        /// </summary>
        internal StackPanel btnValidarRif1;
        internal Label lblBotonVerificarRifSeniat1;
        internal Label lblAct1RazonSocialActSen_Copy1;
        internal Label lblAct1RazonSocialActSen_Copy2;
        internal Border bordeVRazonSocialAct1;
        internal Label lblMensajeVRazonSocialAct1;
        internal Border bordeVNombresAct1;
        internal Label lblMensajeVNombresAct1;
        internal Border bordeVApellidosAct1;
        internal Label lblMensajeVApellidosAct1;
        internal Border bordeVCorreoAct1;
        internal Label lblMensajeVCorreoAct1;
        internal Border bordeVTelefonosAct1;
        internal Label lblMensajeVTelefonosAct1;
        internal Border bordeVRifClienteAct1;
        internal Label lblMensajeVRifClienteAct1;
        internal Border bordeVRifTecnico2;
        internal Label lblMensajeVRifTecnicoAct1;
        internal Border bordeVUsuarioTecnicoAct1;
        internal Label lblMensajeVUsuarioTecnicoAct1;
        internal Image pbxCaptcha1;
        internal Border bordeVClaveTecnicoAct1;
        internal Label lblMensajeVClaveTecnicoAct1;
        internal Button btnCerrarActaulizacionDatosCliente1;
        internal Label lblBotonCancelarActualizar1;
        internal Button btn_Atc1;
        internal Image img13;
        internal Label lblBotonActDatos1;
        internal Image imageActSen_Copy1;
        internal Label lblAvisoActualizacion1;
        internal Border bordeMensajeErrorActualizacion1;
        internal Image image_Copy11;
        internal Image image8;
        internal Label lblMensajeErrorActualizacion1;
        internal Button botonCerrarBordeMensajeError1;
        internal Button botonCerrarBordeMensajeError3;
        internal Button botonAyuda;
        internal Button botonManualPdf;
        internal Border borderBordeCodigoAsociacion;
        internal Grid gridBordeCodigoAsociacion;
        internal Image imgHeader_Copy3;
        internal Button btnContinuar;
        internal Button btnCancelar;
        internal Label lblTituloVentanaCodigoValidacion;
        internal Label lblMensajeValidacionCodigo;
        internal TextBox tbUser_BRANEVIO;
        internal TextBox tbMAC_Dispositivo;
        internal TextBox tbPassword_BRANEVIO;
        internal Grid gridDatos_CodigoVerificacion;
        internal Grid grid_inf_zaltenix;
        internal Image image6_Copy12;
        internal Label lblCodigoVerificacion;
        internal TextBox tbCodigoVerificacion;
        internal Image image_Copy6;
        /// <summary>
        /// The WPF Clipboard can throw COMException when another process holds the clipboard open,
        /// and Clipboard.SetText throws ArgumentNullException for null. This applies to every copy
        /// button in this group.
        /// </summary>
        internal Button btnCopiarCVerifPortapapeles;
        internal Grid gridDatos_CodigoAsociacion;
        internal Grid grid_inf_zaltenix1;
        internal Image image6_Copy2;
        internal Label lblCodigoAsociacion;
        internal TextBox tbCodigoAso;
        internal Image image_Copy7;
        internal Border bordeVCodigoAso;
        internal Label lblMensajeVCodigoAso;
        internal Button botonLimpiaCodigoAso;
        internal TextBox tbCodigoAsociacionPropio;
        internal Grid gridDatos_SerialZaltenix;
        internal Grid grid_inf_zaltenix2;
        internal Image image6_Copy3;
        internal Label lblSerialDisp;
        internal TextBox tbVerificacionSerialDispositivo;
        internal Image image_Copy12;
        internal Button btnCopiarSerialPortapapeles;
        internal Grid gridDatos_Tecnico_Copy2;
        internal Grid grid_inf_zaltenix3;
        internal Image image6_Copy6;
        internal Label lblMacDisp;
        internal TextBox tbVerificacionMACDispositivo;
        internal Image image_Copy13;
        internal Button btnCopiarMACPortapapeles;
        internal Grid gridDatos_SerialMaquinaFiscal;
        internal Grid grid_inf_zaltenix4;
        internal Image image6_Copy7;
        internal Label lblSerialMaquinaFiscal;
        internal TextBox tbVerificacionSerialMaquinaFiscal;
        internal Image image_Copy14;
        internal Button btnCopiarSerialMaquinaFiscalPortapapeles;
        internal Border borderBordeExito;
        internal Image imageCentralProc;
        internal Label lblMensajeExito2;
        internal Button btnContinuarExito;
        internal Label lblMensajeExito1;
        internal Image imageCentralProc_Copy;
        internal Label lblTituloVentanaExito;
        internal Button btnCancelarExito;
        internal Image imgExito_Copy3;
        internal Image imageCentralProc_Copy2;
        internal Image imageCentralProc_Copy3;
        internal Label lblMensajeExito3;
        internal Image imgExito_Copy1;
        internal Border borderBordeMsgBoxYesNo;
        internal Button btnCerrar2;
        internal Image imgIconError;
        internal Image imgIconInfo;
        internal Image imgIconAlert;
        internal Button btnSi2;
        internal Button btnNo2;
        internal Button btnCancelar2;
        internal TextBlock txtMensaje;
        internal Label lblTituloVentanaMensajes;
        internal Image imgIconExito;

        #endregion
    }
}
