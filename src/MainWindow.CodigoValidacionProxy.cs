/*
 * Handles part of the main window's configuration screens. It toggles and validates the Wi-Fi
 * password box, and clears the static IP fields or locks them for DHCP. It fills the association
 * dialog with a verification code, an association code and device data, and localizes that dialog
 * and the success panel for the current UI culture. The proxy send button runs four field
 * validators and checks the port state, then hands the proxy settings to bgWorkerConfigurarProxy
 * so the work runs off the UI thread.
 */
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

            // Only the first entry of cbTipoSegAso leaves the password disabled. Any other entry
            // requires a non-empty password: an empty one gets a thick dark red border and an
            // expanded warning, and a filled one gets the normal border back.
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
                }
            }
            else
            {
                // The error styling is reset before the box is disabled, so a warning left from an
                // earlier security type does not stay on a box the user can no longer edit.
                tbRedPassAso.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbRedPassAso.BorderThickness = new Thickness(1);
                contraerBordeValidacion("bordeVClaveRed");
                tbRedPassAso.IsEnabled = false;
            }
        }


        #region Eventos deshabilitar y limpiar Campos de Conf IP

        /// <summary>
        /// Clears the four static IP fields and enables them so the user starts typing from empty
        /// values.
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

        private void radioDHCP_Checked(object sender, RoutedEventArgs e)
        {
            // Collapses the six validation borders first, so no warning stays on fields that
            // become disabled below and can no longer be corrected.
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
            // Finds the target box by swapping the button's name prefix. For example, a button
            // named "botonLimpiaRedSSID" maps to "tbRedSSID". If no element has that name,
            // FindName returns null and the next line throws. The cast also throws if the element
            // found is not a TextBox.
            string nombreTextbox = ((Button)sender).Name.Replace("botonLimpia", "tb");
            TextBox tb = (TextBox)this.FindName(nombreTextbox);
            tb.Text = "";
            tb.Focus();
        }


        #endregion

        #endregion

        #region Asociar
        public void CodigoValidacion(string SerialRec, string MACRec, string SerialMaquinaFRec)
        {
            // Hides any leftover "code required" warning from an earlier attempt before the dialog
            // is filled again.
            contraerBordeVCodigoAso();

            string SerialRecTemp = SerialRec;
            string MACRecTemp = MACRec;
            string SerialMaquinaFRecTemp = SerialMaquinaFRec;
            // Each culture block overwrites the same labels. A culture other than these three
            // leaves whatever text the labels already had.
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
            // The association code is derived from this verification code and a fresh random
            // value, so each call produces a new pair.
            string codVeri = en.GenerarCodigoVerificacion("", MACRecTemp, SerialMaquinaFRecTemp);
            
            RandomKey rk = new RandomKey();
            string code7 = rk.calc_random_hash();
            string codeAsoc = en.GenerarCodigoAsociacion(code7, codVeri);
            char[] caractereV = codVeri.ToCharArray();
            char[] caractereS = code7.ToCharArray();
            string codVerif2 = string.Empty;
            // Interleaves the first characters of codVeri with every character of code7, then
            // appends codVeri from index 5 on. For example, codVeri "VWXYZ123" and code7 "abcde"
            // give "VaWbXcYdZe123". codVeri must be at least as long as code7 and at least five
            // characters, or indexing or Substring throws.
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
            tbCodigoAsociacionPropio.Text = codeAsoc;
        }

        /// <summary>
        /// Collapses the association code warning with a 0.4 second height animation. The animation
        /// runs only when the border is exactly 22 high, so a second call while the border is
        /// collapsed does nothing.
        /// </summary>
        private void contraerBordeVCodigoAso()
        {
            lblMensajeVCodigoAso.Content = "";
            if (bordeVCodigoAso.Height == 22)
            {
                Storyboard StB1 = new Storyboard();
                // FillBehavior.Stop on the storyboard removes the animated value when it ends. The
                // Completed handler then sets the local Height to 0, so the border stays collapsed
                // and the height check above sees 0 on the next call.
                StB1.FillBehavior = FillBehavior.Stop;
                DoubleAnimation daHeight1 = new DoubleAnimation();
                daHeight1.From = 22;
                daHeight1.To = 0;
                daHeight1.Duration = TimeSpan.FromSeconds(0.4);
                daHeight1.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(daHeight1, bordeVCodigoAso);
                Storyboard.SetTargetProperty(daHeight1, new PropertyPath(Border.HeightProperty));
                StB1.Children.Add(daHeight1);
                StB1.Completed += (ss, ee) => { bordeVCodigoAso.Height = 0; };
                StB1.Begin();
            }
        }



        #endregion

        #region Exito

        public void Exito()
        {
            // The border is made visible before alternarBorde runs. Only es-VE and en-US texts are
            // set here; other cultures keep the existing content.
            borderBordeExito.Visibility = Visibility.Visible;
            alternarBorde("borderBordeExito");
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




        #endregion



        #region ConfigurarProxy

        private void btnEnviarConfProxyETH_Click(object sender, RoutedEventArgs e)
        {
            // All four validators are called, with no short-circuit, so each can show its own
            // warning in one pass. The count reaches 4 only when every field passes.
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
                // Element 0 of validarPuertoEstado's result is converted to a bool. The proxy is
                // sent only when that value is true.
                if (Convert.ToBoolean(validarPuertoEstado()[0]))
                {
                    configurar_proxy();
                }
                else
                {
                    // A modal dialog, as in btnEnviarConfigTiemposExtraccion_Click, so that the
                    // answer is read after the user gives it.
                    oscurecer();
                    MsgBoxYesNo mensajeErrorPuerto = new MsgBoxYesNo(Idioma.mensajeErrorConPuertoSerial, true, false, false, Idioma.mensajeAceptar, 2);
                    // Accepting the dialog also closes the configuration panel. Declining it only
                    // removes the darkening, and the user stays on the form.
                    if (mensajeErrorPuerto.ShowDialog() == true)
                    {
                        aclarar();
                        cerrarBordeConfiguracion();
                    }
                    else
                    {
                        aclarar();
                    }
                }
            }
        }

        private void configurar_proxy()
        {
            // The processing overlay is shown before the worker starts, so the user sees progress
            // while the settings are sent in the background.
            canvasProcesando.Visibility = Visibility.Visible;
            List<object> arguments = new List<object>();
            // All control values are read here on the UI thread, because the background worker
            // cannot touch WPF controls.
            string username = tbusuarioConfProxy.Text;
            string password = tbpasswordConfProxy.Password;
            string ip = tbIPConfProxy.Text;
            string port = tbPuertoConfProxy.Text;
            string Habilitado = string.Empty;
            // Encodes the checkbox as "H" when it is checked, and as "D" when it is unchecked or
            // indeterminate.
            if (checkHabilitarProxy.IsChecked == true)
            {
                Habilitado = "H";
            }
            else
            {
                Habilitado = "D";
            }
            // The worker receives a single object, so username, password, IP, port and the flag
            // are told apart only by their position in this list.
            arguments.Add(username);
            arguments.Add(password);
            arguments.Add(ip);
            arguments.Add(port);
            arguments.Add(Habilitado);


            // RunWorkerAsync throws InvalidOperationException if the worker is still busy from an
            // earlier send.
            bgWorkerConfigurarProxy.RunWorkerAsync(arguments);
        }

        #endregion
    }
}
