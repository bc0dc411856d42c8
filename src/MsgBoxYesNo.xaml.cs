/*
 * Shows a message window with one of four icons, a title, a localized caption on the first button,
 * and up to three buttons. It fades in when built and fades out before closing. The constructor
 * reads the current UI culture and the mensajeSi key to pick the first button's caption, picks the
 * icon and title from icono, and hides any button whose flag is false. Each button handler sets
 * DialogResult and then starts the fade-out, whose Completed handler closes the window.
 */
using System;
using System.Net.Mail;
using System.Windows;
using System.Windows.Controls;
using System.ServiceModel;
using System.Net.Sockets;
using System.ServiceModel.Channels;
using System.Threading;
using System.Windows.Media.Animation;
using WpfApp5.Idiomas;
using System.Windows.Threading;

namespace WpfApp5
{
    /// <summary>
    /// Interaction logic for MsgBoxYesNo.xaml
    /// </summary>
    public partial class MsgBoxYesNo : Window
    {
        /// <summary>
        /// mensajeSi is a key, not the caption shown: "Si", "Aceptar" and "Continuar" each map to a
        /// word in the current UI culture, and any other value gets that culture's word for yes.
        /// icono is 0 for info, 1 for alert, 2 for error and 3 for success.
        /// </summary>
        public MsgBoxYesNo(string mensaje, bool muestraSi = true, bool muestraNo = true, bool muestraCancelar = true, string mensajeSi = "Si", int icono = 0)
        {


            InitializeComponent();
            // Starts the 0.4-second fade-in as soon as the XAML elements exist. The animation runs
            // on its own while the rest of the constructor fills in content.
            aclarar();

            // The culture name must match exactly, so "es-ES" or "en-GB" matches none of the three
            // blocks. In that case the button keeps whatever caption the XAML gives it.
            if (Thread.CurrentThread.CurrentUICulture.ToString() == "es-VE")
            {
                switch (mensajeSi)
                {
                    case "Si":
                        btnSi.Content = "Si";
                        break;
                    case "Aceptar":
                        btnSi.Content = "Aceptar";
                        break;
                    case "Continuar":
                        btnSi.Content = "Continuar";
                        break;
                    default:
                        btnSi.Content = "Si";
                        break;
                }
            }

            if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
            {
                switch (mensajeSi)
                {
                    case "Si":
                        btnSi.Content = "Yes";
                        break;
                    case "Aceptar":
                        btnSi.Content = "To Accept";
                        break;
                    case "Continuar":
                        btnSi.Content = "Continue";
                        break;
                    default:
                        btnSi.Content = "Yes";
                        break;
                }
            }

            if (Thread.CurrentThread.CurrentUICulture.ToString() == "fr-FR")
            {
                switch (mensajeSi)
                {
                    case "Si":
                        btnSi.Content = "Oui";
                        break;
                    case "Aceptar":
                        btnSi.Content = "Accepter";
                        break;
                    case "Continuar":
                        btnSi.Content = "Continuer";
                        break;
                    default:
                        btnSi.Content = "Oui";
                        break;
                }
            }

            txtMensaje.Text = mensaje;

            // 0 info - 1 alerta - 2 error - 3 exito
            switch (icono)
            {
                // Each case makes exactly one of the four icons visible and hides the other three,
                // so an icon left over from the XAML cannot also show.
                case 0:
                    imgIconInfo.Visibility = Visibility.Visible;
                    imgIconAlert.Visibility = Visibility.Hidden;
                    imgIconError.Visibility = Visibility.Hidden;
                    imgIconExito.Visibility = Visibility.Hidden;

                    lblTituloVentanaMensajes.Content = Idioma.mensajeInformacion;

                    break;
                case 1:
                    imgIconInfo.Visibility = Visibility.Hidden;
                    imgIconAlert.Visibility = Visibility.Visible;
                    imgIconError.Visibility = Visibility.Hidden;
                    imgIconExito.Visibility = Visibility.Hidden;

                    lblTituloVentanaMensajes.Content = Idioma.mensajeAlerta;

                    break;
                case 2:
                    imgIconInfo.Visibility = Visibility.Hidden;
                    imgIconAlert.Visibility = Visibility.Hidden;
                    imgIconError.Visibility = Visibility.Visible;
                    imgIconExito.Visibility = Visibility.Hidden;

                    lblTituloVentanaMensajes.Content = Idioma.mensajeError;

                    break;
                case 3:
                    imgIconInfo.Visibility = Visibility.Hidden;
                    imgIconAlert.Visibility = Visibility.Hidden;
                    imgIconError.Visibility = Visibility.Hidden;
                    imgIconExito.Visibility = Visibility.Visible;

                    // The success case reuses the information title.
                    lblTituloVentanaMensajes.Content = Idioma.mensajeInformacion;

                    break;
                // Any other number leaves the icons and the title as the XAML defines them.
                default:

                    break;
            }




            // Hidden, unlike Collapsed, keeps the button's space in the layout, so the other
            // buttons do not move when one is turned off.
            if (muestraSi == true)
            {
                btnSi.Visibility = Visibility.Visible;
            }
            else
            {
                btnSi.Visibility = Visibility.Hidden;
            }

            if (muestraNo == true)
            {
                btnNo.Visibility = Visibility.Visible;
            }
            else
            {
                btnNo.Visibility = Visibility.Hidden;
            }

            if (muestraCancelar == true)
            {
                btnCancelar.Visibility = Visibility.Visible;
            }
            else
            {
                btnCancelar.Visibility = Visibility.Hidden;
            }
        }

