/*
 * Opens and closes panels and message strips of the main window by animating one size property of
 * a border over 0.4 seconds. Each method builds a new Storyboard holding one DoubleAnimation,
 * targets the border object directly and starts it. On Completed it writes the end value into the
 * property, because the storyboard's Stop fill behavior drops the animated value once the run
 * ends. Three panels grow in width from 0 to the width of gridPrincipal and back, and one panel
 * grows in height to gridPrincipal's height and back. The message strips switch between heights 0
 * and 22 while setting or clearing their paired label, and only these strip methods check the
 * current height before animating.
 */
namespace WpfApp5 {
    
    
    public partial class MainWindow : System.Windows.Window {
        
        /// <summary>
        /// Clears the strip's label first and then, only when the strip is fully open at 22,
        /// animates its height down to 0. The label is cleared in every case, so calling this on a
        /// strip that is already shut still wipes any text. While another animation holds the
        /// height between 0 and 22, the equality test fails and the call changes nothing but the
        /// label.
        /// </summary>
        private void contraerBordeVNumeroZ() {
            this.lblMensajeVNumeroZ.Content = "";
            // Exact equality works because the only heights these methods write are the literals
            // 22.0 and 0.0 in the Completed handlers. A height set elsewhere to any other value,
            // such as 21.5, skips the animation.
            if ((this.bordeVNumeroZ.Height == 22.0)) {
                System.Windows.Media.Animation.Storyboard storyboard = new System.Windows.Media.Animation.Storyboard();
                // Stop makes the storyboard release the property when it ends, so the height would
                // snap back to its base value of 22. The Completed handler below is what leaves it
                // at 0.
                storyboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                System.Windows.Media.Animation.DoubleAnimation doubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                doubleAnimation.From = 22.0;
                doubleAnimation.To = 0.0;
                doubleAnimation.Duration = System.TimeSpan.FromSeconds(0.4);
                // HoldEnd on the child keeps the value 0 only while the storyboard lasts. The
                // parent's Stop still ends it once the storyboard finishes.
                doubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                // SetTarget binds to the element object itself, so Begin does not need a name
                // scope or x:Name lookup to find it.
                System.Windows.Media.Animation.Storyboard.SetTarget(doubleAnimation, this.bordeVNumeroZ);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(doubleAnimation, new System.Windows.PropertyPath("Height"));
                storyboard.Children.Add(doubleAnimation);
                // Writing 0.0 as the local value after the animation lets go is what keeps the
                // strip shut. It is also the exact value that the guard of a later call compares
                // against.
                storyboard.Completed += delegate(object ss, System.EventArgs ee) { this.bordeVNumeroZ.Height = 0.0; };
                // Begin returns at once, and the height reaches 0 only when the 0.4 second run
                // ends.
                storyboard.Begin();
            }
        }
        
        /// <summary>
        /// Grows bordeAsociacion's width from 0 to the current width of gridPrincipal, so the panel
        /// ends up covering the grid's full width. The current width is not checked. A call while
        /// the panel is already open restarts From at 0, so the panel collapses at once and regrows
        /// over 0.4 seconds.
        /// </summary>
        private void abrirBordeAsociacion() {
            System.Windows.Media.Animation.Storyboard storyboard = new System.Windows.Media.Animation.Storyboard();
            storyboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
            System.Windows.Media.Animation.DoubleAnimation doubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
            doubleAnimation.From = 0.0;
            // To is read once, here. With gridPrincipal 800 wide the animation runs 0 → 800. If
            // layout has not run yet, ActualWidth is 0 and the panel stays at 0.
            doubleAnimation.To = this.gridPrincipal.ActualWidth;
            doubleAnimation.Duration = System.TimeSpan.FromSeconds(0.4);
            doubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
            System.Windows.Media.Animation.Storyboard.SetTarget(doubleAnimation, this.bordeAsociacion);
            System.Windows.Media.Animation.Storyboard.SetTargetProperty(doubleAnimation, new System.Windows.PropertyPath("Width"));
            storyboard.Children.Add(doubleAnimation);
            // The handler reads ActualWidth again when the run ends. If the grid is resized from
            // 800 to 1000 during the 0.4 seconds, the panel jumps from 800 to 1000 at completion.
            // From then on its width is a fixed number that does not follow later resizes of the
            // grid.
            storyboard.Completed += delegate(object ss, System.EventArgs ee) { this.bordeAsociacion.Width = this.gridPrincipal.ActualWidth; };
            storyboard.Begin();
        }
        
