/*
 * Drives the main window's top menu. Its click handlers slide three full-width panels
 * (bordeAsociacion, bordeLectura, bordeConfiguracion) in and out over gridPrincipal, and a
 * worker-completion handler reports the result of the client data update. Each panel's Width is
 * the shared open/closed state: 0 means closed and gridPrincipal.ActualWidth means open. The
 * handlers read that width to decide whether to open a panel, close it, or leave it alone. Before
 * touching a panel, the association and reading handlers check tZaltenix.isPortOpen, then
 * validarPuertoEstado, then the device mode from obtener_estado, in that order, and fall back to
 * retry or disconnect dialogs when a step fails. The remaining helpers reset the proxy and network
 * form and show the device's upload hours.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.Windows.Markup;
using System.Windows.Ink;
using ZaltenixClasses;
using System.ServiceModel;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Windows.Controls.Primitives;

using WpfApp5;

namespace WpfApp5
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Runs when the client-update worker finishes and turns its result into one of three
        /// outcomes: continue to association, show an error notice, or show a generic failure. The
        /// result is read as a pipe-separated string whose first field is a status code and whose
        /// following fields are the texts shown to the user.
        /// </summary>
        private void actualizarCliente_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Collapsing "||" into "|" removes an empty field between two separators, so
            // "1||Ok|Datos" becomes "1|Ok|Datos" and splits into ["1","Ok","Datos"]. This keeps
            // the code at index 0 and the texts at 1 and 2. Only pairs are collapsed, so three
            // separators in a row still leave one empty field.
            string[] retorno = e.Result.ToString().Replace("||", "|").Split('|');            
            // The processing overlay is hidden before any dialog or notice appears, whatever the
            // result.
            canvasProcesando.Visibility = Visibility.Hidden;
            
            // An empty first field skips the switch and leads to the fixed generic message further
            // down.
            if (retorno[0] != "")
            {
                switch (retorno[0])
                {
                    // Status "1" is the success path: both text fields are shown joined by " - ",
                    // followed by a note that association comes next.
                    case "1":
                        
                            // oscurecer and aclarar bracket the modal box. Here aclarar runs only
                            // when ShowDialog returns true, while collapsing the update notice and
                            // calling iniciar_asociacion happen whatever the dialog returns.
                            oscurecer();
                            MsgBoxYesNo msgBox_cargarNrodecajacliente = new MsgBoxYesNo(retorno[1] + " - " + retorno[2] + "\nAhora se continuará con el proceso de Asociación", true, false, false, Idiomas.Idioma.mensajeAceptar, 3);
                            if (msgBox_cargarNrodecajacliente.ShowDialog().Value)
                            {
                                aclarar();
                            }
                            
                            contraerBordeActualizacionDatosCliente();
                            iniciar_asociacion();
                        
                        break;
                    // Statuses "2" and "4" both put the two text fields, joined by " - ", into the
                    // update error notice.
                    case "2":
                        expandirAvisoErrorActualizacionDatosCliente(retorno[1] + " - " + retorno[2], 0);
                        break;
                    case "4":
                        expandirAvisoErrorActualizacionDatosCliente(retorno[1] + " - " + retorno[2], 0);
                        break;
                    // Any other non-empty status shows only the first text field, so a result such
                    // as "9|Fallo" needs no third field.
                    default:
                        expandirAvisoErrorActualizacionDatosCliente(retorno[1], 0);
                        break;
                }
            }
            else if (retorno[0] == "")
            {
                expandirAvisoErrorActualizacionDatosCliente("Se ha producido un error. Intente nuevamente.", 0);
            }
            // The cursor is set back to the arrow at the end of every path through this handler
            // that returns normally.
            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        /// <summary>
        /// Returns to the start view. Each open panel is closed by calling its own toggle handler
        /// with a null event, so closing goes through the same port and mode checks as a user
        /// click. Afterwards the reading-result controls are emptied.
        /// </summary>
        private void botonInicioOn_Click(object sender, RoutedEventArgs e)
        {
            cerrarAvisosValidaciones();
            
            // Here a panel counts as open when its Width is anything but 0. The toggle handler it
            // calls only collapses the panel when the width equals gridPrincipal.ActualWidth
            // exactly.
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

            // Clearing the combo's ItemsSource, the labels and xmlTree2's ItemsSource removes
            // results from an earlier reading. The count label is reset to show 0.
            cbLecturaFechaXmlResultados.ItemsSource = null;
            lblConsultaReporteZErroresFecha_Copy.Content = "Lista de Reportes Z generados para la fecha seleccionada: 0";
            lblFechaReporteZErroresFechaAviso.Content = "";
            xmlTree2.ClearValue(System.Windows.Controls.TreeView.ItemsSourceProperty);
        }

        /// <summary>
        /// Toggles the association panel. It acts only when the port is open, the port check passes
        /// and the device reports mode "REGISTRO"; when opening, it also shows the device serial.
        /// When the port is closed, it closes any open panel and offers to reopen the port, calling
        /// itself again on success so the full check runs with the port open.
        /// </summary>
        private void botonAsociacionOn_Click(object sender, RoutedEventArgs e)
        {
            cerrarAvisosValidaciones();

            if (tZaltenix.isPortOpen)
            {
                // validarPuertoEstado returns an array, and Convert.ToBoolean turns its first
                // element into the pass/fail result of the port check.
                if (Convert.ToBoolean(validarPuertoEstado()[0]))
                {
                    try
                    {
                        ZaltenixClasses.tZaltenixEstado tEstado = new ZaltenixClasses.tZaltenixEstado();
                        // obtener_estado fills tEstado by reference, with modeloDP passed along.
                        // The state read and the configuration read are both inside the try, so a
                        // failure in either ends in the catch's message box.
                        tZaltenix.obtener_estado(ref tEstado, modeloDP);

                        if (tEstado.ModoZaltenix == "REGISTRO")
                        {                                
                            ZaltenixClasses.tZaltenixInfo tRegistro = new ZaltenixClasses.tZaltenixInfo();
                            // The serial is read from the configuration on every click that
                            // reaches this mode check, including the click that closes the panel.
                            tZaltenix.obtener_configuracion(ref tRegistro);
                            tbSerialZaltenix.Text = tRegistro.SerialZaltenix;

                            // Only a width of exactly 0 opens the panel and exactly
                            // gridPrincipal.ActualWidth closes it. A width in between, such as one
                            // read during the 0.4 s slide, matches neither branch, and the click
                            // changes nothing.
                            if (bordeAsociacion.Width == 0)
                            {
                                // In the "Produccion" environment the communication info grid and
                                // its clear button are hidden; any other value of Ambiente shows
                                // both.
                                if (Ambiente == "Produccion")
                                {
                                    gridInformacionComunicacion.Visibility = System.Windows.Visibility.Hidden;
                                    botonLimpiarCamposAsociacionComunicacion.Visibility = System.Windows.Visibility.Hidden;
                                }
                                else
                                {
                                    gridInformacionComunicacion.Visibility = System.Windows.Visibility.Visible;
                                    botonLimpiarCamposAsociacionComunicacion.Visibility = System.Windows.Visibility.Visible;
                                }

                                // Results from an earlier reading are cleared before the panel
                                // slides in. The label reads " Sin resultados..." until new
                                // results are loaded.
                                cbLecturaFechaXmlResultados.ItemsSource = null;
                                lblConsultaReporteZErroresFecha_Copy.Content = " Sin resultados...";
                                lblFechaReporteZErroresFechaAviso.Content = "";
                                xmlTree2.ClearValue(System.Windows.Controls.TreeView.ItemsSourceProperty);

                                // The storyboard uses FillBehavior.Stop, so once it ends the
                                // animation no longer holds Width and the property would fall back
                                // to its local value. The Completed handler therefore writes the
                                // final width as the local value so the panel stays open. Example:
                                // on a 1000 px grid, Width animates from 0 to 1000 over 0.4 s and
                                // is then set to 1000.
                                System.Windows.Media.Animation.Storyboard sb = new System.Windows.Media.Animation.Storyboard();
                                sb.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;

                                System.Windows.Media.Animation.DoubleAnimation myDoubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                                myDoubleAnimation.From = 0;
                                // The target width comes from gridPrincipal.ActualWidth at click
                                // time, the same value the close branch compares against later.
                                myDoubleAnimation.To = gridPrincipal.ActualWidth;
                                myDoubleAnimation.Duration = TimeSpan.FromSeconds(0.4);
                                myDoubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;

                                System.Windows.Media.Animation.Storyboard.SetTarget(myDoubleAnimation, bordeAsociacion);
                                // The animation targets Border.WidthProperty directly on
                                // bordeAsociacion, so no name lookup in XAML is needed.
                                System.Windows.Media.Animation.Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.WidthProperty));
                                sb.Children.Add(myDoubleAnimation);
                                sb.Completed += (ss, ee) =>
                                {
                                    bordeAsociacion.Width = gridPrincipal.ActualWidth;
                                };
                                sb.Begin();

                                // Any other panel that is not closed slides from full width to 0
                                // at the same time. When the animations end, only this panel
                                // covers the grid.
                                if (bordeLectura.Width > 0)
                                {
                                    System.Windows.Media.Animation.Storyboard sb3 = new System.Windows.Media.Animation.Storyboard();
                                    sb3.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;

                                    System.Windows.Media.Animation.DoubleAnimation myDoubleAnimation3 = new System.Windows.Media.Animation.DoubleAnimation();
                                    myDoubleAnimation3.From = gridPrincipal.ActualWidth;
                                    myDoubleAnimation3.To = 0;
                                    myDoubleAnimation3.Duration = TimeSpan.FromSeconds(0.4);
                                    myDoubleAnimation3.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;

                                    System.Windows.Media.Animation.Storyboard.SetTarget(myDoubleAnimation3, bordeLectura);
                                    System.Windows.Media.Animation.Storyboard.SetTargetProperty(myDoubleAnimation3, new PropertyPath(Border.WidthProperty));
                                    sb3.Children.Add(myDoubleAnimation3);
                                    sb3.Completed += (ss, ee) =>
                                    {
                                        bordeLectura.Width = 0;
                                    };
                                    sb3.Begin();
                                }
                                if (bordeConfiguracion.Width > 0)
                                {
                                    System.Windows.Media.Animation.Storyboard sb4 = new System.Windows.Media.Animation.Storyboard();
                                    sb4.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;

                                    System.Windows.Media.Animation.DoubleAnimation myDoubleAnimation4 = new System.Windows.Media.Animation.DoubleAnimation();
                                    myDoubleAnimation4.From = gridPrincipal.ActualWidth;
                                    myDoubleAnimation4.To = 0;
                                    myDoubleAnimation4.Duration = TimeSpan.FromSeconds(0.4);
                                    myDoubleAnimation4.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;

                                    System.Windows.Media.Animation.Storyboard.SetTarget(myDoubleAnimation4, bordeConfiguracion);
                                    System.Windows.Media.Animation.Storyboard.SetTargetProperty(myDoubleAnimation4, new PropertyPath(Border.WidthProperty));
                                    sb4.Children.Add(myDoubleAnimation4);
                                    sb4.Completed += (ss, ee) =>
                                    {
                                        bordeConfiguracion.Width = 0;
                                    };
                                    sb4.Begin();
                                }
                            }
                            else if (bordeAsociacion.Width == gridPrincipal.ActualWidth)
                            {
                                // Closing mirrors opening: Width goes from full width to 0 over
                                // 0.4 s, and Completed sets Width to 0 so the closed state remains
                                // after the storyboard's Stop fill ends.
                                System.Windows.Media.Animation.Storyboard sb2 = new System.Windows.Media.Animation.Storyboard();
                                sb2.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;

                                System.Windows.Media.Animation.DoubleAnimation myDoubleAnimation2 = new System.Windows.Media.Animation.DoubleAnimation();
                                myDoubleAnimation2.From = gridPrincipal.ActualWidth;
                                myDoubleAnimation2.To = 0;
                                myDoubleAnimation2.Duration = TimeSpan.FromSeconds(0.4);
                                myDoubleAnimation2.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;

                                System.Windows.Media.Animation.Storyboard.SetTarget(myDoubleAnimation2, bordeAsociacion);
                                System.Windows.Media.Animation.Storyboard.SetTargetProperty(myDoubleAnimation2, new PropertyPath(Border.WidthProperty));
                                sb2.Children.Add(myDoubleAnimation2);
                                sb2.Completed += (ss, ee) =>
                                {
                                    bordeAsociacion.Width = 0;
                                };
                                sb2.Begin();
                            }
                        }
                        else
                        {
                            // Any mode other than "REGISTRO" leaves every panel as it is and shows
                            // this message. Both dialog results end with aclarar.
                            oscurecer();
                            MsgBoxYesNo msgBox_13 = new MsgBoxYesNo("El Equipo debe estar en modo Registro para habilitar esta opción.", true, false, false, Idiomas.Idioma.mensajeAceptar, 1);
                            if (msgBox_13.ShowDialog().Value)
                            {
                                aclarar();
                            }
                            else
                            {
                                aclarar();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed read of the state or configuration shows the device's error.
                        oscurecer();
                        MsgBoxYesNo msgBox_13 = new MsgBoxYesNo(ex.Message, true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
                        if (msgBox_13.ShowDialog().Value)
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
                    // The port is open but the port check failed. The user is shown mensaje16,
                    // with its literal "\n" sequences turned into line breaks, and asked whether
                    // to reopen the port. Each path where the last dialog returns true ends in
                    // botonDesconectar_Click, so the window goes to its disconnected state instead
                    // of opening the panel.
                    MsgBoxYesNo msgBox_16 = new MsgBoxYesNo(Idiomas.Idioma.mensaje16.Replace("\\n", "\n"), true, true, false, "Si", 2);
                    if (msgBox_16.ShowDialog().Value)
                    {
                        // abrirPuerto reports success as a bool. On failure the same text is shown
                        // again, this time with only the accept button.
                        if (abrirPuerto())
                        {
                            aclarar();
                            botonDesconectar_Click(this, null);
                        }
                        else
                        {                            
                            MsgBoxYesNo msgBox_16b = new MsgBoxYesNo(Idiomas.Idioma.mensaje16.Replace("\\n", "\n"), true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
                            if (msgBox_16b.ShowDialog().Value)
                            {
                                aclarar();
                                botonDesconectar_Click(this, null);
                            }
                        }
                    }
                    else
                    {
                        MsgBoxYesNo msgBox_16b = new MsgBoxYesNo(Idiomas.Idioma.mensaje16.Replace("\\n", "\n"), true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
                        if (msgBox_16b.ShowDialog().Value)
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
                    this.Cursor = System.Windows.Input.Cursors.Arrow;
                    return;
                }
            }
            else
            {                
                try
                {
                    // The wait cursor stays on while the dialogs below are open. It is reset only
                    // when this block finishes without an exception.
                    this.Cursor = System.Windows.Input.Cursors.Wait;
                    // With no open port, each panel whose ActualWidth equals the grid width is
                    // closed first, so no panel that needs the device stays on screen.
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
                    // On "Si" the port is reopened. If that works, the handler calls itself, so
                    // the open-port path above validates the port and the device mode before
                    // toggling the panel. Each further retry needs a new answer from the user.
                    MsgBoxYesNo msgBox_16 = new MsgBoxYesNo("Sin respuesta del Puerto serial. Desea reintentarlo?", true, true, false, "Si", 0);
                    if (msgBox_16.ShowDialog().Value)
                    {
                        if (abrirPuerto())
                        {
                            aclarar();
                            botonAsociacionOn_Click(this, null);
                        }
                        else
                        {                            
                            // A failed reopen shows a port error and then closes the association
                            // panel if it is still fully open. Both dialog results do the same.
                            MsgBoxYesNo msgBox_16b = new MsgBoxYesNo("Existe un error con el puerto serial.", true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
                            if (msgBox_16b.ShowDialog().Value)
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
                        // Declining the retry shows the port error and then calls
                        // botonDesconectar_Click whatever the dialog returns.
                        MsgBoxYesNo msgBox_16b = new MsgBoxYesNo("Existe un error con el puerto serial.", true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
                        if (msgBox_16b.ShowDialog().Value)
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

                    this.Cursor = System.Windows.Input.Cursors.Arrow;
                }
                catch (Exception ex)
                {
                    // Any exception in this block is replaced by one with a fixed message. The
                    // caller sees that text and not the original cause.
                    throw new Exception("Error. No se pudo procesar su solicitud. Por favor, intente nuevamente.");
                }
            }
        }

        /// <summary>
        /// Toggles the reading panel. It follows the same order of checks as the association
        /// handler but accepts the device modes "REGISTRO" and "CONFIGURACION". inicializarLecturas
        /// runs before any check, so the reading state is reset even when the port turns out to be
        /// closed.
        /// </summary>
        private void botonLecturaOn_Click(object sender, RoutedEventArgs e)
        {
            cerrarAvisosValidaciones();

            inicializarLecturas();

            if (tZaltenix.isPortOpen)
            {
                if (Convert.ToBoolean(validarPuertoEstado()[0]))
                {
                    string modo = "";
                    
                    ZaltenixClasses.tZaltenixEstado tEstado = new ZaltenixClasses.tZaltenixEstado();
                    // This state read is not inside a try, so an exception from obtener_estado
                    // leaves this handler.
                    tZaltenix.obtener_estado(ref tEstado, modeloDP);
                    modo = tEstado.ModoZaltenix;

                    if (modo == "REGISTRO" || modo == "CONFIGURACION")
                    {                        
                        if (bordeLectura.Width == 0)
                        {
                            // Results from an earlier reading are cleared before the panel opens,
                            // as in the association handler.
                            cbLecturaFechaXmlResultados.ItemsSource = null;
                            lblConsultaReporteZErroresFecha_Copy.Content = " Sin resultados...";
                            lblFechaReporteZErroresFechaAviso.Content = "";
                            xmlTree2.ClearValue(System.Windows.Controls.TreeView.ItemsSourceProperty);

                            System.Windows.Media.Animation.Storyboard sb = new System.Windows.Media.Animation.Storyboard();
                            sb.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;

                            System.Windows.Media.Animation.DoubleAnimation myDoubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                            myDoubleAnimation.From = 0;
                            myDoubleAnimation.To = gridPrincipal.ActualWidth;
                            myDoubleAnimation.Duration = TimeSpan.FromSeconds(0.4);
                            myDoubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;

                            System.Windows.Media.Animation.Storyboard.SetTarget(myDoubleAnimation, bordeLectura);
                            System.Windows.Media.Animation.Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.WidthProperty));
                            sb.Children.Add(myDoubleAnimation);
                            sb.Completed += (ss, ee) =>
                            {
                                bordeLectura.Width = gridPrincipal.ActualWidth;
                            };
                            sb.Begin();

                            // The association and configuration panels, if not closed, slide shut
                            // alongside, so the reading panel ends up alone over the grid.
                            if (bordeAsociacion.Width > 0)
                            {
                                System.Windows.Media.Animation.Storyboard sb2 = new System.Windows.Media.Animation.Storyboard();
                                sb2.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;

                                System.Windows.Media.Animation.DoubleAnimation myDoubleAnimation2 = new System.Windows.Media.Animation.DoubleAnimation();
                                myDoubleAnimation2.From = gridPrincipal.ActualWidth;
                                myDoubleAnimation2.To = 0;
                                myDoubleAnimation2.Duration = TimeSpan.FromSeconds(0.4);
                                myDoubleAnimation2.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;

                                System.Windows.Media.Animation.Storyboard.SetTarget(myDoubleAnimation2, bordeAsociacion);
                                System.Windows.Media.Animation.Storyboard.SetTargetProperty(myDoubleAnimation2, new PropertyPath(Border.WidthProperty));
                                sb2.Children.Add(myDoubleAnimation2);
                                sb2.Completed += (ss, ee) =>
                                {
                                    bordeAsociacion.Width = 0;
                                };
                                sb2.Begin();
                            }
                            if (bordeConfiguracion.Width > 0)
                            {
                                System.Windows.Media.Animation.Storyboard sb3 = new System.Windows.Media.Animation.Storyboard();
                                sb3.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;

                                System.Windows.Media.Animation.DoubleAnimation myDoubleAnimation3 = new System.Windows.Media.Animation.DoubleAnimation();
                                myDoubleAnimation3.From = gridPrincipal.ActualWidth;
                                myDoubleAnimation3.To = 0;
                                myDoubleAnimation3.Duration = TimeSpan.FromSeconds(0.4);
                                myDoubleAnimation3.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;

                                System.Windows.Media.Animation.Storyboard.SetTarget(myDoubleAnimation3, bordeConfiguracion);
                                System.Windows.Media.Animation.Storyboard.SetTargetProperty(myDoubleAnimation3, new PropertyPath(Border.WidthProperty));
                                sb3.Children.Add(myDoubleAnimation3);
                                sb3.Completed += (ss, ee) =>
                                {
                                    bordeConfiguracion.Width = 0;
                                };
                                sb3.Begin();
                            }
                        }
                        else if (bordeLectura.Width == gridPrincipal.ActualWidth)
                        {
                            System.Windows.Media.Animation.Storyboard sb2 = new System.Windows.Media.Animation.Storyboard();
                            sb2.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;

                            System.Windows.Media.Animation.DoubleAnimation myDoubleAnimation2 = new System.Windows.Media.Animation.DoubleAnimation();
                            myDoubleAnimation2.From = gridPrincipal.ActualWidth;
                            myDoubleAnimation2.To = 0;
                            myDoubleAnimation2.Duration = TimeSpan.FromSeconds(0.4);
                            myDoubleAnimation2.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;

                            System.Windows.Media.Animation.Storyboard.SetTarget(myDoubleAnimation2, bordeLectura);
                            System.Windows.Media.Animation.Storyboard.SetTargetProperty(myDoubleAnimation2, new PropertyPath(Border.WidthProperty));
                            sb2.Children.Add(myDoubleAnimation2);
                            sb2.Completed += (ss, ee) =>
                            {
                                bordeLectura.Width = 0;
                            };
                            sb2.Begin();
                        }
                    }
                    else
                    {
                        // A mode outside the two accepted ones shows this message with a yes
                        // option. "Si" tries abrirPuerto and then disconnects; the other answer
                        // only calls aclarar and leaves the connection as it is.
                        oscurecer();
                        MsgBoxYesNo msgBox_16 = new MsgBoxYesNo("No se obtuvo respuesta del dispositivo de transmisión, el equipo debe estar en Modo Configuración.", true, true, false, "Si", 0);
                        if (msgBox_16.ShowDialog().Value)
                        {
                            if (abrirPuerto())
                            {
                                aclarar();
                                botonDesconectar_Click(this, null);
                            }
                            else
                            {
                                MsgBoxYesNo msgBox_16b = new MsgBoxYesNo(Idiomas.Idioma.mensaje16.Replace("\\n", "\n"), true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
                                if (msgBox_16b.ShowDialog().Value)
                                {
                                    aclarar();
                                    botonDesconectar_Click(this, null);
                                }
                            }
                        }
                        else
                        {
                            aclarar();
                        }
                    }
                }
                else
                {
                                        
                            // A failed port check is handled as in the association handler: a
                            // retry prompt, then the disconnect path.
                            oscurecer();
                            MsgBoxYesNo msgBox_16 = new MsgBoxYesNo(Idiomas.Idioma.mensaje16.Replace("\\n", "\n"), true, true, false, "Si", 2);
                            if (msgBox_16.ShowDialog().Value)
                            {
                                if (abrirPuerto())
                                {
                                    aclarar();
                                    botonDesconectar_Click(this, null);
                                }
                                else
                                {
                                    MsgBoxYesNo msgBox_16b = new MsgBoxYesNo(Idiomas.Idioma.mensaje16.Replace("\\n", "\n"), true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
                                    if (msgBox_16b.ShowDialog().Value)
                                    {
                                        aclarar();
                                        botonDesconectar_Click(this, null);
                                    }
                                }
                            }
                            else
                            {
                                MsgBoxYesNo msgBox_16b = new MsgBoxYesNo(Idiomas.Idioma.mensaje16.Replace("\\n", "\n"), true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
                                if (msgBox_16b.ShowDialog().Value)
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
                    // The cursor reset and return end the failed-check branch before the closing
                    // brace of the open-port block.
                    this.Cursor = System.Windows.Input.Cursors.Arrow;
                    return;
                }
            }
            else
            {                
                try
                {
                    this.Cursor = System.Windows.Input.Cursors.Wait;

                    // With no open port, each fully open panel is closed before the retry prompt,
                    // comparing ActualWidth with the grid width.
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
                    MsgBoxYesNo msgBox_16 = new MsgBoxYesNo("Sin respuesta del Puerto serial. Desea reintentarlo?", true, true, false, "Si", 0);
                    if (msgBox_16.ShowDialog().Value)
                    {
                        if (abrirPuerto())
                        {
                            aclarar();
                            // A successful reopen re-enters this handler, so the port check and
                            // mode check run with the port now open.
                            botonLecturaOn_Click(this, null);
                        }
                        else
                        {                            
                            // A failed reopen closes only the reading panel, and only when it is
                            // still fully open and the dialog returns true.
                            MsgBoxYesNo msgBox_16b = new MsgBoxYesNo("Existe un error con el puerto serial.", true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
                            if (msgBox_16b.ShowDialog().Value)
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
                        // Declining the retry shows the port error and then calls
                        // botonDesconectar_Click whatever the dialog returns.
                        MsgBoxYesNo msgBox_16b = new MsgBoxYesNo("Existe un error con el puerto serial.", true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
                        if (msgBox_16b.ShowDialog().Value)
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

                    this.Cursor = System.Windows.Input.Cursors.Arrow;
                }
                catch (Exception ex)
                {
                    // As in the association handler, any exception here is replaced by one
                    // carrying a fixed message.
                    throw new Exception("Error. No se pudo procesar su solicitud. Por favor, intente nuevamente.");
                }
            }
        }


        #region funciones de carga de configuracion
       

        /// <summary>
        /// Resets the proxy and wired network form. It clears the proxy user, password, IP and
        /// port, and the network address, mask, gateway and DNS fields. It also collapses every
        /// validation border and unchecks both addressing radio buttons, so the form starts empty
        /// with no warnings showing.
        /// </summary>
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

            // With both radio buttons unchecked, neither static IP nor DHCP is selected, and the
            // user has to choose one again.
            radioIpEstatica.IsChecked = false;
            radioDHCP.IsChecked = false;

            tbDireccionConfRedEth.Text = string.Empty;
            tbMascaraSrConfRedEth.Text = string.Empty;
            tbIPPuertaEnlaceConfRedEth.Text = string.Empty;
            tbIPServidorDNS.Text = string.Empty;

            // The network fields are re-enabled whatever addressing mode was active before, so the
            // cleared form can be edited.
            tbDireccionConfRedEth.IsEnabled = true;
            tbMascaraSrConfRedEth.IsEnabled = true;
            tbIPPuertaEnlaceConfRedEth.IsEnabled = true;
            tbIPServidorDNS.IsEnabled = true;
        }
        
        /// <summary>
        /// Reads the start and end of the upload window from the device and shows each with a colon
        /// after its second and fourth characters.
        /// </summary>
        private void setHorasExtracciones()
        {
            string inicio = ""; string fin = "";
            // get_hora_upload fills both strings by reference. They start empty, so if the call
            // leaves them empty the first Insert throws.
            tZaltenix.get_hora_upload(ref inicio, ref fin);

            // Example: "083000" becomes "08:3000" and then "08:30:00". The second Insert counts
            // the colon already added, which is why it uses index 5 and not 4. Each string needs
            // at least four characters, or Insert throws ArgumentOutOfRangeException.
            inicio = inicio.Insert(2, ":");
            inicio = inicio.Insert(5, ":");
            fin = fin.Insert(2, ":");
            fin = fin.Insert(5, ":");

            // The formatted start and end times are written straight into the two text boxes.
            timerInicioExtracciones.Text = inicio;
            timerFinExtracciones.Text = fin;
        }
        
        #endregion
    }
}
