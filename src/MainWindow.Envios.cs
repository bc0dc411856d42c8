/*
 * Handles the main window's button clicks that check form fields, send settings to the connected
 * device through tZaltenix, read data back from it, and call the client-data web service. Most
 * handlers set a wait cursor and run a group of validaXxx checks. Each passing check adds one to a
 * counter, and the handler goes on only if the counter reaches the total for the hardware type in
 * tHwZaltenix. Every MsgBoxYesNo dialog is preceded by oscurecer and followed by aclarar on both
 * answers. The Ambiente field picks the production or the test web service client. The client
 * update runs on a BackgroundWorker that reads a list built in btn_Atc_Click by position, so both
 * sides must use the same item order.
 */
using System;
using System.Net;
using System.Threading;
using System.ComponentModel;
using ZaltenixClasses;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Media.Effects;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using System.ServiceModel;

namespace WpfApp5
{
    /// <summary>
    /// Lógica de interacción para MainWindow.xaml
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        #region "Funciones de validación"

        
        //#######################Funciones para cerrar los avisos de las área Config. Equipos#######################//

        //función para cerrar el aviso de "El campo XX es requerido"
        private void cerrarAvisosValidaciones()
        {
            //--Área Comunicacion
            //  --HostEnte
            contraerBordeVHostEnteConf();

            //  --HostActualizacion
            contraerBordeVHostActualizacionConf();

            //  --ServicioActualizacion
            contraerBordeVServicioActualizacionConf();

            //  --ServicioEnte
            contraerBordeVServicioEnteConf();

            //  --Otros   
            contraerBordeVApnAso();
            // The APN user and APN password warnings are cleared together with the APN name, and
            // contraerBordeVApnAso2 is called as well, so both APN warning borders are reset.
            contraerBordeVApnUserAso();
            contraerBordeVApnPassAso();
            this.contraerBordeVApnAso2();
            //--Área Maquina fiscal
            //  --Número Z
            contraerBordeVNumeroZ();

            //--Área Asociación Tecnico
            //  --Rif Cliente
            contraerBordeVRifCliente();

            //  --Rif Técnico
            contraerBordeVRifTecnico();

            //  --Usuario Técnico
            contraerBordeVUsuarioTecnico();

            //  --Constraseña Técnico
            contraerBordeVClaveTecnico();

            //--Área Asociación Equipos
            //  --Serial Máquina Fiscal
            contraerBordeVSerialMaquina();

            //  --Serial Zaltenix
            contraerBordeVSerialZaltenix();

            //--Área Asociación Comunicación
            //--Host Ente
            contraerBordeVHostEnte();

            //--Host Actualización
            contraerBordeVHostActualizacion();

            //--Servicio Ente
            contraerBordeVServicioEnte();

            //--Servicio ActualizacionConf
            contraerBordeVServicioActualizacion();

            // The network name and network key warnings of the association area are cleared here,
            // apart from the numbered copies handled by name further down.
            this.contraerBordeVNombreRed();
            this.contraerBordeVClaveRed();
            //--Configuracion Puertos
            this.contraerBordeVPuertoConfProxyEth();
            // These seven calls reset the warnings of the Ethernet proxy and addressing fields:
            // port, proxy IP, key, user, network IP, subnet mask and gateway.
            this.contraerBordeVIPConfProxyEth();
            this.contraerBordeVClaveConfProxyEth();
            this.contraerBordeVUsuarioConfProxyEth();
            this.contraerBordeVIPRedConfProxyEth();
            this.contraerBordeVMascaraSubRedConfProxyEth();
            this.contraerBordeVIPPuertaEnlaceConfProxyEth();


            // These borders are passed to contraerBordeValidacion by element name as strings, not
            // through their own methods, so each string must match the name of its border.
            contraerBordeValidacion("bordeVNombreRed1");
            contraerBordeValidacion("bordeVClaveRed1");
            contraerBordeValidacion("bordeVUsuarioPag");
            contraerBordeValidacion("bordeVClaveUsuarioPag");
            contraerBordeValidacion("bordeVListarWifi");
            contraerBordeValidacion("bordeVListarWifi1");
        }
        #endregion


        #region "Funciones eventos"

        // Eventos boton cerrar puerto
        // Este evento se ejecuta al usar el botón cerrar puerto de la config. de equipos
        // indicado en el área de Estatus
        private void botonDesconectar_Click(object sender, RoutedEventArgs e)
        {
            // Warnings are cleared before the port is closed and the panels are collapsed, so
            // nothing from the closed session stays visible.
            cerrarAvisosValidaciones();
            this.Cursor = System.Windows.Input.Cursors.Wait;

            // The port is closed first, and then only the UI is tidied up. The panel closing below
            // does not depend on the device still answering.
            tZaltenix.cerrar_puerto();
            cerrarBordeTapa();
            // A panel counts as open only when its actual width equals the main grid's width. For
            // example, with gridPrincipal at 1200 wide, bordeAsociacion is closed only if it is
            // also 1200 wide, and a panel that is collapsed or part way through resizing is left
            // alone.
            if (bordeAsociacion.ActualWidth == gridPrincipal.ActualWidth)
            {
                this.cerrarBordeAsociacion();
            }
            if (bordeLectura.ActualWidth == gridPrincipal.ActualWidth)
            {
                this.cerrarBordeLectura();
            }
            if (bordeConfiguracion.ActualWidth == gridPrincipal.ActualWidth)
            {
                this.cerrarBordeConfiguracion();
            }
            // The client-data update panel opens vertically, so its height is compared with the
            // grid's height instead of its width.
            if (bordeActualizacionDatosCliente.ActualHeight == gridPrincipal.ActualHeight)
            {
                contraerBordeActualizacionDatosCliente();
            }
            this.Cursor = System.Windows.Input.Cursors.Arrow;

            // Stored Wi-Fi configuration data is emptied, so data read from the device that was
            // just disconnected is not offered again later.
            datosConfWifi.Clear();

            // Both association flags go back to false, so the association state of this device
            // does not carry over to the next one that is connected.
            AsociacionRegistrada = false;
            AsociacionConfirmada = false;
        }