        /// <summary>
        /// Shrinks bordeAsociacion from the grid's current width to 0 and then leaves the local
        /// Width at 0. From is taken from gridPrincipal rather than from the panel. A panel 300
        /// wide in a grid 800 wide therefore first jumps to 800 and then shrinks. A panel already
        /// at 0 shows at full width on the first frame and closes again.
        /// </summary>
        private void cerrarBordeAsociacion() {
            System.Windows.Media.Animation.Storyboard storyboard = new System.Windows.Media.Animation.Storyboard();
            // As in the other methods, Stop releases the width once the storyboard ends. Without
            // the Completed handler the panel would return to its earlier width instead of staying
            // closed.
            storyboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
            System.Windows.Media.Animation.DoubleAnimation doubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
            doubleAnimation.From = this.gridPrincipal.ActualWidth;
            doubleAnimation.To = 0.0;
            doubleAnimation.Duration = System.TimeSpan.FromSeconds(0.4);
            doubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
            System.Windows.Media.Animation.Storyboard.SetTarget(doubleAnimation, this.bordeAsociacion);
            System.Windows.Media.Animation.Storyboard.SetTargetProperty(doubleAnimation, new System.Windows.PropertyPath("Width"));
            storyboard.Children.Add(doubleAnimation);
            // The integer 0 converts to 0.0 for the double Width property, so this ends in the
            // same state as an explicit 0.0.
            storyboard.Completed += delegate(object ss, System.EventArgs ee) { this.bordeAsociacion.Width = 0; };
            storyboard.Begin();
        }
        
        /// <summary>
        /// Applies the same opening sequence as abrirBordeAsociacion to bordeLectura: the width
        /// animates from 0 to gridPrincipal.ActualWidth over 0.4 seconds and is then fixed at the
        /// grid's width as measured at completion. These methods share no state, so opening this
        /// panel does not close bordeAsociacion or bordeConfiguracion. A caller that wants one
        /// panel at a time must call the matching cerrar method itself.
        /// </summary>
        private void abrirBordeLectura() {
            System.Windows.Media.Animation.Storyboard storyboard = new System.Windows.Media.Animation.Storyboard();
            storyboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
            System.Windows.Media.Animation.DoubleAnimation doubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
            doubleAnimation.From = 0.0;
            // With a grid 1024 units wide, the animation runs 0 → 1024 and the handler then stores
            // 1024, as long as the grid was not resized in the meantime.
            doubleAnimation.To = this.gridPrincipal.ActualWidth;
            doubleAnimation.Duration = System.TimeSpan.FromSeconds(0.4);
            doubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
            System.Windows.Media.Animation.Storyboard.SetTarget(doubleAnimation, this.bordeLectura);
            System.Windows.Media.Animation.Storyboard.SetTargetProperty(doubleAnimation, new System.Windows.PropertyPath("Width"));
            storyboard.Children.Add(doubleAnimation);
            // Reading ActualWidth again here, rather than reusing the To value, makes the fixed
            // width match the grid at the moment of completion.
            storyboard.Completed += delegate(object ss, System.EventArgs ee) { this.bordeLectura.Width = this.gridPrincipal.ActualWidth; };
            storyboard.Begin();
        }
        
