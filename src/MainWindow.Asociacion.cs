/*
 * Runs the association workflow and the Ethernet proxy and network settings for the main window.
 * Registration runs on bgWorkerSetAsociacion, which calls the production or test web service and
 * parses its pipe-separated reply into respV. Its completion handler then either starts
 * bgWorkerConfirmarAso, which asks tZaltenix to confirm, or reports the failure.
 * AsociacionRegistrada, AsociacionConfirmada and respV carry the outcome from each DoWork to its
 * completion handler. The proxy form is checked field by field by validators that grow or shrink a
 * message border through Storyboard height animations, and the device is configured only when all
 * four pass.
 */
namespace WpfApp5
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO.Ports;
    using System.Runtime.CompilerServices;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media.Animation;
    using Xceed.Wpf.Toolkit;

    public partial class MainWindow : Window
    {
        #region OTROS METODOS


        #endregion

        #region EVENTOS DE BACKGROUNDWORKER
        /// <summary>
        /// Writes the Wi-Fi summary into tbLog from entries 0 to 3 of datosConfWifi. An entry 1 of
        /// "open" is shown as "Abierta", and an entry 2 of "C" is shown as "Conectado"; any other
        /// state value prints "Desconectado". For example, entries {"Lab", "WPA2", "X", "70"} log
        /// security WPA2 and state Desconectado.
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            canvasProcesando.Visibility = Visibility.Hidden;
            tbLog.AppendText("\r\n NOMBRE RED: " + datosConfWifi[0]);
            if (datosConfWifi[1] == "open")
                tbLog.AppendText("\r\n TIPO SEG: Abierta");
            else
                tbLog.AppendText("\r\n TIPO SEG: " + datosConfWifi[1]);
            if (datosConfWifi[2] == "C")
                tbLog.AppendText("\r\n ESTADO: Conectado");
            else
                tbLog.AppendText("\r\n ESTADO: Desconectado");

            tbLog.AppendText("\r\n INTENSIDAD: " + datosConfWifi[3]);
            aclarar();
        }

        /// <summary>
        /// Runs on the worker thread and only empties datosConfWifi; the completion handler above
        /// reads its entries from that same list once this returns.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            datosConfWifi.Clear();
        }

        /// <summary>
        /// Runs on the window's thread after registration. On success it keeps the processing
        /// canvas up, swaps in the confirmation label and starts the confirmation worker, so
        /// registration and confirmation always run in sequence. On failure it picks a message from
        /// respV. A null respV means no reply was parsed; an empty first field gets a generic text;
        /// otherwise fields 1 and 2 of the reply are shown.
        /// </summary>
        private void bgWorkerSetAsociacion_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            canvasProcesando.Visibility = Visibility.Hidden;
            lblInfoProcesandoSetAsociacion.Visibility = Visibility.Hidden;
            if (AsociacionRegistrada)
            {
                // The canvas was hidden just above and is shown again here because confirmation
                // continues the same busy phase.
                canvasProcesando.Visibility = Visibility.Visible;
                lblInfoProcesandoConfirmarAso.Visibility = Visibility.Visible;
                bgWorkerConfirmarAso.RunWorkerAsync();
            }
            else
            {
                oscurecer();
                // respV is still null when DoWork caught an exception before parsing, so this
                // dialog follows the exception dialog that DoWork already showed.
                if (respV == null)
                {
                    WpfApp5.MsgBoxYesNo msgBox = new WpfApp5.MsgBoxYesNo("\nNo ha sido posible registrar la Asociación en el Servidor Web. Por favor, intente nuevamente o contacte al Servicio Técnico", true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
                    // Either answer closes the dialog the same way; the result only chooses
                    // between two identical branches.
                    if (msgBox.ShowDialog().Value == true)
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
                    if (String.IsNullOrEmpty(respV[0]))
                    {

                        WpfApp5.MsgBoxYesNo msgBox = new WpfApp5.MsgBoxYesNo("\nNo ha sido posible registrar la Asociación. Por favor, intente nuevamente o contacte al Servicio Técnico", true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
                        if (msgBox.ShowDialog().Value == true)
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
                        if (respV[0] == "")
                        {

                            WpfApp5.MsgBoxYesNo msgBox = new WpfApp5.MsgBoxYesNo("\nNo ha sido posible registrar la Asociación. Por favor, intente nuevamente o contacte al Servicio Técnico", true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
                            if (msgBox.ShowDialog().Value == true)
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
                            // The service text carries line breaks as the two-character sequences
                            // backslash-r and backslash-n, and they become real control characters
                            // here. For example, a field 2 of "Error\nRetry" written with a
                            // literal backslash displays on two lines.
                            WpfApp5.MsgBoxYesNo msgBox = new WpfApp5.MsgBoxYesNo(respV[1] + "\n" + respV[2].Replace("\\r", "\r").Replace("\\n", "\n"), true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
                            if (msgBox.ShowDialog().Value == true)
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
            aclarar();
            // Cleared so that a later run starts without a stale reply; DoWork resets it as well.
            respV = null;
        }

        /// <summary>
        /// Runs on the worker thread. e.Argument must be a string array of at least eight entries,
        /// which are passed in order to SetAssociation. The flag and respV are reset first so the
        /// completion handler never sees the outcome of an earlier run.
        /// </summary>
        private void bgWorkerSetAsociacion_DoWork(object sender, DoWorkEventArgs e)
        {
            AsociacionRegistrada = false;
            respV = null;
            string[] param = (string[])e.Argument;
            try
            {
                string resp = null;

                // Ambiente selects the service instance; any value other than exactly
                // "Produccion", null included, goes to the test service.
                if (Ambiente == "Produccion")
                {
                    resp = WsAsociacionProd.SetAssociation(param[0], param[1], param[2], param[3], param[4], param[5], param[6], param[7]);
                }
                else
                {
                    resp = WsAsociacionTest.SetAssociation(param[0], param[1], param[2], param[3], param[4], param[5], param[6], param[7]);
                }

                // Doubled pipes are collapsed before splitting, so "1||OK||Listo" becomes
                // "1|OK|Listo" and splits into {"1","OK","Listo"}. A null reply throws here and
                // ends up in the catch below.
                respV = resp.Replace("||", "|").Split('|');
                // Only a first field of exactly "1" counts as registered; "01" or " 1" do not.
                if (respV[0] == "1")
                    AsociacionRegistrada = true;
                else
                    AsociacionRegistrada = false;
            }
            catch (Exception ex)
            {
                // This runs on the worker thread, so the dialog and the panel are handled on the
                // window's own thread.
                Dispatcher.Invoke(() =>
                {
                    // After the dialog closes, the association button handler runs again. DoWork
                    // then returns normally because the exception is handled here, so the
                    // completion handler still runs with AsociacionRegistrada false.
                    oscurecer();
                    WpfApp5.MsgBoxYesNo msgBox = new WpfApp5.MsgBoxYesNo(ex.Message, true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
                    if (msgBox.ShowDialog().Value == true)
                    {
                        aclarar();
                        botonAsociacionOn_Click(this, null);
                    }
                    else
                    {
                        aclarar();
                        botonAsociacionOn_Click(this, null);
                    }
                });
            }
        }

        /// <summary>
        /// Handles the confirmation outcome. Success shows mensaje26 and re-runs the association
        /// button handler; failure shows mensaje23 and leaves the screen as it is. Literal
        /// backslash-n sequences in the language strings become real line breaks.
        /// </summary>
        private void bgWorkerConfirmarAso_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            canvasProcesando.Visibility = Visibility.Hidden;
            lblInfoProcesandoConfirmarAso.Visibility = Visibility.Hidden;
            if (AsociacionConfirmada)
            {
                oscurecer();
                WpfApp5.MsgBoxYesNo msgBox = new WpfApp5.MsgBoxYesNo(Idiomas.Idioma.mensaje26.Replace("\\n", "\n"), true, false, false, Idiomas.Idioma.mensajeAceptar, 3);
                if (msgBox.ShowDialog().Value == true)
                {
                    aclarar();
                    botonAsociacionOn_Click(this, null);
                }
                else
                {
                    aclarar();
                    botonAsociacionOn_Click(this, null);
                }
            }
            else
            {
                oscurecer();
                WpfApp5.MsgBoxYesNo msgBox = new WpfApp5.MsgBoxYesNo(Idiomas.Idioma.mensaje23.Replace("\\n", "\n"), true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
                if (msgBox.ShowDialog().Value == true)
                {
                    aclarar();
                }
                else
                {
                    aclarar();
                }
            }
            aclarar();
        }

        /// <summary>
        /// Calls tZaltenix.confirmar_asociacion on the worker thread. The flag is cleared first, so
        /// a false result or an exception leaves the association reported as not confirmed.
        /// </summary>
        private void bgWorkerConfirmarAso_DoWork(object sender, DoWorkEventArgs e)
        {
            AsociacionConfirmada = false;
            if (tZaltenix.confirmar_asociacion())
            {
                AsociacionConfirmada = true;
            }
            else
            {
                AsociacionConfirmada = false;
            }
        }

        #endregion

        #region PROXY - ETHERNET
        /// <summary>
        /// Valida los datos a ser ingresados para realizar la configuración de la RED PROXY POR ETHERNET en el
        /// equipo.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEnviarConfProxy_Click(object sender, RoutedEventArgs e)
        {
            // Every validator runs rather than stopping at the first failure, so each field shows
            // its own message. The count must reach 4 before the device is touched.
            int validaciones = 0;
            if (validaUsuarioConfProxyEth())
            {
                ++validaciones;
            }
            if (validaClaveConfProxyEth())
            {
                ++validaciones;
            }
            if (validaIPConfProxyEth())
            {
                ++validaciones;
            }
            if (validaPuertoConfProxyEth())
            {
                ++validaciones;
            }
            if (validaciones == 4)
            {
                configurarProxyEthernet();
            }
        }

        /// <summary>
        /// Valida que la ip del DNS se corresponda con el formato XXX.XXX.XXX.XXX
        /// </summary>
        private bool validaIPServidorDNS()
        {
            if (tbIPServidorDNS.Text.Length > 0)
            {
                if (Regex.IsMatch(tbIPServidorDNS.Text, "^[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}$"))
                {
                    contraerBordeVIPServidorDNS();
                    return true;
                }
                else
                {
                    expandirBordeVIPServidorDNS(Idiomas.Idioma.IPNoValida);
                    return false;
                }
            }
            else
            {
                expandirBordeVIPServidorDNS(Idiomas.Idioma.lblMensajeVIPConfProxyEth);
                return false;
            }
        }

        /// <summary>
        /// Collects the address, mask, gateway and DNS fields into one parameter object and hands
        /// it, wrapped in a list, to bgWorkerConfigurarIP so the device call runs off the window's
        /// thread. The fields are copied as typed, and no validator is called here.
        /// </summary>
        private void configurar_IP()
        {
            canvasProcesando.Visibility = Visibility.Visible;
            List<Object> data = new List<Object>();
            ZaltenixClasses.tZaltenixWifiParameters parametros = new ZaltenixClasses.tZaltenixWifiParameters();
            parametros.DnsServerIP = tbIPServidorDNS.Text;
            parametros.GatewayIP = tbIPPuertaEnlaceConfRedEth.Text;
            parametros.IpAddress = tbDireccionConfRedEth.Text;
            parametros.SubnetMask = tbMascaraSrConfRedEth.Text;
            if (radioIpEstatica.IsChecked == true)
                parametros.IPtype = ZaltenixClasses.IP_TYPE.Static;
            // DHCP is tested after static, so it wins if both report checked. If neither is
            // checked, IPtype keeps its initial value.
            if (radioDHCP.IsChecked == true)
                parametros.IPtype = ZaltenixClasses.IP_TYPE.DHCP;

            data.Add(parametros);

            bgWorkerConfigurarIP.RunWorkerAsync(data);
        }


        /// <summary>
        /// Configura el equipo con los datos para navegar en la red proxy por ETHERNET.
        /// </summary>
        private void configurarProxyEthernet()
        {
            // The device call runs on the window's thread, so the wait cursor stays until the
            // result dialog closes. Every path, including an exception, restores the arrow cursor
            // after its dialog.
            this.Cursor = System.Windows.Input.Cursors.Wait;
            try
            {
                // The user name is sent with a leading pipe, so user "proxy1" goes out as
                // "|proxy1"; the password, IP and port are sent as entered.
                if (tZaltenix.configurar_proxy_eth("|" + tbusuarioConfProxy.Text, tbpasswordConfProxy.Password, tbIPConfProxy.Text, tbPuertoConfProxy.Text))
                {
                    oscurecer();
                    WpfApp5.MsgBoxYesNo msgBox = new WpfApp5.MsgBoxYesNo("Configuración y Habilitación de Red Proxy Exitosa !!!", true, false, false, Idiomas.Idioma.mensajeAceptar, 3);
                    if (msgBox.ShowDialog().Value == true)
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
                else
                {
                    oscurecer();
                    WpfApp5.MsgBoxYesNo msgBox = new WpfApp5.MsgBoxYesNo("No ha sido posible completar el proceso de Configuración y Habilitación de la Red Proxy... Intentelo nuevamente.", true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
                    if (msgBox.ShowDialog().Value == true)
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
            catch (Exception ex)
            {
                oscurecer();
                // Shows the full exception text, stack trace included, whereas the association
                // worker shows only the message.
                WpfApp5.MsgBoxYesNo msgBox = new WpfApp5.MsgBoxYesNo(ex.ToString(), true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
                if (msgBox.ShowDialog().Value == true)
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

        /// <summary>
        /// Configura el equipo con los datos de IP para conectarse en la red proxy.
        /// </summary>
        private void configurarRedEthernet()
        {
            // Follows the same pattern as the proxy setup: a synchronous device call under a wait
            // cursor, one dialog for success, failure or exception, and then the arrow cursor.
            this.Cursor = System.Windows.Input.Cursors.Wait;
            try
            {
                // Only the address carries the leading pipe; mask and gateway are passed as typed.
                // The DNS field and the IP type are not part of this call.
                if (tZaltenix.configurar_ip_estatica_eth("|" + tbDireccionConfRedEth.Text, tbMascaraSrConfRedEth.Text, tbIPPuertaEnlaceConfRedEth.Text))
                {
                    oscurecer();
                    WpfApp5.MsgBoxYesNo msgBox = new WpfApp5.MsgBoxYesNo("Configuración de Red Exitosa !!!", true, false, false, Idiomas.Idioma.mensajeAceptar, 3);
                    if (msgBox.ShowDialog().Value == true)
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
                else
                {
                    oscurecer();
                    WpfApp5.MsgBoxYesNo msgBox = new WpfApp5.MsgBoxYesNo("No ha sido posible completar el proceso de Configuración de la Red... Intentelo nuevamente.", true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
                    if (msgBox.ShowDialog().Value == true)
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
            catch (Exception ex)
            {
                oscurecer();
                WpfApp5.MsgBoxYesNo msgBox = new WpfApp5.MsgBoxYesNo(ex.ToString(), true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
                if (msgBox.ShowDialog().Value == true)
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

        /// <summary>
        /// Valida que el usuario de la red proxy ethernet se corresponda con el formato XXX*
        /// </summary>
        private bool validaUsuarioConfProxyEth()
        {
            // Accepts only ASCII letters, digits and spaces, with at least one character. So
            // "proxy user1" passes, while "user_1" or "usuário" fail.
            if (tbusuarioConfProxy.Text.Length > 0)
            {
                if (Regex.IsMatch(tbusuarioConfProxy.Text, "^[a-zA-Z0-9 ]+$"))
                {
                    contraerBordeVUsuarioConfProxyEth();
                    return true;
                }
                else
                {
                    expandirBordeVUsuarioConfProxyEth("Usuario no valido");
                    return false;
                }
            }
            else
            {
                expandirBordeVUsuarioConfProxyEth("Debe especificar el Usuario");
                return false;
            }
        }

        /// <summary>
        /// Valida que el campo de clave de la red proxy ethernet no esté vacío.
        /// </summary>
        private bool validaClaveConfProxyEth()
        {
            // Any non-empty password passes; no pattern is applied.
            if (tbpasswordConfProxy.Password.Length > 0)
            {
                contraerBordeVClaveConfProxyEth();
                return true;
            }
            else
            {
                expandirBordeVClaveConfProxyEth("Debe especificar la Clave");
                return false;
            }
        }

        /// <summary>
        /// Valida que la ip de la red proxy ethernet se corresponda con el formato XXX.XXX.XXX.XXX
        /// </summary>
        private bool validaIPConfProxyEth()
        {
            if (tbIPConfProxy.Text.Length > 0)
            {
                // Uses the same shape-only check as the DNS field: four groups of one to three
                // digits, with no check on each group's value.
                if (Regex.IsMatch(tbIPConfProxy.Text, "^[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}$"))
                {
                    contraerBordeVIPConfProxyEth();
                    return true;
                }
                else
                {
                    expandirBordeVIPConfProxyEth("Formato de IP no válido");
                    return false;
                }
            }
            else
            {
                expandirBordeVIPConfProxyEth("Debe especificar una IP para el Proxy");
                return false;
            }
        }

        /// <summary>
        /// Valida que el puerto de la red proxy ethernet no esté vacío.
        /// </summary>
        private bool validaPuertoConfProxyEth()
        {
            if (tbPuertoConfProxy.Text.Length > 0)
            {
                // Allows digits only, with no range check. So "8080" and "99999" both pass, and
                // "80a" fails.
                if (Regex.IsMatch(tbPuertoConfProxy.Text, "^[0-9]+$"))
                {
                    contraerBordeVPuertoConfProxyEth();
                    return true;
                }
                else
                {
                    expandirBordeVPuertoConfProxyEth("Puerto debe ser Numérico");
                    return false;
                }
            }
            else
            {
                expandirBordeVPuertoConfProxyEth("Debe especificar el Puerto");
                return false;
            }
        }

        /// <summary>
        /// Valida que la ip de la RED ETHERNET se corresponda con el formato XXX.XXX.XXX.XXX
        /// </summary>
        private bool validaIPRedConfProxyEth()
        {
            if (tbDireccionConfRedEth.Text.Length > 0)
            {
                // Uses the same four-group shape check as the other IP fields.
                if (Regex.IsMatch(tbDireccionConfRedEth.Text, "^[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}$"))
                {
                    contraerBordeVIPRedConfProxyEth();
                    return true;
                }
                else
                {
                    expandirBordeVIPRedConfProxyEth("Formato de IP no válido");
                    return false;
                }
            }
            else
            {
                expandirBordeVIPRedConfProxyEth("Debe especificar IP de la Red");
                return false;
            }
        }

        /// <summary>
        /// Valida que la máscara de sub-red de la RED ETHERNET se corresponda con el formato XXX.XXX.XXX.XXX
        /// </summary>
        private bool validaMascaraSubRedConfProxyEth()
        {
            if (tbMascaraSrConfRedEth.Text.Length > 0)
            {
                if (Regex.IsMatch(tbMascaraSrConfRedEth.Text, "^[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}$"))
                {
                    contraerBordeVMascaraSubRedConfProxyEth();
                    return true;
                }
                else
                {
                    expandirBordeVMascaraSubRedConfProxyEth("Máscara no válida");
                    return false;
                }
            }
            else
            {
                expandirBordeVMascaraSubRedConfProxyEth("Debe especificar Máscara de Sub-Red");
                return false;
            }
        }

        /// <summary>
        /// Valida que la ip de la puerta de enlace de la RED ETHERNET se corresponda con el formato XXX.XXX.XXX.XXX
        /// </summary>
        private bool validaIPPuertaEnlaceConfProxyEth()
        {
            if (tbIPPuertaEnlaceConfRedEth.Text.Length > 0)
            {
                // Uses the same four-group shape check for the gateway address.
                if (Regex.IsMatch(tbIPPuertaEnlaceConfRedEth.Text, "^[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}$"))
                {
                    contraerBordeVIPPuertaEnlaceConfProxyEth();
                    return true;
                }
                else
                {
                    expandirBordeVIPPuertaEnlaceConfProxyEth("IP de la P. de Enlace no válida");
                    return false;
                }
            }
            else
            {
                expandirBordeVIPPuertaEnlaceConfProxyEth("Debe especificar IP de la P. de Enlace");
                return false;
            }
        }

        /// <summary>
        /// Maneja animacion de error para el campo Usuario en las secciones de ConfRedProxy
        /// </summary>
        private void contraerBordeVUsuarioConfProxyEth()
        {
            // Clears the message right away, but the border collapses only when its height is
            // exactly 22, the fully expanded value. During an animation the Height getter returns
            // the animated value, so calls made then change the text but start no second
            // animation.
            this.lblMensajeVUsuarioConfProxyEth.Content = "";
            if (this.bordeVUsuarioConfProxyEth.Height == 22d)
            {
                Storyboard storyboard = new Storyboard();
                // FillBehavior.Stop drops the animated value when the storyboard ends. The
                // Completed handler writes 0 as the local value so the border stays collapsed
                // instead of returning to its earlier height.
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation reduceBottom = new DoubleAnimation();
                reduceBottom.From = 22d;
                reduceBottom.To = 0d;
                reduceBottom.Duration = TimeSpan.FromSeconds(0.4);
                reduceBottom.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(reduceBottom, this.bordeVUsuarioConfProxyEth);
                Storyboard.SetTargetProperty(reduceBottom, new PropertyPath("Height"));
                storyboard.Children.Add(reduceBottom);
                storyboard.Completed += delegate
                {
                    this.bordeVUsuarioConfProxyEth.Height = 0d;
                };
                storyboard.Begin();
            }
        }

        /// <summary>
        /// Maneja animacion de error para el campo Clave en las secciones de ConfRedProxy.
        /// </summary>
        private void expandirBordeVClaveConfProxyEth(string mensaje)
        {
            // Expands only from exactly 0, so repeated failures just replace the text and an open
            // border is not animated again.
            this.lblMensajeVClaveConfProxyEth.Content = mensaje;
            if (this.bordeVClaveConfProxyEth.Height == 0d)
            {
                Storyboard storyboard = new Storyboard();
                // As in the collapse, the storyboard releases its value at the end, and Completed
                // fixes the final height of 22 as the local value.
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation aumentaAltura = new DoubleAnimation();
                aumentaAltura.From = 0d;
                aumentaAltura.To = 22d;
                aumentaAltura.Duration = TimeSpan.FromSeconds(0.4);
                aumentaAltura.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(aumentaAltura, this.bordeVClaveConfProxyEth);
                Storyboard.SetTargetProperty(aumentaAltura, new PropertyPath("Height"));
                storyboard.Children.Add(aumentaAltura);
                storyboard.Completed += delegate
                {
                    this.bordeVClaveConfProxyEth.Height = 22d;
                };
                storyboard.Begin();
            }
        }


        /// <summary>
        /// Maneja animacion de error para el campo Clave en las secciones de ConfRedProxy.
        /// </summary>
        private void contraerBordeVClaveConfProxyEth()
        {
            // Mirrors the expand above: it clears the text and animates 22 to 0 over 0.4 seconds,
            // but only from a fully open border.
            this.lblMensajeVClaveConfProxyEth.Content = "";
            if (this.bordeVClaveConfProxyEth.Height == 22d)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation reduceBottom = new DoubleAnimation();
                reduceBottom.From = 22d;
                reduceBottom.To = 0d;
                reduceBottom.Duration = TimeSpan.FromSeconds(0.4);
                reduceBottom.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(reduceBottom, this.bordeVClaveConfProxyEth);
                Storyboard.SetTargetProperty(reduceBottom, new PropertyPath("Height"));
                storyboard.Children.Add(reduceBottom);
                storyboard.Completed += delegate
                {
                    this.bordeVClaveConfProxyEth.Height = 0d;
                };
                storyboard.Begin();
            }
        }

        /// <summary>
        /// Maneja animacion de error para el campo IP en las secciones de ConfRedProxy.
        /// </summary>
        private void expandirBordeVIPConfProxyEth(string mensaje)
        {
            // Runs the same 0 to 22 animation as the password border, applied to the proxy IP
            // border, and replaces only the text when that border is already open.
            this.lblMensajeVIPConfProxyEth.Content = mensaje;
            if (this.bordeVIPConfProxyEth.Height == 0d)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation aumentaAltura = new DoubleAnimation();
                aumentaAltura.From = 0d;
                aumentaAltura.To = 22d;
                aumentaAltura.Duration = TimeSpan.FromSeconds(0.4);
                aumentaAltura.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(aumentaAltura, this.bordeVIPConfProxyEth);
                Storyboard.SetTargetProperty(aumentaAltura, new PropertyPath("Height"));
                storyboard.Children.Add(aumentaAltura);
                storyboard.Completed += delegate
                {
                    this.bordeVIPConfProxyEth.Height = 22d;
                };
                storyboard.Begin();
            }
        }
        #endregion
    }


}
