/*
 * Reads fiscal Z reports from the tZaltenix device, either by date or by number, fetches a captcha
 * and looks up a RIF on the SENIAT site, checks the network and APN fields, and filters keystrokes
 * in text boxes. The Z report readers pass the request to tZaltenix and turn its status strings
 * into messages. On success they fill a combo box with one entry per report, or bind an XML tree
 * to the report. The captcha download stores a new cookie container in cookieSeniat, and
 * analysis_Pag sends that same container with its query, so the lookup depends on a captcha
 * fetched first with it. Each field validator shows or collapses a message border and returns
 * whether the field passed.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows;
using System.Windows.Input;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Text;
using System.Threading;
using System.Windows.Controls;
using System.Net;
using System.Windows.Media.Imaging;
using WpfApp5.Idiomas;
using ZaltenixClasses;
using System.Windows.Media.Animation;
using System.Timers;
using System.Windows.Threading;
using System.Windows.Media;
using System.Windows.Data;

namespace WpfApp5
{
    /// <summary>
    /// Lógica de interacción para MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region METODOS

        /// <summary>
        /// Asks the device for the Z reports of the date picked in cbFechaIni and lists them in
        /// cbLecturaFechaXmlResultados. It returns true whenever leer_Z_fecha reports a working
        /// exchange, even if the answer is one of the four status codes that list nothing. An
        /// exception thrown after leer_Z_fecha returned true still makes the catch block return
        /// true.
        /// </summary>
        private bool lecturaZFecha()
        {
            lblConsultaReporteZErroresFecha_Copy.Content = "Leyendo... ";
            lblFechaReporteZErroresFechaAviso.Content = "";
            // The wait cursor goes back to the arrow on every exit path, including the catch
            // block.
            Mouse.OverrideCursor = Cursors.Wait;

            bool respuesta = false;
            string respuestaXmlFecha = string.Empty;

            char cerosCompletar = '0';

            // SelectedDate.Value throws when no date is picked, which sends control straight to
            // the catch block.
            try
            {
                string z_mes;
                string z_dia;
                string z_año;

                string[] z_fecha;

                //Preparando los datos de fecha
                string[] z_fechaSeparada = cbFechaIni.SelectedDate.Value.Date.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture).Split('/');

                // The date is written as month/day/year whatever the machine's culture. For
                // example, 7 March 2021 gives z_mes "03", z_dia "07" and z_año "21".
                z_mes = z_fechaSeparada[0].PadLeft(2, cerosCompletar);
                z_dia = z_fechaSeparada[1].PadLeft(2, cerosCompletar);
                z_año = z_fechaSeparada[2].Substring(2, 2);

                // The device takes the date as year, month, day in two digits each, so the
                // example above is sent as "210307".
                z_fecha = new string[] { z_año + z_mes + z_dia };//(Preparando los datos de fecha)

                // leer_Z_fecha fills respuestaXmlFecha by reference. Its bool only says whether
                // the exchange worked; the text of the answer picks the branch below.
                respuesta = tZaltenix.leer_Z_fecha(ref respuestaXmlFecha, z_fecha);

                if (respuesta) 
                {
                    tbLog2.Text = "";

                    // A bare status answer is a two-digit code followed by \n00\n\n and is matched
                    // exactly. Any other text is treated as a list of reports.
                    switch (respuestaXmlFecha)
                    {
                        case "01\n00\n\n"://Valor de retorno -> ZXML01 - Reporte_solicitado_mayor_al_impreso_por_al_equipo
                            cbLecturaFechaXmlResultados.ItemsSource = null;
                            lblConsultaReporteZErroresFecha_Copy.Content = "Reporte solicitado mayor al impreso por el equipo";
                            lblFechaReporteZErroresFechaAviso.Content = "";
                            xmlTree2.ClearValue(ItemsControl.ItemsSourceProperty);
                            break;

                        case "02\n00\n\n"://Valor de retorno -> ZXML02 - Reporte_sin_extraer_del_equipo
                            cbLecturaFechaXmlResultados.ItemsSource = null;
                            lblConsultaReporteZErroresFecha_Copy.Content = "Reporte sin extraer del equipo fiscal";
                            lblFechaReporteZErroresFechaAviso.Content = "";
                            xmlTree2.ClearValue(ItemsControl.ItemsSourceProperty);
                            break;

                        case "03\n00\n\n"://Valor de retorno -> ZXML03 - Error_en_la_SD_del_Zaltenix
                            cbLecturaFechaXmlResultados.ItemsSource = null;
                            lblConsultaReporteZErroresFecha_Copy.Content = "Error en la SD del Zaltenix";
                            lblFechaReporteZErroresFechaAviso.Content = "";
                            xmlTree2.ClearValue(ItemsControl.ItemsSourceProperty);
                            break;

                        case "04\n00\n\n"://Valor de retorno -> ZXML04 - Reporte_no_encontrado
                            cbLecturaFechaXmlResultados.ItemsSource = null;
                            lblConsultaReporteZErroresFecha_Copy.Content = " Sin resultados...";
                            lblFechaReporteZErroresFechaAviso.Content = "";
                            xmlTree2.ClearValue(ItemsControl.ItemsSourceProperty);
                            break;

                        default:
                            // Each report in the answer ends with \n00\n, so replacing that marker
                            // with '|' and splitting gives one XML piece per report. For example,
                            // "A\n00\nB\n00\n" splits into "A", "B" and "", and the empty piece is
                            // skipped below.
                            string[] strArregloZEs = respuestaXmlFecha.Replace((char)10 + "00" + (char)10, "|").Split('|');

                            List<MainWindow.ComboBoxPairs> _itemsCbEs = new List<MainWindow.ComboBoxPairs>();

                            foreach (var item in strArregloZEs)
                            {
                                if (!string.IsNullOrEmpty(item))
                                {
                                    // The report number is the text between <numz> and </numz>.
                                    // With item "<z><numz>0012</numz></z>", the first split keeps
                                    // "<z><numz>0012", the second split gives "<z>" and "0012",
                                    // and index 1 is "0012". An item without <numz> has no index
                                    // 1, so the access throws and the catch block runs.
                                    string[] tempZNumero = item.Replace("</numz>", "|").Split('|');

                                    tempZNumero = tempZNumero[0].Replace("<numz>", "|").Split('|');

                                    // The label carries only the number, while the whole XML piece
                                    // of the report is kept as the value.
                                    _itemsCbEs.Add(new ComboBoxPairs("Reporte Z número " + tempZNumero[1], item));
                                }
                            }

                            cbLecturaFechaXmlResultados.ItemsSource = _itemsCbEs;

                            // _Key is what the list shows and _Value is what SelectedValue
                            // returns, so a later selection yields the full XML of one report.
                            cbLecturaFechaXmlResultados.DisplayMemberPath = "_Key";
                            cbLecturaFechaXmlResultados.SelectedValuePath = "_Value";

                            // Items.Count reflects the list assigned just above.
                            lblConsultaReporteZErroresFecha_Copy.Content = "Lista de Reportes Z generados para la fecha seleccionada: " + cbLecturaFechaXmlResultados.Items.Count.ToString();
                            lblFechaReporteZErroresFechaAviso.Content = "Seleccione 1 Reporte ";

                            break;
                    }

                    Mouse.OverrideCursor = Cursors.Arrow;
                }
                else
                {
                    oscurecer();

                    // mensaje24 is shown only when leer_Z_fecha returns false. Both answers of the
                    // dialog lead to the same clean-up.
                    MsgBoxYesNo alertaMsg = new MsgBoxYesNo(Idioma.mensaje24.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);

                    if (alertaMsg.ShowDialog().Value)
                    {
                        aclarar();

                        lblConsultaReporteZErroresFecha_Copy.Content = " Sin resultados...";
                        lblFechaReporteZErroresFechaAviso.Content = "";
                        xmlTree2.ClearValue(ItemsControl.ItemsSourceProperty);
                    }
                    else
                    {
                        aclarar();

                        lblConsultaReporteZErroresFecha_Copy.Content = " Sin resultados...";
                        lblFechaReporteZErroresFechaAviso.Content = "";
                        xmlTree2.ClearValue(ItemsControl.ItemsSourceProperty);
                    }
                }

                Mouse.OverrideCursor = Cursors.Arrow;

                return respuesta;
            }
            catch (Exception)
            {
                oscurecer();

                MsgBoxYesNo errorMsg = new MsgBoxYesNo("Error. No se pudo procesar su solicitud. Por favor, intente nuevamente.", true, false, false, Idioma.mensajeAceptar, 2);

                if (errorMsg.ShowDialog().Value)
                {
                }

                // The error box is shown whatever it returns, and then the labels and xmlTree2 are
                // cleared.
                lblConsultaReporteZErroresFecha_Copy.Content = " Sin resultados...";
                lblFechaReporteZErroresFechaAviso.Content = "";
                xmlTree2.ClearValue(ItemsControl.ItemsSourceProperty);

                aclarar();
                Mouse.OverrideCursor = Cursors.Arrow;

                return respuesta;
            }
        }

        /// <summary>
        /// Reads one Z report by the number typed in tbZNumero. On success it shows the report as
        /// an XML tree in xmlTree; otherwise it writes a status text in tbLog3 or shows an error
        /// dialog.
        /// </summary>
        private void lecturaZNumero()
        {
            Mouse.OverrideCursor = Cursors.Wait;

            try
            {
                if (validaNumeroReporteZConsulta())
                {
                    tbLog.Document.Blocks.Clear();

                    // The loop only prepends zeros, so "12" becomes "0012". It relies on the text
                    // being four characters or fewer when it starts.
                    while (tbZNumero.Text.Length != 4)
                    {
                        tbZNumero.Text = "0" + tbZNumero.Text;
                    }

                    string[] z_numero = { tbZNumero.Text };

                    string _valorZ_numero = string.Empty;
                    string respuesta = string.Empty;

                    // leer_Z_numero returns a two-digit status in _valorZ_numero and, when that
                    // status is "00", the report XML in respuesta.
                    if (tZaltenix.leer_Z_numero(ref _valorZ_numero, ref respuesta, z_numero))
                    {
                        tbLog3.Text = "";

                        switch (_valorZ_numero)
                        {
                            case "00":
                                tbLog3.Text = "Lectura Exitosa. A continuación se muestra el resultado:";

                                // The XML is written to Response.xml in the user's Personal
                                // (Documents) folder and read back from there. If that write is
                                // refused, the UnauthorizedAccessException handler below runs.
                                string rutaXmlRespuesta = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/Response.xml";

                                XmlDocument xmlRespuesta = new XmlDocument();
                                // With no resolver set, external DTDs and entities named in the
                                // XML are not fetched.
                                xmlRespuesta.XmlResolver = null;

                                // Malformed XML makes LoadXml throw before anything is written,
                                // which ends in the general catch.
                                xmlRespuesta.LoadXml(respuesta);

                                xmlRespuesta.Save(rutaXmlRespuesta);

                                XmlDocument xDoc = new XmlDocument();
                                xDoc.XmlResolver = null;
                                xDoc.Load(rutaXmlRespuesta);
                                XmlDataProvider xmlProvider = new XmlDataProvider();
                                xmlProvider.Document = xDoc;
                                Binding binding = new Binding();
                                binding.Source = xmlProvider;
                                // child::node() makes the tree's items the document's top-level
                                // nodes, normally just the root element.
                                binding.XPath = "child::node()";
                                xmlTree.SetBinding(ItemsControl.ItemsSourceProperty, binding);

                                break;
                            case "01":
                                tbLog3.Text = "Reporte solicitado mayor al impreso por la Máquina Fiscal.";
                                xmlTree.ClearValue(ItemsControl.ItemsSourceProperty);
                                break;
                            case "02":
                                tbLog3.Text = "Reporte sin extraer de la Máquina Fiscal.";
                                xmlTree.ClearValue(ItemsControl.ItemsSourceProperty);
                                break;
                            case "03":
                                tbLog3.Text = "Error en la SD del Disp. de Transmisión.";
                                xmlTree.ClearValue(ItemsControl.ItemsSourceProperty);
                                break;
                            case "04":
                                tbLog3.Text = " Reporte no encontrado.";
                                xmlTree.ClearValue(ItemsControl.ItemsSourceProperty);
                                break;
                            // An unknown status leaves tbLog3 empty, and xmlTree stays bound to
                            // whatever it showed before.
                            default:
                                break;
                        }
                        Mouse.OverrideCursor = Cursors.Arrow;
                    }
                    else
                    {
                        Mouse.OverrideCursor = Cursors.Arrow;
                        oscurecer();

                        // When the device exchange fails, both answers of the dialog clear the
                        // number box, focus it and empty the result area.
                        MsgBoxYesNo errorMsg = new MsgBoxYesNo(Idioma.mensaje13.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);

                        if (errorMsg.ShowDialog().Value)
                        {
                            aclarar();

                            tbZNumero.Text = "";

                            tbZNumero.Focus();
                            tbLog3.Text = "";
                            xmlTree.ClearValue(ItemsControl.ItemsSourceProperty);
                        }
                        else
                        {
                            aclarar();

                            tbZNumero.Text = "";

                            tbZNumero.Focus();
                            tbLog3.Text = "";
                            xmlTree.ClearValue(ItemsControl.ItemsSourceProperty);
                        }
                    }
                }
                else
                {
                    // When validaNumeroReporteZConsulta fails, the input and the result area are
                    // cleared without any message from this method.
                    tbZNumero.Text = "";
                    tbZNumero.Focus();
                    tbLog3.Text = "";
                    xmlTree.ClearValue(ItemsControl.ItemsSourceProperty);
                    Mouse.OverrideCursor = Cursors.Arrow;
                }
            }
            catch (UnauthorizedAccessException)
            {
                // This handler has to come before the general one, because C# rejects a catch for
                // a derived type placed after a catch for Exception.
                Mouse.OverrideCursor = Cursors.Arrow;
                oscurecer();

                MsgBoxYesNo validarPermisosMsg = new MsgBoxYesNo("La consulta fue exitosa, pero para mostar el archivo XML resultante se requieren permisos de escritura sobre la carpeta de instalación de este sistema.\nPor favor, configure permisos de escritura sobre dicho directorio y vuelva a ejecutar la lectura para mostrar los resultados en la ventana inferior.", true, false, false, Idioma.mensajeAceptar, 1);
                if (validarPermisosMsg.ShowDialog().Value)
                {
                    aclarar();
                }
                else
                {
                    aclarar();
                }
            }
            catch (Exception)
            {
                Mouse.OverrideCursor = Cursors.Arrow;
                oscurecer();

                MsgBoxYesNo errorMsg = new MsgBoxYesNo("Error. No ha sido posible procesar su solicitud.", true, false, false, Idioma.mensajeAceptar, 2);

                if (errorMsg.ShowDialog().Value)
                {
                    aclarar();
                }
                else
                {
                    aclarar();
                }
            }
        }

        /// <summary>
        /// Prepares the client-data update form. It fills the technician credentials, clears the
        /// directory and captcha boxes, disables the client fields, collapses every client
        /// validation border and opens the form's panel.
        /// </summary>
        private void actualizacionDatosCliente()
        {
            // The array from getTecnico is read by position: index 0 is the RIF, 1 the user name
            // and 2 the password.
            datosTecnico = infoTecnico.getTecnico();

            txtDirOrigen.Text = string.Empty;
            txtRifTecnico1.Text = datosTecnico[0];
            txtUsuarioTecnico1.Text = datosTecnico[1];
            txtPasswordTecnico1.Password = datosTecnico[2];
            btnValidarRIF.IsEnabled = true;

            gestionCampos(false);
            tbxCodigoCaptcha.Clear();

            contraerBordeVRifClienteAct();
            contraerBordeVRazonSocialAct();
            contraerBordeVDireccionAct();
            contraerBordeVNombresAct();
            contraerBordeVApellidosAct();
            contraerBordeVCorreoAct();
            contraerBordeVTelefonosAct();

            expandirBordeActualizacionDatosCliente();

            // The technician and RIF validators run last, so they see the values just loaded.
            validaRifTecnicoAct();
            validaUsuarioTecnicoAct();
            validaClaveTecnicoAct();
            validaRifAct();
        }

        /// <summary>
        /// Downloads the captcha image and shows it in pbxCaptcha. Because initCaptchaProcess
        /// queues it on the dispatcher, it runs on the UI thread, and the window waits for the
        /// download, which can last up to the 30-second timeouts.
        /// </summary>
        private void getCatpchaFromSENIAT()
        {
            this.Cursor = Cursors.Wait;

            // A new container starts a new session. analysis_Pag sends this same container, so the
            // code the user types has to come from the image fetched with it.
            cookieSeniat = new CookieContainer();

            pbxCaptcha.Source = null;

            HttpWebRequest dataReq = (HttpWebRequest)WebRequest.Create("http://contribuyente.seniat.gob.ve/BuscaRif/Captcha.jpg");
            dataReq.Accept = "*/*";
            dataReq.CookieContainer = cookieSeniat;
            dataReq.Method = "GET";
            // 3000 * 10 is 30000 ms. It applies both to getting the response and to each read.
            dataReq.Timeout = 3000 * 10;
            dataReq.ReadWriteTimeout = 3000 * 10;
            dataReq.ContentType = "application/x-www-form-urlencoded";

            try
            {
                Stream dataStreamCatpcha = ((HttpWebResponse)dataReq.GetResponse()).GetResponseStream();

                // The image has to fit in 100000 bytes. Each Read asks for up to 1000 bytes at the
                // running offset, so once the total passes 99000 the requested range runs past the
                // array end. Read then throws, and control goes to the general catch.
                byte[] dataStreamCatpchaBytes = new byte[100000];

                int bytesCaptcha;

                int cacthaBytesDownloadTotal = 0;

                while ((bytesCaptcha = dataStreamCatpcha.Read(dataStreamCatpchaBytes, cacthaBytesDownloadTotal, 1000)) != 0)
                {
                    cacthaBytesDownloadTotal += bytesCaptcha;
                }
                // Closing the stream releases the response's connection.
                dataStreamCatpcha.Close();
                BitmapImage bitmapimage = new BitmapImage();
                bitmapimage.BeginInit();
                // Only the bytes actually read are handed to the image.
                bitmapimage.StreamSource = new System.IO.MemoryStream(dataStreamCatpchaBytes, 0, cacthaBytesDownloadTotal);
                bitmapimage.EndInit();
                pbxCaptcha.Source = bitmapimage;

                this.Cursor = Cursors.Arrow;
            }
            catch (WebException)
            {
                // Network failures and timeouts get the localized message, and the form is left as
                // it was.
                oscurecer();

                MsgBoxYesNo errorMsg = new MsgBoxYesNo(Idioma.mensaje28.Replace("\\n", "\n"), true, false, false, "Si", 0);
                if (errorMsg.ShowDialog().Value)
                {
                    aclarar();
                }
                else
                {
                    aclarar();
                }

                this.Cursor = Cursors.Arrow;
            }
            catch (Exception)
            {

                // Any other failure locks the form, disables the client fields and drops the
                // image.
                block();

                gestionCampos(false);

                pbxCaptcha.Source = null;

                MessageBox.Show("Error. No se pudo procesar su solicitud. Por favor, intente nuevamente.");

                this.Cursor = Cursors.Arrow;
            }
            finally
            {
                // The finally block runs after either catch, so the cursor ends as an arrow on
                // every path.
                dataReq.CookieContainer = cookieSeniat;
                dataReq = null;

                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Starts the captcha download while the refresh button is briefly disabled.
        /// </summary>
        private void initCaptchaProcess()
        {

            this.btnCaptchaRefresh.IsEnabled = false;
            System.Threading.Thread backgroundthread = new System.Threading.Thread(
                new System.Threading.ThreadStart(() =>
                {
                    // The new thread only queues getCatpchaFromSENIAT on pbxCaptcha's dispatcher
                    // at Loaded priority. The download therefore runs on the UI thread, after any
                    // queued work of higher priority such as rendering.
                    this.pbxCaptcha.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Loaded,
                        new Action(() =>
                        {
                            getCatpchaFromSENIAT();
                        }
                    ));
                }));

            backgroundthread.Start();
            // The button is enabled again as soon as Start returns, without waiting for the queued
            // download.
            this.btnCaptchaRefresh.IsEnabled = true;
        }

        /// <summary>
        /// Looks up the RIF in tbRIF1 together with the typed captcha code. From the answer it
        /// fills tb_razon_social and locks or unlocks the form. It has no exception handling of its
        /// own, so request failures, timeouts and parse errors reach the caller.
        /// </summary>
        private void analysis_Pag()
        {
            string rif = tbRIF1.Text;

            // Both values go into the query string exactly as typed, without escaping.
            HttpWebRequest dataReq = (HttpWebRequest)WebRequest.Create(string.Format("http://contribuyente.seniat.gob.ve/BuscaRif/BuscaRif.jsp?p_rif={0}&codigo={1}", rif, tbxCodigoCaptcha.Text));

            dataReq.CookieContainer = cookieSeniat;
            // 3000 * 5 is 15000 ms, for getting the response and for reading it.
            dataReq.Timeout = 3000 * 5;
            dataReq.ReadWriteTimeout = 3000 * 5;
            dataReq.ContentType = "application/x-www-form-urlencoded";
            dataReq.Method = "POST";

            string nombre, name;

            int indexInicial, indexFinal;

            HttpWebResponse dataRes = (HttpWebResponse)dataReq.GetResponse();

            // The body is decoded as ISO-8859-1, whatever charset the response declares.
            Encoding enc = Encoding.GetEncoding("ISO-8859-1");

            Stream dataResStream = dataRes.GetResponseStream();

            StreamReader sr = new StreamReader(dataResStream, enc);

            string dataResString = sr.ReadToEnd();
            // The whole answer is read, so the response is released here on every path.
            sr.Close();
            dataRes.Close();

            // An answer that contains "<HTML>" is scanned line by line as a page. Any other answer
            // is parsed as XML with a Nombre element under the root.
            if (dataResString.Contains("<HTML>"))
            {
                string[] arregloRespuesta = dataResString.Split('\n');
                foreach (var respuestaLinea in arregloRespuesta)
                {
                    // The result line has to start with exactly 24 spaces, then the bold font tag,
                    // then the RIF itself. A page laid out any other way never matches here.
                    if (respuestaLinea.StartsWith("                        <b><font face=\"Verdana\" size=\"2\">" + rif))
                    {
                        if (respuestaLinea.Contains(rif) && respuestaLinea.Contains("(") && respuestaLinea.Contains(")"))
                        {
                            // The name in parentheses is taken first. For example, "...&nbsp;ACME
                            // C.A. (ACME)</b>" gives "ACME".
                            indexInicial = respuestaLinea.IndexOf('(');
                            indexFinal = respuestaLinea.IndexOf(')');
                            name = respuestaLinea.Substring(indexInicial + 1, indexFinal - indexInicial - 1);
                            if (name.Contains("NO INDICA") || name.Contains("SIN NOMBRE COMERCIAL"))
                            {
                                // The +5 together with the +1 in Substring starts the name right
                                // after the six-character "&nbsp;". If "&nbsp;" is at index 40,
                                // the name starts at 46 and runs up to the space before '('. In
                                // the example above, that gives "ACME C.A. " with a trailing
                                // space.
                                indexInicial = respuestaLinea.IndexOf("&nbsp;") + 5;
                                indexFinal = respuestaLinea.IndexOf('(');
                                name = respuestaLinea.Substring(indexInicial + 1, indexFinal - indexInicial - 1);

                                Unblock();

                                gestionCampos(true);
                            }
                            else if (respuestaLinea.Contains("&nbsp;") && respuestaLinea.Contains("</b>"))
                            {
                                // A real commercial name in the parentheses is kept.
                                Unblock();

                                gestionCampos(true);
                            }
                            else
                            {
                                lblMensajeVCodigoSeguridadError.Content = Idioma.Mensaje66.Replace("\\n", "\n");
                                lblMensajeVCodigoSeguridadError.Background = (Brush)new BrushConverter().ConvertFrom("#FF9E0000");

                                block();
                            }

                            // This check decides the final state for the line. Both of its
                            // branches set the message and the lock again, replacing whatever the
                            // branch above set.
                            if (name.Contains("No existe"))
                            {
                                tb_razon_social.Text = name;
                                lblMensajeVCodigoSeguridadError.Content = "";
                                lblMensajeVCodigoSeguridadError.Background = Brushes.Transparent;
                                block();
                            }
                            else
                            {
                                lblMensajeVCodigoSeguridadError.Content = "";
                                lblMensajeVCodigoSeguridadError.Background = Brushes.Transparent;
                                Unblock();
                                gestionCampos(true);
                                tbRIF1.Text = rif;
                                tb_razon_social.Text = name;
                            }

                            sr.Close();
                            dataResStream.Close();
                            dataRes.Close();

                            sr = null;
                            enc = null;
                            dataResStream = null;

                            return;
                        }
                        else
                        {
                            // Without parentheses, the name runs from after "&nbsp;" up to "</b>".
                            indexInicial = respuestaLinea.IndexOf("&nbsp;") + 5;
                            indexFinal = respuestaLinea.IndexOf("</b>");
                            name = respuestaLinea.Substring(indexInicial + 1, (indexFinal) - indexInicial - 1);
                            if (name.Contains("No existe"))
                            {
                                tb_razon_social.Text = name;
                                lblMensajeVCodigoSeguridadError.Content = "";
                                lblMensajeVCodigoSeguridadError.Background = Brushes.Transparent;
                                block();
                            }
                            else
                            {
                                lblMensajeVCodigoSeguridadError.Content = "";
                                lblMensajeVCodigoSeguridadError.Background = Brushes.Transparent;
                                Unblock();
                                gestionCampos(true);
                                tbRIF1.Text = rif;
                                tb_razon_social.Text = name;
                            }
                            sr.Close();
                            dataResStream.Close();
                            dataRes.Close();

                            sr = null;
                            enc = null;
                            dataResStream = null;

                            return;
                        }
                    }
                    else if (respuestaLinea.Contains("EL código no coincide con la imagen."))
                    {
                        lblMensajeVCodigoSeguridadError.Content = Idioma.Mensaje67.Replace("\\n", "\n");

                        lblMensajeVCodigoSeguridadError.Background = (Brush)new BrushConverter().ConvertFrom("#FF9E0000");

                        block();

                        sr.Close();
                        dataResStream.Close();
                        dataRes.Close();

                        sr = null;
                        enc = null;
                        dataResStream = null;

                        return;
                    }
                    else
                    {
                        // Every line that is neither the result line nor the captcha error sets
                        // this message and locks the form, and the loop goes on. A later result
                        // line resets both, so the message stays only when no line matches at all.
                        lblMensajeVCodigoSeguridadError.Content = Idioma.Mensaje68.Replace("\\n", "\n");

                        lblMensajeVCodigoSeguridadError.Background = (Brush)new BrushConverter().ConvertFrom("#FF9E0000");

                        block();
                    }
                }
            }
            else
            {
                // XDocument.Parse throws on text that is not XML. If there is no Nombre element,
                // Element returns null and .Value throws. Both errors reach the caller.
                XDocument response = XDocument.Parse(dataResString);

                var ns = response.Root.Name.Namespace;

                // Nombre is looked up in the root's own namespace, so an answer that uses a
                // namespace still matches.
                nombre = response.Root.Element(ns + "Nombre").Value;

                if (nombre.Contains("(") && nombre.Contains(")"))
                {
                    indexInicial = nombre.IndexOf('(');
                    indexFinal = nombre.IndexOf(')');
                    // In the name taken from the parentheses, acute and grave accents are turned
                    // into apostrophes.
                    name = nombre.Substring(indexInicial + 1, indexFinal - indexInicial - 1).Replace("´", "'").Replace("`", "'");

                    // A name that is generic or shorter than 4 characters falls back to the text
                    // before '(', minus the one character just before it. For "ACME C.A. (NO
                    // INDICA)", '(' is at index 10 and Substring(0, 9) gives "ACME C.A.".
                    if (name.Contains("NO INDICA") || name.Contains("SIN NOMBRE COMERCIAL") || name.Length < 4)
                    {
                        indexFinal = nombre.IndexOf('(');
                        name = nombre.Substring(0, indexFinal - 1);

                        Unblock();
                        gestionCampos(true);
                    }
                }
                else
                {
                    // Without parentheses the whole name is kept, and only the acute accent is
                    // replaced.
                    name = nombre.Replace("´", "'");

                    Unblock();
                    gestionCampos(true);
                }

                // Whichever name was kept, the fields end enabled with the verified RIF and name.
                if (name.Contains("No existe"))
                {
                    tb_razon_social.Text = name;
                    lblMensajeVCodigoSeguridadError.Content = "";
                    lblMensajeVCodigoSeguridadError.Background = Brushes.Transparent;
                    block();
                }
                else
                {
                    lblMensajeVCodigoSeguridadError.Content = "";
                    lblMensajeVCodigoSeguridadError.Background = Brushes.Transparent;

                    Unblock();
                    gestionCampos(true);
                    tbRIF1.Text = rif;
                    tb_razon_social.Text = name;
                }
            }
        }

        /// <summary>
        /// Each validator below checks one field. When the check fails it expands that field's
        /// border with the given text, when it passes it collapses the border, and it returns the
        /// result.
        /// </summary>
        private bool validaRedAsoConf()
        {
            if (tbRedAso2.Text.Length > 0)
            {
                contraerBordeVNombreRedConf();
                return true;
            }
            else
            {
                expandirBordeVNombreRedConf("Nombre de Red requerido");
                return false;
            }
        }

        private bool validaPassAsoConf()
        {
            if (tbRedPassAso2.Password.Length > 0)
            {
                contraerBordeVClaveRedConf();
                return true;
            }
            else
            {
                expandirBordeVClaveRedConf("Clave de Red requerida");
                return false;
            }
        }

        private bool validaRedAso()
        {
            if (tbRedAso.Text.Length > 0)
            {
                contraerBordeVNombreRed();
                return true;
            }
            else
            {
                expandirBordeVNombreRed("Nombre de Red requerido");
                return false;
            }
        }

        /// <summary>
        /// Checks the network password against the security type chosen in cbTipoSegAso and enables
        /// or disables the password box to match.
        /// </summary>
        private bool validaPassAso()
        {
            // Index 0 needs no password, so the box is emptied and disabled and the check passes.
            if (cbTipoSegAso.SelectedIndex != 0)
            {
                tbRedPassAso.IsEnabled = true;

                // The index is compared as text. Indexes "1" and "2" need 5 to 13 characters, so a
                // 4-character password fails and a 13-character one passes.
                if (cbTipoSegAso.SelectedIndex.ToString() == "1" || cbTipoSegAso.SelectedIndex.ToString() == "2")
                {
                    if (tbRedPassAso.Password.Length >= 5 && tbRedPassAso.Password.Length <= 13)
                    {
                        // A pass resets the border to the default gray at 1 pixel; a failure uses
                        // dark red at 2 pixels.
                        tbRedPassAso.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                        tbRedPassAso.BorderThickness = new Thickness(1);
                        contraerBordeVClaveRed();
                        return true;
                    }
                    else
                    {
                        tbRedPassAso.BorderBrush = Brushes.DarkRed;
                        tbRedPassAso.BorderThickness = new Thickness(2);
                        expandirBordeVClaveRed("Clave de Red requerida.(Min:5/Max:13)");
                        return false;
                    }
                }
                else if (cbTipoSegAso.SelectedIndex.ToString() == "3")
                {
                    // Index 3 takes from 1 to 32 characters.
                    if (tbRedPassAso.Password.Length > 0 && tbRedPassAso.Password.Length <= 32)
                    {
                        tbRedPassAso.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                        tbRedPassAso.BorderThickness = new Thickness(1);
                        contraerBordeVClaveRed();
                        return true;
                    }
                    else
                    {
                        tbRedPassAso.BorderBrush = Brushes.DarkRed;
                        tbRedPassAso.BorderThickness = new Thickness(2);
                        expandirBordeVClaveRed("Clave de Red requerida.(Max:32)");
                        return false;
                    }
                }
                else
                {
                    // Any other index, including -1 when nothing is selected, only needs a
                    // non-empty password.
                    if (tbRedPassAso.Password.Length > 0)
                    {
                        tbRedPassAso.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                        tbRedPassAso.BorderThickness = new Thickness(1);
                        contraerBordeVClaveRed();
                        return true;
                    }
                    else
                    {
                        tbRedPassAso.BorderBrush = Brushes.DarkRed;
                        tbRedPassAso.BorderThickness = new Thickness(2);
                        expandirBordeVClaveRed("Clave de Red requerida");
                        return false;
                    }

                }

            }
            else
            {
                tbRedPassAso.BorderBrush = (Brush)new BrushConverter().ConvertFrom("#FFABADB3");
                tbRedPassAso.BorderThickness = new Thickness(1);
                contraerBordeVClaveRed();
                tbRedPassAso.Password = "";
                tbRedPassAso.IsEnabled = false;
                return true;
            }
        }

        /// <summary>
        /// validaAPN checks tbApnAso2 and validaAPNConf checks tbApnAso, and each uses its own
        /// border.
        /// </summary>
        private bool validaAPN()
        {
            if (tbApnAso2.Text.Length > 0)
            {
                contraerBordeVApnAso();
                return true;
            }
            else
            {
                expandirBordeVApnAso("El campo APN es Requerido");
                return false;
            }
        }

        private bool validaAPNConf()
        {
            if (tbApnAso.Text.Length > 0)
            {
                contraerBordeVApnAso2();
                return true;
            }
            else
            {
                expandirBordeVApnAso2("El campo APN es Requerido");
                return false;
            }
        }

        /// <summary>
        /// validaUsuarioApn and validaClaveApn take their messages from Idioma and turn each
        /// backslash-n pair into a line break.
        /// </summary>
        private bool validaUsuarioApn()
        {
            if (tbApnUserAso2.Text.Length > 0)
            {
                contraerBordeVApnUserAso();
                return true;
            }
            else
            {
                expandirBordeVApnUserAso(Idioma.mensaje53.Replace("\\n", "\n"));
                return false;
            }
        }

        private bool validaClaveApn()
        {
            if (tbApnPassAso2.Password.Length > 0)
            {
                contraerBordeVApnPassAso();
                return true;
            }
            else
            {
                expandirBordeVApnPassAso(Idioma.mensaje54.Replace("\\n", "\n"));
                return false;
            }
        }

        #endregion

        #region EVENTOS

        /// <summary>
        /// Returns true for the space bar, the keypad divide key and the listed Oem keys. Keys are
        /// matched by their position on the keyboard, not by character, so which character gets
        /// blocked depends on the layout, and the shifted forms of these keys are blocked too.
        /// sender is not used.
        /// </summary>
        private bool bloquearCaracteresEspeciales(object sender, KeyEventArgs e)
        {
            bool bloquear;
            if (e.Key == Key.Oem5 || e.Key == Key.OemComma || e.Key == Key.OemPlus || e.Key == Key.Oem7 || e.Key == Key.Oem3 || e.Key == Key.Divide || e.Key == Key.Oem102 || e.Key == Key.Space)
            {
                bloquear = true;
            }
            else
            {
                bloquear = false;
            }
            return bloquear;
        }

        /// <summary>
        /// Each KeyDown handler below sets Handled to the result of bloquearCaracteresEspeciales
        /// for its own box, so all of them refuse the same keys.
        /// </summary>
        private void txtRifTecnico_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void txtUsuarioTecnico_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Space is refused in the password box as well.
        /// </summary>
        private void txtPasswordTecnico_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void tbSerialPrinter_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void tbSerialZaltenix_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void tbServidorItax_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void tbHostFw_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void tbWebServiceItax_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void tbServFw_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// The captcha code typed here ends up in the query string that analysis_Pag builds.
        /// </summary>
        private void tbxCodigoCaptcha_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void tb_nombres_cliente_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void tb_apellidos_cliente_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void tb_correo_electronico_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void tbRIF_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Fills cmbPuertos with the serial port names in sorted order and selects the first one.
        /// When there are no ports, it shows the refresh button and, unless alCargar is non-zero,
        /// asks whether to look again.
        /// </summary>
        private void ValidarPuertos(int alCargar = 0)
        {
            try
            {
                this.Cursor = Cursors.Wait;

                cmbPuertos.Items.Clear();

                // sPorts is a field, replaced on each call with the current list of port names.
                sPorts = null;

                sPorts = SerialPort.GetPortNames();

                if (sPorts.Length != 0)
                {
                    botonActualizarPuertos.Visibility = Visibility.Hidden;

                    // Array.Sort uses the default string comparer, so "COM10" comes before "COM2".
                    Array.Sort(sPorts);

                    foreach (string s in sPorts)
                    {
                        cmbPuertos.Items.Add(s);
                    }

                    cmbPuertos.SelectedIndex = 0;
                }
                else
                {
                    cmbPuertos.Items.Clear();

                    botonActualizarPuertos.Visibility = Visibility.Visible;

                    if (alCargar == 0)
                    {
                        oscurecer();

                        MsgBoxYesNo valPuertos = new MsgBoxYesNo(Idioma.mensaje29.Replace("\\n", "\n"), true, true, false, "Si", 0);

                        // Answering yes calls ValidarPuertos again with alCargar 0. The prompt
                        // therefore repeats while no port appears and the user keeps answering
                        // yes, and each level calls aclarar after the inner call returns.
                        if (valPuertos.ShowDialog().Value)
                        {
                            ValidarPuertos();
                            aclarar();
                        }
                        else
                        {
                            // Answering no shows a second message and ends the search.
                            MsgBoxYesNo validacionPuertos = new MsgBoxYesNo(Idioma.mensaje30.Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 1);

                            if (validacionPuertos.ShowDialog().Value)
                            {
                                aclarar();
                            }
                            else
                            {
                                aclarar();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Error. No se pudo procesar su solicitud. Por favor, intente nuevamente.", "ERROR");
            }

            // The cursor is reset after the try/catch, so it also goes back to an arrow after an
            // error.
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Only the digit keys on the main row and on the numeric keypad, Backspace and Delete get
        /// through. Every other key, including Tab and the arrows, is swallowed.
        /// </summary>
        private void validaNumeros_KeyDown(object sender, KeyEventArgs e)
        {
            // Modifiers are not checked, so Shift with a top-row digit key also gets through, and
            // what that types depends on the keyboard layout.
            if ((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9) || e.Key == Key.Back || e.Key == Key.Delete)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        #endregion
    }
}
