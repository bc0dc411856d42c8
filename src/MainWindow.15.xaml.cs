using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using ZaltenixClasses;
using WpfApp5.Idiomas;
using NativeWifi;

namespace WpfApp5
{
    public partial class MainWindow : Window
    {
        private void buscarCliente_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            canvasProcesando.Visibility = Visibility.Collapsed;

            // Each "||" becomes "|" before splitting, so doubled separators act as one. For
            // example, "1||x||A;;B;;C" becomes ["1", "x", "A;;B;;C"]. Index 0 is the status, and
            // "1" means success.
            string[] resultado_mssql = e.Result.ToString().Replace("||", "|").Split('|');

            if (resultado_mssql[0] == "1")
            {
                // Field 2 holds the client data joined by ";;": RIF, business name, then address.
                // For example, "A;;B;;C" becomes ["A", "B", "C"]. At least three parts are
                // expected, because indexes 0 to 2 are read below.
                string[] cli_nombres = resultado_mssql[2].Replace(";;", "|").Split('|');
                // The RIF from the server must match the one entered, exactly and
                // case-sensitively. On a mismatch, the user decides whether to keep the server
                // data.
                if (tbRIF.Text.Equals(cli_nombres[0]))
                {
                    tbRIF1.Text = cli_nombres[0];
                    tb_razon_social.Text = cli_nombres[1];
                    tb_direccion_cliente.Text = cli_nombres[2];
                    tb_nombres_cliente.IsEnabled = true;
                    tb_apellidos_cliente.IsEnabled = true;
                    tb_correo_electronico.IsEnabled = true;
                    tb_telefonos_cliente.IsEnabled = true;
                }
                else
                {
                    oscurecer();
                    // oscurecer dims the window while the dialog is open, and aclarar undoes it.
                    MsgBoxYesNo MBlogo = new MsgBoxYesNo("El R.I.F. obtenido del archivo (" + tbRIF.Text + ") NO COINCIDE con el RIF previamente establecido (" + cli_nombres[0] + ") ...\n\n ¿Desea continuar con la actualización de la Información?.\n\n", true, false, false, "Aceptar...", 0);

                    if (MBlogo.ShowDialog() ==true)
                    {
                        tbRIF1.Text = cli_nombres[0];
                        tb_razon_social.Text = cli_nombres[1];
                        tb_direccion_cliente.Text = cli_nombres[2];
                        tb_nombres_cliente.IsEnabled = true;
                        tb_apellidos_cliente.IsEnabled = true;
                        tb_correo_electronico.IsEnabled = true;
                        tb_telefonos_cliente.IsEnabled = true;
                        aclarar();
                    }
                    else
                    {
                        // On refusal, the loaded data and the chosen file path are cleared, so the
                        // user has to pick another file or go back and check the RIF.
                        tbRIF1.IsEnabled = false;
                        tb_razon_social.IsEnabled = false;
                        tb_direccion_cliente.IsEnabled = false;
                        tb_nombres_cliente.IsEnabled = true;
                        tb_apellidos_cliente.IsEnabled = true;
                        tb_correo_electronico.IsEnabled = true;
                        tb_telefonos_cliente.IsEnabled = true;
                        tbRIF1.Text = "";
                        tb_razon_social.Text = "";
                        tb_direccion_cliente.Text = "";
                        tb_nombres_cliente.Text = "";
                        tb_apellidos_cliente.Text = "";
                        tb_correo_electronico.Text = "";
                        tb_telefonos_cliente.Text = "";
                        txtDirOrigen.Text = "";

                        oscurecer();
                        MsgBoxYesNo MBloga = new MsgBoxYesNo("Seleccione el archivo correcto o regrese a la pantalla de Asociación y verifique el R.I.F. ...\n\n", true, false, false, "Aceptar...", 0);

                        if (MBloga.ShowDialog() == true)
                        {
                            aclarar();
                        }
                        else
                        {
                            aclarar();
                        }

                        aclarar();
                    }
                }
            }
            else
            {
                // On failure, fields 1 and 2 are joined as the error text, so the result must have
                // at least three fields.
                expandirAvisoErrorActualizacionDatosCliente(resultado_mssql[1] + " - " + resultado_mssql[2], 0);
            }

