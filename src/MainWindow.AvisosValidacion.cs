/*
 * Shows and hides message strips on the window by animating a Border's height between 0 and 22
 * over 0.4 seconds. Each strip has a pair of methods. The expanding one writes the text into a
 * label and grows the border. The collapsing one clears the label and shrinks the border. Both
 * methods use the border's current Height as the strip's state: 0 means hidden and 22 means shown,
 * so a call starts an animation only when the strip is in the opposite state. Each call builds its
 * own Storyboard, and its Completed handler stores the end height as the border's local value so
 * the state stays after the animation is removed.
 */
using System;
using Xceed.Wpf.Toolkit;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace WpfApp5
{
    /// <summary>
    /// Lógica de interacción para MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region ANIMACION
        #region VRifTecnico
        /// <summary>
        /// Puts mensaje in lblMensajeVRifTecnico and, if the border is fully hidden, grows
        /// bordeVRifTecnico from 0 to 22. contraerBordeVRifTecnico reverses this.
        /// </summary>
        private void expandirBordeVRifTecnico(string mensaje)
        {
            // The label is written before the height check. Calling again while the strip is
            // already at 22 therefore only swaps the text and starts no second animation.
            lblMensajeVRifTecnico.Content = mensaje;

            // Exact comparison works because the handlers below only ever store 0 or 22. During a
            // run, Height reads the animated in-between value, for example about 11 at 0.2 seconds
            // into the linear 0 to 22 run, so a call at that moment starts nothing. A Height of
            // NaN (Auto) matches neither 0 nor 22, so the border must start at one of these values
            // for either method to animate.
            if (bordeVRifTecnico.Height == 0)
            {
                // FillBehavior.Stop makes the storyboard drop its animated value when it ends.
                // That is why the Completed handler must write the final height itself. Without
                // it, the border would fall back to its earlier local value, 0 here, and snap
                // shut.
                var sb = new Storyboard { FillBehavior = FillBehavior.Stop };

                // A linear run from 0 to 22 in 0.4 seconds, about 55 units per second. HoldEnd on
                // the child only holds while the parent storyboard fills, and the Stop setting
                // above ends that.
                var animation = new DoubleAnimation
                {
                    From = 0,
                    To = 22,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };

                // The animation targets the Border object directly instead of an x:Name, so
                // sb.Begin() can run without a name scope or a containing element.
                Storyboard.SetTarget(animation, bordeVRifTecnico);
                // Border.HeightProperty is the inherited FrameworkElement.Height dependency
                // property, the same value the check above reads.
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                sb.Children.Add(animation);
                // Writing 22 as the local value keeps the strip open once the Stop fill removes
                // the animation. It also lets the next contraer call match its exact check for 22.
                sb.Completed += (ss, ee) =>
                {
                    bordeVRifTecnico.Height = 22;
                };
                // Each call creates a new storyboard and handler, so nothing is shared between
                // calls or between strips.
                sb.Begin();
            }
        }
        /// <summary>
        /// Clears the text and, only when bordeVRifTecnico is exactly 22 high, shrinks it to 0 over
        /// 0.4 seconds. This mirrors expandirBordeVRifTecnico.
        /// </summary>
        private void contraerBordeVRifTecnico()
        {
            // The text is cleared immediately, so the strip shrinks empty. It is also cleared when
            // no animation starts. If an expand is still running, that border finishes at 22 with
            // an empty label.
            lblMensajeVRifTecnico.Content = "";

            // Only a fully shown strip collapses. A border at 0 or in mid-animation keeps its
            // height.
            if (bordeVRifTecnico.Height == 22)
            {
                // This uses the same Stop fill as the expanding method, so the handler below must
                // store 0. Otherwise the border would return to its local 22 after the run.
                var sb = new Storyboard { FillBehavior = FillBehavior.Stop };

                var animation = new DoubleAnimation
                {
                    From = 22,
                    To = 0,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };

                Storyboard.SetTarget(animation, bordeVRifTecnico);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                sb.Children.Add(animation);
                sb.Completed += (ss, ee) =>
                {
                    // Leaves a local value of exactly 0, which the next expandirBordeVRifTecnico
                    // call needs before it will animate again.
                    bordeVRifTecnico.Height = 0;
                };
                sb.Begin();
            }
        }
        #endregion

        #region BordeVUsuarioTecnico
        /// <summary>
        /// Same opening pattern for the bordeVUsuarioTecnico strip, with its text in
        /// lblMensajeVUsuarioTecnico. It animates only from a height of exactly 0.
        /// </summary>
        private void expandirBordeVUsuarioTecnico(string mensaje)
        {
            lblMensajeVUsuarioTecnico.Content = mensaje;

            if (bordeVUsuarioTecnico.Height == 0)
            {
                var sb = new Storyboard { FillBehavior = FillBehavior.Stop };

                var animation = new DoubleAnimation
                {
                    From = 0,
                    To = 22,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };

                Storyboard.SetTarget(animation, bordeVUsuarioTecnico);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                sb.Children.Add(animation);
                sb.Completed += (ss, ee) =>
                {
                    // Stores 22 so that contraerBordeVUsuarioTecnico can later match its check.
                    bordeVUsuarioTecnico.Height = 22;
                };
                sb.Begin();
            }
        }
        /// <summary>
        /// Clears lblMensajeVUsuarioTecnico and collapses bordeVUsuarioTecnico from 22 to 0 in 0.4
        /// seconds. At any other height the border stays as it is.
        /// </summary>
        private void contraerBordeVUsuarioTecnico()
        {
            lblMensajeVUsuarioTecnico.Content = "";

            if (bordeVUsuarioTecnico.Height == 22)
            {
                var sb = new Storyboard { FillBehavior = FillBehavior.Stop };

                var animation = new DoubleAnimation
                {
                    From = 22,
                    To = 0,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };

                Storyboard.SetTarget(animation, bordeVUsuarioTecnico);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                sb.Children.Add(animation);
                sb.Completed += (ss, ee) =>
                {
                    // Keeps the strip closed after the storyboard stops and restores the 0 that
                    // the expanding method checks for.
                    bordeVUsuarioTecnico.Height = 0;
                };
                sb.Begin();
            }
        }
        #endregion

        #region VClaveTecnico
        /// <summary>
        /// Shows mensaje in lblMensajeVClaveTecnico and opens bordeVClaveTecnico from 0 to 22. If
        /// the border is already open or moving, only the text changes.
        /// </summary>
        private void expandirBordeVClaveTecnico(string mensaje)
        {
            lblMensajeVClaveTecnico.Content = mensaje;

            if (bordeVClaveTecnico.Height == 0)
            {
                var sb = new Storyboard { FillBehavior = FillBehavior.Stop };

                var animation = new DoubleAnimation
                {
                    From = 0,
                    To = 22,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };

                Storyboard.SetTarget(animation, bordeVClaveTecnico);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                sb.Children.Add(animation);
                sb.Completed += (ss, ee) =>
                {
                    // Stores the end height locally so the open state survives the storyboard's
                    // Stop fill.
                    bordeVClaveTecnico.Height = 22;
                };
                sb.Begin();
            }
        }
        /// <summary>
        /// Collapses bordeVClaveTecnico from 22 to 0 and empties its label. The animation runs only
        /// from exactly 22.
        /// </summary>
        private void contraerBordeVClaveTecnico()
        {
            lblMensajeVClaveTecnico.Content = "";

            if (bordeVClaveTecnico.Height == 22)
            {
                var sb = new Storyboard { FillBehavior = FillBehavior.Stop };

                var animation = new DoubleAnimation
                {
                    From = 22,
                    To = 0,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };

                Storyboard.SetTarget(animation, bordeVClaveTecnico);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                sb.Children.Add(animation);
                sb.Completed += (ss, ee) =>
                {
                    // A local 0 is what allows expandirBordeVClaveTecnico to open this strip
                    // again.
                    bordeVClaveTecnico.Height = 0;
                };
                sb.Begin();
            }
        }
        #endregion

        #region VRifTecnicoAct
        /// <summary>
        /// Shows the text in lblMensajeVRifTecnicoAct, but both the height check and the animation
        /// use bordeVRifTecnico1. That border's height is the state for this message.
        /// </summary>
        private void expandirBordeVRifTecnicoAct(string mensaje)
        {
            lblMensajeVRifTecnicoAct.Content = mensaje;

            if (bordeVRifTecnico1.Height == 0)
            {
                var sb = new Storyboard { FillBehavior = FillBehavior.Stop };

                var animation = new DoubleAnimation
                {
                    From = 0,
                    To = 22,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };

                Storyboard.SetTarget(animation, bordeVRifTecnico1);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                sb.Children.Add(animation);
                sb.Completed += (ss, ee) =>
                {
                    // bordeVRifTecnico1, not a border with the Act suffix, receives the stored 22,
                    // matching the target set above.
                    bordeVRifTecnico1.Height = 22;
                };
                sb.Begin();
            }
        }
        /// <summary>
        /// Clears lblMensajeVRifTecnicoAct and, when bordeVRifTecnico1 is at exactly 22, shrinks
        /// that border to 0. It uses the same border as expandirBordeVRifTecnicoAct.
        /// </summary>
        private void contraerBordeVRifTecnicoAct()
        {
            lblMensajeVRifTecnicoAct.Content = "";

            if (bordeVRifTecnico1.Height == 22)
            {
                var sb = new Storyboard { FillBehavior = FillBehavior.Stop };

                var animation = new DoubleAnimation
                {
                    From = 22,
                    To = 0,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };

                Storyboard.SetTarget(animation, bordeVRifTecnico1);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                sb.Children.Add(animation);
                sb.Completed += (ss, ee) =>
                {
                    // Leaves bordeVRifTecnico1 at a local 0, ready for the next expand call.
                    bordeVRifTecnico1.Height = 0;
                };
                sb.Begin();
            }
        }
        #endregion

        #region BordeVUsuarioTecnicoAct
        /// <summary>
        /// Opens bordeVUsuarioTecnicoAct with the message in lblMensajeVUsuarioTecnicoAct. Like the
        /// other pairs, it animates only from a height of exactly 0.
        /// </summary>
        private void expandirBordeVUsuarioTecnicoAct(string mensaje)
        {
            lblMensajeVUsuarioTecnicoAct.Content = mensaje;

            if (bordeVUsuarioTecnicoAct.Height == 0)
            {
                var sb = new Storyboard { FillBehavior = FillBehavior.Stop };

                var animation = new DoubleAnimation
                {
                    From = 0,
                    To = 22,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };

                Storyboard.SetTarget(animation, bordeVUsuarioTecnicoAct);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                sb.Children.Add(animation);
                sb.Completed += (ss, ee) =>
                {
                    // Storing 22 keeps the strip open and gives contraerBordeVUsuarioTecnicoAct
                    // the exact value it compares against.
                    bordeVUsuarioTecnicoAct.Height = 22;
                };
                sb.Begin();
            }
        }
        /// <summary>
        /// Empties lblMensajeVUsuarioTecnicoAct and shrinks bordeVUsuarioTecnicoAct over 0.4
        /// seconds, only when it is fully shown.
        /// </summary>
        private void contraerBordeVUsuarioTecnicoAct()
        {
            lblMensajeVUsuarioTecnicoAct.Content = "";

            if (bordeVUsuarioTecnicoAct.Height == 22)
            {
                var sb = new Storyboard { FillBehavior = FillBehavior.Stop };

                var animation = new DoubleAnimation
                {
                    From = 22,
                    To = 0,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };

                Storyboard.SetTarget(animation, bordeVUsuarioTecnicoAct);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                sb.Children.Add(animation);
                sb.Completed += (ss, ee) =>
                {
                    // Without this local 0, the border would return to 22 once the storyboard
                    // stops.
                    bordeVUsuarioTecnicoAct.Height = 0;
                };
                sb.Begin();
            }
        }
        #endregion

        #region VClaveTecnicoAct
        /// <summary>
        /// Shows mensaje in lblMensajeVClaveTecnicoAct and grows bordeVClaveTecnicoAct from 0 to
        /// 22. Repeated calls while it is open only replace the text.
        /// </summary>
        private void expandirBordeVClaveTecnicoAct(string mensaje)
        {
            lblMensajeVClaveTecnicoAct.Content = mensaje;

            if (bordeVClaveTecnicoAct.Height == 0)
            {
                var sb = new Storyboard { FillBehavior = FillBehavior.Stop };

                var animation = new DoubleAnimation
                {
                    From = 0,
                    To = 22,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };

                Storyboard.SetTarget(animation, bordeVClaveTecnicoAct);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                sb.Children.Add(animation);
                sb.Completed += (ss, ee) =>
                {
                    // Holds the strip at 22 after the animation is removed.
                    bordeVClaveTecnicoAct.Height = 22;
                };
                sb.Begin();
            }
        }
        /// <summary>
        /// Hides bordeVClaveTecnicoAct by animating it from 22 to 0 after clearing
        /// lblMensajeVClaveTecnicoAct.
        /// </summary>
        private void contraerBordeVClaveTecnicoAct()
        {
            lblMensajeVClaveTecnicoAct.Content = "";

            if (bordeVClaveTecnicoAct.Height == 22)
            {
                var sb = new Storyboard { FillBehavior = FillBehavior.Stop };

                var animation = new DoubleAnimation
                {
                    From = 22,
                    To = 0,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };

                Storyboard.SetTarget(animation, bordeVClaveTecnicoAct);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                sb.Children.Add(animation);
                sb.Completed += (ss, ee) =>
                {
                    // Resets the border to exactly 0 so the opening check succeeds next time.
                    bordeVClaveTecnicoAct.Height = 0;
                };
                sb.Begin();
            }
        }
        #endregion

        #region VRifClienteAct
        /// <summary>
        /// Opens bordeVRifClienteAct and shows mensaje in lblMensajeVRifClienteAct, using the same
        /// 0 to 22, 0.4 second animation.
        /// </summary>
        private void expandirBordeVRifClienteAct(string mensaje)
        {
            lblMensajeVRifClienteAct.Content = mensaje;

            if (bordeVRifClienteAct.Height == 0)
            {
                var sb = new Storyboard { FillBehavior = FillBehavior.Stop };

                var animation = new DoubleAnimation
                {
                    From = 0,
                    To = 22,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };

                Storyboard.SetTarget(animation, bordeVRifClienteAct);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                sb.Children.Add(animation);
                sb.Completed += (ss, ee) =>
                {
                    // Stores the final 22 that contraerBordeVRifClienteAct tests for.
                    bordeVRifClienteAct.Height = 22;
                };
                sb.Begin();
            }
        }
        /// <summary>
        /// Clears lblMensajeVRifClienteAct and collapses bordeVRifClienteAct from 22 to 0. A border
        /// at any other height keeps it.
        /// </summary>
        private void contraerBordeVRifClienteAct()
        {
            lblMensajeVRifClienteAct.Content = "";

            if (bordeVRifClienteAct.Height == 22)
            {
                var sb = new Storyboard { FillBehavior = FillBehavior.Stop };

                var animation = new DoubleAnimation
                {
                    From = 22,
                    To = 0,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };

                Storyboard.SetTarget(animation, bordeVRifClienteAct);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                sb.Children.Add(animation);
                sb.Completed += (ss, ee) =>
                {
                    // Sets the local 0 that expandirBordeVRifClienteAct requires.
                    bordeVRifClienteAct.Height = 0;
                };
                sb.Begin();
            }
        }
        #endregion

        #region observacionBorde
        /// <summary>
        /// Shows mensaje in lblMensajeVHostEnte and grows bordeVHostEnte to 22 when it is fully
        /// hidden.
        /// </summary>
        private void expandirBordeVHostEnte(string mensaje)
        {
            lblMensajeVHostEnte.Content = mensaje;

            if (bordeVHostEnte.Height == 0)
            {
                var sb = new Storyboard { FillBehavior = FillBehavior.Stop };

                var animation = new DoubleAnimation
                {
                    From = 0,
                    To = 22,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };

                Storyboard.SetTarget(animation, bordeVHostEnte);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                sb.Children.Add(animation);
                sb.Completed += (ss, ee) =>
                {
                    // Keeps bordeVHostEnte at 22 once the storyboard's Stop fill takes away the
                    // animated value.
                    bordeVHostEnte.Height = 22;
                };
                sb.Begin();
            }
        }
        /// <summary>
        /// Empties lblMensajeVHostEnte and shrinks bordeVHostEnte to 0, only from exactly 22.
        /// </summary>
        private void contraerBordeVHostEnte()
        {
            lblMensajeVHostEnte.Content = "";

            if (bordeVHostEnte.Height == 22)
            {
                var sb = new Storyboard { FillBehavior = FillBehavior.Stop };

                var animation = new DoubleAnimation
                {
                    From = 22,
                    To = 0,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };

                Storyboard.SetTarget(animation, bordeVHostEnte);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                sb.Children.Add(animation);
                sb.Completed += (ss, ee) =>
                {
                    // Restores the 0 that the opening method checks before it animates.
                    bordeVHostEnte.Height = 0;
                };
                sb.Begin();
            }
        }

        /// <summary>
        /// Opens bordeVHostActualizacion with its text in lblMensajeVHostActualizacion. It animates
        /// only if the border currently reads exactly 0.
        /// </summary>
        private void expandirBordeVHostActualizacion(string mensaje)
        {
            lblMensajeVHostActualizacion.Content = mensaje;

            if (bordeVHostActualizacion.Height == 0)
            {
                var sb = new Storyboard { FillBehavior = FillBehavior.Stop };

                var animation = new DoubleAnimation
                {
                    From = 0,
                    To = 22,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };

                Storyboard.SetTarget(animation, bordeVHostActualizacion);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                sb.Children.Add(animation);
                sb.Completed += (ss, ee) =>
                {
                    // Stores 22 as the local height so the open state lasts and matches the
                    // collapse check.
                    bordeVHostActualizacion.Height = 22;
                };
                sb.Begin();
            }
        }
        /// <summary>
        /// Clears lblMensajeVHostActualizacion and collapses bordeVHostActualizacion over 0.4
        /// seconds when it is at 22.
        /// </summary>
        private void contraerBordeVHostActualizacion()
        {
            lblMensajeVHostActualizacion.Content = "";

            if (bordeVHostActualizacion.Height == 22)
            {
                var sb = new Storyboard { FillBehavior = FillBehavior.Stop };

                var animation = new DoubleAnimation
                {
                    From = 22,
                    To = 0,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };

                Storyboard.SetTarget(animation, bordeVHostActualizacion);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                sb.Children.Add(animation);
                sb.Completed += (ss, ee) =>
                {
                    // Leaves the border at exactly 0 for the next expand call.
                    bordeVHostActualizacion.Height = 0;
                };
                sb.Begin();
            }
        }

        /// <summary>
        /// Puts mensaje in lblMensajeVServicioEnte and, from a height of 0, grows
        /// bordeVServicioEnte to 22.
        /// </summary>
        private void expandirBordeVServicioEnte(string mensaje)
        {
            lblMensajeVServicioEnte.Content = mensaje;

            if (bordeVServicioEnte.Height == 0)
            {
                var sb = new Storyboard { FillBehavior = FillBehavior.Stop };

                var animation = new DoubleAnimation
                {
                    From = 0,
                    To = 22,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };

                Storyboard.SetTarget(animation, bordeVServicioEnte);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                sb.Children.Add(animation);
                sb.Completed += (ss, ee) =>
                {
                    // Keeps the strip open after the animation ends and gives
                    // contraerBordeVServicioEnte its exact 22.
                    bordeVServicioEnte.Height = 22;
                };
                sb.Begin();
            }
        }
        /// <summary>
        /// Empties lblMensajeVServicioEnte and shrinks bordeVServicioEnte from 22 to 0. A border in
        /// mid-animation is left moving.
        /// </summary>
        private void contraerBordeVServicioEnte()
        {
            lblMensajeVServicioEnte.Content = "";

            if (bordeVServicioEnte.Height == 22)
            {
                var sb = new Storyboard { FillBehavior = FillBehavior.Stop };

                var animation = new DoubleAnimation
                {
                    From = 22,
                    To = 0,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };

                Storyboard.SetTarget(animation, bordeVServicioEnte);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                sb.Children.Add(animation);
                sb.Completed += (ss, ee) =>
                {
                    // Stores 0 locally, which the expand check for this strip depends on.
                    bordeVServicioEnte.Height = 0;
                };
                sb.Begin();
            }
        }

        /// <summary>
        /// Opens bordeVServicioActualizacion and shows mensaje in lblMensajeVServicioActualizacion.
        /// A call while the strip is already open only updates the text.
        /// </summary>
        private void expandirBordeVServicioActualizacion(string mensaje)
        {
            lblMensajeVServicioActualizacion.Content = mensaje;

            if (bordeVServicioActualizacion.Height == 0)
            {
                var sb = new Storyboard { FillBehavior = FillBehavior.Stop };

                var animation = new DoubleAnimation
                {
                    From = 0,
                    To = 22,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };

                Storyboard.SetTarget(animation, bordeVServicioActualizacion);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                sb.Children.Add(animation);
                sb.Completed += (ss, ee) =>
                {
                    // Keeps bordeVServicioActualizacion at 22 after the Stop fill ends the
                    // animation.
                    bordeVServicioActualizacion.Height = 22;
                };
                sb.Begin();
            }
        }
        /// <summary>
        /// Clears lblMensajeVServicioActualizacion and collapses bordeVServicioActualizacion from
        /// 22 to 0 in 0.4 seconds.
        /// </summary>
        private void contraerBordeVServicioActualizacion()
        {
            lblMensajeVServicioActualizacion.Content = "";

            if (bordeVServicioActualizacion.Height == 22)
            {
                var sb = new Storyboard { FillBehavior = FillBehavior.Stop };

                var animation = new DoubleAnimation
                {
                    From = 22,
                    To = 0,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };

                Storyboard.SetTarget(animation, bordeVServicioActualizacion);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                sb.Children.Add(animation);
                sb.Completed += (ss, ee) =>
                {
                    // Resets the border to exactly 0 so it can be opened again.
                    bordeVServicioActualizacion.Height = 0;
                };
                sb.Begin();
            }
        }
        #endregion
        #region VNumeroZ
        /// <summary>
        /// Shows mensaje in lblMensajeVNumeroZ and grows bordeVNumeroZ from 0 to 22 with the same
        /// 0.4 second linear animation. A border at any other height only gets the new text.
        /// </summary>
        private void expandirBordeVNumeroZ(string mensaje)
        {
            lblMensajeVNumeroZ.Content = mensaje;

            // Like the other strips, a border already at 22 or in mid-animation keeps its height
            // here.
            if (bordeVNumeroZ.Height == 0)
            {
                var sb = new Storyboard { FillBehavior = FillBehavior.Stop };

                var animation = new DoubleAnimation
                {
                    From = 0,
                    To = 22,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };

                Storyboard.SetTarget(animation, bordeVNumeroZ);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                sb.Children.Add(animation);
                sb.Completed += (ss, ee) =>
                {
                    // Stores 22 as the local height, so bordeVNumeroZ stays open after the
                    // storyboard stops.
                    bordeVNumeroZ.Height = 22;
                };
                sb.Begin();
            }
        }
        #endregion
        #endregion
    }
}
