/*
 * Filters key presses for two text boxes: each KeyDown handler asks bloquearCaracteresEspeciales
 * whether to block the key and marks the event handled when the answer is true.
 */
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




        

        private void tbServidorCalvemex_KeyDown(object sender, KeyEventArgs e)
        {
            if (bloquearCaracteresEspeciales(sender, e))
            {
                // Marking the event handled suppresses the key's normal processing, so the text
                // box does not take it as input.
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
            // This follows the same rule as the other handler, and a false result leaves the key
            // to normal text input.
            e.Handled = false;
        }




    }

}
