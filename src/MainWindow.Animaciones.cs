/*
 * Animates parts of the main window by building a one-off Storyboard with a single 0.4-second
 * DoubleAnimation on the Height, Width or Opacity of a named element. Every storyboard uses
 * FillBehavior.Stop, so the animated value is dropped when it ends. Each Completed handler
 * therefore writes the final value as the element's own local value, which keeps it in place and
 * is what the next guard check reads. The paired expandir/contraer methods open or close an error
 * bar only when its size is exactly closed or exactly open. abrirBordeTapa and cerrarBordeTapa
 * chain the cover, connection-grid and footer animations and swap the connected and disconnected
 * controls, while oscurecer and aclarar dim and restore the whole window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

using System.Windows.Media.Animation;
using System.ServiceModel;
using System.IO.Ports;

//Utilizado para reconocer si el puerto usb se agrega o quita
using System.Windows.Interop;


namespace WpfApp5
{
    /// <summary>
    /// Lógica de interacción para MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        //Metodos y funcionalidades de cada una de losObjetos declarados en el archivo MainWindow.xaml
        #region Area de Metodos para lanzar avisos graficos (cuadros con errores y comportamiento animado)
        //*******************Area de Metodos de avisos (información) ************************** */
        //De aqui en adelante los metodos relacionados con el el tipce de los cuadros de error
        //que estan en colapsados en los label de la interfaz
        #region Animaciones exepnder y contraer mensajes de error
        /// <summary>
        /// Extiende animadamente un bloque("Label") que presenta un aviso de error de verificacion(ZaltenixId)
        /// <mensaje>Texto con el error a informar</mensaje>
        /// </summary>
        private void expandirBordeVApnUserAso(string mensaje)
        {
            // The label text is replaced on every call, even when no animation starts because the
            // bar is already open or still moving, so a second error only swaps the message.
            lblMensajeVApnUserAso.Content = mensaje;
            // Height here is the effective value, so during the 0.4 s run it returns an in-between
            // number and matches neither 0 nor 22. Only a base height of exactly 0 opens the bar.
            if (bordeVApnUserAso.Height == 0)
            {
                Storyboard storyboard = new Storyboard();
                // With Stop on the storyboard, the animated value is removed when the timeline
                // ends and Height falls back to its base value; the HoldEnd on the child animation
                // does not keep the 22 by itself.
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation doubleAnimation = new DoubleAnimation();
                doubleAnimation.From = 0;
                doubleAnimation.To = 22;
                doubleAnimation.Duration = TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(doubleAnimation, bordeVApnUserAso);
                // Canvas.HeightProperty is the inherited FrameworkElement.HeightProperty, so this
                // animates the element's ordinary Height whatever panel contains it.
                Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(Canvas.HeightProperty));

                storyboard.Children.Add(doubleAnimation);

                // Storing 22 as the local value keeps the bar open after Stop removes the
                // animation, and lets the matching contraer call see exactly 22.
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVApnUserAso.Height = 22;
                };

                // Begin returns at once and the height changes over the next 0.4 seconds, so code
                // after a call to this method runs while the bar is still growing.
                storyboard.Begin();
            }
        }

        /// <summary>
        /// Contrae animadamente un bloque("Label") que presenta un aviso de error de verificacion(ZaltenixId)
        /// </summary>
        private void contraerBordeVApnUserAso()
        {
            // Clearing the text first makes the message vanish immediately while the empty bar
            // still shrinks for 0.4 s.
            lblMensajeVApnUserAso.Content = "";
            // Only a bar that finished opening, with a base height of exactly 22, is collapsed; a
            // height of 0 or an in-between height leaves it as it is.
            if (bordeVApnUserAso.Height == 22)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation doubleAnimation = new DoubleAnimation();
                doubleAnimation.From = 22;
                doubleAnimation.To = 0;
                doubleAnimation.Duration = TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(doubleAnimation, bordeVApnUserAso);
                Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(Canvas.HeightProperty));
                storyboard.Children.Add(doubleAnimation);
                // Storing 0 as the local value keeps the bar closed and lets the matching expandir
                // guard pass on the next error.
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVApnUserAso.Height = 0;
                };
                storyboard.Begin();
            }
        }

        /// <summary>
        /// Extiende animadamente un bloque("Label") que presenta un aviso de error de verificacion(ZaltenixId)
        /// <mensaje>Texto con el error a informar</mensaje>
        /// </summary>
        private void expandirBordeVApnPassAso(string mensaje)
        {
            // Same open-only-from-0 pattern as expandirBordeVApnUserAso, applied to
            // bordeVApnPassAso and its label.
            lblMensajeVApnPassAso.Content = mensaje;
            if (bordeVApnPassAso.Height == 0)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation doubleAnimation = new DoubleAnimation();
                doubleAnimation.From = 0;
                doubleAnimation.To = 22;
                doubleAnimation.Duration = TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(doubleAnimation, bordeVApnPassAso);
                Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(Canvas.HeightProperty));

                storyboard.Children.Add(doubleAnimation);

                storyboard.Completed += (ss, ee) =>
                {
                    // Keeps the opened height after the storyboard stops, so
                    // contraerBordeVApnPassAso finds exactly 22.
                    bordeVApnPassAso.Height = 22;
                };

                storyboard.Begin();
            }
        }

        /// <summary>
        /// Contrae animadamente un bloque("Label") que presenta un aviso de error de verificacion(ZaltenixId)
        /// </summary>
        private void contraerBordeVApnPassAso()
        {
            // Text is cleared even when the guard below fails and the bar stays at its current
            // height.
            lblMensajeVApnPassAso.Content = "";
            if (bordeVApnPassAso.Height == 22)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation doubleAnimation = new DoubleAnimation();
                doubleAnimation.From = 22;
                doubleAnimation.To = 0;
                doubleAnimation.Duration = TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(doubleAnimation, bordeVApnPassAso);
                Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(Canvas.HeightProperty));
                storyboard.Children.Add(doubleAnimation);
                storyboard.Completed += (ss, ee) =>
                {
                    // Stores the closed height so the next expandirBordeVApnPassAso call passes
                    // its guard.
                    bordeVApnPassAso.Height = 0;
                };
                storyboard.Begin();
            }
        }

        /// <summary>
        /// Extiende animadamente un bloque("Label") que presenta un aviso de error que suceda en el momento de intentar actualizar datos de verificacion
        /// de los telefonos (ZaltenixId)
        /// </summary>
        private void expandirAvisoErrorActualizacionDatosCliente(string mensaje, int tipoRegreso = 0)
        {
            // The message is set before the close button and width are handled, so it changes even
            // when the bar is already open.
            lblMensajeErrorActualizacion.Content = mensaje;

            // The default tipoRegreso of 0 shows the close button so the bar can be dismissed.
            if (tipoRegreso == 0)
            {
                botonCerrarBordeMensajeError2.Visibility = Visibility.Visible;
            }

            // A value of 1 hides the close button; any value other than 0 or 1 leaves the button's
            // visibility unchanged.
            if(tipoRegreso == 1)
            {
                botonCerrarBordeMensajeError2.Visibility = Visibility.Hidden;
            }
            // A width of exactly 0 means the bar is fully closed; an in-between width during an
            // animation starts nothing.
            if (bordeMensajeErrorActualizacion.Width == 0)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation doubleAnimation = new DoubleAnimation();
                doubleAnimation.From = 0;
                // The open width is read from bordeActualizacionDatosCliente at call time. For
                // example, a Width of 400 animates 0 to 400.
                doubleAnimation.To = bordeActualizacionDatosCliente.Width;
                doubleAnimation.Duration = TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(doubleAnimation, bordeMensajeErrorActualizacion);
                Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(Canvas.WidthProperty));

                storyboard.Children.Add(doubleAnimation);

                storyboard.Completed += (ss, ee) =>
                {
                    // Reads the container width again at completion and stores it, so the bar ends
                    // at whatever that Width is once the 0.4 s are over.
                    bordeMensajeErrorActualizacion.Width = bordeActualizacionDatosCliente.Width;
                };

                storyboard.Begin();
            }
        }

        /// <summary>
        /// Contrae animadamente un bloque("Label") que presenta un aviso de error cuando suceda en el momento de intentar actualizar datos de verificacion
        /// de los telefonos (ZaltenixId)
        /// </summary>
        private void contraerAvisoErrorActualizacionDatosCliente(int metodoInvocar=0)
        {
            lblMensajeErrorActualizacion.Content = "";
            // The bar counts as open only when its Width equals the container's Width exactly, as
            // the expand Completed handler stores it. Any other width skips both the animation and
            // the chained close below.
            if (bordeMensajeErrorActualizacion.Width == bordeActualizacionDatosCliente.Width)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation doubleAnimation = new DoubleAnimation();
                // Starts from the rendered ActualWidth rather than Width; when the two agree the
                // shrink begins without a jump.
                doubleAnimation.From = bordeActualizacionDatosCliente.ActualWidth;
                doubleAnimation.To = 0;
                doubleAnimation.Duration = TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(doubleAnimation, bordeMensajeErrorActualizacion);
                Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(Canvas.WidthProperty));
                storyboard.Children.Add(doubleAnimation);
                storyboard.Completed += (ss, ee) =>
                {
                    // Stores 0 so the next expandirAvisoErrorActualizacionDatosCliente call passes
                    // its width check.
                    bordeMensajeErrorActualizacion.Width = 0;
                };
                storyboard.Begin();

                //si invoca al metodo y necesita invocar a otro metodo ajunto lo invoca
                if (metodoInvocar == 1)
                {
                    // The handler is called directly with this as sender and null event arguments,
                    // right after Begin, so it runs while the bar is still shrinking.
                    btnCerrarActaulizacionDatosCliente_Click(this, null);
                }
            }
        }

        /// <summary>
        /// Extiende animadamente la barra del menú de configuración y despeliegue de opciones
        /// </summary>
        private void extenderLineaConexion()
        {
            // Width goes from 267 to 0, so this hides gridParametrosConexion. There is no guard,
            // so each call restarts from 267, and an already hidden grid snaps to full width
            // before shrinking again.
            Storyboard storyboard = new Storyboard();
            storyboard.FillBehavior = FillBehavior.Stop;
            DoubleAnimation doubleAnimation = new DoubleAnimation();
            doubleAnimation.From = 267;
            doubleAnimation.To = 0;
            doubleAnimation.Duration = TimeSpan.FromSeconds(0.4);
            doubleAnimation.FillBehavior = FillBehavior.HoldEnd;

            Storyboard.SetTarget(doubleAnimation, gridParametrosConexion);
            Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(Canvas.WidthProperty));

            storyboard.Children.Add(doubleAnimation);

            storyboard.Completed += (ss, ee) =>
            {
                // Keeps the grid at 0 after the storyboard stops; without this it would return to
                // its base width.
                gridParametrosConexion.Width = 0;
            };

            storyboard.Begin();
        }


        /// <summary>
        /// Contrae animadamente la barra del menú de configuración y despeliegue de opciones
        /// </summary>
        private void contraerLineaConexion()
        {
            // Width goes from 0 to 267, showing gridParametrosConexion again. Like
            // extenderLineaConexion it has no guard, so it always starts from 0.
            Storyboard storyboard = new Storyboard();
            storyboard.FillBehavior = FillBehavior.Stop;
            DoubleAnimation doubleAnimation = new DoubleAnimation();
            doubleAnimation.From = 0;
            doubleAnimation.To = 267;
            doubleAnimation.Duration = TimeSpan.FromSeconds(0.4);
            doubleAnimation.FillBehavior = FillBehavior.HoldEnd;
            Storyboard.SetTarget(doubleAnimation, gridParametrosConexion);
            Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(Canvas.WidthProperty));
            storyboard.Children.Add(doubleAnimation);
            storyboard.Completed += (ss, ee) =>
            {
                // Stores 267 as the local width so the grid stays shown once the animation is
                // removed.
                gridParametrosConexion.Width = 267;
            };
            storyboard.Begin();
        }



        /// <summary>
        /// Shrinks bordeTapa from the full width of gridPrincipal to 0, then collapses the footer,
        /// and switches the controls to the connected state straight away.
        /// </summary>
        private void abrirBordeTapa()
        {
            Storyboard storyboard = new Storyboard();

            storyboard.FillBehavior = FillBehavior.Stop;
            DoubleAnimation doubleAnimation = new DoubleAnimation();
            // From is the main grid's rendered width at call time; if bordeTapa is narrower when
            // this runs, it first snaps to that width.
            doubleAnimation.From = gridPrincipal.ActualWidth;
            doubleAnimation.To = 0;
            doubleAnimation.Duration = TimeSpan.FromSeconds(0.4);
            doubleAnimation.FillBehavior = FillBehavior.HoldEnd;

            Storyboard.SetTarget(doubleAnimation, bordeTapa);
            Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(Canvas.WidthProperty));

            storyboard.Children.Add(doubleAnimation);

            // AbrirPie is chained in Completed, so the footer starts collapsing only after the
            // cover is gone, making two 0.4 s animations in a row, 0.8 s in all.
            storyboard.Completed += (ss, ee) =>
            {
                bordeTapa.Width = 0;

                AbrirPie();
            };

            storyboard.Begin();



            // These lines run immediately after Begin, not after the animation. The port and
            // baud-rate combos are disabled, and the connection grid starts hiding while the cover
            // shrinks.
            cmbPuertos.IsEnabled = false;
            cmbBaudios.IsEnabled = false;
            extenderLineaConexion();
            // Connected and disconnected widgets are swapped in pairs; cerrarBordeTapa sets each
            // of these back to the opposite value.
            lblEstadoActualDesconectado.Visibility = Visibility.Hidden;
            imgActPuertos2_Copy1.Visibility = Visibility.Hidden;//Abajo la imagen
            lblEstadoActualConectado.Visibility = Visibility.Visible;
            botonConectar.Visibility = Visibility.Hidden;
            botonDesconectar.Visibility = Visibility.Visible;

        }


        /// <summary>
        /// Shows the connection grid again and grows bordeTapa back over the main grid at the same
        /// time, then reopens the footer and restores the disconnected controls.
        /// </summary>
        private void cerrarBordeTapa()
        {
            // Called before the cover's storyboard is built, so the connection grid and the cover
            // animate together over the same 0.4 s.
            contraerLineaConexion();

            Storyboard storyboard = new Storyboard();

            storyboard.FillBehavior = FillBehavior.Stop;
            DoubleAnimation doubleAnimation = new DoubleAnimation();
            doubleAnimation.From = 0;
            // The target is the main grid's rendered width at call time; for example, 800 grows
            // the cover from 0 to 800.
            doubleAnimation.To = gridPrincipal.ActualWidth;
            doubleAnimation.Duration = TimeSpan.FromSeconds(0.4);
            doubleAnimation.FillBehavior = FillBehavior.HoldEnd;

            Storyboard.SetTarget(doubleAnimation, bordeTapa);
            Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(Canvas.WidthProperty));

            storyboard.Children.Add(doubleAnimation);

            storyboard.Completed += (ss, ee) =>
            {
                // gridPrincipal.ActualWidth is read again at completion, so a window resized
                // during the animation gets a cover matching the new width.
                bordeTapa.Width = gridPrincipal.ActualWidth;

                // The footer grows back only after the cover is complete, mirroring the AbrirPie
                // chaining in abrirBordeTapa.
                CerrarPie();
            };

            storyboard.Begin();


            // The disconnected state is applied at once. Unlike abrirBordeTapa, this also resets
            // the cursor and enables botonSalir, which abrirBordeTapa never changes.
            lblEstadoActualConectado.Visibility = Visibility.Hidden;
            lblEstadoActualDesconectado.Visibility = Visibility.Visible;
            imgActPuertos2_Copy1.Visibility = Visibility.Visible;
            botonConectar.Visibility = Visibility.Visible;
            botonDesconectar.Visibility = Visibility.Hidden;
            Cursor = Cursors.Arrow;
            cmbPuertos.IsEnabled = true;
            cmbBaudios.IsEnabled = true;
            botonSalir.IsEnabled = true;
        }


        /// <summary>
        /// Devuelve el color original de la ventana
        /// </summary>
        private void aclarar()
        {
            // Cursor and canvasProcesando are reset before the fade starts, so the processing
            // overlay disappears at once while the window brightens over 0.4 s.
            Cursor = Cursors.Arrow;
            canvasProcesando.Visibility = Visibility.Hidden;
            Storyboard storyboard = new Storyboard();

            storyboard.FillBehavior = FillBehavior.Stop;
            DoubleAnimation doubleAnimation = new DoubleAnimation();
            // From is fixed at 0.4, the value oscurecer leaves. If the window was not dimmed, its
            // opacity drops to 0.4 instantly and then rises to 1.
            doubleAnimation.From = 0.4;
            doubleAnimation.To = 1;
            doubleAnimation.Duration = TimeSpan.FromSeconds(0.4);
            doubleAnimation.FillBehavior = FillBehavior.HoldEnd;

            Storyboard.SetTarget(doubleAnimation, MainWindow1);
            // Canvas.OpacityProperty is UIElement.OpacityProperty; animating it on MainWindow1
            // fades the whole window with all its children.
            Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(Canvas.OpacityProperty));

            storyboard.Children.Add(doubleAnimation);

            storyboard.Completed += (ss, ee) =>
            {
                // Stores full opacity as the local value so the window does not fall back to an
                // earlier dimmed base value when the storyboard stops.
                MainWindow1.Opacity = 1;
            };

            storyboard.Begin();

            Cursor = Cursors.Arrow;   //Cursor por defecto después de terminar una operación

        }




        /// <summary>
        /// Obscurece el color de la ventana
        /// </summary>
        private void oscurecer()
        {
            // Fades MainWindow1 from 1 to 0.4. It changes neither canvasProcesando nor the cursor,
            // both of which aclarar resets.
            Storyboard storyboard = new Storyboard();

            storyboard.FillBehavior = FillBehavior.Stop;
            DoubleAnimation doubleAnimation = new DoubleAnimation();
            doubleAnimation.From = 1;
            doubleAnimation.To = 0.4;
            doubleAnimation.Duration = TimeSpan.FromSeconds(0.4);
            doubleAnimation.FillBehavior = FillBehavior.HoldEnd;

            Storyboard.SetTarget(doubleAnimation, MainWindow1);
            Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(Canvas.OpacityProperty));

            storyboard.Children.Add(doubleAnimation);

            storyboard.Completed += (ss, ee) =>
            {
                // Keeps the window at 0.4 after the storyboard stops, so it stays dimmed until
                // aclarar animates it back.
                MainWindow1.Opacity = 0.4;
            };

            storyboard.Begin();
        }



        /// <summary>
        /// Despliega o contrae (dependiendo el caso) el panel de ayuda
        /// </summary>
        private void moverPanelAyuda()
        {
            // The width is reset to the main grid's current rendered width on every call, so the
            // panel spans the form even after a resize.
            bordeAyuda.Width = gridPrincipal.ActualWidth;//Si se le aplica un reajuste en una fracion positiva el ancho no cubre a todo el formulario



            // The opening branch runs only when the rendered height is exactly 2. Any other
            // height, including in-between values while animating, takes the closing branch, so a
            // call during opening collapses the panel from full height.
            if (bordeAyuda.ActualHeight == 2)
            {
                // The button colour changes as soon as opening starts, but it is restored only
                // when closing finishes.
                botonAyuda.Background = (Brush)(new BrushConverter().ConvertFrom("#FF76B4FF"));

                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation doubleAnimation = new DoubleAnimation();
                doubleAnimation.From = 0;
                // The target is the main grid's current height; for example, 600 grows the panel
                // from 0 to 600.
                doubleAnimation.To = gridPrincipal.ActualHeight;
                doubleAnimation.Duration = TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(doubleAnimation, bordeAyuda);
                Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(Canvas.HeightProperty));

                storyboard.Children.Add(doubleAnimation);

                storyboard.Completed += (ss, ee) =>
                {
                    // Stores the full height as the local value so the panel stays open once the
                    // storyboard stops.
                    bordeAyuda.Height = gridPrincipal.ActualHeight;
                };

                storyboard.Begin();
            }
            else
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation doubleAnimation = new DoubleAnimation();
                // Collapse always starts from the full grid height, so a panel that is only partly
                // open first snaps to full height.
                doubleAnimation.From = gridPrincipal.ActualHeight;
                doubleAnimation.To = 0;
                doubleAnimation.Duration = TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(doubleAnimation, bordeAyuda);
                Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(Canvas.HeightProperty));

                storyboard.Children.Add(doubleAnimation);

                storyboard.Completed += (ss, ee) =>
                {
                    bordeAyuda.Height = 0;
                    // The button colour goes back only after the panel is fully closed and its
                    // height stored as 0.
                    botonAyuda.Background = (Brush)(new BrushConverter().ConvertFrom("#FF0068E4"));


                };

                storyboard.Begin();
            }
        }

        /// <summary>
        /// Abre lentamente el cintillo del pie del menú principal de la aplicación
        /// </summary>
        private void AbrirPie()
        {
            // Height goes from 30 to 0, hiding bordePie; abrirBordeTapa calls this only after its
            // cover animation completes.
            Storyboard storyboard = new Storyboard();

            storyboard.FillBehavior = FillBehavior.Stop;
            DoubleAnimation doubleAnimation = new DoubleAnimation();
            doubleAnimation.From = 30;
            doubleAnimation.To = 0;
            doubleAnimation.Duration = TimeSpan.FromSeconds(0.4);
            doubleAnimation.FillBehavior = FillBehavior.HoldEnd;

            Storyboard.SetTarget(doubleAnimation, bordePie);
            Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(Canvas.HeightProperty));

            storyboard.Children.Add(doubleAnimation);

            storyboard.Completed += (ss, ee) =>
            {

                // Stores 0 so the footer stays hidden after the storyboard stops.
                bordePie.Height = 0;
            };

            storyboard.Begin();
        }

        /// <summary>
        /// Cierra lentamente el cintillo del pie del menú principal de la aplicación
        /// </summary>
        private void CerrarPie()
        {
            // Height goes from 0 to 30, showing bordePie again; cerrarBordeTapa calls this from
            // its Completed handler.
            Storyboard storyboard = new Storyboard();

            storyboard.FillBehavior = FillBehavior.Stop;
            DoubleAnimation doubleAnimation = new DoubleAnimation();
            doubleAnimation.From = 0;
            doubleAnimation.To = 30;
            doubleAnimation.Duration = TimeSpan.FromSeconds(0.4);
            doubleAnimation.FillBehavior = FillBehavior.HoldEnd;

            Storyboard.SetTarget(doubleAnimation, bordePie);
            Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(Canvas.HeightProperty));

            storyboard.Children.Add(doubleAnimation);

            storyboard.Completed += (ss, ee) =>
            {

                // Stores 30 so the footer keeps its shown height after the animation is removed.
                bordePie.Height = 30;
            };

            storyboard.Begin();
        }


        /// <summary>
        /// Extiende animadamente un bloque("Label") que presenta un aviso de error de verificacion(ZaltenixId)
        /// <mensaje>Texto con el error a informar</mensaje>
        /// </summary>
        private void expandirBordeVRifCliente(string mensaje)
        {
            // Same pattern as the other expandir methods: the text always changes, but the bar
            // opens only from a base height of exactly 0.
            lblMensajeVRifCliente.Content = mensaje;
            if (bordeVRifCliente.Height == 0)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation doubleAnimation = new DoubleAnimation();
                doubleAnimation.From = 0;
                doubleAnimation.To = 22;
                doubleAnimation.Duration = TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(doubleAnimation, bordeVRifCliente);
                Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(Canvas.HeightProperty));

                storyboard.Children.Add(doubleAnimation);

                storyboard.Completed += (ss, ee) =>
                {
                    // Keeps 22 as the local height so contraerBordeVRifCliente finds the bar open.
                    bordeVRifCliente.Height = 22;
                };

                storyboard.Begin();
            }
        }

        /// <summary>
        /// Contrae animadamente un bloque("Label") que presenta un aviso de error de verificacion(ZaltenixId)
        /// </summary>
        private void contraerBordeVRifCliente()
        {
            // Clears the text at once; the bar collapses only if its base height is exactly 22.
            lblMensajeVRifCliente.Content = "";
            if (bordeVRifCliente.Height == 22)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation doubleAnimation = new DoubleAnimation();
                doubleAnimation.From = 22;
                doubleAnimation.To = 0;
                doubleAnimation.Duration = TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(doubleAnimation, bordeVRifCliente);
                Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(Canvas.HeightProperty));
                storyboard.Children.Add(doubleAnimation);
                storyboard.Completed += (ss, ee) =>
                {
                    // Stores 0 so expandirBordeVRifCliente can open the bar again.
                    bordeVRifCliente.Height = 0;
                };
                storyboard.Begin();
            }
        }



        /// <summary>
        /// Extiende animadamente un bloque("Label") que presenta un aviso de error de verificacion(ZaltenixId)
        /// <mensaje>Texto con el error a informar</mensaje>
        /// </summary>
        private void expandirBordeVSerialMaquina(string mensaje)
        {
            // The message is set before the guard, so it updates even while the bar is open or
            // mid-animation.
            lblMensajeVSerialMaquina.Content = mensaje;
            if (bordeVSerialMaquina.Height == 0)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation doubleAnimation = new DoubleAnimation();
                doubleAnimation.From = 0;
                doubleAnimation.To = 22;
                doubleAnimation.Duration = TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(doubleAnimation, bordeVSerialMaquina);
                Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(Canvas.HeightProperty));

                storyboard.Children.Add(doubleAnimation);

                storyboard.Completed += (ss, ee) =>
                {
                    // Keeps the opened height so contraerBordeVSerialMaquina's check for exactly
                    // 22 passes.
                    bordeVSerialMaquina.Height = 22;
                };

                storyboard.Begin();
            }
        }

        /// <summary>
        /// Contrae animadamente un bloque("Label") que presenta un aviso de error de verificacion(ZaltenixId)
        /// </summary>
        private void contraerBordeVSerialMaquina()
        {
            // Text is cleared even when the height check below fails and no collapse happens.
            lblMensajeVSerialMaquina.Content = "";
            if (bordeVSerialMaquina.Height == 22)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation doubleAnimation = new DoubleAnimation();
                doubleAnimation.From = 22;
                doubleAnimation.To = 0;
                doubleAnimation.Duration = TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(doubleAnimation, bordeVSerialMaquina);
                Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(Canvas.HeightProperty));
                storyboard.Children.Add(doubleAnimation);
                storyboard.Completed += (ss, ee) =>
                {
                    // Stores the closed height so the next expandirBordeVSerialMaquina call starts
                    // the animation.
                    bordeVSerialMaquina.Height = 0;
                };
                storyboard.Begin();
            }
        }


        /// <summary>
        /// Extiende animadamente un bloque("Label") que presenta un aviso de error de verificacion(ZaltenixId)
        /// <mensaje>Texto con el error a informar</mensaje>
        /// </summary>
        private void expandirBordeVSerialZaltenix(string mensaje)
        {
            // The message updates on every call; the bar animates open only from a base height of
            // exactly 0.
            lblMensajeVSerialZaltenix.Content = mensaje;
            if (bordeVSerialZaltenix.Height == 0)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation doubleAnimation = new DoubleAnimation();
                doubleAnimation.From = 0;
                doubleAnimation.To = 22;
                doubleAnimation.Duration = TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(doubleAnimation, bordeVSerialZaltenix);
                Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(Canvas.HeightProperty));

                storyboard.Children.Add(doubleAnimation);

                storyboard.Completed += (ss, ee) =>
                {
                    // Keeps 22 as the local height so contraerBordeVSerialZaltenix's check passes.
                    bordeVSerialZaltenix.Height = 22;
                };

                storyboard.Begin();
            }
        }

        /// <summary>
        /// Contrae animadamente un bloque("Label") que presenta un aviso de error de verificacion(ZaltenixId)
        /// </summary>
        private void contraerBordeVSerialZaltenix()
        {
            // Text is cleared at once; only a bar at exactly 22 is animated closed.
            lblMensajeVSerialZaltenix.Content = "";
            if (bordeVSerialZaltenix.Height == 22)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation doubleAnimation = new DoubleAnimation();
                doubleAnimation.From = 22;
                doubleAnimation.To = 0;
                doubleAnimation.Duration = TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(doubleAnimation, bordeVSerialZaltenix);
                Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(Canvas.HeightProperty));
                storyboard.Children.Add(doubleAnimation);
                storyboard.Completed += (ss, ee) =>
                {
                    // Stores 0 so the next expandirBordeVSerialZaltenix call passes its guard.
                    bordeVSerialZaltenix.Height = 0;
                };
                storyboard.Begin();
            }
        }





        #endregion Area de Metodos para lanzar avisos graficos (cuadros con errores y comportamiento animado)
        #endregion Metodos para mostrar cuadros con errores en diferentes arreas de la interfaz
    }
}