            this.Cursor = Cursors.Arrow;
        }

        private void botonCerrarBordeMensajeError2_Click_1(object sender, RoutedEventArgs e)
        {
            contraerAvisoErrorActualizacionDatosCliente(0);
        }
        private void botonManualPdf_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
                string archivo = "ManualUsuario.pdf";
                // Opens the PDF with the program Windows associates with it. Any failure, such as
                // a missing file or no viewer, ends in the message below.
                System.Diagnostics.Process.Start(path.Replace(@"file:\", "") + @"\" + archivo);
            }
            catch
            {
                oscurecer();
                MsgBoxYesNo MBloga = new MsgBoxYesNo("No se pudo abrir el archivo del Manual.\n\n", true, false, false, "Aceptar...", 0);

                if (MBloga.ShowDialog() == true)
                {
                    aclarar();
                }
                else
                {
                    aclarar();
                }

                aclarar();
            }
        }
        /// <summary>
        /// Returns the fields to their starting enabled state, then closes all three panels.
        /// </summary>
        private void btnCancelarCargaRif_Click(object sender, RoutedEventArgs e)
        {
            tbRIF1.IsEnabled = false;
            tb_razon_social.IsEnabled = false;
            tb_direccion_cliente.IsEnabled = false;
            tb_nombres_cliente.IsEnabled = true;
            tb_apellidos_cliente.IsEnabled = true;
            tb_correo_electronico.IsEnabled = true;
            tb_telefonos_cliente.IsEnabled = true;

            cerrarBordeCargaPorDocumento();
            cerrarBordeCargaManual();
            contraerBordeActualizacionDatosCliente();
        }

        /// <summary>
        /// Always returns exactly two items. Item [0] is true only when the port is open and the
        /// status query succeeds. Item [1] is the device mode string, or "" when item [0] is false.
        /// Exceptions never leave this method.
        /// </summary>
        private List<object> validarPuertoEstado()
        {
            List<object> resultado = new List<object>();
            if (tZaltenix.isPortOpen)
            {
                try
                {
                    if (tZaltenix.status_sv(ref tSV))
                    {
                        string estado_modo_img = "";

                        tZaltenixEstado tEstado_sv_asoc = new tZaltenixEstado();

                        // obtener_estado fills tEstado_sv_asoc through the ref parameter, and
                        // ModoZaltenix is read from it afterwards.
                        tZaltenix.obtener_estado(ref tEstado_sv_asoc, modeloDP);

                        estado_modo_img = tEstado_sv_asoc.ModoZaltenix;

                        resultado.Add(true);
                        resultado.Add(estado_modo_img);
                        return resultado;
                    }
                    else
                    {
                        resultado.Add(false);
                        resultado.Add("");
                        return resultado;
                    }
                }
                catch (Exception)
                {
                    resultado.Add(false);
                    resultado.Add("");
                    return resultado;
                }
            }
            else
            {
                resultado.Add(false);
                resultado.Add("");
                return resultado;
            }
        }