        /// <summary>
        /// Closes bordeLectura by animating its width from the grid's full width to 0. It then
        /// fixes the width at 0, so the panel takes no horizontal space after the storyboard lets
        /// go of the property.
        /// </summary>
        private void cerrarBordeLectura() {
            System.Windows.Media.Animation.Storyboard storyboard = new System.Windows.Media.Animation.Storyboard();
            storyboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
            System.Windows.Media.Animation.DoubleAnimation doubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
            // Because the animation starts from the grid width and not the panel's current width,
            // the first frame shows the full grid width whatever the panel showed before the call.
            doubleAnimation.From = this.gridPrincipal.ActualWidth;
            doubleAnimation.To = 0.0;
            doubleAnimation.Duration = System.TimeSpan.FromSeconds(0.4);
            doubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
            System.Windows.Media.Animation.Storyboard.SetTarget(doubleAnimation, this.bordeLectura);
            System.Windows.Media.Animation.Storyboard.SetTargetProperty(doubleAnimation, new System.Windows.PropertyPath("Width"));
            storyboard.Children.Add(doubleAnimation);
            storyboard.Completed += delegate(object ss, System.EventArgs ee) { this.bordeLectura.Width = 0; };
            storyboard.Begin();
        }
        
        /// <summary>
        /// Opens bordeConfiguracion with the same animation from 0 to full grid width, and the same
        /// write on completion, as the other width panels. Only the target element differs, so a
        /// change to the duration or the target size has to be repeated in each copy to keep the
        /// panels alike.
        /// </summary>
        private void abrirBordeConfiguracion() {
            System.Windows.Media.Animation.Storyboard storyboard = new System.Windows.Media.Animation.Storyboard();
            storyboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
            System.Windows.Media.Animation.DoubleAnimation doubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
            doubleAnimation.From = 0.0;
            doubleAnimation.To = this.gridPrincipal.ActualWidth;
            doubleAnimation.Duration = System.TimeSpan.FromSeconds(0.4);
            doubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
            // The target here and the element written in the Completed handler below must be the
            // same border. Otherwise the animation and the final local value would land on
            // different elements.
            System.Windows.Media.Animation.Storyboard.SetTarget(doubleAnimation, this.bordeConfiguracion);
            System.Windows.Media.Animation.Storyboard.SetTargetProperty(doubleAnimation, new System.Windows.PropertyPath("Width"));
            storyboard.Children.Add(doubleAnimation);
            storyboard.Completed += delegate(object ss, System.EventArgs ee) { this.bordeConfiguracion.Width = this.gridPrincipal.ActualWidth; };
            storyboard.Begin();
        }
        
        /// <summary>
        /// Closes bordeConfiguracion from full grid width to 0 and leaves Width at 0 once the
        /// storyboard ends. A second call while the panel is closed still runs the full animation,
        /// because the current width is not checked.
        /// </summary>
        private void cerrarBordeConfiguracion() {
            System.Windows.Media.Animation.Storyboard storyboard = new System.Windows.Media.Animation.Storyboard();
            storyboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
            System.Windows.Media.Animation.DoubleAnimation doubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
            // If the grid is 0 wide, for example before layout, From and To are both 0 and the run
            // only waits 0.4 seconds before writing 0.
            doubleAnimation.From = this.gridPrincipal.ActualWidth;
            doubleAnimation.To = 0.0;
            doubleAnimation.Duration = System.TimeSpan.FromSeconds(0.4);
            doubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
            System.Windows.Media.Animation.Storyboard.SetTarget(doubleAnimation, this.bordeConfiguracion);
            System.Windows.Media.Animation.Storyboard.SetTargetProperty(doubleAnimation, new System.Windows.PropertyPath("Width"));
            storyboard.Children.Add(doubleAnimation);
            storyboard.Completed += delegate(object ss, System.EventArgs ee) { this.bordeConfiguracion.Width = 0; };
            storyboard.Begin();
        }
        
