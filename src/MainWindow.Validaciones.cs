/*
 * Validates the fields of MainWindow's forms and drives the warning strips that appear under them.
 * Each valida method reads one control and applies a check: non-empty, a regular expression, or a
 * numeric range. On success it calls the matching contraerBorde method and returns true; on
 * failure it passes a message to the matching expandirBorde method and returns false. The printer
 * serial check depends on a second field: the first three characters of tbSerialZaltenix choose
 * which family of prefixes tbSerialPrinter must start with. The expandir and contraer pairs at the
 * end open or close a 22-unit-high strip by animating its Height over 0.4 s and then setting the
 * final height as a local value.
 */
using System;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using System.Windows.Threading;
namespace WpfApp5
{
    /// <summary>
    /// Lógica de interacción para MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Cancels Copy, Cut and Paste by marking the command handled at the preview stage, so the
        /// text box never runs it. Every other command passes through unchanged.
        /// </summary>
        private void textBox_PreviewExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (e.Command == ApplicationCommands.Copy ||
            e.Command == ApplicationCommands.Cut ||
            e.Command == ApplicationCommands.Paste)
            {
                //Cancel the command  
                e.Handled = true;
            }
        }
        /// <summary>
        /// Lets through only the digit keys of the main row (D0–D9) and of the numeric keypad
        /// (NumPad0–NumPad9). Any other key is marked handled and routes no further. Modifier keys
        /// are not checked, so a digit key held with Shift still counts as allowed.
        /// </summary>
        private void tb_telefonos_cliente_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Returns true when the captcha box is blank, which here means the check failed, and false
        /// when it holds any text. The text is not compared with anything here. On the blank path
        /// it shows a modal dialog and then runs aclarar and block before returning, so a caller
        /// should treat true as a reason to stop.
        /// </summary>
        private bool Valid_Cod_seg()
        {
            // A box holding only spaces or tabs also counts as blank, because of the
            // IsNullOrWhiteSpace test.
            if (string.IsNullOrEmpty(tbxCodigoCaptcha.Text) || string.IsNullOrWhiteSpace(tbxCodigoCaptcha.Text))
            {
                // The message depends on whether the box is enabled: mensaje31 when the user can
                // type into it, mensaje32 when it is disabled. Both paths then do the same thing.
                if (tbxCodigoCaptcha.IsEnabled)
                {
                    // Replace turns each backslash followed by n in the resource text into a real
                    // line break. Every Idiomas message in this file goes through the same step
                    // before it is shown.
                    MsgBoxYesNo msgBoxCodigo = new MsgBoxYesNo(Idiomas.Idioma.mensaje31.Replace("\\n", "\n"), true, false, false, Idiomas.Idioma.mensajeAceptar, 1);
                    Nullable<bool> okMensajeCodigo = msgBoxCodigo.ShowDialog();
                    // Both dialog results call aclarar, so the user's answer does not change what
                    // happens next.
                    if (okMensajeCodigo.Value) { aclarar(); }
                    else
                    {
                        aclarar();
                    }
                    // block runs only after the dialog has closed, because ShowDialog does not
                    // return until then.
                    block();
                    return true;
                }

                else
                {

                    MsgBoxYesNo msgBoxCodigo = new MsgBoxYesNo(Idiomas.Idioma.mensaje32.Replace("\\n", "\n"), true, false, false, Idiomas.Idioma.mensajeAceptar, 1);
                    Nullable<bool> okMensajeCodigo = msgBoxCodigo.ShowDialog();
                    if (okMensajeCodigo.Value) { aclarar(); }
                    else
                    {
                        aclarar();
                    }
                    block();
                    return true;
                }
            }
            else
            {
                return false;

            }
        }

        /// <summary>
        /// The tax-ID rule is one upper-case letter from J, G, V, E or P followed by exactly nine
        /// digits, ten characters in all. For example, "J123456789" passes; "j123456789" fails
        /// because the letter class is case-sensitive; "J12345678" fails with only eight digits.
        /// Empty text gets mensaje34 and a wrong format gets mensaje33.
        /// </summary>
        private bool validaRifTecnicoAct()
        {
            if (txtRifTecnico1.Text.Length > 0)
            {
                if (Regex.IsMatch(txtRifTecnico1.Text, @"^[JGVEP][0-9]{9}$"))
                {
                    contraerBordeVRifTecnicoAct();

                    return true;
                }
                else
                {
                    expandirBordeVRifTecnicoAct(Idiomas.Idioma.mensaje33.Replace("\\n", "\n"));

                    return false;
                }
            }
            else
            {
                expandirBordeVRifTecnicoAct(Idiomas.Idioma.mensaje34.Replace("\\n", "\n"));

                return false;
            }
        }


        /// <summary>
        /// Checks only that txtUsuarioTecnico1 is not empty, so a single space counts as filled in.
        /// Failure shows mensaje35.
        /// </summary>
        private bool validaUsuarioTecnicoAct()
        {
            if (txtUsuarioTecnico1.Text.Length > 0)
            {

                contraerBordeVUsuarioTecnicoAct();

                return true;
            }
            else
            {
                expandirBordeVUsuarioTecnicoAct(Idiomas.Idioma.mensaje35.Replace("\\n", "\n"));

                return false;
            }
        }

        /// <summary>
        /// Reads the PasswordBox's Password property and checks only its length, so any non-empty
        /// password passes. Failure shows mensaje36.
        /// </summary>
        private bool validaClaveTecnicoAct()
        {
            if (txtPasswordTecnico1.Password.Length > 0)
            {
                contraerBordeVClaveTecnicoAct();

                return true;
            }
            else
            {

                expandirBordeVClaveTecnicoAct(Idiomas.Idioma.mensaje36.Replace("\\n", "\n"));
                return false;
            }
        }
        /// <summary>
        /// Applies the same ten-character tax-ID rule as validaRifTecnicoAct to tbRIF1. A bad
        /// format gets mensaje37 and an empty box gets mensaje38.
        /// </summary>
        private bool validaRifAct()
        {
            if (tbRIF1.Text.Length > 0)
            {
                if (Regex.IsMatch(tbRIF1.Text, @"^[JGVEP][0-9]{9}$"))
                {
                    contraerBordeVRifClienteAct();
                    return true;
                }
                else
                {
                    expandirBordeVRifClienteAct(Idiomas.Idioma.mensaje37.Replace("\\n", "\n"));
                    return false;
                }
            }
            else
            {

                expandirBordeVRifClienteAct(Idiomas.Idioma.mensaje38.Replace("\\n", "\n"));
                return false;
            }
        }

        /// <summary>
        /// An empty box gets mensaje40. Otherwise the text must parse as a whole number no greater
        /// than 4000, or it gets mensaje39. For example, "4000" returns true and "4001" returns
        /// false.
        /// </summary>
        private bool validaNumeroReporteZConsulta()
        {
            if (tbZNumero.Text.Length > 0)
            {
                // Text that is not a whole number from -32768 to 32767, e.g. "12a" or "40000",
                // gets the same message as a number above 4000. Any value up to 4000 passes,
                // including 0.
                if (Int16.TryParse(tbZNumero.Text, out short numeroZ) && numeroZ < 4001)
                {
                    contraerBordeVNumeroZ();
                    return true;
                }
                else
                {
                    expandirBordeVNumeroZ(Idiomas.Idioma.mensaje39.Replace("\\n", "\n"));
                    return false;
                }
            }
            else
            {

                expandirBordeVNumeroZ(Idiomas.Idioma.mensaje40.Replace("\\n", "\n"));
                return false;
            }
        }

        /// <summary>
        /// Applies the same tax-ID rule to tbRIF, the box without the 1 suffix. A bad format gets
        /// mensaje41 and an empty box gets mensaje42.
        /// </summary>
        private bool validaRif()
        {
            if (tbRIF.Text.Length > 0)
            {
                if (Regex.IsMatch(tbRIF.Text, @"^[JGVEP][0-9]{9}$"))
                {
                    contraerBordeVRifCliente();
                    return true;
                }
                else
                {
                    expandirBordeVRifCliente(Idiomas.Idioma.mensaje41.Replace("\\n", "\n"));
                    return false;
                }
            }
            else
            {

                expandirBordeVRifCliente(Idiomas.Idioma.mensaje42.Replace("\\n", "\n"));
                return false;
            }
        }

        /// <summary>
        /// Returns true when the printer prefix belongs to the family accepted with a Z8A unit. The
        /// prefijo argument is checked only against ZZD, ZZE, ZZF or ZZG, in either case. Every
        /// later test ignores the argument and reads the first three characters of tbSerialPrinter
        /// instead. Substring(0, 3) needs at least three characters there; validaSerialMaquinaF
        /// calls this method only after its ten-character pattern has matched.
        /// </summary>
        private bool verificarPrefijoMaquinaFiscalZ8A(string prefijo)            //PARA ZALTENIX CLÁSSIC 
        {
            #region ExpresionesRegularesZ8A

            if (Regex.IsMatch(prefijo, @"^[Zz][Zz][DdEeFfGg]$"))
            {
                return true;
            }
            #endregion

            #region ExpresionesRegularesZ8A_SC4C 

            // Writes the upper-cased serial back into the text box, so the user sees it in
            // capitals. This is also why the later patterns list only upper-case letters.
            tbSerialPrinter.Text = tbSerialPrinter.Text.ToUpper();
            string codigoPrefijoZ8A = tbSerialPrinter.Text.Substring(0, 3);
            // Accepted prefixes from here on are: Z, then Z, P or Y, then A, D, H, F, G or E (for
            // example "ZPA" or "ZYH"); Z1E, Z1B and Z1F; Z6A, Z6B and Z6C; Z7A and Z7C. A prefix
            // such as "Z7B" or "Z1A" falls through to false.
            if (Regex.IsMatch(codigoPrefijoZ8A, @"^[Z][ZPY][ADHFGE]$"))
            {
                return true;
            }
            if (Regex.IsMatch(codigoPrefijoZ8A, @"^[Z][1][EBF]$"))
            {
                return true;
            }
            if (Regex.IsMatch(codigoPrefijoZ8A, @"^[Z][6][ABC]$"))
            {
                return true;
            }
            if (Regex.IsMatch(codigoPrefijoZ8A, @"^[Z][7][AC]$"))
            {
                return true;
            }
            #endregion

            return false;
        }


        /// <summary>
        /// Accepts only the prefix DLA; the prefijo argument is never read. Like the Z8A check, it
        /// upper-cases tbSerialPrinter in place first, so "dla4567890" becomes "DLA4567890" and
        /// passes.
        /// </summary>
        private bool verificarPrefijoMaquinaFiscalDMA(string prefijo)              //PARA ZALTENIX CLÁSSIC 
        {
            tbSerialPrinter.Text = tbSerialPrinter.Text.ToUpper();
            string codigoPrefijoDMA = tbSerialPrinter.Text.Substring(0, 3);
            if (Regex.IsMatch(codigoPrefijoDMA, @"^[D][L][A]$"))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// An empty box gets mensaje44. Text that is not Z or D (either case) followed by nine
        /// letters or digits gets mensaje43. Otherwise the first three characters of
        /// tbSerialZaltenix choose the family: Z8A uses the Z8A check and DMA uses the DMA check. A
        /// failed family check shows "MODELO NO COMPATIBLE !!!", and any other prefix returns false
        /// without opening or closing the printer warning. For example, an IC of "Z8A1234567" with
        /// printer "zpa1234567" takes the Z8A path, the box becomes "ZPA1234567", ZPA is accepted,
        /// and the result is true.
        /// </summary>
        private bool validaSerialMaquinaF()
        {
            if (tbSerialPrinter.Text.Length > 0)
            {
                if (Regex.IsMatch(tbSerialPrinter.Text, @"^[Zz][A-Za-z0-9]{9}$") ||
                    Regex.IsMatch(tbSerialPrinter.Text, @"^[Dd][A-Za-z0-9]{9}$"))            //PARA ZALTENIX CLÁSSIC     -SALIENDO DE VALIDACIÓN Z8A
                {
                    // A tbSerialZaltenix shorter than three characters gives an empty prefix, which
                    // is neither Z8A nor DMA; validaSerialZaltenix shows that field's own warning.
                    string prefijoIC = tbSerialZaltenix.Text.Length < 3 ? "" : tbSerialZaltenix.Text.Substring(0, 3);
                    // prefijoMaquina is read before any upper-casing, so it keeps the user's case.
                    // Only the first ZZ test inside the Z8A check uses it.
                    string prefijoMaquina = tbSerialPrinter.Text.Substring(0, 3);
                    #region ValidaciónParaPrefijosZ8A
                    // The comparison is case-sensitive. This matches validaSerialZaltenix, which
                    // accepts only upper-case Z8A or DMA.
                    if (prefijoIC == "Z8A")
                    {
                        // A Z8A unit accepts printers whose serial starts with Z. A D serial
                        // reaches this check as well and fails every pattern in it.
                        if (verificarPrefijoMaquinaFiscalZ8A(prefijoMaquina))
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
                    #endregion

                    #region ValidaciónParaPrefijosDMA
                    else if (prefijoIC == "DMA")
                    {
                        // A DMA unit needs a printer prefix of DLA, so a Z printer serial paired
                        // with a DMA unit fails here with the incompatibility message.
                        if (verificarPrefijoMaquinaFiscalDMA(prefijoMaquina))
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
                    #endregion
                    else return false;
                }
                else
                {
                    expandirBordeVSerialMaquina(Idiomas.Idioma.mensaje43.Replace("\\n", "\n"));
                    return false;
                }
            }
            else
            {

                expandirBordeVSerialMaquina(Idiomas.Idioma.mensaje44.Replace("\\n", "\n"));
                return false;
            }

        }


        /// <summary>
        /// Accepts exactly ten characters: the upper-case prefix Z8A or DMA followed by seven
        /// upper-case letters or digits. For example, "Z8A00AB123" passes and "z8a00ab123" fails.
        /// This prefix is what validaSerialMaquinaF reads to choose the printer family. An empty
        /// box gets mensaje46 and a bad format gets mensaje45.
        /// </summary>
        private bool validaSerialZaltenix()
        {
            if (tbSerialZaltenix.Text.Length > 0)
            {
                if (Regex.IsMatch(tbSerialZaltenix.Text, @"^(Z8A)[A-Z0-9]{7}$") || Regex.IsMatch(tbSerialZaltenix.Text, @"^(DMA)[A-Z0-9]{7}$"))     //PARA ZALTENIX CLÁSSIC
                {

                    contraerBordeVSerialZaltenix();
                    return true;

                }
                else
                {
                    expandirBordeVSerialZaltenix(Idiomas.Idioma.mensaje45.Replace("\\n", "\n"));
                    return false;
                }
            }
            else
            {

                expandirBordeVSerialZaltenix(Idiomas.Idioma.mensaje46.Replace("\\n", "\n"));
                return false;
            }
        }


        /// <summary>
        /// This method and the three after it only require non-empty text; no host-name or address
        /// format is checked. Their messages are mensaje47 to mensaje50.
        /// </summary>
        private bool validaHostEnte()
        {
            if (tbServidorItax.Text.Length > 0)
            {
                contraerBordeVHostEnte();
                return true;
            }
            else
            {

                expandirBordeVHostEnte(Idiomas.Idioma.mensaje47.Replace("\\n", "\n"));
                return false;
            }
        }

        private bool validaServicioEnte()
        {
            if (tbWebServiceItax.Text.Length > 0)
            {
                contraerBordeVServicioEnte();
                return true;
            }
            else
            {

                expandirBordeVServicioEnte(Idiomas.Idioma.mensaje48.Replace("\\n", "\n"));
                return false;
            }
        }

        private bool validaHostActualizacion()
        {
            if (tbHostFw.Text.Length > 0)
            {
                contraerBordeVHostActualizacion();
                return true;
            }
            else
            {
                expandirBordeVHostActualizacion(Idiomas.Idioma.mensaje49.Replace("\\n", "\n"));
                return false;
            }
        }

        private bool validaServicioActualizacion()
        {
            if (tbServFw.Text.Length > 0)
            {
                contraerBordeVServicioActualizacion();
                return true;
            }
            else
            {
                expandirBordeVServicioActualizacion(Idiomas.Idioma.mensaje50.Replace("\\n", "\n"));
                return false;
            }
        }

        /// <summary>
        /// Applies the same tax-ID rule to txtRifTecnico. The methods without the Act suffix read
        /// the controls without the 1 suffix and use their own messages, here mensaje51 for a bad
        /// format and mensaje52 for an empty box.
        /// </summary>
        private bool validaRifTecnico()
        {
            if (txtRifTecnico.Text.Length > 0)
            {
                if (Regex.IsMatch(txtRifTecnico.Text, @"^[JGVEP][0-9]{9}$"))
                {
                    contraerBordeVRifTecnico();

                    return true;
                }
                else
                {
                    expandirBordeVRifTecnico(Idiomas.Idioma.mensaje51.Replace("\\n", "\n"));
                    return false;
                }
            }
            else
            {

                expandirBordeVRifTecnico(Idiomas.Idioma.mensaje52.Replace("\\n", "\n"));
                return false;
            }
        }

        /// <summary>
        /// Checks only that txtUsuarioTecnico is not empty. Failure shows mensaje53.
        /// </summary>
        private bool validaUsuarioTecnico()
        {
            if (txtUsuarioTecnico.Text.Length > 0)
            {
                contraerBordeVUsuarioTecnico();
                return true;
            }
            else
            {

                expandirBordeVUsuarioTecnico(Idiomas.Idioma.mensaje53.Replace("\\n", "\n"));
                return false;
            }
        }

        /// <summary>
        /// Checks only the length of txtPasswordTecnico's Password. Failure shows mensaje54.
        /// </summary>
        private bool validaClaveTecnico()
        {
            if (txtPasswordTecnico.Password.Length > 0)
            {
                contraerBordeVClaveTecnico();
                return true;
            }
            else
            {

                expandirBordeVClaveTecnico(Idiomas.Idioma.mensaje54.Replace("\\n", "\n"));
                return false;
            }
        }

        private bool validaCorreoAct()
        {
            if (tb_correo_electronico.Text.Length > 0)
            {
                if (Regex.IsMatch(tb_correo_electronico.Text, @"^[^\s@]+@[^\s@]+\.[^\s@]+$"))
                {
                    contraerBordeVCorreoAct();
                    return true;
                }
                else
                {
                    expandirBordeVCorreoAct(Idiomas.Idioma.mensaje55.Replace("\\n", "\n"));
                    return false;
                }
            }
            else
            {

                expandirBordeVCorreoAct(Idiomas.Idioma.mensaje56.Replace("\\n", "\n"));
                return false;
            }
        }

        /// <summary>
        /// Checks only that the company name box is not empty. Failure shows mensaje57.
        /// </summary>
        private bool validaRazonSocialAct()
        {
            if (tb_razon_social.Text.Length > 0)
            {
                contraerBordeVRazonSocialAct();
                return true;
            }
            else
            {

                expandirBordeVRazonSocialAct(Idiomas.Idioma.mensaje57.Replace("\\n", "\n"));
                return false;
            }
        }

        /// <summary>
        /// Checks only that the address box is not empty. Its message comes from the resource
        /// Mensaje69, spelled with an upper-case M.
        /// </summary>
        private bool validaDireccionAct()
        {
            if (tb_direccion_cliente.Text.Length > 0)
            {
                contraerBordeVDireccionAct();
                return true;
            }
            else
            {

                expandirBordeVDireccionAct(Idiomas.Idioma.Mensaje69.Replace("\\n", "\n"));
                return false;
            }
        }

        /// <summary>
        /// SelectedIndex is -1 when nothing is selected. It is compared as text, so any index from
        /// 0 upward passes. The warning here is a fixed Spanish literal and is not read from
        /// Idiomas.
        /// </summary>
        private bool validaEstadoVzlaAct()
        {
            if (cmbEstadosVzla.SelectedIndex.ToString() != "-1")
            {
                contraerBordeVEstadoVzlaAct();
                return true;
            }
            else
            {

                expandirBordeVEstadoVzlaAct("Seleccione Estado");
                return false;
            }
        }

        /// <summary>
        /// Checks only that the first-names box is not empty. Failure shows mensaje58.
        /// </summary>
        private bool validaNombresAct()
        {
            if (tb_nombres_cliente.Text.Length > 0)
            {
                contraerBordeVNombresAct();
                return true;
            }
            else
            {

                expandirBordeVNombresAct(Idiomas.Idioma.mensaje58.Replace("\\n", "\n"));
                return false;
            }

        }

        /// <summary>
        /// Checks only that the surnames box is not empty. Failure shows mensaje59.
        /// </summary>
        private bool validaApellidosAct()
        {
            if (tb_apellidos_cliente.Text.Length > 0)
            {
                contraerBordeVApellidosAct();
                return true;
            }
            else
            {

                expandirBordeVApellidosAct(Idiomas.Idioma.mensaje59.Replace("\\n", "\n"));
                return false;
            }
        }


        /// <summary>
        /// The number must be eleven digits: a leading 0, then three digits from 1 to 9, then seven
        /// digits from 0 to 9. For example, "04141234567" passes; "04041234567" fails because the
        /// three-digit part may not contain 0; "4141234567" fails without the leading 0. An empty
        /// box gets mensaje61 and a bad format gets mensaje60.
        /// </summary>
        private bool validaTelefonosAct()
        {
            if (tb_telefonos_cliente.Text.Length > 0)
            {
                if (Regex.IsMatch(tb_telefonos_cliente.Text, @"^(0){1}[1-9]{3}[0-9]{7}$"))
                {
                    contraerBordeVTelefonosAct();
                    return true;
                }
                else
                {
                    expandirBordeVTelefonosAct(Idiomas.Idioma.mensaje60.Replace("\\n", "\n"));
                    return false;
                }

            }
            else
            {

                expandirBordeVTelefonosAct(Idiomas.Idioma.mensaje61.Replace("\\n", "\n"));
                return false;
            }
        }

        /// <summary>
        /// The four Conf methods from here on also check only for non-empty text, on the
        /// configuration boxes. They use mensaje62 to mensaje65.
        /// </summary>
        private bool validaHostEnteConf()
        {
            if (tbServidor.Text.Length > 0)
            {
                contraerBordeVHostEnteConf();
                return true;
            }
            else
            {

                expandirBordeVHostEnteConf(Idiomas.Idioma.mensaje62.Replace("\\n", "\n"));
                return false;
            }
        }

        private bool validaHostActualizacionConf()
        {
            if (tbHostFrw.Text.Length > 0)
            {
                contraerBordeVHostActualizacionConf();
                return true;
            }
            else
            {
                expandirBordeVHostActualizacionConf(Idiomas.Idioma.mensaje63.Replace("\\n", "\n"));
                return false;
            }
        }

        private bool validaServicioActualizacionConf()
        {
            if (tbServFrw.Text.Length > 0)
            {
                contraerBordeVServicioActualizacionConf();
                return true;
            }
            else
            {
                expandirBordeVServicioActualizacionConf(Idiomas.Idioma.mensaje64.Replace("\\n", "\n"));
                return false;
            }
        }

        private bool validaServicioEnteConf()
        {
            if (tbWebService.Text.Length > 0)
            {
                contraerBordeVServicioEnteConf();
                return true;
            }
            else
            {

                expandirBordeVServicioEnteConf(Idiomas.Idioma.mensaje65.Replace("\\n", "\n"));
                return false;
            }
        }

        /// <summary>
        /// Sets the label text first, then animates the strip from 0 to 22 over 0.4 s, but only if
        /// its height is exactly 0. If the strip is already open or still animating, only the text
        /// changes, so repeated failed validations do not restart the animation.
        /// </summary>
        private void expandirBordeVNombreRedConf(string mensaje)
        {
            lblMensajeVNombreRedConf.Content = mensaje;
            if (bordeVNombreRedConf.Height == 0)
            {
                Storyboard sb = new Storyboard();
                // FillBehavior.Stop on the storyboard removes the animated value when the timeline
                // ends, and Height falls back to its local value. The Completed handler below sets
                // that local value to 22, so the strip stays open instead of dropping back to 0.
                sb.FillBehavior = FillBehavior.Stop;
                DoubleAnimation da = new DoubleAnimation
                {
                    From = 0,
                    To = 22,
                    Duration = TimeSpan.FromSeconds(.4),
                    FillBehavior = FillBehavior.HoldEnd                //HoldEnd hace que la informacion no desaparezca sino que se quede minimizada. 
                };

                //target assignments
                Storyboard.SetTarget(da, bordeVNombreRedConf);
                Storyboard.SetTargetProperty(da, new PropertyPath(Control.HeightProperty));

                //add animation info to story board
                sb.Children.Add(da);
                // Setting Height in Completed leaves it at exactly 0 or 22 after every run, which
                // is what the equality guards in both methods test. While an animation is running,
                // Height reads as an in-between value.
                sb.Completed += (ss, ee) =>
                {
                    bordeVNombreRedConf.Height = 22;
                };

                //play animation
                sb.Begin();
            }
        }


        /// <summary>
        /// Clears the label at once, then collapses the strip only if its height is exactly 22. A
        /// collapse requested while an expand is still running sees an in-between height and does
        /// nothing, so the strip ends open at 22 with an empty label.
        /// </summary>
        private void contraerBordeVNombreRedConf()
        {
            lblMensajeVNombreRedConf.Content = "";
            if (bordeVNombreRedConf.Height == 22)
            {
                Storyboard sb = new Storyboard();
                sb.FillBehavior = FillBehavior.Stop;
                DoubleAnimation da = new DoubleAnimation
                {
                    From = 22,
                    To = 0,
                    Duration = TimeSpan.FromSeconds(.4),
                    FillBehavior = FillBehavior.HoldEnd             //HoldEnd hace que la informacion no desaparezca sino que se quede minimizada.                       
                };

                //target assignments
                Storyboard.SetTarget(da, bordeVNombreRedConf);
                Storyboard.SetTargetProperty(da, new PropertyPath(Control.HeightProperty));

                //add animation info to story board
                sb.Children.Add(da);
                sb.Completed += (ss, ee) =>
                {
                    // The local value 0 is what lets the next expand pass its height-equals-0
                    // guard.
                    bordeVNombreRedConf.Height = 0;
                };

                //play animation
                sb.Begin();
            }
        }

        /// <summary>
        /// Same open-and-fix sequence as expandirBordeVNombreRedConf, applied to
        /// lblMensajeVClaveRedConf and bordeVClaveRedConf.
        /// </summary>
        private void expandirBordeVClaveRedConf(string mensaje)
        {
            lblMensajeVClaveRedConf.Content = mensaje;
            if (bordeVClaveRedConf.Height == 0)
            {
                Storyboard sb = new Storyboard();
                sb.FillBehavior = FillBehavior.Stop;
                DoubleAnimation da = new DoubleAnimation
                {
                    From = 0,
                    To = 22,
                    Duration = TimeSpan.FromSeconds(.4),
                    FillBehavior = FillBehavior.HoldEnd                   //HoldEnd hace que la informacion no desaparezca sino que se quede minimizada. 
                };

                //target assignments
                Storyboard.SetTarget(da, bordeVClaveRedConf);
                Storyboard.SetTargetProperty(da, new PropertyPath(Control.HeightProperty));

                //add animation info to story board
                sb.Children.Add(da);
                sb.Completed += (ss, ee) =>
                {
                    // Without this local value, the Stop fill behavior would return the strip to
                    // its previous height once the animation ends.
                    bordeVClaveRedConf.Height = 22;
                };

                //play animation
                sb.Begin();
            }
        }

        /// <summary>
        /// Counterpart of expandirBordeVClaveRedConf. It empties the label and closes the strip
        /// only from exactly 22.
        /// </summary>
        private void contraerBordeVClaveRedConf()
        {
            lblMensajeVClaveRedConf.Content = "";
            if (bordeVClaveRedConf.Height == 22)
            {
                Storyboard sb = new Storyboard();
                sb.FillBehavior = FillBehavior.Stop;
                DoubleAnimation da = new DoubleAnimation
                {
                    From = 22,
                    To = 0,
                    Duration = TimeSpan.FromSeconds(.4),
                    FillBehavior = FillBehavior.HoldEnd             //HoldEnd hace que la informacion no desaparezca sino que se quede minimizada. 
                };

                //target assignments
                Storyboard.SetTarget(da, bordeVClaveRedConf);
                Storyboard.SetTargetProperty(da, new PropertyPath(Control.HeightProperty));

                //add animation info to story board
                sb.Children.Add(da);
                sb.Completed += (ss, ee) =>
                {
                    bordeVClaveRedConf.Height = 0;
                };

                //play animation
                sb.Begin();
            }
        }

        /// <summary>
        /// Opens the warning strip under the NombreRed field, using the same 0-to-22 animation and
        /// exactly-0 guard as the Conf version.
        /// </summary>
        private void expandirBordeVNombreRed(string mensaje)
        {
            lblMensajeVNombreRed.Content = mensaje;
            if (bordeVNombreRed.Height == 0)
            {
                Storyboard sb = new Storyboard();
                sb.FillBehavior = FillBehavior.Stop;
                DoubleAnimation da = new DoubleAnimation
                {
                    From = 0,
                    To = 22,
                    Duration = TimeSpan.FromSeconds(.4),
                    FillBehavior = FillBehavior.HoldEnd                //HoldEnd hace que la informacion no desaparezca sino que se quede minimizada. 
                };

                //target assignments
                Storyboard.SetTarget(da, bordeVNombreRed);
                Storyboard.SetTargetProperty(da, new PropertyPath(Control.HeightProperty));

                //add animation info to story board
                sb.Children.Add(da);
                sb.Completed += (ss, ee) =>
                {
                    bordeVNombreRed.Height = 22;
                };

                //play animation
                sb.Begin();
            }
        }


        /// <summary>
        /// Closes the NombreRed strip. Its label is cleared even when no animation starts.
        /// </summary>
        private void contraerBordeVNombreRed()
        {
            lblMensajeVNombreRed.Content = "";
            if (bordeVNombreRed.Height == 22)
            {
                Storyboard sb = new Storyboard();
                sb.FillBehavior = FillBehavior.Stop;
                DoubleAnimation da = new DoubleAnimation
                {
                    From = 22,
                    To = 0,
                    Duration = TimeSpan.FromSeconds(.4),
                    FillBehavior = FillBehavior.HoldEnd             //HoldEnd hace que la informacion no desaparezca sino que se quede minimizada.                       
                };

                //target assignments
                Storyboard.SetTarget(da, bordeVNombreRed);
                Storyboard.SetTargetProperty(da, new PropertyPath(Control.HeightProperty));

                //add animation info to story board
                sb.Children.Add(da);
                sb.Completed += (ss, ee) =>
                {
                    bordeVNombreRed.Height = 0;
                };

                //play animation
                sb.Begin();
            }
        }

        /// <summary>
        /// Opens the ClaveRed strip. When it is already open, a new call only replaces the message
        /// text.
        /// </summary>
        private void expandirBordeVClaveRed(string mensaje)
        {
            lblMensajeVClaveRed.Content = mensaje;
            if (bordeVClaveRed.Height == 0)
            {
                Storyboard sb = new Storyboard();
                sb.FillBehavior = FillBehavior.Stop;
                DoubleAnimation da = new DoubleAnimation
                {
                    From = 0,
                    To = 22,
                    Duration = TimeSpan.FromSeconds(.4),
                    FillBehavior = FillBehavior.HoldEnd                   //HoldEnd hace que la informacion no desaparezca sino que se quede minimizada. 
                };

                //target assignments
                Storyboard.SetTarget(da, bordeVClaveRed);
                Storyboard.SetTargetProperty(da, new PropertyPath(Control.HeightProperty));

                //add animation info to story board
                sb.Children.Add(da);
                sb.Completed += (ss, ee) =>
                {
                    bordeVClaveRed.Height = 22;
                };

                //play animation
                sb.Begin();
            }
        }

        /// <summary>
        /// Closes the ClaveRed strip from exactly 22 down to 0 over 0.4 s, then fixes Height at 0.
        /// </summary>
        private void contraerBordeVClaveRed()
        {
            lblMensajeVClaveRed.Content = "";
            if (bordeVClaveRed.Height == 22)
            {
                Storyboard sb = new Storyboard();
                sb.FillBehavior = FillBehavior.Stop;
                DoubleAnimation da = new DoubleAnimation
                {
                    From = 22,
                    To = 0,
                    Duration = TimeSpan.FromSeconds(.4),
                    FillBehavior = FillBehavior.HoldEnd             //HoldEnd hace que la informacion no desaparezca sino que se quede minimizada. 
                };

                //target assignments
                Storyboard.SetTarget(da, bordeVClaveRed);
                Storyboard.SetTargetProperty(da, new PropertyPath(Control.HeightProperty));

                //add animation info to story board
                sb.Children.Add(da);
                sb.Completed += (ss, ee) =>
                {
                    bordeVClaveRed.Height = 0;
                };

                //play animation
                sb.Begin();
            }
        }

        /// <summary>
        /// Opens the ApnAso strip with the same timing and the same final local height of 22.
        /// </summary>
        private void expandirBordeVApnAso(string mensaje)
        {
            lblMensajeVApnAso.Content = mensaje;
            if (bordeVApnAso.Height == 0)
            {
                Storyboard sb = new Storyboard();
                sb.FillBehavior = FillBehavior.Stop;
                DoubleAnimation da = new DoubleAnimation
                {
                    From = 0,
                    To = 22,
                    Duration = TimeSpan.FromSeconds(.4),
                    FillBehavior = FillBehavior.HoldEnd                //HoldEnd hace que la informacion no desaparezca sino que se quede minimizada. 
                };

                //target assignments
                Storyboard.SetTarget(da, bordeVApnAso);
                Storyboard.SetTargetProperty(da, new PropertyPath(Control.HeightProperty));

                //add animation info to story board
                sb.Children.Add(da);
                sb.Completed += (ss, ee) =>
                {
                    bordeVApnAso.Height = 22;
                };

                //play animation
                sb.Begin();
            }
        }
        /// <summary>
        /// Closes the ApnAso strip. The label is emptied before the height check, so the text
        /// disappears before the strip starts to shrink.
        /// </summary>
        private void contraerBordeVApnAso()
        {
            lblMensajeVApnAso.Content = "";
            if (bordeVApnAso.Height == 22)
            {
                Storyboard sb = new Storyboard();
                sb.FillBehavior = FillBehavior.Stop;
                DoubleAnimation da = new DoubleAnimation
                {
                    From = 22,
                    To = 0,
                    Duration = TimeSpan.FromSeconds(.4),
                    FillBehavior = FillBehavior.HoldEnd             //HoldEnd hace que la informacion no desaparezca sino que se quede minimizada. 
                };

                //target assignments
                Storyboard.SetTarget(da, bordeVApnAso);
                Storyboard.SetTargetProperty(da, new PropertyPath(Control.HeightProperty));

                //add animation info to story board
                sb.Children.Add(da);
                sb.Completed += (ss, ee) =>
                {
                    bordeVApnAso.Height = 0;
                };

                //play animation
                sb.Begin();
            }
        }

        /// <summary>
        /// Opens the ApnAso2 strip; it works the same way as expandirBordeVApnAso but on its own
        /// label and border.
        /// </summary>
        private void expandirBordeVApnAso2(string mensaje)
        {
            lblMensajeVApnAso2.Content = mensaje;
            if (bordeVApnAso2.Height == 0)
            {
                Storyboard sb = new Storyboard();
                sb.FillBehavior = FillBehavior.Stop;
                DoubleAnimation da = new DoubleAnimation
                {
                    From = 0,
                    To = 22,
                    Duration = TimeSpan.FromSeconds(.4),
                    FillBehavior = FillBehavior.HoldEnd                //HoldEnd hace que la informacion no desaparezca sino que se quede minimizada. 
                };

                //target assignments
                Storyboard.SetTarget(da, bordeVApnAso2);
                Storyboard.SetTargetProperty(da, new PropertyPath(Control.HeightProperty));

                //add animation info to story board
                sb.Children.Add(da);
                sb.Completed += (ss, ee) =>
                {
                    bordeVApnAso2.Height = 22;
                };

                //play animation
                sb.Begin();
            }
        }
        /// <summary>
        /// Closes the ApnAso2 strip, but only when its height is exactly 22.
        /// </summary>
        private void contraerBordeVApnAso2()
        {
            lblMensajeVApnAso2.Content = "";
            if (bordeVApnAso2.Height == 22)
            {
                Storyboard sb = new Storyboard();
                sb.FillBehavior = FillBehavior.Stop;
                DoubleAnimation da = new DoubleAnimation
                {
                    From = 22,
                    To = 0,
                    Duration = TimeSpan.FromSeconds(.4),
                    FillBehavior = FillBehavior.HoldEnd             //HoldEnd hace que la informacion no desaparezca sino que se quede minimizada. 
                };

                //target assignments
                Storyboard.SetTarget(da, bordeVApnAso2);
                Storyboard.SetTargetProperty(da, new PropertyPath(Control.HeightProperty));

                //add animation info to story board
                sb.Children.Add(da);
                // Leaves the ApnAso2 strip at a local height of 0, ready for the next expand.
                sb.Completed += (ss, ee) =>
                {
                    bordeVApnAso2.Height = 0;
                };

                //play animation
                sb.Begin();

            }
        }
    }
}
