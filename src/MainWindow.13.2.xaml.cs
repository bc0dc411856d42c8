using ZaltenixClasses;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using WpfApp5.Idiomas;

namespace WpfApp5
{
    /// <summary>
    /// Lógica de interacción para MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

        #region ConfigurarIP


        private void SetCampoPassWifi()
        {

            // Any security type other than the first entry requires a password. An empty password
            // gets a thick dark-red border and the message under the field, while the first entry
            // clears both and disables the box.
            if (cbTipoSegAso.SelectedIndex != 0)
            {
                tbRedPassAso.IsEnabled = true;

                if (tbRedPassAso.Password.Length > 0)
                {
                    // Restores the normal thin grey border.
                    tbRedPassAso.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                    tbRedPassAso.BorderThickness = new Thickness(1);
                    contraerBordeVSerialMaquina("bordeVClaveRed");                    
                }
                else
                {
                    tbRedPassAso.BorderBrush = Brushes.DarkRed;
                    tbRedPassAso.BorderThickness = new Thickness(2);
                    expandirBordeValidacion("bordeVClaveRed");
                    tbRedPassAso.IsEnabled = false;
                }
            }
            else
            {
                tbRedPassAso.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbRedPassAso.BorderThickness = new Thickness(1);
                contraerBordeVSerialMaquina("bordeVClaveRed");
                tbRedPassAso.IsEnabled = false;
            }
        }

        private void botonlimpiaUsuarioPag_Click(object sender, RoutedEventArgs e)
        {
            tbUsuarioPag.Text = "";
            tbUsuarioPag.Focus();
        }

        private void botonlimpiaPassPag_Click(object sender, RoutedEventArgs e)
        {
            tbPassPag.Password = "";
            tbPassPag.Focus();
        }


        private void btnEnvLect_ConfWifi_Click(object sender, RoutedEventArgs e)
        {
            // Element 0 of validarPuertoEstado's result is read as the port's open state. Reading
            // starts only when it is true.
            if (Convert.ToBoolean(validarPuertoEstado()[0]))
            {
                lecturaConsultasVariasDirecto(2000);
            }
            else
            {
                MsgBoxYesNo(Idioma.mensajeErrorConPuertoSerial, true, false, false, Idioma.mensajeAceptar, 2);
                if (respuestaVentanaInfo == true)
                {
                    aclarar();
                }
            }
        }

        #region Eventos deshabilitar y limpiar Campos de Conf IP

        /// <summary>
        /// Static addressing: the fields are cleared and opened for manual entry.
        /// </summary>
        private void radioIpEstatica_Checked(object sender, RoutedEventArgs e)
        {
            tbDireccionConfRedEth.Text = string.Empty;
            tbMascaraSrConfRedEth.Text = string.Empty;
            tbIPPuertaEnlaceConfRedEth.Text = string.Empty;
            tbIPServidorDNS.Text = string.Empty;
            tbDireccionConfRedEth.IsEnabled = true;
            tbMascaraSrConfRedEth.IsEnabled = true;
            tbIPPuertaEnlaceConfRedEth.IsEnabled = true;
            tbIPServidorDNS.IsEnabled = true;
        }

        /// <summary>
        /// Collapses all validation messages first, so no error stays visible under fields that
        /// become empty and disabled.
        /// </summary>
        private void radioDHCP_Checked(object sender, RoutedEventArgs e)
        {
            contraerBordeVIPConfProxyEth();
            contraerBordeVIPPuertaEnlaceConfProxyEth();
            contraerBordeVIPRedConfProxyEth();
            contraerBordeVIPServidorDNS();
            contraerBordeVMascaraSubRedConfProxyEth();
            contraerBordeVPuertoConfProxyEth();
            tbDireccionConfRedEth.Text = string.Empty;
            tbMascaraSrConfRedEth.Text = string.Empty;
            tbIPPuertaEnlaceConfRedEth.Text = string.Empty;
            tbIPServidorDNS.Text = string.Empty;
            tbDireccionConfRedEth.IsEnabled = false;
            tbMascaraSrConfRedEth.IsEnabled = false;
            tbIPPuertaEnlaceConfRedEth.IsEnabled = false;
            tbIPServidorDNS.IsEnabled = false;
        }



