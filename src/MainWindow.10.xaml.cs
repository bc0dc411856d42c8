namespace WpfApp5
{
    using System;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using System.Windows;
    using System.Windows.Media.Animation;

    public partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// Shows a validation message under its field and slides the strip open. Every field on
        /// this screen has an expand/collapse pair built the same way, with a strip height of 0
        /// when closed and 22 when open.
        /// </summary>
        private void expandirBordeVServicioActualizacion(string mensaje)
        {
            // The label is written before the height check so that a new message replaces the old
            // one even when the strip is already open and no animation runs.
            lblMensajeVServicioActualizacion.Content = mensaje;
            // This exact comparison works only because the Completed handlers assign the literal
            // values 0 and 22. The strip must start at Height 0 in the markup; an Auto (NaN)
            // height never equals 0, so the strip would never open. While an animation runs, the
            // effective Height lies strictly between 0 and 22, so a call that arrives then only
            // changes the label.
            if (bordeVServicioActualizacion.Height == 0)
            {
                Storyboard storyboard = new Storyboard();
                // Stop removes the animated value when the storyboard ends, and the animation's
                // HoldEnd cannot outlast its parent. Without the Completed assignment the strip
                // would snap back to its base height.
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 0;
                // This 22 must match the Completed value and the guard and From in the collapse
                // method, or the strip could never close again. Over 0.4 s this is 22 / 0.4 = 55
                // units per second.
                animation.To = 22;
                animation.Duration = TimeSpan.FromSeconds(0.4);
                animation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animation, bordeVServicioActualizacion);
                // Height is animated rather than Visibility so that the content below the strip
                // slides down instead of jumping.
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                storyboard.Children.Add(animation);

                // This stores the end value as the local Height, so it survives the storyboard's
                // Stop and the next guard sees exactly 22. It is attached before Begin so the
                // clock that Begin creates carries the handler.
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVServicioActualizacion.Height = 22;
                };

                storyboard.Begin();
            }
        }

        /// <summary>
        /// Clears the message and slides the strip shut. The label is emptied first, so the strip
        /// closes without text.
        /// </summary>
        private void contraerBordeVServicioActualizacion()
        {
            lblMensajeVServicioActualizacion.Content = "";
            // Only a fully open strip is animated. A closed strip, or one still moving, is left as
            // it is, and only its label is cleared.
            if (bordeVServicioActualizacion.Height == 22)
            {

                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animation = new DoubleAnimation();
                // Starts from the same 22 the expand method ends at, so the close starts without a
                // jump.
                animation.From = 22;
                animation.To = 0;
                animation.Duration = TimeSpan.FromSeconds(0.4);
                animation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animation, bordeVServicioActualizacion);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                storyboard.Children.Add(animation);

                storyboard.Completed += (ss, ee) =>
                {
                    // Exactly 0, so the expand guard matches on the next message.
                    bordeVServicioActualizacion.Height = 0;
                };

                storyboard.Begin();
            }
        }

        /// <summary>
        /// Same expand pattern for the update host field: bordeVHostActualizacion with
        /// lblMensajeVHostActualizacion.
        /// </summary>
        private void expandirBordeVHostActualizacion(string mensaje)
        {
            lblMensajeVHostActualizacion.Content = mensaje;
            if (bordeVHostActualizacion.Height == 0)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;

                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 0;
                animation.To = 22;
                animation.Duration = TimeSpan.FromSeconds(0.4);
                animation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animation, bordeVHostActualizacion);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                storyboard.Children.Add(animation);

                storyboard.Completed += (ss, ee) =>
                {
                    bordeVHostActualizacion.Height = 22;
                };

                storyboard.Begin();
            }
        }

        /// <summary>
        /// Collapse counterpart for bordeVHostActualizacion. Its 22 must stay equal to the expand
        /// target.
        /// </summary>
        private void contraerBordeVHostActualizacion()
        {
            lblMensajeVHostActualizacion.Content = "";
            if (bordeVHostActualizacion.Height == 22)
            {

                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 22;
                animation.To = 0;
                animation.Duration = TimeSpan.FromSeconds(0.4);
                animation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animation, bordeVHostActualizacion);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                storyboard.Children.Add(animation);
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVHostActualizacion.Height = 0;
                };
                storyboard.Begin();
            }
        }

        /// <summary>
        /// Same expand pattern for bordeVServicioEnte with lblMensajeVServicioEnte.
        /// </summary>
        private void expandirBordeVServicioEnte(string mensaje)
        {
            lblMensajeVServicioEnte.Content = mensaje;
            if (bordeVServicioEnte.Height == 0)
            {

                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 0;
                animation.To = 22;
                animation.Duration = TimeSpan.FromSeconds(0.4);
                animation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animation, bordeVServicioEnte);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                storyboard.Children.Add(animation);

                storyboard.Completed += (ss, ee) =>
                {
                    bordeVServicioEnte.Height = 22;
                };

                storyboard.Begin();
            }
        }

        /// <summary>
        /// Collapse counterpart for bordeVServicioEnte. It acts only when the height is exactly 22.
        /// </summary>
        private void contraerBordeVServicioEnte()
        {
            lblMensajeVServicioEnte.Content = "";
            if (bordeVServicioEnte.Height == 22)
            {

                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 22;
                animation.To = 0;
                animation.Duration = TimeSpan.FromSeconds(0.4);
                animation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animation, bordeVServicioEnte);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                storyboard.Children.Add(animation);

                storyboard.Completed += (ss, ee) =>
                {
                    bordeVServicioEnte.Height = 0;
                };

                storyboard.Begin();
            }
        }
        /// <summary>
        /// Same expand pattern for bordeVHostEnte with lblMensajeVHostEnte.
        /// </summary>
        private void expandirBordeVHostEnte(string mensaje)
        {
            lblMensajeVHostEnte.Content = mensaje;
            if (bordeVHostEnte.Height == 0)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 0;
                animation.To = 22;
                animation.Duration = TimeSpan.FromSeconds(0.4);
                animation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animation, bordeVHostEnte);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                storyboard.Children.Add(animation);
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVHostEnte.Height = 22;
                };
                storyboard.Begin();
            }
        }
        /// <summary>
        /// Collapse counterpart for bordeVHostEnte. It acts only when the height is exactly 22.
        /// </summary>
        private void contraerBordeVHostEnte()
        {
            lblMensajeVHostEnte.Content = "";
            if (bordeVHostEnte.Height == 22)
            {

                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 22;
                animation.To = 0;
                animation.Duration = TimeSpan.FromSeconds(0.4);
                animation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animation, bordeVHostEnte);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                storyboard.Children.Add(animation);
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVHostEnte.Height = 0;
                };
                storyboard.Begin();
            }
        }
        /// <summary>
        /// Same expand pattern for bordeVRifClienteAct with lblMensajeVRifClienteAct.
        /// </summary>
        private void expandirBordeVRifClienteAct(string mensaje)
        {
            lblMensajeVRifClienteAct.Content = mensaje;
            if (bordeVRifClienteAct.Height == 0)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 0;
                animation.To = 22;
                animation.Duration = TimeSpan.FromSeconds(0.4);
                animation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animation, bordeVRifClienteAct);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                storyboard.Children.Add(animation);
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVRifClienteAct.Height = 22;
                };
                storyboard.Begin();
            }
        }
        /// <summary>
        /// Collapse counterpart for bordeVRifClienteAct. It acts only when the height is exactly
        /// 22.
        /// </summary>
        private void contraerBordeVRifClienteAct()
        {
            lblMensajeVRifClienteAct.Content = "";
            if (bordeVRifClienteAct.Height == 22)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 22;
                animation.To = 0;
                animation.Duration = TimeSpan.FromSeconds(0.4);
                animation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animation, bordeVRifClienteAct);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                storyboard.Children.Add(animation);
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVRifClienteAct.Height = 0;
                };
                storyboard.Begin();
            }
        }
        /// <summary>
        /// The strip animated here is bordeVRifTecnico1, while the message goes to
        /// lblMensajeVRifTecnicoAct. contraerBordeVRifTecnicoAct pairs the same strip with the same
        /// label.
        /// </summary>
        private void expandirBordeVRifTecnicoAct(string mensaje)
        {
            lblMensajeVRifTecnicoAct.Content = mensaje;
            // The guard reads bordeVRifTecnico1, the same element the animation targets, so check
            // and animation stay in step.
            if (bordeVRifTecnico1.Height == 0)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 0;
                animation.To = 22;
                animation.Duration = TimeSpan.FromSeconds(0.4);
                animation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animation, bordeVRifTecnico1);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                storyboard.Children.Add(animation);
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVRifTecnico1.Height = 22;
                };
                storyboard.Begin();
            }
        }
        /// <summary>
        /// Collapse counterpart using bordeVRifTecnico1 as the strip and lblMensajeVRifTecnicoAct
        /// as the label.
        /// </summary>
        private void contraerBordeVRifTecnicoAct()
        {
            lblMensajeVRifTecnicoAct.Content = "";
            if (bordeVRifTecnico1.Height == 22)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 22;
                animation.To = 0;
                animation.Duration = TimeSpan.FromSeconds(0.4);
                animation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animation, bordeVRifTecnico1);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                storyboard.Children.Add(animation);
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVRifTecnico1.Height = 0;
                };
                storyboard.Begin();
            }
        }
        /// <summary>
        /// Same expand pattern for bordeVUsuarioTecnicoAct with lblMensajeVUsuarioTecnicoAct.
        /// </summary>
        private void expandirBordeVUsuarioTecnicoAct(string mensaje)
        {
            lblMensajeVUsuarioTecnicoAct.Content = mensaje;
            if (bordeVUsuarioTecnicoAct.Height == 0)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 0;
                animation.To = 22;
                animation.Duration = TimeSpan.FromSeconds(0.4);
                animation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animation, bordeVUsuarioTecnicoAct);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                storyboard.Children.Add(animation);
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVUsuarioTecnicoAct.Height = 22;
                };
                storyboard.Begin();
            }
        }
        /// <summary>
        /// Collapse counterpart for bordeVUsuarioTecnicoAct. It acts only when the height is
        /// exactly 22.
        /// </summary>
        private void contraerBordeVUsuarioTecnicoAct()
        {
            lblMensajeVUsuarioTecnicoAct.Content = "";
            if (bordeVUsuarioTecnicoAct.Height == 22)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 22;
                animation.To = 0;
                animation.Duration = TimeSpan.FromSeconds(0.4);
                animation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animation, bordeVUsuarioTecnicoAct);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                storyboard.Children.Add(animation);
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVUsuarioTecnicoAct.Height = 0;
                };
                storyboard.Begin();
            }
        }
        /// <summary>
        /// Same expand pattern for bordeVClaveTecnicoAct with lblMensajeVClaveTecnicoAct.
        /// </summary>
        private void expandirBordeVClaveTecnicoAct(string mensaje)
        {
            lblMensajeVClaveTecnicoAct.Content = mensaje;
            if (bordeVClaveTecnicoAct.Height == 0)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 0;
                animation.To = 22;
                animation.Duration = TimeSpan.FromSeconds(0.4);
                animation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animation, bordeVClaveTecnicoAct);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                storyboard.Children.Add(animation);
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVClaveTecnicoAct.Height = 22;
                };
                storyboard.Begin();
            }
        }
        /// <summary>
        /// Collapse counterpart for bordeVClaveTecnicoAct. It acts only when the height is exactly
        /// 22.
        /// </summary>
        private void contraerBordeVClaveTecnicoAct()
        {
            lblMensajeVClaveTecnicoAct.Content = "";
            if (bordeVClaveTecnicoAct.Height == 22)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 22;
                animation.To = 0;
                animation.Duration = TimeSpan.FromSeconds(0.4);
                animation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animation, bordeVClaveTecnicoAct);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                storyboard.Children.Add(animation);
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVClaveTecnicoAct.Height = 0;
                };
                storyboard.Begin();
            }
        }
        /// <summary>
        /// Same expand pattern for bordeVRifTecnico with lblMensajeVRifTecnico. This is a different
        /// element from bordeVRifTecnico1.
        /// </summary>
        private void expandirBordeVRifTecnico(string mensaje)
        {
            lblMensajeVRifTecnico.Content = mensaje;
            if (bordeVRifTecnico.Height == 0)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 0;
                animation.To = 22;
                animation.Duration = TimeSpan.FromSeconds(0.4);
                animation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animation, bordeVRifTecnico);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                storyboard.Children.Add(animation);
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVRifTecnico.Height = 22;
                };
                storyboard.Begin();
            }
        }

        /// <summary>
        /// Collapse counterpart for bordeVRifTecnico. It acts only when the height is exactly 22.
        /// </summary>
        private void contraerBordeVRifTecnico()
        {

            lblMensajeVRifTecnico.Content = "";
            if (bordeVRifTecnico.Height == 22)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 22;
                animation.To = 0;
                animation.Duration = TimeSpan.FromSeconds(0.4);
                animation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animation, bordeVRifTecnico);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                storyboard.Children.Add(animation);
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVRifTecnico.Height = 0;
                };
                storyboard.Begin();
            }
        }
        /// <summary>
        /// Same expand pattern for bordeVUsuarioTecnico with lblMensajeVUsuarioTecnico.
        /// </summary>
        private void expandirBordeVUsuarioTecnico(string mensaje)
        {
            lblMensajeVUsuarioTecnico.Content = mensaje;
            if (bordeVUsuarioTecnico.Height == 0)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 0;
                animation.To = 22;
                animation.Duration = TimeSpan.FromSeconds(0.4);
                animation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animation, bordeVUsuarioTecnico);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                storyboard.Children.Add(animation);
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVUsuarioTecnico.Height = 22;
                };
                storyboard.Begin();
            }
        }

        /// <summary>
        /// Collapse counterpart for bordeVUsuarioTecnico. It acts only when the height is exactly
        /// 22.
        /// </summary>
        private void contraerBordeVUsuarioTecnico()
        {

            lblMensajeVUsuarioTecnico.Content = "";
            if (bordeVUsuarioTecnico.Height == 22)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 22;
                animation.To = 0;
                animation.Duration = TimeSpan.FromSeconds(0.4);
                animation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animation, bordeVUsuarioTecnico);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                storyboard.Children.Add(animation);
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVUsuarioTecnico.Height = 0;
                };
                storyboard.Begin();
            }
        }
        /// <summary>
        /// Same expand pattern for bordeVClaveTecnico with lblMensajeVClaveTecnico.
        /// </summary>
        private void expandirBordeVClaveTecnico(string mensaje)
        {
            lblMensajeVClaveTecnico.Content = mensaje;
            if (bordeVClaveTecnico.Height == 0)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 0;
                animation.To = 22;
                animation.Duration = TimeSpan.FromSeconds(0.4);
                animation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animation, bordeVClaveTecnico);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                storyboard.Children.Add(animation);
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVClaveTecnico.Height = 22;
                };
                storyboard.Begin();
            }
        }

        /// <summary>
        /// Collapse counterpart for bordeVClaveTecnico. It acts only when the height is exactly 22.
        /// </summary>
        private void contraerBordeVClaveTecnico()
        {
            lblMensajeVClaveTecnico.Content = "";
            if (bordeVClaveTecnico.Height == 22)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 22;
                animation.To = 0;
                animation.Duration = TimeSpan.FromSeconds(0.4);
                animation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animation, bordeVClaveTecnico);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                storyboard.Children.Add(animation);
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVClaveTecnico.Height = 0;
                };
                storyboard.Begin();
            }


        }
        /// <summary>
        /// Same expand pattern for bordeVNumeroZ with lblMensajeVNumeroZ. Any code that closes this
        /// strip must set its Height back to exactly 0, or this method will never open it again.
        /// </summary>
        private void expandirBordeVNumeroZ(string mensaje)
        {
            lblMensajeVNumeroZ.Content = mensaje;
            if (bordeVNumeroZ.Height == 0)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animation = new DoubleAnimation();
                animation.From = 0;
                animation.To = 22;
                animation.Duration = TimeSpan.FromSeconds(0.4);
                animation.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animation, bordeVNumeroZ);
                Storyboard.SetTargetProperty(animation, new PropertyPath(Border.HeightProperty));
                storyboard.Children.Add(animation);
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVNumeroZ.Height = 22;
                };
                storyboard.Begin();
            }
        }
    }
}