        // este evento se ejecuta cuando se da click al botón ayuda
        //se contrae o aumenta el doble del ancho del panel
        private void botonAyuda_Click(object sender, RoutedEventArgs e)
        {
            // The help button has no logic of its own and passes straight to moverPanelAyuda.
            this.moverPanelAyuda();
        }

        //Este evento se ejecuta al dar click al botón IEsp,
        //en la zona de Estatus
        private void botonIEsp_Click(object sender, RoutedEventArgs e)
        {
            // Only the UI culture of the current thread (the UI thread) is changed to es-VE. Other
            // threads keep their own culture. AplicarIdioma is then called to refresh the window's
            // texts.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ES-VE");
            AplicarIdioma();
        }

        //----------------------------------------------------------EVENTOS LECTURA------------------------------------------------------------------
        //evento para actualizar puertos
        private void botonActualizarPuertos_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Port refresh is passed to ValidarPuertos with the argument 0.
            this.ValidarPuertos(0);
        }


        /////----------------------------------------------------------EVENTOS CONFIGURACIÓN-----------------------------------------------------------
        //Evento que ejecuta la Configuración General
        private void btnEnviarConfig_Click(object sender, RoutedEventArgs e)
        {
            // Sends the general association. The fields are checked for the current hardware type,
            // the client RIF is checked against the web service, the user confirms which equipment
            // is shown, and then iniciar_asociacion starts.
            this.Cursor = System.Windows.Input.Cursors.Wait;

            // Set to true only when every required field for a known hardware type passes. The web
            // service call further down runs only in that case.
            bool verificarValidacion = false;

            //Se limpia o libera las variables tipo textbox antes de ser usadas
            tb_razon_social.Text = "";

            // The security code error label is emptied and made transparent, so an error from an
            // earlier attempt is not shown during this one.
            lblMensajeVCodigoSeguridadError.Content = "";
            lblMensajeVCodigoSeguridadError.Background = System.Windows.Media.Brushes.Transparent;

            gestionCampos(false); //Inhabilitar los campos para que no puedan ser modificados

            // The association state is set to EN_ASOCIACION before any field is validated. The
            // early returns below do not change it back.
            tEstadoAsoc = MainWindow.EDO_ASOC.EN_ASOCIACION;

            // Counts passing validators. The required total is 10 for ETHERNET, 11 for GPRS and
            // LTE (the APN is added), and 12 for WIFI (network name and key are added). Every
            // validator is called even after one fails, so all failing fields show their warnings
            // at once. For example, a WIFI form where only the key is wrong reaches 11, which is
            // not 12, so the handler restores the cursor and returns.
            int cantidadCamposCorrectosEnvConf = 0;

            switch (tHwZaltenix)
            {
                // Ethernet needs only the technician, client, serial and communication fields. It
                // has no link-specific field.
                case MainWindow.HW_Zaltenix.ETHERNET:
                    if (validaRifTecnico() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaUsuarioTecnico() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaClaveTecnico() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaRif() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaSerialMaquinaF() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaSerialZaltenix() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaHostEnte() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaServicioEnte() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaHostActualizacion() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaServicioActualizacion() == true) { cantidadCamposCorrectosEnvConf++; }

                    //Si la cantidad de campos completados y validados no coincide con la cantidad de campos a llenar
                    //no se continúa con el proceso
                    if (cantidadCamposCorrectosEnvConf != 10)
                    {
                        this.Cursor = System.Windows.Input.Cursors.Arrow;
                        return;
                    }
                    else
                    {
                        verificarValidacion = true;
                        this.Cursor = System.Windows.Input.Cursors.Arrow;
                    }
                    break;
                // GPRS and LTE share one case, because both need the same APN check on top of the
                // common fields.
                case MainWindow.HW_Zaltenix.GPRS:
                case MainWindow.HW_Zaltenix.LTE:
                    if (validaRifTecnico() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaUsuarioTecnico() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaClaveTecnico() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaRif() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaSerialMaquinaF() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaSerialZaltenix() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaHostEnte() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaServicioEnte() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaHostActualizacion() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaServicioActualizacion() == true) { cantidadCamposCorrectosEnvConf++; }                  
                    if (validaAPN() == true) { cantidadCamposCorrectosEnvConf++; }
                    //Si la cantidad de campos completados y validados no coincide con la cantidad de campos a llenar
                    //no se continúa con el proceso
                    if (cantidadCamposCorrectosEnvConf != 11)
                    {
                        this.Cursor = System.Windows.Input.Cursors.Arrow;
                        return;
                    }else
                    {
                        verificarValidacion = true;
                        this.Cursor = System.Windows.Input.Cursors.Arrow;
                    }
                    break;
                // Wi-Fi adds the network name check (validaRedAso) and the network key check
                // (validaPassAso) to the common ten.
                case MainWindow.HW_Zaltenix.WIFI:
                    if (validaRifTecnico() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaUsuarioTecnico() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaClaveTecnico() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaRif() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaSerialMaquinaF() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaSerialZaltenix() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaHostEnte() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaServicioEnte() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaHostActualizacion() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaServicioActualizacion() == true) { cantidadCamposCorrectosEnvConf++; }
                    if (validaRedAso() == true) { cantidadCamposCorrectosEnvConf++;}
                    if (validaPassAso() == true) { cantidadCamposCorrectosEnvConf++;}

                    //Si la cantidad de campos completados y validados no coincide con la cantidad de campos a llenar
                    //no se continúa con el proceso
                    if (cantidadCamposCorrectosEnvConf != 12)
                    {
                        this.Cursor = System.Windows.Input.Cursors.Arrow;
                        return;
                    }
                    else
                    {
                        verificarValidacion = true;
                        this.Cursor = System.Windows.Input.Cursors.Arrow;
                    }
                    break;
                // An unrecognised hardware type shows mensaje4. verificarValidacion stays false,
                // so the else branch at the end then shows a second message, mensaje8, because the
                // type is neither GPRS nor WIFI.
                default:
                    oscurecer();
                    // Resource texts hold the two characters backslash and n, and Replace turns
                    // them into real line breaks before the dialog shows them.
                    MsgBoxYesNo alerta1 = new MsgBoxYesNo(Idiomas.Idioma.mensaje4.Replace("\\n", "\n"), true, false, false, Idiomas.Idioma.mensajeAceptar,2);
                    if (alerta1.ShowDialog() == true)
                    {
                        aclarar();
                    }else
                        aclarar();
                    break;
            }

            // The Tecnico object is built from the technician's RIF, user and password box before
            // the web service is called. The password is read from the PasswordBox Password
            // property.
            if (verificarValidacion == true)
            {
                //generar el objeto Tecnico con los datos de la asociacion
                infoTecnico = new Tecnico(txtRifTecnico.Text, txtUsuarioTecnico.Text, txtPasswordTecnico.Password);
                try
                {
                    this.Cursor = System.Windows.Input.Cursors.Wait;

                    // Ambiente must equal "Produccion" exactly to use the production client. Any
                    // other value, null included, sends the request to the test client.
                    string wsOpResult = null;
                    if (Ambiente == "Produccion")
                    {
                        wsOpResult = WsClienteFinalProd.GetRif(tbRIF.Text);
                    }
                    else
                    {
                        wsOpResult = WsClienteFinalTest.GetRif(tbRIF.Text);
                    }
                    // Double pipes are collapsed to single ones before splitting, so an empty
                    // field between delimiters does not shift the positions. For example,
                    // "1||ok|x" becomes "1|ok|x" and splits into "1", "ok" and "x".
                    string[] wsOpResultParse = wsOpResult.Replace("||", "|").Split('|');
                    
                    // A first field of "1" means the client's RIF was verified. Any other value
                    // sends the flow to the error message taken from the third field and to the
                    // client-data update.
                    if (wsOpResultParse[0] == "1")
                    {
                        oscurecer();

                        //Mostrar muestra de XXX XXX (modelo) que se identifica con el serial
                        string marcaModelo = Mostrar_MarcayModelo();
                        // When the device has reported no hardware model, the text "No
                        // Identificado" is used, so the confirmation dialog never shows an empty
                        // model.
                        string modeloHw = "";
                        if (!String.IsNullOrEmpty(tSV.ModeloHw))
                        {
                            modeloHw = tSV.ModeloHw;
                        }
                        else
                        {
                            modeloHw = "No Identificado";
                        }

                        // Mostrar_MarcayModelo returns "Desconocido Desconocido" when the brand
                        // and model cannot be resolved from the serial. That value stops the
                        // association before any confirmation is offered.
                        if (marcaModelo != "Desconocido Desconocido")
                        {
                            MsgBoxYesNo alerta2 = new MsgBoxYesNo("DATOS DEL CLIENTE FINAL VERIFICADOS !!!" + "\n" +
                                "Usted va a Asociar los siguientes equipos:" + "\n" +
                                "MÁQUINA FISCAL: " + marcaModelo + "\n" +
                                "Serial " + tbSerialPrinter.Text + "\n"+
                                "DISP. DE TRANSMISIÓN: " + modeloHw +
                                "  -- Serial " + tbSerialZaltenix.Text,
                                true, false, true, "Continuar...", 3);
                            // iniciar_asociacion runs only when the user answers the confirmation
                            // dialog with true. Any other result just lifts the dim overlay.
                            if (alerta2.ShowDialog() == true)
                            {
                                aclarar();
                                iniciar_asociacion();
                            }
                            else
                                aclarar();
                        }
                        else
                        {
                            // When the fiscal machine is unknown, the printer serial is cleared
                            // only if the dialog returns true. In both cases focus goes back to
                            // the serial box, so the user can type it again.
                            MsgBoxYesNo alerta2 = new MsgBoxYesNo("MÁQUINA FISCAL DESCONOCIDA: No es posible continuar con el proceso. ",
                                true, false, false, "Aceptar...", 2);
                            if (alerta2.ShowDialog() == true)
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
                    }else
                    {
                        oscurecer();
                        // The third field of the service reply holds the message text. Escaped
                        // carriage returns and newlines in it become real ones before it is shown.
                        MsgBoxYesNo alerta2 = new MsgBoxYesNo(wsOpResultParse[2].Replace("\\r", "\r").Replace("\\n", "\n") + "\nSE REQUIERE UNA ACTUALIZACIÓN DE DATOS", true, false, false, "Continuar", 2);
                        if (alerta2.ShowDialog() == true)
                        {
                            aclarar();
                        }
                        else
                            aclarar();
                        // actualizacionDatosCliente runs whichever way the dialog is closed, so a
                        // client the service rejects always goes on to the data update panel.
                        this.actualizacionDatosCliente();
                    }
                }
                catch (EndpointNotFoundException)
                {
                    // EndpointNotFoundException is caught before the general Exception, because C#
                    // rejects a narrower catch placed after a broader one. An unreachable service
                    // therefore gets its own connection error message.
                    oscurecer();
                    MsgBoxYesNo alerta2 = new MsgBoxYesNo(WpfApp5.Idiomas.Idioma.mensajeErrorConexion.Replace("\\n", "\n"), true, false, false, WpfApp5.Idiomas.Idioma.mensajeAceptar, 2);
                    if (alerta2.ShowDialog() == true)
                    {
                        aclarar();
                    }else
                        aclarar();
                }
                catch (Exception)
                {
                    // Any other failure lands here, including a reply with fewer than three fields
                    // when the third one is read. A generic retry message is shown.
                    oscurecer();
                    MsgBoxYesNo alerta2 = new MsgBoxYesNo("Error. No se pudo procesar su solicitud. Por favor, intente nuevamente.", true, false, false, WpfApp5.Idiomas.Idioma.mensajeAceptar, 2);
                    if (alerta2.ShowDialog() == true)
                    {
                        aclarar();
                    }
                    else
                        aclarar();
                }
            }else
            {
                if (tHwZaltenix == MainWindow.HW_Zaltenix.GPRS)
                {
                    oscurecer();
                    MsgBoxYesNo alerta2 = new MsgBoxYesNo(WpfApp5.Idiomas.Idioma.mensaje6.Replace("\\n", "\n"), true, false, false, WpfApp5.Idiomas.Idioma.mensajeAceptar, 1);
                    if (alerta2.ShowDialog() == true)
                    {
                        aclarar();
                    }else
                        aclarar();
                }else
                {
                    if (tHwZaltenix == MainWindow.HW_Zaltenix.WIFI)
                    {
                        oscurecer();
                        MsgBoxYesNo alerta2 = new MsgBoxYesNo(WpfApp5.Idiomas.Idioma.mensaje7.Replace("\\n", "\n"), true, false, false, WpfApp5.Idiomas.Idioma.mensajeAceptar, 1);
                        alerta2.ShowDialog();
                        if (alerta2.ShowDialog() == true)
                        {
                            aclarar();
                        }else
                            aclarar();
                    }else
                    {
                        oscurecer();
                        MsgBoxYesNo alerta2 = new MsgBoxYesNo(WpfApp5.Idiomas.Idioma.mensaje8.Replace("\\n", "\n"), true, false, false, WpfApp5.Idiomas.Idioma.mensajeAceptar, 2);
                        if (alerta2.ShowDialog() == true)
                        {
                            aclarar();
                        }
                        else
                            aclarar();
                    }
                }
            }
        }


        //-------------------------------------------------BOTONES DE OPERACIONES DE LECTURA--------------------------------------------------
        //Eventos que ejecutan los botones de operaciones de lectura
        //Evento del botón de lectura Z por fecha
        private void btnEnvZFecha_Click(object sender, RoutedEventArgs e)
        {
            // Runs a date-based read. Selector index 1 lists device errors for the date, index 0
            // lists the Z reports for that date, and any other index does nothing.
            this.Cursor = System.Windows.Input.Cursors.Wait;
            // The text log is emptied before each query, so results from different dates are not
            // mixed.
            tbLog2.Text = ""; //limpiar el campo de lista de campos en ConsultaReporteZFechas

            // Reading cbFechaIni.SelectedDate.Value with no date selected throws
            // InvalidOperationException. That lands in the catch below and shows mensaje12.
            try
            {
                List<string> cabeceras = new List<string>();
                if (cbLecturaFecha.SelectedIndex == 1) //Si la operacion seleccionada es Estatus de Memoria OMAC
                {
                    tbLog2.Visibility = System.Windows.Visibility.Visible; //oculta controles de la consulta por fecha
              
                    string ano, mes, dia;
                    string [] fecha;
                    DateTime fechaConsulta = cbFechaIni.SelectedDate.Value.Date;
                    // The date is written as day/month/year whatever the machine's culture, so
                    // "dia" takes the day, "mes" the month and "ano" the last two digits of the
                    // year.
                    string[] fechaCons = fechaConsulta.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture).Split('/');
                    // Positions 0, 1 and 2 come from the dd/MM/yyyy pattern fixed above, so they
                    // hold day, month and four-digit year.
                    dia = fechaCons[0];
                    mes = fechaCons[1];
                    ano = fechaCons[2].Substring(2, 2);
                    // obtener_errores therefore receives year, month and day, two digits each.
                    fecha = new string[] { ano, mes, dia };
           
                    // obtener_errores fills cabeceras through ref. A true result means the read
                    // was processed, and then an empty list is shown as no errors.
                    if (tZaltenix.obtener_errores(fecha, ref cabeceras) == true)
                    {
                        if (cabeceras.Count > 0)
                        {
                            tbLog2.AppendText("\r\n***Errores del Disp. de Transmisión***\r\n");
                            foreach (string cadena in cabeceras)
                            {
                                tbLog2.AppendText("\r\n" + cadena);
                            }
                        }
                        else
                        {
                            tbLog2.AppendText("\r\n***Sin Errores***\r\n");
                        }
                        // The cursor goes back to the arrow only on this successful path. The
                        // other paths end in a dialog.
                        this.Cursor = System.Windows.Input.Cursors.Arrow;
                    }
                    else
                    {
                        oscurecer();
                        MsgBoxYesNo alerta2 = new MsgBoxYesNo("La lectura no fue procesada. Por favor, intente nuevamente", true, false, false, Idiomas.Idioma.mensajeAceptar, 1);
                        if (alerta2.ShowDialog() == true)
                        {
                            aclarar();
                        }
                        else
                            aclarar();
                    }

                }else
                {
                    if (cbLecturaFecha.SelectedIndex == 0)
                    {
                        // Index 0 hides the text log, because Z reports by date are shown in the
                        // xmlTree2 tree instead.
                        tbLog2.Visibility = System.Windows.Visibility.Hidden; //muestra controles de la consulta por fecha
                        // The old ItemsSource is removed and the count label is set back to 0
                        // before lecturaZFecha runs. A failed read therefore leaves no results
                        // from an earlier date on screen.
                        xmlTree2.ClearValue(ItemsControl.ItemsSourceProperty);
                        lblConsultaReporteZErroresFecha_Copy.Content = "Lista de Reportes Z generados para la fecha seleccionada: 0";
                        lblFechaReporteZErroresFechaAviso.Content = "";
                        // lecturaZFecha returns false when the read fails, and mensaje11 is then
                        // shown.
                        if (lecturaZFecha() == false)
                        {
                            oscurecer();
                            MsgBoxYesNo alerta2 = new MsgBoxYesNo(WpfApp5.Idiomas.Idioma.mensaje11.Replace("\\n", "\n"), true, false, false, WpfApp5.Idiomas.Idioma.mensajeAceptar, 2);
                            if (alerta2.ShowDialog() == true)
                            {
                                aclarar();
                            }
                            else
                                aclarar();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception in either branch, including a missing date, is reported with
                // mensaje12.
                oscurecer();
                MsgBoxYesNo alerta2 = new MsgBoxYesNo(WpfApp5.Idiomas.Idioma.mensaje12.Replace("\\n", "\n"), true, false, false, WpfApp5.Idiomas.Idioma.mensajeAceptar, 2);
                if (alerta2.ShowDialog() == true)
                {
                    aclarar();
                }else
                    aclarar();
            }
        }

        //Evento que recupera el reporte Z por número de Z
        private void btnEnvCmdZNum_Click(object sender, RoutedEventArgs e)
        {
            // Reading by Z number is passed entirely to lecturaZNumero.
            this.lecturaZNumero();
        }

        //Evento que ejecuta la Configuración URL
        private void btnEnviarConfURL_Click(object sender, RoutedEventArgs e)
        {
            // Sends the server and firmware URLs to the device, and for GPRS also the APN
            // settings. Each URL is built by joining a host and a service with a slash. For
            // example, host "srv" and service "ws" give "srv/ws".
            int cantidadCamposCorrectosEnvConf = 0;
            try
            {
                this.Cursor = System.Windows.Input.Cursors.Wait;

                string urlServer = tbServidor.Text + "/" + tbWebService.Text;
                string urlFirmware = tbHostFrw.Text + "/" + tbServFrw.Text;

                // configurado_gprs starts as false and is set only in the GPRS case, where it is
                // checked together with the URL result.
                bool configurado_url;
                bool configurado_gprs = false;

                // The switch has cases for ETHERNET, GPRS and WIFI only. Any other tHwZaltenix
                // value, LTE included, sends nothing and only restores the cursor.
                switch (tHwZaltenix)
                {
                    // Ethernet needs the four host and service fields, giving a total of 4.
                    case MainWindow.HW_Zaltenix.ETHERNET:
                        if (validaHostEnteConf() == true)
                        {
                            cantidadCamposCorrectosEnvConf++;
                        }
                        if (validaHostActualizacionConf() == true)
                        {
                            cantidadCamposCorrectosEnvConf++;
                        }
                        if (validaServicioActualizacionConf() == true)
                        {
                            cantidadCamposCorrectosEnvConf++;
                        }
                        if (validaServicioEnteConf() == true)
                        {
                            cantidadCamposCorrectosEnvConf++;
                        }
                        // The cursor is restored before the count is checked, so it is already the
                        // arrow when the case breaks out early.
                        this.Cursor = System.Windows.Input.Cursors.Arrow;

                        //Si la cantidad de campos completados y validados no coincide con la cantidad de campos a llenar
                        //no se continúa con el proceso
                        if (cantidadCamposCorrectosEnvConf != 4)
                        {
                            // Leaving the switch here skips the device call with no dialog. The
                            // validators' own warnings are what tell the user what failed.
                            break; //break del Switch para que no ejecute los procedimientos consiguientes
                        }

                        // Both URLs are passed by ref, so conf_url_server may change them. These
                        // locals are not read again in this handler.
                        configurado_url = tZaltenix.conf_url_server(ref urlServer, ref urlFirmware);
                        if (configurado_url)
                        {
                            oscurecer();
                            var alerta2 = new MsgBoxYesNo(WpfApp5.Idiomas.Idioma.mensaje15.Replace("\\n", "\n"), true, false, false, WpfApp5.Idiomas.Idioma.mensajeAceptar, 3);
                            if (alerta2.ShowDialog() == true)
                            {
                                aclarar();
                            }else
                                aclarar();
                        }
                        else
                        {
                            oscurecer();
                            var alerta2 = new MsgBoxYesNo(WpfApp5.Idiomas.Idioma.mensaje16.Replace("\\n", "\n"), true, false, false, WpfApp5.Idiomas.Idioma.mensajeAceptar, 1);
                            if (alerta2.ShowDialog() == true)
                            {
                                aclarar(); 
                                // After a failed send, the configuration button's handler is
                                // called directly with a null event argument, whichever way the
                                // dialog is closed.
                                this.botonConfiguracionOn_Click(this, null);
                            }
                            else
                            {
                                aclarar();this.botonConfiguracionOn_Click(this, null);
                            }
                        }
                        break;
                    // GPRS adds the APN check to the four host and service checks, giving a total
                    // of 5.
                    case MainWindow.HW_Zaltenix.GPRS:
                        if (validaHostEnteConf() == true)
                        {
                            cantidadCamposCorrectosEnvConf++;
                        }
                        if (validaHostActualizacionConf() == true)
                        {
                            cantidadCamposCorrectosEnvConf++;
                        }
                        if (validaServicioActualizacionConf() == true)
                        {
                            cantidadCamposCorrectosEnvConf++;
                        }
                        if (validaServicioEnteConf() == true)
                        {
                            cantidadCamposCorrectosEnvConf++;
                        }
                        if (validaAPNConf() == true)
                        {
                            cantidadCamposCorrectosEnvConf++;
                        }
                        this.Cursor = System.Windows.Input.Cursors.Arrow;

                        //Si la cantidad de campos completados y validados no coincide con la cantidad de campos a llenar
                        //no se continúa con el proceso
                        if (cantidadCamposCorrectosEnvConf != 5)
                        {
                            break; //break del Switch para que no ejecute los procedimientos consiguientes
                        }

                        // The APN name, APN user and APN password are copied from the association
                        // area's APN fields into a new tZaltenixInfo, which is then passed to
                        // configurar_gprs.
                        tZaltenixInfo config_gprs = new tZaltenixInfo();
                        config_gprs.APN = tbApnAso.Text;
                        config_gprs.UsuarioAPN = tbApnUserAso.Text;
                        config_gprs.Password = tbApnPassAso.Password;
                        
                        // The URLs are configured first and the GPRS settings second. The GPRS
                        // call runs even when the URL call fails, so the result can be any of the
                        // four combinations handled below.
                        configurado_url = tZaltenix.conf_url_server(ref urlServer, ref urlFirmware);

                        configurado_gprs = tZaltenix.configurar_gprs(config_gprs);


                        // Both succeeded gives mensaje15. URL only gives a message that GPRS was
                        // not completed. GPRS only gives a message that communication was not
                        // completed. Both failed gives mensaje16 and reopens configuration.
                        if (configurado_url && configurado_gprs != false)
                        {
                            oscurecer();
                            var alerta2 = new MsgBoxYesNo(WpfApp5.Idiomas.Idioma.mensaje15.Replace("\\n", "\n"), true, false, false, WpfApp5.Idiomas.Idioma.mensajeAceptar, 3);
                            if (alerta2.ShowDialog() == true)
                            {
                                aclarar();
                            }else
                                aclarar();
                        }
                        else if(configurado_url && !configurado_gprs)
                        {
                            // The URL settings were applied but the GPRS settings were not.
                            oscurecer();
                            var alerta2 = new MsgBoxYesNo("Error. No se pudo ejecutar completamente el proceso.\nConfiguración GPRS no completada.".Replace("\\n", "\n"), true, false, false, WpfApp5.Idiomas.Idioma.mensajeAceptar, 2);
                            if (alerta2.ShowDialog() == true)
                            {
                                aclarar();
                            }else
                                aclarar();
                        }else if (!configurado_url && configurado_gprs != false)
                        {
                            // The GPRS settings were applied but the URL settings were not.
                            oscurecer();
                            var alerta2 = new MsgBoxYesNo("Error. No se pudo ejecutar completamente el proceso.\nConfiguración de la Comunicación no completada.".Replace("\\n", "\n"), true, false, false, WpfApp5.Idiomas.Idioma.mensajeAceptar, 2);
                            if (alerta2.ShowDialog() == true)
                            {
                                aclarar();
                            }
                            else
                                aclarar();
                        }
                        else
                        {
                            // Neither call succeeded. This is handled like the single-call failure
                            // in the other cases: mensaje16, then the configuration handler is
                            // called again.
                            oscurecer();
                            var alerta2 = new MsgBoxYesNo(WpfApp5.Idiomas.Idioma.mensaje16.Replace("\\n", "\n"), true, false, false, WpfApp5.Idiomas.Idioma.mensajeAceptar, 1);
                            if (alerta2.ShowDialog() == true)
                            {
                                aclarar();
                                this.botonConfiguracionOn_Click(this, null);
                            }
                            else
                            {
                                aclarar();this.botonConfiguracionOn_Click(this, null);
                            }
                        }
                        break;
                    // Wi-Fi checks the same four fields as Ethernet and sends only the URLs. No
                    // network settings are sent from this handler.
                    case MainWindow.HW_Zaltenix.WIFI:
                        if (validaHostEnteConf() == true)
                        {
                            cantidadCamposCorrectosEnvConf++;
                        }
                        if (validaHostActualizacionConf() == true)
                        {
                            cantidadCamposCorrectosEnvConf++;
                        }
                        if (validaServicioActualizacionConf() == true)
                        {
                            cantidadCamposCorrectosEnvConf++;
                        }
                        if (validaServicioEnteConf() == true)
                        {
                            cantidadCamposCorrectosEnvConf++;
                        }
                        this.Cursor = System.Windows.Input.Cursors.Arrow;

                        //Si la cantidad de campos completados y validados no coincide con la cantidad de campos a llenar
                        //no se continúa con el proceso
                        if (cantidadCamposCorrectosEnvConf != 4)
                        {
                            break; //break del Switch para que no ejecute los procedimientos consiguientes
                        }

                        // As in the other cases, the URL pair goes to conf_url_server and its
                        // boolean alone decides between mensaje15 and mensaje16.
                        configurado_url = tZaltenix.conf_url_server(ref urlServer, ref urlFirmware);
                        if (configurado_url)
                        {
                            oscurecer();
                            var alerta2 = new MsgBoxYesNo(WpfApp5.Idiomas.Idioma.mensaje15.Replace("\\n", "\n"), true, false, false, WpfApp5.Idiomas.Idioma.mensajeAceptar, 3);
                            if (alerta2.ShowDialog() == true)
                            {
                                aclarar();
                            }else
                                aclarar();
                        }
                        else
                        {
                            oscurecer();
                            var alerta2 = new MsgBoxYesNo(WpfApp5.Idiomas.Idioma.mensaje16.Replace("\\n", "\n"), true, false, false, WpfApp5.Idiomas.Idioma.mensajeAceptar, 1);
                            if (alerta2.ShowDialog() == true)
                            {
                                aclarar();
                                this.botonConfiguracionOn_Click(this, null);
                            }
                            else
                            {
                                aclarar();this.botonConfiguracionOn_Click(this, null);
                            }
                        }
                        break;
                }

                // Restores the cursor after whichever case ran, including values the switch does
                // not handle.
                this.Cursor = System.Windows.Input.Cursors.Arrow; 
            }
            catch (Exception)
            {
                // An exception from validation or from a device call shows a generic retry
                // message.
                oscurecer();
                var alerta2 = new MsgBoxYesNo("Error. No se pudo procesar su solicitud. Por favor, intente nuevamente.", true, false, false, WpfApp5.Idiomas.Idioma.mensajeAceptar, 2);
                if (alerta2.ShowDialog() == true)
                {
                    aclarar();
                }
                else
                    aclarar();
            }
        }


        /// <summary>
        /// Each of these three buttons empties one URL part: the web service, the firmware host or
        /// the firmware service.
        /// </summary>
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

        //Este evento se ejecuta cuando se da click en botón limpiar campos de Asociación de Técnico del panel asociación
        private void botonLimpiarCamposAsociacionTecnico_Click(object sender, RoutedEventArgs e)
        {
            // The number passed to limpiarCamposTextoAsociacion picks the group of fields to
            // empty. 1 to 4 are used by the four buttons below.
            limpiarCamposTextoAsociacion(1);
        }

        //Este evento se ejecuta cuando se da click en botón limpiar campos de Asociación de Equipos del panel asociación
        private void botonLimpiarCamposAsociacionEquipos_Click(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(2);
        }

        //Este evento se ejecuta cuando se da click en botón limpiar campos de Asociación de Comunicación del panel asociación
        private void botonLimpiarCamposAsociacionComunicacion_Click(object sender, RoutedEventArgs e)
        {
            limpiarCamposTextoAsociacion(3);
        }

        //Este evento se ejecuta cuando se da click en limpiar campo de Asociación de Rif Cliente en  el módulo de TECH
        private void botonLimpiaRifCliente_Click(object sender, RoutedEventArgs e)
        { 
            limpiarCamposTextoAsociacion(4); 
        }


        //Borde Actualizacion de Datos del Cliente
        private void btnCerrarActaulizacionDatosCliente_Click(object sender, RoutedEventArgs e)
        {
            // Closing the update panel resets the same items btnEnviarConfig resets at its start:
            // the security code error label, the legal name box and field editing.
            contraerBordeActualizacionDatosCliente();
            lblMensajeVCodigoSeguridadError.Content = "";
            lblMensajeVCodigoSeguridadError.Background = System.Windows.Media.Brushes.Transparent;
            tb_razon_social.Text = "";
            gestionCampos(false); //Inhabilitar los campos para que no puedan ser modificados
        }

        /// <summary>
        /// Checks the client-data form, shows a summary for confirmation, and sends the update on a
        /// background thread, so the window stays responsive while the web service is called.
        /// </summary>
        private void btn_Atc_Click(object sender, RoutedEventArgs e)
        {
            this.Cursor = System.Windows.Input.Cursors.Wait;
            // Association confirmation is cleared before validation, so an earlier confirmation is
            // not kept while the client data is being changed.
            AsociacionConfirmada = false;
            lblMensajeVCodigoSeguridadError.Content = "";
            lblMensajeVCodigoSeguridadError.Background = System.Windows.Media.Brushes.Transparent;

            // Eleven validators must all pass: the three technician fields, RIF, legal name, first
            // names, last names, email, phones, address and state. Each one runs even if an
            // earlier one failed, so every warning is shown.
            int CntCamposCorrectosEnvConf = 0;
            if (validaRifTecnicoAct() == true) { CntCamposCorrectosEnvConf++; }
            if (validaUsuarioTecnicoAct() == true) { CntCamposCorrectosEnvConf++; }
            if (validaClaveTecnicoAct() == true) { CntCamposCorrectosEnvConf++; }
            if (validaRifAct() == true) { CntCamposCorrectosEnvConf++; }
            if (validaRazonSocialAct() == true) { CntCamposCorrectosEnvConf++; }
            if (validaNombresAct() == true) { CntCamposCorrectosEnvConf++; }
            if (validaApellidosAct() == true) { CntCamposCorrectosEnvConf++; }
            if (validaCorreoAct() == true) { CntCamposCorrectosEnvConf++; }
            if (validaTelefonosAct() == true) { CntCamposCorrectosEnvConf++; }
            if (validaDireccionAct() == true) { CntCamposCorrectosEnvConf++; }
            if (validaEstadoVzlaAct() == true) { CntCamposCorrectosEnvConf++; }
            // When the count falls short, only the cursor is restored. The validators' warnings
            // explain what failed.
            if (CntCamposCorrectosEnvConf != 11)
            {
                this.Cursor = System.Windows.Input.Cursors.Arrow;
            }
            else
            {
                // The summary dialog shows the values exactly as typed. The state comes from the
                // combo box's SelectionBoxItem text.
                oscurecer();

                var alerta1 = new MsgBoxYesNo("LOS DATOS DEL CLIENTE FINAL SERÁN VERIFICADOS... " + "\n" +
                    "RIF Ciente Final: " + tbRIF1.Text + "\nRazón Social: " + tb_razon_social.Text +
                    "\nDirección: " + tb_direccion_cliente.Text + "\nEstado: " + cmbEstadosVzla.SelectionBoxItem.ToString() + 
                    "\nNombres y Apellidos: " + tb_nombres_cliente.Text + tb_apellidos_cliente.Text + 
                    "\nCorreo Electrónico: " + tb_correo_electronico.Text + "\nTeléfonos:" + tb_telefonos_cliente.Text,
                    true, false, false, WpfApp5.Idiomas.Idioma.mensajeAceptar,1);
                // The update is sent only when the summary dialog returns true. Any other result
                // lifts the overlay and restores the cursor.
                if (alerta1.ShowDialog() == true)
                {
                    aclarar();
                    try
                    {
                        // The processing canvas is shown before the worker starts. Hiding it is
                        // left to the code that runs after the worker finishes.
                        canvasProcesando.Visibility = Visibility.Visible;
                        // DoWork runs on a pool thread, and RunWorkerCompleted is raised back
                        // through the synchronization context captured when the worker started,
                        // here the UI thread.
                        BackgroundWorker worker = new BackgroundWorker();
                        worker.WorkerReportsProgress = true;
                        worker.DoWork += new DoWorkEventHandler(actualizarCliente_worker_DoWork);
                        worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(actualizarCliente_worker_RunWorkerCompleted);

                        // The control values are read into this list on the UI thread, because WPF
                        // controls throw when they are read from another thread. Positions: 0 RIF,
                        // 1 legal name, 2 address, 3 first names, 4 last names, 5 phones, 6 email,
                        // 7 technician RIF, 8 technician user, 9 technician password, 10 state.
                        // DoWork reads these same positions.
                        List<Object> DatosTec = new List<Object>();
                        DatosTec.Add(tbRIF1.Text);
                        DatosTec.Add(tb_razon_social.Text);
                        DatosTec.Add(tb_direccion_cliente.Text);
                        DatosTec.Add(tb_nombres_cliente.Text);
                        DatosTec.Add(tb_apellidos_cliente.Text);
                        DatosTec.Add(tb_telefonos_cliente.Text);
                        DatosTec.Add(tb_correo_electronico.Text);
                        DatosTec.Add(txtRifTecnico1.Text); //Datos de asociación por si se va a llamar a asociación desde aquí
                        DatosTec.Add(txtUsuarioTecnico1.Text); //Datos de asociación por si se va a llamar a asociación desde aquí
                        DatosTec.Add(txtPasswordTecnico1.Password); //Datos de asociación por si se va a llamar a asociación desde aquí
                        DatosTec.Add(cmbEstadosVzla.SelectionBoxItem.ToString()); //Datos de asociación por si se va a llamar a asociación desde aquí
                        // The list is passed as the worker's argument, and DoWork receives it as
                        // e.Argument.
                        worker.RunWorkerAsync(DatosTec);
                     
                        // The cursor goes back to the arrow as soon as the worker starts, not when
                        // the update finishes.
                        this.Cursor = System.Windows.Input.Cursors.Arrow;
                    }
                    catch (Exception ex)
                    {
                        // Only failures while setting up or starting the worker are caught here.
                        // Failures inside DoWork are handled by DoWork itself.
                        System.Windows.MessageBox.Show(ex.ToString(), "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                else
                {
                    aclarar();
                    this.Cursor = System.Windows.Input.Cursors.Arrow;
                }
            }
        }
        /// <summary>
        /// Runs on the worker thread. It unpacks the positional list and calls SetFiscalInfo on the
        /// service chosen by Ambiente. The reply string or the caught exception goes into e.Result
        /// for the completion handler.
        /// </summary>
        private void actualizarCliente_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // An argument that is not a List<object> becomes null, and data[0] then throws outside
            // the try. BackgroundWorker passes that exception to RunWorkerCompleted as Error.
            List<object> data = e.Argument as List<object>;
            string rif = (string)data[0];
            string razon_social = (string)data[1];
            // The state is added to the address between pipes, after a space. For example, address
            // "Av. Principal" and state "Miranda" give "Av. Principal |Miranda|".
            string direccion_fiscal = (string)data[2] + " |" + (string)data[10] + "|";
            /*Se envia el estado con Pipes que son esas barras horizontales, porque si viene con un guion ("-")es como si efectivamente
              estuviera mandando una resta al WS*/
            string nombres = (string)data[3];
            // Positions 3 to 6 hold the contact data, in the order btn_Atc_Click added them.
            string apellidos = (string)data[4];
            string telefonos = (string)data[5];
            string correo_electronico = (string)data[6];
            // Positions 7 to 9 hold the technician's credentials. SetFiscalInfo receives them
            // after the client data.
            string rif_op = (string)data[7]; //Datos de asociación por si se va a llamar a asociación desde aquí
            string usuario_op = (string)data[8]; //Datos de asociación por si se va a llamar a asociación desde aquí
            string password_op = (string)data[9]; //Datos de asociación por si se va a llamar a asociación desde aquí
            // Service failures are caught here and not allowed to escape DoWork, so they arrive in
            // e.Result, not in the completion handler's Error property.
            try
            {
                string wsOpResult = null;
                // The same "Produccion" test as the verification call decides the client, so the
                // update and the earlier RIF check go to the same environment.
                if (Ambiente == "Produccion")
                {
                    wsOpResult = WsClienteFinalProd.SetFiscalInfo(rif, razon_social, direccion_fiscal, nombres, apellidos,
                        telefonos, correo_electronico, rif_op, usuario_op, password_op);
                }
                else
                {
                    wsOpResult = WsClienteFinalTest.SetFiscalInfo(rif, razon_social, direccion_fiscal, nombres, apellidos,
                        telefonos, correo_electronico, rif_op, usuario_op, password_op);
                }
                // On success e.Result holds the raw reply string. The completion handler must
                // parse it itself.
                e.Result = wsOpResult;
            }
            catch (Exception ex)
            {
                // Since the exception is stored as the result, the completion handler has to check
                // whether e.Result is an Exception or a string before it uses it.
                e.Result = ex;
            }
        }

        #endregion

        
    }
}
