/*
 * Slides a 22-pixel notice strip open and shut with height animations, handles the "no" button of
 * the yes/no message box, and configures a proxy on a background worker.
 * bgWorkerConfigurarProxy_DoWork reads five settings, sets the association state to waiting and
 * asks tZaltenix to enable or disable the proxy, storing its bool answer as the result.
 * bgWorkerConfigurarProxy_RunWorkerCompleted then dims the window, shows a success or failure
 * message box and brightens it again. Both strip methods work on bordeVIPServidorDNS and animate
 * it only from its exact resting heights, 0 and 22.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using ZaltenixClasses;

namespace WpfApp5
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private void contraerBordeVIPServidorDNS()
        {
            // The label is cleared at once, before the strip shrinks, and even when the strip is
            // not at 22 and no animation runs.
            lblMensajeVIPServidorDNS.Content = "";
            // Exact test: a strip caught mid-animation at, say, 11 is left alone, so repeated
            // calls during an animation start no second storyboard.
            if (bordeVIPServidorDNS.Height == 22)
            {
                Storyboard storyB = new Storyboard();
                // With Stop the animated value is dropped when the storyboard ends, so the
                // Completed handler must write Height = 0 as a local value; otherwise the height
                // would snap back to 22.
                storyB.FillBehavior = FillBehavior.Stop;

                var anim = new DoubleAnimation();
                anim.From = 22;
                anim.To = 0;
                anim.Duration = TimeSpan.FromSeconds(0.4);
                anim.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(anim, bordeVIPServidorDNS);
                Storyboard.SetTargetProperty(anim, new PropertyPath(Border.HeightProperty));
                storyB.Children.Add(anim);
                storyB.Completed +=
                    delegate (object ss, EventArgs ee)
                    {
                        bordeVIPServidorDNS.Height = 0;
                    };
                storyB.Begin();
            }
        }
        private void expandirBordeVIPServidorDNS(string mensaje)
        {
            // The text is set even when the strip is already open, so an open strip just swaps its
            // message without animating again.
            lblMensajeVIPServidorDNS.Content = mensaje;
            // Opens only from exactly 0, mirroring the collapse test, and the Completed handler
            // below fixes the final height at 22.
            if (bordeVIPServidorDNS.Height == 0)
            {
                Storyboard storyB = new Storyboard();
                storyB.FillBehavior = FillBehavior.Stop;

                var anim = new DoubleAnimation();
                anim.From = 0;
                anim.To = 22;
                anim.Duration = TimeSpan.FromSeconds(0.4);
                anim.FillBehavior = FillBehavior.HoldEnd;
                Storyboard.SetTarget(anim, bordeVIPServidorDNS);
                Storyboard.SetTargetProperty(anim, new PropertyPath(Border.HeightProperty));
                storyB.Children.Add(anim);
                storyB.Completed +=
                    delegate (object ss, EventArgs ee)
                    {
                        bordeVIPServidorDNS.Height = 22;
                    };
                storyB.Begin();
            }
        }

        private void btnCerrar2_Click(object sender, RoutedEventArgs e)//boton no en mensaje msgBoxYesNo
        {
            // Set before the box closes so the code that opened it reads false as the user's
            // answer.
            respuestaVentanaInfo = false;
            alternarBorde("borderBordeMsgBoxYesNo");
            borderBordeMsgBoxYesNo.Visibility = Visibility.Collapsed;
        }


        private void bgWorkerConfigurarProxy_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument must be five strings in this order: user, password, IP, port,
            // then the proxy flag.
            List<object> list = e.Argument as List<object>;
            string usuarioProxy = (string)list[0];
            string claveProxy = (string)list[1];
            string ipProxy = (string)list[2];
            string puertoProxy = (string)list[3];
            string estadoProxy = (string)list[4];
            // With the port closed nothing is sent to the device and e.Result is never assigned.
            if (tZaltenix.isPortOpen)
            {
                bool aux = true;
                // The state is set to waiting before the device call, whether that call succeeds
                // or throws.
                tEstadoAsoc = EDO_ASOC.ESPERA;
                try
                {
                    // "H" enables the proxy and any other value disables it; the user is sent
                    // with a leading "|".
                    if (estadoProxy == "H")
                        aux = tZaltenix.configurar_proxy_eth("|" + usuarioProxy, claveProxy, ipProxy, puertoProxy);
                    else
                        aux = tZaltenix.configurar_proxy_eth_deshabilitar("|" + usuarioProxy, claveProxy, ipProxy, puertoProxy);
                    e.Result = aux;
                }
                catch
                {
                    // BackgroundWorker catches the thrown exception and hands it to the completed
                    // handler as e.Error, which it tests before the result.
                    e.Result = "";
                    throw new InvalidOperationException(Idiomas.Idioma.mensaje8);
                }
            }
        }
        private void bgWorkerConfigurarProxy_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // As in bgWorkerConfigurarIP_RunWorkerCompleted, e.Error is tested before e.Result is
            // read, and a Result left unset by a closed port leads to the error message.
            if (e.Error == null && e.Result is bool && (bool)e.Result)
            {
                oscurecer();
                // Replace turns the literal backslash-n pairs in the resource text into real line
                // breaks.
                this.MsgBoxYesNo(Idiomas.Idioma.mensaje26.Replace("\\n", "\n"), true, false, false, Idiomas.Idioma.mensajeAceptar, 3);
                // The window is brightened again whichever answer the box leaves in
                // respuestaVentanaInfo.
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
                oscurecer();
                // Reached on an exception, a false answer from the device, or a result left unset.
                this.MsgBoxYesNo(Idiomas.Idioma.mensaje12.Replace("\\n", "\n"), true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
                if (respuestaVentanaInfo)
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