        private void botonLimpiarCamposAsociacion_Click(object sender, RoutedEventArgs e)
        {
            // Relies on naming: a button "botonLimpiaX" clears the element "tbX", and Replace
            // changes every occurrence of "botonLimpia". If no element has the derived name,
            // FindName returns null and the next line throws. This handler needs a TextBox target,
            // and the one below needs a PasswordBox.
            string nombreTextbox = ((Button)sender).Name.Replace("botonLimpia", "tb");
            TextBox tb = (TextBox)this.FindName(nombreTextbox);
            tb.Text = "";
            tb.Focus();
        }


        private void botonLimpiarCamposAsociacionClaves_Click(object sender, RoutedEventArgs e)
        {
            string nombreTextbox = ((Button)sender).Name.Replace("botonLimpia", "tb");
            PasswordBox tb = (PasswordBox)this.FindName(nombreTextbox);
            tb.Password = "";
            tb.Focus();
        }
        #endregion
        /// <summary>
        /// Runs on a worker thread, and e.Result is set only when the port is open.
        /// </summary>
        private void bgWorkerConfigurarIP_DoWork(object sender, DoWorkEventArgs e)
        {
            var arguments = e.Argument as List<object>;
            tZaltenixWifiParameters wifiParameters = (tZaltenixWifiParameters)arguments[0];
            if (tZaltenix.isPortOpen)
            {
                bool resultado = true;
                // The state is set to ESPERA before the device call, so it holds even when the
                // call throws.
                tEstadoAsoc = EDO_ASOC.ESPERA;
                try
                {
                    resultado = tZaltenix.configurar_parametros_red_wifi(wifiParameters);

                    e.Result = resultado;
                }
                catch (Exception)
                {

                    e.Result = "";
                    // The exception ends the worker, and BackgroundWorker passes it to
                    // RunWorkerCompleted as e.Error, with Idioma.mensaje8 as its message.
                    throw new InvalidOperationException(Idioma.mensaje8);
                }
            }
        }

