using System;
using System.Text.RegularExpressions;
using System.IO.Ports;
using System.Windows;
using System.Windows.Input;
using System.Windows.Shell;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Net.NetworkInformation;

namespace WpfApp5
{
    public partial class MainWindow : Window
    {
        #region funciones para detectar presionado control c
        /// <summary>
        /// Blocks copy, cut and paste on the text boxes wired to this handler. Keyboard shortcuts
        /// and the context menu both reach the box as these commands, and marking them handled in
        /// the preview phase stops them before the text box executes them.
        /// </summary>
        private void textBox_PreviewExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (e.Command == ApplicationCommands.Copy || e.Command == ApplicationCommands.Cut || e.Command == ApplicationCommands.Paste)
            {
                e.Handled = true;
            }
        }


        #endregion

        #region Validacion con expresiones regulares

        /// <summary>
        /// Lets only the digit keys of the main row and the numeric keypad through; every other key
        /// is marked handled.
        /// </summary>
        private void tb_telefonos_cliente_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9))
                e.Handled = false;
            else
                e.Handled = true;
        }

        #region insercion
        #region METODOS QUE REALIZAN VALIDACIONES  DE PRIMERA PANTALLA
        /// <summary>
        /// Returns true when the captcha box is empty or whitespace, the opposite sense of the
        /// other validators: here true means stop. The message depends on whether the box is
        /// enabled, and block runs before returning in both cases.
        /// </summary>
        private Boolean Valid_Cod_seg()
        {
            if (String.IsNullOrEmpty(tbxCodigoCaptcha.Text) || string.IsNullOrWhiteSpace(tbxCodigoCaptcha.Text))
            {
                if (tbxCodigoCaptcha.IsEnabled)
                {
                    MsgBoxYesNo ventana_mensaje = new MsgBoxYesNo(WpfApp5.Idiomas.Idioma.mensaje31.ToString().Replace(@"\n", "\n"), true, false, false, WpfApp5.Idiomas.Idioma.mensajeAceptar, 1);
                    var valor = ventana_mensaje.ShowDialog();

                    // Both answers run aclarar, so the dialog only waits for the user to close it.
                    if (valor.Value)
                    {
                        aclarar();
                    }
                    else
                    {
                        aclarar();
                    }
                    block();
                    return true;
                }
                else
                {
                    MsgBoxYesNo ventana_mensaje = new MsgBoxYesNo(WpfApp5.Idiomas.Idioma.mensaje32.ToString().Replace(@"\n", "\n"), true, false, false, WpfApp5.Idiomas.Idioma.mensajeAceptar, 1);
                    var valor = ventana_mensaje.ShowDialog();

                    if (valor.Value)
                    {
                        aclarar();
                    }
                    else
                    {
                        aclarar();
                    }
                    block();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The field validators share one contract. On success they collapse the field's error
        /// border and return true; on failure they open it with a message and return false. Empty
        /// text and badly formed text get different messages.
        /// </summary>
        private Boolean validaRifTecnicoAct()
        {
            // RIF: one uppercase letter among J, G, V, E and P followed by exactly nine digits,
            // for example J123456789. Lowercase letters, dashes and spaces fail.
            Regex rx = new Regex(@"^[JGVEP][0-9]{9}$");
            if (txtRifTecnico1.Text.Length > 0)
            {
                if (rx.IsMatch(txtRifTecnico1.Text))
                {
                    contraerBordeVRifTecnicoAct();
                    return true;
                }
                else
                {
                    // Replace turns the two-character sequence backslash-n stored in the resource
                    // string into a real line break for the label.
                    expandirBordeVRifTecnicoAct((WpfApp5.Idiomas.Idioma.mensaje33.ToString().Replace(@"\n", "\n")));
                    return false;
                }
            }
            else
            {

                expandirBordeVRifTecnicoAct((WpfApp5.Idiomas.Idioma.mensaje34.ToString().Replace(@"\n", "\n")));
                return false;
            }
        }
        private Boolean validaUsuarioTecnicoAct()
        {
            // Any non-empty text passes, even spaces only; the same holds for the other
            // length-only checks.
            if (txtUsuarioTecnico1.Text.Length > 0)
            {
                contraerBordeVUsuarioTecnicoAct();
                return true;
            }
            else
            {
                expandirBordeVUsuarioTecnicoAct((WpfApp5.Idiomas.Idioma.mensaje35.ToString().Replace(@"\n", "\n")));
                return false;
            }
        }
        private Boolean validaClaveTecnicoAct()
        {
            // PasswordBox exposes its content through Password, not Text.
            if (txtPasswordTecnico1.Password.Length > 0)
            {
                contraerBordeVClaveTecnicoAct();
                return true;
            }
            else
            {
                expandirBordeVClaveTecnicoAct((WpfApp5.Idiomas.Idioma.mensaje36.ToString().Replace(@"\n", "\n")));
                return false;
            }
        }
        private Boolean validaRifAct()
        {
            // Same RIF format as validaRifTecnicoAct.
            Regex rx = new Regex(@"^[JGVEP][0-9]{9}$");
            if (tbRIF1.Text.Length > 0)
            {
                if (rx.IsMatch(tbRIF1.Text))
                {
                    contraerBordeVRifClienteAct();
                    return true;
                }
                else
                {
                    expandirBordeVRifClienteAct((WpfApp5.Idiomas.Idioma.mensaje37.ToString().Replace(@"\n", "\n")));
                    return false;
                }
            }
            else
            {
                expandirBordeVRifClienteAct((WpfApp5.Idiomas.Idioma.mensaje38.ToString().Replace(@"\n", "\n")));
                return false;
            }
        }
        private Boolean validaNumeroReporteZConsulta()
        {
            if (tbZNumero.Text.Length > 0)
            {
                // Convert.ToInt16 expects digits that fit in a 16-bit signed integer, from -32768
                // to 32767; other text throws FormatException or OverflowException, which this
                // method does not catch. Any parsed value up to 4000 passes, including 0 and
                // negative numbers.
                if (Convert.ToInt16(tbZNumero.Text) < 4001)
                {
                    contraerBordeVNumeroZ();
                    return true;
                }
                else
                {
                    expandirBordeVNumeroZ((WpfApp5.Idiomas.Idioma.mensaje39.ToString().Replace(@"\n", "\n")));
                    return false;
                }

            }
            else
            {
                expandirBordeVNumeroZ((WpfApp5.Idiomas.Idioma.mensaje40.ToString().Replace(@"\n", "\n")));
                return false;
            }
        }
        private Boolean validaRif()
        {
            // Same RIF format as validaRifTecnicoAct.
            Regex rx = new Regex(@"^[JGVEP][0-9]{9}$");
            if (tbRIF.Text.Length > 0)
            {
                if (rx.IsMatch(tbRIF.Text))
                {
                    contraerBordeVRifCliente();
                    return true;
                }
                else
                {
                    expandirBordeVRifCliente((WpfApp5.Idiomas.Idioma.mensaje41.ToString().Replace(@"\n", "\n")));
                    return false;
                }

            }
            else
            {
                expandirBordeVRifCliente((WpfApp5.Idiomas.Idioma.mensaje42.ToString().Replace(@"\n", "\n")));
                return false;
            }
        }
        /// <summary>
        /// Checks a printer serial prefix against a Z8A device. Only the first test uses the
        /// argument, case-insensitively, for ZZD, ZZE, ZZF and ZZG. Every later test rereads the
        /// first three characters of tbSerialPrinter after uppercasing it.
        /// </summary>
        private Boolean verificarPrefijoMaquinaFiscalZ8A(String prefijo)
        {
            Regex rx = new Regex(@"^[Zz][Zz][DdEeFfGg]$");
            if (rx.IsMatch(prefijo))
            {
                return true;
            }
            else
            {
                // This rewrites the field itself, so the box shows the serial in uppercase after
                // validation.
                tbSerialPrinter.Text = tbSerialPrinter.Text.ToUpper();
                String prefijo2 = tbSerialPrinter.Text.Substring(0, 3);
                // Accepted families after uppercasing: Z, then Z, P or Y, then A, D, H, F, G or E
                // (for example ZPA or ZYH); Z1 with E, B or F; Z6 with A, B or C; Z7 with A or C.
                // Anything else returns false.
                Regex rx2 = new Regex(@"^[Z][ZPY][ADHFGE]$");
                if (rx2.IsMatch(prefijo2))
                {
                    return true;
                }
                else
                {
                    Regex rx3 = new Regex(@"^[Z][1][EBF]$");
                    if (rx3.IsMatch(prefijo2))
                    {
                        return true;
                    }
                    else
                    {
                        Regex rx4 = new Regex(@"^[Z][6][ABC]$");
                        if (rx4.IsMatch(prefijo2))
                        {
                            return true;
                        }
                        else
                        {
                            Regex rx5 = new Regex(@"^[Z][7][AC]$");
                            if (rx5.IsMatch(prefijo2))
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// A DMA device accepts only printers whose serial starts with DLA in any case, since the
        /// field is uppercased before the test. Like the Z8A check, it rewrites tbSerialPrinter in
        /// uppercase.
        /// </summary>
        private Boolean verificarPrefijoMaquinaFiscalDMA(String prefijo)
        {
            tbSerialPrinter.Text = tbSerialPrinter.Text.ToUpper();
            Regex rx = new Regex(@"^[D][L][A]$");
            String prefijo2 = tbSerialPrinter.Text.Substring(0, 3);
            if (rx.IsMatch(prefijo2))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Checks the printer serial and its compatibility with the device serial. Format: Z or D
        /// in either case plus nine letters or digits, ten characters in all, for example
        /// Z1B1234567.
        /// </summary>
        private Boolean validaSerialMaquinaF()
        {
            Regex rx = new Regex(@"^[Zz][A-Za-z0-9]{9}$");
            Regex rx2 = new Regex(@"^[Dd][A-Za-z0-9]{9}$");
            if (tbSerialPrinter.Text.Length > 0)
            {
                if (rx.IsMatch(tbSerialPrinter.Text) || rx2.IsMatch(tbSerialPrinter.Text))
                {
                    // Substring throws if tbSerialZaltenix holds fewer than three characters.
                    // validaSerialZaltenix lets through only values starting with Z8A or DMA, the
                    // two branches below.
                    String tipoMaquinaSmartZaltenix = tbSerialZaltenix.Text.Substring(0, 3);
                    String prefijoSerialMaquinaDetectada = tbSerialPrinter.Text.Substring(0, 3);
                    // Case-sensitive comparison; validaSerialZaltenix accepts only uppercase, so the
                    // device prefix is matched as typed.
                    if (tipoMaquinaSmartZaltenix == "Z8A")
                    {
                        if (verificarPrefijoMaquinaFiscalZ8A(prefijoSerialMaquinaDetectada))
                        {
                            contraerBordeVSerialMaquina();
                            return true;
                        }
                        else
                        {
                            // This message is fixed text, not taken from the resource strings, so
                            // it stays the same whatever the language.
                            expandirBordeVSerialMaquina("MODELO NO COMPATIBLE !!!");
                            return false;
                        }
                    }
                    else if (tipoMaquinaSmartZaltenix == "DMA")
                    {
                        if (verificarPrefijoMaquinaFiscalDMA(prefijoSerialMaquinaDetectada))
                        {
                            contraerBordeVSerialMaquina();
                            return true;
                        }
                        else
                        {
                            expandirBordeVSerialMaquina("MODELO NO COMPATIBLE !!!");
                            return false;
                        }
                    }
                    else
                    {
                        // A device prefix other than Z8A or DMA returns false without changing the
                        // error border or its message.
                        return false;
                    }
                }
                else
                {
                    expandirBordeVSerialMaquina((WpfApp5.Idiomas.Idioma.mensaje43.ToString().Replace(@"\n", "\n")));
                    return false;
                }
            }
            else
            {
                expandirBordeVSerialMaquina((WpfApp5.Idiomas.Idioma.mensaje44.ToString().Replace(@"\n", "\n")));
                return false;
            }
        }
        /// <summary>
        /// Device serial: Z8A or DMA followed by seven uppercase letters or digits, ten characters
        /// in all, for example Z8A1234567. Unlike the printer serial, lowercase is rejected and the
        /// text is not uppercased.
        /// </summary>
        private Boolean validaSerialZaltenix()
        {
            Regex rx = new Regex(@"^(Z8A)[A-Z0-9]{7}$");
            Regex rx1 = new Regex(@"^(DMA)[A-Z0-9]{7}$");
            if (tbSerialZaltenix.Text.Length > 0)
            {
                if (rx.IsMatch(tbSerialZaltenix.Text) || rx1.IsMatch(tbSerialZaltenix.Text))
                {
                    contraerBordeVSerialZaltenix();
                    return true;
                }
                else
                {
                    expandirBordeVSerialZaltenix((WpfApp5.Idiomas.Idioma.mensaje45.ToString().Replace(@"\n", "\n")));
                    return false;
                }
            }
            else
            {
                expandirBordeVSerialZaltenix((WpfApp5.Idiomas.Idioma.mensaje46.ToString().Replace(@"\n", "\n")));
                return false;
            }
        }
        private Boolean validaHostEnte()
        {
            if (tbServidorItax.Text.Length > 0)
            {
                contraerBordeVHostEnte();
                return true;
            }
            else
            {
                expandirBordeVHostEnte((WpfApp5.Idiomas.Idioma.mensaje47.ToString().Replace(@"\n", "\n")));
                return false;
            }
        }
        private Boolean validaServicioEnte()
        {
            if (tbWebServiceItax.Text.Length > 0)
            {
                contraerBordeVServicioEnte();
                return true;
            }
            else
            {
                expandirBordeVServicioEnte((WpfApp5.Idiomas.Idioma.mensaje48.ToString().Replace(@"\n", "\n")));
                return false;
            }
        }
        private Boolean validaHostActualizacion()
        {
            if (tbHostFw.Text.Length > 0)
            {
                contraerBordeVHostActualizacion();
                return true;
            }
            else
            {
                expandirBordeVHostActualizacion((WpfApp5.Idiomas.Idioma.mensaje49.ToString().Replace(@"\n", "\n")));
                return false;
            }
        }
        private Boolean validaServicioActualizacion()
        {
            if (tbServFw.Text.Length > 0)
            {
                contraerBordeVServicioActualizacion();
                return true;
            }
            else
            {
                expandirBordeVServicioActualizacion((WpfApp5.Idiomas.Idioma.mensaje50.ToString().Replace(@"\n", "\n")));
                return false;
            }
        }
        #endregion

        #region METODOS QUE REALIZAN VALIDACIONES DE SEGUNDA PANTALLA
        private Boolean validaRifTecnico()
        {
            // Same RIF format as validaRifTecnicoAct.
            Regex rx = new Regex(@"^[JGVEP][0-9]{9}$");
            if (txtRifTecnico.Text.Length > 0)
            {
                if (rx.IsMatch(txtRifTecnico.Text))
                {
                    contraerBordeVRifTecnico();
                    return true;
                }
                else
                {
                    expandirBordeVRifTecnico((WpfApp5.Idiomas.Idioma.mensaje51.ToString().Replace(@"\n", "\n")));
                    return false;
                }
            }
            else
            {
                expandirBordeVRifTecnico((WpfApp5.Idiomas.Idioma.mensaje52.ToString().Replace(@"\n", "\n")));
                return false;
            }
        }
        private Boolean validaUsuarioTecnico()
        {
            if (txtUsuarioTecnico.Text.Length > 0)
            {
                contraerBordeVUsuarioTecnico();
                return true;
            }
            else
            {
                expandirBordeVUsuarioTecnico((WpfApp5.Idiomas.Idioma.mensaje53.ToString().Replace(@"\n", "\n")));
                return false;
            }
        }
        private Boolean validaClaveTecnico()
        {
            if (txtPasswordTecnico.Password.Length > 0)
            {
                contraerBordeVClaveTecnico();
                return true;
            }
            else
            {
                expandirBordeVClaveTecnico((WpfApp5.Idiomas.Idioma.mensaje54.ToString().Replace(@"\n", "\n")));
                return false;
            }
        }
        private Boolean validaCorreoAct()
        {
            Regex rx = new Regex(@"^[^\s@]+@[^\s@]+\.[^\s@]+$");
            if (tb_correo_electronico.Text.Length > 0)
            {
                if (rx.IsMatch(tb_correo_electronico.Text))
                {
                    contraerBordeVCorreoAct();
                    return true;
                }
                else
                {
                    expandirBordeVCorreoAct((WpfApp5.Idiomas.Idioma.mensaje55.ToString().Replace(@"\n", "\n")));
                    return false;
                }
            }
            else
            {
                expandirBordeVCorreoAct((WpfApp5.Idiomas.Idioma.mensaje56.ToString().Replace(@"\n", "\n")));
                return false;
            }
        }
        private Boolean validaRazonSocialAct()
        {
            if (tb_razon_social.Text.Length > 0)
            {
                contraerBordeVRazonSocialAct();
                return true;
            }
            else
            {
                expandirBordeVRazonSocialAct((WpfApp5.Idiomas.Idioma.mensaje57.ToString().Replace(@"\n", "\n")));
                return false;
            }

        }
        private Boolean validaDireccionAct()
        {
            if (tb_direccion_cliente.Text.Length > 0)
            {
                contraerBordeVDireccionAct();
                return true;
            }
            else
            {
                expandirBordeVDireccionAct((WpfApp5.Idiomas.Idioma.Mensaje69.ToString().Replace(@"\n", "\n")));
                return false;
            }

        }
        private Boolean validaEstadoVzlaAct()
        {
            // SelectedIndex is -1 when nothing is chosen; the comparison is made on its string
            // form.
            if (cmbEstadosVzla.SelectedIndex.ToString() != "-1")
            {
                contraerBordeVEstadoVzlaAct();
                return true;
            }
            else
            {
                // Fixed text, not taken from the resource strings.
                expandirBordeVEstadoVzlaAct("Seleccione Estado");
                return false;
            }
        }
        private Boolean validaNombresAct()
        {
            if (tb_nombres_cliente.Text.Length > 0)
            {
                contraerBordeVNombresAct();
                return true;
            }
            else
            {
                expandirBordeVNombresAct((WpfApp5.Idiomas.Idioma.mensaje58.ToString().Replace(@"\n", "\n")));
                return false;
            }
        }
        private Boolean validaApellidosAct()
        {
            if (tb_apellidos_cliente.Text.Length > 0)
            {
                contraerBordeVApellidosAct();
                return true;
            }
            else
            {
                expandirBordeVApellidosAct((WpfApp5.Idiomas.Idioma.mensaje59.ToString().Replace(@"\n", "\n")));
                return false;
            }
        }
        private Boolean validaTelefonosAct()
        {
            // Phone: a leading 0, three digits from 1 to 9, then seven digits, eleven digits in
            // all, for example 02121234567. A zero anywhere in the three-digit part fails.
            Regex rx2 = new Regex(@"^(0){1}[1-9]{3}[0-9]{7}$");
            if (tb_telefonos_cliente.Text.Length > 0)
            {
                if (rx2.IsMatch(tb_telefonos_cliente.Text))
                {
                    contraerBordeVTelefonosAct();
                    return true;
                }
                else
                {
                    expandirBordeVTelefonosAct((WpfApp5.Idiomas.Idioma.mensaje60.ToString().Replace(@"\n", "\n")));
                    return false;
                }
            }
            else
            {
                expandirBordeVTelefonosAct((WpfApp5.Idiomas.Idioma.mensaje61.ToString().Replace(@"\n", "\n")));
                return false;
            }
        }
        #endregion

        #region METODOS QUE REALIZAN VALIDACIONES DE CONFIGURACIONES
        private Boolean validaHostEnteConf()
        {
            if (tbServidor.Text.Length > 0)
            {
                contraerBordeVHostEnteConf();
                return true;
            }
            else
            {
                expandirBordeVHostEnteConf((WpfApp5.Idiomas.Idioma.mensaje62.ToString().Replace(@"\n", "\n")));
                return false;
            }

        }
        private Boolean validaHostActualizacionConf()
        {
            if (tbHostFrw.Text.Length > 0)
            {
                contraerBordeVHostActualizacionConf();
                return true;
            }
            else
            {
                expandirBordeVHostActualizacionConf((WpfApp5.Idiomas.Idioma.mensaje63.ToString().Replace(@"\n", "\n")));
                return false;
            }
        }
        private Boolean validaServicioActualizacionConf()
        {
            if (tbServFrw.Text.Length > 0)
            {
                contraerBordeVServicioActualizacionConf();
                return true;
            }
            else
            {
                expandirBordeVServicioActualizacionConf((WpfApp5.Idiomas.Idioma.mensaje64.ToString().Replace(@"\n", "\n")));
                return false;
            }
        }
        private Boolean validaServicioEnteConf()
        {
            if (tbWebService.Text.Length > 0)
            {
                contraerBordeVServicioEnteConf();
                return true;
            }
            else
            {
                expandirBordeVServicioEnteConf((WpfApp5.Idiomas.Idioma.mensaje65.ToString().Replace(@"\n", "\n")));
                return false;
            }
        }
        #endregion

        #endregion
        #region metodos de visualizacion de bordes de errores de primera pantalla
        /// <summary>
        /// Each expandir and contraer pair sets one error label and animates its border between 0
        /// and 22 pixels in 0.4 seconds.
        /// </summary>
        private void expandirBordeVNombreRedConf(String mensaje)
        {
            lblMensajeVNombreRedConf.Content = mensaje;
            // The border must sit at exactly 0 or exactly 22 for either method to act. While an
            // animation runs, Height reads the animated value in between, so calls made during
            // those 0.4 seconds only change the label text. A border whose Height is unset reads
            // NaN, fails this test and never opens.
            if (bordeVNombreRedConf.Height == 0)
            {
                Storyboard sbAnimacion = new Storyboard();
                sbAnimacion.FillBehavior = FillBehavior.Stop;

                DoubleAnimation heightAnimation = new DoubleAnimation();
                heightAnimation.From = 0;
                // Expand and collapse share the 22-pixel height. Changing it here means changing
                // the From value and the height test in the matching contraer method too.
                heightAnimation.To = 22;
                heightAnimation.Duration = (Duration)TimeSpan.FromSeconds(0.40);
                // The storyboard's Stop decides what happens at the end; this HoldEnd on the child
                // does not keep the value once the parent storyboard stops.
                heightAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(heightAnimation, bordeVNombreRedConf);
                // Window.HeightProperty is the HeightProperty inherited from FrameworkElement, so
                // it animates the border just as it would a window.
                Storyboard.SetTargetProperty(heightAnimation, new PropertyPath(Window.HeightProperty));

                sbAnimacion.Children.Add(heightAnimation);
                // The storyboard uses FillBehavior.Stop, so once it ends the animated value is
                // dropped and Height falls back to its local value. Writing 22 here keeps the
                // border open; without it the border would snap back to 0.
                sbAnimacion.Completed += (ss, ee) =>
                {
                    bordeVNombreRedConf.Height = 22;
                };
                sbAnimacion.Begin();
            }
        }
        private void contraerBordeVNombreRedConf()
        {
            lblMensajeVNombreRedConf.Content = "";
            // The label is emptied before the border starts shrinking, so the text disappears at
            // once while the box closes over 0.4 seconds.
            if (bordeVNombreRedConf.Height == 22)
            {
                Storyboard sbAnimacion = new Storyboard();
                sbAnimacion.FillBehavior = FillBehavior.Stop;

                DoubleAnimation heightAnimation = new DoubleAnimation();
                heightAnimation.From = 22;
                heightAnimation.To = 0;
                heightAnimation.Duration = (Duration)TimeSpan.FromSeconds(0.40);
                heightAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(heightAnimation, bordeVNombreRedConf);
                Storyboard.SetTargetProperty(heightAnimation, new PropertyPath(Window.HeightProperty));

                sbAnimacion.Children.Add(heightAnimation);
                sbAnimacion.Completed += (ss, ee) =>
                {
                    bordeVNombreRedConf.Height = 0;
                };
                sbAnimacion.Begin();
            }
        }
        private void expandirBordeVClaveRedConf(String mensaje)
        {
            lblMensajeVClaveRedConf.Content = mensaje;
            if (bordeVClaveRedConf.Height == 0)
            {
                Storyboard sbAnimacion = new Storyboard();
                sbAnimacion.FillBehavior = FillBehavior.Stop;

                DoubleAnimation heightAnimation = new DoubleAnimation();
                heightAnimation.From = 0;
                heightAnimation.To = 22;
                heightAnimation.Duration = (Duration)TimeSpan.FromSeconds(0.40);
                heightAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(heightAnimation, bordeVClaveRedConf);
                Storyboard.SetTargetProperty(heightAnimation, new PropertyPath(Window.HeightProperty));

                sbAnimacion.Children.Add(heightAnimation);
                sbAnimacion.Completed += (ss, ee) =>
                {
                    bordeVClaveRedConf.Height = 22;
                };
                sbAnimacion.Begin();
            }
        }
        private void contraerBordeVClaveRedConf()
        {
            lblMensajeVClaveRedConf.Content = "";
            if (bordeVClaveRedConf.Height == 22)
            {
                Storyboard sbAnimacion = new Storyboard();
                sbAnimacion.FillBehavior = FillBehavior.Stop;

                DoubleAnimation heightAnimation = new DoubleAnimation();
                heightAnimation.From = 22;
                heightAnimation.To = 0;
                heightAnimation.Duration = (Duration)TimeSpan.FromSeconds(0.40);
                heightAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(heightAnimation, bordeVClaveRedConf);
                Storyboard.SetTargetProperty(heightAnimation, new PropertyPath(Window.HeightProperty));

                sbAnimacion.Children.Add(heightAnimation);
                sbAnimacion.Completed += (ss, ee) =>
                {
                    bordeVClaveRedConf.Height = 0;
                };
                sbAnimacion.Begin();
            }
        }
        //SSID
        private void expandirBordeVNombreRed(String mensaje)
        {
            lblMensajeVNombreRed.Content = mensaje;
            if (bordeVNombreRed.Height == 0)
            {
                Storyboard sbAnimacion = new Storyboard();
                sbAnimacion.FillBehavior = FillBehavior.Stop;

                DoubleAnimation heightAnimation = new DoubleAnimation();
                heightAnimation.From = 0;
                heightAnimation.To = 22;
                heightAnimation.Duration = (Duration)TimeSpan.FromSeconds(0.40);
                heightAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(heightAnimation, bordeVNombreRed);
                Storyboard.SetTargetProperty(heightAnimation, new PropertyPath(Window.HeightProperty));

                sbAnimacion.Children.Add(heightAnimation);
                sbAnimacion.Completed += (ss, ee) =>
                {
                    bordeVNombreRed.Height = 22;
                };
                sbAnimacion.Begin();
            }
        }
        private void contraerBordeVNombreRed()
        {
            lblMensajeVNombreRed.Content = "";
            if (bordeVNombreRed.Height == 22)
            {
                Storyboard sbAnimacion = new Storyboard();
                sbAnimacion.FillBehavior = FillBehavior.Stop;

                DoubleAnimation heightAnimation = new DoubleAnimation();
                heightAnimation.From = 22;
                heightAnimation.To = 0;
                heightAnimation.Duration = (Duration)TimeSpan.FromSeconds(0.40);
                heightAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(heightAnimation, bordeVNombreRed);
                Storyboard.SetTargetProperty(heightAnimation, new PropertyPath(Window.HeightProperty));

                sbAnimacion.Children.Add(heightAnimation);
                sbAnimacion.Completed += (ss, ee) =>
                {
                    bordeVNombreRed.Height = 0;
                };
                sbAnimacion.Begin();
            }
        }
        //Clave Red
        private void expandirBordeVClaveRed(String mensaje)
        {
            lblMensajeVClaveRed.Content = mensaje;
            if (bordeVClaveRed.Height == 0)
            {
                Storyboard sbAnimacion = new Storyboard();
                sbAnimacion.FillBehavior = FillBehavior.Stop;

                DoubleAnimation heightAnimation = new DoubleAnimation();
                heightAnimation.From = 0;
                heightAnimation.To = 22;
                heightAnimation.Duration = (Duration)TimeSpan.FromSeconds(0.40);
                heightAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(heightAnimation, bordeVClaveRed);
                Storyboard.SetTargetProperty(heightAnimation, new PropertyPath(Window.HeightProperty));

                sbAnimacion.Children.Add(heightAnimation);
                sbAnimacion.Completed += (ss, ee) =>
                {
                    bordeVClaveRed.Height = 22;
                };
                sbAnimacion.Begin();
            }
        }
        private void contraerBordeVClaveRed()
        {
            lblMensajeVClaveRed.Content = "";
            if (bordeVClaveRed.Height == 22)
            {
                Storyboard sbAnimacion = new Storyboard();
                sbAnimacion.FillBehavior = FillBehavior.Stop;

                DoubleAnimation heightAnimation = new DoubleAnimation();
                heightAnimation.From = 22;
                heightAnimation.To = 0;
                heightAnimation.Duration = (Duration)TimeSpan.FromSeconds(0.40);
                heightAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(heightAnimation, bordeVClaveRed);
                Storyboard.SetTargetProperty(heightAnimation, new PropertyPath(Window.HeightProperty));

                sbAnimacion.Children.Add(heightAnimation);
                sbAnimacion.Completed += (ss, ee) =>
                {
                    bordeVClaveRed.Height = 0;
                };
                sbAnimacion.Begin();
            }
        }

        //APN
        private void expandirBordeVApnAso(String mensaje)
        {
            lblMensajeVApnAso.Content = mensaje;
            if (bordeVApnAso.Height == 0)
            {
                Storyboard sbAnimacion = new Storyboard();
                sbAnimacion.FillBehavior = FillBehavior.Stop;

                DoubleAnimation heightAnimation = new DoubleAnimation();
                heightAnimation.From = 0;
                heightAnimation.To = 22;
                heightAnimation.Duration = (Duration)TimeSpan.FromSeconds(0.40);
                heightAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(heightAnimation, bordeVApnAso);
                Storyboard.SetTargetProperty(heightAnimation, new PropertyPath(Window.HeightProperty));

                sbAnimacion.Children.Add(heightAnimation);
                sbAnimacion.Completed += (ss, ee) =>
                {
                    bordeVApnAso.Height = 22;
                };
                sbAnimacion.Begin();
            }
        }
        private void contraerBordeVApnAso()
        {
            lblMensajeVApnAso.Content = "";
            if (bordeVApnAso.Height == 22)
            {
                Storyboard sbAnimacion = new Storyboard();
                sbAnimacion.FillBehavior = FillBehavior.Stop;

                DoubleAnimation heightAnimation = new DoubleAnimation();
                heightAnimation.From = 22;
                heightAnimation.To = 0;
                heightAnimation.Duration = (Duration)TimeSpan.FromSeconds(0.40);
                heightAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(heightAnimation, bordeVApnAso);
                Storyboard.SetTargetProperty(heightAnimation, new PropertyPath(Window.HeightProperty));

                sbAnimacion.Children.Add(heightAnimation);
                sbAnimacion.Completed += (ss, ee) =>
                {
                    bordeVApnAso.Height = 0;
                };
                sbAnimacion.Begin();
            }
        }
        private void expandirBordeVApnAso2(String mensaje)
        {
            lblMensajeVApnAso2.Content = mensaje;
            if (bordeVApnAso2.Height == 0)
            {
                Storyboard sbAnimacion = new Storyboard();
                sbAnimacion.FillBehavior = FillBehavior.Stop;

                DoubleAnimation heightAnimation = new DoubleAnimation();
                heightAnimation.From = 0;
                heightAnimation.To = 22;
                heightAnimation.Duration = (Duration)TimeSpan.FromSeconds(0.40);
                heightAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(heightAnimation, bordeVApnAso2);
                Storyboard.SetTargetProperty(heightAnimation, new PropertyPath(Window.HeightProperty));

                sbAnimacion.Children.Add(heightAnimation);
                sbAnimacion.Completed += (ss, ee) =>
                {
                    bordeVApnAso2.Height = 22;
                };
                sbAnimacion.Begin();
            }
        }
        private void contraerBordeVApnAso2()
        {
            lblMensajeVApnAso2.Content = "";
            if (bordeVApnAso2.Height == 22)
            {
                Storyboard sbAnimacion = new Storyboard();
                sbAnimacion.FillBehavior = FillBehavior.Stop;

                DoubleAnimation heightAnimation = new DoubleAnimation();
                heightAnimation.From = 22;
                heightAnimation.To = 0;
                heightAnimation.Duration = (Duration)TimeSpan.FromSeconds(0.40);
                heightAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(heightAnimation, bordeVApnAso2);
                Storyboard.SetTargetProperty(heightAnimation, new PropertyPath(Window.HeightProperty));

                sbAnimacion.Children.Add(heightAnimation);
                sbAnimacion.Completed += (ss, ee) =>
                {
                    bordeVApnAso2.Height = 0;
                };
                sbAnimacion.Begin();
            }
        }
        #endregion
        #endregion
    }
}
