using System;
using System.Collections.Generic;
using System.Windows;

namespace WpfApp5 {
    
    
    public partial class MainWindow : System.Windows.Window {
        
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
                            linkDescarga.NavigateUri = new Uri(IMLinkDeDescarga);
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
        
        
        private void buscarCliente_worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            canvasProcesando.Visibility = Visibility.Hidden;
            string cadenaRespuesta = e.Result.ToString().Replace("||", "|");
            string[] camposRespuesta = cadenaRespuesta.Split(new Char[] { '|' });
            // A failed lookup leaves an empty result, which gives a single empty field.
            if (camposRespuesta.Length < 3) {
                expandirAvisoErrorActualizacionDatosCliente("Se ha producido un error. Intente nuevamente.", 0);
            }
            else if (camposRespuesta[0] == "1") {
                string[] datosFiscales = camposRespuesta[2].Replace(";;", "|").Split(new Char[] { '|' });
                if (tbRIF.Text.Equals(datosFiscales[0])) {
                    tbRIF1.Text = datosFiscales[0];
                    tb_razon_social.Text = datosFiscales[1];
                    tb_direccion_cliente.Text = datosFiscales[2];
                    tb_nombres_cliente.IsEnabled = true;
                    tb_apellidos_cliente.IsEnabled = true;
                    tb_correo_electronico.IsEnabled = true;
                    tb_telefonos_cliente.IsEnabled = true;
                }
                else {
                    oscurecer();
                    MsgBoxYesNo msg1 = new MsgBoxYesNo(("El R.I.F. obtenido del archivo (" + datosFiscales[0] + ") NO COINCIDE con el RIF previamente establecido (" + tbRIF.Text + ") ...\n\n ¿Desea continuar con la actualización de la Información?.\n\n"), true, false, false, "Aceptar...", 0);
                    if (msg1.ShowDialog().Value) {
                        tbRIF1.Text = datosFiscales[0];
                        tb_razon_social.Text = datosFiscales[1];
                        tb_direccion_cliente.Text = datosFiscales[2];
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
                expandirAvisoErrorActualizacionDatosCliente(camposRespuesta[1] + " - " + camposRespuesta[2], 0);
            }
            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }
        
    }
}