        private void bgWorkerConfigurarIP_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The result is true only when configurar_parametros_red_wifi reported success.
            // Replacing "\\n" turns escaped newlines in the resource text into real line breaks.
            if ((bool)e.Result == true)
            {
                oscurecer();
                MsgBoxYesNo(Idioma.mensaje26.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 3);
                if (respuestaVentanaInfo == true)
                {
                    aclarar();
                }
                else
                {   aclarar();
                }
            }
            else
            {
                oscurecer();                    
                MsgBoxYesNo(Idioma.mensaje12.ToString().Replace("\\n","\n"), true, false, false, Idioma.mensajeAceptar, 2);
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
        #endregion

        #region Asociar
        public void CodigoValidacion(string SerialRec, string MACRec, string SerialMaquinaFRec)
        {
            contraerBordeVCodigoAso();

            string SerialRecTemp = SerialRec;
            string MACRecTemp = MACRec;
            string SerialMaquinaFRecTemp = SerialMaquinaFRec;
            // Only es-VE, en-US and fr-FR get texts here, and any other UI culture keeps the
            // labels as they are. The fr-FR branch leaves the serial and MAC labels untouched, so
            // they keep whatever text they had before.
            if (Thread.CurrentThread.CurrentUICulture.ToString() == "es-VE")
            {
                lblTituloVentanaCodigoValidacion.Content = "ASOCIAR";
                btnContinuar.Content = "Asociar";
                btnCancelar.Content = "Cancelar";
                lblCodigoVerificacion.Content = "Código de Verificación:";
                lblCodigoAsociacion.Content = "Código de Asociación:";
                lblMensajeVCodigoAso.Content = "Código de Asociación Requerido";
                lblMensajeValidacionCodigo.Content = "PARA CONTINUAR INCLUYA EL CÓDIGO DE ASOCIACIÓN";
                btnCopiarCVerifPortapapeles.Content = "Copiar";
                lblSerialDisp.Content = "Serial del Disp. de Transmisión:";
                lblMacDisp.Content = "M.A.C. del Disp. de Transmisión:";
                lblSerialMaquinaFiscal.Content = "Serial de la Máquina Fiscal:";

            }
            if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
            {
                lblTituloVentanaCodigoValidacion.Content = "ASSOCIATE";
                btnContinuar.Content = "Associate";
                btnCancelar.Content = "Cancel";
                lblCodigoVerificacion.Content = "Verification code:";
                lblCodigoAsociacion.Content = "Association Code:";
                lblMensajeVCodigoAso.Content = "Association Code Required";
                lblMensajeValidacionCodigo.Content = "TO CONTINUE INCLUDE THE ASSOCIATION CODE";
                btnCopiarCVerifPortapapeles.Content = "Copy";
                lblSerialDisp.Content = "Serial of the Dev. of Transmission:";
                lblMacDisp.Content = "M.A.C. of the Dev. of Transmission:";
                lblSerialMaquinaFiscal.Content = "Fiscal Machine Serial:";

            }
            if (Thread.CurrentThread.CurrentUICulture.ToString() == "fr-FR")
            {
                lblTituloVentanaCodigoValidacion.Content = "ASSOCIÉ";
                btnContinuar.Content = "Associé";
                btnCancelar.Content = "Annuler";
                lblCodigoVerificacion.Content = "Code de vérification:";
                lblCodigoAsociacion.Content = "Code d'association:";
                lblMensajeVCodigoAso.Content = "Code d'association requis";
                lblMensajeValidacionCodigo.Content = "POUR CONTINUER À INCLURE LE CODE DE L'ASSOCIATION";
                btnCopiarCVerifPortapapeles.Content = "Copier";
            }

            EncryptionKey en = new EncryptionKey();
            // The verification code is built from the MAC and the fiscal machine serial, with the
            // first argument passed empty. The device serial is only displayed.
            string codVeri = en.GenerarCodigoVerificacion("", MACRecTemp, SerialMaquinaFRecTemp);
            
            RandomKey rk = new RandomKey();
            // code7 goes into both the shown verification code and the expected association code,
            // so within one call the two always come from the same value. Each call replaces both,
            // so an association code obtained for an earlier display stops matching once
            // calc_random_hash returns a different value.
            string code7 = rk.calc_random_hash();
            string codeAsoc = en.GenerarCodigoAsociacion(code7, codVeri);
            char[] caractereV = codVeri.ToCharArray();
            char[] caractereS = code7.ToCharArray();
            string codVerif2 = string.Empty;
            // Interleaves the two codes: character i of codVeri, then character i of code7, for as
            // many characters as code7 has. codVeri must be at least as long as code7 and at least
            // five characters long, or the indexing here or Substring(5) below throws.
            // Substring(5) always resumes at index 5, so every character of codVeri appears
            // exactly once only when code7 has five characters. With codVeri "ABCDEFGH" and code7
            // "vwxyz", the loop gives "AvBwCxDyEz" and the next step appends "FGH", giving
            // "AvBwCxDyEzFGH".
            for (int i = 0; i < caractereS.Length; i++)
            {
                codVerif2 += caractereV[i].ToString();
                codVerif2 += caractereS[i].ToString();
            }
            codVerif2 += codVeri.Substring(5);
            tbCodigoVerificacion.Text = codVerif2;
            tbVerificacionSerialDispositivo.Text = SerialRecTemp;
            tbVerificacionMACDispositivo.Text = MACRecTemp;
            tbVerificacionSerialMaquinaFiscal.Text = SerialMaquinaFRecTemp;
            // The expected association code is held in this text box, and btnContinuar_Click
            // compares the user's entry against it.
            tbCodigoAsociacionPropio.Text = codeAsoc;
        }

        private bool validaCodigoAso()
        {
            if (tbCodigoAso.Text.Length > 0)
            {
                // The pattern is anchored only at the end. Any text whose last nine characters are
                // letters or digits passes, including longer text, and the exact comparison in
                // btnContinuar_Click then decides.
                if (System.Text.RegularExpressions.Regex.IsMatch(tbCodigoAso.Text, @"[A-Za-z0-9]{9}$"))
                {
                    contraerBordeVCodigoAso();
                    return true;
                }
                else
                {
                    expandirBordeVCodigoAso(Idioma.lblMensajeVCodigoAso2.ToString().Replace("\\n", "\n"));
                    return false;
                }
            }
            else
            {
                expandirBordeVCodigoAso(Idioma.lblMensajeVCodigoAso1.ToString().Replace("\\n", "\n"));
                return false;
            }
        }

        private void contraerBordeVCodigoAso()
        {
            lblMensajeVCodigoAso.Content = "";
            // Height is tested against the exact end values. A call while an animation is running,
            // with height between 0 and 22, only updates the label and starts no second animation.
            if (bordeVCodigoAso.Height == 22)
            {
                Storyboard StB1 = new Storyboard();
                StB1.FillBehavior = FillBehavior.Stop;
                DoubleAnimation daHeight1 = new DoubleAnimation();
                daHeight1.From = 22;
                daHeight1.To = 0;
                daHeight1.Duration = TimeSpan.FromSeconds(0.4);
                daHeight1.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(daHeight1, bordeVCodigoAso);
                Storyboard.SetTargetProperty(daHeight1, new PropertyPath(Border.HeightProperty));
                StB1.Children.Add(daHeight1);
                // The storyboard stops at completion and drops its animated value, so the local
                // Height is set to the end value here. Without this the border would snap back to
                // its earlier height.
                StB1.Completed += (ss, ee) => { bordeVCodigoAso.Height = 0; };
                StB1.Begin();
            }
        }

        private void expandirBordeVCodigoAso(string mensaje)
        {
            lblMensajeVCodigoAso.Content = mensaje;
            if (bordeVCodigoAso.Height == 0)
            {
                
                Storyboard StB1 = new Storyboard();
                StB1.FillBehavior = FillBehavior.Stop;
                DoubleAnimation daHeight1 = new DoubleAnimation();
                daHeight1.From = 0;
                daHeight1.To = 22;
                daHeight1.Duration = TimeSpan.FromSeconds(0.4);
                daHeight1.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(daHeight1, bordeVCodigoAso);
                Storyboard.SetTargetProperty(daHeight1, new PropertyPath(Border.HeightProperty));
                StB1.Children.Add(daHeight1);
                StB1.Completed += (ss, ee) => { bordeVCodigoAso.Height = 22; };
                StB1.Begin();
            }
        }



        private void btnContinuar_Click(object sender, RoutedEventArgs e)
        {
            bool codigoAso = false;
            if (validaCodigoAso())
            {
                // String == is ordinal, so letter case must match exactly.
                if (tbCodigoAsociacionPropio.Text == tbCodigoAso.Text)
                {
                    codigoAso = true;
                }
                else
                {                    
                    oscurecer();
                    MsgBoxYesNo(Idioma.mensajeCodigoAsociacionErrado.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar,2);                                       
                    if (respuestaVentanaInfo == true)
                    {
                        aclarar();
                    }
                    else
                    {
                        aclarar();
                    }
                    // The field also gets its mismatch message, so the reason stays visible after
                    // the overlay closes.
                    expandirBordeVCodigoAso(Idioma.lblMensajeVCodigoAsoComparacionErrado);
                    codigoAso = false;
                }
            }
            else
            {
                codigoAso = false;
            }
            if (codigoAso == true)
            {
                // Passed by position in the order user, password, MAC.
                List<object> arguments = new List<object>();
                string USER_BRANEVIO_temp = tbUser_BRANEVIO.Text.ToString();
                string PASS_BRANEVIO_temp = tbPassword_BRANEVIO.Text.ToString();
                string MAC_BRANEVIO_temp = tbMAC_Dispositivo.Text.ToString();
                arguments.Add(USER_BRANEVIO_temp);
                arguments.Add(PASS_BRANEVIO_temp);
                arguments.Add(MAC_BRANEVIO_temp);
                // The association panel is hidden before the worker starts, so Associate cannot be
                // pressed again while it runs.
                borderBordeCodigoAsociacion.Visibility = Visibility.Collapsed;
                canvasProcesando.Visibility = Visibility.Visible;
                bgWorkerConfirmarAso.RunWorkerAsync(arguments);
            }

        }

        private void btnCancelar_Click(object sender, RoutedEventArgs e)
        {
            contraerBordeVCodigoAso();
            borderBordeCodigoAsociacion.Visibility = Visibility.Collapsed;
            aclarar();
        }

        private void btnCopiarCVerifPortapapeles_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(tbCodigoVerificacion.Text);
        }