        /// <summary>
        /// Expands bordeActualizacionDatosCliente vertically from 0 to the height of gridPrincipal;
        /// this is the one panel here animated in Height against the grid. The end value is read
        /// from ActualHeight when the animation is set up and again in the Completed handler. With
        /// a grid 600 high, the panel runs 0 → 600 and is then fixed at 600 as a plain number.
        /// </summary>
        private void expandirBordeActualizacionDatosCliente() {
            System.Windows.Media.Animation.Storyboard storyboard = new System.Windows.Media.Animation.Storyboard();
            storyboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
            System.Windows.Media.Animation.DoubleAnimation doubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
            doubleAnimation.From = 0.0;
            // If the grid has not been laid out yet, ActualHeight is 0, so the panel animates from
            // 0 to 0 and stays shut.
            doubleAnimation.To = this.gridPrincipal.ActualHeight;
            doubleAnimation.Duration = System.TimeSpan.FromSeconds(0.4);
            doubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
            System.Windows.Media.Animation.Storyboard.SetTarget(doubleAnimation, this.bordeActualizacionDatosCliente);
            System.Windows.Media.Animation.Storyboard.SetTargetProperty(doubleAnimation, new System.Windows.PropertyPath("Height"));
            storyboard.Children.Add(doubleAnimation);
            // Without this write, the Stop fill behavior would drop the animated height at the
            // end, and the panel would return to whatever height it had before the call.
            storyboard.Completed += delegate(object ss, System.EventArgs ee) { this.bordeActualizacionDatosCliente.Height = this.gridPrincipal.ActualHeight; };
            storyboard.Begin();
        }
        
        /// <summary>
        /// Collapses the same panel from the grid's full height to 0, then writes 0.0 so it stays
        /// collapsed once the storyboard releases the property. The panel's current height is not
        /// checked, so the animation always starts from full height, even when the panel is partly
        /// open or already closed.
        /// </summary>
        private void contraerBordeActualizacionDatosCliente() {
            System.Windows.Media.Animation.Storyboard storyboard = new System.Windows.Media.Animation.Storyboard();
            storyboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
            System.Windows.Media.Animation.DoubleAnimation doubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
            doubleAnimation.From = this.gridPrincipal.ActualHeight;
            doubleAnimation.To = 0.0;
            doubleAnimation.Duration = System.TimeSpan.FromSeconds(0.4);
            doubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
            System.Windows.Media.Animation.Storyboard.SetTarget(doubleAnimation, this.bordeActualizacionDatosCliente);
            System.Windows.Media.Animation.Storyboard.SetTargetProperty(doubleAnimation, new System.Windows.PropertyPath("Height"));
            storyboard.Children.Add(doubleAnimation);
            storyboard.Completed += delegate(object ss, System.EventArgs ee) { this.bordeActualizacionDatosCliente.Height = 0.0; };
            storyboard.Begin();
        }
        
        /// <summary>
        /// Shows mensaje in lblMensajeVCodigoSeguridadAct and opens the strip to a height of 22
        /// when it is fully shut. The label is set before the guard, so a call while the strip is
        /// open replaces the text without animating again. For example, a first call animates 0 →
        /// 22, and a second call with a different message only swaps the label.
        /// </summary>
        private void expandirBordeVCodigoSeguridadAct(string mensaje) {
            this.lblMensajeVCodigoSeguridadAct.Content = mensaje;
            // The guard passes only at exactly 0.0, the value written by
            // contraerBordeVCodigoSeguridadAct's Completed handler. If this is called while the
            // strip is still closing, the new text is set but the strip goes on closing to 0.
            if ((this.bordeVCodigoSeguridadAct.Height == 0.0)) {
                System.Windows.Media.Animation.Storyboard storyboard = new System.Windows.Media.Animation.Storyboard();
                storyboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                System.Windows.Media.Animation.DoubleAnimation doubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                doubleAnimation.From = 0.0;
                doubleAnimation.To = 22.0;
                doubleAnimation.Duration = System.TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                System.Windows.Media.Animation.Storyboard.SetTarget(doubleAnimation, this.bordeVCodigoSeguridadAct);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(doubleAnimation, new System.Windows.PropertyPath("Height"));
                storyboard.Children.Add(doubleAnimation);
                // Completed writes the same 22.0 that contraerBordeVCodigoSeguridadAct compares
                // against, so the pair stays in step only while both use this literal.
                storyboard.Completed += delegate(object ss, System.EventArgs ee) { this.bordeVCodigoSeguridadAct.Height = 22.0; };
                storyboard.Begin();
            }
        }
        
