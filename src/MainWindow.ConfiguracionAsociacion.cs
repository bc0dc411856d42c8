/*
 * Handles two actions of the main window on a device reached through the tZaltenix serial link:
 * showing or hiding the configuration panel, and starting device association. The configuration
 * click checks the port and reads the device state and configuration. Only when the device reports
 * CONFIGURACION mode with a host other than "???????" does it fill the server fields, slide
 * bordeConfiguracion open over gridPrincipal and slide the association and Z-reading panels shut;
 * a click on a fully open panel slides it closed. Port failures lead to a prompt that either
 * reopens the port with abrirPuerto or goes to botonDesconectar_Click. Association builds a
 * tZaltenixInfo from the form according to tHwZaltenix, sends it with tZaltenix.asociacion, reads
 * the configuration back and hands an eight-string array to bgWorkerSetAsociacion. tEstadoAsoc is
 * moved to EN_ASOCIACION before the form is processed and back to ESPERA on the failure paths.
 */
using ZaltenixClasses;
using System;
using System.IO.Ports;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Xml;
using Microsoft.Win32;
using System.Windows.Threading;
using System.ComponentModel.Design;

using System.ServiceModel;
using System.IO.Compression;
using System.Security.Cryptography;

using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Controls.Primitives;
using WpfApp5.Idiomas;
using MessageBox = System.Windows.MessageBox;
using FontFamily = System.Windows.Media.FontFamily;

