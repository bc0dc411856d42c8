/*
 * Shows and hides message bands on the main window, clears fields on its association form, and
 * builds a brand-and-model label from a printer serial. Each expand/collapse pair animates one
 * border's Height between 0 and 22 over 0.4 seconds and sets or clears the label shown in it. The
 * exact Height test at the start makes a call start nothing unless the border is fully open or
 * fully closed. The other helpers re-encode a string, disable a button, clear form fields chosen
 * by an action code, and turn serial characters into readable names through nested switch lookups.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Text;
using System.Web.Services.Description;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using WpfApp5.Idiomas;
using static System.Net.Mime.MediaTypeNames;

namespace WpfApp5
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        /// <summary>
        /// Collapses the telephone message band from 22 to 0 and empties its label, following the
        /// same pattern as the other collapse methods below.
        /// </summary>
        private void contraerBordeVTelefonosAct()
        {
            // The label is cleared before the height test, so it is emptied even when no animation
            // starts.
            lblMensajeVTelefonosAct.Content = "";
            // Exact comparison on a double: only a border resting at exactly 22 is animated. While
            // an animation runs, Height reads an in-between value, so a repeated call starts no
            // second storyboard.
            if (bordeVTelefonosAct.Height == 22)
            {

                Storyboard storyboardTelefonoActVerde = new Storyboard();
                // With Stop on the storyboard, the animated value is removed once the storyboard
                // finishes and Height falls back to its local value. The Completed handler below
                // writes that local value.
                storyboardTelefonoActVerde.FillBehavior = FillBehavior.Stop;

                DoubleAnimation animationtelefonoVerde = new DoubleAnimation();
                animationtelefonoVerde.From = 22;
                animationtelefonoVerde.To = 0;
                animationtelefonoVerde.Duration = TimeSpan.FromSeconds(0.4);
                // HoldEnd keeps the end value only for as long as the storyboard itself holds it.
                // The Stop set on the storyboard above overrides it at the end.
                animationtelefonoVerde.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(animationtelefonoVerde, bordeVTelefonosAct);

                Storyboard.SetTargetProperty(animationtelefonoVerde, new PropertyPath("Height"));
                storyboardTelefonoActVerde.Children.Add(animationtelefonoVerde);

                // Writing the final height as a local value keeps the border closed after the
                // storyboard releases the property. Without it, the border would snap back to 22.
                storyboardTelefonoActVerde.Completed += (ss, ee) =>
                {
                    bordeVTelefonosAct.Height = 0;
                };

                // The storyboard is built fresh on each call and discarded after it runs. No
                // storyboard is stored on the window between calls.
                storyboardTelefonoActVerde.Begin();
            }
        }
        /// <summary>
        /// Opens the host-entity band to 22 and shows mensaje in it. The label text is replaced
        /// even when the band is already open, so a newer message overwrites the visible one
        /// without a new animation.
        /// </summary>
        private void expandirBordeVHostEnteConf(string mensaje)
        {

            lblMensajeVHostEnteConf.Content = mensaje;
            // Only a fully closed border (Height exactly 0) starts the opening animation. A call
            // made while it is opening or closing changes only the text.
            if (bordeVHostEnteConf.Height == 0)
            {

                Storyboard storyboardHostEnteVerde = new Storyboard();
                storyboardHostEnteVerde.FillBehavior = FillBehavior.Stop;

                DoubleAnimation animationHostEnteVerde = new DoubleAnimation();
                animationHostEnteVerde.From = 0;
                animationHostEnteVerde.To = 22;
                animationHostEnteVerde.Duration = TimeSpan.FromSeconds(0.4);
                animationHostEnteVerde.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(animationHostEnteVerde, bordeVHostEnteConf);

                Storyboard.SetTargetProperty(animationHostEnteVerde, new PropertyPath("Height"));
                storyboardHostEnteVerde.Children.Add(animationHostEnteVerde);

                // Pins Height at 22 as a local value so the band stays open after the Stop fill
                // behavior removes the animated value.
                storyboardHostEnteVerde.Completed += (ss, ee) =>
                {
                    bordeVHostEnteConf.Height = 22;
                };

                storyboardHostEnteVerde.Begin();
            }
        }
        /// <summary>
        /// Counterpart of expandirBordeVHostEnteConf: it empties the label and, if the band is
        /// fully open, animates it from 22 to 0, then pins 0 in Completed.
        /// </summary>
        private void contraerBordeVHostEnteConf()
        {
            lblMensajeVHostEnteConf.Content = "";
            if (bordeVHostEnteConf.Height == 22)
            {

                Storyboard storyboardHostEnteVerde = new Storyboard();
                storyboardHostEnteVerde.FillBehavior = FillBehavior.Stop;

                DoubleAnimation animationHostEnteVerde = new DoubleAnimation();
                animationHostEnteVerde.From = 22;
                animationHostEnteVerde.To = 0;
                animationHostEnteVerde.Duration = TimeSpan.FromSeconds(0.4);
                animationHostEnteVerde.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(animationHostEnteVerde, bordeVHostEnteConf);

                Storyboard.SetTargetProperty(animationHostEnteVerde, new PropertyPath("Height"));
                storyboardHostEnteVerde.Children.Add(animationHostEnteVerde);

                storyboardHostEnteVerde.Completed += (ss, ee) =>
                {
                    bordeVHostEnteConf.Height = 0;
                };

                storyboardHostEnteVerde.Begin();
            }
        }
        /// <summary>
        /// Same opening pattern for the service-entity band. The text is set immediately and the
        /// animation starts only from a height of exactly 0.
        /// </summary>
        private void expandirBordeVServicioEnteConf(string mensaje)
        {

            lblMensajeVServicioEnteConf.Content = mensaje;
            if (bordeVServicioEnteConf.Height == 0)
            {

                Storyboard storyboardServicioEnteVerde = new Storyboard();
                storyboardServicioEnteVerde.FillBehavior = FillBehavior.Stop;

                DoubleAnimation animationServicioEnteVerde = new DoubleAnimation();
                animationServicioEnteVerde.From = 0;
                animationServicioEnteVerde.To = 22;
                animationServicioEnteVerde.Duration = TimeSpan.FromSeconds(0.4);
                animationServicioEnteVerde.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(animationServicioEnteVerde, bordeVServicioEnteConf);

                Storyboard.SetTargetProperty(animationServicioEnteVerde, new PropertyPath("Height"));
                storyboardServicioEnteVerde.Children.Add(animationServicioEnteVerde);

                storyboardServicioEnteVerde.Completed += (ss, ee) =>
                {
                    bordeVServicioEnteConf.Height = 22;
                };

                storyboardServicioEnteVerde.Begin();
            }
        }
        /// <summary>
        /// Closes the service-entity band opened by expandirBordeVServicioEnteConf. It acts only at
        /// a height of exactly 22 and leaves Height at 0 when the storyboard completes.
        /// </summary>
        private void contraerBordeVServicioEnteConf()
        {
            lblMensajeVServicioEnteConf.Content = "";
            if (bordeVServicioEnteConf.Height == 22)
            {

                Storyboard storyboardServicioEnteVerde = new Storyboard();
                storyboardServicioEnteVerde.FillBehavior = FillBehavior.Stop;

                DoubleAnimation animationServicioEnteVerde = new DoubleAnimation();
                animationServicioEnteVerde.From = 22;
                animationServicioEnteVerde.To = 0;
                animationServicioEnteVerde.Duration = TimeSpan.FromSeconds(0.4);
                animationServicioEnteVerde.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(animationServicioEnteVerde, bordeVServicioEnteConf);

                Storyboard.SetTargetProperty(animationServicioEnteVerde, new PropertyPath("Height"));
                storyboardServicioEnteVerde.Children.Add(animationServicioEnteVerde);

                storyboardServicioEnteVerde.Completed += (ss, ee) =>
                {
                    bordeVServicioEnteConf.Height = 0;
                };

                storyboardServicioEnteVerde.Begin();
            }
        }
        /// <summary>
        /// Opening pattern for the host-update band. Nothing shown here closes it again, so it
        /// stays at 22 once opened.
        /// </summary>
        private void expandirBordeVHostActualizacionConf(string mensaje)
        {

            lblMensajeVHostActualizacionConf.Content = mensaje;
            if (bordeVHostActualizacionConf.Height == 0)
            {

                Storyboard storyboardHostActualizacionVerde = new Storyboard();
                storyboardHostActualizacionVerde.FillBehavior = FillBehavior.Stop;

                DoubleAnimation animationHostActualizacionVerde = new DoubleAnimation();
                animationHostActualizacionVerde.From = 0;
                animationHostActualizacionVerde.To = 22;
                animationHostActualizacionVerde.Duration = TimeSpan.FromSeconds(0.4);
                animationHostActualizacionVerde.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(animationHostActualizacionVerde, bordeVHostActualizacionConf);

                Storyboard.SetTargetProperty(animationHostActualizacionVerde, new PropertyPath("Height"));
                storyboardHostActualizacionVerde.Children.Add(animationHostActualizacionVerde);

                storyboardHostActualizacionVerde.Completed += (ss, ee) =>
                {
                    bordeVHostActualizacionConf.Height = 22;
                };

                storyboardHostActualizacionVerde.Begin();
            }
        }
        /// <summary>
        /// Opening pattern for the service-update band. As with the host-update band, no collapse
        /// method for it appears here.
        /// </summary>
        private void expandirBordeVServicioActualizacionConf(string mensaje)
        {

            lblMensajeVServicioActualizacionConf.Content = mensaje;
            if (bordeVServicioActualizacionConf.Height == 0)
            {

                Storyboard storyboardServicioActualizacionVerde = new Storyboard();
                storyboardServicioActualizacionVerde.FillBehavior = FillBehavior.Stop;

                DoubleAnimation animationServicioActualizacionVerde = new DoubleAnimation();
                animationServicioActualizacionVerde.From = 0;
                animationServicioActualizacionVerde.To = 22;
                animationServicioActualizacionVerde.Duration = TimeSpan.FromSeconds(0.4);
                animationServicioActualizacionVerde.FillBehavior = FillBehavior.HoldEnd;

                Storyboard.SetTarget(animationServicioActualizacionVerde, bordeVServicioActualizacionConf);

                Storyboard.SetTargetProperty(animationServicioActualizacionVerde, new PropertyPath("Height"));
                storyboardServicioActualizacionVerde.Children.Add(animationServicioActualizacionVerde);

                storyboardServicioActualizacionVerde.Completed += (ss, ee) =>
                {
                    bordeVServicioActualizacionConf.Height = 22;
                };

                storyboardServicioActualizacionVerde.Begin();
            }
        }
        /// <summary>
        /// Turns each character into its ISO-8859-15 byte and reads the bytes back as UTF-8. This
        /// repairs text whose UTF-8 bytes were decoded one byte per character. Example: "Ã©"
        /// becomes bytes C3 A9, which decode as "é". Byte runs that are not valid UTF-8 come out as
        /// the replacement character.
        /// </summary>
        private string Deco_Utf8(string cadena)
        {
            string origen = "iso-8859-15";
            byte[] cadenaByte = Encoding.GetEncoding(origen).GetBytes(cadena);
            return Encoding.UTF8.GetString(cadenaByte);
        }
        /// <summary>
        /// Disables btn_Atc. Any exception from the assignment is caught and ignored, so the caller
        /// always continues.
        /// </summary>
        private void block()
        {
            try
            {
                btn_Atc.IsEnabled = false;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// accion picks which association fields to blank. Codes 1 to 3 clear a group at once,
        /// codes 4 to 23 clear a single field, and 0 (the default argument) or any other value
        /// falls through to the broad reset.
        /// </summary>
        private void limpiarCamposTextoAsociacion(int accion = 0)
        {
            switch (accion)
            {
                // Clears all three technician credentials together. Codes 5, 6 and 7 clear the
                // same three fields one at a time.
                case 1://RIF
                    txtRifTecnico.Text = "";
                    txtUsuarioTecnico.Text = "";
                    txtPasswordTecnico.Password = "";
                    break;
                // Codes 2 and 8 do the same thing: both blank only tbSerialPrinter.
                case 2://SERIAL
                    tbSerialPrinter.Text = "";
                    break;
                // Clears the four normal-service host fields in one call. Codes 10 to 13 clear the
                // same fields individually.
                case 3://HOST SERVICIO ENTE NORMAL
                    tbServidorItax.Text = "";
                    tbWebServiceItax.Text = "";
                    tbHostFw.Text = "";
                    tbServFw.Text = "";
                    break;
                case 4://RIF CLIENTE
                    tbRIF.Text = "";
                    break;
                case 5://RIF TECNICO
                    txtRifTecnico.Text = "";
                    break;
                case 6://USUARIO TECNICO
                    txtUsuarioTecnico.Text = "";
                    break;
                case 7://PASSWORD TECNICO
                    txtPasswordTecnico.Password = "";
                    break;
                case 8://SERIAL EQUIPO FISCAL
                    tbSerialPrinter.Text = "";
                    break;
                case 9://SERIAL DISP. DE TRANSMISION
                    tbSerialZaltenix.Text = "";
                    break;
                case 10://HOST SERVICIO ENTE NORMAL
                    tbServidorItax.Text = "";
                    break;
                case 11://HOST SERVICIO WEB ENTE NORMAL
                    tbWebServiceItax.Text = "";
                    break;
                case 12://HOST ACTUALIZACION FIRMWARE
                    tbHostFw.Text = "";
                    break;
                case 13://HOST SERVICIO ACTUALIZACION FIRMWARE
                    tbServFw.Text = "";
                    break;
                // Codes 14 to 17 are the only way to clear these DEPURADOR host fields here,
                // because the default branch skips them.
                case 14://HOST SERVICIO ENTE DEPURADOR
                    tbServidor.Text = "";
                    break;
                case 15://HOST SERVICIO WEB ENTE DEPURADOR
                    tbWebService.Text = "";
                    break;
                case 16://HOST FIRMWARE DEPURADOR
                    tbHostFrw.Text = "";
                    break;
                case 17://HOST SERVICIO WEB FIRMWARE DEPURADOR
                    tbServFrw.Text = "";
                    break;
                // The APN fields come in two sets: codes 18 to 20 handle the fields ending in Aso2
                // and codes 21 to 23 handle those ending in Aso. For each set, the password is
                // cleared through Password, not Text.
                case 18://APN SERVICIO ENTE NORMAL
                    tbApnAso2.Text = "";
                    break;
                case 19://APN USUARIO SERVICIO  ENTE NORMAL
                    tbApnUserAso2.Text = "";
                    break;
                case 20://APN PASSWORD  SERVICIO ENTE NORMAL
                    tbApnPassAso2.Password = "";
                    break;
                case 21://APN
                    tbApnAso.Text = "";
                    break;
                case 22://APN USUARIO
                    tbApnUserAso.Text = "";
                    break;
                case 23://APN PASSWORD
                    tbApnPassAso.Password = "";
                    break;
                // Reached with 0 or any unlisted value. It clears every client, technician,
                // serial, normal host and APN field, but leaves the DEPURADOR host fields of cases
                // 14 to 17 untouched.
                default:
                    txtRifTecnico.Text = "";
                    txtUsuarioTecnico.Text = "";
                    txtPasswordTecnico.Password = "";
                    tbRIF.Text = "";
                    tbSerialPrinter.Text = "";
                    tbServidorItax.Text = "";
                    tbWebServiceItax.Text = "";
                    tbHostFw.Text = "";
                    tbServFw.Text = "";
                    tbApnAso2.Text = "";
                    tbApnUserAso2.Text = "";
                    tbApnPassAso2.Password = "";
                    tbApnAso.Text = "";
                    tbApnUserAso.Text = "";
                    tbApnPassAso.Password = "";
                    break;
            }
        }

        

        

        /// <summary>
        /// Builds "brand model" from the serial typed in tbSerialPrinter. The character at index 1
        /// selects the brand and the one at index 2 is passed to that brand's model lookup, so the
        /// text needs at least three characters.
        /// </summary>
        public string Mostrar_MarcayModelo()
        {
            char[] serial = tbSerialPrinter.Text.ToCharArray();
            String nombre;
            String modelo = "";
                        // Only the ACLAS code accepts a lowercase letter. For the other letter
                        // codes ("L", "E", "Y", "P"), lowercase goes to default.
                        switch (Convert.ToString(serial[1])) {
                            case "Z":
                case "z":
                            // Worked case: serial "XZA…" has 'Z' at index 1, so ACLAS is chosen,
                            // and 'A' at index 2 gives "CR68AF". The result is "ACLAS CR68AF".
                            nombre = "ACLAS"; modelo = Mostrar_Modelo_Aclas(Convert.ToString(serial[2])); break;
                            case "1":
                                nombre = "BIXOLON"; modelo = Mostrar_Modelo_Bixolon(Convert.ToString(serial[2])); break;
                            case "L":
                                nombre = "CUSTOM"; modelo = Mostrar_Modelo_Custom(Convert.ToString(serial[2])); break;
                            case "6":
                                nombre = "DASCOM"; modelo = Mostrar_Modelo_Dascom(Convert.ToString(serial[2])); break;
                            case "7":
                                nombre = "FISCAT"; modelo = Mostrar_Modelo_Fiscat(Convert.ToString(serial[2])); break;
                            case "4":
                                nombre = "OKI"; modelo = Mostrar_Modelo_Oki(Convert.ToString(serial[2])); break;
                            case "2":
                                nombre = "UNIWELL"; modelo = Mostrar_Modelo_Uniwell(Convert.ToString(serial[2])); break;
                            case "E":
                                nombre = "CASIO"; modelo = Mostrar_Modelo_Casio(Convert.ToString(serial[2])); break;
                            case "Y":
                                nombre = "PANTUM"; modelo = Mostrar_Modelo_Pantum(Convert.ToString(serial[2])); break;
                            case "P":
                                nombre = "STAR"; modelo = Mostrar_Modelo_Star(Convert.ToString(serial[2])); break;
                            default:
                                // For an unlisted brand, both parts are set to "Desconocido", so
                                // the result is "Desconocido Desconocido" and no model lookup
                                // runs. nombre is assigned on every branch, which lets the return
                                // compile without an initial value.
                                modelo = nombre = "Desconocido"; break;
                        }
            // A known brand always has a name before the space, while the model text is whatever
            // the brand lookup returned, including its own "Desconocido".
            return nombre + " " + modelo;
        }

        public String Mostrar_Modelo_Aclas(String idModelo)
        {
            // The empty start value is overwritten on every path, including default.
            String modelo = "";
            switch (idModelo)
            {
                case "A":
                    modelo = "CR68AF";
                    break;
                case "E": case "e":
                    modelo = "CR68AFJ";
                    break;
                case "C":
                    modelo = "CR81F";
                    break;
                case "D": case "d":
                    modelo = "CR81FJ";
                    break;
                case "F": case "f":
                    modelo = "CR2100";
                    break;
                case "G": case "g":
                    modelo = "CR2300";
                    break;
                case "H":
                    modelo = "PP9";
                    break;
                case "B":
                    modelo = "PP1F3";
                    break;
                case "I":
                    modelo = "CR2000";
                    break;
                default:
                    modelo = "Desconocido";
                    break;
            }
            return modelo;
        }
    }
}