        /// <summary>
        /// Clears the label and, only when the strip is fully open, collapses it from 22 to 0. If
        /// the strip is still opening, the text is cleared but the strip finishes at 22 with an
        /// empty label.
        /// </summary>
        private void contraerBordeVCodigoSeguridadAct() {
            this.lblMensajeVCodigoSeguridadAct.Content = "";
            if ((this.bordeVCodigoSeguridadAct.Height == 22.0)) {
                System.Windows.Media.Animation.Storyboard storyboard = new System.Windows.Media.Animation.Storyboard();
                storyboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                System.Windows.Media.Animation.DoubleAnimation doubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                doubleAnimation.From = 22.0;
                doubleAnimation.To = 0.0;
                doubleAnimation.Duration = System.TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                System.Windows.Media.Animation.Storyboard.SetTarget(doubleAnimation, this.bordeVCodigoSeguridadAct);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(doubleAnimation, new System.Windows.PropertyPath("Height"));
                storyboard.Children.Add(doubleAnimation);
                // Storing 0.0 here is what lets the next expandirBordeVCodigoSeguridadAct call
                // pass its guard and animate again.
                storyboard.Completed += delegate(object ss, System.EventArgs ee) { this.bordeVCodigoSeguridadAct.Height = 0.0; };
                storyboard.Begin();
            }
        }
        
        /// <summary>
        /// Uses the same show-message-and-open pattern for the VRazonSocialAct strip:
        /// lblMensajeVRazonSocialAct gets mensaje, then bordeVRazonSocialAct animates from 0 to 22
        /// only if its height is exactly 0. A null mensaje leaves the label showing nothing while
        /// the strip still opens, since the guard depends only on the height.
        /// </summary>
        private void expandirBordeVRazonSocialAct(string mensaje) {
            this.lblMensajeVRazonSocialAct.Content = mensaje;
            if ((this.bordeVRazonSocialAct.Height == 0.0)) {
                System.Windows.Media.Animation.Storyboard storyboard = new System.Windows.Media.Animation.Storyboard();
                storyboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                System.Windows.Media.Animation.DoubleAnimation doubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                doubleAnimation.From = 0.0;
                doubleAnimation.To = 22.0;
                doubleAnimation.Duration = System.TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                System.Windows.Media.Animation.Storyboard.SetTarget(doubleAnimation, this.bordeVRazonSocialAct);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(doubleAnimation, new System.Windows.PropertyPath("Height"));
                storyboard.Children.Add(doubleAnimation);
                storyboard.Completed += delegate(object ss, System.EventArgs ee) { this.bordeVRazonSocialAct.Height = 22.0; };
                storyboard.Begin();
            }
        }
        
        /// <summary>
        /// Empties lblMensajeVRazonSocialAct and, when the strip stands at exactly 22, shrinks it
        /// to 0 over 0.4 seconds. Any other height, including 0 or a value in the middle of an
        /// animation, is left untouched.
        /// </summary>
        private void contraerBordeVRazonSocialAct() {
            this.lblMensajeVRazonSocialAct.Content = "";
            if ((this.bordeVRazonSocialAct.Height == 22.0)) {
                System.Windows.Media.Animation.Storyboard storyboard = new System.Windows.Media.Animation.Storyboard();
                storyboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                System.Windows.Media.Animation.DoubleAnimation doubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                doubleAnimation.From = 22.0;
                doubleAnimation.To = 0.0;
                doubleAnimation.Duration = System.TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                System.Windows.Media.Animation.Storyboard.SetTarget(doubleAnimation, this.bordeVRazonSocialAct);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(doubleAnimation, new System.Windows.PropertyPath("Height"));
                storyboard.Children.Add(doubleAnimation);
                // Without this write, the Stop fill behavior would return the strip to 22 when the
                // run ends, and expandirBordeVRazonSocialAct's guard would then not see 0.
                storyboard.Completed += delegate(object ss, System.EventArgs ee) { this.bordeVRazonSocialAct.Height = 0.0; };
                storyboard.Begin();
            }
        }
        
