using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using System.Threading;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using System.Web.Services;
using ZaltenixClasses;
using WpfApp5.Idiomas;
using System.ComponentModel;
using System.Reflection;
using System.IO.Ports;
using WpfApp5;
using System.Globalization;

namespace WpfApp5
{
    /// <summary>
    /// Lógica de interacción para MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

        /* Array que almacena el estado de los flags activos en la respuesta del SV */

        String[] valoresFlagsActivos = new String[10];

        /* Objeto de la clase tSV de Zaltenix con la estructura de la respuesta del SV */

        tZaltenixStatusSV tSV = new tZaltenixStatusSV();

        /* Objeto de la clase Mensaje */

        tMensajes tMsj = new tMensajes();

        // Datos del técnico para el envío de la finalización de asocación
        String[] datosTecnico = new String[3];

        /* Estilos visuales por defecto */

        String IdiomaPorDefecto = "ES-VE";
        int TemaPorDefecto = 1;

        /* Rutas de acceso al WS y datos del servidor de Zaltenix */

        //Produccion

        String DireccionHostProd = "203.0.113.10";
        String DireccionHostAFProd = "203.0.113.10";
        String DireccionWSProd = "ws/web-xml/web/operation/send";
        String DireccionWSFProd = "ws/web-firmwarexml/web/operation/send";

        //Test

        String DireccionHostTest = "ws.servicios-prueba.example";
        String DireccionHostAFTest = "ws.servicios-prueba.example";
        String DireccionWSTest = "ws/web-xml/web/operation/send";
        String DireccionWSFTest = "ws/web-xml/web/operation/send";


        /* Configuraciones del ambiente */

        String IMLinkDeDescarga = "";
        String IMUltimaVersion = "";

        /* Configuraciones del proxy */

        String UtilizarConfProxy = "0";

        /* Datos del WS de forma automatica */

        String DireccionHost = "pruebas.homologacion.example/";
        String DireccionHostAF = "pruebas.homologacion.example/";
        String DireccionWS = "ws_homologacion/web-zaltenix/web/operation/send";
        String DireccionWSF = "ws_homologacion/web-zaltenix/web/operation/send";
        /* Almacena el modelo del dispositivo provisional */

        String modeloDP = "";

        /* Variables de configuraciones del sistema operativo */

        string Ambiente = "Produccion";
        /// <summary>
        /// Compared with tSV.VersionFw when an Ethernet unit connects; a match shows the IP and
        /// proxy grid.
        /// </summary>
        string VersionKFC = "020104";

        string VersionFirmwareKFC = "03.00.00";

        // Inicializando contexto de envío de tareas asincronas
        BackgroundWorker bgWorker = new BackgroundWorker();
        BackgroundWorker bgWorkerConfWifi = new BackgroundWorker();
        BackgroundWorker bgWorkerSetAsociacion = new BackgroundWorker();
        BackgroundWorker bgWorkerConfirmarAso = new BackgroundWorker();
        BackgroundWorker bgWorkerConfigurarIP = new BackgroundWorker();
        BackgroundWorker bgWorkerConfigurarProxy = new BackgroundWorker();

        // Lista para almacenar los datos de la configuración WIFi

        List<String> datosConfWifi = new List<String>();

        /* Array que contiene la respuesta del método asociacion */

        String[] respV = new String[4];

        // Datos de la nueva versión disponible
        String LinkDescarga = "";
        String NuevaVersionIM = "";

