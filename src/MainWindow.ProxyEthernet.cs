/*
 * Drives the proxy and Ethernet settings panel and the client-loading panels of the main window.
 * Message borders under each field slide between height 0 and 22, and the two loading panels
 * between width 0 and 750. The current size of each element serves as its open or closed flag,
 * which every expand or collapse method checks before it animates. Clear-button handlers empty
 * single fields, the proxy-disable handler runs four validations before calling the remote disable
 * operation, and setUrlsAmbienteActivo copies production or test addresses into the URL boxes. The
 * PDF handler clears the client fields, reads a chosen file of at most 2,000,000 bytes as Base64
 * and hands it to a BackgroundWorker, and each modal message is shown between oscurecer and
 * aclarar calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Net.Configuration;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using WpfApp5.com.bridelio.ws;
using WpfApp5.Idiomas;

namespace WpfApp5
{
    public partial class MainWindow : System.Windows.Window
    {
        /// <summary>
        /// Collapses the IP message border from 22 to 0 and empties its label. The label is cleared
        /// at once, even when no animation runs. Because the check is for exactly 22, a call made
        /// mid-animation is ignored, since Height then reads an in-between animated value. A call
        /// on a border already at 0 is ignored too.
        /// </summary>
        private void contraerBordeVIPConfProxyEth()
        {
            this.lblMensajeVIPConfProxyEth.Content = "";
            if (this.bordeVIPConfProxyEth.Height == 22)
            {
                // The storyboard uses FillBehavior.Stop, so when it finishes, the animation lets
                // go of Height and the property falls back to its local value. The Completed
                // handler writes the end value as a local value so the border stays at 0 instead
                // of snapping back to 22.
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;                
                DoubleAnimation da = new DoubleAnimation();
                da.From = 22;
                da.To = 0;
                da.Duration = TimeSpan.FromSeconds(0.4);
                da.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(da, this.bordeVIPConfProxyEth);
                Storyboard.SetTargetProperty(da, new PropertyPath("Height"));
                storyboard.Children.Add(da);        
                storyboard.Completed += (ss, ee) =>
                {
                    this.bordeVIPConfProxyEth.Height = 0;
                };
                storyboard.Begin();
            }
        }

        /// <summary>
        /// Shows mensaje in the port label and slides its border open from 0 to 22 over 0.4
        /// seconds. The message text is replaced even if the border is already open, so a second
        /// error updates the text without replaying the animation.
        /// </summary>
        private void expandirBordeVPuertoConfProxyEth(string mensaje)
        {
            this.lblMensajeVPuertoConfProxyEth.Content = mensaje;
            // Only a border at exactly 0 is animated. The target 22 must match the 22 checked by
            // contraerBordeVPuertoConfProxyEth, or a border opened here could never be collapsed
            // there.
            if (this.bordeVPuertoConfProxyEth.Height == 0)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation da = new DoubleAnimation();
                da.From = 0;
                da.To = 22;
                da.Duration = TimeSpan.FromSeconds(0.4);
                da.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(da, this.bordeVPuertoConfProxyEth);
                Storyboard.SetTargetProperty(da, new PropertyPath("Height"));
                storyboard.Children.Add(da);
                // This local assignment is needed because the storyboard's Stop fill behavior
                // removes the animated value on completion; without it Height would return to 0.
                storyboard.Completed += (ss, ee) =>
                {
                    this.bordeVPuertoConfProxyEth.Height = 22;
                };
                storyboard.Begin();
            }
        }

        /// <summary>
        /// Mirrors the expand method for the port border: it clears the label, then animates from
        /// 22 to 0 only when the border is fully open.
        /// </summary>
        private void contraerBordeVPuertoConfProxyEth()
        {
            this.lblMensajeVPuertoConfProxyEth.Content = "";
            if (this.bordeVPuertoConfProxyEth.Height == 22)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation da = new DoubleAnimation();
                da.From = 22;
                da.To = 0;
                da.Duration = TimeSpan.FromSeconds(0.4);
                da.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(da, this.bordeVPuertoConfProxyEth);
                Storyboard.SetTargetProperty(da, new PropertyPath("Height"));
                storyboard.Children.Add(da);
                storyboard.Completed += (ss, ee) =>
                {
                    this.bordeVPuertoConfProxyEth.Height = 0;
                };
                storyboard.Begin();
            }
        }

        /// <summary>
        /// Uses the same expand pattern for the network IP field's message border, with the same 0
        /// and 22 heights and 0.4 second duration.
        /// </summary>
        private void expandirBordeVIPRedConfProxyEth(string mensaje)
        {
            this.lblMensajeVIPRedConfProxyEth.Content = mensaje;
            if (this.bordeVIPRedConfProxyEth.Height == 0)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation da = new DoubleAnimation();
                da.From = 0;
                da.To = 22;
                da.Duration = TimeSpan.FromSeconds(0.4);
                da.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(da, this.bordeVIPRedConfProxyEth);
                Storyboard.SetTargetProperty(da, new PropertyPath("Height"));
                storyboard.Children.Add(da);
                storyboard.Completed += (ss, ee) =>
                {
                    this.bordeVIPRedConfProxyEth.Height = 22;
                };
                storyboard.Begin();
            }
        }

        /// <summary>
        /// Collapses the network IP border; like the other collapse methods, it only clears the
        /// label unless Height is exactly 22.
        /// </summary>
        private void contraerBordeVIPRedConfProxyEth()
        {
            this.lblMensajeVIPRedConfProxyEth.Content = "";
            if (this.bordeVIPRedConfProxyEth.Height == 22)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation da = new DoubleAnimation();
                da.From = 22;
                da.To = 0;
                da.Duration = TimeSpan.FromSeconds(0.4);
                da.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(da, this.bordeVIPRedConfProxyEth);
                Storyboard.SetTargetProperty(da, new PropertyPath("Height"));
                storyboard.Children.Add(da);
                storyboard.Completed += (ss, ee) =>
                {
                    this.bordeVIPRedConfProxyEth.Height = 0;
                };
                storyboard.Begin();
            }
        }

        /// <summary>
        /// Uses the expand pattern for the subnet mask border, which
        /// contraerBordeVMascaraSubRedConfProxyEth undoes.
        /// </summary>
        private void expandirBordeVMascaraSubRedConfProxyEth(string mensaje)
        {
            this.lblMensajeVMascaraSubRedConfProxyEth.Content = mensaje;
            if (this.bordeVMascaraSubRedConfProxyEth.Height == 0)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation da = new DoubleAnimation();
                da.From = 0;
                da.To = 22;
                da.Duration = TimeSpan.FromSeconds(0.4);
                da.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(da, this.bordeVMascaraSubRedConfProxyEth);
                Storyboard.SetTargetProperty(da, new PropertyPath("Height"));
                storyboard.Children.Add(da);
                storyboard.Completed += (ss, ee) =>
                {
                    this.bordeVMascaraSubRedConfProxyEth.Height = 22;
                };
                storyboard.Begin();
            }
        }

        /// <summary>
        /// Uses the collapse pattern for the subnet mask border, paired with the expand method
        /// above.
        /// </summary>
        private void contraerBordeVMascaraSubRedConfProxyEth()
        {
            this.lblMensajeVMascaraSubRedConfProxyEth.Content = "";
            if (this.bordeVMascaraSubRedConfProxyEth.Height == 22)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation da = new DoubleAnimation();
                da.From = 22;
                da.To = 0;
                da.Duration = TimeSpan.FromSeconds(0.4);
                da.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(da, this.bordeVMascaraSubRedConfProxyEth);
                Storyboard.SetTargetProperty(da, new PropertyPath("Height"));
                storyboard.Children.Add(da);
                storyboard.Completed += (ss, ee) =>
                {
                    this.bordeVMascaraSubRedConfProxyEth.Height = 0;
                };
                storyboard.Begin();
            }
        }

        /// <summary>
        /// Uses the expand pattern for the gateway border, working on lblMensajeVIPPuertaEnlace and
        /// bordeVIPPuertaEnlace, whose names lack the ConfProxyEth suffix used by the other pairs.
        /// </summary>
        private void expandirBordeVIPPuertaEnlaceConfProxyEth(string mensaje)
        {
            this.lblMensajeVIPPuertaEnlace.Content = mensaje;
            if (this.bordeVIPPuertaEnlace.Height == 0)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation da = new DoubleAnimation();
                da.From = 0;
                da.To = 22;
                da.Duration = TimeSpan.FromSeconds(0.4);
                da.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(da, this.bordeVIPPuertaEnlace);
                Storyboard.SetTargetProperty(da, new PropertyPath("Height"));
                storyboard.Children.Add(da);
                storyboard.Completed += (ss, ee) =>
                {
                    this.bordeVIPPuertaEnlace.Height = 22;
                };
                storyboard.Begin();
            }
        }

        /// <summary>
        /// Each clear-button handler below only empties its own field; none of them collapses a
        /// message border already open for that field.
        /// </summary>
        private void Botonlimpiapuertaenlaceconfigredeth_Click(Object sender, RoutedEventArgs e)
        {
            this.tbIPPuertaEnlaceConfRedEth.Text = "";
        }

        private void Botonlimpiapuertoconfigproxyeth_Click(Object sender, RoutedEventArgs e)
        {
            this.tbPuertoConfProxy.Text = "";
        }

        private void Botonlimpiaipconfigproxyeth_Click(Object sender, RoutedEventArgs e)
        {
            this.tbIPConfProxy.Text = "";
        }

        private void Botonlimpiamascaraconfigredeth_Click(Object sender, RoutedEventArgs e)
        {
            this.tbMascaraSrConfRedEth.Text = "";
        }

        private void Botonlimpiaipconfigredeth_Click(Object sender, RoutedEventArgs e)
        {
            this.tbDireccionConfRedEth.Text = "";
        }

        /// <summary>
        /// The password box is emptied through its Password property, not Text.
        /// </summary>
        private void Botonlimpiaclaveconfigproxyeth_Click(Object sender, RoutedEventArgs e)
        {
            this.tbpasswordConfProxy.Password = "";
        }

        private void Botonlimpiausuarioconfigproxyeth_Click(Object sender, RoutedEventArgs e)
        {
            this.tbusuarioConfProxy.Text ="";
        }

        /// <summary>
        /// The four validation methods are called one after another in separate if statements, not
        /// joined with &amp;&amp;, so every one runs even when an earlier one fails. The proxy is
        /// disabled only when the count reaches 4, meaning all four returned true.
        /// </summary>
        private void BtnDeshabilitarProxy_ETH_Click(Object sender, RoutedEventArgs e)
        {
            int numeroDeValidacionesExitosas = 0;

            if (this.validaUsuarioConfProxyEth()) { numeroDeValidacionesExitosas += 1; };
            if (this.validaClaveConfProxyEth()) { numeroDeValidacionesExitosas += 1; };
            if (this.validaIPConfProxyEth()) { numeroDeValidacionesExitosas += 1; };
            if (this.validaPuertoConfProxyEth()) { numeroDeValidacionesExitosas += 1; };

            if (numeroDeValidacionesExitosas == 4) { this.deshabilitarProxyEthernet(); }
        }

        /// <summary>
        /// Calls the remote disable operation with the four proxy fields and reports the outcome in
        /// a modal MsgBoxYesNo. The wait cursor set first is reset to Arrow in each path, whichever
        /// way the dialog closes, since both branches of every ShowDialog check run the same
        /// aclarar and cursor steps.
        /// </summary>
        private void deshabilitarProxyEthernet()
        {
            this.Cursor = Cursors.Wait;

            try
            {
                // The user name is sent with a "|" placed before it; the password, IP and port
                // text are passed as typed. A true result selects the success message, and false
                // selects the retry message.
                if (this.tZaltenix.configurar_proxy_eth_deshabilitar("|" + this.tbusuarioConfProxy.Text, this.tbpasswordConfProxy.Password, this.tbIPConfProxy.Text, this.tbPuertoConfProxy.Text))
                {
                    this.oscurecer();

                    MsgBoxYesNo DialogMsgBoxRed = new MsgBoxYesNo("Red Proxy Deshabilitada Exitosamente !!!", true, false, false, Idioma.mensajeAceptar, 3);

                    if (DialogMsgBoxRed.ShowDialog() == true)
                    {
                        this.aclarar();
                        this.Cursor = Cursors.Arrow;
                    }
                    else
                    {
                        this.aclarar();
                        this.Cursor = Cursors.Arrow;
                    }
                }
                else
                {
                    this.oscurecer();

                    MsgBoxYesNo DialogMsgBoxRed = new MsgBoxYesNo("No ha sido posible completar el proceso de Deshabilitación de la Red Proxy... Intentelo nuevamente.", true, false, false, Idioma.mensajeAceptar, 2);

                    if (DialogMsgBoxRed.ShowDialog() == true)
                    {
                        this.aclarar();
                        this.Cursor = Cursors.Arrow;
                    }
                    else
                    {
                        this.aclarar();
                        this.Cursor = Cursors.Arrow;
                    }
                }
            }
            catch (System.Exception excep)
            {
                // An exception from the call is caught here, and its full ToString text, stack
                // trace included, is shown in the dialog, so a failed call still ends with aclarar
                // and the Arrow cursor.
                this.oscurecer();

                MsgBoxYesNo DialogMsgBoxRed = new MsgBoxYesNo(excep.ToString(), true, false, false, Idioma.mensajeAceptar, 2);

                if (DialogMsgBoxRed.ShowDialog() == true)
                {
                    this.aclarar();
                    this.Cursor = Cursors.Arrow;
                }
                else
                {
                    this.aclarar();
                    this.Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Uses the collapse pattern for the gateway border, paired with
        /// expandirBordeVIPPuertaEnlaceConfProxyEth.
        /// </summary>
        private void contraerBordeVIPPuertaEnlaceConfProxyEth()
        {
            this.lblMensajeVIPPuertaEnlace.Content = "";
            if (this.bordeVIPPuertaEnlace.Height == 22)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation da = new DoubleAnimation();
                da.From = 22;
                da.To = 0;
                da.Duration = TimeSpan.FromSeconds(0.4);
                da.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(da, this.bordeVIPPuertaEnlace);
                Storyboard.SetTargetProperty(da, new PropertyPath("Height"));
                storyboard.Children.Add(da);
                storyboard.Completed += (ss, ee) =>
                {
                    this.bordeVIPPuertaEnlace.Height = 0;
                };
                storyboard.Begin();
            }
        }

        #region region setUrlsAmbienteActivo()
        /// <summary>
        /// Resets both extraction timer texts to "00:00:00" and fills two sets of four address
        /// boxes with the same values, so the two sets agree after this call.
        /// </summary>
        private void setUrlsAmbienteActivo()
        {
            this.timerInicioExtracciones.Text = "00:00:00";
            this.timerFinExtracciones.Text = "00:00:00";

            // Only the exact, case-sensitive string "Produccion" selects the production addresses.
            // Any other value, null included, falls into the test branch and labels the window
            // "Test".
            if (this.Ambiente == "Produccion")
            {
                lblTituloVentanaPrincipal_Copy2.Content = "";
                this.tbServidorItax.Text = this.DireccionHostProd;
                this.tbHostFw.Text = this.DireccionHostAFProd;
                this.tbWebServiceItax.Text = this.DireccionWSProd;
                this.tbServFw.Text = this.DireccionWSFProd;

                this.tbServidor.Text = this.DireccionHostProd;
                this.tbHostFrw.Text = this.DireccionHostAFProd;
                this.tbWebService.Text = this.DireccionWSProd;
                this.tbServFrw.Text = this.DireccionWSFProd;
            }
            else
            {
                lblTituloVentanaPrincipal_Copy2.Content = "Test";
                this.tbServidorItax.Text = this.DireccionHostTest;
                this.tbHostFw.Text = this.DireccionHostAFTest;
                this.tbWebServiceItax.Text = this.DireccionWSTest;
                this.tbServFw.Text = this.DireccionWSFTest;

                this.tbServidor.Text = this.DireccionHostTest;
                this.tbHostFrw.Text = this.DireccionHostAFTest;
                this.tbWebService.Text = this.DireccionWSTest;
                this.tbServFrw.Text = this.DireccionWSFTest;
            }
        }
        #endregion region setUrlsAmbienteActivo()

        /// <summary>
        /// Opens the document-loading panel by animating Width from 0 to 750, leaving a panel that
        /// is mid-animation or already open alone. Completed fixes the local Width at 750 because
        /// the storyboard's Stop fill behavior drops the animated value.
        /// </summary>
        private void abrirBordeCargaPorDocumento()
        {
            if (this.bordeCargaPorDocumento.Width == 0)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation da = new DoubleAnimation();
                da.From = 0;
                da.To = 750;
                da.Duration = TimeSpan.FromSeconds(0.4);
                da.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(da, this.bordeCargaPorDocumento);
                Storyboard.SetTargetProperty(da, new PropertyPath("Width"));
                storyboard.Children.Add(da);
                storyboard.Completed += (ss, ee) =>
                {
                    this.bordeCargaPorDocumento.Width = 750;
                };
                storyboard.Begin();
            }
        }

        /// <summary>
        /// Any positive width counts as open here. The animation runs from 750 down to 0, and
        /// Completed then stores 0 as the local Width.
        /// </summary>
        private void cerrarBordeCargaPorDocumento()
        {
            if (this.bordeCargaPorDocumento.Width > 0)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation da = new DoubleAnimation();
                da.From = 750;
                da.To = 0;
                da.Duration = TimeSpan.FromSeconds(0.4);
                da.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(da, this.bordeCargaPorDocumento);
                Storyboard.SetTargetProperty(da, new PropertyPath("Width"));
                storyboard.Children.Add(da);
                storyboard.Completed += (ss, ee) =>
                {
                    this.bordeCargaPorDocumento.Width = 0;
                };
                storyboard.Begin();
            }
        }

        /// <summary>
        /// Uses the same open pattern as abrirBordeCargaPorDocumento for the manual-entry panel.
        /// </summary>
        private void abrirBordeCargaManual()
        {
            if (this.bordeCargaManual.Width == 0)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation da = new DoubleAnimation();
                da.From = 0;
                da.To = 750;
                da.Duration = TimeSpan.FromSeconds(0.4);
                da.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(da, this.bordeCargaManual);
                Storyboard.SetTargetProperty(da, new PropertyPath("Width"));
                storyboard.Children.Add(da);
                storyboard.Completed += (ss, ee) =>
                {
                    this.bordeCargaManual.Width = 750;
                };
                storyboard.Begin();
            }
        }

        /// <summary>
        /// Uses the same close pattern as cerrarBordeCargaPorDocumento for the manual-entry panel.
        /// </summary>
        private void cerrarBordeCargaManual()
        {
            if (this.bordeCargaManual.Width > 0)
            {
                Storyboard storyboard = new Storyboard();
                storyboard.FillBehavior = FillBehavior.Stop;
                DoubleAnimation da = new DoubleAnimation();
                da.From = 750;
                da.To = 0;
                da.Duration = TimeSpan.FromSeconds(0.4);
                da.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(da, this.bordeCargaManual);
                Storyboard.SetTargetProperty(da, new PropertyPath("Width"));
                storyboard.Children.Add(da);
                storyboard.Completed += (ss, ee) =>
                {
                    this.bordeCargaManual.Width = 0;
                };
                storyboard.Begin();
            }
        }

        /// <summary>
        /// Switches to manual entry: all seven client fields become editable and are cleared along
        /// with txtDirOrigen, the manual panel opens and the document panel closes. Both animations
        /// run together, since Begin returns without waiting for completion.
        /// </summary>
        private void btnNoRifDigital_Click(Object sender, RoutedEventArgs e)
        {
            this.abrirBordeCargaManual();

            this.tbRIF1.IsEnabled = true;
            this.tb_razon_social.IsEnabled = true;
            this.tb_direccion_cliente.IsEnabled = true;
            this.tb_nombres_cliente.IsEnabled = true;
            this.tb_apellidos_cliente.IsEnabled = true;
            this.tb_correo_electronico.IsEnabled = true;
            this.tb_telefonos_cliente.IsEnabled = true;
            
            this.tbRIF1.Text = "";
            this.tb_razon_social.Text = "";
            this.tb_direccion_cliente.Text = "";
            this.tb_nombres_cliente.Text = "";
            this.tb_apellidos_cliente.Text = "";
            this.tb_correo_electronico.Text = "";
            this.tb_telefonos_cliente.Text = "";
            this.txtDirOrigen.Text = "";
            
            this.cerrarBordeCargaPorDocumento();
        }

        /// <summary>
        /// Switches to loading from a document: tbRIF1, tb_razon_social and tb_direccion_cliente
        /// are locked while the name, surname, email and phone boxes stay editable. Every field and
        /// the PDF path are cleared before the document panel opens and the manual panel closes.
        /// </summary>
        private void btnSiRifDigital_Click(Object sender, RoutedEventArgs e)
        {
            this.tbRIF1.IsEnabled = false;
            this.tb_razon_social.IsEnabled = false;
            this.tb_direccion_cliente.IsEnabled = false;
            this.tb_nombres_cliente.IsEnabled = true;
            this.tb_apellidos_cliente.IsEnabled = true;
            this.tb_correo_electronico.IsEnabled = true;
            this.tb_telefonos_cliente.IsEnabled = true;

            this.tbRIF1.Text = "";
            this.tb_razon_social.Text = "";
            this.tb_direccion_cliente.Text = "";
            this.tb_nombres_cliente.Text = "";
            this.tb_apellidos_cliente.Text = "";
            this.tb_correo_electronico.Text = "";
            this.tb_telefonos_cliente.Text = "";
            this.txtDirOrigen.Text = "";

            this.abrirBordeCargaPorDocumento();
            this.cerrarBordeCargaManual();
        }

        /// <summary>
        /// The client fields and path are cleared first, so values from an earlier client do not
        /// remain if the dialog is cancelled, the file is too large or reading fails.
        /// </summary>
        private void btnObtenerInfoPdf_Click(Object sender, RoutedEventArgs e)
        {
            this.tbRIF1.Text = "";
            this.tb_razon_social.Text = "";
            this.tb_direccion_cliente.Text = "";
            this.tb_nombres_cliente.Text = "";
            this.tb_apellidos_cliente.Text = "";
            this.tb_correo_electronico.Text = "";
            this.tb_telefonos_cliente.Text = "";
            this.txtDirOrigen.Text = "";

            try
            {
                this.Cursor = Cursors.Wait;
                System.Windows.Forms.OpenFileDialog oFDialog = new System.Windows.Forms.OpenFileDialog { Filter = "PDF files (*.pdf)|*.pdf" };

                // Compares the DialogResult name with "OK"; Cancel or closing the dialog skips the
                // whole block and only resets the cursor.
                if (oFDialog.ShowDialog().ToString().Equals("OK")) //Si seleccionó un archivo
                {
                    this.txtDirOrigen.Text = oFDialog.FileName;

                    // The chosen path stays in txtDirOrigen even when the size check below rejects
                    // the file.
                    FileInfo fileBig = new FileInfo(oFDialog.FileName);

                    // The limit is in bytes: a file of 2,000,000 bytes passes and one of 2,000,001
                    // is refused. The early return skips the worker, so canvasProcesando is not
                    // shown.
                    if (fileBig.Length > 2000000)
                    {
                        this.Cursor = Cursors.Arrow;
                        System.Windows.MessageBox.Show("Archivo inválido, el límite de tamaño del PDF debe ser de 2 MB");
                        return;
                    }

                    // Base64 encodes every three bytes as four characters, so a 2,000,000-byte
                    // file becomes 2,666,668 characters (666,667 groups of four).
                    string datosPDFBase64 = Convert.ToBase64String(System.IO.File.ReadAllBytes(this.txtDirOrigen.Text.Trim()));

                    // The processing canvas is shown before the worker starts; this method does
                    // not hide it again.
                    this.canvasProcesando.Visibility = Visibility.Visible;
                    BackgroundWorker buscarCliente_worker = new BackgroundWorker { WorkerReportsProgress = true };
                    buscarCliente_worker.DoWork += buscarCliente_worker_DoWork;
                    buscarCliente_worker.RunWorkerCompleted += buscarCliente_worker_RunWorkerCompleted;
                    // The Base64 string travels as the first element of this list, which
                    // buscarCliente_worker_DoWork receives as its event Argument.
                    List<object> arguments = new List<object>();
                    arguments.Add(datosPDFBase64);
                    buscarCliente_worker.RunWorkerAsync(arguments);
                }

                // After a successful start, this runs as soon as RunWorkerAsync returns, so the
                // wait cursor covers only the file dialog and the read, not the background work.
                this.Cursor = Cursors.Arrow;

            }
            catch (System.Exception)
            {
                // Failures on this thread, such as file read errors, are reported here with the
                // same connection message. Exceptions thrown inside DoWork run on the worker
                // thread and do not reach this block.
                this.Cursor = Cursors.Arrow;
                this.oscurecer();

                MsgBoxYesNo DialogMsgBox = new MsgBoxYesNo("Problemas con su conexión de Internet.\n\n", true, false, false, "Aceptar...", 0);

                if (DialogMsgBox.ShowDialog() == true)
                {
                    this.aclarar();
                }
                else
                {
                    this.aclarar();
                }
            }
        }

    }
}
