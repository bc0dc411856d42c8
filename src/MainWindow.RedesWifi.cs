/*
 * Handles the Wi-Fi and device-setting parts of the main window. It validates the SSID and key
 * fields of two Wi-Fi forms: the controls ending in "1" and the unsuffixed ones. It fills those
 * forms from the scanned-network lists, turns NativeWifi authentication algorithms into the label
 * suffixes that the selection handler later strips, and sends the upload time window and Wi-Fi
 * module mode to the device through tZaltenix. Every message box is shown between oscurecer and
 * aclarar, so the overlay is removed whatever the user answers. The validators mark each bad field
 * with a dark red border and a named validation notice and return false when any field fails.
 */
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
        /// <summary>
        /// Closes the error notice of the client-data update, passing 0 through unchanged.
        /// </summary>
        private void botonCerrarBordeMensajeError2_Click_1(object sender, RoutedEventArgs e)
        {
            contraerAvisoErrorActualizacionDatosCliente(0);
        }
        /// <summary>
        /// Opens ManualUsuario.pdf from the folder of the running assembly with the program the
        /// system associates with PDF files. Any exception, such as a missing file, shows a plain
        /// Spanish error box instead.
        /// </summary>
        private void botonManualPdf_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
                string archivo = "ManualUsuario.pdf";
                System.Diagnostics.Process.Start(path.Replace(@"file:\", "") + @"\" + archivo);
            }
            catch
            {
                oscurecer();
                MsgBoxYesNo mensajeErrorManual = new MsgBoxYesNo("No se pudo abrir el archivo del Manual.\n\n", true, false, false, "Aceptar...", 0);

                // Both answers end in aclarar, and it is called again after the if as well.
                if (mensajeErrorManual.ShowDialog() == true)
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
        /// Cancels loading client data by RIF. The RIF, razón social and address boxes are locked
        /// again, the name, surname, email and phone boxes are reopened, and the three related
        /// panels are closed.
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
        /// Returns a two-item list that callers read by position. Index 0 is a bool and index 1 is
        /// the mode string. The result is [true, ModoZaltenix] only when the port is open and
        /// status_sv succeeds. A closed port, a false status or any exception gives [false, ""].
        /// </summary>
        private List<object> validarPuertoEstado()
        {
            List<object> resultado = new List<object>();
            if (tZaltenix.isPortOpen)
            {
                try
                {
                    // status_sv fills the shared field tSV through its ref parameter, so tSV also
                    // changes for other code that reads it.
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

        /// <summary>
        /// Sends the daily upload window from the two time boxes to the device. The state is set to
        /// EN_ASOCIACION only when the port is open. A closed port only ends the overlay and shows
        /// no message.
        /// </summary>
        private void configurar_tiempos_extraccion()
        {
            try
            {
                List<object> resultado_sv_asoc = new List<object>();

                // The colons are removed before sending, so "08:30" becomes "0830" and "17:45"
                // becomes "1745". No other format check is made here.
                string hora_inicio = timerInicioExtracciones.Text.Replace(":", "");
                string hora_fin = timerFinExtracciones.Text.Replace(":", "");
                if (tZaltenix.isPortOpen)
                {
                    // tEstadoAsoc is set before the send and is not set back in this method,
                    // whether the send succeeds or fails.
                    tEstadoAsoc = EDO_ASOC.EN_ASOCIACION;

                    try
                    {
                        tZaltenixInfo vInformacion = new tZaltenixInfo();

                        {
                            // A confirmation is shown only when the device accepts the window. A
                            // false result shows nothing, but the overlay still ends.
                            if (tZaltenix.conf_hora_upload(hora_inicio, hora_fin))
                            {
                                oscurecer();
                                MsgBoxYesNo mensajeConfirmacion = new MsgBoxYesNo(Idioma.mensaje15.Replace(@"\n", "\n"), true, false, false, Idioma.mensajeAceptar, 3);

                                if (mensajeConfirmacion.ShowDialog() == true)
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
                                aclarar();
                            }
                        }



                    }
                    catch (Exception)
                    {
                        // The original exception is replaced, so the user sees the localized
                        // mensaje8 text rather than the device error.
                        throw new InvalidOperationException(Idioma.mensaje8);
                    }

                }
                else
                {
                    aclarar();
                }
            }
            catch (Exception ex)
            {
                // A failed send reaches here, also as the exception rethrown above, and is shown.
                oscurecer();
                MsgBoxYesNo MBerror = new MsgBoxYesNo(ex.Message, true, false, false, Idioma.mensajeAceptar, 2);
                MBerror.ShowDialog();
                aclarar();
            }
        }

        /// <summary>
        /// Validates the form with suffix "1". Every field is checked even after one fails, so all
        /// bad fields are marked at once. The key rule depends on the security index: 0 means no
        /// key, 1 or 2 need 5 to 13 characters, 3 needs 1 to 32, and any other index only needs a
        /// non-empty key. For example, index 3 with a 40-character key gives a red border, the
        /// "Max:32" message and a false result.
        /// </summary>
        public bool validaCamposConfWifi()
        {
            bool validacionFinal = true;

            //Validar Nombre de Red SSID (WiFi)
            if(tbRedAso1.Text.Length > 0)
            {
                // #FFABADB3 is the normal gray border used throughout this file to undo a red
                // validation mark.
                tbRedAso1.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbRedAso1.BorderThickness = new Thickness(1);
                contraerBordeValidacion("bordeVNombreRed1");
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
                // The index is compared as text, so "1" and "2" here stand for the integers 1 and
                // 2.
                if (cbTipoSegAso1.SelectedIndex.ToString() == "1" || cbTipoSegAso1.SelectedIndex.ToString() == "2")
                {
                    if (tbRedPassAso1.Password.Length >= 5 && tbRedPassAso1.Password.Length <= 13)
                    {
                        tbRedPassAso1.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                        tbRedPassAso1.BorderThickness = new Thickness(1);
                        contraerBordeValidacion("bordeVClaveRed1");
                    }
                    else
                    {
                        tbRedPassAso1.BorderBrush = Brushes.DarkRed;
                        tbRedPassAso1.BorderThickness = new Thickness(2);
                        // This field's message is changed for each length rule.
                        // contraerBordeValidacion puts the default text back when the notice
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
                        contraerBordeValidacion("bordeVClaveRed1");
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
                    // Indices above 3 land here. So does -1 (no selection), because -1 is not 0.
                    // In both cases only a non-empty key is required.
                    if (tbRedPassAso1.Password.Length > 0)
                    {
                        tbRedPassAso1.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                        tbRedPassAso1.BorderThickness = new Thickness(1);
                        contraerBordeValidacion("bordeVClaveRed1");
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
                // Index 0 means an open network. The key is cleared and the box disabled, so an
                // old key can never be sent with an open network.
                tbRedPassAso1.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbRedPassAso1.BorderThickness = new Thickness(1);
                contraerBordeValidacion("bordeVClaveRed1");
                tbRedPassAso1.Password = "";
                tbRedPassAso1.IsEnabled = false;
            }


            return validacionFinal;
        }

        /// <summary>
        /// Same checks as validaCamposConfWifi, for the unsuffixed form. Here any non-zero security
        /// index only needs a non-empty key, with no length limits, and the key message label is
        /// not rewritten.
        /// </summary>
        public bool validaCamposAsociacionWifi()
        {
            bool validacionFinal = true;

            //Validar Nombre de Red SSID (WiFi)
            if (tbRedAso.Text.Length > 0)
            {
                tbRedAso.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbRedAso.BorderThickness = new Thickness(1);
                contraerBordeValidacion("bordeVNombreRed");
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
                    contraerBordeValidacion("bordeVClaveRed");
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
                contraerBordeValidacion("bordeVClaveRed");
                tbRedPassAso.Password = "";
                tbRedPassAso.IsEnabled = false;
            }


            return validacionFinal;
        }

        public string GetStringForSSID(NativeWifi.Wlan.Dot11Ssid ssid)
        {
            // Only the first SSIDLength bytes are decoded. ASCII decoding turns any byte above 127
            // into '?', so non-ASCII names come out changed.
            return System.Text.Encoding.ASCII.GetString(ssid.SSID, 0, (int)ssid.SSIDLength);
        }

        /// <summary>
        /// Copies the chosen network into the form of the list that raised the event. The
        /// unsuffixed form is always reset first: borders back to gray, notices closed, SSID and
        /// key cleared, security set to 0. This happens even when the event comes from
        /// listaRedesWifi1.
        /// </summary>
        private void listaRedesWifi_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            tbRedAso.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
            tbRedAso.BorderThickness = new Thickness(1);
            contraerBordeValidacion("bordeVNombreRed");
            tbRedPassAso.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
            tbRedPassAso.BorderThickness = new Thickness(1);
            contraerBordeValidacion("bordeVClaveRed");

            tbRedAso.Text = "";
            tbRedPassAso.Password = "";
            cbTipoSegAso.SelectedIndex = 0;
            
            if(bScanWifiPc)
            {
                // The sender is told apart from the other list by comparing hash codes with
                // listaRedesWifi1. Any other sender is treated as listaRedesWifi.
                if(sender.GetHashCode() == listaRedesWifi1.GetHashCode())
                {
                    // Items.Clear and a click that deselects raise SelectionChanged with no
                    // selected item. This check skips both cases.
                    if (listaRedesWifi1.SelectedItem != null)
                    {
                        // The suffixes removed match the strings NetworkSecurity returns. "MiRed
                        // (WPA2-PSK)" does not contain " (WPA2)" because a dash follows WPA2, so
                        // the " (WPA2-PSK)" replace removes it and leaves "MiRed".
                        tbRedAso1.Text = listaRedesWifi1.SelectedItem.ToString().Replace(" (Abierta)", "").Replace(" (WEP Shared)", "").Replace(" (WPA2)", "").Replace(" (WPA2-PSK)", "").Replace(" (WPA)", "").Replace(" (Protegida)", "");
                        // Open networks disable the key and set security to 0. Any label
                        // containing "WPA" (WPA, WPA2 or WPA2-PSK) selects index 3. WEP Shared and
                        // Protegida leave cbTipoSegAso1 at whatever index it already had, since
                        // only cbTipoSegAso is reset above.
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
                    if (listaRedesWifi.SelectedItem != null)
                    {
                        // Same suffix stripping as for listaRedesWifi1. Here a WEP or Protegida
                        // label leaves security at 0, from the reset at the top.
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
                    if (listaRedesWifi1.SelectedItem != null)
                    {
                        // Without bScanWifiPc the items read "SSID: X, nivel de señal: N", and
                        // only those two literal pieces are removed. So "SSID: Casa, nivel de
                        // señal: 80" becomes "Casa80". The security fields are not touched in this
                        // branch.
                        tbRedAso1.Text = listaRedesWifi1.SelectedItem.ToString().Replace("SSID: ", "").Replace(", nivel de señal: ", "");
                    }
                   
                }
                else
                {
                    if (listaRedesWifi.SelectedItem != null)
                    {
                        tbRedAso.Text = listaRedesWifi.SelectedItem.ToString().Replace("SSID: ", "").Replace(", nivel de señal: ", "");
                    }
                }
            }
        }

        /// <summary>
        /// Maps the default authentication algorithm to the label suffix that
        /// listaRedesWifi_SelectionChanged strips. WPA and WPA_PSK both give "WPA". Any algorithm
        /// not listed gives "Protegida".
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

        /// <summary>
        /// Sends the chosen Wi-Fi module mode to the device. Here MsgBoxYesNo is called as a window
        /// method, and its answer is read afterwards from respuestaVentanaInfo.
        /// </summary>
        private void botonConfigurarModoWifi_Click(object sender, RoutedEventArgs e)
        {
            bool validacionInterna = false;

            this.Cursor = Cursors.Wait;

            try
            {
                // Exactly one radio must be checked: true and the other false. A null IsChecked
                // never matches, because null == false and null == true are both false in C#.
                if (radioWifiPuntoAcceso.IsChecked == false && radioWifiEstacionCliente.IsChecked == true) { validacionInterna = true; }
                if (radioWifiPuntoAcceso.IsChecked == true && radioWifiEstacionCliente.IsChecked == false) { validacionInterna = true; }

                if (validacionInterna == false)
                {
                    oscurecer();
                    MsgBoxYesNo(Idioma.lblMensajeBordeValidacionesAsociacion1.Replace(@"\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2, 0);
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
                    // .Value is used on a radio the check above has already found to be true or
                    // false, never null. true asks for access-point mode and false for
                    // client-station mode.
                    if (tZaltenix.configurar_modo_modulo_wifi(radioWifiPuntoAcceso.IsChecked.Value))
                    {
                        oscurecer();
                        MsgBoxYesNo(Idioma.mensaje15.Replace(@"\n", "\n"), true, false, false, Idioma.mensajeAceptar, 3, 0);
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
                        // A false result from the device gets the same errorNoCompletarSolicitud
                        // message as an exception.
                        oscurecer();
                        MsgBoxYesNo(Idioma.errorNoCompletarSolicitud.Replace(@"\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2, 0);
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
                MsgBoxYesNo(Idioma.errorNoCompletarSolicitud.Replace(@"\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2, 0);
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