        /* Constructor */
        public MainWindow()
        {

            InitializeComponent();

            // Only the client pair for the active Ambiente is created. With Ambiente set to
            // "Produccion", the Test clients are not created in this constructor.
            if (Ambiente == "Produccion")
            {
                // WS Cliente Final Produccion

                WsClienteFinalProd = new WpfApp5.ServiceReferenceClienteFinalVenezuelaProd.FinalClientServiceClient();

                // WS Asociacion Produccion
                WsAsociacionProd = new WpfApp5.ServiceReferenceAsociacionProd.AssociationServiceClientClient();
            }
            else
            {
                // WS Cliente Final Test

                WsClienteFinalTest = new WpfApp5.ServiceReferenceClienteFinalVenezuelaTest.FinalClientServiceClient();

                // WS Asociacion Test 
                WsAsociacionTest = new WpfApp5.ServiceReferenceAsociacionTest.AssociationServiceClientClient();
            }
            // Propiedades de la tarea asincrona para la obtencion del estado del IC / Estado / Diagnostico / Errores / Configuraciones

            bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
            // Each worker gets its handlers once, here. Adding them again elsewhere would run
            // DoWork and RunWorkerCompleted twice per RunWorkerAsync. When a worker is started
            // from the UI thread, RunWorkerCompleted runs back on that thread, so those handlers
            // may touch controls.
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
            bgWorker.WorkerReportsProgress = false;

            // Propiedades de la tarea asincrona para la obtencion de datos wifi


            bgWorkerConfWifi.DoWork += new DoWorkEventHandler(bgWorkerConfWifi_DoWork);
            bgWorkerConfWifi.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerConfWifi_RunWorkerCompleted);
            bgWorkerConfWifi.WorkerReportsProgress = false;

            // Propiedades de la tarea asincrona para la confirmación de la asociación