        /// <summary>
        /// Puts mensaje in lblMensajeVDireccionAct and opens bordeVDireccionAct to 22 when it is at
        /// 0. Each strip has its own label and border, so opening this one leaves the other strips
        /// as they are, and several can be open together, each showing its own message.
        /// </summary>
        private void expandirBordeVDireccionAct(string mensaje) {
            this.lblMensajeVDireccionAct.Content = mensaje;
            // An empty string for mensaje still opens the strip, with a blank label, because the
            // guard looks only at the height.
            if ((this.bordeVDireccionAct.Height == 0.0)) {
                System.Windows.Media.Animation.Storyboard storyboard = new System.Windows.Media.Animation.Storyboard();
                storyboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                System.Windows.Media.Animation.DoubleAnimation doubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                doubleAnimation.From = 0.0;
                doubleAnimation.To = 22.0;
                doubleAnimation.Duration = System.TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                System.Windows.Media.Animation.Storyboard.SetTarget(doubleAnimation, this.bordeVDireccionAct);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(doubleAnimation, new System.Windows.PropertyPath("Height"));
                storyboard.Children.Add(doubleAnimation);
                storyboard.Completed += delegate(object ss, System.EventArgs ee) { this.bordeVDireccionAct.Height = 22.0; };
                storyboard.Begin();
            }
        }
        
        /// <summary>
        /// Clears the strip's label and closes it from 22 to 0. Repeated calls do nothing beyond
        /// clearing the label, because after the first run the height is 0 and the guard skips the
        /// animation.
        /// </summary>
        private void contraerBordeVDireccionAct() {
            this.lblMensajeVDireccionAct.Content = "";
            if ((this.bordeVDireccionAct.Height == 22.0)) {
                System.Windows.Media.Animation.Storyboard storyboard = new System.Windows.Media.Animation.Storyboard();
                storyboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                System.Windows.Media.Animation.DoubleAnimation doubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                doubleAnimation.From = 22.0;
                doubleAnimation.To = 0.0;
                doubleAnimation.Duration = System.TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                System.Windows.Media.Animation.Storyboard.SetTarget(doubleAnimation, this.bordeVDireccionAct);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(doubleAnimation, new System.Windows.PropertyPath("Height"));
                storyboard.Children.Add(doubleAnimation);
                storyboard.Completed += delegate(object ss, System.EventArgs ee) { this.bordeVDireccionAct.Height = 0.0; };
                storyboard.Begin();
            }
        }
        
        /// <summary>
        /// Shows mensaje under the VEstadoVzlaAct strip and opens it from 0 to 22 when fully shut.
        /// Each call creates a new Storyboard and handler that are not kept in any field, so no
        /// code here holds a handle to stop a run once it has begun.
        /// </summary>
        private void expandirBordeVEstadoVzlaAct(string mensaje) {
            this.lblMensajeVEstadoVzlaAct.Content = mensaje;
            if ((this.bordeVEstadoVzlaAct.Height == 0.0)) {
                System.Windows.Media.Animation.Storyboard storyboard = new System.Windows.Media.Animation.Storyboard();
                storyboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                System.Windows.Media.Animation.DoubleAnimation doubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                doubleAnimation.From = 0.0;
                doubleAnimation.To = 22.0;
                doubleAnimation.Duration = System.TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                System.Windows.Media.Animation.Storyboard.SetTarget(doubleAnimation, this.bordeVEstadoVzlaAct);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(doubleAnimation, new System.Windows.PropertyPath("Height"));
                storyboard.Children.Add(doubleAnimation);
                // Fixing the local value at 22 is what lets contraerBordeVEstadoVzlaAct's guard
                // pass later.
                storyboard.Completed += delegate(object ss, System.EventArgs ee) { this.bordeVEstadoVzlaAct.Height = 22.0; };
                storyboard.Begin();
            }
        }
        