        private void btnEnviarConfigTiemposExtraccion_Click(object sender, RoutedEventArgs e)
        {
            canvasProcesando.Visibility = Visibility.Visible;
            this.Cursor = Cursors.Wait;
            // Only the success flag is used here; the mode string is ignored.
            if (Convert.ToBoolean(validarPuertoEstado()[0]))
            {
                configurar_tiempos_extraccion();
            }
            else
            {
                oscurecer();
                // The language resources store "\n" as two literal characters. Replace turns them
                // into real line breaks, and the same pattern is used for every Idioma message.
                MsgBoxYesNo MBlogo = new MsgBoxYesNo(Idioma.mensajeErrorConPuertoSerial.ToString().Replace(@"\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);

                if (MBlogo.ShowDialog() == true)
                {
                    aclarar();
                    this.Cursor = Cursors.Arrow;
                    // The configuration panel closes only when the user confirms the dialog.
                    cerrarBordeConfiguracion();
                }
                else
                {
                    aclarar();
                    this.Cursor = Cursors.Arrow;
                }
            }
        }
        /// <summary>
        /// Sends the daily upload window to the device. Times are sent without colons; for example,
        /// "08:30" is sent as "0830". The outer catch absorbs every exception, including the one
        /// thrown below, so no error reaches the caller.
        /// </summary>
        private void configurar_tiempos_extraccion()
        {
            try
            {
                List<object> resultado_sv_asoc = new List<object>();

                string hora_inicio = timerInicioExtracciones.Text.ToString().Replace(":", "");
                string hora_fin = timerFinExtracciones.Text.ToString().Replace(":", "");
                if (tZaltenix.isPortOpen)
                {
                    // The association state is set before the device is contacted, and it is not
                    // reset afterwards.
                    tEstadoAsoc = EDO_ASOC.EN_ASOCIACION;

                    try
                    {
                        tZaltenixInfo vInformacion = new tZaltenixInfo();

                        {
                            // A confirmation is shown only when the device accepts the window. A
                            // false result shows nothing.
                            if (tZaltenix.conf_hora_upload(hora_inicio, hora_fin))
                            {
                                oscurecer();
                                MsgBoxYesNo MBlogo = new MsgBoxYesNo(Idioma.mensaje15.ToString().Replace(@"\n", "\n"), true, false, false, Idioma.mensajeAceptar, 3);

                                if (MBlogo.ShowDialog() == true)
                                {
                                    aclarar();
                                }
                                else
                                {
                                    aclarar();
                                }
                            }
                        }



                    }
                    catch (Exception)
                    {
                        throw new InvalidOperationException(Idioma.mensaje8);
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        private void expandirBordeValidacion(string nombre)
        {
            Border campo = (Border)this.FindName(nombre);
            // Height reads the current animated value. A call made while an animation is running
            // therefore sees neither 0 nor 22 and does nothing, so the animation is never
            // restarted halfway.
            if (campo.Height == 0)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 0;
                animation.To = 22;
                animation.Duration = TimeSpan.FromSeconds(.4);
                animation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animation, campo);
                Storyboard.SetTargetProperty(animation, new PropertyPath(HeightProperty));
                storyboard.Children.Add(animation);
                // The storyboard uses FillBehavior.Stop, so the animated value is released when it
                // ends. Setting the local Height here keeps the border open; without it, the
                // border would snap back to 0.
                storyboard.Completed += delegate
                {
                    campo.Height = 22;
                };
                storyboard.Begin();
            }
        }

        private void contraerBordeVSerialMaquina(string nombre)
        {
            Border campo = (Border)this.FindName(nombre);
            // Restores the plain message for bordeVClaveRed1, because validaCamposConfWifi
            // replaces it with a length-specific one.
            if(nombre == "bordeVClaveRed1")
            {
                lblMensajeVClaveRed1.Content = "Clave de Red requerida";
            }
            if (campo.Height == 22)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 22;
                animation.To = 0;
                animation.Duration = TimeSpan.FromSeconds(.4);
                animation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animation, campo);
                Storyboard.SetTargetProperty(animation, new PropertyPath(HeightProperty));
                storyboard.Children.Add(animation);
                storyboard.Completed += delegate
                {
                    campo.Height = 0;
                };
                storyboard.Begin();
            }
        }

        private void botonActualizaRedesWifi_Click(object sender, RoutedEventArgs e)
        {
            this.Cursor = Cursors.Wait;
            try
            {
                NativeWifi.WlanClient wlanClient = new NativeWifi.WlanClient();
                // Two buttons share this handler, and the sender is matched to
                // botonActualizaRedesWifi1 by hash code. Any other sender falls to the else branch
                // and fills listaRedesWifi.
                if(sender.GetHashCode() == botonActualizaRedesWifi1.GetHashCode())
                {
                    contraerBordeVSerialMaquina("bordeVListarWifi1");
                    listaRedesWifi1.Items.Clear();
                }
                else
                {
                    contraerBordeVSerialMaquina("bordeVListarWifi");
                    listaRedesWifi.Items.Clear();
                }

                // The PC's own Wi-Fi adapters are used when there are any; otherwise the device is
                // asked to scan over the serial link. bScanWifiPc records which source filled the
                // list, because the selection handler parses the two item formats differently.
                if (wlanClient.Interfaces.Length > 0)
                {
                    bScanWifiPc = true;
                    foreach (WlanClient.WlanInterface wlanIface in wlanClient.Interfaces)
                    {
                        // IncludeAllManualHiddenProfiles also lists hidden networks that have
                        // profiles. Entries are added per interface without removing duplicates,
                        // so one SSID can appear more than once.
                        foreach (NativeWifi.Wlan.WlanAvailableNetwork network in wlanIface.GetAvailableNetworkList(
                            NativeWifi.Wlan.WlanGetAvailableNetworkFlags.IncludeAllManualHiddenProfiles))
                        {
                            if (sender.GetHashCode() == botonActualizaRedesWifi1.GetHashCode())
                            {
                                listaRedesWifi1.Items.Add(
                                    GetStringForSSID(network.dot11Ssid) + " (" + NetworkSecurity(network) + ")"
                                    );
                            }
                            else
                            {
                                listaRedesWifi.Items.Add(
                                    GetStringForSSID(network.dot11Ssid) + " (" + NetworkSecurity(network) + ")"
                                    );
                            }
                        }
                    }
                }
                else
                {
                    List<string> lista_redes = new List<string>();
                    // If the device scan returns false, the list stays empty and bScanWifiPc keeps
                    // its previous value.
                    if(tZaltenix.obtener_scan_redes_wifi(lista_redes))
                    {
                        bScanWifiPc = false;
                        foreach (string red in lista_redes)
                        {
                            if (sender.GetHashCode() == botonActualizaRedesWifi1.GetHashCode())
                            {
                                listaRedesWifi1.Items.Add(red);
                            }
                            else
                            {
                                listaRedesWifi.Items.Add(red);
                            }
                        }
                    }
                }


                if (sender.GetHashCode() == botonActualizaRedesWifi1.GetHashCode())
                {
                    if (listaRedesWifi1.Items.Count > 0)
                        listaRedesWifi1.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("", System.ComponentModel.ListSortDirection.Ascending));
                    else
                        listaRedesWifi1.Items.Clear();

                }
                else
                {
                    if (listaRedesWifi.Items.Count > 0)
                        listaRedesWifi.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("", System.ComponentModel.ListSortDirection.Ascending));
                    else
                        listaRedesWifi.Items.Clear();
                }


                this.Cursor = Cursors.Arrow;
            }
            catch (Exception)
            {
                // Any failure while scanning, for example when no WLAN service is available, shows
                // the notice under whichever list the clicked button belongs to.
                if (sender.GetHashCode() == botonActualizaRedesWifi1.GetHashCode())
                {
                    expandirBordeValidacion("bordeVListarWifi1");
                }
                else
                {
                    expandirBordeValidacion("bordeVListarWifi");
                }
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Checks the Wi-Fi settings for the tbRedAso1 group. Every field is checked and marked,
        /// rather than stopping at the first error. The password length depends on the security
        /// index: index 0 needs none, indexes 1 or 2 need 5 to 13 characters, index 3 needs 1 to
        /// 32, and any other index needs at least one.
        /// </summary>
        public bool validaCamposConfWifi()
        {
            bool validacionFinal = true;

            //Validar Nombre de Red SSID (WiFi)
            if(tbRedAso1.Text.Length > 0)
            {
                tbRedAso1.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbRedAso1.BorderThickness = new Thickness(1);
                contraerBordeVSerialMaquina("bordeVNombreRed1");
            }
            else
            {
                tbRedAso1.BorderBrush = Brushes.DarkRed;
                tbRedAso1.BorderThickness = new Thickness(2);
                expandirBordeValidacion("bordeVNombreRed1");
                validacionFinal = false;
            }

            //Validar Tipo de Seguridad/Clave de la Red (WiFi)
            if (cbTipoSegAso1.SelectedIndex != 0)
            {
                tbRedPassAso1.IsEnabled = true;
                if (cbTipoSegAso1.SelectedIndex.ToString() == "1" || cbTipoSegAso1.SelectedIndex.ToString() == "2")
                {
                    if (tbRedPassAso1.Password.Length >= 5 && tbRedPassAso1.Password.Length <= 13)
                    {
                        tbRedPassAso1.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                        tbRedPassAso1.BorderThickness = new Thickness(1);
                        contraerBordeVSerialMaquina("bordeVClaveRed1");
                    }
                    else
                    {
                        tbRedPassAso1.BorderBrush = Brushes.DarkRed;
                        tbRedPassAso1.BorderThickness = new Thickness(2);
                        // This field's message is changed for each length rule.
                        // contraerBordeVSerialMaquina puts the default text back when the notice
                        // closes.
                        lblMensajeVClaveRed1.Content = "Clave de Red requerida.(Min:5/Max:13)";
                        expandirBordeValidacion("bordeVClaveRed1");
                        validacionFinal = false;
                    }
                }
                else if (cbTipoSegAso1.SelectedIndex.ToString() == "3")
                {
                    if (tbRedPassAso1.Password.Length > 0 && tbRedPassAso1.Password.Length <= 32)
                    {
                        tbRedPassAso1.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                        tbRedPassAso1.BorderThickness = new Thickness(1);
                        contraerBordeVSerialMaquina("bordeVClaveRed1");
                    }
                    else
                    {
                        tbRedPassAso1.BorderBrush = Brushes.DarkRed;
                        tbRedPassAso1.BorderThickness = new Thickness(2);
                        lblMensajeVClaveRed1.Content = "Clave de Red requerida.(Max:32)";
                        expandirBordeValidacion("bordeVClaveRed1");
                        validacionFinal = false;
                    }
                }else
                {
                    if (tbRedPassAso1.Password.Length > 0)
                    {
                        tbRedPassAso1.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                        tbRedPassAso1.BorderThickness = new Thickness(1);
                        contraerBordeVSerialMaquina("bordeVClaveRed1");
                    }
                    else
                    {
                        tbRedPassAso1.BorderBrush = Brushes.DarkRed;
                        tbRedPassAso1.BorderThickness = new Thickness(2);
                        expandirBordeValidacion("bordeVClaveRed1");
                        validacionFinal = false;
                    }
                }
            }
            else
            {
                // Index 0 takes no password, so the box is cleared and locked. This keeps a stale
                // password from being sent.
                tbRedPassAso1.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbRedPassAso1.BorderThickness = new Thickness(1);
                contraerBordeVSerialMaquina("bordeVClaveRed1");
                tbRedPassAso1.Password = "";
                tbRedPassAso1.IsEnabled = false;
            }


            return validacionFinal;
        }
        public bool validaCamposConfiguracionMacWifi()
        {
            bool validacionFinal = true;

            //Validar Mac
            if (tbNewMac.Text.Length > 0)
            {
                // Requires six pairs of hex digits, in either case, separated by ':' or '-'. Each
                // separator is checked on its own, so mixed separators pass: "00:1A-2B:3C:4D:5E"
                // is accepted, while "001A2B3C4D5E" is rejected.
                if (Regex.IsMatch(tbNewMac.Text, @"^([0-9A-Fa-f]{2}[:-]){5}([0-9A-Fa-f]{2})$"))
                {
                    tbNewMac.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                    tbNewMac.BorderThickness = new Thickness(1);
                    contraerBordeVSerialMaquina("bordeVMacWifi");
                }
                else
                {
                    tbNewMac.BorderBrush = Brushes.DarkRed;
                    tbNewMac.BorderThickness = new Thickness(2);
                    expandirBordeValidacion("bordeVMacWifi");
                    validacionFinal = false;
                }
            }
            else
            {
                tbNewMac.BorderBrush = Brushes.DarkRed;
                tbNewMac.BorderThickness = new Thickness(2);
                expandirBordeValidacion("bordeVMacWifi");
                validacionFinal = false;
            }


            return validacionFinal;
        }
        public bool validaCamposConfiguracionUsuarioPaginaWebWifi()
        {
            bool validacionFinal = true;

            //Validar Nombre de Usuario Pagina Web
            if (tbUsuarioPag.Text.Length > 0)
            {
                tbUsuarioPag.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbUsuarioPag.BorderThickness = new Thickness(1);
                contraerBordeVSerialMaquina("bordeVUsuarioPag");
            }
            else
            {
                tbUsuarioPag.BorderBrush = Brushes.DarkRed;
                tbUsuarioPag.BorderThickness = new Thickness(2);
                expandirBordeValidacion("bordeVUsuarioPag");
                validacionFinal = false;
            }

            //Validar Contraseña de Usuario Pagina Web
            if (tbPassPag.Password.Length > 0)
            {
                tbPassPag.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbPassPag.BorderThickness = new Thickness(1);
                contraerBordeVSerialMaquina("bordeVClaveUsuarioPag");
            }
            else
            {
                tbPassPag.BorderBrush = Brushes.DarkRed;
                tbPassPag.BorderThickness = new Thickness(2);
                expandirBordeValidacion("bordeVClaveUsuarioPag");
                validacionFinal = false;
            }

            return validacionFinal;
        }

        /// <summary>
        /// The association variant only requires a non-empty password when the security index is
        /// not 0. It has no length limits, unlike validaCamposConfWifi.
        /// </summary>
        public bool validaCamposAsociacionWifi()
        {
            bool validacionFinal = true;

            //Validar Nombre de Red SSID (WiFi)
            if (tbRedAso.Text.Length > 0)
            {
                tbRedAso.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbRedAso.BorderThickness = new Thickness(1);
                contraerBordeVSerialMaquina("bordeVNombreRed");
            }
            else
            {
                tbRedAso.BorderBrush = Brushes.DarkRed;
                tbRedAso.BorderThickness = new Thickness(2);
                expandirBordeValidacion("bordeVNombreRed");
                validacionFinal = false;
            }

            //Validar Tipo de Seguridad/Clave de la Red (WiFi)
            if (cbTipoSegAso.SelectedIndex != 0)
            {
                tbRedPassAso.IsEnabled = true;
                if (tbRedPassAso.Password.Length > 0)
                {
                    tbRedPassAso.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                    tbRedPassAso.BorderThickness = new Thickness(1);
                    contraerBordeVSerialMaquina("bordeVClaveRed");
                }
                else
                {
                    tbRedPassAso.BorderBrush = Brushes.DarkRed;
                    tbRedPassAso.BorderThickness = new Thickness(2);
                    expandirBordeValidacion("bordeVClaveRed");
                    validacionFinal = false;
                }
            }
            else
            {
                tbRedPassAso.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbRedPassAso.BorderThickness = new Thickness(1);
                contraerBordeVSerialMaquina("bordeVClaveRed");
                tbRedPassAso.Password = "";
                tbRedPassAso.IsEnabled = false;
            }


            return validacionFinal;
        }

        /// <summary>
        /// Decodes only the first SSIDLength bytes of the fixed-size buffer. ASCII decoding turns
        /// any byte above 127 into '?'.
        /// </summary>
        public string GetStringForSSID(NativeWifi.Wlan.Dot11Ssid ssid)
        {
            return System.Text.Encoding.ASCII.GetString(ssid.SSID, 0, (int)ssid.SSIDLength);
        }

        /// <summary>
        /// One handler serves both lists. The tbRedAso fields are reset on every call, whichever
        /// list raised the event, before the selected item is copied.
        /// </summary>
        private void listaRedesWifi_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            tbRedAso.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
            tbRedAso.BorderThickness = new Thickness(1);
            contraerBordeVSerialMaquina("bordeVNombreRed");
            tbRedPassAso.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
            tbRedPassAso.BorderThickness = new Thickness(1);
            contraerBordeVSerialMaquina("bordeVClaveRed");

            tbRedAso.Text = "";
            tbRedPassAso.Password = "";
            cbTipoSegAso.SelectedIndex = 0;
            
            if(bScanWifiPc)
            {
                if(sender.GetHashCode() == listaRedesWifi1.GetHashCode())
                {
                    // Items.Clear raises SelectionChanged with nothing in the list. The count
                    // check skips that case.
                    if (listaRedesWifi1.Items.Count > 0)
                    {
                        // Strips the " (label)" suffix that the PC scan appends, so only the SSID
                        // is left. For example, "Casa (WPA2-PSK)" becomes "Casa". These strings
                        // must stay in step with the labels returned by NetworkSecurity. An SSID
                        // that itself ends in one of these suffixes is cut too.
                        tbRedAso1.Text = listaRedesWifi1.SelectedItem.ToString().Replace(" (Abierta)", "").Replace(" (WEP Shared)", "").Replace(" (WPA2)", "").Replace(" (WPA2-PSK)", "").Replace(" (WPA)", "").Replace(" (Protegida)", "");
                        // Any item text containing "Abierta" is treated as an open network. Any
                        // text containing "WPA" selects index 3, which covers WPA, WPA2 and
                        // WPA2-PSK. WEP and "Protegida" items leave the security index as it was.
                        if (listaRedesWifi1.SelectedItem.ToString().Contains("Abierta"))
                        {
                            tbRedPassAso1.IsEnabled = false;
                            tbRedPassAso1.Password = "";
                            cbTipoSegAso1.SelectedIndex = 0;
                        }
                        else
                        {
                            tbRedPassAso1.IsEnabled = true;
                            if (listaRedesWifi1.SelectedItem.ToString().Contains("WPA"))
                            {
                                cbTipoSegAso1.SelectedIndex = 3;
                            }
                        }
                    }
                }
                else
                {
                    if (listaRedesWifi.Items.Count > 0)
                    {
                        tbRedAso.Text = listaRedesWifi.SelectedItem.ToString().Replace(" (Abierta)", "").Replace(" (WEP Shared)", "").Replace(" (WPA2)", "").Replace(" (WPA2-PSK)", "").Replace(" (WPA)", "").Replace(" (Protegida)", "");
                        if (listaRedesWifi.SelectedItem.ToString().Contains("Abierta"))
                        {
                            tbRedPassAso.IsEnabled = false;
                            tbRedPassAso.Password = "";
                            cbTipoSegAso.SelectedIndex = 0;
                        }
                        else
                        {
                            tbRedPassAso.IsEnabled = true;
                            if (listaRedesWifi.SelectedItem.ToString().Contains("WPA"))
                            {
                                cbTipoSegAso.SelectedIndex = 3;
                            }
                        }
                    }
                }
            }
            else
            {
                if (sender.GetHashCode() == listaRedesWifi1.GetHashCode())
                {
                    if (listaRedesWifi1.Items.Count > 0)
                    {
                        // Device-scan items carry "SSID: " and signal-level labels, which are
                        // removed here. The security type is not derived from these items.
                        tbRedAso1.Text = listaRedesWifi1.SelectedItem.ToString().Replace("SSID: ", "").Replace(", nivel de señal: ", "");
                    }
                   
                }
                else
                {
                    if (listaRedesWifi.Items.Count > 0)
                    {
                        tbRedAso.Text = listaRedesWifi.SelectedItem.ToString().Replace("SSID: ", "").Replace(", nivel de señal: ", "");
                    }
                }
            }
        }

        /// <summary>
        /// Maps the adapter's default authentication algorithm to the suffix shown in the list. WPA
        /// and WPA_PSK share the label "WPA". The selection handler strips these exact strings, so
        /// any new label must be added there as well.
        /// </summary>
        public string NetworkSecurity(NativeWifi.Wlan.WlanAvailableNetwork wifiNetwork)
        {
            string net_security = "";
            switch (wifiNetwork.dot11DefaultAuthAlgorithm)
            {
                case NativeWifi.Wlan.Dot11AuthAlgorithm.IEEE80211_Open:
                    net_security = "Abierta";
                    break;
                case NativeWifi.Wlan.Dot11AuthAlgorithm.IEEE80211_SharedKey:
                    net_security = "WEP Shared";
                    break;
                case NativeWifi.Wlan.Dot11AuthAlgorithm.RSNA:
                    net_security = "WPA2";
                    break;
                case NativeWifi.Wlan.Dot11AuthAlgorithm.RSNA_PSK:
                    net_security = "WPA2-PSK";
                    break;
                case NativeWifi.Wlan.Dot11AuthAlgorithm.WPA:
                    net_security = "WPA";
                    break;
                case NativeWifi.Wlan.Dot11AuthAlgorithm.WPA_PSK:
                    net_security = "WPA";
                    break;
                default:
                    net_security = "Protegida";
                    break;
            }
            return net_security;
        }

        private void botonConfigurarRedesWifi1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (validaCamposConfWifi())
                {
                    this.Cursor = Cursors.Wait;
                    tZaltenixInfo vInformacion = new tZaltenixInfo();

                    vInformacion.RedWifi = tbRedAso1.Text.ToString();
                    vInformacion.Password = tbRedPassAso1.Password.ToString();
                    vInformacion.TipoSeguridad = cbTipoSegAso1.SelectedIndex.ToString();
                    // The security type is sent as the combo index in text form, for example "3",
                    // together with the selected priority index.
                    if (tZaltenix.configurar_red_wifi(vInformacion, cbPrioridadRedWifi.SelectedIndex))
                    {
                        oscurecer();

                        lecturaConsultasVariasDirecto(7000);

                    }
                    else
                    {
                        oscurecer();
                        MsgBoxYesNo(Idioma.errorConfWifiNoCompletada.ToString().Replace(@"\n", "\n"), true, false, false, "Aceptar...", 2, 0);
                        if (respuestaVentanaInfo == true)
                        {
                            aclarar();
                        }
                        else
                        {
                            aclarar();
                        }
                    }


                    this.Cursor = Cursors.Arrow;
                }
            }
            catch (Exception)
            {
                oscurecer();
                MsgBoxYesNo(Idioma.errorConfWifiNoCompletada.ToString().Replace(@"\n", "\n"), true, false, false, "Aceptar...", 2, 0);
                if (respuestaVentanaInfo == true)
                {
                    aclarar();
                }
                else
                {
                    aclarar();
                }
                aclarar();
            }
        }

        /// <summary>
        /// Exactly one of the two radio buttons must be checked. IsChecked is a nullable bool, so
        /// the explicit comparisons also reject null.
        /// </summary>
        private void botonConfigurarModoWifi_Click(object sender, RoutedEventArgs e)
        {
            bool validacionInterna = false;

            this.Cursor = Cursors.Wait;

            try
            {
                if (radioWifiPuntoAcceso.IsChecked == false && radioWifiEstacionCliente.IsChecked == true) { validacionInterna = true; }
                if (radioWifiPuntoAcceso.IsChecked == true && radioWifiEstacionCliente.IsChecked == false) { validacionInterna = true; }

                if (validacionInterna == false)
                {
                    oscurecer();
                    MsgBoxYesNo(Idioma.lblMensajeBordeValidacionesAsociacion1.ToString().Replace(@"\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2, 0);
                    if (respuestaVentanaInfo == true)
                    {
                        aclarar();
                    }
                    else
                    {
                        aclarar();
                    }
                }
                else
                {
                    // Passes true for access-point mode and false for client mode. Value is read
                    // only after the checks above have confirmed it is not null.
                    if (tZaltenix.configurar_modo_modulo_wifi(radioWifiPuntoAcceso.IsChecked.Value))
                    {
                        oscurecer();
                        MsgBoxYesNo(Idioma.mensaje15.ToString().Replace(@"\n", "\n"), true, false, false, Idioma.mensajeAceptar, 3, 0);
                        if (respuestaVentanaInfo == true)
                        {
                            aclarar();
                        }
                        else
                        {
                            aclarar();
                        }
                    }
                    else
                    {
                        oscurecer();
                        MsgBoxYesNo(Idioma.errorNoCompletarSolicitud.ToString().Replace(@"\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2, 0);
                        if (respuestaVentanaInfo == true)
                        {
                            aclarar();
                        }
                        else
                        {
                            aclarar();
                        }
                    }
                }
            }
            catch (Exception)
            {
                oscurecer();
                MsgBoxYesNo(Idioma.errorNoCompletarSolicitud.ToString().Replace(@"\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2, 0);
                if (respuestaVentanaInfo == true)
                {
                    aclarar();
                }
                else
                {
                    aclarar();
                }
            }
        }
    }
}
