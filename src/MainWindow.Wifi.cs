/*
 * Event handlers for a window's Wi-Fi and device settings: scanning nearby networks, checking the
 * MAC and web-page login fields, and sending Wi-Fi, web-user and extraction-time settings to the
 * device through tZaltenix. A network scan uses the PC's own wireless interfaces when it has any,
 * and otherwise asks the device for its scan. Validation errors are shown by animating a named
 * Border between heights 0 and 22, so that pair of helpers and the validators depend on those
 * exact values. Result dialogs follow one order: oscurecer() dims the window, the dialog is shown,
 * then aclarar() restores it.
 */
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
using System.Text.RegularExpressions;
using System.Web.Services;
using NativeWifi;
using System.Text;
using System.Windows.Media.Animation;

namespace WpfApp5
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Runs the extraction-time configuration only if the first element returned by
        /// validarPuertoEstado() converts to true; otherwise it reports a serial-port error.
        /// </summary>
        private void btnEnviarConfigTiemposExtraccion_Click(object sender, RoutedEventArgs e)
        {
            canvasProcesando.Visibility = Visibility.Visible;
            this.Cursor = Cursors.Wait;
            bool puertoDisponible = Convert.ToBoolean(validarPuertoEstado()[0]);
            if (puertoDisponible)
            {
                //Se configura a la máquina los tiempos en los que se puede extraer información.
                configurar_tiempos_extraccion();
            }
            else
            {
                oscurecer();
                // The localized text holds the two characters backslash and n, and Replace turns
                // each pair into a real line break, so "A\\nB" is shown on two lines.
                MsgBoxYesNo mensajeErrorEspecial = new MsgBoxYesNo(Idioma.mensajeErrorConPuertoSerial.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                bool? resultMessageRespond = mensajeErrorEspecial.ShowDialog();
                // ShowDialog returns a nullable bool, so only an explicit true also closes the
                // configuration border; false or null only restore the window and cursor.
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

        /// <summary>
        /// Grows the named Border from 0 to 22 over 0.4 s. FindName returns null for an unknown
        /// name, and reading campo.Height then throws.
        /// </summary>
        private void expandirBordeValidacion(string nombre)
        {
            var campo = (Border)this.FindName(nombre);
            // Only a fully collapsed border is animated, so calling this on a border already at 22
            // does nothing.
            if (campo.Height == 0)
            {
                Storyboard story = new Storyboard();
                // With FillBehavior Stop the animated value is released when the storyboard ends,
                // so the height would fall back to its base value without the Completed handler
                // below.
                story.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;

                DoubleAnimation animContHeight = new DoubleAnimation();

                animContHeight.From = 0;

                animContHeight.To = 22;
                animContHeight.Duration = TimeSpan.FromSeconds(.4);
                animContHeight.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;

                Storyboard.SetTarget(animContHeight, campo);

                Storyboard.SetTargetProperty(animContHeight, new PropertyPath(Border.HeightProperty));
                story.Children.Add(animContHeight);

                // Writing the final height as the base value keeps the border open and lets the
                // Height checks in both helpers see 22 later.
                story.Completed += delegate (object ss, EventArgs ee)
                {
                    campo.Height = 22;
                };

                story.Begin();
            }
        }

        /// <summary>
        /// Mirror of expandirBordeValidacion: shrinks the named Border from 22 to 0 over 0.4 s.
        /// </summary>
        private void contraerBordeValidacion(string nombre)
        {
            var campo = (Border)this.FindName(nombre);
            // The label text for bordeVClaveRed1 is reset on every call with that name, even when
            // the border is already collapsed.
            if(nombre == "bordeVClaveRed1") { lblMensajeVClaveRed1.Content = "Clave de Red requerida"; }
            // Only a border at exactly 22, the height set by expandirBordeValidacion, is
            // collapsed.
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

                story.Completed += delegate (object ss, EventArgs ee)
                {
                    campo.Height = 0;
                };

                story.Begin();
            }
        }


        /// <summary>
        /// Shared by two refresh buttons. Comparing sender with botonActualizaRedesWifi1 picks
        /// listaRedesWifi1 and bordeVListarWifi1; any other sender uses listaRedesWifi and
        /// bordeVListarWifi.
        /// </summary>
        private void botonActualizaRedesWifi_Click(object sender, RoutedEventArgs e)
        {
            this.Cursor = Cursors.Wait;
            try
            {
                // Any exception from this point on, including one raised while creating the
                // client, goes to the catch block, which opens the error border for the clicked
                // list.
                WlanClient client = new WlanClient();
                if (sender.GetHashCode() == botonActualizaRedesWifi1.GetHashCode())
                {
                    // Each scan starts by hiding the old error and emptying the chosen list, so
                    // the results are never appended to an earlier scan.
                    contraerBordeValidacion("bordeVListarWifi1");
                    listaRedesWifi1.Items.Clear();
                }
                else
                {
                    contraerBordeValidacion("bordeVListarWifi");
                    listaRedesWifi.Items.Clear();
                }


                // With at least one wireless interface the PC scans itself and bScanWifiPc becomes
                // true. With none, the device is asked instead, and bScanWifiPc becomes false only
                // if that call returns true; on false the flag keeps its old value and the list
                // stays empty.
                if (client.Interfaces.Length != 0)
                {
                    bScanWifiPc = true;
                    foreach (WlanClient.WlanInterface wlanIface in client.Interfaces)
                    {
                        // Each entry is the SSID text followed by NetworkSecurity's text in
                        // parentheses. Results are not de-duplicated, so a network seen by two
                        // interfaces, or listed under several profiles, appears more than once.
                        foreach (var network in wlanIface.GetAvailableNetworkList(Wlan.WlanGetAvailableNetworkFlags.IncludeAllManualHiddenProfiles))
                        {
                            if (sender.GetHashCode() == botonActualizaRedesWifi1.GetHashCode())
                            {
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
                    // obtener_scan_redes_wifi fills the list passed to it, and those strings are
                    // added unchanged.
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
                        // A SortDescription with an empty property name sorts the items
                        // themselves, so the string entries are ordered alphabetically, ascending.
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
                // The chosen list keeps whatever was added before the failure: empty, or partly
                // filled.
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
        /// Returns false and marks tbNewMac with a thick dark-red border and the bordeVMacWifi
        /// message when the text is empty or is not six hex pairs. On success it restores the
        /// default grey border (#FFABADB3, thickness 1).
        /// </summary>
        public Boolean validaCamposConfiguracionMacWifi()
        {
            Boolean status = true;
            if (tbNewMac.Text.Length > 0)
            {
                // Each separator may be ':' or '-', and they may be mixed: "AA:BB-CC:DD:EE:FF"
                // passes, while "AABBCCDDEEFF" and "AA:BB:CC:DD:EE" fail.
                if (Regex.IsMatch(tbNewMac.Text, @"^([0-9A-Fa-f]{2}[:-]){5}([0-9A-Fa-f]{2})$"))
                {
                    tbNewMac.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                    tbNewMac.BorderThickness = new Thickness(1.0);
                    contraerBordeValidacion("bordeVMacWifi");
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
                tbNewMac.BorderBrush = Brushes.DarkRed;
                tbNewMac.BorderThickness = new Thickness(2.0);
                expandirBordeValidacion("bordeVMacWifi");
                status = false;
            }
            return status;
        }

        /// <summary>
        /// Both fields are checked on every call, so both error borders update together. Any
        /// non-empty text passes, a single space included, and the result is false if either field
        /// is empty.
        /// </summary>
        public Boolean validaCamposConfiguracionUsuarioPaginaWebWifi()
        {
            Boolean status = true;
            if (tbUsuarioPag.Text.Length > 0)
            {
                tbUsuarioPag.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbUsuarioPag.BorderThickness = new Thickness(1.0);
                contraerBordeValidacion("bordeVUsuarioPag");
            } else { tbUsuarioPag.BorderBrush = Brushes.DarkRed; tbUsuarioPag.BorderThickness = new Thickness(2.0); expandirBordeValidacion("bordeVUsuarioPag"); status = false; }
            if (tbPassPag.Password.Length > 0)
            {
                tbPassPag.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbPassPag.BorderThickness = new Thickness(1.0);
                contraerBordeValidacion("bordeVClaveUsuarioPag");
            } else { tbPassPag.BorderBrush = Brushes.DarkRed; tbPassPag.BorderThickness = new Thickness(2.0); expandirBordeValidacion("bordeVClaveUsuarioPag"); status = false; }
            return status;
        }

        /// <summary>
        /// Runs only when validaCamposConfWifi() passes. It then sends the network name, password
        /// and security type to the device, with the priority taken from cbPrioridadRedWifi.
        /// </summary>
        private void botonConfigurarRedesWifi1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (validaCamposConfWifi())
                {
                    this.Cursor = Cursors.Wait;
                    ZaltenixClasses.tZaltenixInfo registro = new ZaltenixClasses.tZaltenixInfo();
                    registro.RedWifi = tbRedAso1.Text;
                    registro.Password = tbRedPassAso1.Password;
                    // The security type is sent as the selected position, not the item text: the
                    // third item gives "2", and no selection gives "-1".
                    registro.TipoSeguridad = cbTipoSegAso1.SelectedIndex.ToString();
                    if (tZaltenix.configurar_red_wifi(registro, cbPrioridadRedWifi.SelectedIndex))
                    {
                        oscurecer();
                        // On success the window stays dimmed and lecturaConsultasVariasDirecto
                        // continues; no result dialog is shown from this method.
                        lecturaConsultasVariasDirecto(7000);
                    }
                    else
                    {
                        oscurecer();
                        // Here MsgBoxYesNo is a method call whose answer is read from the
                        // respuestaVentanaInfo field; both answers lead to aclarar().
                        MsgBoxYesNo(Idioma.errorConfWifiNoCompletada.Replace("\\n", "\n"), true, false, false, "Aceptar...", 2);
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
                MsgBoxYesNo(Idioma.errorConfWifiNoCompletada.Replace("\\n", "\n"), true, false, false, "Aceptar...", 2);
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

        /// <summary>
        /// Sends the web-page user name and password through conf_user_pag_WIFI only when both
        /// fields are non-empty. Success shows mensaje15; a false result or an exception shows
        /// errorNoCompletarSolicitud.
        /// </summary>
        private void botonConfigurarUsuarioPaginaWeb_Click(object sender, RoutedEventArgs e)
        {
            this.Cursor = Cursors.Wait;
            try
            {
                if (validaCamposConfiguracionUsuarioPaginaWebWifi())
                {
                    if (tZaltenix.conf_user_pag_WIFI(tbUsuarioPag.Text, tbPassPag.Password))
                    {
                        oscurecer();
                        // The last dialog argument is 3 for success messages and 2 for errors,
                        // here and in the MAC handler.
                        MsgBoxYesNo(Idioma.mensaje15.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 3);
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
                        MsgBoxYesNo(Idioma.errorNoCompletarSolicitud.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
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
                MsgBoxYesNo(Idioma.errorNoCompletarSolicitud.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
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
        /// After the MAC field passes validation, the dialog shown depends on configuracionExitosa:
        /// true shows mensaje15, otherwise errorNoCompletarSolicitud.
        /// </summary>
        private void botonConfigurarMacWifi_Click(object sender, RoutedEventArgs e)
        {
            this.Cursor = Cursors.Wait;
            Boolean configuracionExitosa = false;
            try
            {
                // A failed validation shows no dialog; the field border and the bordeVMacWifi
                // message are the only feedback.
                if (validaCamposConfiguracionMacWifi())
                {
                    if (configuracionExitosa)
                    {
                        oscurecer();
                        MsgBoxYesNo(Idioma.mensaje15.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 3);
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
                        MsgBoxYesNo(Idioma.errorNoCompletarSolicitud.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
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
                MsgBoxYesNo(Idioma.errorNoCompletarSolicitud.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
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
}
