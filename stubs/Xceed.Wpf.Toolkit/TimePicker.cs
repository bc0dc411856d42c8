// Sustituto (stand-in) del TimePicker de Xceed Extended WPF Toolkit, que no se puede obtener:
// solo lo que el programa usa. La hora se guarda y se edita como texto "HH:mm:ss" en Text.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// Caja de texto para una hora del dia en formato HH:mm:ss. Al perder el foco, un texto
    /// que no es una hora valida vuelve al ultimo valor valido.
    /// </summary>
    public class TimePicker : TextBox
    {
        private string ultimaHoraValida = "00:00:00";

        public TimePicker()
        {
            Text = ultimaHoraValida;
            MaxLength = 8;
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (DateTime.TryParseExact(Text, "HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
                ultimaHoraValida = Text;
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
            if (Text != ultimaHoraValida)
                Text = ultimaHoraValida;
        }
    }
}
