using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Timers;
using System.ComponentModel;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using Xceed.Wpf;
using Xceed.Wpf.Toolkit;
using Microsoft.Win32;
using System.Security.Cryptography;
using ZaltenixClasses;

using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.IO.Ports;


using System.Runtime;
using ZaltenixManager;
using WpfApp5.Idiomas;
using System.ServiceModel;
using System.Resources;

namespace WpfApp5
{
    public partial class MainWindow : Window
    {
        #region ActualizacionCliente

        // actualizar cliente
        private void actualizarCliente_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Consecutive separators are collapsed before splitting, so one empty field
            // disappears: "1||A|B" becomes "1|A|B" and gives ["1","A","B"]. Replace makes a single
            // pass, so "|||" still leaves one empty field. Cases 1, 2 and 4 read Datos[2] and the
            // default reads Datos[1], so the result must carry at least that many fields or
            // indexing throws. If the worker itself threw, reading e.Result rethrows that error
            // here.
            string[] Datos = e.Result.ToString().Replace("||", "|").Split('|');

            // The processing overlay is hidden before any dialog, so it never covers a message
            // box.
            canvasProcesando.Visibility = Visibility.Hidden;
            // An empty first field is treated as an unknown failure, and only a generic retry
            // message is shown.
            if (Datos[0] != "")
            {
                switch (Datos[0])
                {
                    case "1":
                        oscurecer();
                        // Datos[1] and Datos[2] are joined with " - ". The association process
                        // always starts after this dialog, whatever the user answers; only the
                        // screen dimming depends on the answer.
                        MsgBoxYesNo mbyn = new MsgBoxYesNo(Datos[1] + " - " + Datos[2] + "\nAhora se continuará con el proceso de Asociación", true, false, false, Idioma.mensajeAceptar, 3);
                        if (mbyn.ShowDialog().Value == true)
                        {
                            aclarar();
                        }
                        // The update panel must collapse before iniciar_asociacion runs, so that
                        // the association flow starts from a clean screen.
                        contraerBordeActualizacionDatosCliente();
                        iniciar_asociacion();
                        break;

                    case "2": expandirAvisoErrorActualizacionDatosCliente(Datos[1] + " - " + Datos[2], 0); break;

                    case "4": expandirAvisoErrorActualizacionDatosCliente(Datos[1] + " - " + Datos[2], 0); break;

                    default: expandirAvisoErrorActualizacionDatosCliente(Datos[1], 0); break;
                }
            }
            else
            {
                expandirAvisoErrorActualizacionDatosCliente("Se ha producido un error. Intente nuevamente.", 0);
            }

            // The cursor is restored on every path through the switch, after any modal dialog has
            // closed.
            this.Cursor = Cursors.Arrow;
        }

        #endregion

        #region Borde botón de inicio.
        /// <summary>
        /// The open panels are closed by calling their own toggle handlers, so each close repeats
        /// the port check and the device query and may show the same port dialogs. A panel caught
        /// mid-slide has a width that is neither 0 nor full, and its handler leaves it as it is.
        /// </summary>
        private void botonInicioOn_Click(object sender, RoutedEventArgs e)
        {
            cerrarAvisosValidaciones();

            if (bordeAsociacion.Width != 0)
            {
                botonAsociacionOn_Click(this, null);
            }

            if (bordeLectura.Width != 0)
            {
                botonLecturaOn_Click(this, null);
            }
            if (bordeConfiguracion.Width != 0)
            {
                botonConfiguracionOn_Click(this, null);
            }

            // The reading results are cleared so that reopening the reading panel never shows
            // reports from a previous date. The count label restarts at 0.
            cbLecturaFechaXmlResultados.ItemsSource = null;
            lblConsultaReporteZErroresFecha_Copy.Content = "Lista de Reportes Z generados para la fecha seleccionada: " + 0;
            lblFechaReporteZErroresFechaAviso.Content = "";
            xmlTree2.ClearValue(TreeView.ItemsSourceProperty);
        }
        #endregion

