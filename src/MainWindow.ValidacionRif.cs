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




        #region PANEL DE CONFIGURACION


        /*
         * Click en un segmento de botones para limpiar campos de texto según
         * los campos configuración de la url
         */
        private void btnLimpiar1_Click(object sender, RoutedEventArgs e)
        {
            tbServidor.Text = "";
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
                            expandirBordeVCodigoSeguridadAct(Idiomas.Idioma.mensaje17.Replace("\\n", "\n"));
                            block();

                            
                        }
                        else
                        {
                            expandirBordeVCodigoSeguridadAct(Idiomas.Idioma.mensaje18.Replace("\\n", "\n"));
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
                    expandirBordeVCodigoSeguridadAct(Idiomas.Idioma.mensaje19.Replace("\\n", "\n"));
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

    }

    #endregion PANEL ACTUALIZACION DE DATOS CLIENTE
}