        private void btnCopiarMACPortapapeles_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(tbVerificacionMACDispositivo.Text);   
        }

        private void btnCopiarSerialPortapapeles_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(tbVerificacionSerialDispositivo.Text); 
        }

        private void btnCopiarSerialMaquinaFiscalPortapapeles_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(tbVerificacionSerialMaquinaFiscal.Text);
        }

        #endregion

        #region Exito

        /// <summary>
        /// Only es-VE and en-US set texts, and other cultures keep the existing ones. This also
        /// renames btnContinuar on the association panel.
        /// </summary>
        public void Exito()
        {
            borderBordeExito.Visibility = Visibility.Visible;
            toogleBorde2("borderBordeExito");
            if (Thread.CurrentThread.CurrentUICulture.ToString() == "es-VE")
            {   
                lblTituloVentanaExito.Content = "CONFIRMACIÓN";
                btnContinuar.Content = "Continuar";
                lblMensajeExito1.Content = "El Proceso de Asociación se ha completado Exitosamente !!!";
                lblMensajeExito2.Content = "La Conexión sera cerrada para continuar con las operaciones";
                lblMensajeExito3.Content = "Si desea realizar una operación adicional, establezca la conexión nuevamente en modo 'Configuración'";
                btnContinuarExito.Content = "Continuar";
            }
            if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
            {                
                lblTituloVentanaExito.Content = "CONFIRMATION";
                btnContinuar.Content = "Continue";
                lblMensajeExito1.Content = "The Association Process has been successfully completed !!!";
                lblMensajeExito2.Content = "The Connection will be closed to continue operations";
                lblMensajeExito3.Content = "If you wish to perform an additional operation, establish the connection again in 'Configuration' mode";
                btnContinuarExito.Content = "Continue";
            }
        }

        private void btnContinuarExito_Click(object sender, RoutedEventArgs e)
        {
            toogleBorde2("borderBordeExito");
            borderBordeExito.Visibility = Visibility.Collapsed;
            // Both buttons close the success dialog by disconnecting, passing null as the event
            // arguments.
            botonDesconectar_Click(this, null);
        }

        private void btnCancelarExito_Click(object sender, RoutedEventArgs e)
        {
            toogleBorde2("borderBordeExito");
            borderBordeExito.Visibility = Visibility.Collapsed;
            botonDesconectar_Click(this, null);
        }




        /// <summary>
        /// Shows the in-window message overlay and returns at once without waiting for a button.
        /// respuestaVentanaInfo is reset to false here and set to true only by btnSi2_Click. icono
        /// picks the image and title: 0 information, 1 alert, 2 error, 3 success with the
        /// information title. Any other value leaves the previous images and title.
        /// </summary>
        public void MsgBoxYesNo(string mensaje, bool muestraSi = true, bool muestraNo = true, bool muestraCancelar = true, string mensajeSi = "Si", int icono = 0, int procAsoc = 0)
        {
            respuestaVentanaInfo = false;
            borderBordeMsgBoxYesNo.Visibility = Visibility.Visible;
            toogleBorde2("borderBordeMsgBoxYesNo");
            if (Thread.CurrentThread.CurrentUICulture.ToString() == "es-VE")
            {
                // Under es-VE only "Si", "Aceptar" and "Continuar" are recognised, and anything
                // else shows "Si". Under en-US the recognised texts are English and the fallback
                // is "Yes". In any other culture the button keeps its previous caption.
                switch (mensajeSi)
                {
                    case "Si":
                        btnSi2.Content = "Si";
                        break;
                    case "Aceptar":
                        btnSi2.Content = "Aceptar";
                        break;
                    case "Continuar":
                        btnSi2.Content = "Continuar";
                        break;
                    default:
                        btnSi2.Content = "Si";
                        break;
                }  
                btnCancelar2.Content = "Cancelar";
            }
            if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
            {
                switch (mensajeSi)
                {
                    case "Yes":
                        btnSi2.Content = "Yes";
                        break;
                    case "To Accept":
                        btnSi2.Content = "To Accept";
                        break;
                    case "Continue":
                        btnSi2.Content = "Continue";
                        break;
                    default:
                        btnSi2.Content = "Yes";
                        break;
                }  
                btnCancelar2.Content = "Cancel";
            }

            txtMensaje.Text = mensaje;
            switch (icono)
            {
                case 0: imgIconInfo.Visibility = Visibility.Visible;
                    imgIconAlert.Visibility = Visibility.Collapsed; imgIconError.Visibility = Visibility.Collapsed;
                    imgIconExito.Visibility = Visibility.Collapsed; lblTituloVentanaMensajes.Content = Idioma.mensajeInformacion; break;
                case 1: imgIconInfo.Visibility = Visibility.Collapsed;
                    imgIconAlert.Visibility = Visibility.Visible; imgIconError.Visibility = Visibility.Collapsed;
                    imgIconExito.Visibility = Visibility.Collapsed; lblTituloVentanaMensajes.Content = Idioma.mensajeAlerta; break;
                case 2: imgIconInfo.Visibility = Visibility.Collapsed;
                    imgIconAlert.Visibility = Visibility.Collapsed; imgIconError.Visibility = Visibility.Visible;
                    imgIconExito.Visibility = Visibility.Collapsed; lblTituloVentanaMensajes.Content = Idioma.mensajeError; break;
                case 3: imgIconInfo.Visibility = Visibility.Collapsed;
                    imgIconAlert.Visibility = Visibility.Collapsed; imgIconError.Visibility = Visibility.Collapsed;
                    imgIconExito.Visibility = Visibility.Visible; lblTituloVentanaMensajes.Content = Idioma.mensajeInformacion; break;
            }

            if (muestraSi)
            {
                btnSi2.Visibility = Visibility.Visible;
            }
            else
            {
                btnSi2.Visibility = Visibility.Collapsed;
            }
            if (muestraNo)
            {
                btnNo2.Visibility = Visibility.Visible;
            }
            else
            {
                btnNo2.Visibility = Visibility.Collapsed;
            }
            if (muestraCancelar)
            {
                btnCancelar2.Visibility = Visibility.Visible;
            }
            else
            {
                btnCancelar2.Visibility = Visibility.Collapsed;
            }
        }

        private void btnSi2_Click(object sender, RoutedEventArgs e)
        {
            respuestaVentanaInfo = true;
            double alturaVentana = bordeAsociacion.ActualHeight;
            toogleBorde2("borderBordeMsgBoxYesNo");
            borderBordeMsgBoxYesNo.Visibility = Visibility.Collapsed;

        }

        private void btnNo2_Click(object sender, RoutedEventArgs e)
        {
            respuestaVentanaInfo = false;
            toogleBorde2("borderBordeMsgBoxYesNo");
            borderBordeMsgBoxYesNo.Visibility = Visibility.Collapsed;
        }

        private void btnCancelar2_Click(object sender, RoutedEventArgs e)
        {
            respuestaVentanaInfo = false;
            toogleBorde2("borderBordeMsgBoxYesNo");
            borderBordeMsgBoxYesNo.Visibility = Visibility.Collapsed;
        }

        #endregion



        #region ConfigurarProxy

        private void btnEnviarConfProxyETH_Click(object sender, RoutedEventArgs e)
        {
            // Every validator runs even when an earlier one failed, so each invalid field shows
            // its own message at once. All four must pass.
            int valido = 0;
            if (validaUsuarioConfProxyEth())
            {
                valido++;
            }
            if (validaClaveConfProxyEth())
            {
                valido++;
            }
            if (validaIPConfProxyEth())
            {
                valido++;
            }
            if (validaPuertoConfProxyEth())
            {
                valido++;
            }
            if (valido == 4)
            {
                // Element 0 of validarPuertoEstado's result is read as the port's open state.
                if (Convert.ToBoolean(validarPuertoEstado()[0]))
                {
                    configurar_proxy();
                }
                else
                {
                    MsgBoxYesNo(Idioma.mensajeErrorConPuertoSerial, true, false, false, Idioma.mensajeAceptar,2);
                    if (respuestaVentanaInfo == true)
                    {
                        aclarar();
                        cerrarBordeConfiguracion();
                    }
                }
            }
        }

        private void configurar_proxy()
        {
            canvasProcesando.Visibility = Visibility.Visible;
            List<object> arguments = new List<object>();
            string username = tbusuarioConfProxy.Text;
            string password = tbpasswordConfProxy.Password;
            string ip = tbIPConfProxy.Text;
            string port = tbPuertoConfProxy.Text;
            string Habilitado = string.Empty;
            // The proxy state is sent as "H" when the box is checked and "D" otherwise.
            if (checkHabilitarProxy.IsChecked == true)
            {
                Habilitado = "H";
            }
            else
            {
                Habilitado = "D";
            }
            // The worker reads these back by position: username, password, ip, port, state.
            // Changing this order means changing bgWorkerConfigurarProxy_DoWork too.
            arguments.Add(username);
            arguments.Add(password);
            arguments.Add(ip);
            arguments.Add(port);
            arguments.Add(Habilitado);


            bgWorkerConfigurarProxy.RunWorkerAsync(arguments);
        }
        #region Eventos deshabilitar y limpiar Campos de Conf IP

       

        private void contraerBordeVIPServidorDNS()
        {
            lblMensajeVIPServidorDNS.Content = "";
            if (bordeVIPServidorDNS.Height == 22)
            {
                Storyboard StB1 = new Storyboard();
                StB1.FillBehavior = FillBehavior.Stop;
                DoubleAnimation daHeight1 = new DoubleAnimation();
                daHeight1.From = 22;
                daHeight1.To = 0;
                daHeight1.Duration = TimeSpan.FromSeconds(0.4);
                daHeight1.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(daHeight1, bordeVIPServidorDNS);
                Storyboard.SetTargetProperty(daHeight1, new PropertyPath(Border.HeightProperty));
                StB1.Children.Add(daHeight1);
                StB1.Completed += (ss, ee) => { bordeVIPServidorDNS.Height = 0; };
                StB1.Begin();
            }
        }

        private void expandirBordeVIPServidorDNS(string mensaje)
        {
            lblMensajeVIPServidorDNS.Content = mensaje;
            if (bordeVIPServidorDNS.Height == 0)
            {

                Storyboard StB1 = new Storyboard();
                StB1.FillBehavior = FillBehavior.Stop;
                DoubleAnimation daHeight1 = new DoubleAnimation();
                daHeight1.From = 0;
                daHeight1.To = 22;
                daHeight1.Duration = TimeSpan.FromSeconds(0.4);
                daHeight1.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(daHeight1, bordeVIPServidorDNS);
                Storyboard.SetTargetProperty(daHeight1, new PropertyPath(Border.HeightProperty));
                StB1.Children.Add(daHeight1);
                StB1.Completed += (ss, ee) => { bordeVIPServidorDNS.Height = 22; };
                StB1.Begin();
            }
        }
        #endregion
        private void btnCerrar2_Click(object sender, RoutedEventArgs e)
        {
            respuestaVentanaInfo = false;
            toogleBorde2("borderBordeMsgBoxYesNo");
            borderBordeMsgBoxYesNo.Visibility = Visibility.Collapsed;
        }

        private void bgWorkerConfigurarProxy_DoWork(object sender, DoWorkEventArgs e)
        {
            var arguments = e.Argument as List<object>;

            string username = (string)arguments[0];
            string password = (string)arguments[1];
            string ip = (string)arguments[2];
            string port = (string)arguments[3];
            string Habilitado = (string)arguments[4];

            if (tZaltenix.isPortOpen)
            {
                bool resultado = true;

                tEstadoAsoc = EDO_ASOC.ESPERA;
                try
                {
                    // confg_proxy takes the state flag first, ahead of the credentials and
                    // address.
                    resultado = tZaltenix.confg_proxy(Habilitado, username, password, ip, port);

                    e.Result = resultado;
                }
                catch (Exception)
                {

                    e.Result = "";
                    throw new InvalidOperationException(Idioma.mensaje8);
                }
            }
        }

        /// <summary>
        /// Same outcome handling as the Wi-Fi worker: success shows mensaje26 with the success
        /// icon, and failure shows mensaje12 with the error icon.
        /// </summary>
        private void bgWorkerConfigurarProxy_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if ((bool)e.Result == true)
            {
                oscurecer();                
                MsgBoxYesNo(Idioma.mensaje26.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar,3);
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
                MsgBoxYesNo(Idioma.mensaje12.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar,2);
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

        #endregion
    }
}
