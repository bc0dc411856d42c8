using System;
using System.IO.Ports;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;
using System.Globalization;
using System.Web;
using ZaltenixClasses;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Net;
using System.ServiceModel.Security; 
using WpfApp5.WebReference;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.ServiceModel;
using System.ComponentModel;

namespace WpfApp5
{
    /*
     * CLASE PRINCIPAL
     * Interacción lógica del PANEL de CONTROL
     */
    public partial class MainWindow
    {
        #region PANEL DE CONTROL

        /*
         * Cierra Avisos de Validaciones
         * En Ventana de Actualizacion de Datos
         */ 
        private void cerrarAvisosValidaciones()
        {
            //Confirmación Config WiFi
            contraerBordeVHostEnteConf(); //HostEnte
            contraerBordeVHostActualizacionConf(); //HostActualiazcion
            contraerBordeVServicioActualizacionConf(); //SevicioActualizacion
            contraerBordeVServicioEnteConf(); //ServicioEnte

            //Avisos de Validación en Confirmacion GPRS
            contraerBordeVApnAso(); //APN
            contraerBordeVApnUserAso(); //Usuario APN
            contraerBordeVApnPassAso(); //ApnPass
            contraerBordeVApnAso2(); //APN2

            //Avisos de Validación en Lectura Reporte Z por Numero
            contraerBordeVNumeroZ();

            //Avisos de Validación en Actualización de Datos
            contraerBordeVRifCliente(); //Rif Cliente.
            contraerBordeVRifTecnico(); //Rif Técnico
            contraerBordeVUsuarioTecnico(); //Usuario Técnico.
            contraerBordeVClaveTecnico(); //Clave Técnico

            //Avisos de Validación en ASOCIACIÓN
            contraerBordeVSerialMaquina(); //Serial Maquina Fiscal
            contraerBordeVSerialZaltenix(); //Serial Zaltenix
            contraerBordeVHostEnte(); //Host Ente
            contraerBordeVHostActualizacion(); //Host Actualizacion
            contraerBordeVServicioEnte(); //Servicio Ente
            contraerBordeVServicioActualizacion(); //Servicio Actualizacion

            contraerBordeVNombreRed();
            contraerBordeVClaveRed();
            //Boreder panel eth (Confurar url)
            contraerBordeVPuertoConfProxyEth();
            contraerBordeVIPConfProxyEth();
            contraerBordeVClaveConfProxyEth();
            contraerBordeVUsuarioConfProxyEth();
            contraerBordeVIPRedConfProxyEth();
            contraerBordeVMascaraSubRedConfProxyEth();
            contraerBordeVIPPuertaEnlaceConfProxyEth();
            //Avisos de Validación en el apartado Conf. Comunicación
            contraerBordeVSerialMaquina("bordeVNombreRed1");
            contraerBordeVSerialMaquina("bordeVClaveRed1");
            contraerBordeVSerialMaquina("bordeVUsuarioPag");
            contraerBordeVSerialMaquina("bordeVClaveUsuarioPag");
            contraerBordeVSerialMaquina("bordeVListarWifi");
            contraerBordeVSerialMaquina("bordeVListarWifi1");
        }

        /*
         * CONTROLES
         * 
         * Click en botón DESCONECTAR
         */
        private void botonDesconectar_Click(object sender, RoutedEventArgs e)
        {
            //Se llama al método cerrarAvisosValidaciones
            cerrarAvisosValidaciones();

            Cursor = Cursors.Wait;

            //Conexion
            tZaltenix.cerrar_puerto();
            cerrarBordeTapa();

            //Cierra cortinas.
            if (bordeAsociacion.ActualWidth == gridPrincipal.ActualWidth)
                cerrarBordeAsociacion();
            if (bordeLectura.ActualWidth == gridPrincipal.ActualWidth)
                cerrarBordeLectura();
            if (bordeConfiguracion.ActualWidth == gridPrincipal.ActualWidth)
                cerrarBordeConfiguracion();
            if (bordeActualizacionDatosCliente.ActualHeight == gridPrincipal.ActualHeight)
                contraerBordeActualizacionDatosCliente();

            Cursor = Cursors.Arrow;
            
            // Clearing the Wi-Fi data and both association flags means a later connection starts
            // without results left over from this one.
            datosConfWifi.Clear();

            AsociacionRegistrada = false;
            AsociacionConfirmada = false;
        }

        /*
        * Click en botón de ABRIR Panel de Ayuda
        */
        private void botonAyuda_Click(object sender, RoutedEventArgs e)
        {
            moverPanelAyuda();
        }

        // LANGUAJE SELECT BUTTON
        private void botonIEsp_Click(object sender, RoutedEventArgs e)
        {
            // This sets only the current thread's UI culture. AplicarIdioma() has to run
            // afterwards for the change to reach the texts already on screen. The culture name is
            // not case-sensitive.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ES-VE");
            AplicarIdioma();
        }


        /*
         * Click en botóndel panel de asociación para ACTUALIZAR la lista de PUERTOS desocupados en el PC
         */
        private void botonActualizarPuertos_Click(object sender, RoutedEventArgs e)
        {
            ValidarPuertos(0); // Metodo ValidarPuertos()
        }

