namespace WpfApp5
{
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Controls;
    using System.IO.Ports;
    using System.Windows.Media.Animation;
    using System;
    using System.Windows.Controls.Primitives;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Navigation;
    using System.Windows.Forms;
    using System.Net.NetworkInformation;
    using WpfApp5.ServiceReferenceAsociacionTest;
    using WpfApp5.ServiceReferenceClienteFinalVenezuelaProd;
    using WpfApp5.ServiceReferenceAsociacionProd;
    using WpfApp5.ServiceReferenceClienteFinalVenezuelaTest;
    using System.ComponentModel;
    using System.Globalization;
    using System.Net.Sockets;
    using System.Windows.Threading;

    #region Aqui comienza MainWindow
    /// <summary>
    /// Lógica de interacción para MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        //Aqui se obtiene la version interna de la app.
        readonly string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        /// <summary>
        /// Two rows by three columns. Row 0 holds model codes and row 1 holds interface names, and
        /// the same column is used for both. tSV.ModeloIndex is used as the column, so it must be
        /// 0, 1 or 2. Any other value throws IndexOutOfRangeException inside the status try block,
        /// which is caught there.
        /// </summary>
        readonly string[, ] sTipoZaltenix = {
            {
                "VE02", "VE03", "VE04"
            },
            {
                "ETH", "GPRS", "WIFI"
            }
        };

        readonly String[] valoresFlagsActivos = new String[10];
        ZaltenixClasses.tZaltenixStatusSV tSV = new ZaltenixClasses.tZaltenixStatusSV();
        ZaltenixClasses.tMensajes tMsj = new ZaltenixClasses.tMensajes();
        readonly string[] datosTecnico = new string[3];
        readonly string IdiomaPorDefecto = "ES-VE";
        readonly int TemaPorDefecto = 1;
        readonly string DireccionHostProd = "203.0.113.10";
        readonly string DireccionHostAFProd = "203.0.113.10";
        readonly string DireccionWSProd = "ws/web-xml/web/operation/send";
        readonly string DireccionWSFProd = "ws/web-firmwarexml/web/operation/send";
        readonly string DireccionHostTest = "ws.pruebas.example";
        readonly string DireccionHostAFTest = "ws.pruebas.example";
        readonly string DireccionWSTest = "ws/web-xml/web/operation/send";
        readonly string DireccionWSFTest = "ws/web-xml/web/operation/send";
        readonly string IMLinkDeDescarga = "";
        readonly string IMUltimaVersion = "";
        readonly string UtilizarConfProxy = "0";
        string DireccionHost = "zaltenixtest.desarrollo.example/";
        string DireccionHostAF = "zaltenixtest.desarrollo.example/";
        string DireccionWS = "ws_homologacion/web-zaltenix/web/operation/send";
        string DireccionWSF = "ws_homologacion/web-zaltenix/web/operation/send";
        string modeloDP = "";
        readonly string Ambiente = "Produccion"; //Homologacion - Produccion
        readonly string VersionTORMENEX = "020104";
        readonly string VersionFirmwareTORMENEX = "03.00.00";

        readonly BackgroundWorker bgWorker = new BackgroundWorker();
        readonly BackgroundWorker bgWorkerConfWifi = new BackgroundWorker();
        readonly BackgroundWorker bgWorkerSetAsociacion = new BackgroundWorker();
        readonly BackgroundWorker bgWorkerConfirmarAso = new BackgroundWorker();
        readonly BackgroundWorker bgWorkerConfigurarIP = new BackgroundWorker();
        readonly BackgroundWorker bgWorkerConfigurarProxy = new BackgroundWorker();
        readonly List<string> datosConfWifi = new List<string>();
        readonly String[] respV = new String[4];

        //Variable para determinar si se realiza o no un barrido de la tarjeta de red.
        private bool bScanWifiPc = true;
        private string LinkDescarga = "";

        private string NuevaVersionIM = "";