        private void btnSi_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult works only on a window opened with ShowDialog; otherwise WPF
            // throws. This is the only button that gives the caller true.
            this.DialogResult = true;
            oscurecer();
            this.Close();
        }

        /// <summary>
        /// No and Cancel both give false, so the caller cannot tell them apart.
        /// </summary>
        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            oscurecer();
        }

        private void btnCancelar_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            oscurecer();
        }

        /// <summary>
        /// Handles one more element from the XAML and gives the same false result as No and Cancel.
        /// </summary>
        private void button_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            oscurecer();
        }

        private void aclarar()
        {
            Storyboard storyboard = new Storyboard();
            // With FillBehavior.Stop the animated value is released when the storyboard ends, and
            // Opacity would fall back to its base value. The Completed handler sets Opacity to 1
            // so the window stays fully visible.
            storyboard.FillBehavior = FillBehavior.Stop;
            DoubleAnimation animation = new DoubleAnimation();
            animation.From = 0;
            animation.To = 1;
            animation.Duration = TimeSpan.FromSeconds(0.4);
            animation.FillBehavior = FillBehavior.HoldEnd;
            Storyboard.SetTarget(animation, this);
            Storyboard.SetTargetProperty(animation, new PropertyPath(Window.OpacityProperty));
            storyboard.Children.Add(animation);
            storyboard.Completed += (ss, ee) =>
            {
                this.Opacity = 1;
            };
            storyboard.Begin();
        }

        /// <summary>
        /// Mirrors aclarar, fading from 1 to 0 over 0.4 seconds. Completed sets Opacity to 0 so the
        /// window cannot flash back after the animation is released, then closes it.
        /// </summary>
        private void oscurecer()
        {
            Storyboard storyboard = new Storyboard();
            storyboard.FillBehavior = FillBehavior.Stop;
            DoubleAnimation animation = new DoubleAnimation();
            animation.From = 1;
            animation.To = 0;
            animation.Duration = TimeSpan.FromSeconds(0.4);
            animation.FillBehavior = FillBehavior.HoldEnd;
            Storyboard.SetTarget(animation, this);
            Storyboard.SetTargetProperty(animation, new PropertyPath(Window.OpacityProperty));
            storyboard.Children.Add(animation);
            storyboard.Completed += (ss, ee) =>
            {
                this.Opacity = 0;
                this.Close();
            };
            storyboard.Begin();
        }
    }
}
