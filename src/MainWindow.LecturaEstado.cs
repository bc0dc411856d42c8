/*
 * Runs device reads in a background worker and writes the results into the tbLog rich text box.
 * The caller passes a List<Object> in which index 0 is the value to fill, index 1 is a boxed int
 * request code, and higher indices carry extra inputs. bgWorkerlecturaEstado_DoWork runs the
 * tZaltenix read that matches the code and builds a result list that keeps the code at index 1.
 * bgWorkerlecturaEstado_RunWorkerCompleted switches on that same code and reads the list back by
 * the same indices, so the two switches must stay in step. A failed read ends in a message box and
 * aclarar instead of log output.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using WpfApp5.Idiomas;
using Xceed.Wpf.Toolkit;
using ZaltenixClasses;
using System.IO.Ports;

namespace WpfApp5
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region [Métodos_de_Lectura]

        /// <summary>
        /// Touches no controls. It only calls tZaltenix and packs what it reads into e.Result, and
        /// all tbLog output happens later in bgWorkerlecturaEstado_RunWorkerCompleted. Each case
        /// copies argumentos[1] to retorno[1] because the completed handler picks its branch from
        /// that slot.
        /// </summary>
        private void bgWorkerlecturaEstado_DoWork(object sender, DoWorkEventArgs e)
        {

            // The "as" cast gives null when the argument is not a List<Object>. Indexing it then
            // throws, and BackgroundWorker reports that exception to the completed handler as
            // e.Error rather than crashing the worker.
            var argumentos = e.Argument as List<Object>;
            // In every handled case retorno[0] is the main value read and retorno[1] is the
            // request code. Any extra outputs go at index 2 and above.
            List<Object> retorno = new List<object>();
            // Both arrays start as five null entries. When the firmware is not VersionTORMENEX,
            // configuracionProxy goes back as that null array, and Convert.ToBoolean on a null string
            // gives false.
            string[] configuracionIpRed = new string[5];
            string[] configuracionProxy = new string[5];
            // The unboxing cast needs a boxed int. A boxed long or short throws
            // InvalidCastException. A code with no case here leaves e.Result unset, so callers
            // must only send the codes listed below.
            switch ((int)argumentos[1])
            {
                case 1:
                    //PARA LA LECTURA DEL ESTADO DEL DISPOSITIVO BLUETOOTH
                    tZaltenixEstado tZaltenixMode = (tZaltenixEstado)argumentos[0];
                    // obtener_estado fills tZaltenixMode through ref, using modeloDP as a second
                    // input. The filled value goes back at index 0 for the completed handler to
                    // print.
                    tZaltenix.obtener_estado(ref tZaltenixMode, modeloDP);
                    retorno.Add(tZaltenixMode);
                    retorno.Add(argumentos[1]);
                    e.Result = retorno;
                    break;
                case 2:
                    //PARA LA LECTURA DE LOS DATOS DE CONFIGURACION Y ESTADO FINAL DE FW.

                    tZaltenixInfo tZaltenixData = (tZaltenixInfo)argumentos[0];
                    // diagHard is not passed to any tZaltenix call here. It travels back unchanged
                    // at index 2, which keeps the result layout for code 2 at five entries.
                    List<string> diagHard = (List<string>)argumentos[2];

                    // This fills tZaltenixData, which the completed handler prints as serial, MAC,
                    // host and version lines.
                    tZaltenix.obtener_configuracion(ref tZaltenixData);
                    //Lee los datos de conf. para acceso a internet por Proxy Ethernet
                    if(tSV.VersionFw == VersionTORMENEX)
                    {
                        // The proxy read only happens on VersionTORMENEX firmware. The completed
                        // handler repeats the same check before showing index 3.
                        configuracionProxy = tZaltenix.obtener_configuracion_proxy_eth();
                    }                    
                    // Unlike the proxy read, the Ethernet IP read runs on every firmware. Its
                    // returned array replaces the five-null default before it is returned at index
                    // 4.
                    configuracionIpRed = tZaltenix.obtener_configuracion_ip_red_eth();

                    retorno.Add(tZaltenixData);
                    retorno.Add(argumentos[1]);
                    retorno.Add(diagHard);
                    // Index 3 carries the proxy data and index 4 the Ethernet IP data. The completed
                    // handler reads them as configuracionProxy and configuracionIpRed in exactly
                    // this order, so these two Adds must not be swapped.
                    retorno.Add(configuracionProxy);
                    retorno.Add(configuracionIpRed);
                    e.Result = retorno;
                    break;
                case 3:
                    //PARA LA LECTURA DE LOS DATOS FINALES

                    List<string> errores = (List<string>)argumentos[0];
                    // obtener_errores fills the list through ref. The completed handler treats
                    // element 0 as the count and the rest as entries.
                    tZaltenix.obtener_errores(ref errores);
                    retorno.Add(errores);
                    retorno.Add(argumentos[1]);
                    e.Result = retorno;
                    break;
                case 4:
                    //PARA LA LECTURA DEL DIAGNOSTICO DE HARDWARE
                    string[] diagnostico = (string[])argumentos[0];
                    // The array is filled through ref. The completed handler prints elements 1 to
                    // 5 only, so the array must hold at least six entries.
                    tZaltenix.obtener_diagnostico(ref diagnostico);
                    retorno.Add(diagnostico);
                    retorno.Add(argumentos[1]);
                    e.Result = retorno;
                    break;
                case 5:
                    //PARA LA LECTURA DEL RELOJ
                    string hora = (string)argumentos[0];
                    string fecha = (string)argumentos[2];
                    // The request code stays at index 1, so the two clock values use slots 0 and 2
                    // both on the way in and on the way back. get_fecha fills both through ref.
                    tZaltenix.get_fecha(ref hora, ref fecha);
                    retorno.Add(hora);
                    retorno.Add(argumentos[1]);
                    retorno.Add(fecha);
                    e.Result = retorno;
                    break;
                case 7:
                    //PARA LA LECTURA DE CONFIG EXTRACCIONES ULTIMO CASO AGREGADO
                    string hora_inicio = (string)argumentos[0];
                    string hora_fin = (string)argumentos[2];
                    // Same layout as code 5: the start time is at index 0 and the end time at
                    // index 2. Both are filled through ref by get_hora_upload.
                    tZaltenix.get_hora_upload(ref hora_inicio, ref hora_fin);
                    retorno.Add(hora_inicio);
                    retorno.Add(argumentos[1]);
                    retorno.Add(hora_fin);
                    e.Result = retorno;
                    break;
                case 2000:
                    // Code 2000 takes five inputs around the code at index 1: the WIFI list at 0,
                    // the web page user and password at 2 and 3, the MAC list at 4 and the IP list
                    // at 5.
                    List<string> infoWIFI = (List<string>)argumentos[0];
                    List<string> bufinfoMAC = (List<string>)argumentos[4];
                    List<string> bufinfoIP = (List<string>)argumentos[5];
                    string usr_pag = (string)argumentos[2];
                    string pass_pag = (string)argumentos[3];

                    // The four reads run one after another. If any of them throws, the whole
                    // result is lost, and the completed handler gets e.Error instead of partial
                    // data.
                    tZaltenix.obtener_info_wifi_sola(ref infoWIFI);
                    tZaltenix.obtener_info_mac_sola(ref bufinfoMAC);
                    tZaltenix.obtener_info_ip_sola(ref bufinfoIP);
                    tZaltenix.leer_user_pag_WIFI(ref usr_pag, ref pass_pag);

                    // The results return in the same slots the inputs came from. The completed
                    // handler reads the user and password directly from resultado[2] and
                    // resultado[3].
                    retorno.Add(infoWIFI);
                    retorno.Add(argumentos[1]);
                    retorno.Add(usr_pag);
                    retorno.Add(pass_pag);
                    retorno.Add(bufinfoMAC);
                    retorno.Add(bufinfoIP);

                    e.Result = retorno;
                    break;
                case 7000:
                    //PARA LA LECTURA DE LA INFORMACION DE WIFI SOLA
                    List<string> infoWIFISola = (List<string>)argumentos[0];
                    // Only the WIFI list is read. The completed handler treats a non-empty list as
                    // a successful network setup.
                    tZaltenix.obtener_info_wifi_sola(ref infoWIFISola);

                    retorno.Add(infoWIFISola);
                    retorno.Add(argumentos[1]);

                    e.Result = retorno;
                    break;
                // No e.Result is set here, so a code that reaches this branch leaves the completed
                // handler with a null list.
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs after DoWork finishes. It turns the result list into formatted text in tbLog, or
        /// into a message box for code 7000 and for failures. Every path that returns normally ends
        /// with aclarar.
        /// </summary>
        private void bgWorkerlecturaEstado_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A device failure in DoWork arrives as e.Error, and reading e.Result would throw it
            // again.
            if (e.Error != null)
            {
                // The language string holds the two characters backslash and n. Replace turns them
                // into real line breaks before the text is shown.
                this.MsgBoxYesNo(Idioma.mensaje16.Replace("\\n", "\n"), true, false, false, "Aceptar...", 2, 0);
                aclarar();
                return;
            }
            // resultado has the layout built by DoWork, so the index each case reads must match
            // the slot DoWork filled for that code.
            var resultado = e.Result as List<Object>;
            switch ((int)resultado[1])
            {
                case 1:
                    //PARA LA LECTURA DEL ESTADO DEL EQUIPO BLUETOOTH
                    tZaltenixEstado tZaltenixMode = (tZaltenixEstado)resultado[0];
                    // Each section title is its own Paragraph holding a Run that starts dark blue
                    // and normal weight. Keeping the Run in a variable lets the case restyle it
                    // after the section text is written.
                    Run tituloEstado = new Run("\r\n *** INFORMACION DEL ESTADO ACTUAL DEL DISP. DE TRANSMISIÓN ***\r\n") { Foreground = new SolidColorBrush(Colors.DarkBlue), FontWeight = FontWeights.Normal };
                    tbLog.Document.Blocks.Add(new Paragraph(tituloEstado));
                    // AppendText adds to the end of the document, so these lines come after the
                    // title paragraph just added.
                    tbLog.AppendText(" _____________________________________________________________________ ");
                    tbLog.AppendText("\r\n Modo del Disp. de Transmisión: " + tZaltenixMode.ModoZaltenix);
                    tbLog.AppendText("\r\n Fecha del Disp. de Transmisión: " + tZaltenixMode.FechaZaltenix);
                    tbLog.AppendText("\r\n Hora del Disp. de Transmisión: " + tZaltenixMode.HoraZaltenix);
                    tbLog.AppendText("\r\n Ultimo Z Enviado: " + tZaltenixMode.UltimoZEnv);
                    tbLog.AppendText("\r\n Ultima Conexión SCFEL: " + tZaltenixMode.UltimaConSiTax);
                    tbLog.AppendText("\r\n Ultima Conexión Fabrica: " + tZaltenixMode.UltimaConSFab);
                    // The boolean PendingUpdate is shown as "Si" or "No" rather than as True or
                    // False.
                    tbLog.AppendText("\r\n Actualización Pendiente: " + (tZaltenixMode.PendingUpdate ? "Si" : "No"));
                    tbLog.AppendText("\r\n Número de Int. Tecnicas: " + tZaltenixMode.NumIntTec);
                    // A null or empty EstadoZaltenix prints no mode line at all. The exact value
                    // "AP" is shown as access point, and any other non-empty value as station or
                    // client.
                    if (!String.IsNullOrEmpty(tZaltenixMode.EstadoZaltenix)) {
                        if (tZaltenixMode.EstadoZaltenix == "AP")
                        {
                            tbLog.AppendText("\r\n Modo: Punto de Acceso");
                        }
                        else
                        {
                            tbLog.AppendText("\r\n Modo: Estación / Cliente");
                        }                           
                    }                        
                    // Changing the Run restyles the title that is already in the document, so the
                    // finished section ends with a dark red bold heading.
                    tituloEstado.Foreground = new SolidColorBrush(Colors.DarkRed); tituloEstado.FontWeight = FontWeights.Bold;
                    break;
                case 2:
                    //PARA LA LECTURA DE LOS DATOS DE CONFIGURACION DEL FW

                    tZaltenixInfo tZaltenixData = (tZaltenixInfo)resultado[0];
                    List<string> diagHard = (List<string>)resultado[2];
                    // These casts require string arrays at indices 3 and 4. DoWork always supplies
                    // them, either as the five-null default or as the arrays returned by
                    // tZaltenix.
                    string[] configuracionProxy = (string[])resultado[3];
                    string[] configuracionIpRed = (string[])resultado[4];

                    Run tituloConfiguracion = new Run("\r\n *** DATOS DE CONFIGURACION DEL DISP. DE TRANSMISIÓN ***\r\n") { Foreground = new SolidColorBrush(Colors.DarkBlue), FontWeight = FontWeights.Normal };
                    tbLog.Document.Blocks.Add(new Paragraph(tituloConfiguracion));
                    tbLog.AppendText(" _____________________________________________________________ ");
                    tbLog.AppendText("\r\n Serial Del Disp. de Transmisión: " + tZaltenixData.SerialZaltenix);
                    tbLog.AppendText("\r\n MAC: " + tZaltenixData.MAC);
                    tbLog.AppendText("\r\n Serial Máquina Fiscal Asociada: " + tZaltenixData.SerialImpresora);
                    tbLog.AppendText("\r\n ID Fiscal: " + tZaltenixData.ID_Fiscal);
                    tbLog.AppendText("\r\n Host SCFEL: " + tZaltenixData.HostItax);
                    tbLog.AppendText("\r\n Servicio SCFEL: " + tZaltenixData.ServicioItax);
                    tbLog.AppendText("\r\n Host BRANEVIO: " + tZaltenixData.HostFabrica);
                    tbLog.AppendText("\r\n Servicio BRANEVIO: " + tZaltenixData.ServicioFwUp);
                    tbLog.AppendText("\r\n Version FW: " + tZaltenixData.Version);
                    //Muestra los datos del Proxy
                    if (tSV.VersionFw == VersionTORMENEX)
                    {
                        tbLog.AppendText("\r\n Configuración del Proxy");
                        tbLog.AppendText("\n_____________________________________________________________ ");
                        // Convert.ToBoolean accepts "True" or "False" in any case and gives false
                        // for null. Any other text throws FormatException. Elements 1, 3 and 4 are
                        // printed as user, IP and port, and element 2 is not shown.
                        if (Convert.ToBoolean(configuracionProxy[0]))
                        {
                            tbLog.AppendText("\r\n Usuario: " + configuracionProxy[1]);
                            tbLog.AppendText("\r\n IP: " + configuracionProxy[3]);
                            tbLog.AppendText("\r\n Puerto: " + configuracionProxy[4]);
                            tbLog.AppendText("\r\n Habilitado: SI");
                        }
                        else
                        {
                            tbLog.AppendText("\r\n Habilitado: NO");
                        }
                    }                    
                    //Muestra los datos del estado de la Ethernet
                    if (Convert.ToBoolean(configuracionIpRed[0]))
                    {
                        // configuracionIpRed[0] follows the same Convert.ToBoolean rule. The address, mask
                        // and gateway follow at indices 1 to 3.
                        tbLog.AppendText("\r\n------------------------------------------------ ");
                        tbLog.AppendText("\r\n Configuración de los Parámetros de la Red:");
                        tbLog.AppendText("\r\n Dirección IP: " + configuracionIpRed[1]);
                        tbLog.AppendText("\r\n Máscara de Sub-Red: " + configuracionIpRed[2]);
                        tbLog.AppendText("\r\n IP de la Puerta de Enlace: " + configuracionIpRed[3]);
                    }                    
                    // Same restyle as the other sections. It runs after both the proxy and network
                    // blocks, whichever of them were printed.
                    tituloConfiguracion.Foreground = new SolidColorBrush(Colors.DarkRed); tituloConfiguracion.FontWeight = FontWeights.Bold;

                    break;
                case 3:
                    //PARA LA LECTURA DE LOS DATOS FINALES

                    List<string> errores = (List<string>)resultado[0];

                    // The same title pattern, with the style set after construction instead of
                    // through an initializer.
                    Run tituloErrores = new Run("\r\n *** ULTIMOS ERRORES ***\r\n");
                    tituloErrores.Foreground = new SolidColorBrush(Colors.DarkBlue); tituloErrores.FontWeight = FontWeights.Normal;
                    tbLog.Document.Blocks.Add(new Paragraph(tituloErrores));

                    tbLog.AppendText(" ___________________________________ ");
                    // Element 0 is the error count as text and the remaining elements are the
                    // error entries. An empty list is shown as 0 errors, and a present element 0
                    // must be a number in the Int16 range.
                    tbLog.AppendText("\r\n Número de Errores: " + (errores.Count > 0 ? Convert.ToInt16(errores[0]).ToString() : "0"));

                    if (errores.Count > 0)
                    {
                        // The array has the same length as errores, so each translated entry keeps
                        // the index of its source text.
                        string[] ultimoErrores = new string[errores.Count];

                        // The loop starts at 1 because element 0 is the count, so ultimoErrores[0]
                        // stays null. Entries shorter than four characters still go through
                        // erroresZaltenix but are not printed.
                        for (int i = 1; i < errores.Count; i++)
                        {
                            // erroresZaltenix turns one raw error entry into the text shown after
                            // "Error:".
                            ultimoErrores[i] = erroresZaltenix(errores[i]);
                            if (errores[i].Length >= 4)
                                tbLog.AppendText("\r\n Error: " + ultimoErrores[i]);
                        }
                    }

                    tituloErrores.Foreground = new SolidColorBrush(Colors.DarkRed); tituloErrores.FontWeight = FontWeights.Bold;
                    break;
                case 4:
                    //PARA LA LECTURA DE LOS DATOS DEL DIAGNOSTICO DEL HARDWARE
                    string[] diagnostico = (string[])resultado[0];

                    Run tituloDiagnostico = new Run("\r\n *** DIAGNOSTICO DEL HARDWARE ***\r\n") { Foreground = new SolidColorBrush(Colors.DarkBlue), FontWeight = FontWeights.Normal };
                    tbLog.Document.Blocks.Add(new Paragraph(tituloDiagnostico));

                    tbLog.AppendText(" ____________________________________________ ");
                    // diagnostico[0] is not shown. Elements 1 to 5 are printed as backup memory
                    // state, free backup space, working memory state, hardware model and interface
                    // state.
                    tbLog.AppendText("\r\nEstado de la Memoria de Backup: " + diagnostico[1]);
                    tbLog.AppendText("\r\nEspacio Disponible en la M.Backup: " + diagnostico[2]);
                    tbLog.AppendText("\r\nEstado de la Memoria de Trabajo: " + diagnostico[3]);
                    tbLog.AppendText("\r\nModelo de Hardware: " + diagnostico[4]);
                    tbLog.AppendText("\r\nEstado de la Interfaz: " + diagnostico[5]);

                    tituloDiagnostico.Foreground = new SolidColorBrush(Colors.DarkRed); tituloDiagnostico.FontWeight = FontWeights.Bold;
                    break;
                case 5:
                    //PARA LA LECTURA DE LA FECHA Y HORA GUARDADA EN EL DISPOSITIVO
                    string hora = (string)resultado[0];
                    // The clock values come back at indices 0 and 2, with the request code between
                    // them at index 1.
                    string fecha = (string)resultado[2];
                    Run tituloFechaHora = new Run("\r\n *** FECHA Y HORA DEL DISP. DE TRANSMISIÓN ***\r\n") { Foreground = new SolidColorBrush(Colors.DarkBlue), FontWeight = FontWeights.Normal };
                    tbLog.Document.Blocks.Add(new Paragraph(tituloFechaHora));
                    tbLog.AppendText(" _______________________________________________________ ");
                    // The first value from get_fecha is shown as the time and the second as the
                    // date, so "/" goes into fecha and ":" into hora. Each pair of inserts splits
                    // six characters into three groups, e.g. "150324" becomes "15/03/24". Insert
                    // throws ArgumentOutOfRangeException when the string has fewer than 4
                    // characters.
                    fecha = fecha.Insert(2, "/");
                    fecha = fecha.Insert(5, "/");
                    hora = hora.Insert(2, ":");
                    hora = hora.Insert(5, ":");
                    tbLog.AppendText("\r\n");
                    tbLog.AppendText("\r\nFecha: " + fecha);
                    tbLog.AppendText("\r\n");
                    tbLog.AppendText("\r\nHora: " + hora);

                    tituloFechaHora.Foreground = new SolidColorBrush(Colors.DarkRed); tituloFechaHora.FontWeight = FontWeights.Bold;
                    break;
                case 7:
                    //PARA LA LECTURA DE LA FECHA Y HORA DEL ENVIO AUTOMATICO
                    string hora_inicio = (string)resultado[0];
                    string hora_fin = (string)resultado[2];
                    Run tituloExtracciones = new Run("\r\n *** CONFIGURACIÓN DE EXTRACCIONES ***\r\n") { Foreground = new SolidColorBrush(Colors.DarkBlue), FontWeight = FontWeights.Normal };
                    tbLog.Document.Blocks.Add(new Paragraph(tituloExtracciones));
                    tbLog.AppendText(" _______________________________________________ ");
                    // The same two-insert pattern formats both times as hh:mm:ss. For example,
                    // "083000" becomes "08:3000" and then "08:30:00". Either string needs at least
                    // four characters, or Insert throws.
                    hora_inicio = hora_inicio.Insert(2, ":");
                    hora_inicio = hora_inicio.Insert(5, ":");
                    hora_fin = hora_fin.Insert(2, ":");
                    hora_fin = hora_fin.Insert(5, ":");
                    tbLog.AppendText("\r\n");
                    tbLog.AppendText("\r\nHora de Inicio: " + hora_inicio);
                    tbLog.AppendText("\r\n");
                    tbLog.AppendText("\r\nHora Fin: " + hora_fin);

                    tituloExtracciones.Foreground = new SolidColorBrush(Colors.DarkRed); tituloExtracciones.FontWeight = FontWeights.Bold;
                    break;
                case 2000:
                    // resultado[2] and resultado[3], the web page credentials, are read directly
                    // further down instead of being cast here.
                    List<string> infoWIFI = (List<string>)resultado[0];                    
                    List<string> bufinfoMAC = (List<string>)resultado[4];
                    List<string> bufinfoIP = (List<string>)resultado[5];
                    //Escribe en pantalla la info de wifi,mac e ip
                    Run tituloRed = new Run("\r\n    *** INFORMACIÓN DE CONFIGURACIÓN DE LA RED *** \r\n");
                    tituloRed.Foreground = new SolidColorBrush(Colors.DarkBlue); tituloRed.FontWeight = FontWeights.Normal;
                    tbLog.Document.Blocks.Add(new Paragraph(tituloRed));

                    string leerperfil;
                    string leerssid;
                    string leerseguridad;
                    string leerests;
                    string leersignal;

                    tbLog.AppendText("_______________________________________________________ ");
                    tbLog.AppendText("\r\n *** Información de la Red WIFI ***");

                    // An empty WIFI list is treated as no configured network, and the
                    // configuration message below is printed instead of the profiles.
                    if (infoWIFI.Count() > 0)
                    {
                        // The list holds two profiles of four strings each: SSID, security code,
                        // connection state and signal. Profile i uses indices 4*i to 4*i+3, so a
                        // non-empty list must hold eight entries. For example, i = 1 reads indices
                        // 4 to 7.
                        for (int i = 0; i < 2; i++)
                        {
                            switch (i)
                            {
                                case 0:
                                    leerperfil = " PRINCIPAL";
                                    break;
                                case 1:
                                    leerperfil = " RESPALDO";
                                    break;
                                default:
                                    leerperfil = "No Definido";
                                    break;
                            }
                            tbLog.AppendText("\r\n Perfil:" + leerperfil);

                            // An empty SSID and the value "ND" both show as not defined. Any other
                            // value is printed as it stands.
                            switch (infoWIFI[4 * i])
                            {
                                case "":
                                    leerssid = " No Definido";
                                    break;
                                case "ND":
                                    leerssid = " No Definido";
                                    break;
                                default:
                                    leerssid = infoWIFI[4 * i].ToString();
                                    break;
                            }
                            tbLog.AppendText("\r\n SSID: " + leerssid);

                            // The security code is a single digit from "0" to "6", each mapped to
                            // a label. Any other value shows as not defined.
                            switch (infoWIFI[4 * i + 1])
                            {
                                case "0":
                                    leerseguridad = "ABIERTA";
                                    break;
                                case "1":
                                    leerseguridad = "WEP";
                                    break;
                                case "2":
                                    leerseguridad = "WEP SHARED";
                                    break;
                                case "3":
                                    leerseguridad = "WAP/WAP2";
                                    break;
                                case "4":
                                    leerseguridad = "WPS PBC";
                                    break;
                                case "5":
                                    leerseguridad = "WPS PIN";
                                    break;
                                case "6":
                                    leerseguridad = "WPA ENTERPRISE";
                                    break;
                                default:
                                    leerseguridad = "No Definida";
                                    break;
                            }
                            tbLog.AppendText("\r\n Tipo de Seguridad: " + leerseguridad);

                            // The comparison is case sensitive: "C" means connected with internet,
                            // "c" means connected, and "D" means disconnected.
                            switch (infoWIFI[4 * i + 2])
                            {
                                case "C":
                                    leerests = "CONECTADO CON INTERNET";
                                    break;
                                case "D":
                                    leerests = "DESCONECTADO";
                                    break;
                                case "c":
                                    leerests = "CONECTADO";
                                    break;
                                default:
                                    leerests = "No Definido";
                                    break;
                            }
                            tbLog.AppendText("\r\n Estado de Conexión: " + leerests);

                            // The signal is only converted through SignalLvl while connected in
                            // either form. A disconnected or unknown state prints "Sin señal"
                            // without reading the fourth field.
                            if (infoWIFI[4 * i + 2] == "C" || infoWIFI[4 * i + 2] == "c")
                            {
                                leersignal = SignalLvl(infoWIFI[4 * i + 3]);
                            }
                            else
                            {
                                leersignal = "Sin señal";
                            }
                            tbLog.AppendText("\r\n Nivel de la Señal de la Red: " + leersignal);
                        }
                    }
                    else
                    {
                        // Printed once for both profiles when the WIFI list is empty. The MAC, IP
                        // and credential sections below are still written.
                        tbLog.AppendText("\r\n Se ha producido un error al realizar la Lectura.\r\n Por favor, asegurese de haber completado el proceso de configuración de su red WIFI a través de la sección de Configuración.\r\n Una vez realizada la configuración indicada, intente nuevamente.");
                    }

                    tbLog.AppendText("\r\n\r\n *** Información de la MAC del Dispositivo ***");
                    //Información de MAC
                    if (bufinfoMAC.Count() > 0)
                    {
                        tbLog.AppendText("\r\n Número de MAC: " + bufinfoMAC[0]);
                    }
                    tbLog.AppendText("\r\n\r\n *** Información de Configuración de la Red ***");
                    //Información de la IP
                    if (bufinfoIP.Count() > 0)
                    {
                        tbLog.AppendText("\r\n Tipo de IP: " + bufinfoIP[0]);
                        tbLog.AppendText("\r\n Dirección IP: " + bufinfoIP[1]);
                        tbLog.AppendText("\r\n Máscara de la Sub-Red: " + bufinfoIP[2]);
                        tbLog.AppendText("\r\n IP de la Puerta de Enlace: " + bufinfoIP[3]);
                        tbLog.AppendText("\r\n IP del Servidor DNS: " + bufinfoIP[4]);
                    }
                    else
                    {
                        tbLog.AppendText("\r\n Sin Resultados...");
                    }
                    tbLog.AppendText("\r\n\r\n *** Información de Usuario y Contraseña de la Página Web ***");
                    // The credentials are printed only when both values are non-null. If either
                    // one is null, both are replaced by "Sin Resultados...".
                    if (resultado[2] != null && resultado[3] != null)
                    {
                        tbLog.AppendText("\r\n Usuario: " + resultado[2]);
                        tbLog.AppendText("\r\n Contraseña: " + resultado[3] + "\r\n");
                    }
                    else
                    {
                        tbLog.AppendText("\r\n Sin Resultados...");
                    }
                    // The network title is restyled only after all four sub-sections have been
                    // written.
                    tituloRed.Foreground = new SolidColorBrush(Colors.DarkRed); tituloRed.FontWeight = FontWeights.Bold;
                    break;
                case 7000:
                    //MENSAJE OBTENIDO CUANDO LLAMAMOS LA CF DE CONFIG. PRINCIPAL DEL COM.ANDROID V002
                    List<string> infoWIFISola = (List<string>)resultado[0];
                    // Any non-empty WIFI list counts as success here. The entries themselves are
                    // not checked.
                    if (infoWIFISola.Count() > 0)
                    {
                        // oscurecer runs before the success message box. The aclarar calls that
                        // follow it, and the one at the end of the handler, run afterwards.
                        oscurecer();
                        this.MsgBoxYesNo(Idioma.MensajeConfiguracionRedExitosa.Replace("\\n", "\n"), true, false, false, "Aceptar...", 3, 0);
                        // Both branches call aclarar, so the value of respuestaVentanaInfo does
                        // not change what happens after the message box.
                        if (respuestaVentanaInfo)
                        {
                            aclarar();
                        }
                        else
                        {
                            aclarar();
                        }
                    }
                    else
                    {
                        // The failure text is built from the language string plus a fixed Spanish
                        // sentence. Unlike the success path, it does not call oscurecer first.
                        this.MsgBoxYesNo(Idioma.errorConfWifiNoCompletada.Replace("\\n", "\n") + "Por favor, intente nuevamente.", true, false, false, "Aceptar...", 2, 0);
                        if (respuestaVentanaInfo)
                        {
                            aclarar();
                        }
                        else
                        {
                            aclarar();
                        }
                    }
                    break;
                default:
                    break;
            }
            // Runs once after every handled or unhandled code. The error path does not reach this
            // line because it calls aclarar itself and returns early.
            aclarar();
        }

        #endregion
    }
}