        public MainWindow()
        {
            InitializeComponent();

            // Ambiente is readonly and set to "Produccion", so this constructor only ever creates
            // the production service clients. The test pair is not built here.
            if (Ambiente == "Produccion")
            {
                WsClienteFinalProd = new ServiceReferenceClienteFinalVenezuelaProd.FinalServiceClientClient();
                WsAsociacionProd = new ServiceReferenceAsociacionProd.AssociationServiceClientClient();
            }
            else
            {
                WsClienteFinalTest = new ServiceReferenceClienteFinalVenezuelaTest.FinalServiceClientClient();
                WsAsociacionTest = new ServiceReferenceAsociacionTest.AssociationServiceClientClient();
            }


            // Handlers are attached once, here. RunWorkerAsync on a worker that is still busy
            // throws InvalidOperationException. Because the workers are started from the UI
            // thread, RunWorkerCompleted runs back on that thread.
            bgWorker.DoWork += bgWorker_DoWork;
            bgWorker.RunWorkerCompleted += bgWorker_RunWorkerCompleted;
            // With progress reporting off, calling ReportProgress on these workers throws
            // InvalidOperationException.
            bgWorker.WorkerReportsProgress = false;

            bgWorkerConfWifi.DoWork += bgWorkerConfWifi_DoWork;
            bgWorkerConfWifi.RunWorkerCompleted += bgWorkerConfWifi_RunWorkerCompleted;
            bgWorkerConfWifi.WorkerReportsProgress = false;

            bgWorkerConfirmarAso.DoWork += bgWorkerConfirmarAso_DoWork;
            bgWorkerConfirmarAso.RunWorkerCompleted += bgWorkerConfirmarAso_RunWorkerCompleted;
            bgWorkerConfirmarAso.WorkerReportsProgress = false;

            bgWorkerSetAsociacion.DoWork += bgWorkerSetAsociacion_DoWork;
            bgWorkerSetAsociacion.RunWorkerCompleted += bgWorkerSetAsociacion_RunWorkerCompleted;
            bgWorkerSetAsociacion.WorkerReportsProgress = false;

            bgWorkerConfigurarIP.DoWork += bgWorkerConfigurarIP_DoWork;
            bgWorkerConfigurarIP.RunWorkerCompleted += bgWorkerConfigurarIP_RunWorkerCompleted;
            bgWorkerConfigurarIP.WorkerReportsProgress = false;

            bgWorkerConfigurarProxy.DoWork += bgWorkerConfigurarProxy_DoWork;
            bgWorkerConfigurarProxy.RunWorkerCompleted += bgWorkerConfigurarProxy_RunWorkerCompleted;
            bgWorkerConfigurarProxy.WorkerReportsProgress = false;


            // The UI culture is set before AplicarIdioma so that lookups of localized resource
            // strings on this thread resolve against ES-VE.
            if (IdiomaPorDefecto == "ES-VE")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("ES-VE");
            }
            lblVersionApp.Content = version;

            // Runs synchronously on the UI thread inside the constructor, so the window does not
            // appear until it returns.
            version_app = WebService_Version();

            AplicarIdioma();
            AplicarEstiloActivo();
            OcultarBotones();
            ValidarPuertos(1);
            setUrlsAmbienteActivo();
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Opens the link with the system's default handler. Marking the event handled stops
            // WPF from also trying to navigate.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }

        private void expandirBloqueo()
        {
            // With FillBehavior.Stop the animated Width is released when the storyboard ends and
            // would fall back to its base value. The Completed handler writes the final width as a
            // local value so the panel stays expanded.
            Storyboard storyboard = new Storyboard
            {
                FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop
            };
            DoubleAnimation bordemido = new DoubleAnimation
            {
                From = 0,
                To = bordeBloqueo.ActualWidth,
                Duration = TimeSpan.FromSeconds(0.4),
                FillBehavior = FillBehavior.HoldEnd
            };

            Storyboard.SetTarget(bordemido, gridBloqueo);
            Storyboard.SetTargetProperty(bordemido, new PropertyPath(FrameworkElement.WidthProperty));
            storyboard.Children.Add(bordemido);
            storyboard.Completed += delegate
            {
                gridBloqueo.Width = bordeBloqueo.ActualWidth;
            };
            storyboard.Begin();

        }