        /// <summary>
        /// Clears lblMensajeVEstadoVzlaAct and, when the strip is open, animates it from 22 to 0.
        /// The text disappears at once while the border takes 0.4 seconds to close, so the strip
        /// briefly shows an empty band.
        /// </summary>
        private void contraerBordeVEstadoVzlaAct() {
            this.lblMensajeVEstadoVzlaAct.Content = "";
            if ((this.bordeVEstadoVzlaAct.Height == 22.0)) {
                System.Windows.Media.Animation.Storyboard storyboard = new System.Windows.Media.Animation.Storyboard();
                storyboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                System.Windows.Media.Animation.DoubleAnimation doubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                doubleAnimation.From = 22.0;
                doubleAnimation.To = 0.0;
                doubleAnimation.Duration = System.TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                System.Windows.Media.Animation.Storyboard.SetTarget(doubleAnimation, this.bordeVEstadoVzlaAct);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(doubleAnimation, new System.Windows.PropertyPath("Height"));
                storyboard.Children.Add(doubleAnimation);
                storyboard.Completed += delegate(object ss, System.EventArgs ee) { this.bordeVEstadoVzlaAct.Height = 0.0; };
                storyboard.Begin();
            }
        }
        
        /// <summary>
        /// Sets lblMensajeVNombresAct to mensaje and opens bordeVNombresAct from 0 to 22 if it is
        /// shut. Trace: at height 0 the label is updated, the guard is true, the animation runs 0 →
        /// 22 over 0.4 seconds and Completed stores 22.0. A later call sees 22.0, fails the guard
        /// and only updates the label.
        /// </summary>
        private void expandirBordeVNombresAct(string mensaje) {
            this.lblMensajeVNombresAct.Content = mensaje;
            if ((this.bordeVNombresAct.Height == 0.0)) {
                System.Windows.Media.Animation.Storyboard storyboard = new System.Windows.Media.Animation.Storyboard();
                storyboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                System.Windows.Media.Animation.DoubleAnimation doubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                doubleAnimation.From = 0.0;
                doubleAnimation.To = 22.0;
                doubleAnimation.Duration = System.TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                System.Windows.Media.Animation.Storyboard.SetTarget(doubleAnimation, this.bordeVNombresAct);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(doubleAnimation, new System.Windows.PropertyPath("Height"));
                storyboard.Children.Add(doubleAnimation);
                storyboard.Completed += delegate(object ss, System.EventArgs ee) { this.bordeVNombresAct.Height = 22.0; };
                storyboard.Begin();
            }
        }
        
        /// <summary>
        /// Reverses expandirBordeVNombresAct: the label becomes the empty string, then the height
        /// goes 22 → 0 when it is exactly 22. Completed stores 0.0 so the next expand call passes
        /// its guard.
        /// </summary>
        private void contraerBordeVNombresAct() {
            this.lblMensajeVNombresAct.Content = "";
            if ((this.bordeVNombresAct.Height == 22.0)) {
                System.Windows.Media.Animation.Storyboard storyboard = new System.Windows.Media.Animation.Storyboard();
                storyboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                System.Windows.Media.Animation.DoubleAnimation doubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                doubleAnimation.From = 22.0;
                doubleAnimation.To = 0.0;
                doubleAnimation.Duration = System.TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                System.Windows.Media.Animation.Storyboard.SetTarget(doubleAnimation, this.bordeVNombresAct);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(doubleAnimation, new System.Windows.PropertyPath("Height"));
                storyboard.Children.Add(doubleAnimation);
                storyboard.Completed += delegate(object ss, System.EventArgs ee) { this.bordeVNombresAct.Height = 0.0; };
                storyboard.Begin();
            }
        }
        
        /// <summary>
        /// Uses the same pattern for the VApellidosAct strip. The open height 22.0 appears here as
        /// To and in the Completed write, and in contraerBordeVApellidosAct as the guard and From.
        /// If one of these changes without the others, that method's guard no longer matches and
        /// the strip does not close through it.
        /// </summary>
        private void expandirBordeVApellidosAct(string mensaje) {
            this.lblMensajeVApellidosAct.Content = mensaje;
            if ((this.bordeVApellidosAct.Height == 0.0)) {
                System.Windows.Media.Animation.Storyboard storyboard = new System.Windows.Media.Animation.Storyboard();
                storyboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                System.Windows.Media.Animation.DoubleAnimation doubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                doubleAnimation.From = 0.0;
                doubleAnimation.To = 22.0;
                doubleAnimation.Duration = System.TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                System.Windows.Media.Animation.Storyboard.SetTarget(doubleAnimation, this.bordeVApellidosAct);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(doubleAnimation, new System.Windows.PropertyPath("Height"));
                storyboard.Children.Add(doubleAnimation);
                storyboard.Completed += delegate(object ss, System.EventArgs ee) { this.bordeVApellidosAct.Height = 22.0; };
                storyboard.Begin();
            }
        }
        
