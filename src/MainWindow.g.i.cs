#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Windows;

namespace WpfApp5 {
    
    
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        
        #line 3042 "..\..\..\MainWindow.xaml"
        private void contraerBordeVPuertoConfProxyEth() {
            lblMensajeVPuertoConfProxyEth.Content = "";
            if (bordeVPuertoConfProxyEth.Height == 22) {
                System.Windows.Media.Animation.Storyboard myStoryboard = new System.Windows.Media.Animation.Storyboard();
                myStoryboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                
                System.Windows.Media.Animation.DoubleAnimation myDoubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                myDoubleAnimation.From = 22;
                myDoubleAnimation.To = 0;
                myDoubleAnimation.Duration = new System.Windows.Duration(System.TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                
                System.Windows.Media.Animation.Storyboard.SetTarget(myDoubleAnimation, bordeVPuertoConfProxyEth);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(myDoubleAnimation, new System.Windows.PropertyPath(System.Windows.Controls.Canvas.HeightProperty));
                myStoryboard.Children.Add(myDoubleAnimation);
                
                myStoryboard.Completed += delegate(object ss, System.EventArgs ee) {
                    bordeVPuertoConfProxyEth.Height = 0;
                };
                
                myStoryboard.Begin();
            }
        }
        
        #line default
        #line hidden
        
        
        #line 3072 "..\..\..\MainWindow.xaml"
        private void expandirBordeVIPRedConfProxyEth(string mensaje) {
            lblMensajeVIPRedConfProxyEth.Content = mensaje;
            if (bordeVIPRedConfProxyEth.Height == 0) {
                System.Windows.Media.Animation.Storyboard myStoryboard = new System.Windows.Media.Animation.Storyboard();
                myStoryboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                
                System.Windows.Media.Animation.DoubleAnimation myDoubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                myDoubleAnimation.From = 0;
                myDoubleAnimation.To = 22;
                myDoubleAnimation.Duration = new System.Windows.Duration(System.TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                
                System.Windows.Media.Animation.Storyboard.SetTarget(myDoubleAnimation, bordeVIPRedConfProxyEth);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(myDoubleAnimation, new System.Windows.PropertyPath(System.Windows.Controls.Canvas.HeightProperty));
                myStoryboard.Children.Add(myDoubleAnimation);
                
                myStoryboard.Completed += delegate(object ss, System.EventArgs ee) {
                    bordeVIPRedConfProxyEth.Height = 22;
                };
                
                myStoryboard.Begin();
            }
        }
        
        #line default
        #line hidden
        
        
        #line 3102 "..\..\..\MainWindow.xaml"
        private void contraerBordeVIPRedConfProxyEth() {
            lblMensajeVIPRedConfProxyEth.Content = "";
            if (bordeVIPRedConfProxyEth.Height == 22) {
                System.Windows.Media.Animation.Storyboard myStoryboard = new System.Windows.Media.Animation.Storyboard();
                myStoryboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                
                System.Windows.Media.Animation.DoubleAnimation myDoubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                myDoubleAnimation.From = 22;
                myDoubleAnimation.To = 0;
                myDoubleAnimation.Duration = new System.Windows.Duration(System.TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                
                System.Windows.Media.Animation.Storyboard.SetTarget(myDoubleAnimation, bordeVIPRedConfProxyEth);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(myDoubleAnimation, new System.Windows.PropertyPath(System.Windows.Controls.Canvas.HeightProperty));
                myStoryboard.Children.Add(myDoubleAnimation);
                
                myStoryboard.Completed += delegate(object ss, System.EventArgs ee) {
                    bordeVIPRedConfProxyEth.Height = 0;
                };
                
                myStoryboard.Begin();
            }
        }
        
        #line default
        #line hidden
        
        
        #line 3132 "..\..\..\MainWindow.xaml"
        private void expandirBordeVMascaraSubRedConfProxyEth(string mensaje) {
            lblMensajeVMascaraSubRedConfProxyEth.Content = mensaje;
            if (bordeVMascaraSubRedConfProxyEth.Height == 0) {
                System.Windows.Media.Animation.Storyboard myStoryboard = new System.Windows.Media.Animation.Storyboard();
                myStoryboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                
                System.Windows.Media.Animation.DoubleAnimation myDoubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                myDoubleAnimation.From = 0;
                myDoubleAnimation.To = 22;
                myDoubleAnimation.Duration = new System.Windows.Duration(System.TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                
                System.Windows.Media.Animation.Storyboard.SetTarget(myDoubleAnimation, bordeVMascaraSubRedConfProxyEth);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(myDoubleAnimation, new System.Windows.PropertyPath(System.Windows.Controls.Canvas.HeightProperty));
                myStoryboard.Children.Add(myDoubleAnimation);
                
                myStoryboard.Completed += delegate(object ss, System.EventArgs ee) {
                    bordeVMascaraSubRedConfProxyEth.Height = 22;
                };
                
                myStoryboard.Begin();
            }
        }
        
        #line default
        #line hidden
        
        
        #line 3162 "..\..\..\MainWindow.xaml"
        private void contraerBordeVMascaraSubRedConfProxyEth() {
            lblMensajeVMascaraSubRedConfProxyEth.Content = "";
            if (bordeVMascaraSubRedConfProxyEth.Height == 22) {
                System.Windows.Media.Animation.Storyboard myStoryboard = new System.Windows.Media.Animation.Storyboard();
                myStoryboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                
                System.Windows.Media.Animation.DoubleAnimation myDoubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                myDoubleAnimation.From = 22;
                myDoubleAnimation.To = 0;
                myDoubleAnimation.Duration = new System.Windows.Duration(System.TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                
                System.Windows.Media.Animation.Storyboard.SetTarget(myDoubleAnimation, bordeVMascaraSubRedConfProxyEth);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(myDoubleAnimation, new System.Windows.PropertyPath(System.Windows.Controls.Canvas.HeightProperty));
                myStoryboard.Children.Add(myDoubleAnimation);
                
                myStoryboard.Completed += delegate(object ss, System.EventArgs ee) {
                    bordeVMascaraSubRedConfProxyEth.Height = 0;
                };
                
                myStoryboard.Begin();
            }
        }
        
        #line default
        #line hidden
        
        
        #line 3192 "..\..\..\MainWindow.xaml"
        private void expandirBordeVIPPuertaEnlaceConfProxyEth(string mensaje) {
            lblMensajeVIPPuertaEnlace.Content = mensaje;
            if (bordeVIPPuertaEnlace.Height == 0) {
                System.Windows.Media.Animation.Storyboard myStoryboard = new System.Windows.Media.Animation.Storyboard();
                myStoryboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                
                System.Windows.Media.Animation.DoubleAnimation myDoubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                myDoubleAnimation.From = 0;
                myDoubleAnimation.To = 22;
                myDoubleAnimation.Duration = new System.Windows.Duration(System.TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                
                System.Windows.Media.Animation.Storyboard.SetTarget(myDoubleAnimation, bordeVIPPuertaEnlace);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(myDoubleAnimation, new System.Windows.PropertyPath(System.Windows.Controls.Canvas.HeightProperty));
                myStoryboard.Children.Add(myDoubleAnimation);
                
                myStoryboard.Completed += delegate(object ss, System.EventArgs ee) {
                    bordeVIPPuertaEnlace.Height = 22;
                };
                
                myStoryboard.Begin();
            }
        }
        
        #line default
        #line hidden
        
        
        #line 3229 "..\..\..\MainWindow.xaml"
        private void Botonlimpiapuertaenlaceconfigredeth_Click(object sender, System.Windows.RoutedEventArgs e) {
            tbIPPuertaEnlaceConfRedEth.Text = "";
        }
        
        #line default
        #line hidden
        
        
        #line 3235 "..\..\..\MainWindow.xaml"
        private void Botonlimpiapuertoconfigproxyeth_Click(object sender, System.Windows.RoutedEventArgs e) {
            tbPuertoConfProxy.Text = "";
        }
        
        #line default
        #line hidden
        
        
        #line 3241 "..\..\..\MainWindow.xaml"
        private void Botonlimpiaipconfigproxyeth_Click(object sender, System.Windows.RoutedEventArgs e) {
            tbIPConfProxy.Text = "";
        }
        
        #line default
        #line hidden
        
        
        #line 3247 "..\..\..\MainWindow.xaml"
        private void Botonlimpiamascaraconfigredeth_Click(object sender, System.Windows.RoutedEventArgs e) {
            tbMascaraSrConfRedEth.Text = "";
        }
        
        #line default
        #line hidden
        
        
        #line 3253 "..\..\..\MainWindow.xaml"
        private void Botonlimpiaipconfigredeth_Click(object sender, System.Windows.RoutedEventArgs e) {
            tbDireccionConfRedEth.Text = "";
        }
        
        #line default
        #line hidden
        
        
        #line 3259 "..\..\..\MainWindow.xaml"
        private void Botonlimpiaclaveconfigproxyeth_Click(object sender, System.Windows.RoutedEventArgs e) {
            tbpasswordConfProxy.Password = "";
        }
        
        #line default
        #line hidden
        
        
        #line 3265 "..\..\..\MainWindow.xaml"
        private void Botonlimpiausuarioconfigproxyeth_Click(object sender, System.Windows.RoutedEventArgs e) {
            tbusuarioConfProxy.Text = "";
        }
        
        #line default
        #line hidden
        
        
        #line 3293 "..\..\..\MainWindow.xaml"
        private void BtnDeshabilitarProxy_ETH_Click(object sender, System.Windows.RoutedEventArgs e) {
            int contVal = 0;
            if (validaUsuarioConfProxyEth()) {
                contVal++;
            }
            if (validaClaveConfProxyEth()) {
                contVal++;
            }
            if (validaIPConfProxyEth()) {
                contVal++;
            }
            if (validaPuertoConfProxyEth()) {
                contVal++;
            }
            if (contVal == 4) {
                deshabilitarProxyEthernet();
            }
        }
        
        #line default
        #line hidden
        
        
        #line 3321 "..\..\..\MainWindow.xaml"
        private void deshabilitarProxyEthernet() {
            this.Cursor = System.Windows.Input.Cursors.Wait;
            try {
                if (tZaltenix.configurar_proxy_eth_deshabilitar(("|" + tbusuarioConfProxy.Text), tbpasswordConfProxy.Password, tbIPConfProxy.Text, tbPuertoConfProxy.Text)) {
                    oscurecer();
                    MsgBoxYesNo msg1 = new MsgBoxYesNo("Red Proxy Deshabilitada Exitosamente !!!", true, false, false, WpfApp5.Idiomas.Idioma.mensajeAceptar, 3);
                    if (msg1.ShowDialog().Value) {
                        aclarar();
                        this.Cursor = System.Windows.Input.Cursors.Arrow;
                    }
                    else {
                        aclarar();
                        this.Cursor = System.Windows.Input.Cursors.Arrow;
                    }
                }
                else {
                    oscurecer();
                    MsgBoxYesNo msg2 = new MsgBoxYesNo("No ha sido posible completar el proceso de Deshabilitación de la Red Proxy... Intentelo nuevamente.", true, false, false, WpfApp5.Idiomas.Idioma.mensajeAceptar, 2);
                    if (msg2.ShowDialog().Value) {
                        aclarar();
                        this.Cursor = System.Windows.Input.Cursors.Arrow;
                    }
                    else {
                        aclarar();
                        this.Cursor = System.Windows.Input.Cursors.Arrow;
                    }
                }
            }
            catch (Exception ex) {
                oscurecer();
                MsgBoxYesNo msg3 = new MsgBoxYesNo(ex.ToString(), true, false, false, WpfApp5.Idiomas.Idioma.mensajeAceptar, 2);
                if (msg3.ShowDialog().Value) {
                    aclarar();
                    this.Cursor = System.Windows.Input.Cursors.Arrow;
                }
                else {
                    aclarar();
                    this.Cursor = System.Windows.Input.Cursors.Arrow;
                }
            }
        }
        
        #line default
        #line hidden
        
        
        #line 3397 "..\..\..\MainWindow.xaml"
        private void contraerBordeVIPPuertaEnlaceConfProxyEth() {
            lblMensajeVIPPuertaEnlace.Content = "";
            if (bordeVIPPuertaEnlace.Height == 22) {
                System.Windows.Media.Animation.Storyboard myStoryboard = new System.Windows.Media.Animation.Storyboard();
                myStoryboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                
                System.Windows.Media.Animation.DoubleAnimation myDoubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                myDoubleAnimation.From = 22;
                myDoubleAnimation.To = 0;
                myDoubleAnimation.Duration = new System.Windows.Duration(System.TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                
                System.Windows.Media.Animation.Storyboard.SetTarget(myDoubleAnimation, bordeVIPPuertaEnlace);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(myDoubleAnimation, new System.Windows.PropertyPath(System.Windows.Controls.Canvas.HeightProperty));
                myStoryboard.Children.Add(myDoubleAnimation);
                
                myStoryboard.Completed += delegate(object ss, System.EventArgs ee) {
                    bordeVIPPuertaEnlace.Height = 0;
                };
                
                myStoryboard.Begin();
            }
        }
        
        #line default
        #line hidden
        
        
        #line 5268 "..\..\..\MainWindow.xaml"
        public string WebService_Version() {
            oscurecer();
            string cadenaRespuesta = null;
            try {
                com.bridelio.ws.InfoVersionApp versionApp = new com.bridelio.ws.InfoVersionApp();
                versionApp.Url = "http://ws.bridelio.example/swappversion/index.php";
                cadenaRespuesta = versionApp.getAppVersion(287, 0);
                cadenaRespuesta = Deco_Utf8(cadenaRespuesta);
                if (string.IsNullOrEmpty(cadenaRespuesta)) {
                    if (IMCaducado) {
                        string mensajita = "";
                        mensajita = "Última versión disponible: V " + NuevaVersionIM + ".";
                        mensajita = "Enlace de Descarga: " + LinkDescarga;
                        bloquearAppVersion();
                    }
                    else {
                        desbloquearAppVersion();
                    }
                }
                else {
                    string[] s = cadenaRespuesta.Split('|');
                    if (s.Length > 1) {
                        IMLinkDeDescarga = s[7];
                        IMUltimaVersion = s[4];
                        if ((s[3] == version) || (s[4] == NuevaVersionIM)) {
                            IMCaducado = false;
                            desbloquearAppVersion();
                        }
                        else {
                            bloquearAppVersion();
                            IMCaducado = true;
                        }
                    }
                    else {
                        desbloquearAppVersion();
                    }
                }
                aclarar();
            }
            catch (Exception ex) {
                if (IMCaducado) {
                    bloquearAppVersion();
                }
                else {
                    desbloquearAppVersion();
                }
                oscurecer();
                MsgBoxYesNo msg1 = new MsgBoxYesNo(("No ha sido posible comprobar si existe una nueva versión del Zaltenix Manager." + "\n\n"), true, false, false, "Aceptar...", 0);
                if (msg1.ShowDialog().Value) {
                    aclarar();
                }
                else {
                    aclarar();
                }
            }
            return cadenaRespuesta;
        }
        
        #line default
        #line hidden
        
        #line 5621 "..\..\..\MainWindow.xaml"
        private void setUrlsAmbienteActivo() {
            timerInicioExtracciones.Text = "00:00:00";
            timerFinExtracciones.Text = "00:00:00";
            if (Ambiente == "Produccion") {
                lblTituloVentanaPrincipal_Copy2.Content = "";
                tbServidorItax.Text = DireccionHostProd.ToString();
                tbHostFw.Text = DireccionHostAFProd.ToString();
                tbWebServiceItax.Text = DireccionWSProd.ToString();
                tbServFw.Text = DireccionWSFProd.ToString();
                
                tbServidor.Text = DireccionHostProd.ToString();
                tbHostFrw.Text = DireccionHostAFProd.ToString();
                tbWebService.Text = DireccionWSProd.ToString();
                tbServFrw.Text = DireccionWSFProd.ToString();
            }
            else {
                lblTituloVentanaPrincipal_Copy2.Content = "Test";
                tbServidorItax.Text = DireccionHostTest.ToString();
                tbHostFw.Text = DireccionHostAFTest.ToString();
                tbWebServiceItax.Text = DireccionWSTest.ToString();
                tbServFw.Text = DireccionWSFTest.ToString();

                tbServidor.Text = DireccionHostTest.ToString();
                tbHostFrw.Text = DireccionHostAFTest.ToString();
                tbWebService.Text = DireccionWSTest.ToString();
                tbServFrw.Text = DireccionWSFTest.ToString();
            }
        }
        
        #line default
        #line hidden
        
        
        #line 5658 "..\..\..\MainWindow.xaml"
        private void abrirBordeCargaPorDocumento() {
            if (bordeCargaPorDocumento.Width == 0) {
                System.Windows.Media.Animation.Storyboard myStoryboard = new System.Windows.Media.Animation.Storyboard();
                myStoryboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                
                System.Windows.Media.Animation.DoubleAnimation myDoubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                myDoubleAnimation.From = 0;
                myDoubleAnimation.To = 750;
                myDoubleAnimation.Duration = new System.Windows.Duration(System.TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                
                System.Windows.Media.Animation.Storyboard.SetTarget(myDoubleAnimation, bordeCargaPorDocumento);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(myDoubleAnimation, new System.Windows.PropertyPath(System.Windows.Controls.Canvas.WidthProperty));
                myStoryboard.Children.Add(myDoubleAnimation);
                
                myStoryboard.Completed += delegate(object ss, System.EventArgs ee) {
                    bordeCargaPorDocumento.Width = 750;
                };
                
                myStoryboard.Begin();
            }
        }
        
        #line default
        #line hidden
        
        
        #line 5689 "..\..\..\MainWindow.xaml"
        private void cerrarBordeCargaPorDocumento() {
            if (bordeCargaPorDocumento.Width > 0) {
                System.Windows.Media.Animation.Storyboard myStoryboard = new System.Windows.Media.Animation.Storyboard();
                myStoryboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                
                System.Windows.Media.Animation.DoubleAnimation myDoubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                myDoubleAnimation.From = 750;
                myDoubleAnimation.To = 0;
                myDoubleAnimation.Duration = new System.Windows.Duration(System.TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                
                System.Windows.Media.Animation.Storyboard.SetTarget(myDoubleAnimation, bordeCargaPorDocumento);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(myDoubleAnimation, new System.Windows.PropertyPath(System.Windows.Controls.Canvas.WidthProperty));
                myStoryboard.Children.Add(myDoubleAnimation);
                
                myStoryboard.Completed += delegate(object ss, System.EventArgs ee) {
                    bordeCargaPorDocumento.Width = 0;
                };
                
                myStoryboard.Begin();
            }
        }
        
        #line default
        #line hidden
        
        
        #line 5720 "..\..\..\MainWindow.xaml"
        private void abrirBordeCargaManual() {
            if (bordeCargaManual.Width == 0) {
                System.Windows.Media.Animation.Storyboard myStoryboard = new System.Windows.Media.Animation.Storyboard();
                myStoryboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                
                System.Windows.Media.Animation.DoubleAnimation myDoubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                myDoubleAnimation.From = 0;
                myDoubleAnimation.To = 750;
                myDoubleAnimation.Duration = new System.Windows.Duration(System.TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                
                System.Windows.Media.Animation.Storyboard.SetTarget(myDoubleAnimation, bordeCargaManual);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(myDoubleAnimation, new System.Windows.PropertyPath(System.Windows.Controls.Canvas.WidthProperty));
                myStoryboard.Children.Add(myDoubleAnimation);
                
                myStoryboard.Completed += delegate(object ss, System.EventArgs ee) {
                    bordeCargaManual.Width = 750;
                };
                
                myStoryboard.Begin();
            }
        }
        
        #line default
        #line hidden
        
        
        #line 5751 "..\..\..\MainWindow.xaml"
        private void cerrarBordeCargaManual() {
            if (bordeCargaManual.Width > 0) {
                System.Windows.Media.Animation.Storyboard myStoryboard = new System.Windows.Media.Animation.Storyboard();
                myStoryboard.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
                
                System.Windows.Media.Animation.DoubleAnimation myDoubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                myDoubleAnimation.From = 750;
                myDoubleAnimation.To = 0;
                myDoubleAnimation.Duration = new System.Windows.Duration(System.TimeSpan.FromSeconds(0.4));
                myDoubleAnimation.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
                
                System.Windows.Media.Animation.Storyboard.SetTarget(myDoubleAnimation, bordeCargaManual);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(myDoubleAnimation, new System.Windows.PropertyPath(System.Windows.Controls.Canvas.WidthProperty));
                myStoryboard.Children.Add(myDoubleAnimation);
                
                myStoryboard.Completed += delegate(object ss, System.EventArgs ee) {
                    bordeCargaManual.Width = 0;
                };
                
                myStoryboard.Begin();
            }
        }
        
        #line default
        #line hidden
        
        
        #line 5780 "..\..\..\MainWindow.xaml"
        private void btnNoRifDigital_Click(object sender, System.Windows.RoutedEventArgs e) {
            abrirBordeCargaManual();
            tbRIF1.IsEnabled = true;
            tb_razon_social.IsEnabled = true;
            tb_direccion_cliente.IsEnabled = true;
            tb_nombres_cliente.IsEnabled = true;
            tb_apellidos_cliente.IsEnabled = true;
            tb_correo_electronico.IsEnabled = true;
            tb_telefonos_cliente.IsEnabled = true;
            tbRIF1.Text = "";
            tb_razon_social.Text = "";
            tb_direccion_cliente.Text = "";
            tb_nombres_cliente.Text = "";
            tb_apellidos_cliente.Text = "";
            tb_correo_electronico.Text = "";
            tb_telefonos_cliente.Text = "";
            txtDirOrigen.Text = "";
            cerrarBordeCargaPorDocumento();
        }
        
        #line default
        #line hidden
        
        
        #line 5826 "..\..\..\MainWindow.xaml"
        private void btnSiRifDigital_Click(object sender, System.Windows.RoutedEventArgs e) {
            tbRIF1.IsEnabled = false;
            tb_razon_social.IsEnabled = false;
            tb_direccion_cliente.IsEnabled = false;
            tb_nombres_cliente.IsEnabled = true;
            tb_apellidos_cliente.IsEnabled = true;
            tb_correo_electronico.IsEnabled = true;
            tb_telefonos_cliente.IsEnabled = true;
            tbRIF1.Text = "";
            tb_razon_social.Text = "";
            tb_direccion_cliente.Text = "";
            tb_nombres_cliente.Text = "";
            tb_apellidos_cliente.Text = "";
            tb_correo_electronico.Text = "";
            tb_telefonos_cliente.Text = "";
            txtDirOrigen.Text = "";
            abrirBordeCargaPorDocumento();
            cerrarBordeCargaManual();
        }
        
        #line default
        #line hidden
        
        
        #line 5860 "..\..\..\MainWindow.xaml"
        private void btnObtenerInfoPdf_Click(object sender, System.Windows.RoutedEventArgs e) {
            tbRIF1.Text = "";
            tb_razon_social.Text = "";
            tb_direccion_cliente.Text = "";
            tb_nombres_cliente.Text = "";
            tb_apellidos_cliente.Text = "";
            tb_correo_electronico.Text = "";
            tb_telefonos_cliente.Text = "";
            txtDirOrigen.Text = "";
            try {
                this.Cursor = System.Windows.Input.Cursors.Wait;
                System.Windows.Forms.OpenFileDialog open_dialog = new System.Windows.Forms.OpenFileDialog();
                open_dialog.Filter = "PDF files (*.pdf)|*.pdf";
                if (open_dialog.ShowDialog().ToString().Equals("OK")) {
                    txtDirOrigen.Text = open_dialog.FileName;
                    System.IO.FileInfo archivo = new System.IO.FileInfo(open_dialog.FileName);
                    if (archivo.Length > 2000000) {
                        System.Windows.MessageBox.Show("Archivo inválido, el límite de tamaño del PDF debe ser de 2 MB");
                        this.Cursor = System.Windows.Input.Cursors.Arrow;
                        return;
                    }
                    string base64PDF = Convert.ToBase64String(System.IO.File.ReadAllBytes(txtDirOrigen.Text.Trim()));
                    canvasProcesando.Visibility = Visibility.Visible;
                    System.ComponentModel.BackgroundWorker buscarCliente_worker = new System.ComponentModel.BackgroundWorker();
                    buscarCliente_worker.WorkerReportsProgress = true;
                    buscarCliente_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(buscarCliente_worker_DoWork);
                    buscarCliente_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(buscarCliente_worker_RunWorkerCompleted);

                    List<object> arguments = new List<object>();
                    arguments.Add(base64PDF);

                    buscarCliente_worker.RunWorkerAsync(arguments);
                }
                this.Cursor = System.Windows.Input.Cursors.Arrow;
            }
            catch (Exception ex) {
                oscurecer();
                MsgBoxYesNo msg1 = new MsgBoxYesNo(("Problemas con su conexión de Internet." + "\n\n"), true, false, false, "Aceptar...", 0);
                if (msg1.ShowDialog().Value) {
                    aclarar();
                }
                else {
                    aclarar();
                }
            }
        }
        
        #line default
        #line hidden
        
        #line 5916 "..\..\..\MainWindow.xaml"
        private void buscarCliente_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            System.Collections.Generic.List<object> args = e.Argument as System.Collections.Generic.List<object>;
            string base64PDF = (string)args[0];

            try {
                string response = null;
                if (Ambiente == "Produccion") {
                    response = WsClienteFinalProd.GetFiscalInfoFromFile(base64PDF);
                }
                else {
                    response = WsClienteFinalTest.GetFiscalInfoFromFile(base64PDF);
                }
                e.Result = response;
            }
            catch (Exception ex) {
                e.Result = "";
            }
        }
        
        #line default
        #line hidden
        
        #line 5931 "..\..\..\MainWindow.xaml"
        private void buscarCliente_worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            canvasProcesando.Visibility = Visibility.Hidden;
            string cadenaRespuesta = e.Result.ToString().Replace("||", "|");
            string[] split1 = cadenaRespuesta.Split(new Char[] { '|' });
            if (split1[0] == "1") {
                string[] split2 = split1[2].Replace(";;", "|").Split(new Char[] { '|' });
                if (tbRIF.Text.Equals(split2[0])) {
                    tbRIF1.Text = split2[0];
                    tb_razon_social.Text = split2[1];
                    tb_direccion_cliente.Text = split2[2];
                    tb_nombres_cliente.IsEnabled = true;
                    tb_apellidos_cliente.IsEnabled = true;
                    tb_correo_electronico.IsEnabled = true;
                    tb_telefonos_cliente.IsEnabled = true;
                }
                else {
                    oscurecer();
                    MsgBoxYesNo msg1 = new MsgBoxYesNo(("El R.I.F. obtenido del archivo (" + split2[0] + ") NO COINCIDE con el RIF previamente establecido (" + tbRIF.Text + ") ...\n\n ¿Desea continuar con la actualización de la Información?.\n\n"), true, false, false, "Aceptar...", 0);
                    if (msg1.ShowDialog().Value) {
                        tbRIF1.Text = split2[0];
                        tb_razon_social.Text = split2[1];
                        tb_direccion_cliente.Text = split2[2];
                        tb_nombres_cliente.IsEnabled = true;
                        tb_apellidos_cliente.IsEnabled = true;
                        tb_correo_electronico.IsEnabled = true;
                        tb_telefonos_cliente.IsEnabled = true;
                        aclarar();
                    }
                    else {
                        tbRIF1.IsEnabled = false;
                        tb_razon_social.IsEnabled = false;
                        tb_direccion_cliente.IsEnabled = false;
                        tb_nombres_cliente.IsEnabled = true;
                        tb_apellidos_cliente.IsEnabled = true;
                        tb_correo_electronico.IsEnabled = true;
                        tb_telefonos_cliente.IsEnabled = true;
                        tbRIF1.Text = "";
                        tb_razon_social.Text = "";
                        tb_direccion_cliente.Text = "";
                        tb_nombres_cliente.Text = "";
                        tb_apellidos_cliente.Text = "";
                        tb_correo_electronico.Text = "";
                        tb_telefonos_cliente.Text = "";
                        txtDirOrigen.Text = "";

                        oscurecer();
                        MsgBoxYesNo msg2 = new MsgBoxYesNo(("Seleccione el archivo correcto o regrese a la pantalla de Asociación y verifique el R.I.F. ...\n\n"), true, false, false, "Aceptar...", 0);
                        if (msg2.ShowDialog().Value) {
                            aclarar();
                        }
                        else {
                            aclarar();
                        }
                        aclarar();
                    }
                }
            }
            else {
                expandirAvisoErrorActualizacionDatosCliente(split1[1] + " - " + split1[2], 0);
            }
            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }
        
        #line default
        #line hidden
        
        
        #line 6009 "..\..\..\MainWindow.xaml"
        private void botonCerrarBordeMensajeError2_Click_1(object sender, System.Windows.RoutedEventArgs e) {
            contraerAvisoErrorActualizacionDatosCliente(0);
        }
        
        #line default
        #line hidden
        
        
        #line 6099 "..\..\..\MainWindow.xaml"
        private void botonManualPdf_Click(object sender, System.Windows.RoutedEventArgs e) {
            try {
                string fullPathCurrenct = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
                string nombreArchivo = "ManualUsuario.pdf";
                System.Diagnostics.Process.Start(fullPathCurrenct.Replace("file:\\", "") + "\\" + nombreArchivo);
            }
            catch {
                oscurecer();
                MsgBoxYesNo msg2 = new MsgBoxYesNo(("No se pudo abrir el archivo del Manual." + "\n\n"), true, false, false, "Aceptar...", 0);
                if (msg2.ShowDialog().Value) {
                    aclarar();
                }
                else {
                    aclarar();
                }
                aclarar();
            }
        }
        
        #line default
        #line hidden
        
        
        #line 6344 "..\..\..\MainWindow.xaml"
        private void btnCancelarCargaRif_Click(object sender, System.Windows.RoutedEventArgs e) {
            tbRIF1.IsEnabled = false;
            tb_razon_social.IsEnabled = false;
            tb_direccion_cliente.IsEnabled = false;
            tb_nombres_cliente.IsEnabled = true;
            tb_apellidos_cliente.IsEnabled = true;
            tb_correo_electronico.IsEnabled = true;
            tb_telefonos_cliente.IsEnabled = true;
            cerrarBordeCargaPorDocumento();
            cerrarBordeCargaManual();
            contraerBordeActualizacionDatosCliente();
        }
        
        #line default
        #line hidden
        
        
        #line 7238 "..\..\..\MainWindow.xaml"
        private System.Collections.Generic.List<object> validarPuertoEstado() {
            System.Collections.Generic.List<object> respuesta = new System.Collections.Generic.List<object>();
            if ((tZaltenix.isPortOpen)) {
                try {
                    if (tZaltenix.status_sv(ref tSV)) {
                        string Modo = "";
                        ZaltenixClasses.tZaltenixEstado Estado = new ZaltenixClasses.tZaltenixEstado();
                        tZaltenix.obtener_estado(ref Estado, modeloDP);
                        Modo = Estado.ModoZaltenix;
                        respuesta.Add(true);
                        respuesta.Add(Modo);
                        return respuesta;
                    }
                    else {
                        respuesta.Add(false);
                        respuesta.Add("");
                        return respuesta;
                    }
                }
                catch (Exception ex) {
                    respuesta.Add(false);
                    respuesta.Add("");
                    return respuesta;
                }
            }
            else {
                respuesta.Add(false);
                respuesta.Add("");
                return respuesta;
            }
        }
    }
}