        /// <summary>
        /// Mirrors expandirBloqueo, but it animates bordeBloqueo itself down to 0 and then fixes
        /// Width at 0 so the release at Stop does not reopen it.
        /// </summary>
        private void contraerBloqueo()
        {
            Storyboard storyboard = new Storyboard
            {
                FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop
            };
            DoubleAnimation bordemido = new DoubleAnimation
            {
                From = bordeBloqueo.ActualWidth,
                To = 0,
                Duration = TimeSpan.FromSeconds(0.4),
                FillBehavior = FillBehavior.HoldEnd
            };

            Storyboard.SetTarget(bordemido, bordeBloqueo);
            Storyboard.SetTargetProperty(bordemido, new PropertyPath(FrameworkElement.WidthProperty));
            storyboard.Children.Add(bordemido);
            storyboard.Completed += delegate
            {
                bordeBloqueo.Width = 0;
            };

            storyboard.Begin();
        }

        private void bloquearAppVersion()
        {
            bordeBloqueo.Visibility = Visibility.Visible;
            // The lock panel expands after a one-second delay. The timer stops on its first tick,
            // so the expansion runs once. The connect button is disabled immediately, not when the
            // animation ends.
            DispatcherTimer timer = new DispatcherTimer
            {
                Interval = TimeSpan.FromSeconds(1),
            };
            timer.Start();
            timer.Tick += delegate
            {
                timer.Stop();
                expandirBloqueo();
            };
            botonConectar.IsEnabled = false;
        }

        private void desbloquearAppVersion()
        {
            // Kept visible so the contraction animates from the current width instead of vanishing
            // at once. The connect button is re-enabled before the animation finishes.
            bordeBloqueo.Visibility = Visibility.Visible;
            //ocultar bloqueo
            DispatcherTimer timer = new DispatcherTimer
            {
                Interval = TimeSpan.FromSeconds(1),
            };
            timer.Start();
            timer.Tick += delegate
            {
                timer.Stop();
                contraerBloqueo();
            };
            botonConectar.IsEnabled = true;
        }

        /// <summary>
        /// Switching tabs clears every log viewer, the Z-number field and the XML tree, so output
        /// from one tab never shows under another.
        /// </summary>
        private void tabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            cerrarAvisosValidaciones();

            //limpiar el visor de log.
            tbLog.Document.Blocks.Clear();
            tbLog2.Text = "";
            tbLog3.Text = "";
            tbZNumero.Text = "";
            contraerBordeVNumeroZ();

            // Capping the date picker at today keeps a future start date from being selected.
            cbFechaIni.DisplayDateEnd = DateTime.Today;

