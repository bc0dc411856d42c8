using ZaltenixClasses;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;
using System.Xml.Linq;
using WpfApp5.Idiomas;

namespace WpfApp5
{
    public partial class MainWindow : Window
    {
        //LEER REPORTE Z

        private bool lecturaZFecha()
        {
            lblConsultaReporteZErroresFecha_Copy.Content = "Leyendo... ";
            lblFechaReporteZErroresFechaAviso.Content = "";
            this.Cursor = Cursors.Wait;

            bool dataResult = false;
            string status = "";
            char cero = '0';

            try
            {
                // With no date picked, SelectedDate.Value throws and the catch below reports the
                // generic error.
                DateTime fecha = cbFechaIni.SelectedDate.Value.Date;
                string day = fecha.Day.ToString().PadLeft(2, cero);
                string month = fecha.Month.ToString().PadLeft(2, cero);
                // The device takes the date as yymmdd. For 7 March 2024 the year "2024" yields
                // "24" and the string sent is "240307".
                string year = fecha.Year.ToString().PadLeft(4, cero).Substring(2, 2);
                string[] datesArray = { year + month + day };

                // Status is only read when the call returns true; false goes to the dialog branch.
                dataResult = tZaltenix.leer_Z_fecha(out status, datesArray);

                if (dataResult)
                {
                    tbLog2.Text = "";

                    // The fixed replies are compared as whole strings, including the trailing
                    // "\n00\n\n". Any other text is taken as a list of reports.
                    switch (status.ToString())
                    {
                        case "01\n00\n\n":
                            cbLecturaFechaXmlResultados.ItemsSource = null;
                            lblConsultaReporteZErroresFecha_Copy.Content = "Reporte solicitado mayor al impreso por el equipo";
                            lblFechaReporteZErroresFechaAviso.Content = "";
                            xmlTree2.ClearValue(TreeView.ItemsSourceProperty);
                            break;
                        case "02\n00\n\n":
                            cbLecturaFechaXmlResultados.ItemsSource = null;
                            lblConsultaReporteZErroresFecha_Copy.Content = "Reporte sin extraer del equipo fiscal";
                            lblFechaReporteZErroresFechaAviso.Content = "";
                            xmlTree2.ClearValue(TreeView.ItemsSourceProperty);
                            break;
                        case "03\n00\n\n":
                            cbLecturaFechaXmlResultados.ItemsSource = null;
                            lblConsultaReporteZErroresFecha_Copy.Content = "Error en la SD del Zaltenix";
                            lblFechaReporteZErroresFechaAviso.Content = "";
                            xmlTree2.ClearValue(TreeView.ItemsSourceProperty);
                            break;
                        case "04\n00\n\n":
                            cbLecturaFechaXmlResultados.ItemsSource = null;
                            lblConsultaReporteZErroresFecha_Copy.Content = " Sin resultados...";
                            lblFechaReporteZErroresFechaAviso.Content = "";
                            xmlTree2.ClearValue(TreeView.ItemsSourceProperty);
                            break;

                        default:
                            // Reports are separated by "00\n00\n". A leading separator yields an
                            // empty first item, which the check below skips.
                            var results = status.Replace("00\n00\n", "|").Split('|');
                            var filterList = new List<ComboBoxPairs>();

                            foreach (var item in results)
                            {
                                if (!string.IsNullOrEmpty(item))
                                {
                                    // The label takes the text between <numz> and </numz>, so
                                    // "<numz>0012</numz>" gives "Reporte Z número 0012". An item
                                    // without <numz> leaves temp with one element, so temp[1]
                                    // throws into the catch.
                                    var temp1 = item.Replace("</numz>", "|").Split('|');

                                    var temp = temp1[0].Replace("<numz>", "|").Split('|');
                                    filterList.Add(new ComboBoxPairs("Reporte Z número " + temp[1].ToString(), item));
                                }
                            }

                            // Each entry's key is the label and its value is the full report text.
                            // The two paths below must name those members of ComboBoxPairs.
                            cbLecturaFechaXmlResultados.ItemsSource = filterList;
                            cbLecturaFechaXmlResultados.DisplayMemberPath = "_Key";
                            cbLecturaFechaXmlResultados.SelectedValuePath = "_Value";
                            lblConsultaReporteZErroresFecha_Copy.Content = "Lista de Reportes Z generados para la fecha seleccionada: " + cbLecturaFechaXmlResultados.Items.Count;
                            lblFechaReporteZErroresFechaAviso.Content = "Seleccione 1 Reporte ";
                            break;
                    }

                    this.Cursor = Cursors.Arrow;

                }
                else
                {
                    // Both dialog answers lead to the same cleanup.
                    oscurecer();
                    MsgBoxYesNo msgBox = new MsgBoxYesNo(Idioma.mensaje24.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                    if (msgBox.ShowDialog() == true) { aclarar(); lblConsultaReporteZErroresFecha_Copy.Content = " Sin resultados...";
                        lblFechaReporteZErroresFechaAviso.Content = "";
                        xmlTree2.ClearValue(TreeView.ItemsSourceProperty);
                    }
                    else { aclarar(); lblConsultaReporteZErroresFecha_Copy.Content = " Sin resultados...";
                        lblFechaReporteZErroresFechaAviso.Content = "";
                        xmlTree2.ClearValue(TreeView.ItemsSourceProperty);
                    }
                }
                this.Cursor = Cursors.Arrow;

                return dataResult;
            }
            catch (Exception)
            {
                oscurecer();
                MsgBoxYesNo msgBox = new MsgBoxYesNo("Error. No se pudo procesar su solicitud. Por favor, intente nuevamente.", true, false, false, Idioma.mensajeAceptar, 2);
                msgBox.ShowDialog();
                lblConsultaReporteZErroresFecha_Copy.Content = " Sin resultados...";
                lblFechaReporteZErroresFechaAviso.Content = "";
                xmlTree2.ClearValue(TreeView.ItemsSourceProperty);
                aclarar();
                return dataResult;
            }
        }

        private void lecturaZNumero()
        {
            this.Cursor = Cursors.Wait;
            try
            {
                //Validar que el campo de lectura Z por número contenga algo
                if (validaNumeroReporteZConsulta())
                {
                    tbLog.Document.Blocks.Clear();

                    //consultar el reporte Z por número
                        while (tbZNumero.Text.Length != 4)
                        {
                            // Pads in place, so the box shows the number actually sent: "12"
                            // becomes "0012".
                            tbZNumero.Text = "0" + tbZNumero.Text;
                        }

                        string[] ZNumberArray = { tbZNumero.Text };

                        string status = "";
                        string data = "";

                        if (tZaltenix.leer_Z_numero(out status, out data, ZNumberArray))
                        {
                            tbLog3.Text = "";
                            // Unlike the date read, this status is a bare two-digit code. A code
                            // not listed here leaves the tree and the log as they were.
                            switch (status)
                            {
                                case "00":
                                    tbLog3.Text = "Lectura Exitosa. A continuación se muestra el resultado:";

                                    string xml = data;
                                    // Personal is the user's documents folder. Each successful
                                    // read overwrites the same Response.xml.
                                    string FILE_NAME = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"/Response.xml";

                                    XmlDocument doc = new XmlDocument();
                                    // A null resolver keeps external DTDs and entities named in
                                    // the device data from being fetched.
                                    doc.XmlResolver = null;
                                    doc.LoadXml(xml);
                                    // Saving comes before binding, so a refused write stops the
                                    // display and is reported by the UnauthorizedAccessException
                                    // handler below.
                                    doc.Save(FILE_NAME);

                                    XmlDocument myXMLDoc = new XmlDocument();
                                    myXMLDoc.XmlResolver = null;
                                    myXMLDoc.Load(FILE_NAME);
                                    XmlDataProvider XMLDP = new XmlDataProvider();
                                    XMLDP.Document = myXMLDoc;
                                    Binding b = new Binding();
                                    b.Source = XMLDP;
                                    // Binds every child node of the document, not only the root
                                    // element, as the tree's top level.
                                    b.XPath = "child::node()";
                                    xmlTree.SetBinding(ItemsControl.ItemsSourceProperty, b);
                                    break;

                                case "01":
                                    tbLog3.Text = "Reporte solicitado mayor al impreso por la Máquina Fiscal.";
                                    xmlTree.ClearValue(TreeView.ItemsSourceProperty);
                                    break;

                                case "02":
                                    tbLog3.Text = "Reporte sin extraer de la Máquina Fiscal.";
                                    xmlTree.ClearValue(TreeView.ItemsSourceProperty);
                                    break;

                                case "03":
                                    tbLog3.Text = "Error en la SD del Disp. de Transmisión.";
                                    xmlTree.ClearValue(TreeView.ItemsSourceProperty);
                                    break;

                                case "04":
                                    tbLog3.Text = " Reporte no encontrado.";
                                    xmlTree.ClearValue(TreeView.ItemsSourceProperty);
                                    break;
                            }
                           this.Cursor = Cursors.Arrow;
                        }
                        else
                        {
                            oscurecer();
                            MsgBoxYesNo msgBox = new MsgBoxYesNo(Idioma.mensaje13.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                            if (msgBox.ShowDialog() == true) { aclarar(); tbZNumero.Text = ""; tbZNumero.Focus(); tbLog3.Text = ""; xmlTree.ClearValue(TreeView.ItemsSourceProperty); }
                            else { aclarar(); tbZNumero.Text = ""; tbZNumero.Focus(); tbLog3.Text = ""; xmlTree.ClearValue(TreeView.ItemsSourceProperty); }
                        }
                }
                else
                {
                    tbZNumero.Text = ""; tbZNumero.Focus(); tbLog3.Text = ""; xmlTree.ClearValue(TreeView.ItemsSourceProperty);
                        this.Cursor = Cursors.Arrow;
                }
            }
            catch (System.UnauthorizedAccessException)
            {
                // Reached when writing Response.xml is refused. This catch must stay ahead of the
                // general Exception one, since C# rejects a specific catch placed after a general
                // one.
                oscurecer();
                MsgBoxYesNo msgBox = new MsgBoxYesNo("La consulta fue exitosa, pero para mostar el archivo XML resultante se requieren permisos de escritura sobre la carpeta de instalación de este sistema.\nPor favor, configure permisos de escritura sobre dicho directorio y vuelva a ejecutar la lectura para mostrar los resultados en la ventana inferior.", true, false, false, Idioma.mensajeAceptar, 1);
                if (msgBox.ShowDialog() == true) { aclarar(); }
                else { aclarar(); }
            }
            catch (Exception)
            {
                oscurecer();
                MsgBoxYesNo msgBox = new MsgBoxYesNo("Error. No ha sido posible procesar su solicitud.", true, false, false, Idioma.mensajeAceptar, 2);
                if (msgBox.ShowDialog() == true) { aclarar(); }
                else { aclarar(); }
            }
        }

        //FINAL LEER REPORTE Z

        //ACTUALIZACION DE DATOS 

        //METODO PARA CARGAR LA LOGICA DE ACTUALIZACION DE DATOS CLIENTE
        private void actualizacionDatosCliente()
        {
            // getTecnico must return at least three entries, read in order as RIF, user and
            // password.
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
            // Fields are filled and every border collapsed before these checks run, so the checks
            // see the loaded values and only failing fields expand again.
            validaRifTecnicoAct();
            validaUsuarioTecnicoAct();
            validaClaveTecnicoAct();
            validaRifAct();
        }

        //METODO PARA OBTENER CAPTCHA
        private void getCatpchaFromSENIAT()
        {
            this.Cursor = Cursors.Wait;
            // A fresh CookieContainer starts a new session with each captcha. analysis_Pag sends
            // this same container, so the typed code is checked against the latest image, and this
            // method must run before a lookup.
            cookieSeniat = new CookieContainer();
            pbxCaptcha.Source = null;
            HttpWebRequest captcha = (HttpWebRequest)HttpWebRequest.Create("http://contribuyente.seniat.gob.ve/BuscaRif/Captcha.jpg");
            captcha.Accept = "*/*";
            captcha.CookieContainer = cookieSeniat;
            captcha.Method = "GET";
            captcha.Timeout = 30000;
            captcha.ReadWriteTimeout = 30000;
            captcha.ContentType = "application/x-www-form-urlencoded";

            try   
            {
                Stream cap = ((HttpWebResponse)captcha.GetResponse()).GetResponseStream();
                byte[] buffer = new byte[100000];
                int l;
                int total = 0;
                // Reads into a fixed 100,000-byte buffer, 1,000 bytes per call. Once total passes
                // 99,000 the requested range runs past the buffer and Read throws into the general
                // catch, so the image must fit in that size.
                while ((l = cap.Read(buffer, total, 1000)) != 0)
                {
                    total += l;
                }
                BitmapImage bi1 = new BitmapImage();
                bi1.BeginInit();
                // The stream covers only the bytes actually read, not the whole buffer.
                bi1.StreamSource = new MemoryStream(buffer, 0, total);
                bi1.EndInit();

                pbxCaptcha.Source = bi1;
                this.Cursor = Cursors.Arrow;
            }
            catch (WebException)
            {
                oscurecer();
                MsgBoxYesNo msgBox = new MsgBoxYesNo(Idioma.mensaje28.ToString().Replace("\\n", "\n"), true, false, false, "Si", 0);
                if (msgBox.ShowDialog() == true) { aclarar(); }
                else
                {
                    aclarar();
                }
                this.Cursor = Cursors.Arrow;
            }
            catch (Exception)
            {
                block();
                gestionCampos(false);
                pbxCaptcha.Source = null;
                MessageBox.Show("Error. No se pudo procesar su solicitud. Por favor, intente nuevamente.", "");
                this.Cursor = Cursors.Arrow;
            }
            finally
            {
                captcha.CookieContainer = cookieSeniat;
                captcha = null;
                this.Cursor = Cursors.Arrow;
            }
        }

        private void initCaptchaProcess()
        {
            btnCaptchaRefresh.IsEnabled = false;
            
            Thread th = new Thread(() =>
            {
                
                // The worker thread only posts back to the dispatcher, so getCatpchaFromSENIAT
                // still runs on the UI thread. It has to, because it sets pbxCaptcha and Cursor.
                // Loaded priority lets pending layout work run first.
                pbxCaptcha.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Loaded, new Action(() =>
                {
                    getCatpchaFromSENIAT();
                }));   
            });
            th.Start();
            // This runs right after Start, not when the image has arrived.
            btnCaptchaRefresh.IsEnabled = true;
        }

         private void analysis_Pag()
        {
            string rif = tbRIF1.Text;
            // The RIF and the code go into the query string as typed, unescaped, and the request
            // has no body. cookieSeniat must hold the session from the last captcha.
            HttpWebRequest consult = (HttpWebRequest)HttpWebRequest.Create(String.Format("http://contribuyente.seniat.gob.ve/BuscaRif/BuscaRif.jsp?p_rif={0}&codigo={1}", rif, tbxCodigoCaptcha.Text));
            consult.CookieContainer = cookieSeniat;
            consult.Timeout = 15000;
            consult.ReadWriteTimeout = 15000;
            consult.ContentType = "application/x-www-form-urlencoded";
            consult.Method = "POST";
            string resultado;
            // Timeouts and HTTP errors throw WebException here. Nothing in this method catches
            // them, so the caller must.
            var response = (HttpWebResponse)consult.GetResponse();

            // The page is read as ISO-8859-1 so accented text, such as the "ó" checked below,
            // compares correctly.
            var Encoding = System.Text.Encoding.GetEncoding("ISO-8859-1");
            Stream responseStream = response.GetResponseStream();
            StreamReader Reader = new StreamReader(responseStream, Encoding);

            string responseText = Reader.ReadToEnd();
            // The service answers either with an HTML page or with an XML document, and each is
            // parsed on its own path.
            if (responseText.Contains("<HTML>"))
            {
                foreach (string line in responseText.Split('\n'))
                {
                    // Matching depends on the page layout: the line must start with exactly 24
                    // spaces, then the bold font tag, then the RIF.
                    if (line.StartsWith("                        " + "<b><font face=\"Verdana\" size=\"2\">" + rif))
                    {
                        if (line.Contains(rif) && line.Contains("(") && line.Contains(")"))
                        {
                            int IndexInicial = line.IndexOf('(');
                            int IndexFinal = line.IndexOf(')');
                            // The text in parentheses is the trade name, so "EMPRESA (COMERCIO)"
                            // gives "COMERCIO".
                            resultado = line.Substring(IndexInicial + 1, IndexFinal - IndexInicial - 1);
                            // A placeholder trade name falls back to the registered name before
                            // '('.
                            if (resultado.Contains("NO INDICA") || resultado.Contains("SIN NOMBRE COMERCIAL"))
                            {
                                // Adding 5 here and 1 in Substring starts right after the
                                // six-character "&nbsp;". With "&nbsp;" at index 40, the name
                                // starts at 46 and runs up to just before '('.
                                IndexInicial = line.IndexOf("&nbsp;") + 5;
                                IndexFinal = line.IndexOf('(');
                                resultado = line.Substring(IndexInicial + 1, IndexFinal - IndexInicial - 1);
                                Unblock();
                                gestionCampos(true);
                            }
                            else if (line.Contains("&nbsp;") && line.Contains("</b>"))
                            {
                                IndexInicial = line.IndexOf("&nbsp;") + 5;
                                IndexFinal = line.IndexOf("(");
                                resultado = line.Substring(IndexInicial + 1, IndexFinal - IndexInicial - 1);
                                Unblock();
                                gestionCampos(true);
                            }
                            else
                            {
                                lblMensajeVCodigoSeguridadError.Content = Idioma.Mensaje66.ToString().Replace("\\n", "\n");
                                lblMensajeVCodigoSeguridadError.Background = (Brush)new BrushConverter().ConvertFrom("#FF9E0000");
                                block();
                            }
                            if (resultado.Contains("No existe"))
                            {
                                tb_razon_social.Text = resultado;
                                lblMensajeVCodigoSeguridadError.Content = "";
                                lblMensajeVCodigoSeguridadError.Background = Brushes.Transparent;
                                block();
                            }
                            else
                            {
                                tb_razon_social.Text = resultado;
                                lblMensajeVCodigoSeguridadError.Content = "";
                                lblMensajeVCodigoSeguridadError.Background = Brushes.Transparent;
                                Unblock();
                                gestionCampos(true);
                            }
                            Reader.Close();
                            responseStream.Close();
                            response.Close();
                            Reader = null;
                            Encoding = null;
                            responseStream = null;
                            break;
                        }
                        else
                        {
                            int IndexInicial = line.IndexOf("&nbsp;") + 5;
                            int IndexFinal = line.IndexOf("</b>");
                            resultado = line.Substring(IndexInicial + 1, IndexFinal - IndexInicial - 1);
                            if (resultado.Contains("No existe"))
                            {
                                tb_razon_social.Text = resultado;
                                lblMensajeVCodigoSeguridadError.Content = "";
                                lblMensajeVCodigoSeguridadError.Background = Brushes.Transparent;
                                block();
                            }
                            else
                            {
                                tb_razon_social.Text = resultado;
                                lblMensajeVCodigoSeguridadError.Content = "";
                                lblMensajeVCodigoSeguridadError.Background = Brushes.Transparent;
                                Unblock();
                                gestionCampos(true);
                            }
                            Reader.Close();
                            responseStream.Close();
                            response.Close();
                            Reader = null;
                            Encoding = null;
                            responseStream = null;
                            break;
                        }
                    }
                    else
                    {
                        if (line.Contains("EL c\u00f3digo no coincide con la imagen."))
                        {
                            lblMensajeVCodigoSeguridadError.Content = Idioma.Mensaje67.ToString().Replace("\\n", "\n");
                            lblMensajeVCodigoSeguridadError.Background = (Brush)new BrushConverter().ConvertFrom("#FF9E0000");
                            block();
                            Reader.Close();
                            responseStream.Close();
                            response.Close();
                            Reader = null;
                            Encoding = null;
                            responseStream = null;
                            break;
                        }
                    }
                    // This runs for every line that did not break out of the loop. If no line
                    // matches, the loop ends with this message shown and the form blocked.
                    lblMensajeVCodigoSeguridadError.Content = Idioma.Mensaje68.ToString().Replace("\\n", "\n");
                    lblMensajeVCodigoSeguridadError.Background = (Brush)new BrushConverter().ConvertFrom("#FF9E0000");
                   
                    block();
                }
            }
            else //PARA EL XML
            {
                // The name is read from the Nombre element in the root's own namespace. A missing
                // element throws here.
                XDocument xdoc = XDocument.Parse(responseText);
                XNamespace ns = xdoc.Root.Name.Namespace;
                string resultado1 = xdoc.Root.Element(ns + "Nombre").Value;
                if (resultado1.Contains("(") && resultado1.Contains(")"))
                {
                    int IndexInicial = resultado1.IndexOf('(');
                    int IndexFinal = resultado1.IndexOf(')');
                    // Acute and grave accents become plain apostrophes.
                    resultado = resultado1.Substring(IndexInicial + 1, IndexFinal - IndexInicial - 1).Replace("´", "'").Replace("`", "'");
                    // Placeholders and trade names under four characters fall back to the text
                    // before '('. Substring also drops the space before it, so "EMPRESA (AB)",
                    // with '(' at 8, gives "EMPRESA".
                    if (resultado.Contains("NO INDICA") || resultado.Contains("SIN NOMBRE COMERCIAL") || resultado.Length < 4)
                    {
                        IndexFinal = resultado1.IndexOf('(');
                        resultado = resultado1.Substring(0, IndexFinal - 1);
                        Unblock();
                        gestionCampos(true);
                    }
                }
                else
                {
                    resultado = resultado1.Replace("´", "'");
                    Unblock();
                    gestionCampos(true);
                }

                if (resultado.Contains("No existe"))
                {
                    tb_razon_social.Text = resultado;
                    lblMensajeVCodigoSeguridadError.Content = "";
                    lblMensajeVCodigoSeguridadError.Background = Brushes.Transparent;
                    block();
                }
                else
                {
                    tb_razon_social.Text = resultado;
                    lblMensajeVCodigoSeguridadError.Content = "";
                    lblMensajeVCodigoSeguridadError.Background = Brushes.Transparent;
                    Unblock();
                }
            }
        }
        //FINAL ACTUALIZACION DE DATOS

        //AREA DE CONFORMACION

        //VALIDAR CAMPOS
        private bool validaRedAsoConf()
        {
            if (tbRedAso2.Text.Length > 0)
            {
                contraerBordeVNombreRedConf();
                return true;
            }
            expandirBordeVNombreRedConf("Nombre de Red requerido");
            return false;
        }

        private bool validaPassAsoConf()
        {
            if (tbRedPassAso2.Password.Length > 0)
            {
                contraerBordeVClaveRedConf();
                return true;
            }
            expandirBordeVClaveRedConf("Clave de Red requerida");
            return false;
        }

        private bool validaRedAso()
        {
            if (tbRedAso.Text.Length > 0)
            {
                contraerBordeVNombreRed();
                return true;
            }
            expandirBordeVNombreRed("Nombre de Red requerido");
            return false;
        }

        private bool validaPassAso()
        {
            //Si la seguridad es diferente a 'Sin Seguridad'
            if (cbTipoSegAso.SelectedIndex != 0)
            {
                // Any index but 0 enables the key box, including -1 when nothing is selected. -1
                // then falls to the last branch, which only requires a non-empty key.
                tbRedPassAso.IsEnabled = true;
                //Si la seguridad es WEP 64/128
                if (cbTipoSegAso.SelectedIndex.ToString() == "1" || cbTipoSegAso.SelectedIndex.ToString() == "2")
                {
                    // Indexes 1 and 2 are WEP, and any length from 5 to 13 characters is accepted.
                    if (tbRedPassAso.Password.Length >= 5 && tbRedPassAso.Password.Length <= 13)
                    {
                        tbRedPassAso.BorderBrush = (Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFABADB3");
                        tbRedPassAso.BorderThickness = new Thickness(1);
                        contraerBordeVClaveRed();
                        return true;
                    }
                    else
                    {
                        tbRedPassAso.BorderBrush = System.Windows.Media.Brushes.DarkRed;
                        tbRedPassAso.BorderThickness = new Thickness(2);
                        expandirBordeVClaveRed("Clave de Red requerida.(Min:5/Max:13)");
                        return false;
                    }
                }
                //si la seguridad es WPA
                else if (cbTipoSegAso.SelectedIndex.ToString() == "3")
                {
                    // Index 3 is WPA and takes 1 to 32 characters.
                    if (tbRedPassAso.Password.Length > 0 && tbRedPassAso.Password.Length <= 32)
                    {
                        tbRedPassAso.BorderBrush = (Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFABADB3");
                        tbRedPassAso.BorderThickness = new Thickness(1);
                        contraerBordeVClaveRed();
                        return true;
                    }
                    else
                    {
                        tbRedPassAso.BorderBrush = System.Windows.Media.Brushes.DarkRed;
                        tbRedPassAso.BorderThickness = new Thickness(2);
                        expandirBordeVClaveRed("Clave de Red requerida.(Max:32)");
                        return false;
                    }
                }
                else
                {
                    if (tbRedPassAso.Password.Length > 0)
                    {
                        tbRedPassAso.BorderBrush = (Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFABADB3");
                        tbRedPassAso.BorderThickness = new Thickness(1);
                        contraerBordeVClaveRed();
                        return true;
                    }
                    else
                    {
                        tbRedPassAso.BorderBrush = System.Windows.Media.Brushes.DarkRed;
                        tbRedPassAso.BorderThickness = new Thickness(2);
                        expandirBordeVClaveRed("Clave de Red requerida");
                        return false;
                    }
                }

            }
            else
            {
                // With no security the key is cleared and the box disabled, so no earlier key is
                // kept.
                tbRedPassAso.BorderBrush = (Brush)new System.Windows.Media.BrushConverter().ConvertFrom("#FFABADB3");
                tbRedPassAso.BorderThickness = new Thickness(1);
                contraerBordeVClaveRed();
                tbRedPassAso.Password = "";
                tbRedPassAso.IsEnabled = false;
                return true;
            }
        }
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

        private bool validaUsuarioApn()
        {
            if (tbApnUserAso2.Text.Length > 0)
            {
                contraerBordeVApnUserAso();
                return true;
            }
            else
            {
                expandirBordeVApnUserAso(Idioma.mensaje53.ToString().Replace("\\n", "\n"));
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
                expandirBordeVApnPassAso(Idioma.mensaje54.ToString().Replace("\\n", "\n"));
                return false;
            }
        }
        //FINAL VALIDAR CAMPOS

        //PARA QUE EL USUARIO NO USE CIERTOS CARACTERES ESPECIALES - INCLUYENDO BARRA ESPACIADORA
        private bool bloquearCaracteresEspeciales(object sender, KeyEventArgs e)
        {
            // This filters by physical key, so which characters the Oem keys stand for depends on
            // the keyboard layout. Only keystrokes are checked; text pasted into the box is not.
            if (e.Key == Key.Oem5 || e.Key == Key.OemComma || e.Key == Key.OemPlus || e.Key == Key.Oem7 || e.Key == Key.Oem3 || e.Key == Key.Divide || e.Key == Key.Oem102 || e.Key == Key.Space)
            {
                return true;
            }
            return false;
        }

        private void txtRifTecnico_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }

        private void txtUsuarioTecnico_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }

        private void txtPasswordTecnico_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }
        private void tbSerialPrinter_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }

