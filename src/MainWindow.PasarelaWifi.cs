/*
 * Handles part of the main window's Wi-Fi and association screens: resetting the page user
 * settings on the device, sending Wi-Fi network parameters through a background worker, checking
 * an association code before starting the association worker, copying verification values to the
 * clipboard, and showing an in-window message box. Panels open and close by animating a Border's
 * Height. alternarBorde toggles a border between 0 and the main grid's height, and
 * expandirBordeVCodigoAso opens its border to a fixed 22. MsgBoxYesNo only shows the box and
 * returns; the answer is stored in respuestaVentanaInfo when one of its buttons is clicked. Device
 * calls go through tZaltenix, and their result chooses between a success message and an error
 * message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using WpfApp5.Idiomas;
using W1 = System.Windows;

namespace WpfApp5
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Clears both credential fields and their borders first, then asks tZaltenix to reset the
        /// page user configuration. A true result shows mensaje15 with icon 3, and a false result
        /// shows the generic error with icon 2.
        /// </summary>
        private void botonReestablecerUsuarioPaginaWeb_Click(object sender, RoutedEventArgs e)
        {
            Cursor = Cursors.Wait;
            try
            {
                tbUsuarioPag.Text = "";
                // Each field is reset the same way: its text is emptied, its border brush and a
                // 1-pixel thickness are set, and its bordeV border is collapsed through
                // contraerBordeValidacion.
                tbUsuarioPag.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbUsuarioPag.BorderThickness = new Thickness(1.0);
                contraerBordeValidacion("bordeVUsuarioPag");
                tbPassPag.Password = "";
                tbPassPag.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbPassPag.BorderThickness = new Thickness(1.0);
                contraerBordeValidacion("bordeVClaveUsuarioPag");
                // Any exception from the device call or from the steps above is caught below and
                // shown as the same error message as a false result.
                if (tZaltenix.reiniciar_conf_user_pag())
                {
                    oscurecer();
                    // Replace turns literal backslash-n pairs in the resource text into real line
                    // breaks. The flags show only the accept button, and icon 3 selects the
                    // success image with the information title.
                    MsgBoxYesNo(Idioma.mensaje15.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 3, 0);
                    if (respuestaVentanaInfo)
                    {
                        aclarar();
                        return;
                    }
                    aclarar();
                }
                else
                {
                    oscurecer();
                    MsgBoxYesNo(Idioma.errorNoCompletarSolicitud.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2, 0);
                    if (respuestaVentanaInfo)
                    {
                        aclarar();
                        return;
                    }
                    aclarar();
                }

            }
            catch (Exception)
            {
                oscurecer();
                MsgBoxYesNo(Idioma.errorNoCompletarSolicitud.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2, 0);
                if (respuestaVentanaInfo)
                {
                    aclarar();
                    return;
                }
                aclarar();
            }
        }



        /// <summary>
        /// Toggles a named Border by animating its Height over 0.4 s. A Height of exactly 0 opens
        /// it to gridPrincipal.ActualHeight, and any other height closes it to 0. For example, with
        /// the grid at 600, a closed border animates from 0 to 600 and then keeps Height 600.
        /// FindName must return a Border, or the cast throws; a name that is not found gives null,
        /// and the Height read then throws.
        /// </summary>
        private void alternarBorde(string nombre)
        {
            double from = 0;
            double to = 0;
            Border campo = (System.Windows.Controls.Border)FindName(nombre);
            if (campo.Height == 0)
            {
                from = 0;
                to = gridPrincipal.ActualHeight;
            }
            else
            {
                from = gridPrincipal.ActualHeight;
                to = 0;
            }

            var storyboard = new Storyboard();
            // The storyboard drops its animated value when it ends, so the Completed handler
            // writes the final height as a local value; without it the border would return to its
            // old height.
            storyboard.FillBehavior = FillBehavior.Stop;
            var da = new DoubleAnimation();
            da.From = from;
            da.To = to;
            da.Duration = TimeSpan.FromSeconds(0.4);
            da.FillBehavior = FillBehavior.HoldEnd;
            Storyboard.SetTarget(da, campo);
            Storyboard.SetTargetProperty(da, new PropertyPath(Panel.HeightProperty));
            storyboard.Children.Add(da);
            storyboard.Completed += (ss, ee) =>
            {
                // The next toggle reads its direction from this stored Height, which changes only
                // here, after the animation has finished.
                campo.Height = to;
            };
            storyboard.Begin();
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

            // validarPuertoEstado returns a collection whose first element is converted to bool.
            // Only a true value starts the direct read with the argument 2000.
            if (Convert.ToBoolean(validarPuertoEstado()[0]) == true)
            {
                lecturaConsultasVariasDirecto(2000);
            }
            else
            {
                // The port error uses icon 2 and shows only the accept button.
                MsgBoxYesNo(Idioma.mensajeErrorConPuertoSerial, true, false, false, Idioma.mensajeAceptar, 2, 0);
                if (respuestaVentanaInfo)
                {
                    aclarar();
                    return;
                }

            }

        }




        /// <summary>
        /// Several clear buttons share this handler. It finds the target PasswordBox by replacing
        /// "botonLimpia" in the button's name with "tb", so "botonLimpiaClave" clears "tbClave". A
        /// target that is not a PasswordBox makes the cast throw, and a name that is not found
        /// leaves campo null.
        /// </summary>
        private void botonLimpiarCamposAsociacionClaves_Click(object sender, RoutedEventArgs e)
        {
            string tbname = ((Button)sender).Name.Replace("botonLimpia", "tb");
            PasswordBox campo = (System.Windows.Controls.PasswordBox)FindName(tbname);
            campo.Password = "";
            campo.Focus();
        }

        /// <summary>
        /// Runs on the worker thread. When the port is not open, nothing is done and e.Result stays
        /// null, which the completed handler treats as a failure. Otherwise the association state
        /// is set to ESPERA before the parameters are sent.
        /// </summary>
        private void bgWorkerConfigurarIP_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument must be a List<object> with a tZaltenixWifiParameters at index 0. Any
            // other argument throws here, inside the worker, and arrives as e.Error.
            ZaltenixClasses.tZaltenixWifiParameters parametros = (ZaltenixClasses.tZaltenixWifiParameters)(e.Argument as List<object>)[0];
            if (tZaltenix.isPortOpen == true)
            {
                bool retornado = true;
                tEstadoAsoc = MainWindow.EDO_ASOC.ESPERA;
                try
                {
                    // The device call's bool becomes e.Result, so false reaches the completed
                    // handler as a failure without any exception.
                    retornado = tZaltenix.configurar_parametros_red_wifi(parametros);
                    e.Result = retornado;

                }
                catch (Exception)
                {
                    e.Result = "";
                    // Rethrowing as InvalidOperationException hands the error to
                    // RunWorkerCompleted as e.Error carrying mensaje8. Reading e.Result there
                    // would then throw.
                    throw new InvalidOperationException(Idioma.mensaje8);

                }
            }
        }

        /// <summary>
        /// Success needs no error and a result that is the bool true. e.Error is tested first
        /// because reading e.Result after the worker threw raises an exception. A false result, the
        /// null result from a closed port and a thrown error all show mensaje12 with the error
        /// icon.
        /// </summary>
        private void bgWorkerConfigurarIP_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null && e.Result is bool && (bool)e.Result)
            {
                oscurecer();
                MsgBoxYesNo(Idioma.mensaje26.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 3, 0);
                if (respuestaVentanaInfo)
                {
                    aclarar();
                    return;
                }
                aclarar();
            }
            else
            {
                oscurecer();
                MsgBoxYesNo(Idioma.mensaje12.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2, 0);
                if (respuestaVentanaInfo)
                {
                    aclarar();
                    return;
                }
                aclarar();
            }
        }





        /// <summary>
        /// Empty text shows lblMensajeVCodigoAso1 and fails. Otherwise the text must end in nine
        /// ASCII letters or digits, because the pattern is anchored only at the end. So "AB12CD34E"
        /// passes, and "AB12-CD34" fails with lblMensajeVCodigoAso2. A pass collapses the message
        /// border.
        /// </summary>
        private bool validaCodigoAso()
        {
            if (tbCodigoAso.Text.Length > 0)//Valida largo de Input
            {
                if (Regex.IsMatch(tbCodigoAso.Text, ("[A-Za-z0-9]{9}$")))
                {
                    contraerBordeVCodigoAso();
                    return true;
                }
                else
                {
                    expandirBordeVCodigoAso(Idioma.lblMensajeVCodigoAso2.Replace("\\n", "\n"));
                    return false;
                }

            }
            else
            {
                expandirBordeVCodigoAso(Idioma.lblMensajeVCodigoAso1.Replace("\\n", "\n"));
                return false;
            }
        }




        /// <summary>
        /// Always replaces the message text, but animates bordeVCodigoAso from 0 to 22 only when it
        /// is fully closed, so a second call while it is open just swaps the text. As in
        /// alternarBorde, Completed stores the final 22 so the height stays after the storyboard
        /// stops.
        /// </summary>
        private void expandirBordeVCodigoAso(string mensaje)
        {
            lblMensajeVCodigoAso.Content = mensaje;
            if (bordeVCodigoAso.Height == 0)
            {
                var storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                var da = new DoubleAnimation();
                da.From = 0;
                da.To = 22;
                da.Duration = TimeSpan.FromSeconds(0.4);
                da.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(da, bordeVCodigoAso);
                Storyboard.SetTargetProperty(da, new PropertyPath(Panel.HeightProperty));
                storyboard.Children.Add(da);
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVCodigoAso.Height = 22;
                };
                storyboard.Begin();
            }
        }

        /// <summary>
        /// The association worker starts only when the code passes validaCodigoAso and equals
        /// tbCodigoAsociacionPropio exactly, by plain string equality. A mismatch shows an error
        /// box and then the comparison message under the field.
        /// </summary>
        private void btnContinuar_Click(object sender, RoutedEventArgs e)
        {
            bool Ejecutar = false;
            if (validaCodigoAso() == true)
            {
                if (tbCodigoAsociacionPropio.Text == tbCodigoAso.Text)
                {
                    Ejecutar = true;
                }
                else
                {
                    oscurecer();
                    MsgBoxYesNo(Idioma.mensajeCodigoAsociacionErrado.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2, 0);
                    if (respuestaVentanaInfo)
                    {
                        aclarar();
                    }
                    else
                    {
                        aclarar();
                    }
                    expandirBordeVCodigoAso(Idioma.lblMensajeVCodigoAsoComparacionErrado);
                    Ejecutar = false;
                }
            }
            else
            {
                Ejecutar = false;
            }

            if (Ejecutar == true)
            {
                // The worker receives user, password and MAC in this order, as read from the text
                // boxes. The association border is hidden and the processing canvas is shown
                // before the start. RunWorkerAsync throws if bgWorkerConfirmarAso is still busy
                // from an earlier start.
                List <object> argumentos;
                argumentos = new List<object>();
                string user = tbUser_BRANEVIO .Text;
                string pass = tbPassword_BRANEVIO.Text;
                string mac = tbMAC_Dispositivo.Text;

                argumentos.Add(user);
                argumentos.Add(pass);
                argumentos.Add(mac);
                borderBordeCodigoAsociacion.Visibility = System.Windows.Visibility.Hidden;
                canvasProcesando.Visibility = System.Windows.Visibility.Visible;
                bgWorkerConfirmarAso.RunWorkerAsync(argumentos);
            }
        }

        /// <summary>
        /// Collapses the code's message border, hides the association border and calls aclarar.
        /// </summary>
        private void btnCancelar_Click(object sender, RoutedEventArgs e)
        {
            contraerBordeVCodigoAso();
            borderBordeCodigoAsociacion.Visibility = System.Windows.Visibility.Hidden;
            aclarar();
        }

        private void btnCopiarCVerifPortapapeles_Click(object sender, RoutedEventArgs e)
        {
            // Each copy button puts the current text of one box on the system clipboard; nothing
            // is read back or checked.
            W1.Clipboard.SetText(tbCodigoVerificacion.Text);
        }

        private void btnCopiarMACPortapapeles_Click(object sender, RoutedEventArgs e)
        {
            W1.Clipboard.SetText(tbVerificacionMACDispositivo.Text);
        }

        private void btnCopiarSerialPortapapeles_Click(object sender, RoutedEventArgs e)
        {
            W1.Clipboard.SetText(tbVerificacionSerialDispositivo.Text);
        }

        private void btnCopiarSerialMaquinaFiscalPortapapeles_Click(object sender, RoutedEventArgs e)
        {
            W1.Clipboard.SetText(tbVerificacionSerialMaquinaFiscal.Text);
        }


        //Detalle ventana éxito
        private void btnContinuarExito_Click(object sender, RoutedEventArgs e)
        {
            // Both buttons of the success panel do the same things: toggle its height, hide it,
            // and run the disconnect handler with this as the sender and null event arguments.
            alternarBorde("borderBordeExito");
            borderBordeExito.Visibility = System.Windows.Visibility.Hidden;
            botonDesconectar_Click(this, null);
        }

        //Detalle ventana éxito
        private void btnCancelarExito_Click(object sender, RoutedEventArgs e)
        {
            alternarBorde("borderBordeExito");
            borderBordeExito.Visibility = System.Windows.Visibility.Hidden;
            botonDesconectar_Click(this, null);
        }

        //Ventana de Alertas
        public void MsgBoxYesNo(string mensaje, bool muestraSi = true, bool muestraNo = true, bool muestraCancelar = true, string mensajeSi = "Si", int icono = 0, int procAsoc = 0)
        {
            // Shows the box without waiting for an answer. The answer is written later, when a
            // button is clicked: btnSi2 sets respuestaVentanaInfo to true, and the other two
            // buttons set it to false. Opening goes through alternarBorde, so the box opens only
            // when its Height is 0, and each show needs exactly one close to pair with it.
            respuestaVentanaInfo = false;
            borderBordeMsgBoxYesNo.Visibility = Visibility.Visible;
            alternarBorde("borderBordeMsgBoxYesNo");

            // Button texts are set only for es-VE and en-US. mensajeSi must equal one of the case
            // labels exactly, and any other text falls back to Si or Yes. Under any other culture
            // the texts keep their earlier values.
            if (Thread.CurrentThread.CurrentUICulture.ToString() == "es-VE")
            {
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
            // Icon values are 0 information, 1 alert, 2 error, and 3 the success image with the
            // information title. Any other value leaves the previous icon and title in place.
            switch (icono)
            {
                case 0:
                    imgIconInfo.Visibility = Visibility.Visible;
                    imgIconAlert.Visibility = Visibility.Hidden;
                    imgIconError.Visibility = Visibility.Hidden;
                    imgIconExito.Visibility = Visibility.Hidden;
                    lblTituloVentanaMensajes.Content = Idioma.mensajeInformacion;
                    break;
                case 1:
                    imgIconInfo.Visibility = Visibility.Hidden;
                    imgIconAlert.Visibility = Visibility.Visible;
                    imgIconError.Visibility = Visibility.Hidden;
                    imgIconExito.Visibility = Visibility.Hidden;
                    lblTituloVentanaMensajes.Content = Idioma.mensajeAlerta;
                    break;
                case 2:
                    imgIconInfo.Visibility = Visibility.Hidden;
                    imgIconAlert.Visibility = Visibility.Hidden;
                    imgIconError.Visibility = Visibility.Visible;
                    imgIconExito.Visibility = Visibility.Hidden;
                    lblTituloVentanaMensajes.Content = Idioma.mensajeError;
                    break;
                case 3:
                    imgIconInfo.Visibility = Visibility.Hidden;
                    imgIconAlert.Visibility = Visibility.Hidden;
                    imgIconError.Visibility = Visibility.Hidden;
                    imgIconExito.Visibility = Visibility.Visible;
                    lblTituloVentanaMensajes.Content = Idioma.mensajeInformacion;
                    break;
                default:
                    break;
            }
            // Each flag shows or hides its own button. The callers here pass true, false and
            // false, so only the accept button appears.
            if (muestraSi)
            {
                btnSi2.Visibility = Visibility.Visible;
            }
            else
            {
                btnSi2.Visibility = Visibility.Hidden;
            }
            if (muestraNo)
            {
                btnNo2.Visibility = Visibility.Visible;
            }
            else
            {
                btnNo2.Visibility = Visibility.Hidden;
            }

            if (muestraCancelar)
            {
                btnCancelar2.Visibility = Visibility.Visible;
            }
            else
            {
                btnCancelar2.Visibility = Visibility.Hidden;
            }
        }

        private void btnSi2_Click(object sender, RoutedEventArgs e)
        {
            // This is the only place that sets respuestaVentanaInfo to true; the handler then
            // toggles the box closed and hides it.
            respuestaVentanaInfo = true;
            double altoAso = bordeAsociacion.ActualHeight;
            alternarBorde("borderBordeMsgBoxYesNo");

            borderBordeMsgBoxYesNo.Visibility = Visibility.Hidden;
        }

        private void btnNo2_Click(object sender, RoutedEventArgs e)
        {
            // No and Cancel both record false and close the box in the same way.
            respuestaVentanaInfo = false;
            alternarBorde("borderBordeMsgBoxYesNo");
            borderBordeMsgBoxYesNo.Visibility = Visibility.Hidden;
        }

        private void btnCancelar2_Click(object sender, RoutedEventArgs e)
        {
            respuestaVentanaInfo = false;
            alternarBorde("borderBordeMsgBoxYesNo");
            borderBordeMsgBoxYesNo.Visibility = Visibility.Hidden;
        }






    }

}