        /*
         * Click en botón de ASOCIAR
         */
        private void btnEnviarConfig_Click(object sender, RoutedEventArgs e)
        {
            this.Cursor = Cursors.Wait;

            bool isTestOk = false; //Boolean comprueba si un dato es válido.
            // The company name and captcha error left from an earlier attempt are cleared before a
            // new association attempt.
            tb_razon_social.Text = "";
            lblMensajeVCodigoSeguridadError.Content = "";
            lblMensajeVCodigoSeguridadError.Background = Brushes.Transparent;

            //Deshabilita los campos de texto
            gestionCampos(false);

            //Almacena el Estado [ASOCIACIÓN]
            tEstadoAsoc = EDO_ASOC.EN_ASOCIACION;

            int count = 0; //Contador tipo entero

            /*
            * Bloque switch que envia condicionales en caso que se 
            * trabaje con la versión ETH_Zaltenix
            */
            switch (tHwZaltenix)
            {
                case HW_Zaltenix.ETHERNET:
                    #region BLOQUE IF REF. ASOCIACION
                    if (validaRifTecnico())
                        count++;
                    if (validaUsuarioTecnico())
                        count++;
                    if (validaClaveTecnico())
                        count++;

                    if (validaRif())
                        count++;
                    if (validaSerialMaquinaF())
                        count++;
                    if (validaSerialZaltenix())
                        count++;
                    if (validaHostEnte())
                        count++;
                    if (validaServicioEnte())
                        count++;
                    if (validaHostActualizacion())
                        count++;
                    if (validaServicioActualizacion())
                        count++;
                    #endregion

                    /*
                    * Bloque if comprueba que el valor de la variable count
                    * no supere el valor asociado por versión de ZaltenixConfig
                    */
                    if (count < 10)
                    {
                        Cursor = Cursors.Arrow;
                        return;
                    }

                    isTestOk = true; //Boolean isTestOk => TRUE

                    Cursor = Cursors.Arrow;
                    break;

                case HW_Zaltenix.GPRS:
                case HW_Zaltenix.LTE:
                    #region BLOQUE IF REF. ASOCIACION
                    if (validaRifTecnico())
                        count++;
                    if (validaUsuarioTecnico())
                        count++;
                    if (validaClaveTecnico())
                        count++;

                    if (validaRif())
                        count++;
                    if (validaSerialMaquinaF())
                        count++;
                    if (validaSerialZaltenix())
                        count++;
                    if (validaHostEnte())
                        count++;
                    if (validaServicioEnte())
                        count++;
                    if (validaHostActualizacion())
                        count++;
                    if (validaServicioActualizacion())
                        count++;

                    if (validaAPN())
                        count++;
                    #endregion
                    /*
                     * Bloque if comprueba que el valor de la variable count
                     * no supere el valor asociado por versión de ZaltenixConfig
                     */
                    if (count < 11)
                    {
                        Cursor = Cursors.Arrow;
                        return;
                    }

                    isTestOk = true; //Boolean isTestOk => TRUE

                    Cursor = Cursors.Arrow;
                    break;


                case HW_Zaltenix.WIFI:
                    #region BLOQUE IF REF. ASOCIACION
                    if (validaRifTecnico())
                        count++;
                    if (validaUsuarioTecnico())
                        count++;
                    if (validaClaveTecnico())
                        count++;

                    if (validaRif())
                        count++;
                    if (validaSerialMaquinaF())
                        count++;
                    if (validaSerialZaltenix())
                        count++;
                    if (validaHostEnte())
                        count++;
                    if (validaServicioEnte())
                        count++;
                    if (validaHostActualizacion())
                        count++;
                    if (validaServicioActualizacion())
                        count++;
                    if (validaRedAso())
                        count++;
                    if (validaPassAso())
                        count++;
                    #endregion
                    /*
                    * Bloque if comprueba que el valor de la variable count
                    * no supere el valor asociado por versión de ZaltenixConfig
                    */
                    if (count < 12)
                    {
                        Cursor = Cursors.Arrow;
                        return;
                    }

                    isTestOk = true; //Boolean isTestOk => TRUE

                    Cursor = Cursors.Arrow;
                    break;

                default:
                    oscurecer();
                    // The resource strings hold line breaks as the two characters backslash and n.
                    // Replace turns them into real line breaks before the dialog shows them.
                    MsgBoxYesNo msg4 = new MsgBoxYesNo(Idiomas.Idioma.mensaje4.ToString().Replace("\\n", "\n"), true, false, false, Idiomas.Idioma.mensajeAceptar, 2);

                    // Both outcomes call aclarar(), so whichever button closes the dialog, the
                    // effect of oscurecer() is undone. Every dialog in this file keeps that
                    // pairing.
                    if (msg4.ShowDialog().Value)
                        aclarar();
                    else
                        aclarar();
                    break;
            }
            if (isTestOk)
            {
                // The technician record is built from the association fields before the RIF check,
                // so it is set even when that check then fails.
                infoTecnico = new Tecnico(txtRifTecnico.Text.ToString(), txtUsuarioTecnico.Text.ToString(), txtPasswordTecnico.Password.ToString());

                try
                {
                    this.Cursor = Cursors.Wait;
                    string data2 = null;
                    // The value must be exactly "Produccion" to use the production service. Any
                    // other value, including a different case, goes to the test service.
                    if (Ambiente == "Produccion")
                    {
                        // This call is synchronous on the UI thread, so the window does not
                        // respond until the service replies or the call fails.
                        data2 = WsClienteFinalProd.GetRif(tbRIF.Text);
                    }
                    else
                    {
                        data2 = WsClienteFinalTest.GetRif(tbRIF.Text);
                    }

                    // The reply is split on '|' after each doubled "||" is turned into a single
                    // one, so an empty field between two separators does not shift the positions
                    // read below. For example, "1||abc|xyz" becomes "1|abc|xyz", which gives {"1",
                    // "abc", "xyz"}. Index 0 is the status and index 2 is the text shown to the
                    // user. A reply with fewer than three fields on the non-"1" path, or a null
                    // reply, throws here or below and ends in the generic error dialog.
                    string[] data2_degrade = data2.Replace("||", "|").Split('|');

                    // Status "1" lets the association continue. Any other status shows the
                    // server's text and then opens the customer data update panel.
                    if (data2_degrade[0] == "1")//Si no esta localizado o no existe valida la competencia
                    {
                        oscurecer();
                        
                        String modelo_fiscal = Mostrar_MarcayModelo();
                        string modelo_hw = "";

                        // When the device reports no hardware model, "No Identificado" is shown in
                        // the confirmation instead.
                        if (!string.IsNullOrEmpty(tSV.ModeloHw))
                        {
                            modelo_hw = tSV.ModeloHw;
                        }
                        else
                        {
                            modelo_hw = "No Identificado";
                        }
                        
                        //Verifica que el equipo fiscal este permitido en Zaltenix
                        if (modelo_fiscal != ("Desconocido Desconocido"))
                        {
                            MsgBoxYesNo msg_prueba = new MsgBoxYesNo("DATOS DEL CLIENTE FINAL VERIFICADOS !!!\nUsted va a Asociar los siguientes equipos:" +
                                "\nMÁQUINA FISCAL: " + modelo_fiscal + "\nSerial " + tbSerialPrinter.Text + "\nDISP. DE TRANSMISIÓN: " + modelo_hw + "  -- Serial " + tbSerialZaltenix.Text, true, false, true, "Continuar...", 3);

                            if (msg_prueba.ShowDialog().Value)
                            {
                                aclarar();
                                iniciar_asociacion();
                            }
                            else
                            {
                                aclarar();
                            }
                               

                        }
                        else
                        {
                            MsgBoxYesNo msg3 = new MsgBoxYesNo("MÁQUINA FISCAL DESCONOCIDA: No es posible continuar con el proceso. ", true, false, false, "Aceptar...", 2);
                            if (msg3.ShowDialog().Value)
                            {
                                aclarar(); 
                                tbSerialPrinter.Text = "";
                                tbSerialPrinter.Focus();
                            }
                            else
                            {
                                aclarar(); 
                                tbSerialPrinter.Focus();
                            }
                        }

                    }
                    else
                    {
                        oscurecer();
                        // The service's escaped "\r" and "\n" sequences become real line breaks
                        // before display.
                        MsgBoxYesNo msg2 = new MsgBoxYesNo(data2_degrade[2].Replace("\\r", "\r").Replace("\\n", "\n") + "\nSE REQUIERE UNA ACTUALIZACIÓN DE DATOS", true, false, false, "Continuar", 2);
                        if (msg2.ShowDialog().Value)
                            aclarar();
                        else
                            aclarar(); 
                        // The update panel opens after the dialog closes, whichever button was
                        // pressed.
                        actualizacionDatosCliente();
                    }
                }
                catch (EndpointNotFoundException)
                {
                    //Error de endpoint
                    oscurecer();
                    // EndpointNotFoundException is caught before the general Exception so that an
                    // unreachable service gets the connection message rather than the generic one.
                    // C# requires the more specific catch to come first.
                    MsgBoxYesNo msg5 = new MsgBoxYesNo(Idiomas.Idioma.mensajeErrorConexion.ToString().Replace("\\n", "\n"), true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
                    if (msg5.ShowDialog().Value)
                        aclarar();
                    else
                        aclarar(); 
                }
                catch (Exception)
                {
                    oscurecer();
                    MsgBoxYesNo msg6 = new MsgBoxYesNo("Error. No se pudo procesar su solicitud. Por favor, intente nuevamente.", true, false, false, Idiomas.Idioma.mensajeAceptar, 2);

                    if (msg6.ShowDialog().Value)
                        aclarar();
                    else
                        aclarar(); 
                }
            }
            else
            {
                if (tHwZaltenix == HW_Zaltenix.GPRS)
                {
                    oscurecer();
                    MsgBoxYesNo msg6 = new MsgBoxYesNo(Idiomas.Idioma.mensaje6.ToString().Replace("\\n", "\n"), true, false, false, Idiomas.Idioma.mensajeAceptar, 1);

                    if (msg6.ShowDialog().Value)
                        aclarar();
                    else
                        aclarar();
                }
                else if (tHwZaltenix == HW_Zaltenix.WIFI)
                {
                    oscurecer();
                    MsgBoxYesNo msg7 = new MsgBoxYesNo(Idiomas.Idioma.mensaje7.ToString().Replace("\\n", "\n"), true, false, false, Idiomas.Idioma.mensajeAceptar, 1);
                    msg7.ShowDialog();

                    if (msg7.ShowDialog().Value)
                        aclarar();
                    else
                        aclarar();
                }
                else
                {
                    oscurecer();
                    MsgBoxYesNo msg8 = new MsgBoxYesNo(Idiomas.Idioma.mensaje8.ToString().Replace("\\n", "\n"), true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
                    if (msg8.ShowDialog().Value)
                        aclarar();
                    else
                        aclarar();
                }
            }
        }
        #endregion PANEL DE CONTROL


        #region PANEL LECTURA DE REPORTE Z

        /*
         * Click en el botón de ENVIO ZFECHA.
         * Evalua la selección hecha del radioButton y
         * realiza una acción de envio según sea el caso.
         */
        private void btnEnvZFecha_Click(object sender, RoutedEventArgs e)
        {
            this.Cursor = Cursors.Wait;    

            tbLog2.Text = "";
            try
            {
                List<string> listaErrores = new List<string> { };

                // Index 1 reads the transmission device's errors as text. Index 0 loads the Z
                // reports with errors for the chosen date. Any other index does nothing.
                if (cbLecturaFecha.SelectedIndex == 1)
                {
                    tbLog2.Visibility = Visibility.Visible;
                    String anyo, mes, dia, rango_fecha;
                    String[] date_string;

                    // The date is cut into pieces by position after splitting the current
                    // culture's short date text on '/'. Which piece holds which part therefore
                    // depends on the UI culture set by the language button. The third piece must
                    // have at least four characters, or Substring throws. A missing SelectedDate
                    // also throws. Both cases are caught below and shown as mensaje12.
                    anyo = cbFechaIni.SelectedDate.Value.Date.ToShortDateString().Split('/')[0];
                    mes = cbFechaIni.SelectedDate.Value.Date.ToShortDateString().Split('/')[1];
                    dia = cbFechaIni.SelectedDate.Value.Date.ToShortDateString().Split('/')[2].Substring(2, 2);

                    // The pieces are sent in reverse order of the split: the two characters taken
                    // from the third piece first, then the second piece, then the first piece.
                    date_string = new string[3] { dia, mes, anyo };

                    if (tZaltenix.obtener_errores(date_string, ref listaErrores))
                    {
                        
                        // A successful read that returns an empty list is shown as "Sin Errores",
                        // not as a failure.
                        if (listaErrores.Count > 0){
                            tbLog2.AppendText("\r\n***Errores del Disp. de Transmisión***\r\n");
                            
                            foreach(string linea in listaErrores) {
                                tbLog2.AppendText("\r\n"+linea+"");
                            }
                        }
                        else
                        {
                            tbLog2.AppendText("\r\n***Sin Errores***\r\n");

                        }

                        this.Cursor = Cursors.Arrow;
                    } else {
                        oscurecer();

                        MsgBoxYesNo msg11 = new MsgBoxYesNo("La lectura no fue procesada. Por favor, intente nuevamente", true, false, false, Idiomas.Idioma.mensajeAceptar, 1);
                        if (msg11.ShowDialog().Value)
                            aclarar();
                        else
                            aclarar();
                    }
                }
                //reportes Z con errores por fecha
                else if (cbLecturaFecha.SelectedIndex == 0)
                {
                    tbLog2.Visibility = Visibility.Hidden;

                    //Reset del xmlTree 
                    xmlTree.ClearValue(TreeView.ItemsSourceProperty);

                    //Resetlabels
                    lblConsultaReporteZErroresFecha_Copy.Content = "Lista de Reportes Z generados para la fecha seleccionada: " + 0;
                    lblFechaReporteZErroresFechaAviso.Content = "";

                    if (!lecturaZFecha())
                    {
                        oscurecer();

                        MsgBoxYesNo msg11 = new MsgBoxYesNo(   
                            Idiomas.Idioma.mensaje11.ToString().Replace("\\n", "\n"),
                            true, false, false, Idiomas.Idioma.mensajeAceptar, 2
                            );
                        if (msg11.ShowDialog().Value)
                            aclarar();
                        else
                            aclarar();
                    }
                }

                
            }
            catch (Exception)
            {
                oscurecer();
                MsgBoxYesNo msg12 = new MsgBoxYesNo(
                    Idiomas.Idioma.mensaje12.ToString().Replace("\\n", "\n"),
                    true, false, false, Idiomas.Idioma.mensajeAceptar, 2
                    );
                if (msg12.ShowDialog().Value)
                    aclarar();
                else
                    aclarar();

            }
        }

        //ZpNum
        private void btnEnvCmdZNum_Click(object sender, RoutedEventArgs e)
        {
            lecturaZNumero();
        }

        #endregion PANEL LECTURA DE REPORTE Z


        #region PANEL DE CONFIGURACION
        /*
         * Click en botón de ENVIO configuracion URL
         */
        private void btnEnviarConfURL_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.Wait;
                Boolean writeReturn;
                Boolean writeReturnGPRS = false;
                // The address is built by joining the two fields with one '/', for example "host"
                // and "svc" give "host/svc". A trailing slash already in the server field ends up
                // doubled.
                string URLFull = tbServidor.Text + "/" + tbWebService.Text;
                string URLEnte = tbHostFrw.Text + "/" + tbServFrw.Text;

                int count = 0;

                switch (tHwZaltenix)
                {
                    case HW_Zaltenix.ETHERNET:
                        if (validaHostEnteConf())
                            count++;
                        if (validaHostActualizacionConf())
                            count++;
                        if (validaServicioActualizacionConf())
                            count++;
                        if (validaServicioEnteConf())
                            count++;
                        
                        // The cursor is restored before the count check, so the early return below
                        // leaves a normal cursor.
                        this.Cursor = Cursors.Arrow; //formato de cursor normal

                        if (count < 4)
                            return;

                        writeReturn = tZaltenix.conf_url_server(ref URLFull, ref URLEnte); //Procesa datos URL

                        //Comprueba si se procesó o no la lectura
                        if (writeReturn)
                        {
                            oscurecer();

                            MsgBoxYesNo msg15 = new MsgBoxYesNo(
                                Idiomas.Idioma.mensaje15.ToString().Replace("\\n", "\n"), true, false, false,
                                Idiomas.Idioma.mensajeAceptar, 3
                                );
                            if (msg15.ShowDialog().Value)
                                aclarar();
                            else
                                aclarar();
                        }
                        else
                        {
                            oscurecer();
                            MsgBoxYesNo msg16 = new MsgBoxYesNo(
                                Idiomas.Idioma.mensaje16.ToString().Replace("\\n", "\n"), true, false, false,
                                Idiomas.Idioma.mensajeAceptar, 1
                                );
                            if (msg16.ShowDialog().Value)
                            {
                                aclarar();
                                //Reseta color de la cortina panel de confirguración
                                botonConfiguracionOn_Click(this, null);
                            }
                            else
                            {
                                aclarar();
                                botonConfiguracionOn_Click(this, null);
                            }
                        }
                        break;


                    case HW_Zaltenix.GPRS:

                        if (validaHostEnteConf())
                            count++;
                        if (validaHostActualizacionConf())
                            count++;
                        if (validaServicioActualizacionConf())
                            count++;
                        if (validaServicioEnteConf())
                            count++;
                        if (validaAPNConf())
                            count++;

                        this.Cursor = Cursors.Arrow;

                        if (count < 5)
                            return;

                        tZaltenixInfo datos_gprs = new tZaltenixInfo();
                        datos_gprs.APN = tbApnAso.Text;
                        datos_gprs.UsuarioAPN = tbApnUserAso.Text;
                        datos_gprs.Password = tbApnPassAso.Password;


                        // Both writes are always attempted, even when the URL write fails. The
                        // four branches below report which of the two failed.
                        writeReturn = tZaltenix.conf_url_server(ref URLFull, ref URLEnte); //Procesa datos URL
                        writeReturnGPRS = tZaltenix.configurar_gprs(datos_gprs);

                        if ((writeReturn) && (writeReturnGPRS != false))
                        {
                            oscurecer();

                            MsgBoxYesNo msg15 = new MsgBoxYesNo(
                                Idiomas.Idioma.mensaje15.ToString().Replace("\\n", "\n"), true, false, false,
                                Idiomas.Idioma.mensajeAceptar, 3
                                );
                            if (msg15.ShowDialog().Value)
                                aclarar();
                            else
                                aclarar();
                        }
                        else if ((writeReturn) && (writeReturnGPRS == false))
                        {
                            oscurecer();
                            MsgBoxYesNo msg_errorGPRS = new MsgBoxYesNo(
                                ("Error. No se pudo ejecutar completamente el proceso." +
                                "\nConfiguración GPRS no completada.").Replace("\\n", "\n"),
                                true, false, false, Idiomas.Idioma.mensajeAceptar, 2
                                );
                            if (msg_errorGPRS.ShowDialog().Value)
                                aclarar();
                            else
                                aclarar();
                        }
                        else if ((!writeReturn) && (writeReturnGPRS != false))
                        {
                            oscurecer();
                            MsgBoxYesNo msg_errorComunication = new MsgBoxYesNo(
                                ("Error. No se pudo ejecutar completamente el proceso." +
                                "\nConfiguración de la Comunicación no completada.").Replace("\\n", "\n"),
                                true, false, false, Idiomas.Idioma.mensajeAceptar, 2
                                );
                            if (msg_errorComunication.ShowDialog().Value)
                                aclarar();
                            else
                                aclarar();
                        }
                        else
                        {
                            oscurecer();
                            MsgBoxYesNo msg16 = new MsgBoxYesNo(
                                Idiomas.Idioma.mensaje16.ToString().Replace("\\n", "\n"), true, false, false,
                                Idiomas.Idioma.mensajeAceptar, 1
                                );
                            if (msg16.ShowDialog().Value)
                            {
                                aclarar();
                                //Reseta color de la cortina panel de confirguración
                                botonConfiguracionOn_Click(this, null);
                            }
                            else
                            {
                                aclarar();
                                botonConfiguracionOn_Click(this, null);
                            }
                        }
                        break;

                    case HW_Zaltenix.WIFI:
                        if (validaHostEnteConf())
                            count++;
                        if (validaHostActualizacionConf())
                            count++;
                        if (validaServicioActualizacionConf())
                            count++;
                        if (validaServicioEnteConf())
                            count++;
                        this.Cursor = Cursors.Arrow;
                        if (count < 4)
                            return;

                        writeReturn = tZaltenix.conf_url_server(ref URLFull, ref URLEnte); //Procesa datos URL

                        if (writeReturn)
                        {
                            oscurecer();
                            MsgBoxYesNo msg15 = new MsgBoxYesNo(
                                Idiomas.Idioma.mensaje15.ToString().Replace("\\n", "\n"), true, false, false,
                                Idiomas.Idioma.mensajeAceptar, 3
                                );
                            if (msg15.ShowDialog().Value)
                                aclarar();
                            else
                                aclarar();
                        }
                        else
                        {
                            oscurecer();
                            MsgBoxYesNo msg16 = new MsgBoxYesNo(
                                Idiomas.Idioma.mensaje16.ToString().Replace("\\n", "\n"), true, false, false,
                                Idiomas.Idioma.mensajeAceptar, 1
                                );
                            if (msg16.ShowDialog().Value)
                            {
                                aclarar();
                                botonConfiguracionOn_Click(this, null);
                            }
                            else
                            {
                                aclarar();
                                botonConfiguracionOn_Click(this, null);
                            }
                        }
                        break;
                }
                this.Cursor = Cursors.Arrow;
            }
            catch (Exception)
            {
                oscurecer();
                MsgBoxYesNo msg17 = new MsgBoxYesNo(
                    "Error. No se pudo procesar su solicitud. Por favor, intente nuevamente.", true, false, false,
                    Idiomas.Idioma.mensajeAceptar, 2
                    );
                if (msg17.ShowDialog().Value)
                    aclarar();
                else
                    aclarar();
            }
        }


