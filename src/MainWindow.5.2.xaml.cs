using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using ZaltenixClasses;
using WpfApp5.Properties;
using WpfApp5.Idiomas;
using System.Windows.Documents;
using System.Windows.Interop;

namespace WpfApp5
{
    /// <summary>
    /// Lógica de interacción para MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Runs one device query in the background and writes its result to tbLog. The values of
        /// opc differ from the codes the worker uses: 0 becomes 1 (status), 3 becomes 2
        /// (configuration), 2 becomes 3 (errors), 1 becomes 4 (diagnostics), 4 becomes 5 (date), 5
        /// becomes 7 (upload window), and 2000 and 7000 stay the same. Any other value starts no
        /// worker.
        /// </summary>
        private void lecturaConsultasVariasDirecto(int opc){
            if (System.Convert.ToBoolean(validarPuertoEstado()[0]) == true)
            {
                canvasProcesando.Visibility = Visibility.Visible;
                this.Cursor = System.Windows.Input.Cursors.Wait;
                // The log is cleared before each query, so it only ever shows the result of the
                // latest request.
                tbLog.Document.Blocks.Clear();
                // This catch only sees failures that happen while the worker is being built and
                // started on the UI thread. Anything thrown by the device calls inside DoWork does
                // not reach this catch. It shows up in RunWorkerCompleted instead.
                try
                {
                    var b = new tZaltenixEstado();
                    var pr = new tZaltenixInfo();
                    var b4 = new List<string>();
                    var listTemp = new List<object>();
                    // Every request list keeps the worker code in slot 1 and its payload in slots
                    // 0, 2, 3, and so on. DoWork and RunWorkerCompleted cast by these exact
                    // positions, so a slot added or moved here must be changed in both handlers
                    // too.
                    switch (opc)
                    {
                        case 0://Lectura estado
                            // Each request gets its own BackgroundWorker, but all of them share
                            // the same two handlers, which choose what to do from the code in slot
                            // 1. Because the worker is started from the UI thread,
                            // RunWorkerCompleted runs back on that thread and is allowed to write
                            // to tbLog.
                            BackgroundWorker bgWorkerPrueba = new BackgroundWorker();
                            bgWorkerPrueba.DoWork += new DoWorkEventHandler(bgWorkerlecturaEstado_DoWork);
                            bgWorkerPrueba.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerlecturaEstado_RunWorkerCompleted);
                            listTemp.Clear();
                            listTemp.Add(b);
                            listTemp.Add(1);
                            bgWorkerPrueba.RunWorkerAsync(listTemp);
                            break;
                        case 3://Lectura Conf
                            var b2 = new List<string>();
                            BackgroundWorker bgWorkerPrueba6 = new BackgroundWorker();
                            bgWorkerPrueba6.DoWork += new DoWorkEventHandler(bgWorkerlecturaEstado_DoWork);
                            bgWorkerPrueba6.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerlecturaEstado_RunWorkerCompleted);
                            listTemp.Clear();
                            listTemp.Add(pr);
                            listTemp.Add(2);
                            listTemp.Add(b2);
                            bgWorkerPrueba6.RunWorkerAsync(listTemp);
                            break;
                        case 2://Lect Errores
                            BackgroundWorker bgWorkerPrueba3 = new BackgroundWorker();
                            bgWorkerPrueba3.DoWork += new DoWorkEventHandler(bgWorkerlecturaEstado_DoWork);
                            bgWorkerPrueba3.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerlecturaEstado_RunWorkerCompleted);
                            listTemp.Clear();
                            listTemp.Add(b4);
                            listTemp.Add(3);
                            bgWorkerPrueba3.RunWorkerAsync(listTemp);
                            break;
                        case 1://Lect Diagnotico
                            // The device call fills this array in place. Only entries 1 to 5 are
                            // printed later, so it needs at least 6 slots.
                            var ra = new string[20];
                            BackgroundWorker bgWorkerPrueba4 = new BackgroundWorker();
                            bgWorkerPrueba4.DoWork += new DoWorkEventHandler(bgWorkerlecturaEstado_DoWork);
                            bgWorkerPrueba4.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerlecturaEstado_RunWorkerCompleted);
                            listTemp.Clear();
                            listTemp.Add(ra);
                            listTemp.Add(4);
                            bgWorkerPrueba4.RunWorkerAsync(listTemp);
                            break;
                        case 4://Lect Fecha
                            var datetime = "";
                            var datedate = "";
                            BackgroundWorker bgWorkerPrueba7 = new BackgroundWorker();
                            bgWorkerPrueba7.DoWork += new DoWorkEventHandler(bgWorkerlecturaEstado_DoWork);
                            bgWorkerPrueba7.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerlecturaEstado_RunWorkerCompleted);
                            listTemp.Clear();
                            // The date strings go in slot 0 and slot 2, around the code in slot 1.
                            // DoWork reads them back from those same slots.
                            listTemp.Add(datetime);
                            listTemp.Add(5);
                            listTemp.Add(datedate);
                            bgWorkerPrueba7.RunWorkerAsync(listTemp);
                            break;
                        case 5:
                            var starttime = "";
                            var endtime = "";
                            BackgroundWorker bgWorkerPrueba9 = new BackgroundWorker();
                            bgWorkerPrueba9.DoWork += new DoWorkEventHandler(bgWorkerlecturaEstado_DoWork);
                            bgWorkerPrueba9.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerlecturaEstado_RunWorkerCompleted);
                            listTemp.Clear();
                            listTemp.Add(starttime);
                            listTemp.Add(7);
                            listTemp.Add(endtime);
                            bgWorkerPrueba9.RunWorkerAsync(listTemp);
                            break;
                        case 2000: //Info de Red
                            var infoWifiSolaList = new List<string>();
                            var infoNetState = "";
                            var infoRouterApp = "";
                            var infoMac = new List<string>();
                            var infoIP = new List<string>();
                            BackgroundWorker bgWorkerRed = new BackgroundWorker();
                            bgWorkerRed.DoWork += new DoWorkEventHandler(bgWorkerlecturaEstado_DoWork);
                            bgWorkerRed.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerlecturaEstado_RunWorkerCompleted);
                            listTemp.Clear();
                            listTemp.Add(infoWifiSolaList);
                            // Slot layout for network info: 0 is the WiFi profile list, 1 is the
                            // code, 2 and 3 are the two strings filled by leer_user_pag_WIFI, 4 is
                            // the MAC list and 5 is the IP list.
                            listTemp.Add(2000);
                            listTemp.Add(infoRouterApp);
                            listTemp.Add(infoNetState);
                            listTemp.Add(infoMac);
                            listTemp.Add(infoIP);
                            bgWorkerRed.RunWorkerAsync(listTemp);
                            break;
                        case 7000: //Info de Red (de forma individual)
                            var infoWIFIList = new List<string>();
                            BackgroundWorker bgWorkerConfiguracionRED = new BackgroundWorker();
                            bgWorkerConfiguracionRED.DoWork += new DoWorkEventHandler(bgWorkerlecturaEstado_DoWork);
                            bgWorkerConfiguracionRED.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerlecturaEstado_RunWorkerCompleted);
                            listTemp.Clear();
                            listTemp.Add(infoWIFIList);
                            listTemp.Add(7000);
                            bgWorkerConfiguracionRED.RunWorkerAsync(listTemp);
                            break;
                    }
                }
                catch (Exception)
                {
                    oscurecer();
                    MsgBoxYesNo aj = new MsgBoxYesNo("Error. No ha sido posible completar su solicitud.Intente nuevamente.",
                        true, false, false, Idioma.mensajeAceptar, 2);
                    if (aj.ShowDialog().Value == true)
                        aclarar();
                    else
                        aclarar();
                    aclarar();
                }
            }
            else
            {
                // When the port is not connected, no query runs. The user can try to open the
                // port, but the requested query is not started again from this method on any path.
                oscurecer();
                MsgBoxYesNo ak = new MsgBoxYesNo(Idioma.mensaje16.ToString().Replace("\\n", "\n"), true, true, false, "Si", 2);
                if (ak.ShowDialog().Value == true)
                {
                    if (abrirPuerto())
                    {
                        aclarar();
                        this.botonDesconectar_Click(this, null);
                    }
                    else
                    {
                        MsgBoxYesNo al = new MsgBoxYesNo(Idioma.mensaje16.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                        if (al.ShowDialog().Value == true)
                        {
                            aclarar();
                            this.botonDesconectar_Click(this, null);
                        }
                    }
                }
                else
                {
                    MsgBoxYesNo al = new MsgBoxYesNo(Idioma.mensaje16.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                    if (al.ShowDialog().Value == true)
                    {
                        aclarar();
                        this.botonDesconectar_Click(this, null);
                    }
                    else
                    {
                        aclarar();
                        this.botonDesconectar_Click(this, null);
                    }
                }
                this.Cursor = System.Windows.Input.Cursors.Arrow;
            }
        }

        /// <summary>
        /// Runs on a pool thread and must not touch UI elements. Each device call works on a local
        /// copy taken from the request list, and the result list is rebuilt with the same slot
        /// layout, so slot 1 still holds the code for RunWorkerCompleted.
        /// </summary>
        private void bgWorkerlecturaEstado_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> p = e.Argument as List<object>;
            var list = new List<object>();
            switch ((int)p[1])
            {
                case 1:
                    var estado = (tZaltenixEstado)p[0];
                    tZaltenix.obtener_estado(ref estado, modeloDP);
                    list.Add(estado);
                    list.Add(p[1]);
                    e.Result = list;
                    break;
                case 2:
                    var info = (tZaltenixInfo)p[0];
                    var infoWIFIList = (List<string>)p[2];
                    tZaltenix.obtener_configuracion(ref info);
                    list.Add(info);
                    list.Add(p[1]);
                    list.Add(infoWIFIList);
                    e.Result = list;
                    break;
                case 3:
                    var raB = (List<string>)p[0];
                    tZaltenix.obtener_errores(ref raB);
                    list.Add(raB);
                    list.Add(p[1]);
                    e.Result = list;
                    break;
                case 4:
                    var ra = (string[])p[0];
                    tZaltenix.obtener_diagnostico(ref ra);
                    list.Add(ra);
                    list.Add(p[1]);
                    e.Result = list;
                    break;
                case 5:
                    // Strings cannot be changed in place, so any value get_fecha produces comes
                    // back only through these ref locals. That is why the locals are placed into a
                    // new result list instead of returning p.
                    var datetime = (string)p[0];
                    var datedate = (string)p[2];
                    tZaltenix.get_fecha(ref datetime, ref datedate);
                    list.Add(datetime);
                    list.Add(p[1]);
                    list.Add(datedate);
                    e.Result = list;
                    break;
                case 7:
                    var get_starttime = (string)p[0];
                    var get_endtime = (string)p[2];
                    tZaltenix.get_hora_upload(ref get_starttime, ref get_endtime);
                    list.Add(get_starttime);
                    list.Add(p[1]);
                    list.Add(get_endtime);
                    e.Result = list;
                    break;
                case 2000://Info de Red
                    var infoWifiSolaList = (List<string>)p[0];
                    var infoMac = (List<string>)p[4];
                    var infoIP = (List<string>)p[5];
                    var routerAppl = (string)p[2];
                    var networkState = (string)p[3];
                    tZaltenix.obtener_info_wifi_sola(ref infoWifiSolaList);
                    tZaltenix.obtener_info_mac_sola(ref infoMac);
                    tZaltenix.obtener_info_ip_sola(ref infoIP);
                    tZaltenix.leer_user_pag_WIFI(ref routerAppl, ref networkState);
                    list.Add(infoWifiSolaList);
                    list.Add(p[1]);
                    list.Add(routerAppl);
                    list.Add(networkState);
                    list.Add(infoMac);
                    list.Add(infoIP);
                    e.Result = list;
                    break;
                case 7000: //Info de Red WIFI
                    var infoWiFiList = (List<string>)p[0];
                    tZaltenix.obtener_info_wifi_sola(ref infoWiFiList);
                    list.Add(infoWiFiList);
                    list.Add(p[1]);
                    e.Result = list;
                    break;
            }
        }
        

        /// <summary>
        /// Runs on the UI thread after DoWork finishes. Each case writes a header paragraph and
        /// then appends the detail lines below it, reading the payload from the same slots DoWork
        /// filled.
        /// </summary>
        private void bgWorkerlecturaEstado_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var p = e.Result as List<object>;
            

            switch ((int)p[1])
            {
                case 1:
                    var estado = (tZaltenixEstado)p[0];
                    // The colour and weight set here are replaced by dark red and bold before this
                    // handler returns, so the header is shown that way.
                    var run = new Run("\r\n"+ " *** " + "INFORMACION DEL ESTADO ACTUAL DEL DISP. DE TRANSMISIÓN" + " ***" + "\r\n")
                    {
                        Foreground = new SolidColorBrush(Colors.DarkBlue),
                        FontWeight = FontWeights.Normal
                    };
                    // The header block has to be added before the AppendText calls so the detail
                    // lines that follow come after it in the document.
                    var paragraph = new Paragraph(run);
                    tbLog.Document.Blocks.Add(paragraph);
                    tbLog.AppendText(" _____________________________________________________________________ ");
                    tbLog.AppendText("\r\n Modo del Disp. de Transmisión: " + estado.ModoZaltenix);
                    tbLog.AppendText("\r\n Fecha del Disp. de Transmisión: " + estado.FechaZaltenix);
                    tbLog.AppendText("\r\n Hora del Disp. de Transmisión: " + estado.HoraZaltenix);
                    tbLog.AppendText("\r\n Ultimo Z Enviado: " + estado.UltimoZEnv);
                    tbLog.AppendText("\r\n Ultima Conexión SCFEL: " + estado.UltimaConSiTax);
                    tbLog.AppendText("\r\n Ultima Conexión Fabrica: " + estado.UltimaConSFab);
                    tbLog.AppendText("\r\n Actualización Pendiente: " + (estado.PendingUpdate ? "Si" : "No"));
                    tbLog.AppendText("\r\n Número de Int. Tecnicas: " + estado.NumIntTec);
                    if (!string.IsNullOrEmpty(estado.EstadoZaltenix))
                    {
                        if (estado.EstadoZaltenix == "AP")
                            tbLog.AppendText("\r\n Modo: Punto de Acceso");
                        else
                            tbLog.AppendText("\r\n Modo: Estación / Cliente");
                    }
                    run.Foreground = new SolidColorBrush(Colors.DarkRed);
                    run.FontWeight = FontWeights.Bold;
                    break;
                case 2:
                    var info = (tZaltenixInfo)p[0];
                    var infoWifiConf = (List<string>)p[2];
                    var run2 = new Run("\r\n" + " *** " + "DATOS DE CONFIGURACION DEL DISP. DE TRANSMISIÓN" + " ***" + "\r\n")
                    {
                        Foreground = new SolidColorBrush(Colors.DarkBlue),
                        FontWeight = FontWeights.Normal
                    };
                    var paragraph2 = new Paragraph(run2);
                    tbLog.Document.Blocks.Add(paragraph2);
                    tbLog.AppendText(" _____________________________________________________________ ");
                    tbLog.AppendText("\r\n Serial Del Disp. de Transmisión: " + info.SerialZaltenix);
                    tbLog.AppendText("\r\n MAC: " + info.MAC);
                    tbLog.AppendText("\r\n Serial Máquina Fiscal Asociada: " + info.SerialImpresora);
                    tbLog.AppendText("\r\n ID Fiscal: " + info.ID_Fiscal);
                    tbLog.AppendText("\r\n Host SCFEL: " + info.HostItax);
                    tbLog.AppendText("\r\n Servicio SCFEL: " + info.ServicioItax);
                    tbLog.AppendText("\r\n Host BRANEVIO: " + info.HostFabrica);
                    tbLog.AppendText("\r\n Servicio BRANEVIO: " + info.ServicioFwUp);
                    tbLog.AppendText("\r\n Version FW: " + info.Version);
                    run2.Foreground = new SolidColorBrush(Colors.DarkRed);
                    run2.FontWeight = FontWeights.Bold;
                    break;
                case 3:
                    var raBC = (List<string>)p[0];
                    var run3 = new Run("\r\n" + " *** " + "ULTIMOS ERRORES" + " ***" + "\r\n")
                    {
                        Foreground = new SolidColorBrush(Colors.DarkBlue),
                        FontWeight = FontWeights.Normal
                    };
                    var paragraph3 = new Paragraph(run3);
                    tbLog.Document.Blocks.Add(paragraph3);
                    tbLog.AppendText(" ___________________________________ ");
                    // Slot 0 of the error list is the error count and must be numeric, because
                    // Convert.ToInt16 throws on anything else. The error entries themselves start
                    // at index 1.
                    tbLog.AppendText("\r\n Número de Errores: " + Convert.ToInt16(raBC[0]));
                    var ra2 = new string[raBC.Count];
                    if (raBC.Count > 0)
                    {
                        // Index 0 of ra2 is never filled, so its slots line up with the positions
                        // in raBC.
                        for (int r = 1; r < raBC.Count; r++)
                        {
                            ra2[r] = erroresZaltenix(raBC[r]);
                            // Entries shorter than four characters are still passed through
                            // erroresZaltenix but are not printed.
                            if (raBC[r].Length >= 4)
                            {
                                tbLog.AppendText("\r\n Error: " + ra2[r]);
                            }
                        }
                    }
                    run3.Foreground = new SolidColorBrush(Colors.DarkRed);
                    run3.FontWeight = FontWeights.Bold;
                    break;
                case 4:
                    var raD = (string[])p[0];

                    var run4 = new Run("\r\n" + " *** " + "DIAGNOSTICO DEL HARDWARE" + " ***" + "\r\n")
                    {
                        Foreground = new SolidColorBrush(Colors.DarkBlue),
                        FontWeight = FontWeights.Normal
                    };
                    var paragraph4 = new Paragraph(run4);
                    tbLog.Document.Blocks.Add(paragraph4);
                    tbLog.AppendText(" ____________________________________________ ");
                    // Diagnostic fields are read by fixed index from 1 to 5. Index 0 is not shown.
                    tbLog.AppendText("\r\nEstado de la Memoria de Backup: " + raD[1]);
                    tbLog.AppendText("\r\nEspacio Disponible en la M.Backup: " + raD[2]);
                    tbLog.AppendText("\r\nEstado de la Memoria de Trabajo: " + raD[3]);
                    tbLog.AppendText("\r\nModelo de Hardware: " + raD[4]);
                    tbLog.AppendText("\r\nEstado de la Interfaz: " + raD[5]);
                    run4.Foreground = new SolidColorBrush(Colors.DarkRed);
                    run4.FontWeight = FontWeights.Bold;
                    break;
                case 5:
                    var raM = (string)p[0];
                    var raD2 = (string)p[2];

                    var run5 = new Run("\r\n" + " *** " + "FECHA Y HORA DEL DISP. DE TRANSMISIÓN" + " ***" + "\r\n")
                    {
                        Foreground = new SolidColorBrush(Colors.DarkBlue),
                        FontWeight = FontWeights.Normal
                    };
                    var paragraph5 = new Paragraph(run5);
                    tbLog.Document.Blocks.Add(paragraph5);
                    tbLog.AppendText(" _______________________________________________________ ");
                    // Each Insert counts the separator already added, so the second one goes at
                    // index 5. For example, "123456" becomes "12/3456" and then "12/34/56". The
                    // string needs at least four characters, or Insert throws
                    // ArgumentOutOfRangeException.
                    raD2 = raD2.Insert(2, "/");
                    raD2 = raD2.Insert(5, "/");
                    // Same two-step insert for the time: "101530" becomes "10:1530" and then
                    // "10:15:30".
                    raM = raM.Insert(2, ":");
                    raM = raM.Insert(5, ":");
                    tbLog.AppendText("\r\n");
                    tbLog.AppendText("\r\nFecha: " + raD2);
                    tbLog.AppendText("\r\n");
                    tbLog.AppendText("\r\nHora: " + raM);

                    run5.Foreground = new SolidColorBrush(Colors.DarkRed);
                    run5.FontWeight = FontWeights.Bold;
                    break;
                case 7:
                    var time = (string)p[0];
                    var time2 = (string)p[2];
                    var run6 = new Run("\r\n" + " *** " + "CONFIGURACIÓN DE EXTRACCIONES" + " ***" + "\r\n")
                    {
                        Foreground = new SolidColorBrush(Colors.DarkBlue),
                        FontWeight = FontWeights.Normal
                    };
                    var paragraph6 = new Paragraph(run6);
                    tbLog.Document.Blocks.Add(paragraph6);
                    tbLog.AppendText(" _______________________________________________ ");
                    // Both upload-window times get the same treatment, for example "083000"
                    // becomes "08:30:00". Each one needs at least four characters.
                    time = time.Insert(2, ":");
                    time = time.Insert(5, ":");
                    time2 = time2.Insert(2, ":");
                    time2 = time2.Insert(5, ":");
                    tbLog.AppendText("\r\n");
                    tbLog.AppendText("\r\nHora de Inicio: " + time);
                    tbLog.AppendText("\r\n");
                    tbLog.AppendText("\r\nHora Fin: " + time2);
                    run6.Foreground = new SolidColorBrush(Colors.DarkRed);
                    run6.FontWeight = FontWeights.Bold;
                    break;
                case 2000://Info de Red
                    var infoWifiSolaList = (List<string>)p[0];
                    var infoMac = (List<string>)p[4];
                    var infoIP = (List<string>)p[5];
                    var run7 = new Run("\r\n" + "    *** " + "INFORMACIÓN DE CONFIGURACIÓN DE LA RED" + " *** " + "\r\n")
                    {
                        Foreground = new SolidColorBrush(Colors.DarkBlue),
                        FontWeight = FontWeights.Normal
                    };
                    var paragraph7 = new Paragraph(run7);
                    tbLog.Document.Blocks.Add(paragraph7);
                    var ssid = "";
                    var seguridad = "";
                    var conexion = "";
                    var nivelSenal = "";
                    var MAC = "";
                    tbLog.AppendText("_______________________________________________________ ");
                    tbLog.AppendText("\r\n *** Información de la Red WIFI ***");
                    if(infoWifiSolaList.Count()>0){
                        // The WiFi list is flat, with four fields per profile: SSID, security
                        // code, connection state and signal value. Profile 0 (main) uses indexes 0
                        // to 3 and profile 1 (backup) uses 4 to 7, so a non-empty list must hold
                        // at least 8 entries.
                        for (int i = 0; i < 2; i++)
                        {
                            switch (i)
                            {
                                case 0: ssid = " PRINCIPAL"; break;
                                case 1: ssid = " RESPALDO"; break;
                                default: ssid = "No Definido"; break;
                            }
                            tbLog.AppendText("\r\n Perfil:" + ssid);
                            // Both an empty SSID and "ND" are shown as not defined.
                            switch (infoWifiSolaList[4 * i])
                            {
                                case "":
                                    ssid = " No Definido";
                                    break;
                                case "ND":
                                    ssid = " No Definido";
                                    break;
                                default:
                                    ssid = infoWifiSolaList[4 * i].ToString();
                                    break;
                            }
                            tbLog.AppendText("\r\n SSID: " + ssid);
                            // The security code is compared as text, and any value outside "0" to
                            // "6" is shown as not defined.
                            switch (infoWifiSolaList[4 * i + 1])
                            {
                                case "0": seguridad = "ABIERTA"; break;
                                case "1": seguridad = "WEP"; break;
                                case "2": seguridad = "WEP SHARED"; break;
                                case "3": seguridad = "WAP/WAP2"; break;
                                case "4": seguridad = "WPS PBC"; break;
                                case "5": seguridad = "WPS PIN"; break;
                                case "6": seguridad = "WPA ENTERPRISE"; break;
                                default: seguridad = "No Definida"; break;
                            }
                            tbLog.AppendText("\r\n Tipo de Seguridad: " + seguridad);
                            // The match is case-sensitive. "C" and "c" are two different connected
                            // states, and any other value, including lowercase "d", is shown as
                            // not defined.
                            switch (infoWifiSolaList[4 * i + 2])
                            {
                                case "C": conexion = "CONECTADO CON INTERNET"; break;
                                case "D": conexion = "DESCONECTADO"; break;
                                case "c": conexion = "CONECTADO"; break;
                                default: conexion = "No Definido"; break;
                            }
                            tbLog.AppendText("\r\n Estado de Conexión: " + conexion);
                            // The signal value is only looked at for the two connected states.
                            // Otherwise it is reported as no signal, whatever the value is.
                            if (infoWifiSolaList[4 * i + 2] == "C" || infoWifiSolaList[4 * i + 2] == "c")
                            {
                                nivelSenal = SignalLvl(infoWifiSolaList[4 * i + 3]);
                                
                            }
                            else
                            {
                                nivelSenal = "Sin señal";
                            }
                            tbLog.AppendText("\r\n Nivel de la Señal de la Red: " + nivelSenal);
                        }
                    }
                    else
                    {
                        tbLog.AppendText("\r\n Se ha producido un error al realizar la Lectura.\r\n Por favor, asegurese de haber completado el proceso de configuración de su red WIFI a través de la sección de Configuración.\r\n Una vez realizada la configuración indicada, intente nuevamente.");
                    }
                    tbLog.AppendText("\r\n\r\n *** Información de la MAC del Dispositivo ***");
                    if (infoMac.Count() > 0)
                    {
                        tbLog.AppendText("\r\n Número de MAC: " + infoMac[0]);
                    }
                    tbLog.AppendText("\r\n\r\n *** Información de Configuración de la Red ***");
                    if (infoIP.Count() > 0)
                    {
                        // The IP list is read in a fixed order: type, address, mask, gateway and
                        // DNS. A non-empty list needs all five entries.
                        tbLog.AppendText("\r\n Tipo de IP: " + infoIP[0]);
                        tbLog.AppendText("\r\n Dirección IP: " + infoIP[1]);
                        tbLog.AppendText("\r\n Máscara de la Sub-Red: " + infoIP[2]);
                        tbLog.AppendText("\r\n IP de la Puerta de Enlace: " + infoIP[3]);
                        tbLog.AppendText("\r\n IP del Servidor DNS: " + infoIP[4]);
                    }
                    else
                    {
                        tbLog.AppendText("\r\n Sin Resultados...");
                    }
                    tbLog.AppendText("\r\n\r\n *** Información de Usuario y Contraseña de la Página Web ***");
                    if (p[2] != null && p[2] != null)
                    {
                        // Slot 2 is printed as the user and slot 3 as the password. They are the
                        // strings that leer_user_pag_WIFI filled, in the order DoWork placed them.
                        tbLog.AppendText("\r\n Usuario: " + p[2]?.ToString());
                        tbLog.AppendText("\r\n Contraseña: " + p[3]?.ToString()+ "\r\n");
                    }
                    else
                    {
                        tbLog.AppendText("\r\n Sin Resultados...");
                    }
                    run7.Foreground = new SolidColorBrush(Colors.DarkRed);
                    run7.FontWeight = FontWeights.Bold;
                    break;
                case 7000: //Info de Red WIFI Individual
                    var infoWifiList = (List<string>)p[0];
                    // For the individual WiFi read, any non-empty profile list counts as a
                    // successful configuration.
                    if (infoWifiList.Count() > 0)
                    {
                        oscurecer();
                        MsgBoxYesNo(Idioma.MensajeConfiguracionRedExitosa.ToString().Replace("\\n", "\n"), true, false, false, "Aceptar...", 3);
                        if (respuestaVentanaInfo == true)
                            aclarar();
                        else
                            aclarar();
                    }
                    else
                    {
                        MsgBoxYesNo(Idioma.errorConfWifiNoCompletada.ToString().Replace("\\n", "\n") + "Por favor, intente nuevamente.",
                            true, false, false, "Aceptar...", 2);
                        if (respuestaVentanaInfo == true)
                            aclarar();
                        else
                            aclarar();
                    }
                    break;
                case 6://Wifi
                    break;
            }
            aclarar();
        }

        /// <summary>
        /// Turns a signal value given as text into a quality label. The sign is ignored, so "-55"
        /// and "55" both become 55 and are shown as "Buena". Text that is empty, null or not a
        /// number returns "Sin señal".
        /// </summary>
        string SignalLvl(string dato)
        {
            try
            {
                // Defino la variable que va a ser un valor numérico entero y tenga
                // el mismo valor que la variable "dato".
                Int32 SignalLvl = Int32.Parse(dato);
                // El nivel de señal siempre viene en negativo así que necesito
                // transformarlo a positivo.
                SignalLvl = Math.Abs(SignalLvl);
                //Evalúo el nivel de la señal.                
                if (SignalLvl == 0)
                {
                    // A value of zero is treated as no signal, not as the strongest signal.
                    return "Sin señal";
                }
                else
                {
                    // The bands after Abs are 1 to 50 for excellent, 51 to 60 for good and 61 to
                    // 70 for low. Everything above 70 is very weak, for example "-85".
                    if (SignalLvl > 0 && SignalLvl <= 50)
                    {
                        return "Excelente";
                    }
                    else
                    {
                        if (SignalLvl > 50 && SignalLvl <= 60)
                        {
                            return "Buena";
                        }
                        else
                        {
                            if (SignalLvl > 60 && SignalLvl <= 70)
                            {
                                return "Baja";
                            }
                            else
                            {
                                return "Muy débil";
                            }
                        }
                    }
                }
            }
            catch
            {
                // This also catches the OverflowException that Math.Abs throws for "-2147483648",
                // which parses as Int32.MinValue but has no positive Int32 counterpart.
                return "Sin señal";
            }

        }
    }
}