        private void tbSerialZaltenix_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }

        

        private void tbServidorCalvemex_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }

        private void tbHostFw_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }

        private void tbWebServiceCalvemex_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }

        private void tbServFw_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }


        private void tbxCodigoCaptcha_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }
        private void tb_nombres_cliente_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }
        private void tb_apellidos_cliente_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }
        private void tb_correo_electronico_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }

        private void tbRIF_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }
        //FINAL PARA QUE EL USUARIO NO USE CIERTOS CARACTERES ESPECIALES - INCLUYENDO BARRA ESPACIADORA

        private void ValidarPuertos(int alCargar = 0)
        {
            try
            {
                this.Cursor = Cursors.Wait;
                cmbPuertos.Items.Clear();
                sPorts = null;
                sPorts = SerialPort.GetPortNames();

                if (sPorts.Length != 0)
                {
                    botonActualizarPuertos.Visibility = Visibility.Hidden;
                    // Default string order puts "COM10" before "COM2".
                    Array.Sort<string>(sPorts);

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

                    // A non-zero alCargar only refreshes the list and shows no dialogs.
                    if (alCargar == 0)
                    {
                        oscurecer();
                        MsgBoxYesNo msgBox = new MsgBoxYesNo(Idioma.mensaje29.ToString().Replace("\\n", "\n"), true, true, false, "Si", 0);
                        if (msgBox.ShowDialog() == true)
                        {
                            // Each "yes" calls this method again, so the prompt repeats until a
                            // port appears or the user answers no.
                            ValidarPuertos(0);
                            aclarar();
                        }//user eligio si
                        else //user eligio no
                        {
                            MsgBoxYesNo msgBox1 = new MsgBoxYesNo(Idioma.mensaje30.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 1);
                            if (msgBox1.ShowDialog() == true) { aclarar(); }
                            else { aclarar(); }
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Error. No se pudo procesar su solicitud. Por favor, intente nuevamente.", "ERROR");
            }
            this.Cursor = Cursors.Arrow;

        }

        private void validaNumeros_KeyDown(object sender, KeyEventArgs e)
        {
            // Only top-row and keypad digits pass, and Shift with a top-row digit still passes.
            // Every other key is swallowed, including Backspace, Delete, Tab and the arrows.
            if ((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

    }

}