namespace WpfApp5
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// States of the association process held in tEstadoAsoc. iniciar_asociacion sets
        /// EN_ASOCIACION when it starts processing the form and ESPERA on its failure paths;
        /// NO_ASOCIADO is not assigned in this file.
        /// </summary>
        enum EDO_ASOC { NO_ASOCIADO, EN_ASOCIACION, ESPERA};

        /// <summary>
        /// Interfaz de comunicacion del dispositivo, segun su modelo de hardware.
        /// </summary>
        enum HW_Zaltenix { ETHERNET, GPRS, WIFI, LTE };

        /// <summary>
        /// Par texto / valor de los reportes Z de cbLecturaFechaXmlResultados, que los muestra por
        /// _Key y devuelve _Value.
        /// </summary>
        public class ComboBoxPairs
        {
            public string _Key { get; set; }
            public string _Value { get; set; }

            /// <summary>
            /// Stores both strings as given, with no checks, so null or empty values reach the
            /// combo box unchanged.
            /// </summary>
            public ComboBoxPairs(string key, string value)
            {
                _Key = key;
                _Value = value;
            }
        }

        /// <summary>
        /// Handler of the configuration button, which also calls itself with null arguments after a
        /// successful port reopen. Neither sender nor e is read, so those calls behave like a
        /// click. Three nested checks gate the panel: the port flag, the first element returned by
        /// validarPuertoEstado, and the device mode together with its host. Any exception thrown
        /// inside ends in the final catch, which shows the configuration-mode message. That
        /// includes the exception rethrown by the retry branch.
        /// </summary>
        void botonConfiguracionOn_Click(object sender, RoutedEventArgs e)
        {
            // Selecting the first tab and clearing the proxy fields and validation notices happen
            // before any port check, so they run even when the panel ends up not opening.
            tabControl1.SelectedIndex = 0;

            //Limpieza de campos en la pagina de configuracion del proxy
            limpiarCamposConfProxyRed();

            cerrarAvisosValidaciones();

            try
            {
                if (tZaltenix.isPortOpen)
                {
                    // Only the first element of what validarPuertoEstado returns decides whether
                    // the device is asked for its state; a false value leads to the reconnect
                    // prompt further down.
                    if (Convert.ToBoolean(validarPuertoEstado()[0]))
                    {

                        tZaltenixEstado tInfo = new tZaltenixEstado();
                        tZaltenixInfo cfgInfo = new tZaltenixInfo();

                        // obtener_estado fills tInfo for modeloDP; its ModoZaltenix is compared
                        // with the literal CONFIGURACION in both checks below.
                        tZaltenix.obtener_estado(ref tInfo, modeloDP);
                        // The configuration is read once, before the host check, so that the check
                        // sees what the device holds and not the empty defaults.
                        bool configLeida = tInfo.ModoZaltenix == "CONFIGURACION" && tZaltenix.obtener_configuracion(ref cfgInfo);

                        // Both conditions must hold: the device must be in CONFIGURACION mode and
                        // its HostItax must differ from the literal "???????". Otherwise the user
                        // gets the message that configuration mode and a completed association are
                        // required, and the panels are left as they are.
                        bool entrarMenuCfg = tInfo.ModoZaltenix == "CONFIGURACION" && cfgInfo.HostItax != "???????";

                        if (entrarMenuCfg)
                        {
                            // The port flag is tested again after the state and configuration
                            // reads. If it has dropped, the else branch closes any full-width
                            // panel and offers to reopen the port.
                            if (tZaltenix.isPortOpen)
                            {
                                if (configLeida)
                                {
                                    //Cargue de Parametros Generales
                                    tbServidor.Text = (cfgInfo.HostItax != "") ? cfgInfo.HostItax : "";
                                    tbWebService.Text = cfgInfo.ServicioItax;
                                    tbHostFrw.Text = cfgInfo.HostFabrica;
                                    tbServFrw.Text = cfgInfo.ServicioFwUp;

                                    // A width of exactly 0 means the panel is closed, so only then
                                    // is it opened. A width between 0 and the full grid width, as
                                    // while an animation runs, matches neither this test nor the
                                    // closing test below, so such a click leaves the panel alone.
                                    if (bordeConfiguracion.Width == 0)
                                    {

                                        //Limpieza de campos del Borde de Lectura Zeta
                                        cbLecturaFechaXmlResultados.ItemsSource = null;
                                        lblConsultaReporteZErroresFecha_Copy.Content = " Sin resultados...";
                                        lblFechaReporteZErroresFechaAviso.Content = "";

                                        // ClearValue drops the items source set on xmlTree2, so
                                        // the Z-reading tree starts empty the next time that panel
                                        // is shown.
                                        xmlTree2.ClearValue(ItemsControl.ItemsSourceProperty);

                                        Storyboard sbConfig = new Storyboard();
                                        sbConfig.FillBehavior = FillBehavior.Stop;

                                        DoubleAnimation daConfig = new DoubleAnimation();
                                        daConfig.From = 0;
                                        // The panel grows from 0 to the grid's ActualWidth taken
                                        // at this moment, over 0.4 seconds. The Completed handler
                                        // reads ActualWidth again, so a grid resized during the
                                        // animation is matched at the end.
                                        daConfig.To = gridPrincipal.ActualWidth;
                                        daConfig.Duration = TimeSpan.FromSeconds(0.4);
                                        daConfig.FillBehavior = FillBehavior.HoldEnd;

                                        Storyboard.SetTarget(daConfig, bordeConfiguracion);
                                        Storyboard.SetTargetProperty(daConfig, new PropertyPath(WidthProperty));


                                        sbConfig.Children.Add(daConfig);

                                        // The storyboard's FillBehavior is Stop, so once it ends
                                        // the animated width no longer applies and Width would
                                        // fall back to its local value. Writing the final width
                                        // here keeps the panel at full size.
                                        sbConfig.Completed += (ss, ee) =>
                                        {
                                            bordeConfiguracion.Width = gridPrincipal.ActualWidth;
                                        };

                                        sbConfig.Begin();


                                        //Invocacion para el cierre del Borde de Asociacion
                                        if (bordeAsociacion.Width > 0)
                                        {
                                            // The association panel slides from full width to 0
                                            // whenever its width is above 0. Its Completed handler
                                            // sets the local width to 0 for the same reason as the
                                            // opening animation.
                                            Storyboard sbAsoc = new Storyboard();
                                            sbAsoc.FillBehavior = FillBehavior.Stop;

                                            DoubleAnimation daAsoc = new DoubleAnimation();
                                            daAsoc.From = gridPrincipal.ActualWidth;
                                            daAsoc.To = 0;
                                            daAsoc.Duration = TimeSpan.FromSeconds(0.4);
                                            daAsoc.FillBehavior = FillBehavior.HoldEnd;

                                            Storyboard.SetTarget(daAsoc, bordeAsociacion);
                                            Storyboard.SetTargetProperty(daAsoc, new PropertyPath(WidthProperty));


                                            sbAsoc.Children.Add(daAsoc);

                                            sbAsoc.Completed += (ss, ee) =>
                                            {
                                                bordeAsociacion.Width = 0;
                                            };

                                            sbAsoc.Begin();
                                        }

                                        //Invocacion para el cierre del Borde de Lectura Zeta
                                        if (bordeLectura.Width > 0)
                                        {
                                            // The Z-reading panel is closed the same way, so of
                                            // the three panels only the configuration panel is
                                            // left opening.
                                            Storyboard sbLectura = new Storyboard();
                                            sbLectura.FillBehavior = FillBehavior.Stop;

                                            DoubleAnimation daLectura = new DoubleAnimation();
                                            daLectura.From = gridPrincipal.ActualWidth;
                                            daLectura.To = 0;
                                            daLectura.Duration = TimeSpan.FromSeconds(0.4);
                                            daLectura.FillBehavior = FillBehavior.HoldEnd;

                                            Storyboard.SetTarget(daLectura, bordeLectura);
                                            Storyboard.SetTargetProperty(daLectura, new PropertyPath(WidthProperty));


                                            sbLectura.Children.Add(daLectura);

                                            sbLectura.Completed += (ss, ee) =>
                                            {
                                                bordeLectura.Width = 0;
                                            };

                                            sbLectura.Begin();
                                        }

                                        //PARCHE MIENTRAS NO SEA MANEJADO EN LA ZALTENIX
                                        switch (tHwZaltenix)
                                        {
                                            // Tab visibility follows the hardware type: Ethernet
                                            // shows only the network tab, GPRS hides both, and
                                            // WiFi shows both. LTE has no case, so both tabs keep
                                            // whatever visibility they had before this click.
                                            case HW_Zaltenix.ETHERNET:  //Habilitacion tab configuracion de red
                                                tabConfWifi.Visibility = Visibility.Hidden;
                                                tabConfigRed.Visibility = Visibility.Visible;
                                                break;

                                            case HW_Zaltenix.GPRS:
                                                tabConfWifi.Visibility = Visibility.Hidden;
                                                tabConfigRed.Visibility = Visibility.Hidden;
                                                break;

                                            case HW_Zaltenix.WIFI:
                                                // The visibility setters are wrapped so that an
                                                // exception here shows a read-failure dialog instead
                                                // of reaching the outer catch and its
                                                // configuration-mode message.
                                                try
                                                {
                                                    tabConfWifi.Visibility = Visibility.Visible;
                                                    tabConfigRed.Visibility = Visibility.Visible; //En caso de ser conectada por wifi visualizar la pestaña del cambio de parametros de red
                                                }
                                                catch (Exception)
                                                {
                                                    oscurecer();
                                                    MsgBoxYesNo mNoWifi = new MsgBoxYesNo("No ha sido posible efectuar la lectura", true, false, false, Idioma.mensajeAceptar, 0);
                                                    if (mNoWifi.ShowDialog() == true)
                                                    {
                                                        aclarar();
                                                    }
                                                    else
                                                    {
                                                        aclarar();
                                                    }
                                                }
                                                break;
                                        }
                                        // The arrow cursor is restored at the end of the opening
                                        // path; the closing animation below does not touch the
                                        // cursor.
                                        this.Cursor = Cursors.Arrow;
                                    }
                                }

                                //Regresar a borde principal y cerrar borde de configuracion
                                if (bordeConfiguracion.Width == gridPrincipal.ActualWidth)
                                {
                                    // When the panel stands at the full grid width, it slides back
                                    // to 0 and its Completed handler leaves the local width at 0,
                                    // so a click on the open panel closes it.
                                    Storyboard sbConfigOff = new Storyboard();
                                    sbConfigOff.FillBehavior = FillBehavior.Stop;

                                    DoubleAnimation daConfigOff = new DoubleAnimation();
                                    daConfigOff.From = gridPrincipal.ActualWidth;
                                    daConfigOff.To = 0;
                                    daConfigOff.Duration = TimeSpan.FromSeconds(0.4);
                                    daConfigOff.FillBehavior = FillBehavior.HoldEnd;

                                    Storyboard.SetTarget(daConfigOff, bordeConfiguracion);
                                    Storyboard.SetTargetProperty(daConfigOff, new PropertyPath(WidthProperty));


                                    sbConfigOff.Children.Add(daConfigOff);

                                    sbConfigOff.Completed += (ss, ee) =>
                                    {
                                        bordeConfiguracion.Width = 0;
                                    };

                                    sbConfigOff.Begin();
                                }
                            }
                            else //RF-005 Se reintenta abrir puerto en caso de error en comunicacion serial. 03/05/2021
                            {
                                try
                                {
                                    // Retry path for a port flag that dropped after the state
                                    // read. Each panel standing exactly at the grid width is
                                    // closed through its own close method before the prompt
                                    // appears.
                                    this.Cursor = Cursors.Wait;

                                    //Invocacion para el cierre del Borde de Asociacion
                                    if (bordeAsociacion.ActualWidth == gridPrincipal.ActualWidth)
                                    {
                                        cerrarBordeAsociacion();
                                    }

                                    //Invocacion para el cierre del Borde de Lectura Zeta
                                    if (bordeLectura.ActualWidth == gridPrincipal.ActualWidth)
                                    {
                                        cerrarBordeLectura();
                                    }

                                    //Invocacion para el cierre del Borde de Configuracion
                                    if (bordeConfiguracion.ActualWidth == gridPrincipal.ActualWidth)
                                    {
                                        cerrarBordeConfiguracion();
                                    }

                                    oscurecer();
                                    // A yes reopens the port with abrirPuerto. A failed reopen
                                    // shows a port error and closes the configuration panel if it
                                    // is still at full width. A no goes to the port error and then
                                    // to botonDesconectar_Click.
                                    MsgBoxYesNo tReconectar = new MsgBoxYesNo("Sin respuesta del Puerto serial. Desea reintentarlo?", true, true, false, "Si", 0);
                                    if (tReconectar.ShowDialog() == true)
                                    {
                                        //Abrir Puerto
                                        if (abrirPuerto())
                                        {
                                            aclarar();
                                            // Re-entering the handler repeats every check from the
                                            // start. Each further failure can offer another retry,
                                            // so the call depth grows by one for each accepted
                                            // retry.
                                            botonConfiguracionOn_Click(this, null);
                                        }
                                        else
                                        {
                                            MsgBoxYesNo tAbrirPuerto = new MsgBoxYesNo("Existe un error con el puerto serial.", true, false, false, Idioma.mensajeAceptar, 2);
                                            if (tAbrirPuerto.ShowDialog() == true)
                                            {
                                                aclarar();

                                                //Invocacion para el cierre del Borde de Configuracion
                                                if (bordeConfiguracion.ActualWidth == gridPrincipal.ActualWidth)
                                                {
                                                    cerrarBordeConfiguracion();
                                                }
                                            }

                                        }
                                    }
                                    else //Puerto no funciona
                                    {
                                        MsgBoxYesNo tAbrirPuertoNo = new MsgBoxYesNo("Existe un error con el puerto serial.", true, false, false, Idioma.mensajeAceptar, 2);
                                        if (tAbrirPuertoNo.ShowDialog() == true)
                                        {
                                            aclarar();
                                            botonDesconectar_Click(this, null);
                                        }
                                        else
                                        {
                                            aclarar();
                                            botonDesconectar_Click(this, null);
                                        }
                                    }
                                    this.Cursor = Cursors.Arrow;
                                }
                                catch (Exception)
                                {
                                    // Any exception in this retry path is replaced by a generic
                                    // one, and the outer catch of this same method turns it into
                                    // the configuration-mode message. The original exception type
                                    // and message are lost.
                                    throw new Exception("Error. No se pudo procesar su solicitud. Por favor, intente nuevamente.");
                                }

                            }
                        }
                        else
                        {
                            // Reached when the mode is not CONFIGURACION or the host equals the
                            // literal "???????"; no panel is opened or closed.
                            oscurecer();
                            MsgBoxYesNo tPuedeEntrar = new MsgBoxYesNo("El Equipo debe estar en modo Configuración y debe haberse completado el proceso de Asociación inicial, para habilitar esta opción.", true, false, false, Idioma.mensajeAceptar, 1);
                            if (tPuedeEntrar.ShowDialog() == true)
                            {
                                aclarar();
                            }
                            else
                            {
                                aclarar();
                            }
                        }
                    }
                    else
                    {
                        oscurecer();
                        // validarPuertoEstado reported a bad port. The user may reopen it, and a
                        // successful reopen re-enters this handler; a refusal shows the message
                        // again and disconnects.
                        MsgBoxYesNo tSinRespuesta = new MsgBoxYesNo(Idioma.mensaje16.Replace("\\n", "\n"), true, true, false, "Si", 2);
                        if (tSinRespuesta.ShowDialog() == true)
                        {
                            if (abrirPuerto())
                            {
                                aclarar();
                                botonConfiguracionOn_Click(this, null);
                            }
                            else
                            {
                                MsgBoxYesNo tAbrirPuertoSi = new MsgBoxYesNo(Idioma.mensaje16.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                                if (tAbrirPuertoSi.ShowDialog() == true)
                                {
                                    aclarar();
                                    //Invocacion para el cierre del Borde de Configuracion
                                    if (bordeConfiguracion.ActualWidth == gridPrincipal.ActualWidth)
                                    {
                                        cerrarBordeConfiguracion();
                                    }
                                }
                            }
                        }
                        else
                        {
                            MsgBoxYesNo tAbrirPuertoNo = new MsgBoxYesNo(Idioma.mensaje16.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                            if (tAbrirPuertoNo.ShowDialog() == true)
                            {
                                aclarar();
                                botonDesconectar_Click(this, null);
                            }
                            else
                            {
                                aclarar();
                                botonDesconectar_Click(this, null);
                            }
                        }
                        this.Cursor = Cursors.Arrow;
                    }
                }
                else
                {
                    oscurecer();
                    // The port flag was down at the first check. Unlike the branch above, a
                    // successful reopen here calls botonDesconectar_Click rather than re-entering
                    // this handler.
                    MsgBoxYesNo tSinRespuesta = new MsgBoxYesNo(Idioma.mensaje16.Replace("\\n", "\n"), true, true, false, "Si", 2);
                    if (tSinRespuesta.ShowDialog() == true)
                    {
                        if (abrirPuerto())
                        {
                            aclarar();
                            botonDesconectar_Click(this, null);
                        }
                        else
                        {
                            MsgBoxYesNo tAbrirPuertoSi = new MsgBoxYesNo(Idioma.mensaje16.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                            if (tAbrirPuertoSi.ShowDialog() == true)
                            {
                                aclarar();
                                botonDesconectar_Click(this, null);
                            }
                        }

                    }
                    else
                    {
                        MsgBoxYesNo tAbrirPuertoNo = new MsgBoxYesNo(Idioma.mensaje16.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                        if (tAbrirPuertoNo.ShowDialog() == true)
                        {
                            aclarar();
                            botonDesconectar_Click(this, null);
                        }
                        else
                        {
                            aclarar();
                            botonDesconectar_Click(this, null);
                        }
                    }
                    this.Cursor = Cursors.Arrow;
                }
            }
            catch (Exception)
            {
                // Exceptions from the device calls, the animations or the retry branch all land
                // here. They are reported only as the configuration-mode message, with no detail
                // of the cause.
                oscurecer();
                MsgBoxYesNo tPuedeEntrar = new MsgBoxYesNo("El Equipo debe estar en modo Configuración y debe haberse completado el proceso de Asociación inicial, para habilitar esta opción.", true, false, false, Idioma.mensajeAceptar, 1);
                if (tPuedeEntrar.ShowDialog() == true)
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
        /// Starts association with the form values. It needs an open port and a true result from
        /// status_sv, which fills tSV. It then sends the configuration to the device with
        /// tZaltenix.asociacion and reads the device configuration back. After the user confirms,
        /// it hands the registration data to bgWorkerSetAsociacion. RunWorkerAsync returns at once,
        /// so the worker's own work is not covered by the catch clauses here.
        /// </summary>
        private void iniciar_asociacion()
        {
            this.Cursor = Cursors.Wait;
            if (tZaltenix.isPortOpen)
        {
                // status_sv fills tSV, whose VersionFw later decides which firmware version string
                // is registered.
                if (tZaltenix.status_sv(ref tSV) == true)
                {
                    // ok carries success through the hardware switch and the asociacion call; once
                    // it is false, the later steps are skipped.
                    bool ok = true;

                    // The state moves to EN_ASOCIACION before the form is processed. The
                    // unsupported-hardware path, a rejected association and both catch clauses
                    // put it back to ESPERA.
                    tEstadoAsoc = EDO_ASOC.EN_ASOCIACION;

                    char[] tRifUsuarioFiscal = tbRIF.Text.ToCharArray();

                    // tbRIF must hold at least ten characters. The first becomes a prefix followed
                    // by a hyphen and the next nine are appended, so "J123456789" becomes
                    // "J-123456789"; anything past the tenth character is dropped. This runs
                    // before the try, so an index error here is not handled by the catch clauses
                    // below.
                    string tIdFiscalFormatoUsuario = tRifUsuarioFiscal[0] + "-" + tRifUsuarioFiscal[1] + tRifUsuarioFiscal[2] + tRifUsuarioFiscal[3] + tRifUsuarioFiscal[4] + tRifUsuarioFiscal[5] + tRifUsuarioFiscal[6] + tRifUsuarioFiscal[7] + tRifUsuarioFiscal[8] + tRifUsuarioFiscal[9];

                    try
                    {

                        // cfgInfo starts new and is filled from the association form. The
                        // hyphenated fiscal ID goes into it, while the registration array further
                        // down uses the raw tbRIF text.
                        tZaltenixInfo cfgInfo = new tZaltenixInfo();

                        cfgInfo.HostItax = tbServidorItax.Text;

                        cfgInfo.ID_Fiscal = tIdFiscalFormatoUsuario;
                        cfgInfo.SerialZaltenix = tbSerialZaltenix.Text;
                        cfgInfo.SerialImpresora = tbSerialPrinter.Text;
                        cfgInfo.ServicioFwUp = tbServFw.Text;
                        cfgInfo.ServidorFw = tbHostFw.Text;
                        cfgInfo.ServicioItax = tbWebServiceItax.Text;

                        // Fields are set by interface. Ethernet blanks APN, password, WiFi network
                        // and security type. GPRS and LTE take APN, APN password and APN user, and
                        // leave RedWifi unset. WiFi takes the network name and its password.
                        switch (tHwZaltenix)
                        {
                            case HW_Zaltenix.ETHERNET:
                                cfgInfo.APN = "";       //Se limpian campos no utilizados
                                cfgInfo.Password = "";
                                cfgInfo.RedWifi = "";
                                cfgInfo.TipoSeguridad = "";
                                break;

                            case HW_Zaltenix.GPRS:
                            case HW_Zaltenix.LTE:
                                cfgInfo.APN = tbApnAso2.Text;
                                cfgInfo.Password = tbApnPassAso2.Password;
                                cfgInfo.TipoSeguridad = "";
                                cfgInfo.UsuarioAPN = tbApnUserAso2.Text;
                                break;

                            case HW_Zaltenix.WIFI:
                                cfgInfo.APN = "";
                                cfgInfo.Password = tbRedPassAso.Password;
                                cfgInfo.RedWifi = tbRedAso.Text;
                                // The security type is the combo index as two digits, so index 2
                                // gives "02". With no selection SelectedIndex is -1, and the text
                                // becomes "-01".
                                cfgInfo.TipoSeguridad = cbTipoSegAso.SelectedIndex.ToString("00");
                                break;

                            // Reached only for a tHwZaltenix value outside the four named members;
                            // it shows the unsupported-version message and clears ok.
                            default:
                                oscurecer();
                                MsgBoxYesNo tVersionNoSoportada = new MsgBoxYesNo(Idioma.mensaje21.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                                if (tVersionNoSoportada.ShowDialog() == true)
                                {
                                    aclarar();
                                }
                                else
                                {
                                    aclarar();
                                }
                                ok = false;
                                break;
                        }

                        // For an unsupported interface the user sees a second message, the state
                        // goes back to ESPERA, and the method returns without contacting the
                        // device.
                        if (!ok)
                        {
                            tEstadoAsoc = EDO_ASOC.ESPERA;

                            oscurecer();
                            MsgBoxYesNo tVersionNoSoportadaNo = new MsgBoxYesNo(Idioma.mensaje22.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 0);
                            if (tVersionNoSoportadaNo.ShowDialog() == true)
                            {
                                aclarar();
                            }
                            else
                            {
                                aclarar();
                            }
                            return;
                        }

                        switch (tHwZaltenix)
                        {
                            case HW_Zaltenix.ETHERNET:
                            case HW_Zaltenix.GPRS:
                            case HW_Zaltenix.WIFI:
                            case HW_Zaltenix.LTE:
                                // asociacion receives the filled cfgInfo by reference; its result
                                // decides between continuing and the rejection message below.
                                ok = tZaltenix.asociacion(ref cfgInfo);
                                break;

                            default:
                                oscurecer();
                                MsgBoxYesNo tDispNoPermitido = new MsgBoxYesNo(Idioma.mensajeDispNoPermitidoEnVersion.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                                if (tDispNoPermitido.ShowDialog() == true)
                                {
                                    aclarar();
                                }
                                else
                                {
                                    aclarar();
                                }
                                ok = false;
                                break;
                        }

                        if (ok)
                        {
                            // The configuration is read back into the same cfgInfo, so MAC and
                            // Version, which the form never sets, come from the device for the
                            // registration array.
                            tZaltenix.obtener_configuracion(ref cfgInfo);

                            try
                            {
                                oscurecer();
                                // Registration starts only on a yes. On a no the dimming is
                                // cleared and the method ends with the state still at
                                // EN_ASOCIACION.
                                MsgBoxYesNo tTransito = new MsgBoxYesNo(Idioma.mensaje25.Replace("\\n","\n"), true, true, false, "Si", 0);

                                if (tTransito.ShowDialog() == true)
                                {

                                    // When the device firmware version equals VersionKFC,
                                    // VersionFirmwareKFC is registered in place of the version
                                    // read from the device; the other seven entries are the same
                                    // in both branches.
                                    if(tSV.VersionFw == VersionKFC)
                                    {
                                        //ini buffer de consumo de WS_itax

                                        string[] registrar =
                                        {
                                        cfgInfo.SerialZaltenix,
                                        tbSerialPrinter.Text.ToUpper(),
                                        cfgInfo.MAC,
                                        VersionFirmwareKFC,
                                        tbRIF.Text,          //(RIF Distribuidor)
                                        txtRifTecnico.Text,
                                        txtUsuarioTecnico.Text,
                                        txtPasswordTecnico.Password
                                    };

                                        // The array holds, in order: device serial, upper-cased
                                        // printer serial, MAC, firmware version, raw RIF text,
                                        // technician RIF, technician user and technician password.
                                        // The processing overlay is made visible before the worker
                                        // starts.
                                        aclarar();
                                        canvasProcesando.Visibility = Visibility.Visible;
                                        imgProcesando.Visibility = Visibility.Visible;
                                        lblInfoProcesandoSetAsociacion.Visibility = Visibility.Visible;
                                        // RunWorkerAsync throws InvalidOperationException if the
                                        // worker is still busy. That is not an
                                        // EndpointNotFoundException, so it reaches the general
                                        // catch at the end, which resets the state to ESPERA.
                                        bgWorkerSetAsociacion.RunWorkerAsync(registrar);
                                    }
                                    else
                                    {
                                        string[] registrar =
                                        {
                                        cfgInfo.SerialZaltenix,
                                        tbSerialPrinter.Text.ToUpper(),
                                        cfgInfo.MAC,
                                        cfgInfo.Version,
                                        tbRIF.Text,          //(RIF Distribuidor)
                                        txtRifTecnico.Text,
                                        txtUsuarioTecnico.Text,
                                        txtPasswordTecnico.Password
                                    };

                                        aclarar();
                                        canvasProcesando.Visibility = Visibility.Visible;
                                        imgProcesando.Visibility = Visibility.Visible;
                                        lblInfoProcesandoSetAsociacion.Visibility = Visibility.Visible;
                                        bgWorkerSetAsociacion.RunWorkerAsync(registrar);
                                    }
                                    

                                }
                                else
                                    { aclarar(); }

                            }

                            catch (EndpointNotFoundException)
                            {
                                // Catches EndpointNotFoundException raised during the confirmation
                                // and dispatch. ok stays true here, so the rejection message below
                                // is skipped and the state is not reset.
                                oscurecer();
                                MsgBoxYesNo tErrorDatos = new MsgBoxYesNo(Idioma.mensajeErrorConexion.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                                if (tErrorDatos.ShowDialog() == true)
                                {
                                    aclarar();
                                }
                                else
                                {
                                    aclarar();
                                }
                            }

                        }

                    

                        // Reached when asociacion returned false or the second switch fell to its
                        // default; the state returns to ESPERA and the rejection message is shown.
                        if (ok == false)
                        {
                            tEstadoAsoc = EDO_ASOC.ESPERA;
                            oscurecer();
                            MsgBoxYesNo tAsociacionRechazada = new MsgBoxYesNo(Idioma.mensaje27.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                            if (tAsociacionRechazada.ShowDialog() == true)
                            {
                                aclarar();
                            }
                            else
                            {
                                aclarar();
                            }
                        }


                    }
                    catch (System.TimeoutException)
                {
                        // TimeoutException is caught before the general handler, since C# requires
                        // the more specific type to come first. Both handlers reset the state to
                        // ESPERA and show a fixed message.
                        tEstadoAsoc = EDO_ASOC.ESPERA;

                        oscurecer();
                        MsgBoxYesNo tTimeOut = new MsgBoxYesNo("Falla al intentar conectar con el Servicio.\nNo se pudo procesar su operación.", true, false, false, Idioma.mensajeAceptar, 2);
                        if (tTimeOut.ShowDialog() == true)
                        {
                            aclarar();
                        }
                        else
                        {
                            aclarar();
                        }
                    }
                    catch (Exception)
                {
                        // Catches any other exception from the device calls, the dialogs or
                        // RunWorkerAsync inside the try.
                        tEstadoAsoc = EDO_ASOC.ESPERA;

                        oscurecer();
                        MsgBoxYesNo tErrorHttp = new MsgBoxYesNo("Error. No se pudo procesar su solicitud en el Servicio Web. Intente nuevamente.", true, false, false, Idioma.mensajeAceptar, 2);
                        if (tErrorHttp.ShowDialog() == true)
                        {
                            aclarar();
                        }
                        else
                        {
                            aclarar();
                        }
                    }
                }
                else
                {
                    // status_sv returned false, so no association is attempted and tEstadoAsoc is
                    // left unchanged. The cursor is restored whatever the dialog result.
                    oscurecer();
                    MsgBoxYesNo tErrorNoRespuesta = new MsgBoxYesNo(Idioma.mensaje16.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                    if (tErrorNoRespuesta.ShowDialog() == true)
                    {
                        aclarar();
                        this.Cursor = Cursors.Arrow;
                        return;
                    }
                    else
                    {
                        aclarar();
                        this.Cursor = Cursors.Arrow;
                        return;
                    }
                }
            }
            else
            {
                // The port was not open, so nothing is sent to the device. The cursor set to Wait
                // at the start is restored whatever the dialog result.
                oscurecer();
                MsgBoxYesNo tPuertoNoAbierto = new MsgBoxYesNo(Idioma.mensaje1.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                if (tPuertoNoAbierto.ShowDialog() == true)
                {
                    aclarar();
                    this.Cursor = Cursors.Arrow;
                    return;
                }
                else
                {
                    aclarar();
                    this.Cursor = Cursors.Arrow;
                }
            }

        }

    }
}