        /*
         * Click en un segmento de botones para limpiar campos de texto según
         * los campos configuración de la url
         */
        private void btnLimpiar1_Click(object sender, RoutedEventArgs e)
        {
            tbServidor.Text = "";
        }
        private void btnLimpiar2_Click(object sender, RoutedEventArgs e)
        {
            tbWebService.Text = "";
        }
        private void btnLimpiar3_Click(object sender, RoutedEventArgs e)
        {
            tbHostFrw.Text = "";
        }
        private void btnLimpiar4_Click(object sender, RoutedEventArgs e)
        {
            tbServFrw.Text = "";
        }
        #endregion PANEL DE CONFIGURACION

        #region BOTONES LIMPIAR

        /*
         * Click en el botón de LIMPIAR campos de texto
         * del panel panel de emparejamiento / ASOCIACIÓN
         */
        private void botonLimpiarCamposAsociacionTodos_Click(object sender, RoutedEventArgs e)
        {
            // The code passed selects the group to clear: 0 all, 1 technician, 2 equipment, 3
            // communication, 4 customer RIF.
            limpiarCamposTextoAsociacion(0);
        }
        private void botonLimpiarCamposAsociacionComunicacion_Click(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(3);
        }
        private void botonLimpiarCamposAsociacionEquipos_Click(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(2);
        }
        private void botonLimpiarCamposAsociacionTecnico_Click(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(1);
        }

