using TelvoDor.DataSincronizacionManual;
using System;
using System.Windows;
using System.Windows.Media.Animation;
using TelvoDor;
using System.Windows.Threading;
using TelvoDor.DataDownloadManagers;
using System.IO.Ports;
using System.Windows.Controls;
using System.Web.Services;
using System.Security.Principal;
using System.Windows.Interop;
using Microsoft.Win32;

namespace WpfApp5
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        //##################################################################

        private void contraerBordeVNumeroZ()
        {
            // Hides the message strip under the Z-number field. The label is emptied even when the
            // check below skips the animation, so a call made while the strip is still moving
            // leaves it at whatever height that animation ends on, with no text.
            lblMensajeVNumeroZ.Content = "";

            // The exact comparison works because the Completed handlers leave Height as a plain
            // local 0 or 22. While an animation runs, Height reads the in-between animated value,
            // so both the open and close calls do nothing until it ends.
            if (bordeVNumeroZ.Height == 22)
            {
                Storyboard myStoryboard = new Storyboard();
                DoubleAnimation myDoubleAnimation = new DoubleAnimation();

                // Because the storyboard stops, its animation is released when it ends and Height
                // falls back to its local value. HoldEnd on the child does not keep the end value
                // past that point.
                myStoryboard.FillBehavior = FillBehavior.Stop;

                myDoubleAnimation.From = 22;
                myDoubleAnimation.To = 0;
                myDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(myDoubleAnimation, bordeVNumeroZ);
                Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.HeightProperty));

                myStoryboard.Children.Add(myDoubleAnimation);

                // Writing the end value as the local Height keeps the strip closed once the
                // animation is released. Without it the strip would snap back to 22, and the next
                // check would not see exactly 0.
                myStoryboard.Completed += new EventHandler((ss, ee) =>
                {
                    bordeVNumeroZ.Height = 0;
                });

                // Begin returns at once; the Completed handler runs later on the UI thread, about
                // 0.4 s on.
                myStoryboard.Begin();
            }
        }

        //##################################################################

        private void abrirBordeAsociacion()
        {
            // Slides the pairing panel open across the full width of gridPrincipal in 0.4 s. The
            // current width is not checked, so calling this on an open panel restarts the slide
            // from 0.
            Storyboard myStoryboard = new Storyboard();
            DoubleAnimation myDoubleAnimation = new DoubleAnimation();

            myStoryboard.FillBehavior = FillBehavior.Stop;

            myDoubleAnimation.From = 0;
            // The target is read from ActualWidth at call time. Before gridPrincipal has been laid
            // out, ActualWidth is 0 and the panel opens to nothing.
            myDoubleAnimation.To = gridPrincipal.ActualWidth;
            myDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.4));
            myDoubleAnimation.FillBehavior = FillBehavior.HoldEnd;

            Storyboard.SetTarget(myDoubleAnimation, bordeAsociacion);
            Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.WidthProperty));

            myStoryboard.Children.Add(myDoubleAnimation);

            myStoryboard.Completed += new EventHandler((ss, ee) =>
            {
                // ActualWidth is read again here, so a resize during the 0.4 s still ends on the
                // grid's width at this moment. The result is a fixed number, so the panel does not
                // follow later resizes of the grid by itself.
                bordeAsociacion.Width = gridPrincipal.ActualWidth;
            });

            myStoryboard.Begin();

        }

        /// <summary>
        /// Slides the pairing panel shut. From is always the full grid width, so a panel that is
        /// only partly open first jumps to full width and then shrinks.
        /// </summary>
        private void cerrarBordeAsociacion()
        {
            Storyboard myStoryboard = new Storyboard();
            DoubleAnimation myDoubleAnimation = new DoubleAnimation();

            myStoryboard.FillBehavior = FillBehavior.Stop;

            myDoubleAnimation.From = gridPrincipal.ActualWidth;
            myDoubleAnimation.To = 0;
            myDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.4));
            myDoubleAnimation.FillBehavior = FillBehavior.HoldEnd;

            Storyboard.SetTarget(myDoubleAnimation, bordeAsociacion);
            Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.WidthProperty));

            myStoryboard.Children.Add(myDoubleAnimation);

            myStoryboard.Completed += new EventHandler((ss, ee) =>
            {
                // Leaves a local Width of 0 after the animation is released, so the panel stays
                // closed instead of returning to its width from before the slide.
                bordeAsociacion.Width = 0;
            });

            myStoryboard.Begin();

        }

        //##################################################################

        private void abrirBordeLectura()
        {
            // Same slide as abrirBordeAsociacion, applied to the readings panel. The notes on
            // ActualWidth and on restarting from 0 hold here too.
            Storyboard myStoryboard = new Storyboard();
            DoubleAnimation myDoubleAnimation = new DoubleAnimation();

            myStoryboard.FillBehavior = FillBehavior.Stop;

            myDoubleAnimation.From = 0;
            myDoubleAnimation.To = gridPrincipal.ActualWidth;
            myDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.4));
            myDoubleAnimation.FillBehavior = FillBehavior.HoldEnd;

            Storyboard.SetTarget(myDoubleAnimation, bordeLectura);
            Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.WidthProperty));

            myStoryboard.Children.Add(myDoubleAnimation);

            myStoryboard.Completed += new EventHandler((ss, ee) =>
            {
                // The final width is a fixed number taken when the slide ends; later grid resizes
                // do not change it.
                bordeLectura.Width = gridPrincipal.ActualWidth;
            });

            myStoryboard.Begin();

        }

        /// <summary>
        /// Closes the readings panel, always starting from the full grid width, whatever its
        /// current width.
        /// </summary>
        private void cerrarBordeLectura()
        {
            Storyboard myStoryboard = new Storyboard();
            DoubleAnimation myDoubleAnimation = new DoubleAnimation();

            myStoryboard.FillBehavior = FillBehavior.Stop;

            myDoubleAnimation.From = gridPrincipal.ActualWidth;
            myDoubleAnimation.To = 0;
            myDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.4));
            myDoubleAnimation.FillBehavior = FillBehavior.HoldEnd;

            Storyboard.SetTarget(myDoubleAnimation, bordeLectura);
            Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.WidthProperty));

            myStoryboard.Children.Add(myDoubleAnimation);

            myStoryboard.Completed += new EventHandler((ss, ee) =>
            {
                bordeLectura.Width = 0;
            });

            myStoryboard.Begin();

        }

        //##################################################################

        private void abrirBordeConfiguracion()
        {
            // Same slide for the settings panel. Width goes from 0 to the grid's ActualWidth read
            // at call time.
            Storyboard myStoryboard = new Storyboard();
            DoubleAnimation myDoubleAnimation = new DoubleAnimation();

            myStoryboard.FillBehavior = FillBehavior.Stop;

            myDoubleAnimation.From = 0;
            myDoubleAnimation.To = gridPrincipal.ActualWidth;
            myDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.4));
            myDoubleAnimation.FillBehavior = FillBehavior.HoldEnd;

            Storyboard.SetTarget(myDoubleAnimation, bordeConfiguracion);
            Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.WidthProperty));

            myStoryboard.Children.Add(myDoubleAnimation);
            
            myStoryboard.Completed += new EventHandler((ss, ee) =>
            {
                // The final width is a fixed number taken when the slide ends; later grid resizes
                // do not change it.
                bordeConfiguracion.Width = gridPrincipal.ActualWidth;
            });

            myStoryboard.Begin();

        }

        /// <summary>
        /// Closes the settings panel, always starting from the full grid width, whatever its
        /// current width.
        /// </summary>
        private void cerrarBordeConfiguracion()
        {
            Storyboard myStoryboard = new Storyboard();
            DoubleAnimation myDoubleAnimation = new DoubleAnimation();

            myStoryboard.FillBehavior = FillBehavior.Stop;

            myDoubleAnimation.From = gridPrincipal.ActualWidth;
            myDoubleAnimation.To = 0;
            myDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.4));
            myDoubleAnimation.FillBehavior = FillBehavior.HoldEnd;

            Storyboard.SetTarget(myDoubleAnimation, bordeConfiguracion);
            Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.WidthProperty));

            myStoryboard.Children.Add(myDoubleAnimation);

            myStoryboard.Completed += new EventHandler((ss, ee) =>
            {
                bordeConfiguracion.Width = 0;
            });

            myStoryboard.Begin();

        }

        //##################################################################

        private void expandirBordeActualizacionDatosCliente()
        {
            // Opens the client data update panel downward to the full ActualHeight of
            // gridPrincipal. The width slides' rules apply here to Height: no state check, and 0
            // before the grid is laid out.
            Storyboard myStoryboard = new Storyboard();
            DoubleAnimation myDoubleAnimation = new DoubleAnimation();

            myStoryboard.FillBehavior = FillBehavior.Stop;

            myDoubleAnimation.From = 0;
            myDoubleAnimation.To = gridPrincipal.ActualHeight;
            myDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.4));
            myDoubleAnimation.FillBehavior = FillBehavior.HoldEnd;

            Storyboard.SetTarget(myDoubleAnimation, bordeActualizacionDatosCliente);
            Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.HeightProperty));

            myStoryboard.Children.Add(myDoubleAnimation);

            myStoryboard.Completed += new EventHandler((ss, ee) =>
            {
                // ActualHeight is read again at the end, so the panel ends on the grid's height at
                // that moment and then keeps that fixed value.
                bordeActualizacionDatosCliente.Height = gridPrincipal.ActualHeight;
            });

            myStoryboard.Begin();

        }

        /// <summary>
        /// Closes the client data update panel. Because From is the full grid height, a partly open
        /// panel jumps to full height before it shrinks.
        /// </summary>
        private void contraerBordeActualizacionDatosCliente()
        {
            Storyboard myStoryboard = new Storyboard();
            DoubleAnimation myDoubleAnimation = new DoubleAnimation();

            myStoryboard.FillBehavior = FillBehavior.Stop;

            myDoubleAnimation.From = gridPrincipal.ActualHeight;
            myDoubleAnimation.To = 0;
            myDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.4));
            myDoubleAnimation.FillBehavior = FillBehavior.HoldEnd;

            Storyboard.SetTarget(myDoubleAnimation, bordeActualizacionDatosCliente);
            Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.HeightProperty));

            myStoryboard.Children.Add(myDoubleAnimation);

            myStoryboard.Completed += new EventHandler((ss, ee) =>
            {
                // Leaves a local Height of 0 after the animation is released, so the panel stays
                // closed.
                bordeActualizacionDatosCliente.Height = 0;

            });

            myStoryboard.Begin();

        }

        //##################################################################

        private void expandirBordeVCodigoSeguridadAct(String mensaje)
        {
            // The text is set before the height check, so an already open strip just gets the new
            // message without replaying the animation. A strip that is still moving also gets the
            // text but is not animated by this call.
            lblMensajeVCodigoSeguridadAct.Content = mensaje;

            // Only a strip at exactly 0 is opened. An unset Height is NaN, which never equals 0,
            // so the strip has to start with an explicit Height of 0 for this method ever to open
            // it.
            if (bordeVCodigoSeguridadAct.Height == 0)
            {
                Storyboard myStoryboard = new Storyboard();
                DoubleAnimation myDoubleAnimation = new DoubleAnimation();

                myStoryboard.FillBehavior = FillBehavior.Stop;

                myDoubleAnimation.From = 0;
                // 22 is the open height of every message strip. The expand and contraer methods
                // compare against the same literal, so changing it means changing all of them
                // together.
                myDoubleAnimation.To = 22;
                myDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(myDoubleAnimation, bordeVCodigoSeguridadAct);
                Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.HeightProperty));

                myStoryboard.Children.Add(myDoubleAnimation);

                myStoryboard.Completed += new EventHandler((ss, ee) =>
                {
                    // Keeps the strip at 22 once the storyboard releases its animation. That lets
                    // contraerBordeVCodigoSeguridadAct find exactly 22 later.
                    bordeVCodigoSeguridadAct.Height = 22;
                });

                myStoryboard.Begin();
            }
        }

        /// <summary>
        /// Hides the security code message. The label is cleared even if the strip is mid-animation
        /// and the close is skipped.
        /// </summary>
        private void contraerBordeVCodigoSeguridadAct()
        {
            lblMensajeVCodigoSeguridadAct.Content = "";

            if (bordeVCodigoSeguridadAct.Height == 22)
            {
                Storyboard myStoryboard = new Storyboard();
                DoubleAnimation myDoubleAnimation = new DoubleAnimation();

                myStoryboard.FillBehavior = FillBehavior.Stop;

                myDoubleAnimation.From = 22;
                myDoubleAnimation.To = 0;
                myDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(myDoubleAnimation, bordeVCodigoSeguridadAct);
                Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.HeightProperty));

                myStoryboard.Children.Add(myDoubleAnimation);

                myStoryboard.Completed += new EventHandler((ss, ee) =>
                {
                    bordeVCodigoSeguridadAct.Height = 0;
                });

                myStoryboard.Begin();
            }
        }

        //##################################################################

        private void expandirBordeVRazonSocialAct(String mensaje)
        {
            // Shows a message under the business name field, following the same pattern as the
            // security code strip.
            lblMensajeVRazonSocialAct.Content = mensaje;

            if (bordeVRazonSocialAct.Height == 0)
            {
                Storyboard myStoryboard = new Storyboard();
                DoubleAnimation myDoubleAnimation = new DoubleAnimation();

                myStoryboard.FillBehavior = FillBehavior.Stop;

                myDoubleAnimation.From = 0;
                myDoubleAnimation.To = 22;
                myDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(myDoubleAnimation, bordeVRazonSocialAct);
                Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.HeightProperty));

                myStoryboard.Children.Add(myDoubleAnimation);

                myStoryboard.Completed += new EventHandler((ss, ee) =>
                {
                    bordeVRazonSocialAct.Height = 22;
                });

                myStoryboard.Begin();
            }
        }

        /// <summary>
        /// Hides the business name message. The label is cleared even when the close is skipped.
        /// </summary>
        private void contraerBordeVRazonSocialAct()
        {
            lblMensajeVRazonSocialAct.Content = "";

            if (bordeVRazonSocialAct.Height == 22)
            {
                Storyboard myStoryboard = new Storyboard();
                DoubleAnimation myDoubleAnimation = new DoubleAnimation();

                myStoryboard.FillBehavior = FillBehavior.Stop;

                myDoubleAnimation.From = 22;
                myDoubleAnimation.To = 0;
                myDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(myDoubleAnimation, bordeVRazonSocialAct);
                Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.HeightProperty));

                myStoryboard.Children.Add(myDoubleAnimation);

                myStoryboard.Completed += new EventHandler((ss, ee) =>
                {
                    bordeVRazonSocialAct.Height = 0;
                });

                myStoryboard.Begin();
            }
        }

        //##################################################################

        private void expandirBordeVDireccionAct(String mensaje)
        {
            // Shows a message under the address field, following the same pattern as the other
            // strips.
            lblMensajeVDireccionAct.Content = mensaje;

            if (bordeVDireccionAct.Height == 0)
            {
                Storyboard myStoryboard = new Storyboard();
                DoubleAnimation myDoubleAnimation = new DoubleAnimation();

                myStoryboard.FillBehavior = FillBehavior.Stop;

                myDoubleAnimation.From = 0;
                myDoubleAnimation.To = 22;
                myDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(myDoubleAnimation, bordeVDireccionAct);
                Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.HeightProperty));

                myStoryboard.Children.Add(myDoubleAnimation);

                myStoryboard.Completed += new EventHandler((ss, ee) =>
                {
                    bordeVDireccionAct.Height = 22;
                });

                myStoryboard.Begin();
            }
        }

        /// <summary>
        /// Hides the address message. The label is cleared even when the close is skipped.
        /// </summary>
        private void contraerBordeVDireccionAct()
        {
            lblMensajeVDireccionAct.Content = "";

            if (bordeVDireccionAct.Height == 22)
            {
                Storyboard myStoryboard = new Storyboard();
                DoubleAnimation myDoubleAnimation = new DoubleAnimation();

                myStoryboard.FillBehavior = FillBehavior.Stop;

                myDoubleAnimation.From = 22;
                myDoubleAnimation.To = 0;
                myDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(myDoubleAnimation, bordeVDireccionAct);
                Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.HeightProperty));

                myStoryboard.Children.Add(myDoubleAnimation);

                myStoryboard.Completed += new EventHandler((ss, ee) =>
                {
                    bordeVDireccionAct.Height = 0;
                });

                myStoryboard.Begin();
            }
        }

        //##################################################################

        private void expandirBordeVEstadoVzlaAct(String mensaje)
        {
            // Shows a message under the state field, following the same pattern as the other
            // strips.
            lblMensajeVEstadoVzlaAct.Content = mensaje;

            if (bordeVEstadoVzlaAct.Height == 0)
            {
                Storyboard myStoryboard = new Storyboard();
                DoubleAnimation myDoubleAnimation = new DoubleAnimation();

                myStoryboard.FillBehavior = FillBehavior.Stop;

                myDoubleAnimation.From = 0;
                myDoubleAnimation.To = 22;
                myDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(myDoubleAnimation, bordeVEstadoVzlaAct);
                Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.HeightProperty));

                myStoryboard.Children.Add(myDoubleAnimation);

                myStoryboard.Completed += new EventHandler((ss, ee) =>
                {
                    bordeVEstadoVzlaAct.Height = 22;
                });

                myStoryboard.Begin();
            }
        }

        /// <summary>
        /// Hides the state message. The label is cleared even when the close is skipped.
        /// </summary>
        private void contraerBordeVEstadoVzlaAct()
        {
            lblMensajeVEstadoVzlaAct.Content = "";

            if (bordeVEstadoVzlaAct.Height == 22)
            {
                Storyboard myStoryboard = new Storyboard();
                DoubleAnimation myDoubleAnimation = new DoubleAnimation();

                myStoryboard.FillBehavior = FillBehavior.Stop;

                myDoubleAnimation.From = 22;
                myDoubleAnimation.To = 0;
                myDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(myDoubleAnimation, bordeVEstadoVzlaAct);
                Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.HeightProperty));

                myStoryboard.Children.Add(myDoubleAnimation);

                myStoryboard.Completed += new EventHandler((ss, ee) =>
                {
                    bordeVEstadoVzlaAct.Height = 0;
                });

                myStoryboard.Begin();
            }
        }

        //##################################################################

        private void expandirBordeVNombresAct(String mensaje)
        {
            // Shows a message under the first names field, following the same pattern as the other
            // strips.
            lblMensajeVNombresAct.Content = mensaje;

            if (bordeVNombresAct.Height == 0)
            {
                Storyboard myStoryboard = new Storyboard();
                DoubleAnimation myDoubleAnimation = new DoubleAnimation();

                myStoryboard.FillBehavior = FillBehavior.Stop;

                myDoubleAnimation.From = 0;
                myDoubleAnimation.To = 22;
                myDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(myDoubleAnimation, bordeVNombresAct);
                Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.HeightProperty));

                myStoryboard.Children.Add(myDoubleAnimation);

                myStoryboard.Completed += new EventHandler((ss, ee) =>
                {
                    bordeVNombresAct.Height = 22;
                });

                myStoryboard.Begin();
            }
        }

        /// <summary>
        /// Hides the first names message. The label is cleared even when the close is skipped.
        /// </summary>
        private void contraerBordeVNombresAct()
        {
            lblMensajeVNombresAct.Content = "";

            if (bordeVNombresAct.Height == 22)
            {
                Storyboard myStoryboard = new Storyboard();
                DoubleAnimation myDoubleAnimation = new DoubleAnimation();

                myStoryboard.FillBehavior = FillBehavior.Stop;

                myDoubleAnimation.From = 22;
                myDoubleAnimation.To = 0;
                myDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(myDoubleAnimation, bordeVNombresAct);
                Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.HeightProperty));

                myStoryboard.Children.Add(myDoubleAnimation);

                myStoryboard.Completed += new EventHandler((ss, ee) =>
                {
                    bordeVNombresAct.Height = 0;
                });

                myStoryboard.Begin();
            }
        }

        //##################################################################

        private void expandirBordeVApellidosAct(String mensaje)
        {
            // Shows a message under the surnames field, following the same pattern as the other
            // strips.
            lblMensajeVApellidosAct.Content = mensaje;

            if (bordeVApellidosAct.Height == 0)
            {
                Storyboard myStoryboard = new Storyboard();
                DoubleAnimation myDoubleAnimation = new DoubleAnimation();

                myStoryboard.FillBehavior = FillBehavior.Stop;

                myDoubleAnimation.From = 0;
                myDoubleAnimation.To = 22;
                myDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(myDoubleAnimation, bordeVApellidosAct);
                Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.HeightProperty));

                myStoryboard.Children.Add(myDoubleAnimation);

                myStoryboard.Completed += new EventHandler((ss, ee) =>
                {
                    bordeVApellidosAct.Height = 22;
                });

                myStoryboard.Begin();
            }
        }

        /// <summary>
        /// Hides the surnames message. The label is cleared even when the close is skipped.
        /// </summary>
        private void contraerBordeVApellidosAct()
        {
            lblMensajeVApellidosAct.Content = "";

            if (bordeVApellidosAct.Height == 22)
            {
                Storyboard myStoryboard = new Storyboard();
                DoubleAnimation myDoubleAnimation = new DoubleAnimation();

                myStoryboard.FillBehavior = FillBehavior.Stop;

                myDoubleAnimation.From = 22;
                myDoubleAnimation.To = 0;
                myDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(myDoubleAnimation, bordeVApellidosAct);
                Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.HeightProperty));

                myStoryboard.Children.Add(myDoubleAnimation);

                myStoryboard.Completed += new EventHandler((ss, ee) =>
                {
                    bordeVApellidosAct.Height = 0;
                });

                myStoryboard.Begin();
            }
        }

        //##################################################################

        private void expandirBordeVCorreoAct(String mensaje)
        {
            // Shows a message under the email field, following the same pattern as the other
            // strips.
            lblMensajeVCorreoAct.Content = mensaje;

            if (bordeVCorreoAct.Height == 0)
            {
                Storyboard myStoryboard = new Storyboard();
                DoubleAnimation myDoubleAnimation = new DoubleAnimation();

                myStoryboard.FillBehavior = FillBehavior.Stop;

                myDoubleAnimation.From = 0;
                myDoubleAnimation.To = 22;
                myDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(myDoubleAnimation, bordeVCorreoAct);
                Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.HeightProperty));

                myStoryboard.Children.Add(myDoubleAnimation);

                myStoryboard.Completed += new EventHandler((ss, ee) =>
                {
                    bordeVCorreoAct.Height = 22;
                });

                myStoryboard.Begin();
            }
        }

        /// <summary>
        /// Hides the email message. The label is cleared even when the close is skipped.
        /// </summary>
        private void contraerBordeVCorreoAct()
        {
            lblMensajeVCorreoAct.Content = "";

            if (bordeVCorreoAct.Height == 22)
            {
                Storyboard myStoryboard = new Storyboard();
                DoubleAnimation myDoubleAnimation = new DoubleAnimation();

                myStoryboard.FillBehavior = FillBehavior.Stop;

                myDoubleAnimation.From = 22;
                myDoubleAnimation.To = 0;
                myDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(myDoubleAnimation, bordeVCorreoAct);
                Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.HeightProperty));

                myStoryboard.Children.Add(myDoubleAnimation);

                myStoryboard.Completed += new EventHandler((ss, ee) =>
                {
                    bordeVCorreoAct.Height = 0;
                });

                myStoryboard.Begin();
            }
        }

        //##################################################################

        private void expandirBordeVTelefonosAct(String mensaje)
        {
            // Shows a message under the phone numbers field. Once the strip is open, later calls
            // only replace the text.
            lblMensajeVTelefonosAct.Content = mensaje;

            if (bordeVTelefonosAct.Height == 0)
            {
                Storyboard myStoryboard = new Storyboard();
                DoubleAnimation myDoubleAnimation = new DoubleAnimation();

                myStoryboard.FillBehavior = FillBehavior.Stop;

                myDoubleAnimation.From = 0;
                myDoubleAnimation.To = 22;
                myDoubleAnimation.Duration = new Duration(TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(myDoubleAnimation, bordeVTelefonosAct);
                Storyboard.SetTargetProperty(myDoubleAnimation, new PropertyPath(Border.HeightProperty));

                myStoryboard.Children.Add(myDoubleAnimation);

                myStoryboard.Completed += new EventHandler((ss, ee) =>
                {
                    bordeVTelefonosAct.Height = 22;
                });

                myStoryboard.Begin();
            }
        }
    }
}