        #region Borde botón de asociación.
        private void botonAsociacionOn_Click(object sender, RoutedEventArgs e)
        {
            cerrarAvisosValidaciones();

            // tZaltenix must be a tCmdCore at run time, or the cast throws InvalidCastException
            // before any dialog is shown.
            if (((tCmdCore)tZaltenix).isPortOpen)
            {
                // Convert.ToBoolean accepts a bool or the strings "True"/"False" in any case; any
                // other string throws FormatException. This call sits outside the try below, so
                // such an exception reaches the caller of the click handler.
                if (Convert.ToBoolean(validarPuertoEstado()[0]) == true)
                {
                    try
                    {

                        if (true)
                        {
                            tZaltenixEstado e_actual = new tZaltenixEstado();

                            tZaltenix.obtener_estado(ref e_actual, modeloDP);

                            // The association panel opens only while the device reports mode
                            // "REGISTRO"; any other mode gets mensaje1 instead.
                            if (e_actual.ModoZaltenix == "REGISTRO")
                            {
                                tZaltenixInfo tinfo = new tZaltenixInfo();

                                tZaltenix.obtener_configuracion(ref tinfo);

                                tbSerialZaltenix.Text = tinfo.SerialZaltenix;

                                // The panel acts as a toggle: a width of exactly 0 opens it and
                                // exactly gridPrincipal.ActualWidth closes it. Any other width,
                                // such as during the 0.4 s slide or after the grid was resized
                                // once the panel opened, matches neither branch, so the click does
                                // nothing.
                                if (bordeAsociacion.Width == 0)
                                {
                                    if (Ambiente == "Produccion")
                                    {
                                        // Solo para producción
                                        gridInformacionComunicacion.Visibility = Visibility.Hidden;
                                        botonLimpiarCamposAsociacionComunicacion.Visibility = Visibility.Hidden;
                                    }
                                    else
                                    {
                                        // Solo para demostraciones
                                        gridInformacionComunicacion.Visibility = Visibility.Hidden;
                                        botonLimpiarCamposAsociacionComunicacion.Visibility = Visibility.Hidden;
                                    }


                                    // The same reading results are cleared when association opens.
                                    // The label shows " Sin resultados..." here instead of a zero
                                    // count.
                                    cbLecturaFechaXmlResultados.ItemsSource = null;
                                    lblConsultaReporteZErroresFecha_Copy.Content = " Sin resultados...";
                                    lblFechaReporteZErroresFechaAviso.Content = "";
                                    xmlTree2.ClearValue(TreeView.ItemsSourceProperty);

                                    // The storyboard uses FillBehavior.Stop, which removes the
                                    // animation once it ends, so the Completed handler must write
                                    // the final Width as a local value. Without that line the
                                    // panel would snap back to its old width. The target width is
                                    // gridPrincipal.ActualWidth as read at click time.
                                    Storyboard st = new Storyboard();
                                    st.FillBehavior = FillBehavior.Stop;
                                    DoubleAnimation da = new DoubleAnimation();
                                    da.From = 0;
                                    da.To = gridPrincipal.ActualWidth;
                                    da.Duration = TimeSpan.FromSeconds(.4);
                                    da.FillBehavior = FillBehavior.HoldEnd;
                                    Storyboard.SetTarget(da, bordeAsociacion);
                                    Storyboard.SetTargetProperty(da, new PropertyPath("Width"));
                                    st.Children.Add(da);
                                    st.Completed += delegate { bordeAsociacion.Width = gridPrincipal.ActualWidth; };
                                    st.Begin();

                                    // Any other panel with a width above zero, even one only
                                    // partly open, slides closed at the same time. This keeps at
                                    // most one panel open.
                                    if (bordeLectura.Width > 0)
                                    {
                                        Storyboard stL = new Storyboard();
                                        stL.FillBehavior = FillBehavior.Stop;
                                        DoubleAnimation daL = new DoubleAnimation();
                                        daL.From = gridPrincipal.ActualWidth;
                                        daL.To = 0;
                                        daL.Duration = TimeSpan.FromSeconds(.4);
                                        daL.FillBehavior = FillBehavior.HoldEnd;
                                        Storyboard.SetTarget(daL, bordeLectura);
                                        Storyboard.SetTargetProperty(daL, new PropertyPath("Width"));
                                        stL.Children.Add(daL);
                                        stL.Completed += delegate { bordeLectura.Width = 0; };
                                        stL.Begin();
                                    }
                                    if (bordeConfiguracion.Width > 0)
                                    {
                                        Storyboard stC = new Storyboard();
                                        stC.FillBehavior = FillBehavior.Stop;
                                        DoubleAnimation daC = new DoubleAnimation();
                                        daC.From = gridPrincipal.ActualWidth;
                                        daC.To = 0;
                                        daC.Duration = TimeSpan.FromSeconds(.4);
                                        daC.FillBehavior = FillBehavior.HoldEnd;
                                        Storyboard.SetTarget(daC, bordeConfiguracion);
                                        Storyboard.SetTargetProperty(daC, new PropertyPath("Width"));
                                        stC.Children.Add(daC);
                                        stC.Completed += delegate { bordeConfiguracion.Width = 0; };
                                        stC.Begin();
                                    }
                                }
                                else if (bordeAsociacion.Width == gridPrincipal.ActualWidth)
                                {
                                    Storyboard st = new Storyboard();
                                    st.FillBehavior = FillBehavior.Stop;
                                    DoubleAnimation da = new DoubleAnimation();
                                    da.From = gridPrincipal.ActualWidth;
                                    da.To = 0;
                                    da.Duration = TimeSpan.FromSeconds(.4);
                                    da.FillBehavior = FillBehavior.HoldEnd;
                                    Storyboard.SetTarget(da, bordeAsociacion);
                                    Storyboard.SetTargetProperty(da, new PropertyPath("Width"));
                                    st.Children.Add(da);
                                    st.Completed += delegate { bordeAsociacion.Width = 0; };
                                    st.Begin();
                                }
                            }
                            else
                            {
                                oscurecer();
                                MsgBoxYesNo meta = new MsgBoxYesNo(Idioma.mensaje1, true, false, false, Idioma.mensajeAceptar, 1);
                                if (meta.ShowDialog().Value == true)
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
                            MsgBoxYesNo meta = new MsgBoxYesNo(Idioma.mensaje2, true, true, false, Idioma.mensajesi, 0);
                            if (meta.ShowDialog().Value == true)
                            {
                                if (abrirPuerto())
                                {
                                    aclarar();
                                    // After the port reopens, the handler re-enters itself so
                                    // every check runs again on the new connection. If the device
                                    // still does not respond, the user is prompted again.
                                    botonAsociacionOn_Click(this, null);
                                }
                                else
                                {
                                    MsgBoxYesNo meta1 = new MsgBoxYesNo(Idioma.mensaje3, true, false, false, Idioma.mensajeAceptar, 2);
                                    if (meta1.ShowDialog().Value == true)
                                    {
                                        aclarar();

                                        if (bordeAsociacion.ActualWidth == gridPrincipal.ActualWidth)
                                        {
                                            cerrarBordeAsociacion();
                                        }
                                    }
                                    else
                                    {
                                        aclarar();

                                        if (bordeAsociacion.ActualWidth == gridPrincipal.ActualWidth)
                                        {
                                            cerrarBordeAsociacion();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                MsgBoxYesNo meta1 = new MsgBoxYesNo(Idioma.mensaje3, true, false, false, Idioma.mensajeAceptar, 2);
                                if (meta1.ShowDialog().Value == true)
                                {
                                    aclarar();
                                    // If the port could not be opened, the session is torn down
                                    // through the disconnect handler whichever button closes the
                                    // dialog.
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
                        // Any exception from querying the device state or configuration ends here
                        // and shows the same mensaje1 dialog as a wrong-mode device. The panel
                        // state is left untouched.
                        oscurecer();
                        MsgBoxYesNo meta = new MsgBoxYesNo(Idioma.mensaje1, true, false, false, Idioma.mensajeAceptar, 1);
                        if (meta.ShowDialog().Value == true)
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
                    // The resource text holds a literal backslash-n sequence, which is turned into
                    // a real line break here before it is shown.
                    MsgBoxYesNo mbyn_1 = new MsgBoxYesNo(Idioma.mensaje16.ToString().Replace("\\n", "\n"), true, true, false, Idioma.mensajesi, 2);
                    if (mbyn_1.ShowDialog().Value == true)
                    {
                        if (abrirPuerto())
                        {
                            aclarar();
                            botonDesconectar_Click(this, null);

                        }
                        else
                        {
                            MsgBoxYesNo mbyn = new MsgBoxYesNo(Idioma.mensaje16.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                            if (mbyn.ShowDialog().Value == true)
                            {
                                aclarar();
                                botonDesconectar_Click(this, null);
                            }

                        }
                    }
                    else
                    {
                        MsgBoxYesNo mbyn = new MsgBoxYesNo(Idioma.mensaje16.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                        if (mbyn.ShowDialog().Value == true)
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

                    // The cursor is restored before the early return, because the final restore
                    // below is only reached on the other paths.
                    return;
                }
            }
            else
            {

                try
                {
                    this.Cursor = Cursors.Wait;

                    // Open panels are compared on ActualWidth, the rendered size, rather than on
                    // Width, and are closed before the user is asked to open the port.
                    if (bordeAsociacion.ActualWidth == gridPrincipal.ActualWidth)
                    {
                        cerrarBordeAsociacion();
                    }
                    if (bordeLectura.ActualWidth == gridPrincipal.ActualWidth)
                    {
                        cerrarBordeLectura();
                    }
                    if (bordeConfiguracion.ActualWidth == gridPrincipal.ActualWidth)
                    {
                        cerrarBordeConfiguracion();
                    }

                    oscurecer();
                    MsgBoxYesNo mbyn = new MsgBoxYesNo(Idioma.mensaje17, true, true, false, Idioma.mensajesi, 0);
                    if (mbyn.ShowDialog().Value == true)
                    {
                        if (abrirPuerto())
                        {
                            aclarar();
                            // Here too a successful reopen re-enters the handler to repeat the
                            // whole check.
                            botonAsociacionOn_Click(this, null);
                        }
                        else
                        {
                            MsgBoxYesNo meta1 = new MsgBoxYesNo(Idioma.mensaje18, true, false, false, Idioma.mensajeAceptar, 2);
                            if (meta1.ShowDialog().Value == true)
                            {
                                aclarar();

                                if (bordeAsociacion.ActualWidth == gridPrincipal.ActualWidth)
                                {
                                    cerrarBordeAsociacion();
                                }
                            }
                            else
                            {
                                aclarar();

                                if (bordeAsociacion.ActualWidth == gridPrincipal.ActualWidth)
                                {
                                    cerrarBordeAsociacion();
                                }
                            }
                        }
                    }
                    else
                    {
                        MsgBoxYesNo meta1 = new MsgBoxYesNo(Idioma.mensaje18, true, false, false, Idioma.mensajeAceptar, 2);
                        if (meta1.ShowDialog().Value == true)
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
                    // Any exception in this block is replaced by a generic one, so the original
                    // type and message are not passed on. The wait cursor set below is not
                    // restored on this path.
                    throw new Exception("Error. No se pudo procesar su solicitud. Por favor, intente nuevamente.");
                }
            }
        }
        #endregion

        #region Borde botón de lectura.
        private void botonLecturaOn_Click(object sender, RoutedEventArgs e)
        {
            cerrarAvisosValidaciones();
            // This reset runs before any port check, so the reading fields are reinitialised on
            // every click, including the one that closes the panel or fails on the port.
            inicializarLecturas();
            if (((tCmdCore)tZaltenix).isPortOpen)
            {
                if (Convert.ToBoolean(validarPuertoEstado()[0]) == true)
                {
                    string modoZalteNix = "";
                    tZaltenixEstado e_actual = new tZaltenixEstado();
                    tZaltenix.obtener_estado(ref e_actual, modeloDP);
                    modoZalteNix = e_actual.ModoZaltenix;

                    // Unlike association, reading is allowed in both "REGISTRO" and
                    // "CONFIGURACION" modes.
                    if (modoZalteNix == "REGISTRO" || modoZalteNix == "CONFIGURACION")
                    {
                        if (bordeLectura.Width == 0)
                        {
                            cbLecturaFechaXmlResultados.ItemsSource = null;
                            lblConsultaReporteZErroresFecha_Copy.Content = " Sin resultados...";
                            lblFechaReporteZErroresFechaAviso.Content = "";
                            xmlTree2.ClearValue(TreeView.ItemsSourceProperty);

                            Storyboard st = new Storyboard();
                            st.FillBehavior = FillBehavior.Stop;
                            DoubleAnimation da = new DoubleAnimation();
                            da.From = 0;
                            da.To = gridPrincipal.ActualWidth;
                            da.Duration = TimeSpan.FromSeconds(.4);
                            da.FillBehavior = FillBehavior.HoldEnd;
                            Storyboard.SetTarget(da, bordeLectura);
                            Storyboard.SetTargetProperty(da, new PropertyPath("Width"));
                            st.Children.Add(da);
                            st.Completed += delegate { bordeLectura.Width = gridPrincipal.ActualWidth; };
                            st.Begin();

                            if (bordeAsociacion.Width > 0)
                            {
                                Storyboard stA = new Storyboard();
                                stA.FillBehavior = FillBehavior.Stop;
                                DoubleAnimation daA = new DoubleAnimation();
                                daA.From = gridPrincipal.ActualWidth;
                                daA.To = 0;
                                daA.Duration = TimeSpan.FromSeconds(.4);
                                daA.FillBehavior = FillBehavior.HoldEnd;
                                Storyboard.SetTarget(daA, bordeAsociacion);
                                Storyboard.SetTargetProperty(daA, new PropertyPath("Width"));
                                stA.Children.Add(daA);
                                stA.Completed += delegate { bordeAsociacion.Width = 0; };
                                stA.Begin();
                            }
                            if (bordeConfiguracion.Width > 0)
                            {
                                Storyboard stC = new Storyboard();
                                stC.FillBehavior = FillBehavior.Stop;
                                DoubleAnimation daC = new DoubleAnimation();
                                daC.From = gridPrincipal.ActualWidth;
                                daC.To = 0;
                                daC.Duration = TimeSpan.FromSeconds(.4);
                                daC.FillBehavior = FillBehavior.HoldEnd;
                                Storyboard.SetTarget(daC, bordeConfiguracion);
                                Storyboard.SetTargetProperty(daC, new PropertyPath("Width"));
                                stC.Children.Add(daC);
                                stC.Completed += delegate { bordeConfiguracion.Width = 0; };
                                stC.Begin();
                            }
                        }
                        else if (bordeLectura.Width == gridPrincipal.ActualWidth)
                        {
                            Storyboard st = new Storyboard();
                            st.FillBehavior = FillBehavior.Stop;
                            DoubleAnimation da = new DoubleAnimation();
                            da.From = gridPrincipal.ActualWidth;
                            da.To = 0;
                            da.Duration = TimeSpan.FromSeconds(.4);
                            da.FillBehavior = FillBehavior.HoldEnd;
                            Storyboard.SetTarget(da, bordeLectura);
                            Storyboard.SetTargetProperty(da, new PropertyPath("Width"));
                            st.Children.Add(da);
                            st.Completed += delegate { bordeLectura.Width = 0; };
                            st.Begin();
                        }
                    }
                    else
                    {
                        // Any mode other than REGISTRO or CONFIGURACION gets mensaje47. Declining
                        // closes that dialog without a further message.
                        oscurecer();
                        MsgBoxYesNo meta = new MsgBoxYesNo(Idioma.mensaje47, true, true, false, Idioma.mensajesi, 0);
                        if (meta.ShowDialog().Value == true)
                        {
                            if (abrirPuerto())
                            {
                                aclarar();
                                botonDesconectar_Click(this, null);
                            }
                            else
                            {
                                MsgBoxYesNo mbyn = new MsgBoxYesNo(Idioma.mensaje16.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                                if (mbyn.ShowDialog().Value == true)
                                {
                                    aclarar();
                                    botonDesconectar_Click(this, null);
                                }

                            }
                        }
                    }

                }
                else
                {
                    oscurecer();
                    MsgBoxYesNo mbyn_1 = new MsgBoxYesNo(Idioma.mensaje16.ToString().Replace("\\n", "\n"), true, true, false, Idioma.mensajesi, 2);
                    if (mbyn_1.ShowDialog().Value == true)
                    {
                        if (abrirPuerto())
                        {
                            aclarar();
                            botonDesconectar_Click(this, null);
                        }
                        else
                        {
                            MsgBoxYesNo mbyn = new MsgBoxYesNo(Idioma.mensaje16.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                            if (mbyn.ShowDialog().Value == true)
                            {
                                aclarar();
                                botonDesconectar_Click(this, null);
                            }
                        }
                    }
                    else
                    {
                        MsgBoxYesNo mbyn = new MsgBoxYesNo(Idioma.mensaje16.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                        if (mbyn.ShowDialog().Value == true)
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
                    return;
                }
            }
            else
            {

                try
                {
                    this.Cursor = Cursors.Wait;

                    if (bordeAsociacion.ActualWidth == gridPrincipal.ActualWidth)
                    {
                        cerrarBordeAsociacion();
                    }
                    if (bordeLectura.ActualWidth == gridPrincipal.ActualWidth)
                    {
                        cerrarBordeLectura();
                    }
                    if (bordeConfiguracion.ActualWidth == gridPrincipal.ActualWidth)
                    {
                        cerrarBordeConfiguracion();
                    }

                    oscurecer();
                    MsgBoxYesNo mbyn = new MsgBoxYesNo(Idioma.mensaje17, true, true, false, Idioma.mensajesi, 0);
                    if (mbyn.ShowDialog().Value == true)
                    {
                        if (abrirPuerto())
                        {
                            aclarar();
                            // After reopening the port, the reading handler re-enters itself. That
                            // repeats inicializarLecturas and the mode check.
                            botonLecturaOn_Click(this, null);
                        }
                        else
                        {
                            MsgBoxYesNo mbyn1 = new MsgBoxYesNo(Idioma.mensaje18, true, false, false, Idioma.mensajeAceptar, 2);
                            if (mbyn1.ShowDialog().Value == true)
                            {
                                aclarar();

                                if (bordeLectura.ActualWidth == gridPrincipal.ActualWidth)
                                {
                                    cerrarBordeLectura();
                                }
                            }
                        }
                    }
                    else
                    {
                        MsgBoxYesNo mbyn1 = new MsgBoxYesNo(Idioma.mensaje18, true, false, false, Idioma.mensajeAceptar, 2);
                        if (mbyn1.ShowDialog().Value == true)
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
                    throw new Exception("Error. No se pudo procesar su solicitud. Por favor, intente nuevamente.");
                }

            }


        }
        #endregion

        #region Borde botón de confguración
        private void limpiarCamposConfProxyRed()
        {
            tbusuarioConfProxy.Text = "";
            tbpasswordConfProxy.Password = "";
            tbIPConfProxy.Text = "";
            tbPuertoConfProxy.Text = "";
            tbDireccionConfRedEth.Text = "";
            tbMascaraSrConfRedEth.Text = "";
            tbIPPuertaEnlaceConfRedEth.Text = "";

            contraerBordeVUsuarioConfProxyEth();
            contraerBordeVClaveConfProxyEth();
            contraerBordeVIPConfProxyEth();
            contraerBordeVIPPuertaEnlaceConfProxyEth();
            contraerBordeVIPRedConfProxyEth();
            contraerBordeVIPServidorDNS();
            contraerBordeVMascaraSubRedConfProxyEth();
            contraerBordeVPuertoConfProxyEth();

            // Both addressing radios end up unchecked, so neither DHCP nor static IP is selected
            // after a reset.
            radioIpEstatica.IsChecked = false;
            radioDHCP.IsChecked = false;

            tbDireccionConfRedEth.Text = string.Empty;
            tbMascaraSrConfRedEth.Text = string.Empty;
            tbIPPuertaEnlaceConfRedEth.Text = string.Empty;
            tbIPServidorDNS.Text = string.Empty;

            // The address fields are left enabled even though no addressing mode is chosen, so the
            // user can type in them straight away.
            tbDireccionConfRedEth.IsEnabled = true;
            tbMascaraSrConfRedEth.IsEnabled = true;
            tbIPPuertaEnlaceConfRedEth.IsEnabled = true;
            tbIPServidorDNS.IsEnabled = true;
        }
        #endregion

        /// <summary>
        /// Upload hours come back from the device without separators. A colon goes in at index 2
        /// and then at index 5 of the already-lengthened string, so "083000" becomes "08:30:00".
        /// The raw value must have at least 4 characters; an empty or shorter string makes Insert
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        private void setHorasExtracciones()
        {
            string horaExtIni = "";
            string horaExtFin = "";
            tZaltenix.get_hora_upload(ref horaExtIni, ref horaExtFin);

            horaExtIni = horaExtIni.Insert(2, ":");
            horaExtIni = horaExtIni.Insert(5, ":");
            horaExtFin = horaExtFin.Insert(2, ":");
            horaExtFin = horaExtFin.Insert(5, ":");

            timerInicioExtracciones.Text = horaExtIni;
            timerFinExtracciones.Text = horaExtFin;
        }
    }
}