        /// <summary>
        /// Clears lblMensajeVApellidosAct and, if the strip is fully open, animates its height from
        /// 22 to 0, then fixes it at 0. A strip caught in the middle of an animation keeps its
        /// course, and only the text is emptied.
        /// </summary>
        private void contraerBordeVApellidosAct() {
            this.lblMensajeVApellidosAct.Content = "";
            if ((this.bordeVApellidosAct.Height == 22.0)) {
                System.Windows.Media.Animation.Storyboard storyboard = new System.Windows.Media.Animation.Storyboard();
                storyboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                System.Windows.Media.Animation.DoubleAnimation doubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                doubleAnimation.From = 22.0;
                doubleAnimation.To = 0.0;
                doubleAnimation.Duration = System.TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                System.Windows.Media.Animation.Storyboard.SetTarget(doubleAnimation, this.bordeVApellidosAct);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(doubleAnimation, new System.Windows.PropertyPath("Height"));
                storyboard.Children.Add(doubleAnimation);
                storyboard.Completed += delegate(object ss, System.EventArgs ee) { this.bordeVApellidosAct.Height = 0.0; };
                storyboard.Begin();
            }
        }
        
        /// <summary>
        /// Shows mensaje for the VCorreoAct strip and opens it to 22 when it is at 0. The guard
        /// reads the animated value, so a call that arrives while contraerBordeVCorreoAct is still
        /// closing the strip sets the new text but lets the strip finish at 0. The message then
        /// stays hidden until a later call after the close completes.
        /// </summary>
        private void expandirBordeVCorreoAct(string mensaje) {
            this.lblMensajeVCorreoAct.Content = mensaje;
            if ((this.bordeVCorreoAct.Height == 0.0)) {
                System.Windows.Media.Animation.Storyboard storyboard = new System.Windows.Media.Animation.Storyboard();
                storyboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                System.Windows.Media.Animation.DoubleAnimation doubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                doubleAnimation.From = 0.0;
                doubleAnimation.To = 22.0;
                doubleAnimation.Duration = System.TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                System.Windows.Media.Animation.Storyboard.SetTarget(doubleAnimation, this.bordeVCorreoAct);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(doubleAnimation, new System.Windows.PropertyPath("Height"));
                storyboard.Children.Add(doubleAnimation);
                storyboard.Completed += delegate(object ss, System.EventArgs ee) { this.bordeVCorreoAct.Height = 22.0; };
                storyboard.Begin();
            }
        }
        
        /// <summary>
        /// Empties lblMensajeVCorreoAct and closes bordeVCorreoAct from 22 to 0 when it is fully
        /// open. Writing 0.0 at the end lets expandirBordeVCorreoAct open it again.
        /// </summary>
        private void contraerBordeVCorreoAct() {
            this.lblMensajeVCorreoAct.Content = "";
            if ((this.bordeVCorreoAct.Height == 22.0)) {
                System.Windows.Media.Animation.Storyboard storyboard = new System.Windows.Media.Animation.Storyboard();
                storyboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                System.Windows.Media.Animation.DoubleAnimation doubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                doubleAnimation.From = 22.0;
                doubleAnimation.To = 0.0;
                doubleAnimation.Duration = System.TimeSpan.FromSeconds(0.4);
                doubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                System.Windows.Media.Animation.Storyboard.SetTarget(doubleAnimation, this.bordeVCorreoAct);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(doubleAnimation, new System.Windows.PropertyPath("Height"));
                storyboard.Children.Add(doubleAnimation);
                storyboard.Completed += delegate(object ss, System.EventArgs ee) { this.bordeVCorreoAct.Height = 0.0; };
                storyboard.Begin();
            }
        }
    }
}
