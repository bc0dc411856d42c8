/*
 * Holds the part of the main window that starts read queries against the device and turns a signal
 * strength reading into a text label. lecturaConsultasVariasDirecto first checks that the port is
 * usable. It then packs a result holder and a numeric query code into a list and hands it to a new
 * BackgroundWorker. Every worker is wired to the same bgWorkerlecturaEstado_DoWork and
 * bgWorkerlecturaEstado_RunWorkerCompleted handlers, so the code in element 1 is what tells the
 * requests apart. SignalLvl is a standalone helper that maps a numeric dBm-style string to a
 * rating word.
 */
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
        /// Starts one background read chosen by opc and returns at once, so results come back
        /// through the completed handler rather than from this method. The opc values do not match
        /// the codes sent: for example, opc 0 sends code 1 and opc 1 sends code 4.
        /// </summary>
        private void lecturaConsultasVariasDirecto(int opc){
            // Only element 0 of the status array is read here, converted to bool; any false value
            // takes the reconnect dialog path further down.
            if (System.Convert.ToBoolean(validarPuertoEstado()[0]) == true)
            {
                // The processing overlay and wait cursor are set before the switch, and this
                // branch never resets them. An opc outside the listed cases starts no worker and
                // leaves them as set here.
                canvasProcesando.Visibility = Visibility.Visible;
                this.Cursor = System.Windows.Input.Cursors.Wait;
                // Clears the log box before the new query so its output is not mixed with text
                // from an earlier one.
                tbLog.Document.Blocks.Clear();
                try
                {
                    var estadoZaltenix = new tZaltenixEstado();
                    var infoZaltenix = new tZaltenixInfo();
                    var listaErrores = new List<string>();
                    var listTemp = new List<object>();
                    // Each case builds listTemp with the same layout: element 0 is the holder the
                    // handler is given, element 1 is the numeric query code, and any later
                    // elements are extra holders that query needs.
                    switch (opc)
                    {
                        // Status read: sends a fresh tZaltenixEstado with code 1.
                        case 0://Lectura estado
                            BackgroundWorker bgWorkerEstado = new BackgroundWorker();
                            bgWorkerEstado.DoWork += new DoWorkEventHandler(bgWorkerlecturaEstado_DoWork);
                            bgWorkerEstado.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerlecturaEstado_RunWorkerCompleted);
                            listTemp.Clear();
                            listTemp.Add(estadoZaltenix);
                            listTemp.Add(1);
                            bgWorkerEstado.RunWorkerAsync(listTemp);
                            break;
                        // Configuration read: sends tZaltenixInfo with code 2, plus an empty
                        // string list as element 2.
                        case 3://Lectura Conf
                            var listaDiagHard = new List<string>();
                            BackgroundWorker bgWorkerConfiguracion = new BackgroundWorker();
                            bgWorkerConfiguracion.DoWork += new DoWorkEventHandler(bgWorkerlecturaEstado_DoWork);
                            bgWorkerConfiguracion.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerlecturaEstado_RunWorkerCompleted);
                            listTemp.Clear();
                            listTemp.Add(infoZaltenix);
                            listTemp.Add(2);
                            listTemp.Add(listaDiagHard);
                            bgWorkerConfiguracion.RunWorkerAsync(listTemp);
                            break;
                        // Error read: sends an empty string list with code 3.
                        case 2://Lect Errores
                            BackgroundWorker bgWorkerErrores = new BackgroundWorker();
                            bgWorkerErrores.DoWork += new DoWorkEventHandler(bgWorkerlecturaEstado_DoWork);
                            bgWorkerErrores.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerlecturaEstado_RunWorkerCompleted);
                            listTemp.Clear();
                            listTemp.Add(listaErrores);
                            listTemp.Add(3);
                            bgWorkerErrores.RunWorkerAsync(listTemp);
                            break;
                        // Diagnostic read: sends a 20-slot string array with code 4, so the
                        // handler sees an array with exactly 20 entries.
                        case 1://Lect Diagnotico
                            var diagnostico = new string[20];
                            BackgroundWorker bgWorkerDiagnostico = new BackgroundWorker();
                            bgWorkerDiagnostico.DoWork += new DoWorkEventHandler(bgWorkerlecturaEstado_DoWork);
                            bgWorkerDiagnostico.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerlecturaEstado_RunWorkerCompleted);
                            listTemp.Clear();
                            listTemp.Add(diagnostico);
                            listTemp.Add(4);
                            bgWorkerDiagnostico.RunWorkerAsync(listTemp);
                            break;
                        // Date read with code 5: hora goes in element 0, before the code, and
                        // fecha in element 2, after it.
                        case 4://Lect Fecha
                            var fecha = "";
                            var hora = "";
                            BackgroundWorker bgWorkerFecha = new BackgroundWorker();
                            bgWorkerFecha.DoWork += new DoWorkEventHandler(bgWorkerlecturaEstado_DoWork);
                            bgWorkerFecha.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerlecturaEstado_RunWorkerCompleted);
                            listTemp.Clear();
                            listTemp.Add(hora);
                            listTemp.Add(5);
                            listTemp.Add(fecha);
                            bgWorkerFecha.RunWorkerAsync(listTemp);
                            break;
                        // Time window read with code 7: starttime in element 0 and endtime in
                        // element 2. No case here sends code 6.
                        case 5:
                            var starttime = "";
                            var endtime = "";
                            BackgroundWorker bgWorkerHoraUpload = new BackgroundWorker();
                            bgWorkerHoraUpload.DoWork += new DoWorkEventHandler(bgWorkerlecturaEstado_DoWork);
                            bgWorkerHoraUpload.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerlecturaEstado_RunWorkerCompleted);
                            listTemp.Clear();
                            listTemp.Add(starttime);
                            listTemp.Add(7);
                            listTemp.Add(endtime);
                            bgWorkerHoraUpload.RunWorkerAsync(listTemp);
                            break;
                        // Network read with code 2000 uses six elements, in this order: the wifi
                        // list, the code, the page user, the page key, the MAC list and the IP
                        // list.
                        case 2000: //Info de Red
                            var infoWifiSolaList = new List<string>();
                            var infoClavePagina = "";
                            var infoUsuarioPagina = "";
                            var infoMac = new List<string>();
                            var infoIP = new List<string>();
                            BackgroundWorker bgWorkerRed = new BackgroundWorker();
                            bgWorkerRed.DoWork += new DoWorkEventHandler(bgWorkerlecturaEstado_DoWork);
                            bgWorkerRed.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerlecturaEstado_RunWorkerCompleted);
                            listTemp.Clear();
                            listTemp.Add(infoWifiSolaList);
                            listTemp.Add(2000);
                            listTemp.Add(infoUsuarioPagina);
                            listTemp.Add(infoClavePagina);
                            listTemp.Add(infoMac);
                            listTemp.Add(infoIP);
                            bgWorkerRed.RunWorkerAsync(listTemp);
                            break;
                        // Single-item network read: sends only the wifi list and code 7000.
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
                    // This catch only sees exceptions thrown while the workers are set up here. An
                    // exception inside DoWork is reported to RunWorkerCompleted by
                    // BackgroundWorker and never reaches this block. After the dialog closes,
                    // aclarar runs whichever button was pressed.
                    oscurecer();
                    MsgBoxYesNo errorMsg = new MsgBoxYesNo("Error. No ha sido posible completar su solicitud.Intente nuevamente.",
                        true, false, false, Idioma.mensajeAceptar, 2);
                    if (errorMsg.ShowDialog().Value == true)
                        aclarar();
                    else
                        aclarar();
                    aclarar();
                }
            }
            else
            {
                // Port not usable: the window is dimmed with oscurecer and the user is asked
                // whether to reconnect.
                oscurecer();
                // Replace turns the literal backslash-n pairs in the resource text into real line
                // breaks, so the dialog shows several lines.
                MsgBoxYesNo conexionMsg = new MsgBoxYesNo(Idioma.mensaje16.Replace("\\n", "\n"), true, true, false, "Si", 2);
                if (conexionMsg.ShowDialog().Value == true)
                {
                    // If abrirPuerto returns true, the window is undimmed and
                    // botonDesconectar_Click is then invoked with a null event argument.
                    if (abrirPuerto())
                    {
                        aclarar();
                        this.botonDesconectar_Click(this, null);
                    }
                    else
                    {
                        // When the port fails to open, aclarar and botonDesconectar_Click run only
                        // if this dialog returns true. Any other result leaves the window dimmed
                        // at this point.
                        MsgBoxYesNo alertaMsg = new MsgBoxYesNo(Idioma.mensaje16.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                        if (alertaMsg.ShowDialog().Value == true)
                        {
                            aclarar();
                            this.botonDesconectar_Click(this, null);
                        }
                    }
                }
                else
                {
                    // Declining the reconnect offer leads to the same aclarar and
                    // botonDesconectar_Click pair on both dialog outcomes.
                    MsgBoxYesNo alertaMsg = new MsgBoxYesNo(Idioma.mensaje16.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                    if (alertaMsg.ShowDialog().Value == true)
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
                // The arrow cursor is restored only on this not-connected path. The connected path
                // leaves the wait cursor set when this method returns.
                this.Cursor = System.Windows.Input.Cursors.Arrow;
            }
        }

        

        /// <summary>
        /// Maps a signal reading to a rating using its absolute value, so "-55" and "55" both give
        /// the same result. The bands are 0 for no signal, 1-50 Excelente, 51-60 Buena, 61-70 Baja
        /// and anything above 70 Muy débil. For example, "-65" becomes 65, which falls in the third
        /// band and returns "Baja".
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
                    // Exactly zero after Abs counts as no signal, the same text the catch returns.
                    return "Sin señal";
                }
                else
                {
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
                                // Reached for values above 70; for example "-85" becomes 85 and
                                // returns "Muy débil".
                                return "Muy débil";
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any parse failure ends up here and returns "Sin señal": null, non-numeric or
                // out-of-range text, and also Int32.MinValue, where Math.Abs throws
                // OverflowException.
                return "Sin señal";
            }

        }
    }
}