        /*
         * Click en el botón de LIMPIAR campos de texto
         * del panel panel de actualizacion
         */
        private void botonLimpiaRifCliente_Click(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(4);
        }
        #endregion BOTONES LIMPIAR


        #region AYUDA
        /*
         * Click en el botón de CERRAR Panel de Ayuda
         */
        private void btnCerrarAyuda_Click(object sender, RoutedEventArgs e)
        {
            moverPanelAyuda();
        }
        #endregion AYUDA



        #region PANEL ACTUALIZACION DE DATOS CLIENTE
        #region VALIDAR RIF

        #region INVALIDAR BORDES
        /*
         * click on boton para validar RIF Cliente
         * cambia el color del borde si no es rif valido
         **/
        private void btnValidarRifCliente_Click(object sender, RoutedEventArgs e)
        {
            // The RIF must be one of J, G, V, E or P, then a hyphen, then exactly nine digits. For
            // example, "J-123456789" matches, while "J123456789" and "j-123456789" do not.
            if (tbRIF.Text.Length > 0 && System.Text.RegularExpressions.Regex.IsMatch(tbRIF.Text, "^[JGVEP][-][0-9]{9}$"))
            {
                // A valid RIF gets the thin gray border back; an invalid one gets a thicker dark
                // red border and takes focus.
                tbRIF.BorderBrush = (SolidColorBrush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbRIF.BorderThickness = new Thickness(1);
            }
            else
            {
                tbRIF.BorderBrush = Brushes.DarkRed;
                tbRIF.BorderThickness = new Thickness(2);
                tbRIF.Focus();
            }
        }
        #endregion

        #endregion

        /*
        * Click en el botón CERRAR  
        * Actualización del Cliente Final
        */
        private void btnCerrarActaulizacionDatosCliente_Click(object sender, RoutedEventArgs e)
        {
            contraerBordeActualizacionDatosCliente();//Cierra panel de actualizacion

            lblMensajeVCodigoSeguridadError.Content = "";
            lblMensajeVCodigoSeguridadError.Background = Brushes.Transparent;

            //Limpia campos.
            tb_razon_social.Text = "";

            //Deshabilita campos
            gestionCampos(false);
        }

        #region VALIDAR RIF
        /*
         * Click en el botón para validar RIF del cliente 
         */
        private void btnValidarRIF_Click(object sender, RoutedEventArgs e)
        {
            lblMensajeVCodigoSeguridadError.Content = "";
            lblMensajeVCodigoSeguridadError.Background = Brushes.Transparent;

            if (validaRifAct())
            {
                // The captcha code has to be filled in before any validation call is made.
                // Otherwise only mensaje19 is shown.
                if (!string.IsNullOrEmpty(tbxCodigoCaptcha.Text))
                {
                    contraerBordeVCodigoSeguridadAct();
                    //Valida el rif del cliente y 
                    try 
                    {
                        Unblock();// Habilita combobox
                        btnValidarRIF.IsEnabled = false;

                        // On a true result the fields are blocked again and the company name is
                        // cleared. On a false result analysis_Pag takes over.
                        if (Valid_Cod_seg())//VALIDAR CODIGO DE SEGURIDAD 
                        {
                            block();

                            // The company name field is emptied whenever the code check passes.
                            tb_razon_social.Clear();
                        }
                        else
                        {
                            analysis_Pag(); //REALIZAR EL ANALISIS EPLICITO
                        }
                    }
                    //manejador de excepcion para captura Wrong captcha cde
                    catch (WebException web_ex)
                    {
                        // Only WebException is caught here. Any other exception passes through the
                        // finally block and on to the caller. A ProtocolError with status 452
                        // shows mensaje17, and any other web failure shows mensaje18.
                        if (web_ex.Status == WebExceptionStatus.ProtocolError && ((HttpWebResponse)web_ex.Response).StatusCode == (HttpStatusCode)452)
                        {
                            expandirBordeVCodigoSeguridadAct(Idiomas.Idioma.mensaje17.ToString().Replace("\\n", "\n"));
                            block();

                            
                        }
                        else
                        {
                            expandirBordeVCodigoSeguridadAct(Idiomas.Idioma.mensaje18.ToString().Replace("\\n", "\n"));
                            block();
                        }
                        
                    }
                    finally
                    {
                        //Refresh captcha value
                        btnValidarRIF.IsEnabled = true;
                        tbxCodigoCaptcha.Text = string.Empty;
                        this.initCaptchaProcess();
                        tbxCodigoCaptcha.Clear();
                    }
                }
                else
                    expandirBordeVCodigoSeguridadAct(Idiomas.Idioma.mensaje19.ToString().Replace("\\n", "\n"));
            }
        }
        #endregion
        /*
         *Click on boton to refresh captcha wrong wrongCaptcha
         */
        private void btnCaptchaRefresh_Click(object sender, RoutedEventArgs e)
        {
            lblMensajeVCodigoSeguridadError.Content = "";
            lblMensajeVCodigoSeguridadError.Background = Brushes.Transparent;
            contraerBordeVCodigoSeguridadAct();//Cierra panel de campos invalidos
            this.initCaptchaProcess();//Inicializar Captcha
        }

        //actualiza los datos del cliente final en la configuracion
        private void btn_Atc_Click(object sender, RoutedEventArgs e)
        {
            this.Cursor = Cursors.Wait;

            // Clearing the flag first means a confirmation from an earlier association does not
            // count for this update.
            AsociacionConfirmada = false;
 
            lblMensajeVCodigoSeguridadError.Content = "";
            lblMensajeVCodigoSeguridadError.Background = Brushes.Transparent;

            int count = 0;

            #region BLOQUE IF REF. a ACTUALIZ. CLIENTE

            if (validaRifTecnicoAct())
                count++;
            if (validaUsuarioTecnicoAct())
                count++;
            if (validaClaveTecnicoAct())
                count++;

            if (validaRifAct())
                count++;
            if (validaRazonSocialAct())
                count++;
            if (validaNombresAct())
                count++;
            if (validaApellidosAct())
                count++;
            if (validaCorreoAct())
                count++;
            if (validaTelefonosAct())
                count++;
            if (validaDireccionAct())
                count++;
            if (validaEstadoVzlaAct())
                count++;

            #endregion

            // All eleven validators must pass. Each one runs regardless of the others, so every
            // invalid field is marked at once.
            if (count < 11) //Si hubo parámetros incorrectos, no se responde la solicitud.
            {
                this.Cursor = Cursors.Arrow;
                return;
            }

            //Oscurece activiad y despliega mensaje antes de actualiza datos del cliente
            oscurecer();
            MsgBoxYesNo msg = new MsgBoxYesNo(
                "LOS DATOS DEL CLIENTE FINAL SERÁN VERIFICADOS... " + "\n" +
                "RIF Ciente Final: " + tbRIF1.Text + "\n" +
                "Razón Social: " + tb_razon_social.Text + "\n" +
                "Dirección: " + tb_direccion_cliente.Text + "\n" +
                "Estado: " + cmbEstadosVzla.SelectionBoxItem.ToString() + "\n" +
                "Nombres y Apellidos: " + tb_nombres_cliente.Text + tb_apellidos_cliente.Text + "\n" +
                "Correo Electrónico: " + tb_correo_electronico.Text + "\n" +
                "Teléfonos:" + tb_telefonos_cliente.Text, true, false, false, Idiomas.Idioma.mensajeAceptar, 1
                );

            //ejecuta logica en funcion a las opciones del mensajebox
            if (msg.ShowDialog().Value) //Valida RIF en Servicio Web
            {
                aclarar();
                try
                {
                   //Muestra mensaje de procesando
                    canvasProcesando.Visibility = Visibility.Visible;

                    // Background worker es ejecutado asincronamente 
                    BackgroundWorker worker = new BackgroundWorker();
                    worker.WorkerReportsProgress = true;
                    worker.DoWork += actualizarCliente_worker_DoWork;
                    worker.RunWorkerCompleted += actualizarCliente_worker_RunWorkerCompleted;

                    //lista de datos que se le pasan al worker (metodo asincrono)
                    List<object> arguments = new List<object>();
                    arguments.Add(tbRIF1.Text);

                    arguments.Add(tb_razon_social.Text);
                    arguments.Add(tb_direccion_cliente.Text);
                    arguments.Add(tb_nombres_cliente.Text);

                    arguments.Add(tb_apellidos_cliente.Text);
                    arguments.Add(tb_telefonos_cliente.Text);
                    arguments.Add(tb_correo_electronico.Text);
                    arguments.Add(txtRifTecnico1.Text);

                    arguments.Add(txtUsuarioTecnico1.Text);
                    arguments.Add(txtPasswordTecnico1.Password);
                    arguments.Add(cmbEstadosVzla.SelectionBoxItem.ToString());
                    
                    // The cursor goes back to normal straight away. From here until the worker
                    // finishes, canvasProcesando is the only sign that work is in progress.
                    worker.RunWorkerAsync(arguments);
                    this.Cursor = Cursors.Arrow;
                }
                catch (Exception e2)
                {
                    
                    // A failure while setting up the worker is shown with the full exception text.
                    // A failure inside the worker never reaches this catch.
                    MessageBox.Show(e2.ToString(),"Error",MessageBoxButton.OK,MessageBoxImage.Error);
                }
            }
            else 
            {
                aclarar();
                this.Cursor = Cursors.Arrow;
            }
    }

        /*
         * Evento donde se llama al metodo actualizar cliente y a la validacion
         * de la respuesta en un thread
         * */
        private void actualizarCliente_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // If the argument is not a List<object>, 'as' yields null and the indexing below
            // throws outside the try. That failure then reaches the completed handler through
            // e.Error, not through e.Result.
            List<object> genericlist = e.Argument as List<object>;

            //extraemos los datos del cliente para enviar la peticion a WS
            string rif_cliente = (string)genericlist[0];
            string razon_social = (string)genericlist[1];
            // The state is appended to the address between pipes, for example "Calle 1" and "Lara"
            // become "Calle 1 |Lara|". The customer's address and state therefore travel to
            // SetFiscalInfo as one field.
            string direccion = (string)genericlist[2]+" |"+ (string)genericlist[10]+"|";
            string nombres = (string)genericlist[3];
            string apellidos = (string)genericlist[4];
            string telefonos = (string)genericlist[5];
            string correo = (string)genericlist[6];
            string rif_tecnico = (string)genericlist[7];
            string user_tecnico = (string)genericlist[8];
            string pass_tecnico = (string)genericlist[9];
            
            try
            {
                string data = null;
                if (Ambiente == "Produccion")
                { 
                    //PRODUCCION
                    data = WsClienteFinalProd.SetFiscalInfo(rif_cliente, razon_social, direccion, 
                        nombres, apellidos, telefonos, correo, rif_tecnico, user_tecnico, pass_tecnico);
                }
                else
                { 
                    //PRUEBAS
                    data = WsClienteFinalTest.SetFiscalInfo(rif_cliente, razon_social, direccion,
                          nombres, apellidos, telefonos, correo, rif_tecnico, user_tecnico, pass_tecnico);
                }
                // e.Result holds either the service's string reply or, from the catch below, the
                // Exception itself. The completed handler has to tell the two apart by type.
                // Catching here means a service failure does not arrive through e.Error.
                e.Result = data;
                
            }  
            catch (Exception ex)
            {
                e.Result = ex;
            }
        }
    }

    #endregion PANEL ACTUALIZACION DE DATOS CLIENTE
}
