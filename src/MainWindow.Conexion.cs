/*
 * Handles the main window's tab, window and small button events, and the connect flow for the
 * serial device. botonConectar_Click first clears the association flags, the wifi data and the
 * model code. It then opens the port through abrirPuerto, reads the device status into tSV and,
 * for country "VE" only, reads the operating mode into tEstado. From the mode it enables or
 * disables the association and configuration buttons. From tSV.ModeloIndex it picks the interface
 * type, which drives tHwZaltenix and which network panels are shown. Each failure stage dims the
 * window with oscurecer, shows a modal message and restores it with aclarar.
 */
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
        /// A 2x3 lookup table: row 0 holds model codes and row 1 holds interface names, both
        /// indexed by column with tSV.ModeloIndex. Only row 1 is read here, so an index of 1 gives
        /// "GPRS". An index outside 0 to 2 throws IndexOutOfRangeException, which the inner catch
        /// of botonConectar_Click turns into the mensaje1 dialog.
        /// </summary>
        readonly string[, ] sTipoZaltenix = {
            {
                "VE02", "VE03", "VE04"
            },
            {
                "ETH", "GPRS", "WIFI"
            }
        };

        /// <summary>
        /// Compared by exact string equality with tSV.VersionFw in the Ethernet branch; a match
        /// turns on the proxy settings grid.
        /// </summary>
        readonly string VersionTORMENEX = "020104";
        readonly string VersionFirmwareTORMENEX = "03.00.00";


        //Variable para determinar si se realiza o no un barrido de la tarjeta de red.
        private bool bScanWifiPc = true;

        /// <summary>
        /// Runs on every tab change and resets the per-tab views, so no log text, Z number or tree
        /// content carries over from the previous tab.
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

            // Recomputed on each tab change, so the start-date calendar cannot move past the
            // current day even when the app stays open across midnight.
            cbFechaIni.DisplayDateEnd = DateTime.Today;

            //reiniciar el arbol
            xmlTree.ClearValue(ItemsControl.ItemsSourceProperty);
        }

        //Determina si la ventana se maximiza, minimiza y todas sus opciones...
        //--------------------------------------------------------------------
        private void MaximizarVentana(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Maximized;
        }

        ////metodos de los botones para borrar los campos de texto...
        ////---------------------------------------------------------
        private void botonlimpiatbRedAso_Click(object sender, RoutedEventArgs e)
        {
            // Both clear buttons share this handler, and the sender decides which field is
            // cleared. Any sender other than botonlimpiatbRedAso1 clears tbRedAso. Focus is called
            // after clearing so typing can start at once, and its bool result is discarded.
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

        ////metodos de avisos
        ////------------------
        private void botonCerrarBordeMensajeError_Click(object sender, RoutedEventArgs e)
        {
            contraerAvisoErrorActualizacionDatosCliente(1);
        }

        /////////////////////Botones para conectar y desconectar el equipo.///////////////////////////
        private void botonSalir_Click(object sender, RoutedEventArgs e)
        {
            // Ends the whole WPF application, not only this window.
            System.Windows.Application.Current.Shutdown();
        }

        /// <summary>
        /// Connect sequence. The order is required: the port must open before status_sv, and
        /// status_sv must fill tSV before modeloDP and the mode can be read. Every path shown ends
        /// with the arrow cursor.
        /// </summary>
        private void botonConectar_Click(object sender, RoutedEventArgs e)
        {
            // The state from any earlier connection is cleared first, so a failed attempt leaves
            // no stale association flags, wifi data or model code behind.
            this.Cursor = System.Windows.Input.Cursors.Arrow;
            datosConfWifi.Clear();
            AsociacionRegistrada = false;
            AsociacionConfirmada = false;
            modeloDP = "";
            // A help panel taller than 2 pixels counts as open, and it is moved out of the way
            // before the device is contacted.
            if (bordeAyuda.ActualHeight > 2)
            {
                moverPanelAyuda();
            }

            try
            {
                // When abrirPuerto returns false, the device is never queried and the mensaje2
                // dialog is shown instead.
                if (abrirPuerto())
                {
                    lblPuerto.Content = tZaltenix.Puerto.PortName;

                    this.Cursor = System.Windows.Input.Cursors.Wait;

                    try
                    {
                        // status_sv fills tSV by reference. A false result leads to the mensaje16
                        // dialog, and the labels and panels are left unchanged.
                        if (tZaltenix.status_sv(ref tSV))
                        {
                            // Only devices that report country "VE" continue; any other value
                            // shows mensajePaisNoValido.
                            if ((tSV.Pais == "VE"))
                            {
                                abrirBordeTapa();
                                this.Cursor = System.Windows.Input.Cursors.Arrow;
                                ZaltenixClasses.tZaltenixEstado tEstado = new ZaltenixClasses.tZaltenixEstado();
                                // Takes the two characters at positions 2 and 3 of the hardware
                                // model; for a value such as "VE03" this gives "03". A model
                                // string shorter than four characters throws
                                // ArgumentOutOfRangeException, which the inner catch reports as
                                // mensaje1.
                                modeloDP = tSV.ModeloHw.Substring(2, 2);
                                // tEstado is filled by reference using the model code just
                                // extracted, so modeloDP must be set before this call.
                                tZaltenix.obtener_estado(ref tEstado, modeloDP);
                                string ModoIdentificado = tEstado.ModoZaltenix;

                                lblModoActualDispositivo.Content = ModoIdentificado;
                                lblInterfaz.Content = sTipoZaltenix[1, tSV.ModeloIndex];

                                // There are three mode cases. In REGISTRO both buttons are
                                // enabled. In CONFIGURACION only configuration is enabled. Any
                                // other mode disables both. Each IsEnabled change is paired with
                                // the GlassButton or GlassButton3 template, so the look matches
                                // the state. A missing template key throws from FindResource and
                                // ends in the mensaje1 dialog.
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
                                    btnBordeConfiguracion.Template = (System.Windows.Controls.ControlTemplate)this.FindResource("GlassButton");
                                }
                                else
                                {
                                    btnBordeAsociacion.IsEnabled = false;
                                    btnBordeAsociacion.Template = (System.Windows.Controls.ControlTemplate)this.FindResource("GlassButton3");
                                    btnBordeConfiguracion.IsEnabled = true;
                                    btnBordeConfiguracion.Template = (System.Windows.Controls.ControlTemplate)this.FindResource("GlassButton");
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
                                    // Every entry in row 1 of sTipoZaltenix matches a case, so
                                    // this branch runs only if the table gets other values. In
                                    // that case tHwZaltenix is not assigned here and keeps
                                    // whatever value it already had.
                                    default:
                                        lblTipoIC.Content = "NO IDENTIFICADO";
                                        imgConectorEth.Visibility = Visibility.Hidden;
                                        imgConectorGprs.Visibility = Visibility.Hidden;
                                        imgConectorWifi.Visibility = Visibility.Hidden;
                                        btnEnvLect_Wifi.Visibility = Visibility.Hidden;
                                        break;
                                }

                                // Chooses the configuration panels for the interface type. Each
                                // branch sets every panel it deals with, so panels shown for a
                                // previous device are hidden again.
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
                                            // usaConfProxyEth is set only in this Ethernet branch,
                                            // to true or false, and the proxy grid's visibility
                                            // follows it.
                                            usaConfProxyEth = true;
                                            gridConfigIpProxy.Visibility = Visibility.Visible;
                                        }
                                        else
                                        {
                                            usaConfProxyEth = false;
                                            gridConfigIpProxy.Visibility = Visibility.Hidden;
                                        }

                                        break;
                                    // GPRS units show both GPRS grids and the association title,
                                    // and hide the wifi border and the proxy grid.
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
                                    // The fallback hides every panel, and it also hides
                                    // gridConfWifi, which no other branch touches.
                                    default:
                                        lblConfiguracionTituloAsociacion.Visibility = Visibility.Hidden;
                                        gridConfigGPRS.Visibility = Visibility.Hidden;
                                        gridConfWifi.Visibility = Visibility.Hidden;
                                        gridConfigGPRSConfiguracion.Visibility = Visibility.Hidden;
                                        bordeConfiguracionRedWifi.Visibility = Visibility.Hidden;
                                        gridConfigIpProxy.Visibility = Visibility.Hidden;
                                        break;
                                }

                                // The model, firmware and country labels are filled only at the
                                // end of the fully successful path.
                                lblModeloHw.Content = tSV.ModeloHw;
                                lblVersionFw.Content = tSV.VersionFw;
                                lblPais.Content = tSV.Pais;
                            }
                            else
                            {
                                // The window is dimmed while the modal message is open. Both
                                // dialog results do the same thing, so the user's choice does not
                                // change what happens next.
                                oscurecer();

                                // The resource text carries a literal backslash followed by n, and
                                // Replace turns each such pair into a real line break before it is
                                // shown.
                                MsgBoxYesNo mensaje21 = new MsgBoxYesNo(
                                    WpfApp5.Idiomas.Idioma.mensajePaisNoValido.Replace("\\n", "\n"),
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
                        else
                        {
                            oscurecer();

                            MsgBoxYesNo mensaje21 = new MsgBoxYesNo(
                                WpfApp5.Idiomas.Idioma.mensaje16.Replace("\\n", "\n"),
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
                        // This catch receives any exception raised from the status query onward.
                        // That includes a failed device call, a short model string, an
                        // out-of-range index and a missing template. All of them are reported with
                        // the same mensaje1 dialog.
                        oscurecer();

                        MsgBoxYesNo mensaje22 = new MsgBoxYesNo(
                            WpfApp5.Idiomas.Idioma.mensaje1.Replace("\\n", "\n"),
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
                    // This is the port-open failure path. It calls aclarar and resets the cursor
                    // the same way whichever button closes the dialog.
                    MsgBoxYesNo mensaje23 = new MsgBoxYesNo(
                        WpfApp5.Idiomas.Idioma.mensaje2.Replace("\\n", "\n"),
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
                // The inner catch handles errors from the device query onward. These outer
                // handlers only see exceptions from abrirPuerto, from reading the port name, or
                // from the dialog code in the branches themselves.
                oscurecer();
                System.Windows.MessageBox.Show(ex.ToString() + "Error. Acceso Denegado", "Alerta", MessageBoxButton.OK, MessageBoxImage.Error);
                aclarar();
                this.Cursor = System.Windows.Input.Cursors.Arrow;
            }
            catch (Exception ex)
            {
                // Any other exception is shown with its full text in a standard message box, and
                // the window is then brightened and the cursor reset, the same as in the
                // access-denied case.
                oscurecer();
                System.Windows.MessageBox.Show(ex.ToString() + "Error. Acceso Denegado", "Alerta", MessageBoxButton.OK, MessageBoxImage.Error);
                aclarar();
                this.Cursor = System.Windows.Input.Cursors.Arrow;
            }
        }
    }
    #endregion
}
