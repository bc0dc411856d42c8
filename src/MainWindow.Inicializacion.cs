/*
 * Holds the main window's helper routines for message borders, field and tab resets, localized
 * text and Zaltenix error codes. The message borders open by animating their Height from 0 to 22
 * and close by animating it from 22 to 0. Each border's current Height also serves as its
 * open-or-closed state, so the exact values 0 and 22 must be left on it once an animation ends.
 * AplicarIdioma copies the current strings from Idiomas.Idioma onto the controls of every tab. It
 * then refills the reading combo boxes and resets the readings tab, in that order, so the reset
 * selects items that already exist. erroresZaltenix turns a four-character device error code into
 * a Spanish description for display.
 */
using System;
using System.IO.Ports;
using System.Media;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace WpfApp5
{
    /// <summary>
    /// MainWindow.xaml
    /// </summary>

    public partial class MainWindow : Window
    {

        /// <summary>
        /// Puts mensaje into the phone-update label and grows the border from 0 to 22 over 0.4 s,
        /// but only when the border is fully closed. If the border is already open, or its Height
        /// is partway through an animation, only the label text changes.
        /// </summary>
        private void expandirBordeVTelefonosAct(string mensaje)
        {
            lblMensajeVTelefonosAct.Content = mensaje;
            // Exact comparison with 0 means a call during a running collapse skips the animation.
            if (bordeVTelefonosAct.Height == 0)
            {
                // With FillBehavior.Stop on the storyboard, the animated value is released when
                // the animation ends, so the Height would return to its base value unless the
                // Completed handler below sets it.
                Storyboard storyboard = new()
                {
                    FillBehavior = FillBehavior.Stop
                };
                // HoldEnd on the child is overridden by the parent's Stop when the storyboard
                // finishes, so the end value of 22 still has to be written as a local value.
                DoubleAnimation doubleAnimation = new()
                {
                    From = 0,
                    To = 22,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };
                Storyboard.SetTarget(doubleAnimation, bordeVTelefonosAct);
                Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(HeightProperty));
                storyboard.Children.Add(doubleAnimation);
                // Writes 22 as the local Height, so later checks for the open state (Height == 22)
                // succeed and a matching collapse can run.
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVTelefonosAct.Height = 22;
                };
                storyboard.Begin();
            }
        }



        /// <summary>
        /// Clears the host-update message and shrinks its border from 22 to 0 over 0.4 s. It does
        /// this only when the Height is exactly 22, so it is a no-op on a closed or half-animated
        /// border.
        /// </summary>
        private void contraerBordeVHostActualizacionConf()
        {
            lblMensajeVHostActualizacionConf.Content = "";
            if (bordeVHostActualizacionConf.Height == 22)
            {
                Storyboard storyboard = new()
                {
                    FillBehavior = FillBehavior.Stop
                };
                DoubleAnimation doubleAnimation = new()
                {
                    From = 22,
                    To = 0,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };
                Storyboard.SetTarget(doubleAnimation, bordeVHostActualizacionConf);
                Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(HeightProperty));
                storyboard.Children.Add(doubleAnimation);
                // Leaves Height at 0 after the storyboard's Stop releases the animation, which is
                // the value the expand routines test for.
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVHostActualizacionConf.Height = 0;
                };
                storyboard.Begin();
            }
        }

        /// <summary>
        /// Same collapse as for the host border, applied to the service-update border and its
        /// label. Its Height also ends at exactly 0.
        /// </summary>
        private void contraerBordeVServicioActualizacionConf()
        {
            lblMensajeVServicioActualizacionConf.Content = "";
            if (bordeVServicioActualizacionConf.Height == 22)
            {
                Storyboard storyboard = new()
                {
                    FillBehavior = FillBehavior.Stop
                };
                DoubleAnimation doubleAnimation = new()
                {
                    From = 22,
                    To = 0,
                    Duration = TimeSpan.FromSeconds(0.4),
                    FillBehavior = FillBehavior.HoldEnd
                };
                Storyboard.SetTarget(doubleAnimation, bordeVServicioActualizacionConf);
                Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(HeightProperty));
                storyboard.Children.Add(doubleAnimation);
                storyboard.Completed += (ss, ee) =>
                {
                    bordeVServicioActualizacionConf.Height = 0;
                };
                storyboard.Begin();
            }
        }

        /// <summary>
        /// Resets the readings tab: it empties the log document and the Z-number box, selects the
        /// first entry of both reading combos and sets the start date to today. AplicarIdioma runs
        /// inicializarCombosLecturas first, so index 0 is the first newly added localized option.
        /// </summary>
        private void inicializarLecturas()
        {
            tbLog.Document.Blocks.Clear();
            tbZNumero.Text = "";
            cbLecturaFecha.SelectedIndex = 0;
            cbOpcionesLectura.SelectedIndex = 0;
            cbFechaIni.SelectedDate = DateTime.Today;
        }
        /// <summary>
        /// Restores the arrow cursor and re-enables btn_Atc. Any exception from these two
        /// assignments is caught and discarded, so callers never see one from here.
        /// </summary>
        private void Unblock()
        {
            try
            {
                this.Cursor = System.Windows.Input.Cursors.Arrow;
                btn_Atc.IsEnabled = true;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Always empties the seven client fields, then enables them when habilitar is true and disables
        /// them otherwise. The default call therefore leaves them blank and locked.
        /// </summary>
        private void gestionCampos(bool habilitar = false)
        {
            tbRIF1.Text = "";
            tb_razon_social.Text = "";
            tb_direccion_cliente.Text = "";
            tb_nombres_cliente.Text = "";
            tb_apellidos_cliente.Text = "";
            tb_correo_electronico.Text = "";
            tb_telefonos_cliente.Text = "";
            if (habilitar)
            {
                tbRIF1.IsEnabled = true;
                tb_razon_social.IsEnabled = true;
                tb_direccion_cliente.IsEnabled = true;
                tb_nombres_cliente.IsEnabled = true;
                tb_apellidos_cliente.IsEnabled = true;
                tb_correo_electronico.IsEnabled = true;
                tb_telefonos_cliente.IsEnabled = true;
            }
            else
            {
                tbRIF1.IsEnabled = false;
                tb_razon_social.IsEnabled = false;
                tb_direccion_cliente.IsEnabled = false;
                tb_nombres_cliente.IsEnabled = false;
                tb_apellidos_cliente.IsEnabled = false;
                tb_correo_electronico.IsEnabled = false;
                tb_telefonos_cliente.IsEnabled = false;
            }
        }
        /// <summary>
        /// Assigns each labelled control its string from Idiomas.Idioma, grouped by tab, so calling
        /// it again after the language changes relabels the window. It ends by rebuilding the
        /// reading combos and resetting the readings tab, which also clears the log and the
        /// Z-number input each time it runs.
        /// </summary>
        private void AplicarIdioma()
        {
            //Aplica Idioma a pestaña "Conectar"
            cmbPuertos.ToolTip = Idiomas.Idioma.cmbPuertos;
            cmbBaudios.ToolTip = Idiomas.Idioma.cmbBaudios;
            lblActualizarP.Content = Idiomas.Idioma.lblActualizarP;
            lblConectar.Content = Idiomas.Idioma.lblConectar;
            lblDesconectar.Content = Idiomas.Idioma.lblDesconectar;
            // Both connection-state labels get the same eight leading spaces in front of the
            // localized text.
            lblEstadoActualConectado.Content = "        " + Idiomas.Idioma.lblEstadoActualConectado;
            lblEstadoActualDesconectado.Content = "        " + Idiomas.Idioma.lblEstadoActualDesconectado;
            botonAyuda.ToolTip = Idiomas.Idioma.botonAyuda;
            botonSalir.ToolTip = Idiomas.Idioma.botonSalir;
            lblPuertoConectado.Content = Idiomas.Idioma.lblPuertoConectado;
            lblModeloConectado.Content = Idiomas.Idioma.lblModeloConectado;
            lblInterfazConectado.Content = Idiomas.Idioma.lblInterfazConectado;
            lblFirmwareConectado.Content = Idiomas.Idioma.lblFirmwareConectado;
            lblPaisConectado.Content = Idiomas.Idioma.lblPaisConectado;
            //Aplica Idioma a pestaña "Asociar"
            lblInformacionEquiposAsociar.Content = Idiomas.Idioma.lblInformacionEquiposAsociar;
            lblSerialEquipoFiscal.Content = Idiomas.Idioma.lblSerialEquipoFiscal;
            lblSerialZaltenix.Content = Idiomas.Idioma.lblSerialZaltenix;
            lblInformacionComunicacion.Content = Idiomas.Idioma.lblInformacionComunicacion;
            lblServicioEnteFiscalizador.Content = Idiomas.Idioma.lblServicioEnteFiscalizador;
            lblActualizacionFirmware.Content = Idiomas.Idioma.lblActualizacionFirmware;
            lblHostServicioEnteFiscalizador.Content = Idiomas.Idioma.lblHostServicioEnteFiscalizador;
            lblHostServicioWebEnteFiscalizador.Content = Idiomas.Idioma.lblHostServicioWebEnteFiscalizador;
            lblHostActualizacionFirmware.Content = Idiomas.Idioma.lblHostActualizacionFirmware;
            lblServicioWebActualizacionFirmware.Content = Idiomas.Idioma.lblServicioWebActualizacionFirmware;
            lblDatosCliente.Content = Idiomas.Idioma.lblDatosCliente;
            lblRifCliente.Content = Idiomas.Idioma.lblRifCliente;
            lblDatosTecnico.Content = Idiomas.Idioma.lblDatosTecnico;
            lblRifTecnico.Content = Idiomas.Idioma.lblRifTecnico;
            lblUsuarioTecnico.Content = Idiomas.Idioma.lblUsuarioTecnico;
            lblContrasenaTecnico.Content = Idiomas.Idioma.lblContrasenaTecnico;
            lblConfiguracionTituloAsociacion.Content = Idiomas.Idioma.lblConfiguracionTituloAsociacion;
            lblBotonAsociar.Content = Idiomas.Idioma.lblBotonAsociar;
            //Aplica Idioma a pestaña "Lecturas"
            lblAsociacionT.Content = Idiomas.Idioma.lblAsociacionT;
            lblLecturaT.Content = Idiomas.Idioma.lblLecturaT;
            txtBOperacionesVarias.Text = Idiomas.Idioma.txtBOperacionesVarias;
            lblOperacion.Content = Idiomas.Idioma.lblOperacion;
            lblBotonLeer1.Content = Idiomas.Idioma.lblBotonLeer1;
            txtBReporteZErroresFecha.Text = Idiomas.Idioma.txtBReporteZErroresFecha;
            lblConsultaReporteZErroresFecha.Content = Idiomas.Idioma.lblConsultaReporteZErroresFecha;
            lblFechaReporteZErroresFecha.Content = Idiomas.Idioma.lblFechaReporteZErroresFecha;
            lblBotonLeer2.Content = Idiomas.Idioma.lblBotonLeer2;
            txtBReporteZNumero.Text = Idiomas.Idioma.txtBReporteZNumero;
            lblNumeroReporteZLeerZPorNumero.Content = Idiomas.Idioma.lblNumeroReporteZLeerZPorNumero;
            lblBotonLeer3.Content = Idiomas.Idioma.lblBotonLeer3;
            //Aplica Idioma a pestaña "Configuraciones"
            lblConfigurarT.Content = Idiomas.Idioma.lblConfigurarT;
            lblBotonConfigurarConfigurar.Content = Idiomas.Idioma.lblBotonConfigurarConfigurar;
            botonMinimizar.ToolTip = Idiomas.Idioma.botonMinimizar;
            botonMaximizar.ToolTip = Idiomas.Idioma.botonMaximizar;
            imgConexion.ToolTip = Idiomas.Idioma.imgConexion;
            lblFormatoRifCliente.Content = Idiomas.Idioma.lblFormatoRifCliente;
            lblActualizacionDatosCliente.Content = Idiomas.Idioma.lblActualizacionDatosCliente;
            lblAvisoActualizacion.Content = Idiomas.Idioma.lblAvisoActualizacion;
            lblDatosTecnico1.Content = Idiomas.Idioma.lblDatosTecnico1;
            lblRifTecnico1.Content = Idiomas.Idioma.lblRifTecnico1;
            lblUsuarioTecnico1.Content = Idiomas.Idioma.lblUsuarioTecnico1;
            lblContrasenaTecnico1.Content = Idiomas.Idioma.lblContrasenaTecnico1;
            // This label's text comes from mensaje36, not from a property named after the label.
            lblMensajeVClaveTecnicoAct.Content = Idiomas.Idioma.mensaje36;
            lblValidacionDatosCliente.Content = Idiomas.Idioma.lblValidacionDatosCliente;
            lblRifCliente1.Content = Idiomas.Idioma.lblRifCliente1;
            lblActAvisoCodigoSeguridad.Content = Idiomas.Idioma.lblActAvisoCodigoSeguridad;
            btnCaptchaRefresh.ToolTip = Idiomas.Idioma.btnCaptchaRefresh;
            lblBotonVerificarRifSeniat.Content = Idiomas.Idioma.lblBotonVerificarRifSeniat;
            lblDatosCliente1.Content = Idiomas.Idioma.lblDatosCliente1;
            lblAct1RazonSocialActSen.Content = Idiomas.Idioma.lblAct1RazonSocialActSen;
            lblAct1NombresActSen.Content = Idiomas.Idioma.lblAct1NombresActSen;
            lblAct1ApellidosActSen.Content = Idiomas.Idioma.lblAct1ApellidosActSen;
            lblAct1CorreoActSen.Content = Idiomas.Idioma.lblAct1CorreoActSen;
            lblAct1TelefonoActSen.Content = Idiomas.Idioma.lblAct1TelefonoActSen;
            lblBotonCancelarActualizar.Content = Idiomas.Idioma.lblBotonCancelarActualizar;
            lblBotonActDatos.Content = Idiomas.Idioma.lblBotonActDatos;
            // Takes the same string as lblInformacionComunicacion, while its neighbours use their
            // own "1" variants.
            lblInformacionComunicacion1.Content = Idiomas.Idioma.lblInformacionComunicacion;
            lblServicioEnteFiscalizador1.Content = Idiomas.Idioma.lblServicioEnteFiscalizador1;
            lblActualizacionFirmware1.Content = Idiomas.Idioma.lblActualizacionFirmware1;
            lblHostServicioEnteFiscalizador1.Content = Idiomas.Idioma.lblHostServicioEnteFiscalizador1;
            lblHostActualizacionFirmware1.Content = Idiomas.Idioma.lblHostActualizacionFirmware1;
            lblHostServicioWebEnteFiscalizador1.Content = Idiomas.Idioma.lblHostServicioWebEnteFiscalizador1;
            lblServicioWebActualizacionFirmware1.Content = Idiomas.Idioma.lblServicioWebActualizacionFirmware1;
            lblBotonCerrarBordeAyuda.Content = Idiomas.Idioma.lblBotonCerrarBordeAyuda;
            // Order matters: the combos are refilled before inicializarLecturas sets SelectedIndex
            // to 0, so the selection lands on an item in the new language.
            inicializarCombosLecturas();
            inicializarLecturas();
        }
        private void AplicarEstiloActivo()
        {
            int tema = TemaPorDefecto;
        }
        /// <summary>
        /// Visibility.Hidden keeps the disconnect button's layout space reserved, unlike Collapsed.
        /// </summary>
        private void OcultarBotones()
        {
            botonDesconectar.Visibility = Visibility.Hidden;
        }
        /// <summary>
        /// Clears both combos before adding, so repeated language changes never duplicate entries.
        /// cbOpcionesLectura ends with six options (comboLecturasOpc0 to Opc5) and cbLecturaFecha
        /// with two (Opc6 and Opc7). A SelectedIndex therefore maps directly to these positions,
        /// for example index 1 in cbLecturaFecha is comboLecturasOpc7.
        /// </summary>
        private void inicializarCombosLecturas()
        {
            cbOpcionesLectura.Items.Clear();
            cbLecturaFecha.Items.Clear();

            cbOpcionesLectura.Items.Add(Idiomas.Idioma.comboLecturasOpc0);
            cbOpcionesLectura.Items.Add(Idiomas.Idioma.comboLecturasOpc1);
            cbOpcionesLectura.Items.Add(Idiomas.Idioma.comboLecturasOpc2);
            cbOpcionesLectura.Items.Add(Idiomas.Idioma.comboLecturasOpc3);
            cbOpcionesLectura.Items.Add(Idiomas.Idioma.comboLecturasOpc4);
            cbOpcionesLectura.Items.Add(Idiomas.Idioma.comboLecturasOpc5);

            cbLecturaFecha.Items.Add(Idiomas.Idioma.comboLecturasOpc6);
            cbLecturaFecha.Items.Add(Idiomas.Idioma.comboLecturasOpc7);
        }
        /// <summary>
        /// Obtiene la descripción del error del Zaltenix correspondiente al código de error proporcionado.
        /// </summary>
        /// <param name="codError">Código de error de 4 caracteres hexadecimales</param>
        /// <returns>Descripción del error</returns>
        private string erroresZaltenix(string codError)
        {
            // Starts empty, but every path through the switch assigns a description, so the method
            // never returns an empty string.
            string deError = "";
            // The match is an exact, case-sensitive string comparison. "010a" in lower case, or a
            // code with extra spaces, falls through to the default branch.
            switch (codError)
            {
                case "0100":
                    deError = "Sin error general";
                    break;
                case "0101":
                    deError = "Error general de inicialización";
                    break;
                case "0102":
                    deError = "Error de puntero nulo ";
                    break;
                case "0103":
                    deError = "Memoria nueva";
                    break;
                case "0104":
                    deError = "Error de codificación";
                    break;
                case "0105":
                    deError = "Longitud invalida";
                    break;
                case "0106":
                    deError = "Error de MAC incorrecta";
                    break;
                case "0107":
                    deError = "Error de TIMEOUT";
                    break;
                case "0108":
                    deError = "Error CRC";
                    break;
                case "0109":
                    deError = "Error de marca";
                    break;
                // Codes 0109 through 010F all map to the same text, so the description alone
                // cannot tell them apart.
                case "010A":
                    deError = "Error de marca";
                    break;
                case "010B":
                    deError = "Error de marca";
                    break;
                case "010C":
                    deError = "Error de marca";
                    break;
                case "010D":
                    deError = "Error de marca";
                    break;
                case "010E":
                    deError = "Error de marca";
                    break;
                case "010F":
                    deError = "Error de marca";
                    break;
                case "0110":
                    deError = "Error de Código";
                    break;
                case "0111":
                    deError = "Error de restablecimiento";
                    break;
                case "0112":
                    deError = "Error modo registro";
                    break;
                case "0113":
                    deError = "Error al agregar tarea";
                    break;
                case "0114":
                    deError = "Error de archivo sin llave";
                    break;
                case "0115":
                    deError = "Error del serial del Zaltenix";
                    break;
                case "0116":
                    deError = "Error de comparación de registro";
                    break;
                case "0117":
                    deError = "Error de inicialización fiscal";
                    break;
                case "0118":
                    deError = "Error de inicialización de hardware";
                    break;
                case "0119":
                    deError = "Número máximo de Intervenciones Técnicas";
                    break;
                case "011A":
                    deError = "Error de memoria dinámica ";
                    break;
                case "011B":
                    deError = "Error de actualización en curso";
                    break;
                default:
                    // Any unlisted code is echoed back inside the text. For example, "0200" yields
                    // "Tipo de error específico con código: 0200. Por favor, consulte el Manual".
                    // A null codError also lands here, and the concatenation treats it as empty.
                    deError = "Tipo de error específico con código: " + codError + ". Por favor, consulte el Manual";
                    break;
            }
            // The returned texts are fixed Spanish strings and do not go through Idiomas.Idioma
            // like the rest of the window's text.
            return deError;
        }
    }
}