            bgWorkerConfirmarAso.DoWork += new DoWorkEventHandler(bgWorkerConfirmarAso_DoWork);
            bgWorkerConfirmarAso.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerConfirmarAso_RunWorkerCompleted);
            bgWorkerConfirmarAso.WorkerReportsProgress = false;

            // Propiedades de la tarea asincrona para el envío del cliente final

            bgWorkerSetAsociacion.DoWork += new DoWorkEventHandler(bgWorkerSetAsociacion_DoWork);
            bgWorkerSetAsociacion.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerSetAsociacion_RunWorkerCompleted);
            bgWorkerSetAsociacion.WorkerReportsProgress = false;

            // Propiedades de la tarea asincrona para la configuración de la IP

            bgWorkerConfigurarIP.DoWork += new DoWorkEventHandler(bgWorkerConfigurarIP_DoWork);
            bgWorkerConfigurarIP.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerConfigurarIP_RunWorkerCompleted);
            bgWorkerConfigurarIP.WorkerReportsProgress = false;

            // Propiedades de la tarea asincrona para la configuración del proxy

            bgWorkerConfigurarProxy.DoWork += new DoWorkEventHandler(bgWorkerConfigurarProxy_DoWork);
            bgWorkerConfigurarProxy.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerConfigurarProxy_RunWorkerCompleted);
            bgWorkerConfigurarProxy.WorkerReportsProgress = false;

            // The UI culture is set before AplicarIdioma and the other start-up calls so the
            // Idioma strings resolve for ES-VE.
            if (IdiomaPorDefecto == "ES-VE")
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ES-VE");
            }

            // Shows the executing assembly version, the same value held in version.
            lblVersionApp.Content = version;

            // llamado al webservice que comparará la version instalada en vs la version disponible
            version_app = WebService_Version();

            //llamado a los idiomas disponibles
            AplicarIdioma();

            // llamado a los temas visuales disponibles
            AplicarEstiloActivo();

            // ocultar botones que no van a ser utilizados a momento de abrir la aplicación 
            OcultarBotones();

            //obtener Puertos Disponibles
            ValidarPuertos(1);

            // Colocar las urls del cliente final
            setUrlsAmbienteActivo();


        }

        /* Permite abrir el link de descarga en el explorador */

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // The link opens in the system's default handler; Handled stops the Hyperlink from
            // navigating further inside the window.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }

        private void expandirBloqueo()
        {
            Storyboard storyboard = new Storyboard();
            storyboard.FillBehavior = FillBehavior.Stop;

            DoubleAnimation animationC = new DoubleAnimation();
            animationC.From = 0;
            animationC.To = bordeBloqueo.ActualWidth;
            animationC.Duration = TimeSpan.FromSeconds(0.4);
            animationC.FillBehavior = FillBehavior.HoldEnd;

            Storyboard.SetTarget(animationC, gridBloqueo);
            Storyboard.SetTargetProperty(animationC, new PropertyPath("Width"));
            storyboard.Children.Add(animationC);

            // The storyboard uses FillBehavior.Stop, so the animated Width is released when it
            // ends. This handler writes the final width as a local value so the panel stays
            // expanded instead of returning to its base width.
            storyboard.Completed += delegate (object ss, EventArgs ee)
            {
                gridBloqueo.Width = bordeBloqueo.ActualWidth;
            };
            storyboard.Begin();
        }

        private void contraerBloqueo()
        {
            Storyboard storyboard = new Storyboard();
            storyboard.FillBehavior = FillBehavior.Stop;

            DoubleAnimation animationC = new DoubleAnimation();
            animationC.From = bordeBloqueo.ActualWidth;
            animationC.To = 0;
            animationC.Duration = TimeSpan.FromSeconds(0.4);
            animationC.FillBehavior = FillBehavior.HoldEnd;

            Storyboard.SetTarget(animationC, bordeBloqueo);
            Storyboard.SetTargetProperty(animationC, new PropertyPath("Width"));
            storyboard.Children.Add(animationC);

            // Same reason as in expandirBloqueo: once the storyboard stops, Width would go back to
            // its base value, so it is set to 0 here to keep the panel closed.
            storyboard.Completed += delegate (object ss, EventArgs ee)
            {
                bordeBloqueo.Width = 0;
            };
            storyboard.Begin();
        }

        /* Bloquea la aplicación por hacer uso de una version desactualizada */

        private void bloquearAppVersion()
        {
            bordeBloqueo.Visibility = Visibility.Visible;

            // Añadir Efecto de desvanecimiento
            System.Windows.Threading.DispatcherTimer timer = new System.Windows.Threading.DispatcherTimer();
            // One-second pause before the panel animates. The timer stops on its first tick, so
            // the animation runs once. botonConectar is disabled at once, without waiting for the
            // animation.
            timer.Interval = TimeSpan.FromSeconds(1);
            timer.Start();
            timer.Tick += (sender, args) =>
            {
                timer.Stop();
                expandirBloqueo();
            };
            botonConectar.IsEnabled = false;
        }

        /* Desbloquea la aplicación luego de actualizar versión */

        private void desbloquearAppVersion()
        {
            bordeBloqueo.Visibility = Visibility.Visible;

            // Añadir Efecto de desvanecimiento
            System.Windows.Threading.DispatcherTimer timer = new System.Windows.Threading.DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(1);
            timer.Start();
            timer.Tick += (sender, args) =>
            {
                timer.Stop();
                contraerBloqueo();
            };
            // Connect is re-enabled immediately, while the panel only starts closing a second
            // later.
            botonConectar.IsEnabled = true;
        }

        // Evento ejecutado cuando se modifica el tamaño de la ventana principal

        private void GridPrincipal_SizeChanged(object sender, SizeChangedEventArgs e)
        {

            /*** redimensionar el tamaño de los bloques ***/
            bordeAyuda.Width = gridPrincipal.ActualWidth;

            // bordeAyuda follows the window height only while open (height above 0), so resizing
            // never opens a collapsed help panel.
            if (bordeAyuda.Height > 0)
            {
                bordeAyuda.Height = gridPrincipal.ActualHeight;
            }

            bordeInfConexion.Width = gridPrincipal.ActualWidth;

            // redimensionar bloques interconectados si estos se consiguen abiertos
            if (bordeTapa.Width != 0) bordeTapa.Width = gridPrincipal.ActualWidth;
            if (bordeAsociacion.Width != 0) bordeAsociacion.Width = gridPrincipal.ActualWidth;
            if (bordeLectura.Width != 0) bordeLectura.Width = gridPrincipal.ActualWidth;
            if (bordeConfiguracion.Width != 0) bordeConfiguracion.Width = gridPrincipal.ActualWidth;


            // Ajustar tamaño de ventana de actualización de datos del cliente

            if (bordeActualizacionDatosCliente.ActualWidth != 0) bordeActualizacionDatosCliente.Width = gridPrincipal.ActualWidth - 20;

            // An ActualHeight above 2 counts as open; a closed panel keeps its height.
            if (bordeActualizacionDatosCliente.ActualHeight > 2)
            {

                bordeActualizacionDatosCliente.Height = gridPrincipal.ActualHeight;
            }

            // Ajustar tamaño de ventana de error de actualización de datos del cliente

            if (bordeActualizacionDatosCliente.ActualHeight > 2 && bordeMensajeErrorActualizacion.Width > 0)
            {

                bordeMensajeErrorActualizacion.Height = gridPrincipal.ActualHeight;
                bordeMensajeErrorActualizacion.Width = gridPrincipal.ActualWidth - 20;

            }

            canvasProcesando.Width = gridPrincipal.ActualWidth;
            canvasProcesando.Height = gridPrincipal.ActualHeight;

        }

        private void botonMinimizar_Click(object sender, RoutedEventArgs e)
        {
            WindowState = System.Windows.WindowState.Minimized;
        }


        private void botonRestaurar_Click(object sender, RoutedEventArgs e)
        {
            WindowState = System.Windows.WindowState.Normal;
        }



        // maximizar o restaurar con doble clic, mover la ventana con un clic
        private void bordeSuperior_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // A double click toggles between maximized and normal. A single click starts DragMove,
            // which needs the left button held down, as it is inside this handler.
            if (e.ClickCount == 2)
            {
                if (WindowState == System.Windows.WindowState.Maximized)
                    WindowState = System.Windows.WindowState.Normal;
                else
                    WindowState = System.Windows.WindowState.Maximized;
            }
            else if (e.ClickCount == 1) DragMove();
        }

        private void botonlimpiatbRedPassAso_Click(object sender, RoutedEventArgs e)
        {

            // Same pattern: botonlimpiatbRedPassAso1 clears tbRedPassAso1, and any other sender
            // clears tbRedPassAso.
            if (sender.GetHashCode() == botonlimpiatbRedPassAso1.GetHashCode())
            {
                tbRedPassAso1.Password = "";
                tbRedPassAso1.Focus();
            }
            else
            {
                tbRedPassAso.Password = "";
                tbRedPassAso.Focus();
            }
        }

        private void botonlimpiatbRedPassAso2_Click(object sender, RoutedEventArgs e)
        {
            this.tbRedPassAso2.Password = "";
        }

        private void botonlimpiatbRedAso2_Click(object sender, RoutedEventArgs e)
        {
            tbRedAso2.Text = "";
        }

        private void btnSethost1_Click(object sender, RoutedEventArgs e)
        {
            setUrlsAmbienteActivo();
        }

        private void btnSethost1_Copy_Click(object sender, RoutedEventArgs e)
        {
            setUrlsAmbienteActivo();
        }

        private void btnRefrescarListaPuertos_Click(object sender, RoutedEventArgs e)
        {
            ValidarPuertos(0);
        }

        /* Limpiar campos de texto de la pestaña Asociación */

        private void botonlimpiaApn_Click(object sender, RoutedEventArgs e)
        {
            // The id picks the field to clear. 18 to 20 are the association APN fields, 21 to 23
            // the configuration APN fields, and 5 to 17 the modal windows.
            limpiarCamposTextoAsociacion(18);
        }

        private void botonlimpiaApnUser_Click(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(19);
        }

        private void botonlimpiaApnPass_Click(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(20);
        }

        private void btnSetApn1_Click(object sender, RoutedEventArgs e)
        {
            setApn(1);
        }

        /* Rellenar variables APN de conexión para Asociación */

        private void setApn(int opt)
        {

            // Options 1 to 3 write tbApnAso2 on the association tab, and 4 to 6 write tbApnAso on
            // the configuration tab; any other value changes nothing.
            switch (opt)
            {
                case 1:
                    tbApnAso2.Text = "int.movilnet.com.ve";
                    break;
                case 2:
                    tbApnAso2.Text = "internet.movistar.ve";
                    break;
                case 3:
                    tbApnAso2.Text = "internet.digitel.ve";
                    break;
                case 4:
                    tbApnAso.Text = "int.movilnet.com.ve";
                    break;
                case 5:
                    tbApnAso.Text = "internet.movistar.ve";
                    break;
                case 6:
                    tbApnAso.Text = "internet.digitel.ve";
                    break;
            }
        }

        private void btnSetApn2_Click(object sender, RoutedEventArgs e)
        {
            setApn(2);
        }

        private void btnSetApn3_Click(object sender, RoutedEventArgs e)
        {
            setApn(3);
        }

        /* Limpiar campos de texto de la pestaña Configuración */

        private void botonlimpiaApnConfig_Click(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(21);
        }

        private void botonlimpiaApnUserConfig_Click(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(22);
        }

        private void botonlimpiaApnPassConfig_Click(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(23);
        }

        private void btnSetApn1Config_Click(object sender, RoutedEventArgs e)
        {
            setApn(4);
        }

        /* Rellenar variables APN de conexión para Configuración */

        private void btnSetApn2Config_Click(object sender, RoutedEventArgs e)
        {
            setApn(5);
        }

        private void btnSetApn3Config_Click(object sender, RoutedEventArgs e)
        {
            setApn(6);
        }

        /* Limpiar inputs de la ventana modal de Asociación */

        private void botonLimpiaRifTecnico_Click(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(5);
        }

        private void botonLimpiaUsuarioTecnico_Click(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(6);
        }

        private void botonLimpiaClaveTecnico_Click(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(7);
        }

        private void botonLimpiaSerialMaquina_Click(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(8);
        }

        private void botonlimpiarSerialZaltenix_Click(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(9);
        }

        private void botonLimpiaInfoComEnte_Click(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(10);
        }

        private void botonlimpiaInfoComEnte_Click_1(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(11);
        }

        /* Limpiar inputs de la ventana modal de Firmware */

        private void botonLimpiaActualizacionFirmware_Click(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(12);
        }

        private void botonlimpiaActualizacionFirmware_Click_1(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(13);
        }

        /* Limpiar inputs de la ventana modal de Reg. en mi. Sirett */

        private void botonLimpiaInfoComEnte2_Click(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(14);
        }

        private void botonlimpiaInfoComEnte2_Click_1(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(15);
        }

        /* Limpiar inputs de la ventana modal de Actualización de FW */

        private void botonLimpiaActualizacionFirmware2_Click(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(16);
        }

        private void botonlimpiaActualizacionFirmware2_Click_1(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(17);
        }

        // Selección del segmento a lectura, según el tipo de consulta y el hw
        // id 0 --> estado / 1 --> Diagnostico / 2 --> Errores / 3 --> Configuración / 4 --> Hora&fch / 5 --> Extracciones

        private void btnEnvLect_Estado_Click(object sender, RoutedEventArgs e)
        {

            // consulta envíada: Estado || Segmento a consultar: 3.4

            lecturaConsultasVariasDirecto(0);

        }

        private void btnEnvLect_Diagnostico_Click(object sender, RoutedEventArgs e)
        {

            // consulta envíada: Diagnóstico || Segmento 3.1

            lecturaConsultasVariasDirecto(1);

        }

        private void btnEnvLect_Errores_Click(object sender, RoutedEventArgs e)
        {

            // consulta envíada: Error || Segmento 3.2

            lecturaConsultasVariasDirecto(2);
        }

        private void btnEnvLect_Configuracion_Click(object sender, RoutedEventArgs e)
        {

            // consulta envíada: configuración || Segmento 3.3

            lecturaConsultasVariasDirecto(3);

        }

        private void btnEnvLect_HoraFecha_Click(object sender, RoutedEventArgs e)
        {


            // consulta envíada: obtener hora y fecha || Segmento 6.2

            lecturaConsultasVariasDirecto(4);

        }

        private void btnEnvLect_Extracciones_Click(object sender, RoutedEventArgs e)
        {

            // consulta envíada: Extracciones
            lecturaConsultasVariasDirecto(5);

        }

        private void botonCerrarBordeMensajeError2_Click(object sender, RoutedEventArgs e)
        {
            contraerAvisoErrorActualizacionDatosCliente(0);
        }

    }

}
