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
        private void botonReestablecerUsuarioPaginaWeb_Click(object sender, RoutedEventArgs e)
        {
            Cursor = Cursors.Wait;
            try
            {
                // Fields and their validation messages are cleared before the device call, so they
                // end up empty whether the reset succeeds or fails.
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
                    MsgBoxYesNo(Idioma.mensaje15.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 3, 0);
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
                    MsgBoxYesNo(Idioma.errorNoCompletarSolicitud.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2, 0);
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
                MsgBoxYesNo(Idioma.errorNoCompletarSolicitud.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2, 0);
                if (respuestaVentanaInfo)
                {
                    aclarar();
                    return;
                }
                aclarar();
            }
        }


        private void botonConfigurarUsuarioPaginaWeb_Click(object sender, RoutedEventArgs e)
        {
            Cursor = System.Windows.Input.Cursors.Wait;
            try
            {
                if (validaCamposConfiguracionUsuarioPaginaWebWifi())
                {
                    if (tZaltenix.conf_user_pag_WIFI(tbUsuarioPag.Text, tbPassPag.Password))
                    {
                        oscurecer();
                        MsgBoxYesNo(Idioma.mensaje15.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 3, 0);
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
                        MsgBoxYesNo(Idioma.errorNoCompletarSolicitud.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2, 0);
                        if (respuestaVentanaInfo)
                        {
                            aclarar();
                            return;
                        }
                        aclarar();
                    }
                }
            }
            catch (Exception)
            {
                oscurecer();
                MsgBoxYesNo(Idioma.errorNoCompletarSolicitud.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2, 0);
                if (respuestaVentanaInfo)
                {
                    aclarar();
                    return;
                }
                aclarar();
            }
        }

        private void botonConfigurarMacWifi_Click(object sender, RoutedEventArgs e)
        {
            Cursor = Cursors.Wait;
            bool respConf_ip = false;
            try
            {
                if (validaCamposConfiguracionMacWifi())
                {
                    if (respConf_ip)
                    {
                        oscurecer();
                        MsgBoxYesNo(Idioma.mensaje15.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 3, 0);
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
                        MsgBoxYesNo(Idioma.errorNoCompletarSolicitud.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2, 0);
                        if (respuestaVentanaInfo)
                        {
                            aclarar();
                            return;
                        }
                        aclarar();
                    }
                }
            }
            catch (Exception)
            {
                oscurecer();
                MsgBoxYesNo(Idioma.errorNoCompletarSolicitud.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2, 0);
                if (respuestaVentanaInfo)
                {
                    aclarar();
                    return;
                }
                aclarar();
            }
        }


        /// <summary>
        /// Toggles a named Border between height 0 and the full height of gridPrincipal. The name
        /// must belong to a Border in this window; otherwise FindName yields null and reading
        /// Height throws. Only an exact 0 counts as collapsed, so a panel caught mid-animation is
        /// animated back to 0.
        /// </summary>
        private void toogleBorde2(string nombre)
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
            // With Stop, the animated value is dropped when the storyboard ends and Height falls
            // back to its base value. The Completed handler writes the target as the base value so
            // the panel stays where the animation left it.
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
                campo.Height = to;
            };
            storyboard.Begin();
        }


        private void SetCampoPassWifi()
        {
            // Index 0 needs no password, so the box loses any error mark and is disabled. For any
            // other index, an empty password is marked in red and its validation message is shown.
            if (cbTipoSegAso.SelectedIndex != 0)
            {
                tbRedPassAso.IsEnabled = true;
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
                    tbRedPassAso.IsEnabled = false;
                }
            }
            else
            {
                tbRedPassAso.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbRedPassAso.BorderThickness = new Thickness(1.0);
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

            // Element 0 of the port check holds the port state and must convert to a bool. A value
            // Convert.ToBoolean cannot read throws here.
            if (Convert.ToBoolean(validarPuertoEstado()[0]) == true)
            {
                lecturaConsultasVariasDirecto(Convert.ToInt32(2000));
            }
            else
            {
                MsgBoxYesNo(Idioma.mensajeErrorConPuertoSerial, true, false, false, Idioma.mensajeAceptar, 2, 0);
                if (respuestaVentanaInfo)
                {
                    aclarar();
                    return;
                }

            }

        }


        /// <summary>
        /// Static addressing starts from empty, editable fields.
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
            // DHCP collapses all six validation messages and clears and disables the static
            // fields, so no address typed earlier remains.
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
            // This relies on naming: a button named botonLimpiaX clears the TextBox named tbX.
            // Replace rewrites every occurrence of botonLimpia in the name. A button with no
            // matching TextBox makes FindName return null, and the assignment then throws.
            string tbname = ((Button)sender).Name.Replace("botonLimpia", "tb");
            TextBox campo = (System.Windows.Controls.TextBox)FindName(tbname);
            campo.Text = "";
            campo.Focus();
        }

        private void botonLimpiarCamposAsociacionClaves_Click(object sender, RoutedEventArgs e)
        {
            string tbname = ((Button)sender).Name.Replace("botonLimpia", "tb");
            // The matching control must be a PasswordBox. A TextBox with that name makes the cast
            // throw.
            PasswordBox campo = (System.Windows.Controls.PasswordBox)FindName(tbname);
            campo.Password = "";
            campo.Focus();
        }

        private void bgWorkerConfigurarIP_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument must be a List<object> with a tZaltenixWifiParameters at index 0. Any
            // other argument throws here, inside the worker, and arrives as e.Error.
            ZaltenixClasses.tZaltenixWifiParameters parametros = (ZaltenixClasses.tZaltenixWifiParameters)(e.Argument as List<object>)[0];
            // When the port is closed, nothing is assigned to e.Result, so the completion handler
            // reports failure.
            if (tZaltenix.isPortOpen == true)
            {
                bool retornado = true;
                // The association state is set to ESPERA before the device call, whether or not
                // the call succeeds.
                tEstadoAsoc = MainWindow.EDO_ASOC.ESPERA;
                try
                {
                    retornado = tZaltenix.configurar_parametros_red_wifi(parametros);
                    e.Result = retornado;

                }
                catch (Exception)
                {
                    e.Result = "";
                    // An exception thrown here reaches RunWorkerCompleted as e.Error, which
                    // selects the mensaje12 message there.
                    throw new InvalidOperationException(Idioma.mensaje8);

                }
            }
        }

        private void bgWorkerConfigurarIP_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Error is tested first because reading e.Result after the worker threw rethrows
            // that exception. The short-circuit avoids that read. A null Result, left when the
            // port was closed, is not a bool and leads to the error message.
            if (e.Error == null && e.Result is bool && (bool)e.Result)
            {
                oscurecer();
                MsgBoxYesNo(Idioma.mensaje26.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 3, 0);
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
                MsgBoxYesNo(Idioma.mensaje12.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2, 0);
                if (respuestaVentanaInfo)
                {
                    aclarar();
                    return;
                }
                aclarar();
            }
        }





        //Detalles Ventana Código de Validación
        public void CodigoValidacion(string SerialRec, string MACRec, string SerialMaquinaFRec)
        {
            // Any validation message from an earlier attempt is collapsed before the window is
            // filled.
            contraerBordeVCodigoAso();

            string SerialP = SerialRec;
            string MACP = MACRec;
            string SerialMaquinaFP = SerialMaquinaFRec;

            // Labels are chosen by exact culture name, and any other culture keeps the XAML text.
            // The fr-FR branch leaves the two serial labels and the MAC label with their previous
            // text.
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

            EncryptionKey calcularCodigos = new EncryptionKey();
            string CodigoVerificacion = calcularCodigos.GenerarCodigoVerificacion("", MACP, SerialMaquinaFP);

            RandomKey random = new RandomKey();
            string randomRecibido = random.calc_random_hash();

            // The computed association code is kept in tbCodigoAsociacionPropio and later compared
            // with the code typed by the user. Each call replaces it along with the shown
            // verification code, so only the code matching the last shown verification code is
            // accepted.
            string CodigoAsociacion = calcularCodigos.GenerarCodigoAsociacion(randomRecibido, CodigoVerificacion);

            char[] codigoVeriChar = CodigoVerificacion.ToCharArray();
            char[] randomRecibidoChar = randomRecibido.ToCharArray();
            string codigoVeriMasRandom = string.Empty;

            // This loop interleaves the two codes one character at a time, for as many characters
            // as the random part has. The verification code must be at least that long, or the
            // indexer throws. Example: verification "ABCDEFGH" and random "12345" give
            // "A1B2C3D4E5", and the suffix step below then appends "FGH".
            for (int i = 0; i < randomRecibidoChar.Length; i++)
            {
                codigoVeriMasRandom += codigoVeriChar[i].ToString();
                codigoVeriMasRandom += randomRecibidoChar[i].ToString();
            }
            // The suffix always starts at index 5. The shown text contains each verification
            // character exactly once only when the random part is five characters long. A
            // verification code shorter than five characters makes Substring throw.
            codigoVeriMasRandom += CodigoVerificacion.Substring(5);

            tbCodigoVerificacion.Text = codigoVeriMasRandom;
            tbVerificacionSerialDispositivo.Text = SerialP;
            tbVerificacionMACDispositivo.Text = MACP;
            tbVerificacionSerialMaquinaFiscal.Text = SerialMaquinaFP;

            tbCodigoAsociacionPropio.Text = CodigoAsociacion;
        }

        private bool validaCodigoAso()
        {
            if (tbCodigoAso.Text.Length > 0)//Valida largo de Input
            {
                // The pattern is anchored only at the end, so any text whose last nine characters
                // are letters or digits passes. The exact match against the computed code is made
                // afterwards in btnContinuar_Click.
                if (Regex.IsMatch(tbCodigoAso.Text, ("[A-Za-z0-9]{9}$")))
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
            // The animation only starts from the exact expanded height of 22. A call while the
            // border is mid-animation clears the message but leaves the height alone.
            if (bordeVCodigoAso.Height == 22)
            {
                var storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                var da = new DoubleAnimation();
                da.From = 22;
                da.To = 0;
                da.Duration = TimeSpan.FromSeconds(0.4);
                da.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(da, bordeVCodigoAso);
                Storyboard.SetTargetProperty(da, new PropertyPath(Panel.HeightProperty));
                storyboard.Children.Add(da);
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVCodigoAso.Height = 0;
                };
                storyboard.Begin();
            }
        }

        private void expandirBordeVCodigoAso(string mensaje)
        {
            lblMensajeVCodigoAso.Content = mensaje;
            // The animation only starts from a fully collapsed border. If the border is already
            // open, the message text changes without another animation.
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

        private void btnContinuar_Click(object sender, RoutedEventArgs e)
        {
            bool Ejecutar = false;
            if (validaCodigoAso() == true)
            {
                // This is an exact, case-sensitive comparison with the code computed in
                // CodigoValidacion. Input in the wrong letter case passes the pattern check but
                // fails here.
                if (tbCodigoAsociacionPropio.Text == tbCodigoAso.Text)
                {
                    Ejecutar = true;
                }
                else
                {
                    oscurecer();
                    MsgBoxYesNo(Idioma.mensajeCodigoAsociacionErrado.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2, 0);
                    if (respuestaVentanaInfo)
                    {
                        aclarar();
                    }
                    else
                    {
                        aclarar();
                    }
                    // The text is replaced even when the border is already open, so it always
                    // shows the mismatch message after the dialog.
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
                List <object> argumentos;
                argumentos = new List<object>();
                string user = tbUser_BRANEVIO .Text.ToString();
                string pass = tbPassword_BRANEVIO.Text.ToString();
                string mac = tbMAC_Dispositivo.Text.ToString();

                // The association worker receives its arguments by position: user, password, MAC.
                argumentos.Add(user);
                argumentos.Add(pass);
                argumentos.Add(mac);
                // The association panel is hidden and the processing canvas shown before the
                // worker starts, so Asociar cannot be pressed again while it runs.
                borderBordeCodigoAsociacion.Visibility = System.Windows.Visibility.Hidden;
                canvasProcesando.Visibility = System.Windows.Visibility.Visible;
                bgWorkerConfirmarAso.RunWorkerAsync(argumentos);
            }
        }

        private void btnCancelar_Click(object sender, RoutedEventArgs e)
        {
            contraerBordeVCodigoAso();
            borderBordeCodigoAsociacion.Visibility = System.Windows.Visibility.Hidden;
            aclarar();
        }

        private void btnCopiarCVerifPortapapeles_Click(object sender, RoutedEventArgs e)
        {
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


        //Detalles Ventana Exito
        public void Exito()
        {
            // The panel is made visible before toogleBorde2 so the expansion can be seen. The
            // toggle opens it only if its height is exactly 0.
            borderBordeExito.Visibility = System.Windows.Visibility.Visible;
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

        //Detalle ventana éxito
        private void btnContinuarExito_Click(object sender, RoutedEventArgs e)
        {
            // Both buttons on this panel close it and then disconnect. botonDesconectar_Click
            // receives null event args, so it must not read them.
            toogleBorde2("borderBordeExito");
            borderBordeExito.Visibility = System.Windows.Visibility.Hidden;
            botonDesconectar_Click(this, null);
        }

        //Detalle ventana éxito
        private void btnCancelarExito_Click(object sender, RoutedEventArgs e)
        {
            toogleBorde2("borderBordeExito");
            borderBordeExito.Visibility = System.Windows.Visibility.Hidden;
            botonDesconectar_Click(this, null);
        }

        //Ventana de Alertas
        public void MsgBoxYesNo(string mensaje, bool muestraSi = true, bool muestraNo = true, bool muestraCancelar = true, string mensajeSi = "Si", int icono = 0, int procAsoc = 0)
        {
            // This method shows the panel and returns at once, without waiting for a click. The
            // answer is cleared here and set to true only by btnSi2_Click. A caller reading
            // respuestaVentanaInfo right after this call therefore sees false.
            respuestaVentanaInfo = false;
            borderBordeMsgBoxYesNo.Visibility = Visibility.Visible;
            toogleBorde2("borderBordeMsgBoxYesNo");

            if (Thread.CurrentThread.CurrentUICulture.ToString() == "es-VE")
            {
                // The caption is chosen by comparing mensajeSi with fixed literals for the active
                // culture. Any other value, including a Spanish word under en-US, shows "Si" or
                // "Yes". Cultures other than es-VE and en-US leave both captions as they were.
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
            // 0 is information, 1 alert, 2 error, and 3 success with the information title. Any
            // other value keeps the icons and title of the previous message.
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
            respuestaVentanaInfo = true;
            double altoAso = bordeAsociacion.ActualHeight;
            toogleBorde2("borderBordeMsgBoxYesNo");

            borderBordeMsgBoxYesNo.Visibility = Visibility.Hidden;
        }

        private void btnNo2_Click(object sender, RoutedEventArgs e)
        {
            respuestaVentanaInfo = false;
            toogleBorde2("borderBordeMsgBoxYesNo");
            borderBordeMsgBoxYesNo.Visibility = Visibility.Hidden;
        }

        private void btnCancelar2_Click(object sender, RoutedEventArgs e)
        {
            respuestaVentanaInfo = false;
            toogleBorde2("borderBordeMsgBoxYesNo");
            borderBordeMsgBoxYesNo.Visibility = Visibility.Hidden;
        }




        private void btnEnviarConfProxyETH_Click(object sender, RoutedEventArgs e)
        {
            // All four validators run, with no short-circuit, so one click shows every field's own
            // validation message. Sending happens only when all four pass.
            int camposCorrectos = 0;

            if (validaUsuarioConfProxyEth() == true)
            {
                camposCorrectos += 1;
            }
            if (validaClaveConfProxyEth() == true)
            {
                camposCorrectos += 1;
            }
            if (validaIPConfProxyEth() == true)
            {
                camposCorrectos += 1;
            }
            if (validaPuertoConfProxyEth() == true)
            {
                camposCorrectos += 1;
            }

            if (camposCorrectos == 4)
            {
                if (Convert.ToBoolean(validarPuertoEstado()[0]) == true)
                {
                    configurar_proxy();
                }
                else
                {
                    MsgBoxYesNo(Idioma.mensajeErrorConPuertoSerial, true, false, false, Idioma.mensajeAceptar, 2, 0);
                    if (respuestaVentanaInfo)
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
            List<object> argumentos = new List<object>();
            string usuario = tbusuarioConfProxy.Text;
            string password = tbpasswordConfProxy.Password;
            string ip = tbIPConfProxy.Text;
            string puerto = tbPuertoConfProxy.Text;
            string estado = string.Empty;

            // IsChecked is nullable. Only true sends "H"; unchecked and indeterminate both send
            // "D".
            if (checkHabilitarProxy.IsChecked == true)
            {
                estado = "H";
            }
            else
            {
                estado = "D";
            }

            // bgWorkerConfigurarProxy receives this list by position: user, password, IP, port,
            // state.
            argumentos.Add(usuario);
            argumentos.Add(password);
            argumentos.Add(ip);
            argumentos.Add(puerto);
            argumentos.Add(estado);

            bgWorkerConfigurarProxy.RunWorkerAsync(argumentos);
        }



    }

}