            //reiniciar el arbol
            xmlTree.ClearValue(ItemsControl.ItemsSourceProperty);
        }

        /// <summary>
        /// Panels with a width of 0 are treated as closed and stay closed. Only open panels are
        /// stretched to the new window size.
        /// </summary>
        private void GridPrincipal_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            bordeAyuda.Width = gridPrincipal.ActualWidth;
            if (bordeAyuda.Height > 0)
            {
                bordeAyuda.Height = gridPrincipal.ActualHeight;
            }

            bordeInfConexion.Width = gridPrincipal.ActualWidth;

            if (bordeTapa.Width != 0)
            {
                bordeTapa.Width = gridPrincipal.ActualWidth;
            }

            if (bordeAsociacion.Width != 0)
            {
                bordeAsociacion.Width = gridPrincipal.ActualWidth;
            }

            if (bordeLectura.Width != 0)
            {
                bordeLectura.Width = gridPrincipal.ActualWidth;
            }

            if (bordeConfiguracion.Width != 0)
            {
                bordeConfiguracion.Width = gridPrincipal.ActualWidth;
            }

            // The client-data panel counts as open when its rendered height is above 2. It keeps a
            // 20-pixel horizontal margin, and its error message is resized only while the panel is
            // open.
            if (bordeActualizacionDatosCliente.ActualWidth != 0)
            {
                bordeActualizacionDatosCliente.Width = gridPrincipal.ActualWidth - 20;
            }

            if (bordeActualizacionDatosCliente.ActualHeight > 2)
            {
                bordeActualizacionDatosCliente.Height = gridPrincipal.ActualHeight;
                if (bordeMensajeErrorActualizacion.Width > 0)
                {
                    bordeMensajeErrorActualizacion.Height = gridPrincipal.ActualHeight;
                    bordeMensajeErrorActualizacion.Width = gridPrincipal.ActualWidth - 20;
                }
            }
            canvasProcesando.Width = gridPrincipal.ActualWidth;
            canvasProcesando.Height = gridPrincipal.ActualHeight;

        }

        //Determina si la ventana se maximiza, minimiza y todas sus opciones...
        //--------------------------------------------------------------------
        private void MaximizarVentana(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Maximized;
        }

        private void botonMinimizar_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        private void botonRestaurar_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Normal;
        }

        private void bordeSuperior_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A double-click toggles between maximized and normal. A single click starts a window
            // drag. DragMove requires the left button to be down, which holds inside this handler.
            if (e.ClickCount == 2)
            {
                if (this.WindowState == WindowState.Maximized)
                {
                    this.WindowState = WindowState.Normal;
                }
                else
                {
                    this.WindowState = WindowState.Maximized;
                }
            }
            else if (e.ClickCount == 1)
            {
                this.DragMove();
            }
        }

        ////metodos de los botones para borrar los campos de texto...
        ////---------------------------------------------------------
        private void botonlimpiatbRedAso_Click(object sender, RoutedEventArgs e)
        {
            // One handler serves two clear buttons and tells them apart by hash code. Any sender
            // other than botonlimpiatbRedAso1 clears tbRedAso.
            if (sender.GetHashCode() == botonlimpiatbRedAso1.GetHashCode())
            {
                tbRedAso1.Text = "";
                _ = tbRedAso1.Focus();
            }
            else
            {
                tbRedAso.Text = "";
                _ = tbRedAso.Focus();
            }
        }

        private void botonlimpiatbRedPassAso_Click(object sender, RoutedEventArgs e)
        {
            if (sender.GetHashCode() == botonlimpiatbRedPassAso1.GetHashCode())
            {
                tbRedPassAso1.Password = "";
                _ = tbRedPassAso1.Focus();
            }
            else
            {
                tbRedPassAso.Password = "";
                _ = tbRedPassAso.Focus();
            }
        }

        private void botonlimpiatbRedPassAso2_Click(object sender, RoutedEventArgs e)
        {
            tbRedPassAso2.Password = "";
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

        private void botonlimpiaApn_Click(object sender, RoutedEventArgs e)
        {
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

        /// <summary>
        /// Options 1 to 3 fill the association tab's APN field (tbApnAso2). Options 4 to 6 fill the
        /// configuration tab's APN field (tbApnAso) with the same three presets. Any other value
        /// changes nothing.
        /// </summary>
        private void setApn(int opt)
        {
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

        private void btnSetApn2Config_Click(object sender, RoutedEventArgs e)
        {
            setApn(5);
        }

        private void btnSetApn3Config_Click(object sender, RoutedEventArgs e)
        {
            setApn(6);
        }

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

        private void botonLimpiaActualizacionFirmware_Click(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(12);
        }

        private void botonlimpiaActualizacionFirmware_Click_1(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(13);
        }

        private void botonLimpiaInfoComEnte2_Click(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(14);
        }

        private void botonlimpiaInfoComEnte2_Click_1(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(15);
        }

        private void botonLimpiaActualizacionFirmware2_Click(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(16);
        }

        private void botonlimpiaActualizacionFirmware2_Click_1(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(17);
        }

        //Botones de las lecturas
        //------------------------
        private void btnEnvLect_Estado_Click(object sender, RoutedEventArgs e)
        {
            // Each reading button passes a fixed query code from 0 to 5. The Wi-Fi reading button
            // is shown only for WIFI units.
            lecturaConsultasVariasDirecto(0);
        }

        private void btnEnvLect_Diagnostico_Click(object sender, RoutedEventArgs e)
        {
            lecturaConsultasVariasDirecto(1);
        }

        private void btnEnvLect_Errores_Click(object sender, RoutedEventArgs e)
        {
            lecturaConsultasVariasDirecto(2);
        }

        private void btnEnvLect_Configuracion_Click(object sender, RoutedEventArgs e)
        {
            lecturaConsultasVariasDirecto(3);
        }

        private void btnEnvLect_HoraFecha_Click(object sender, RoutedEventArgs e)
        {
            lecturaConsultasVariasDirecto(4);
        }

        private void btnEnvLect_Extracciones_Click(object sender, RoutedEventArgs e)
        {
            lecturaConsultasVariasDirecto(5);
        }

        ////metodos de avisos
        ////------------------
        private void botonCerrarBordeMensajeError_Click(object sender, RoutedEventArgs e)
        {
            contraerAvisoErrorActualizacionDatosCliente(1);
        }

        private void botonCerrarBordeMensajeError2_Click(object sender, RoutedEventArgs e)
        {
            contraerAvisoErrorActualizacionDatosCliente(0);
        }

        /////////////////////Botones para conectar y desconectar el equipo.///////////////////////////
        private void botonSalir_Click(object sender, RoutedEventArgs e)
        {
            // Shutdown ends the whole application, not just this window.
            System.Windows.Application.Current.Shutdown();
        }

        private void botonConectar_Click(object sender, RoutedEventArgs e)
        {
            this.Cursor = System.Windows.Input.Cursors.Arrow;
            // Per-session state is reset before the port is opened. If this attempt fails, no
            // association flags, Wi-Fi data or model code remain from an earlier device.
            datosConfWifi.Clear();
            AsociacionRegistrada = false;
            AsociacionConfirmada = false;
            modeloDP = "";
            // A help panel height above 2 means it is open, so it is collapsed before the
            // connection overlay appears.
            if (bordeAyuda.ActualHeight > 2)
            {
                moverPanelAyuda();
            }

            try
            {
                if (abrirPuerto())
                {
                    // The port name is shown as soon as the port opens, before the device has been
                    // identified.
                    lblPuerto.Content = tZaltenix.Puerto.PortName;

                    // The wait cursor covers the device status query. It is restored once the
                    // country is accepted, or in each failure branch.
                    this.Cursor = System.Windows.Input.Cursors.Wait;

                    try
                    {
                        if (tZaltenix.status_sv(ref tSV))
                        {
                            // Only devices that report country "VE" go on to mode and interface
                            // detection. Any other value, including a different letter case, takes
                            // the country-not-valid dialog.
                            if ((tSV.Pais == "VE"))
                            {
                                abrirBordeTapa();
                                this.Cursor = System.Windows.Input.Cursors.Arrow;
                                ZaltenixClasses.tZaltenixEstado tEstado = new ZaltenixClasses.tZaltenixEstado();
                                // Takes the two characters at positions 2 and 3 of ModeloHw, so
                                // "ABCDEF" gives "CD". A ModeloHw shorter than 4 characters throws
                                // ArgumentOutOfRangeException, which the bare catch below reports
                                // with mensaje1.
                                modeloDP = tSV.ModeloHw.Substring(2, 2);
                                tZaltenix.obtener_estado(ref tEstado, modeloDP);
                                string ModoIdentificado = tEstado.ModoZaltenix;

                                lblModoActualDispositivo.Content = ModoIdentificado;
                                // The interface label comes from the same column as the switch
                                // below, so both always agree.
                                lblInterfaz.Content = sTipoZaltenix[1, tSV.ModeloIndex];

                                // Mode gating. REGISTRO enables both association and
                                // configuration. CONFIGURACION enables only configuration. Any
                                // other mode, including an empty one, disables both buttons.
                                if (((ModoIdentificado != "REGISTRO") && (ModoIdentificado != "CONFIGURACION")))
                                {
                                    btnBordeAsociacion.IsEnabled = false;
                                    btnBordeConfiguracion.IsEnabled = false;
                                    btnBordeAsociacion.Template = (System.Windows.Controls.ControlTemplate)this.FindResource("GlassButton3");
                                    btnBordeConfiguracion.Template = (System.Windows.Controls.ControlTemplate)this.FindResource("GlassButton3");
                                }
                                else if (ModoIdentificado == "REGISTRO")
                                {
                                    btnBordeAsociacion.IsEnabled = true;
                                    btnBordeAsociacion.Template = (System.Windows.Controls.ControlTemplate)this.FindResource("GlassButton");
                                    btnBordeConfiguracion.IsEnabled = true;
                                }
                                else
                                {
                                    btnBordeAsociacion.IsEnabled = false;
                                    btnBordeAsociacion.Template = (System.Windows.Controls.ControlTemplate)this.FindResource("GlassButton3");
                                    btnBordeConfiguracion.IsEnabled = true;
                                }

                                // The interface name from row 1 of sTipoZaltenix decides
                                // tHwZaltenix. The switch that follows on tHwZaltenix relies on that
                                // assignment to show or hide the network configuration grids.
                                switch (sTipoZaltenix[1, tSV.ModeloIndex])
                                {
                                    case "ETH":
                                        tHwZaltenix = HW_Zaltenix.ETHERNET;
                                        lblTipoIC.Content = "ETHERNET";
                                        imgConectorEth.Visibility = Visibility.Visible;
                                        imgConectorGprs.Visibility = Visibility.Hidden;
                                        imgConectorWifi.Visibility = Visibility.Hidden;
                                        btnEnvLect_Wifi.Visibility = Visibility.Hidden;
                                        break;
                                    case "GPRS":
                                        tHwZaltenix = HW_Zaltenix.GPRS;
                                        lblTipoIC.Content = "GPRS";
                                        imgConectorEth.Visibility = Visibility.Hidden;
                                        imgConectorGprs.Visibility = Visibility.Visible;
                                        imgConectorWifi.Visibility = Visibility.Hidden;
                                        btnEnvLect_Wifi.Visibility = Visibility.Hidden;
                                        break;
                                    case "WIFI":
                                        tHwZaltenix = HW_Zaltenix.WIFI;
                                        lblTipoIC.Content = "WIFI";
                                        imgConectorEth.Visibility = Visibility.Hidden;
                                        imgConectorGprs.Visibility = Visibility.Hidden;
                                        imgConectorWifi.Visibility = Visibility.Visible;
                                        btnEnvLect_Wifi.Visibility = Visibility.Visible;
                                        break;
                                    default:
                                        lblTipoIC.Content = "NO IDENTIFICADO";
                                        imgConectorEth.Visibility = Visibility.Hidden;
                                        imgConectorGprs.Visibility = Visibility.Hidden;
                                        imgConectorWifi.Visibility = Visibility.Hidden;
                                        btnEnvLect_Wifi.Visibility = Visibility.Hidden;
                                        break;
                                }

                                switch (tHwZaltenix)
                                {
                                    case HW_Zaltenix.ETHERNET:
                                        lblConfiguracionTituloAsociacion.Visibility = Visibility.Hidden;
                                        gridConfigGPRS.Visibility = Visibility.Hidden;
                                        bordeConfiguracionRedWifi.Visibility = Visibility.Hidden;
                                        gridConfigGPRSConfiguracion.Visibility = Visibility.Hidden;
                                        gridConfigIpProxy.Visibility = Visibility.Hidden;
                                        // UtilizarConfProxy is fixed at "0", so in practice only a
                                        // firmware version exactly equal to VersionTORMENEX
                                        // ("020104") turns on proxy settings for Ethernet units.
                                        // The comparison is an exact, case-sensitive string match.
                                        if (((UtilizarConfProxy == "1") || (tSV.VersionFw == VersionTORMENEX)))
                                        {
                                            usaConfProxyEth = true;
                                            gridConfigIpProxy.Visibility = Visibility.Visible;
                                        }
                                        else
                                        {
                                            usaConfProxyEth = false;
                                            gridConfigIpProxy.Visibility = Visibility.Hidden;
                                        }

                                        break;
                                    case HW_Zaltenix.GPRS:
                                        lblConfiguracionTituloAsociacion.Visibility = Visibility.Visible;
                                        gridConfigGPRS.Visibility = Visibility.Visible;
                                        gridConfigGPRSConfiguracion.Visibility = Visibility.Visible;
                                        bordeConfiguracionRedWifi.Visibility = Visibility.Hidden;
                                        gridConfigIpProxy.Visibility = Visibility.Hidden;
                                        break;
                                    case HW_Zaltenix.WIFI:
                                        lblConfiguracionTituloAsociacion.Visibility = Visibility.Visible;
                                        gridConfigGPRS.Visibility = Visibility.Hidden;
                                        bordeConfiguracionRedWifi.Visibility = Visibility.Visible;
                                        gridConfigGPRSConfiguracion.Visibility = Visibility.Hidden;
                                        gridConfigIpProxy.Visibility = Visibility.Hidden;
                                        break;
                                    default:
                                        lblConfiguracionTituloAsociacion.Visibility = Visibility.Hidden;
                                        gridConfigGPRS.Visibility = Visibility.Hidden;
                                        gridConfWifi.Visibility = Visibility.Hidden;
                                        gridConfigGPRSConfiguracion.Visibility = Visibility.Hidden;
                                        bordeConfiguracionRedWifi.Visibility = Visibility.Hidden;
                                        gridConfigIpProxy.Visibility = Visibility.Hidden;
                                        break;
                                }

                                lblModeloHw.Content = tSV.ModeloHw;
                                lblVersionFw.Content = tSV.VersionFw;
                                lblPais.Content = tSV.Pais;
                            }
                            else
                            {
                                // oscurecer darkens the window behind the modal dialog, and each
                                // path calls aclarar after the dialog closes.
                                oscurecer();

                                MsgBoxYesNo mensaje21 = new MsgBoxYesNo(
                                    WpfApp5.Idiomas.Idioma.mensajePaisNoValido.ToString().Replace("\\n", "\n"),
                                    true,
                                    false,
                                    false,
                                    WpfApp5.Idiomas.Idioma.mensajeAceptar, 2);
                                // Both dialog results do the same thing: remove the darkened
                                // overlay and restore the arrow cursor.
                                if (mensaje21.ShowDialog() == true)
                                {
                                    aclarar();
                                    this.Cursor = System.Windows.Input.Cursors.Arrow;
                                }
                                else
                                {
                                    aclarar();
                                    this.Cursor = System.Windows.Input.Cursors.Arrow;
                                }
                            }
                        }
                        else
                        {
                            oscurecer();

                            MsgBoxYesNo mensaje21 = new MsgBoxYesNo(
                                WpfApp5.Idiomas.Idioma.mensaje16.ToString().Replace("\\n", "\n"),
                                true,
                                false,
                                false,
                                WpfApp5.Idiomas.Idioma.mensajeAceptar, 2);
                            if (mensaje21.ShowDialog() == true)
                            {
                                aclarar();
                                this.Cursor = System.Windows.Input.Cursors.Arrow;
                            }
                            else
                            {
                                aclarar();
                                this.Cursor = System.Windows.Input.Cursors.Arrow;
                            }
                        }
                    }
                    catch
                    {
                        oscurecer();

                        MsgBoxYesNo mensaje22 = new MsgBoxYesNo(
                            WpfApp5.Idiomas.Idioma.mensaje1.ToString().Replace("\\n", "\n"),
                            true,
                            false,
                            false,
                            WpfApp5.Idiomas.Idioma.mensajeAceptar, 1);
                        if (mensaje22.ShowDialog() == true)
                        {
                            aclarar();
                            this.Cursor = System.Windows.Input.Cursors.Arrow;
                        }
                        else
                        {
                            aclarar();
                            this.Cursor = System.Windows.Input.Cursors.Arrow;
                        }
                    }
                }
                else
                {
                    MsgBoxYesNo mensaje23 = new MsgBoxYesNo(
                        WpfApp5.Idiomas.Idioma.mensaje2.ToString().Replace("\\n", "\n"),
                        true,
                        false,
                        false,
                        WpfApp5.Idiomas.Idioma.mensajeAceptar, 1);
                    if (mensaje23.ShowDialog() == true)
                    {
                        aclarar();
                        this.Cursor = System.Windows.Input.Cursors.Arrow;
                    }
                    else
                    {
                        aclarar();
                        this.Cursor = System.Windows.Input.Cursors.Arrow;
                    }
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                oscurecer();
                System.Windows.MessageBox.Show(ex.ToString() + "Error. Acceso Denegado", "Alerta", MessageBoxButton.OK, MessageBoxImage.Error);
                aclarar();
                this.Cursor = System.Windows.Input.Cursors.Arrow;
            }
            catch (Exception ex)
            {
                oscurecer();
                System.Windows.MessageBox.Show(ex.ToString() + "Error. Acceso Denegado", "Alerta", MessageBoxButton.OK, MessageBoxImage.Error);
                aclarar();
                this.Cursor = System.Windows.Input.Cursors.Arrow;
            }
        }
    }
    #endregion
}
