using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace WpfApp5 {
    
    
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {

        /// <summary>
        /// Puts the message in the label, then grows the notice from 0 to 22 only if it is fully
        /// closed. A call while the notice is open or still animating only replaces the text, so
        /// repeated validation failures never restart the animation.
        /// </summary>
        private void expandirBordeVApnUserAso(string mensaje) {
            lblMensajeVApnUserAso.Content = mensaje;
            // Height returns the animated value while the storyboard runs, so this exact test
            // matches only a notice at rest. That works because the Completed handler writes
            // exactly 0 or 22.
            if (bordeVApnUserAso.Height == 0d) {
                Storyboard historia = new Storyboard();
                // With Stop, the storyboard drops its animated value when it ends, and Height
                // would fall back to the local value it had before. The Completed handler writes
                // the end value locally so the notice stays where the animation left it.
                historia.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animacion = new DoubleAnimation();
                animacion.From = 0d;
                animacion.To = 22d;
                animacion.Duration = TimeSpan.FromSeconds(0.4);
                animacion.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animacion, bordeVApnUserAso);
                Storyboard.SetTargetProperty(animacion, new PropertyPath("Height"));
                historia.Children.Add(animacion);
                // Without this assignment the border would snap back to its old height after 0.4
                // s, and the 0/22 guards would never see the new state.
                historia.Completed += (ss, ee) => {
                    bordeVApnUserAso.Height = 22d;
                };
                historia.Begin();
            }
        }

        /// <summary>
        /// Clears the text at once, even if the notice is mid-animation and stays open. It only
        /// shrinks a notice that is fully open at 22.
        /// </summary>
        private void contraerBordeVApnUserAso() {
            lblMensajeVApnUserAso.Content = "";
            if (bordeVApnUserAso.Height == 22d) {
                Storyboard historia = new Storyboard();
                historia.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animacion = new DoubleAnimation();
                animacion.From = 22d;
                animacion.To = 0d;
                animacion.Duration = TimeSpan.FromSeconds(0.4);
                animacion.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animacion, bordeVApnUserAso);
                Storyboard.SetTargetProperty(animacion, new PropertyPath("Height"));
                historia.Children.Add(animacion);
                historia.Completed += (ss, ee) => {
                    bordeVApnUserAso.Height = 0d;
                };
                historia.Begin();
            }
        }

        /// <summary>
        /// Same 0-to-22 pattern as the APN user notice, applied to the APN password notice.
        /// </summary>
        private void expandirBordeVApnPassAso(string mensaje) {
            lblMensajeVApnPassAso.Content = mensaje;
            if (bordeVApnPassAso.Height == 0d) {
                Storyboard historia = new Storyboard();
                historia.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animacion = new DoubleAnimation();
                animacion.From = 0d;
                animacion.To = 22d;
                animacion.Duration = TimeSpan.FromSeconds(0.4);
                animacion.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animacion, bordeVApnPassAso);
                Storyboard.SetTargetProperty(animacion, new PropertyPath("Height"));
                historia.Children.Add(animacion);
                historia.Completed += (ss, ee) => {
                    bordeVApnPassAso.Height = 22d;
                };
                historia.Begin();
            }
        }

        /// <summary>
        /// Mirror of the expand above. The 22 here must match the height that expand sets.
        /// </summary>
        private void contraerBordeVApnPassAso() {
            lblMensajeVApnPassAso.Content = "";
            if (bordeVApnPassAso.Height == 22d) {
                Storyboard historia = new Storyboard();
                historia.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animacion = new DoubleAnimation();
                animacion.From = 22d;
                animacion.To = 0d;
                animacion.Duration = TimeSpan.FromSeconds(0.4);
                animacion.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animacion, bordeVApnPassAso);
                Storyboard.SetTargetProperty(animacion, new PropertyPath("Height"));
                historia.Children.Add(animacion);
                historia.Completed += (ss, ee) => {
                    bordeVApnPassAso.Height = 0d;
                };
                historia.Begin();
            }
        }

        /// <summary>
        /// tipoRegreso 0 shows the close button and 1 hides it. Any other value leaves the button's
        /// visibility as it was.
        /// </summary>
        private void expandirAvisoErrorActualizacionDatosCliente(string mensaje, int tipoRegreso = 0) {
            lblMensajeErrorActualizacion.Content = mensaje;
            if (tipoRegreso == 0) {
                botonCerrarBordeMensajeError2.Visibility = Visibility.Visible;
            }
            if (tipoRegreso == 1) {
                botonCerrarBordeMensajeError2.Visibility = Visibility.Hidden;
            }
            // The target width is read from bordeActualizacionDatosCliente when the animation
            // starts. The Completed handler reads it again, so both sides must stay equal for the
            // contract test to match later.
            if (bordeMensajeErrorActualizacion.Width == 0d) {
                Storyboard historia = new Storyboard();
                historia.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animacion = new DoubleAnimation();
                animacion.From = 0d;
                animacion.To = bordeActualizacionDatosCliente.Width;
                animacion.Duration = TimeSpan.FromSeconds(0.4);
                animacion.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animacion, bordeMensajeErrorActualizacion);
                Storyboard.SetTargetProperty(animacion, new PropertyPath("Width"));
                historia.Children.Add(animacion);
                historia.Completed += (ss, ee) => {
                    bordeMensajeErrorActualizacion.Width = bordeActualizacionDatosCliente.Width;
                };
                historia.Begin();
            }
        }

        /// <summary>
        /// Only a notice whose Width equals bordeActualizacionDatosCliente.Width exactly is
        /// contracted. A call in any other state only clears the text.
        /// </summary>
        private void contraerAvisoErrorActualizacionDatosCliente(int metodoInvocar = 0) {
            lblMensajeErrorActualizacion.Content = "";
            if (bordeMensajeErrorActualizacion.Width == bordeActualizacionDatosCliente.Width) {
                Storyboard historia = new Storyboard();
                historia.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animacion = new DoubleAnimation();
                animacion.From = bordeActualizacionDatosCliente.ActualWidth;
                animacion.To = 0d;
                animacion.Duration = TimeSpan.FromSeconds(0.4);
                animacion.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animacion, bordeMensajeErrorActualizacion);
                Storyboard.SetTargetProperty(animacion, new PropertyPath("Width"));
                historia.Children.Add(animacion);
                historia.Completed += (ss, ee) => {
                    bordeMensajeErrorActualizacion.Width = 0d;
                };
                historia.Begin();
                // The close handler runs right after Begin, without waiting for the 0.4 s shrink.
                // It gets null event args, so that handler must not read them. When the notice was
                // not open, it is not called at all.
                if (metodoInvocar == 1) {
                    btnCerrarActaulizacionDatosCliente_Click(this, null);
                }
            }
        }

        /// <summary>
        /// Shrinks gridParametrosConexion from 267 to 0. It always starts from 267, so a call while
        /// the panel is not at 267 makes it jump first.
        /// </summary>
        private void extenderLineaConexion() {
            Storyboard historia = new Storyboard();
            historia.FillBehavior = FillBehavior.Stop;
            DoubleAnimation animacion = new DoubleAnimation();
            // 267 is the open width used by both this method and contraerLineaConexion. Keep the
            // two values equal.
            animacion.From = 267d;
            animacion.To = 0d;
            animacion.Duration = TimeSpan.FromSeconds(0.4);
            animacion.FillBehavior = FillBehavior.HoldEnd;
            Storyboard.SetTarget(animacion, gridParametrosConexion);
            Storyboard.SetTargetProperty(animacion, new PropertyPath("Width"));
            historia.Children.Add(animacion);
            historia.Completed += (ss, ee) => {
                gridParametrosConexion.Width = 0d;
            };
            historia.Begin();
        }

        /// <summary>
        /// Grows gridParametrosConexion back from 0 to 267, jumping to 0 first whatever its current
        /// width.
        /// </summary>
        private void contraerLineaConexion() {
            Storyboard historia = new Storyboard();
            historia.FillBehavior = FillBehavior.Stop;
            DoubleAnimation animacion = new DoubleAnimation();
            animacion.From = 0d;
            animacion.To = 267d;
            animacion.Duration = TimeSpan.FromSeconds(0.4);
            animacion.FillBehavior = FillBehavior.HoldEnd;
            Storyboard.SetTarget(animacion, gridParametrosConexion);
            Storyboard.SetTargetProperty(animacion, new PropertyPath("Width"));
            historia.Children.Add(animacion);
            historia.Completed += (ss, ee) => {
                gridParametrosConexion.Width = 267d;
            };
            historia.Begin();
        }

        /// <summary>
        /// Connected state. The cover slides from the grid's full width to 0, and the footer hides
        /// only after that finishes. The port and baud selectors are locked at once, so the link
        /// settings cannot change while connected.
        /// </summary>
        private void abrirBordeTapa() {
            Storyboard historia = new Storyboard();
            historia.FillBehavior = FillBehavior.Stop;
            DoubleAnimation animacion = new DoubleAnimation();
            animacion.From = gridPrincipal.ActualWidth;
            animacion.To = 0d;
            animacion.Duration = TimeSpan.FromSeconds(0.4);
            animacion.FillBehavior = FillBehavior.HoldEnd;
            Storyboard.SetTarget(animacion, bordeTapa);
            Storyboard.SetTargetProperty(animacion, new PropertyPath("Width"));
            historia.Children.Add(animacion);
            historia.Completed += (ss, ee) => {
                bordeTapa.Width = 0d;
                // Chained in Completed, so the footer starts moving only after the cover has fully
                // opened.
                AbrirPie();
            };
            historia.Begin();
            cmbPuertos.IsEnabled = false;
            cmbBaudios.IsEnabled = false;
            extenderLineaConexion();
            lblEstadoActualDesconectado.Visibility = Visibility.Hidden;
            imgActPuertos2_Copy1.Visibility = Visibility.Hidden;
            lblEstadoActualConectado.Visibility = Visibility.Visible;
            botonConectar.Visibility = Visibility.Hidden;
            botonDesconectar.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Disconnected state, the reverse of abrirBordeTapa. The parameter panel, buttons, labels
        /// and selectors switch back at once, while the cover closes over 0.4 s.
        /// </summary>
        private void cerrarBordeTapa() {
            contraerLineaConexion();
            Storyboard historia = new Storyboard();
            historia.FillBehavior = FillBehavior.Stop;
            DoubleAnimation animacion = new DoubleAnimation();
            animacion.From = 0d;
            animacion.To = gridPrincipal.ActualWidth;
            animacion.Duration = TimeSpan.FromSeconds(0.4);
            animacion.FillBehavior = FillBehavior.HoldEnd;
            Storyboard.SetTarget(animacion, bordeTapa);
            Storyboard.SetTargetProperty(animacion, new PropertyPath("Width"));
            historia.Children.Add(animacion);
            historia.Completed += (ss, ee) => {
                // This stores the grid width at the moment the cover finishes closing. A later
                // window resize does not update it.
                bordeTapa.Width = gridPrincipal.ActualWidth;
                CerrarPie();
            };
            historia.Begin();
            lblEstadoActualConectado.Visibility = Visibility.Hidden;
            lblEstadoActualDesconectado.Visibility = Visibility.Visible;
            imgActPuertos2_Copy1.Visibility = Visibility.Visible;
            botonConectar.Visibility = Visibility.Visible;
            botonDesconectar.Visibility = Visibility.Hidden;
            this.Cursor = Cursors.Arrow;
            cmbPuertos.IsEnabled = true;
            cmbBaudios.IsEnabled = true;
            // Re-enables the exit button, whose disabling is not done in this method.
            botonSalir.IsEnabled = true;
        }

        /// <summary>
        /// Ends the dimmed "working" state. The processing canvas hides at once, while opacity
        /// eases back from 0.4 to 1.
        /// </summary>
        private void aclarar() {
            this.Cursor = Cursors.Arrow;
            canvasProcesando.Visibility = Visibility.Hidden;
            Storyboard historia = new Storyboard();
            historia.FillBehavior = FillBehavior.Stop;
            DoubleAnimation animacion = new DoubleAnimation();
            animacion.From = 0.4;
            animacion.To = 1d;
            animacion.Duration = TimeSpan.FromSeconds(0.4);
            animacion.FillBehavior = FillBehavior.HoldEnd;
            Storyboard.SetTarget(animacion, MainWindow1);
            Storyboard.SetTargetProperty(animacion, new PropertyPath("Opacity"));
            historia.Children.Add(animacion);
            historia.Completed += (ss, ee) => {
                MainWindow1.Opacity = 1d;
            };
            historia.Begin();
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Dims the whole window from 1 to 0.4 while work runs. aclarar starts from the same 0.4,
        /// so keep the two values equal.
        /// </summary>
        private void oscurecer() {
            Storyboard historia = new Storyboard();
            historia.FillBehavior = FillBehavior.Stop;
            DoubleAnimation animacion = new DoubleAnimation();
            // From is fixed, so calling this while already dimmed first jumps back to full
            // opacity.
            animacion.From = 1d;
            animacion.To = 0.4;
            animacion.Duration = TimeSpan.FromSeconds(0.4);
            animacion.FillBehavior = FillBehavior.HoldEnd;
            Storyboard.SetTarget(animacion, MainWindow1);
            Storyboard.SetTargetProperty(animacion, new PropertyPath("Opacity"));
            historia.Children.Add(animacion);
            historia.Completed += (ss, ee) => {
                MainWindow1.Opacity = 0.4;
            };
            historia.Begin();
        }

        /// <summary>
        /// Toggles the help panel. Width is reset to the grid's width on every call, so the panel
        /// follows window resizes.
        /// </summary>
        private void moverPanelAyuda() {
            bordeAyuda.Width = gridPrincipal.ActualWidth;
            // The panel counts as closed only when its rendered height is exactly 2. Any other
            // height, including one mid-animation, takes the closing path below.
            if (bordeAyuda.ActualHeight == 2d) {
                // The button gets its highlight brush as soon as opening starts.
                botonAyuda.Background = (Brush)new BrushConverter().ConvertFrom("#FF76B4FF");
                Storyboard historiaAbrir = new Storyboard();
                historiaAbrir.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animacionAbrir = new DoubleAnimation();
                animacionAbrir.From = 0d;
                animacionAbrir.To = gridPrincipal.ActualHeight;
                animacionAbrir.Duration = TimeSpan.FromSeconds(0.4);
                animacionAbrir.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animacionAbrir, bordeAyuda);
                Storyboard.SetTargetProperty(animacionAbrir, new PropertyPath("Height"));
                historiaAbrir.Children.Add(animacionAbrir);
                historiaAbrir.Completed += (ss, ee) => {
                    bordeAyuda.Height = gridPrincipal.ActualHeight;
                };
                historiaAbrir.Begin();
                return;
            }
            // Closing path. It always starts from the grid's full height, so a toggle during
            // opening makes the panel jump to full height first.
            Storyboard historiaCerrar = new Storyboard();
            historiaCerrar.FillBehavior = FillBehavior.Stop;
            DoubleAnimation animacionCerrar = new DoubleAnimation();
            animacionCerrar.From = gridPrincipal.ActualHeight;
            animacionCerrar.To = 0d;
            animacionCerrar.Duration = TimeSpan.FromSeconds(0.4);
            animacionCerrar.FillBehavior = FillBehavior.HoldEnd;
            Storyboard.SetTarget(animacionCerrar, bordeAyuda);
            Storyboard.SetTargetProperty(animacionCerrar, new PropertyPath("Height"));
            historiaCerrar.Children.Add(animacionCerrar);
            historiaCerrar.Completed += (ss, ee) => {
                bordeAyuda.Height = 0d;
                // The button's normal brush comes back only after the panel has fully closed.
                botonAyuda.Background = (Brush)new BrushConverter().ConvertFrom("#FF0068E4");
            };
            historiaCerrar.Begin();
        }

        /// <summary>
        /// Hides the 30-high footer. Called when the connection cover has fully opened.
        /// </summary>
        private void AbrirPie() {
            Storyboard historia = new Storyboard();
            historia.FillBehavior = FillBehavior.Stop;
            DoubleAnimation animacion = new DoubleAnimation();
            animacion.From = 30d;
            animacion.To = 0d;
            animacion.Duration = TimeSpan.FromSeconds(0.4);
            animacion.FillBehavior = FillBehavior.HoldEnd;
            Storyboard.SetTarget(animacion, bordePie);
            Storyboard.SetTargetProperty(animacion, new PropertyPath("Height"));
            historia.Children.Add(animacion);
            historia.Completed += (ss, ee) => {
                bordePie.Height = 0d;
            };
            historia.Begin();
        }

        /// <summary>
        /// Restores the footer to 30. Called when the connection cover has fully closed. The 30
        /// must match AbrirPie's start value.
        /// </summary>
        private void CerrarPie() {
            Storyboard historia = new Storyboard();
            historia.FillBehavior = FillBehavior.Stop;
            DoubleAnimation animacion = new DoubleAnimation();
            animacion.From = 0d;
            animacion.To = 30d;
            animacion.Duration = TimeSpan.FromSeconds(0.4);
            animacion.FillBehavior = FillBehavior.HoldEnd;
            Storyboard.SetTarget(animacion, bordePie);
            Storyboard.SetTargetProperty(animacion, new PropertyPath("Height"));
            historia.Children.Add(animacion);
            historia.Completed += (ss, ee) => {
                bordePie.Height = 30d;
            };
            historia.Begin();
        }

        /// <summary>
        /// Same 0-to-22 notice pattern for bordeVRifCliente.
        /// </summary>
        private void expandirBordeVRifCliente(string mensaje) {
            lblMensajeVRifCliente.Content = mensaje;
            if (bordeVRifCliente.Height == 0d) {
                Storyboard historia = new Storyboard();
                historia.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animacion = new DoubleAnimation();
                animacion.From = 0d;
                animacion.To = 22d;
                animacion.Duration = TimeSpan.FromSeconds(0.4);
                animacion.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animacion, bordeVRifCliente);
                Storyboard.SetTargetProperty(animacion, new PropertyPath("Height"));
                historia.Children.Add(animacion);
                historia.Completed += (ss, ee) => {
                    bordeVRifCliente.Height = 22d;
                };
                historia.Begin();
            }
        }

        /// <summary>
        /// Clears the RIF notice text. The border shrinks only if it is fully open.
        /// </summary>
        private void contraerBordeVRifCliente() {
            lblMensajeVRifCliente.Content = "";
            if (bordeVRifCliente.Height == 22d) {
                Storyboard historia = new Storyboard();
                historia.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animacion = new DoubleAnimation();
                animacion.From = 22d;
                animacion.To = 0d;
                animacion.Duration = TimeSpan.FromSeconds(0.4);
                animacion.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animacion, bordeVRifCliente);
                Storyboard.SetTargetProperty(animacion, new PropertyPath("Height"));
                historia.Children.Add(animacion);
                historia.Completed += (ss, ee) => {
                    bordeVRifCliente.Height = 0d;
                };
                historia.Begin();
            }
        }

        /// <summary>
        /// Same 0-to-22 notice pattern for bordeVSerialMaquina.
        /// </summary>
        private void expandirBordeVSerialMaquina(string mensaje) {
            lblMensajeVSerialMaquina.Content = mensaje;
            if (bordeVSerialMaquina.Height == 0d) {
                Storyboard historia = new Storyboard();
                historia.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animacion = new DoubleAnimation();
                animacion.From = 0d;
                animacion.To = 22d;
                animacion.Duration = TimeSpan.FromSeconds(0.4);
                animacion.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animacion, bordeVSerialMaquina);
                Storyboard.SetTargetProperty(animacion, new PropertyPath("Height"));
                historia.Children.Add(animacion);
                historia.Completed += (ss, ee) => {
                    bordeVSerialMaquina.Height = 22d;
                };
                historia.Begin();
            }
        }

        /// <summary>
        /// Clears the machine serial notice text. The border shrinks only if it is fully open.
        /// </summary>
        private void contraerBordeVSerialMaquina() {
            lblMensajeVSerialMaquina.Content = "";
            if (bordeVSerialMaquina.Height == 22d) {
                Storyboard historia = new Storyboard();
                historia.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animacion = new DoubleAnimation();
                animacion.From = 22d;
                animacion.To = 0d;
                animacion.Duration = TimeSpan.FromSeconds(0.4);
                animacion.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animacion, bordeVSerialMaquina);
                Storyboard.SetTargetProperty(animacion, new PropertyPath("Height"));
                historia.Children.Add(animacion);
                historia.Completed += (ss, ee) => {
                    bordeVSerialMaquina.Height = 0d;
                };
                historia.Begin();
            }
        }

        /// <summary>
        /// Same 0-to-22 notice pattern for bordeVSerialZaltenix.
        /// </summary>
        private void expandirBordeVSerialZaltenix(string mensaje) {
            lblMensajeVSerialZaltenix.Content = mensaje;
            if (bordeVSerialZaltenix.Height == 0d) {
                Storyboard historia = new Storyboard();
                historia.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animacion = new DoubleAnimation();
                animacion.From = 0d;
                animacion.To = 22d;
                animacion.Duration = TimeSpan.FromSeconds(0.4);
                animacion.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animacion, bordeVSerialZaltenix);
                Storyboard.SetTargetProperty(animacion, new PropertyPath("Height"));
                historia.Children.Add(animacion);
                historia.Completed += (ss, ee) => {
                    bordeVSerialZaltenix.Height = 22d;
                };
                historia.Begin();
            }
        }

        /// <summary>
        /// Clears the device serial notice text. The border shrinks only if it is fully open.
        /// </summary>
        private void contraerBordeVSerialZaltenix() {
            lblMensajeVSerialZaltenix.Content = "";
            if (bordeVSerialZaltenix.Height == 22d) {
                Storyboard historia = new Storyboard();
                historia.FillBehavior = FillBehavior.Stop;
                DoubleAnimation animacion = new DoubleAnimation();
                animacion.From = 22d;
                animacion.To = 0d;
                animacion.Duration = TimeSpan.FromSeconds(0.4);
                animacion.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(animacion, bordeVSerialZaltenix);
                Storyboard.SetTargetProperty(animacion, new PropertyPath("Height"));
                historia.Children.Add(animacion);
                historia.Completed += (ss, ee) => {
                    bordeVSerialZaltenix.Height = 0d;
                };
                historia.Begin();
            }
        }
    }
}
