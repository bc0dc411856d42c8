using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using Microsoft.Win32;
using WpfApp5.Idiomas;
using System.ServiceModel;
using System.ServiceModel.Channels;
using WpfApp5.workService;
using System.Text.RegularExpressions;
using System.Web.Services;
using NativeWifi;
using System.Text;
using System.Windows.Media.Animation;

namespace WpfApp5
{
    public partial class MainWindow : Window
    {
        private void btnEnviarConfigTiemposExtraccion_Click(object sender, RoutedEventArgs e)
        {
            canvasProcesando.Visibility = Visibility.Visible;
            this.Cursor = Cursors.Wait;
            // The first element of validarPuertoEstado() is converted to bool. true lets the
            // extraction times be sent, and anything else shows the serial-port error.
            bool statePortErrorProcess = Convert.ToBoolean(validarPuertoEstado()[0]);
            if (statePortErrorProcess)
            {
                //Se configura a la máquina los tiempos en los que se puede extraer información.
                configurar_tiempos_extraccion();
            }
            else
            {
                oscurecer();
                MsgBoxYesNo mensajeErrorEspecial = new MsgBoxYesNo(Idioma.mensajeErrorConPuertoSerial.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                bool? resultMessageRespond = mensajeErrorEspecial.ShowDialog();
                // Accepting the error dialog also closes the configuration border. Any other
                // result only undims the window and restores the cursor.
                if (resultMessageRespond == true)
                {
                    aclarar();
                    this.Cursor = Cursors.Arrow;
                    cerrarBordeConfiguracion();
                }
                else
                {
                    aclarar();
                    this.Cursor = Cursors.Arrow;
                }
            }
        }

        private void configurar_tiempos_extraccion()
        {
            try
            {
                List<object> tiempos = new List<object>();
                //- Recuperamos los datos guardados en la aplicación.
                string hExInicio = timerInicioExtracciones.Text.ToString().Replace(":", "");
                string hExFin = timerFinExtracciones.Text.ToString().Replace(":", "");
                //Comprobamos si el puerto está abierto
                if (tZaltenix.isPortOpen)
                {
                    tEstadoAsoc = EDO_ASOC.EN_ASOCIACION;
                    try
                    {
                        ZaltenixClasses.tZaltenixInfo ZaltenixInf = new ZaltenixClasses.tZaltenixInfo();
                        // A false result shows no message. Only success is reported here.
                        if (tZaltenix.conf_hora_upload(hExInicio, hExFin))
                        {
                            oscurecer();
                            MsgBoxYesNo mensajeStatus1 = new MsgBoxYesNo(Idioma.mensaje15.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 3);
                            bool? resultMessageRespond = mensajeStatus1.ShowDialog();
                            if (resultMessageRespond == true)
                            {
                                aclarar();
                            } else
                            {
                                aclarar();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new InvalidOperationException(Idioma.mensaje8);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void expandirBordeValidacion(string nombre)
        {
            // FindName returns null for a name not registered in the window's namescope, and the
            // Height access below then throws a NullReferenceException. The name must match a
            // Border declared in XAML.
            var campo = (Border)this.FindName(nombre);
            // Only a fully closed border (exactly 0) is animated. A border caught mid-animation,
            // or already at 22, is left alone, so calling this repeatedly is harmless.
            if (campo.Height == 0)
            {
                Storyboard story = new Storyboard();
                story.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;

                DoubleAnimation animContHeight = new DoubleAnimation();

                animContHeight.From = 0;

                animContHeight.To = 22;
                animContHeight.Duration = TimeSpan.FromSeconds(.4);
                animContHeight.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;

                Storyboard.SetTarget(animContHeight, campo);

                Storyboard.SetTargetProperty(animContHeight, new PropertyPath(Border.HeightProperty));
                story.Children.Add(animContHeight);

                // The storyboard's FillBehavior is Stop, so when it finishes the animation lets go
                // of Height and the border would snap back to its old value. Writing 22 as a local
                // value here keeps it open.
                story.Completed += delegate (object ss, EventArgs ee)
                {
                    campo.Height = 22;
                };

                story.Begin();
            }
        }

        private void contraerBordeVSerialMaquina(string nombre)
        {
            var campo = (Border)this.FindName(nombre);
            // validaCamposConfWifi writes range-specific texts into this label, so the default
            // text is restored before the border is hidden.
            if(nombre == "bordeVClaveRed1") { lblMensajeVClaveRed1.Content = "Clave de Red requerida"; }
            // Only a fully open border (exactly 22) is collapsed. The label text above is reset
            // even when nothing is animated.
            if (campo.Height == 22)
            {
                Storyboard story = new Storyboard();
                story.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;

                DoubleAnimation animContHeight = new DoubleAnimation();

                animContHeight.From = 22;

                animContHeight.To = 0;
                animContHeight.Duration = TimeSpan.FromSeconds(.4);
                animContHeight.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;

                Storyboard.SetTarget(animContHeight, campo);

                Storyboard.SetTargetProperty(animContHeight, new PropertyPath(Border.HeightProperty));
                story.Children.Add(animContHeight);

                // Same as in expandirBordeValidacion: this local write of 0 keeps the border
                // closed once the Stop fill behavior releases the animated value.
                story.Completed += delegate (object ss, EventArgs ee)
                {
                    campo.Height = 0;
                };

                story.Begin();
            }
        }


        private void botonActualizaRedesWifi_Click(object sender, RoutedEventArgs e)
        {
            this.Cursor = Cursors.Wait;
            try
            {
                WlanClient client = new WlanClient();
                // The same handler serves both refresh buttons. This comparison picks
                // listaRedesWifi1 or listaRedesWifi as the list to clear, fill and sort.
                if (sender.GetHashCode() == botonActualizaRedesWifi1.GetHashCode())
                {
                    contraerBordeVSerialMaquina("bordeVListarWifi1");
                    listaRedesWifi1.Items.Clear();
                }
                else
                {
                    contraerBordeVSerialMaquina("bordeVListarWifi");
                    listaRedesWifi.Items.Clear();
                }


                // With no wireless interface on the PC, the scan falls back to asking the device
                // over the serial link. bScanWifiPc records which source filled the list, because
                // the two item formats differ and listaRedesWifi_SelectionChanged parses them
                // differently.
                if (client.Interfaces.Length != 0)
                {
                    bScanWifiPc = true;
                    foreach (WlanClient.WlanInterface wlanIface in client.Interfaces)
                    {
                        // Entries are added once per interface and per returned network, with no
                        // de-duplication. The same SSID can therefore appear more than once.
                        foreach (var network in wlanIface.GetAvailableNetworkList(Wlan.WlanGetAvailableNetworkFlags.IncludeAllManualHiddenProfiles))
                        {
                            if (sender.GetHashCode() == botonActualizaRedesWifi1.GetHashCode())
                            {
                                // The item text is "SSID (label)". The selection handler strips
                                // exactly the labels that NetworkSecurity returns, so a label
                                // changed there must also be changed in the Replace chains.
                                listaRedesWifi1.Items.Add(GetStringForSSID(network.dot11Ssid) + " (" + NetworkSecurity(network) + ")");
                            } else
                            {
                                listaRedesWifi.Items.Add(GetStringForSSID(network.dot11Ssid) + " (" + NetworkSecurity(network) + ")");
                            }
                        }
                    }
                }
                else
                {
                    List<string> datosBandaWifi = new List<string>();
                    if (tZaltenix.obtener_scan_redes_wifi(datosBandaWifi))
                    {
                        bScanWifiPc = false;
                        foreach (var network in datosBandaWifi)
                        {
                            if (sender.GetHashCode() == botonActualizaRedesWifi1.GetHashCode())
                            {
                                listaRedesWifi1.Items.Add(network);
                            }
                            else
                            {
                                listaRedesWifi.Items.Add(network);
                            }
                        }
                    }
                }

                if (sender.GetHashCode() == botonActualizaRedesWifi1.GetHashCode())
                {
                    if (listaRedesWifi1.Items.Count > 0)
                    {
                        // An empty property name sorts by the items themselves, so the strings are
                        // ordered alphabetically by SSID.
                        listaRedesWifi1.Items.SortDescriptions.Add(new SortDescription("", ListSortDirection.Ascending));
                    } else {
                        listaRedesWifi1.Items.Clear();
                    }
                } else
                {
                    if (listaRedesWifi.Items.Count > 0)
                    {
                        listaRedesWifi.Items.SortDescriptions.Add(new SortDescription("", ListSortDirection.Ascending));
                    }
                    else {
                        listaRedesWifi.Items.Clear();
                    }
                }
   
                this.Cursor = Cursors.Arrow;
            }
            catch (Exception)
            {
                // Any failure, such as no usable WLAN service or a failed device scan, shows the
                // list's validation border instead of a message box.
                if (sender.GetHashCode() == botonActualizaRedesWifi1.GetHashCode())
                {
                    expandirBordeValidacion("bordeVListarWifi1");
                } else
                {
                    expandirBordeValidacion("bordeVListarWifi");
                }
                
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Every field is checked even after one fails, so all errors are shown together. The
        /// result is false if any check failed.
        /// </summary>
        public Boolean validaCamposConfWifi()
        {
            Boolean status = true;
            if (tbRedAso1.Text.Length > 0)
            {
                tbRedAso1.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbRedAso1.BorderThickness = new Thickness(1.0);
                contraerBordeVSerialMaquina("bordeVNombreRed1");
            }
            else
            {
                tbRedAso1.BorderBrush = Brushes.DarkRed;
                tbRedAso1.BorderThickness = new Thickness(2.0);
                expandirBordeValidacion("bordeVNombreRed1");
                status = false;
            }
            // Index 0 means no security. The password is then cleared and disabled, and it is
            // never checked.
            if (cbTipoSegAso1.SelectedIndex != 0)
            {
                this.tbRedPassAso1.IsEnabled = true;
                if (cbTipoSegAso1.SelectedIndex.ToString() == "1" || cbTipoSegAso1.SelectedIndex.ToString() == "2")
                {
                    // Indexes 1 and 2 accept 5 to 13 characters, both limits inclusive. For
                    // example, 4 characters fail, 13 pass and 14 fail.
                    if (tbRedPassAso1.Password.Length >= 5 && tbRedPassAso1.Password.Length <= 13)
                    {
                        tbRedPassAso1.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                        tbRedPassAso1.BorderThickness = new Thickness(1.0);
                        contraerBordeVSerialMaquina("bordeVClaveRed1");
                    }
                    else
                    {
                        tbRedPassAso1.BorderBrush = Brushes.DarkRed;
                        tbRedPassAso1.BorderThickness = new Thickness(2.0);
                        lblMensajeVClaveRed1.Content = "Clave de Red requerida.(Min:5/Max:13)";
                        expandirBordeValidacion("bordeVClaveRed1");
                        status = false;
                    }
                }
                else if (cbTipoSegAso1.SelectedIndex.ToString() == "3")
                {
                    // Index 3 accepts 1 to 32 characters.
                    if (tbRedPassAso1.Password.Length > 0 && tbRedPassAso1.Password.Length <= 32)
                    {
                        tbRedPassAso1.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                        tbRedPassAso1.BorderThickness = new Thickness(1.0);
                        contraerBordeVSerialMaquina("bordeVClaveRed1");
                    }
                    else
                    {
                        tbRedPassAso1.BorderBrush = Brushes.DarkRed;
                        tbRedPassAso1.BorderThickness = new Thickness(2.0);
                        lblMensajeVClaveRed1.Content = "Clave de Red requerida.(Max:32)";
                        expandirBordeValidacion("bordeVClaveRed1");
                        status = false;
                    }
                }
                else
                {
                    // Any other non-zero index only needs a non-empty password, and the label
                    // keeps its generic text.
                    if (tbRedPassAso1.Password.Length > 0)
                    {
                        tbRedPassAso1.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                        tbRedPassAso1.BorderThickness = new Thickness(1.0);
                        contraerBordeVSerialMaquina("bordeVClaveRed1");
                    }
                    else
                    {
                        tbRedPassAso1.BorderBrush = Brushes.DarkRed;
                        tbRedPassAso1.BorderThickness = new Thickness(2.0);
                        expandirBordeValidacion("bordeVClaveRed1");
                        status = false;
                    }
                }
            }
            else
            {
                tbRedPassAso1.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbRedPassAso1.BorderThickness = new Thickness(1.0);
                contraerBordeVSerialMaquina("bordeVClaveRed1");
                tbRedPassAso1.Password = "";
                this.tbRedPassAso1.IsEnabled = false;
            }
            return status;
        }

        public Boolean validaCamposConfiguracionMacWifi()
        {
            Boolean status = true;
            if (tbNewMac.Text.Length > 0)
            {
                // Accepts six two-digit hex pairs separated by ':' or '-', in either letter case.
                // Separators may be mixed, so "00:1a-2B:3C-4D:5E" passes, but surrounding spaces
                // do not.
                if (Regex.IsMatch(tbNewMac.Text, @"^([0-9A-Fa-f]{2}[:-]){5}([0-9A-Fa-f]{2})$"))
                {
                    tbNewMac.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                    tbNewMac.BorderThickness = new Thickness(1.0);
                    contraerBordeVSerialMaquina("bordeVMacWifi");
                }
                else
                {
                    tbNewMac.BorderBrush = Brushes.DarkRed;
                    tbNewMac.BorderThickness = new Thickness(2.0);
                    expandirBordeValidacion("bordeVMacWifi");
                    status = false;
                }
            }
            else
            {
                // An empty MAC fails with the same marking as a malformed one.
                tbNewMac.BorderBrush = Brushes.DarkRed;
                tbNewMac.BorderThickness = new Thickness(2.0);
                expandirBordeValidacion("bordeVMacWifi");
                status = false;
            }
            return status;
        }

        /// <summary>
        /// Both web-page fields are checked independently. The user and password only need to be
        /// non-empty.
        /// </summary>
        public Boolean validaCamposConfiguracionUsuarioPaginaWebWifi()
        {
            Boolean status = true;
            if (tbUsuarioPag.Text.Length > 0)
            {
                tbUsuarioPag.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbUsuarioPag.BorderThickness = new Thickness(1.0);
                contraerBordeVSerialMaquina("bordeVUsuarioPag");
            } else { tbUsuarioPag.BorderBrush = Brushes.DarkRed; tbUsuarioPag.BorderThickness = new Thickness(2.0); expandirBordeValidacion("bordeVUsuarioPag"); status = false; }
            if (tbPassPag.Password.Length > 0)
            {
                tbPassPag.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbPassPag.BorderThickness = new Thickness(1.0);
                contraerBordeVSerialMaquina("bordeVClaveUsuarioPag");
            } else { tbPassPag.BorderBrush = Brushes.DarkRed; tbPassPag.BorderThickness = new Thickness(2.0); expandirBordeValidacion("bordeVClaveUsuarioPag"); status = false; }
            return status;
        }

        public Boolean validaCamposAsociacionWifi()
        {
            Boolean status = true;
            if (tbRedAso.Text.Length > 0)
            {
                tbRedAso.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbRedAso.BorderThickness = new Thickness(1.0);
                contraerBordeVSerialMaquina("bordeVNombreRed");
            }
            else
            {
                tbRedAso.BorderBrush = Brushes.DarkRed;
                tbRedAso.BorderThickness = new Thickness(2.0);
                expandirBordeValidacion("bordeVNombreRed");
                status = false;
            }
            // Unlike validaCamposConfWifi, any non-zero security index accepts a password of any
            // non-empty length.
            if (cbTipoSegAso.SelectedIndex != 0)
            {
                this.tbRedPassAso.IsEnabled = true;
                if (tbRedPassAso.Password.Length > 0)
                {
                    tbRedPassAso.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                    tbRedPassAso.BorderThickness = new Thickness(1.0);
                    contraerBordeVSerialMaquina("bordeVClaveRed");
                }
                else
                {
                    tbRedPassAso.BorderBrush = Brushes.DarkRed;
                    tbRedPassAso.BorderThickness = new Thickness(2.0);
                    expandirBordeValidacion("bordeVClaveRed");
                    status = false;
                }
            }
            else
            {
                tbRedPassAso.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbRedPassAso.BorderThickness = new Thickness(1.0);
                contraerBordeVSerialMaquina("bordeVClaveRed");
                tbRedPassAso.Password = "";
                this.tbRedPassAso.IsEnabled = false;
            }
            return status;
        }

        public string GetStringForSSID(Wlan.Dot11Ssid ssid)
        {
            // Only the first SSIDLength bytes of the fixed-size buffer are used. ASCII decoding
            // turns every byte above 127 into '?'.
            return Encoding.ASCII.GetString(ssid.SSID, 0, (int)ssid.SSIDLength);
        }

        /// <summary>
        /// Whichever list raised the event, the fields of the second form (tbRedAso, tbRedPassAso,
        /// cbTipoSegAso) are reset first.
        /// </summary>
        private void listaRedesWifi_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            tbRedAso.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
            tbRedAso.BorderThickness = new Thickness(1.0);
            contraerBordeVSerialMaquina("bordeVNombreRed");
            tbRedPassAso.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
            tbRedPassAso.BorderThickness = new Thickness(1.0);
            contraerBordeVSerialMaquina("bordeVClaveRed");
            tbRedAso.Text = "";
            tbRedPassAso.Password = "";
            cbTipoSegAso.SelectedIndex = 0;

            if (bScanWifiPc)
            {
                // The Items.Count guard skips the event raised while a refresh clears the list.
                if (sender.GetHashCode() == listaRedesWifi1.GetHashCode())
                {
                    if (listaRedesWifi1.Items.Count > 0)
                    {
                        // Removes the security label to leave the bare SSID. For example, "Casa
                        // (WPA2-PSK)" becomes "Casa".
                        tbRedAso1.Text = listaRedesWifi1.SelectedItem.ToString().Replace(" (Abierta)", "").Replace(" (WEP Shared)", "").Replace(" (WPA2)", "").Replace(" (WPA2-PSK)", "").Replace(" (WPA)", "").Replace(" (Protegida)", "");
                        if (listaRedesWifi1.SelectedItem.ToString().Contains("Abierta"))
                        {
                            this.tbRedPassAso1.IsEnabled = false;
                            tbRedPassAso1.Password = "";
                            cbTipoSegAso1.SelectedIndex = 0;
                        }
                        else
                        {
                            this.tbRedPassAso1.IsEnabled = true;
                            // Both "WPA" and "WPA2" labels contain "WPA", so they select security
                            // index 3, which validaCamposConfWifi checks for 1 to 32 characters.
                            if (listaRedesWifi1.SelectedItem.ToString().Contains("WPA"))
                            {
                                cbTipoSegAso1.SelectedIndex = 3;
                            }
                        }
                    }
                } else {
                    if (listaRedesWifi.Items.Count > 0)
                    {
                        tbRedAso.Text = listaRedesWifi.SelectedItem.ToString().Replace(" (Abierta)", "").Replace(" (WEP Shared)", "").Replace(" (WPA2)", "").Replace(" (WPA2-PSK)", "").Replace(" (WPA)", "").Replace(" (Protegida)", "");
                        if (listaRedesWifi.SelectedItem.ToString().Contains("Abierta"))
                        {
                            this.tbRedPassAso.IsEnabled = false;
                            tbRedPassAso.Password = "";
                            cbTipoSegAso.SelectedIndex = 0;
                        }
                        else
                        {
                            this.tbRedPassAso.IsEnabled = true;
                            if (listaRedesWifi.SelectedItem.ToString().Contains("WPA"))
                            {
                                cbTipoSegAso.SelectedIndex = 3;
                            }
                        }
                    }
                }
            } else
            {
                if (sender.GetHashCode() == listaRedesWifi1.GetHashCode())
                {
                    if (listaRedesWifi1.Items.Count > 0)
                    {
                        // Device scan items are plain text from the device. Only the "SSID: "
                        // prefix and the ", nivel de señal: " separator are removed here.
                        tbRedAso1.Text = listaRedesWifi1.SelectedItem.ToString().Replace("SSID: ", "").Replace(", nivel de señal: ", "");
                    }
                } else
                {
                    if (listaRedesWifi.Items.Count > 0)
                    {
                        tbRedAso.Text = listaRedesWifi.SelectedItem.ToString().Replace("SSID: ", "").Replace(", nivel de señal: ", "");
                    }
                }
            }
        }

        /// <summary>
        /// Maps the default authentication algorithm to the label shown in the list. WPA and
        /// WPA_PSK share the label "WPA", and every algorithm not listed becomes "Protegida".
        /// </summary>
        public String NetworkSecurity(Wlan.WlanAvailableNetwork wifiNetwork)
        {
            string st = "";
            switch (wifiNetwork.dot11DefaultAuthAlgorithm)
            {
                case Wlan.Dot11AuthAlgorithm.IEEE80211_Open:
                    st = "Abierta";
                    break;

                case Wlan.Dot11AuthAlgorithm.IEEE80211_SharedKey:
                    st = "WEP Shared";
                    break;

                case Wlan.Dot11AuthAlgorithm.RSNA:
                    st = "WPA2";
                    break;

                case Wlan.Dot11AuthAlgorithm.RSNA_PSK:
                    st = "WPA2-PSK";
                    break;

                case Wlan.Dot11AuthAlgorithm.WPA:
                    st = "WPA";
                    break;

                case Wlan.Dot11AuthAlgorithm.WPA_PSK:
                    st = "WPA";
                    break;

                default:
                    st = "Protegida";
                    break;
            }
            return st;
        }

        private void botonConfigurarRedesWifi1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (validaCamposConfWifi())
                {
                    this.Cursor = Cursors.Wait;
                    ZaltenixClasses.tZaltenixInfo registro = new ZaltenixClasses.tZaltenixInfo();
                    registro.RedWifi = tbRedAso1.Text.ToString();
                    registro.Password = tbRedPassAso1.Password.ToString();
                    // The security type is sent as the combo index in text form, for example "3".
                    // The same indexes drive the password limits in validaCamposConfWifi.
                    registro.TipoSeguridad = cbTipoSegAso1.SelectedIndex.ToString();
                    // The selected index of cbPrioridadRedWifi is sent as the network priority.
                    if (tZaltenix.configurar_red_wifi(registro, cbPrioridadRedWifi.SelectedIndex))
                    {
                        oscurecer();
                        lecturaConsultasVariasDirecto(7000);
                    }
                    else
                    {
                        oscurecer();
                        // Both answers to the dialog only undim the window.
                        MsgBoxYesNo(Idioma.errorConfWifiNoCompletada.ToString().Replace("\\n", "\n"), true, false, false, "Aceptar...", 2);
                        if (respuestaVentanaInfo)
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
                MsgBoxYesNo(Idioma.errorConfWifiNoCompletada.ToString().Replace("\\n", "\n"), true, false, false, "Aceptar...", 2);
                if (respuestaVentanaInfo)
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

        private void botonConfigurarModoWifi_Click(object sender, RoutedEventArgs e)
        {
            Boolean stError = false;
            this.Cursor = Cursors.Wait;
            try
            {
                // The request goes ahead only when exactly one of the two radios is checked. In
                // that case stError is true, so here it means "valid", not "error".
                if ((radioWifiPuntoAcceso.IsChecked == true && radioWifiEstacionCliente.IsChecked == false) ||
                    (radioWifiPuntoAcceso.IsChecked == false && radioWifiEstacionCliente.IsChecked == true))
                {
                    stError = true;
                }
                else
                {
                    oscurecer();
                    MsgBoxYesNo(Idioma.lblMensajeBordeValidacionesAsociacion1.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                    if (respuestaVentanaInfo)
                    {
                        aclarar();
                    }
                    else
                    {
                        aclarar();
                    }
                }

                if (stError)
                {
                    // true configures access point mode, false configures client station mode.
                    if (tZaltenix.configurar_modo_modulo_wifi(radioWifiPuntoAcceso.IsChecked == true))
                    {
                        oscurecer();
                        MsgBoxYesNo(Idioma.mensaje15.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 3);
                        if (respuestaVentanaInfo)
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
                        MsgBoxYesNo(Idioma.errorNoCompletarSolicitud.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                        if (respuestaVentanaInfo)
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
                MsgBoxYesNo(Idioma.errorNoCompletarSolicitud.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                if (respuestaVentanaInfo)
                {
                    aclarar();
                }
                else
                {
                    aclarar();
                }
            }
        }

        private void botonReestablecerUsuarioPaginaWeb_Click(object sender, RoutedEventArgs e)
        {
            this.Cursor = Cursors.Wait;
            try
            {
                // The fields are cleared before the device is called, so they stay empty even if
                // the reset fails.
                tbUsuarioPag.Text = "";
                tbUsuarioPag.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbUsuarioPag.BorderThickness = new Thickness(1.0);
                contraerBordeVSerialMaquina("bordeVUsuarioPag");
                tbPassPag.Password = "";
                tbPassPag.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbPassPag.BorderThickness = new Thickness(1.0);
                contraerBordeVSerialMaquina("bordeVClaveUsuarioPag");
                if (tZaltenix.reiniciar_conf_user_pag())
                {
                    oscurecer();
                    MsgBoxYesNo(Idioma.mensaje15.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 3);
                    if (respuestaVentanaInfo)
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
                    MsgBoxYesNo(Idioma.errorNoCompletarSolicitud.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                    if (respuestaVentanaInfo)
                    {
                        aclarar();
                    }
                    else
                    {
                        aclarar();
                    }
                }
            }
            catch (Exception)
            {
                oscurecer();
                MsgBoxYesNo(Idioma.errorNoCompletarSolicitud.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                if (respuestaVentanaInfo)
                {
                    aclarar();
                }
                else
                {
                    aclarar();
                }
            }
        }

        private void botonConfigurarUsuarioPaginaWeb_Click(object sender, RoutedEventArgs e)
        {
            this.Cursor = Cursors.Wait;
            try
            {
                if (validaCamposConfiguracionUsuarioPaginaWebWifi())
                {
                    // Sends the text exactly as typed, with no trimming. Validation only
                    // guarantees both fields are non-empty.
                    if (tZaltenix.conf_user_pag_WIFI(tbUsuarioPag.Text, tbPassPag.Password))
                    {
                        oscurecer();
                        MsgBoxYesNo(Idioma.mensaje15.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 3);
                        if (respuestaVentanaInfo)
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
                        MsgBoxYesNo(Idioma.errorNoCompletarSolicitud.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                        if (respuestaVentanaInfo)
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
                MsgBoxYesNo(Idioma.errorNoCompletarSolicitud.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                if (respuestaVentanaInfo)
                {
                    aclarar();
                }
                else
                {
                    aclarar();
                }
            }
        }

        private void botonConfigurarMacWifi_Click(object sender, RoutedEventArgs e)
        {
            this.Cursor = Cursors.Wait;
            Boolean statePortErrorProcess = false;
            try
            {
                if (validaCamposConfiguracionMacWifi())
                {
                    if (statePortErrorProcess)
                    {
                        oscurecer();
                        MsgBoxYesNo(Idioma.mensaje15.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 3);
                        if (respuestaVentanaInfo)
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
                        MsgBoxYesNo(Idioma.errorNoCompletarSolicitud.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                        if (respuestaVentanaInfo)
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
                MsgBoxYesNo(Idioma.errorNoCompletarSolicitud.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                if (respuestaVentanaInfo)
                {
                    aclarar();
                }
                else
                {
                    aclarar();
                }
            }
        }

        /// <summary>
        /// Opens or closes a border between 0 and the current height of gridPrincipal. Any non-zero
        /// height counts as open and animates from the full grid height down to 0.
        /// </summary>
        private void toogleBorde2(string nombre)
        {
            double desde = 0;
            double hasta = 0;

            var campo = (Border)this.FindName(nombre);
            if (campo.Height == 0)
            {
                desde = 0;
                hasta = gridPrincipal.ActualHeight;
            }else
            {
                desde = gridPrincipal.ActualHeight;
                hasta = 0;
            }

            Storyboard story = new Storyboard();
            story.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;

            DoubleAnimation animContHeight = new DoubleAnimation();

            animContHeight.From = desde;

            animContHeight.To = hasta;
            animContHeight.Duration = TimeSpan.FromSeconds(.4);
            animContHeight.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;

            Storyboard.SetTarget(animContHeight, campo);

            Storyboard.SetTargetProperty(animContHeight, new PropertyPath(Border.HeightProperty));
            story.Children.Add(animContHeight);

            // Captures hasta so the border keeps the final height after the storyboard's Stop fill
            // behavior releases the animation.
            story.Completed += delegate (object ss, EventArgs ee)
            {
                campo.Height = hasta;
            };

            story.Begin();
        }
    }
}
