using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Threading;
using System.Xml;
using WpfApp5.Idiomas;
using ZaltenixClasses;



namespace WpfApp5
{
  /// <summary>
  /// Lógica de interacción para MainWindow.xaml
  /// </summary>
  public partial class MainWindow : Window
  {
    /// <summary>
    /// Shows the selected saved result as a tree. The selected value is expected to be XML text.
    /// </summary>
    void cbLecturaFechaXmlResultados_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      if (cbLecturaFechaXmlResultados.SelectedValue != null)
      {
        string innerXml = cbLecturaFechaXmlResultados.SelectedValue.ToString();
        // The file is overwritten on every selection. Only the last selected result stays on disk.
        string strSavePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/Response.xml";

        //guarda xml en este directorio Environment.GetFolderPath(Environment.SpecialFolder.Personal) <<-- en el cual se tienen permisos de escritura
        XmlDocument xmlDoc = new XmlDocument();
        // With no resolver, external entities and DTDs referenced by the document are not fetched.
        xmlDoc.XmlResolver = null;
        // Malformed XML makes LoadXml throw an XmlException. It is not caught in this handler.
        xmlDoc.LoadXml(innerXml);
        xmlDoc.Save(strSavePath);

        XmlDocument documentoResultado = new XmlDocument();
        documentoResultado.XmlResolver = null;
        documentoResultado.Load(strSavePath);
        XmlDataProvider proveedorXml = new XmlDataProvider();
        proveedorXml.Document = documentoResultado;

        Binding b = new Binding();
        b.Source = proveedorXml;
        // Binds the tree's top level to every child node of the document rather than to a named
        // element. The tree therefore follows whatever root the saved XML has.
        b.XPath = "child::node()";

        xmlTree2.SetBinding(TreeView.ItemsSourceProperty, b);
      }
    }

    /// <summary>
    /// Opens the port selected in the combo box at the selected baud rate. The result is stored in
    /// PortOK and also returned.
    /// </summary>
    private bool abrirPuerto()
    {
      this.Cursor = Cursors.Wait;

      // With no ports listed, the user is told and false is returned without touching tZaltenix.
      if (cmbPuertos.Items.Count > 0)
      {
        try
        {
          // The baud rate is parsed from the displayed combo item text, and non-numeric text
          // throws here. If this constructor throws, tZaltenix keeps its previous instance, and the
          // check below tests that instance.
          tZaltenix = new tZaltenixCmd(cmbPuertos.SelectedItem.ToString(), Convert.ToInt32(cmbBaudios.SelectionBoxItem.ToString()));
        }
        catch (Exception)
        {
          MessageBox.Show("Error. No se pudo procesar su solicitud. Por favor, intente nuevamente.");
        }

        // The port must be open and its name must match the entry at the same index in sPorts.
        // This relies on cmbPuertos and sPorts listing ports in the same order.
        if (tZaltenix.isPortOpen && String.Equals(tZaltenix.Puerto.PortName, sPorts[cmbPuertos.SelectedIndex]))
        {
          PortOK = true;
        }
        else
        {
          PortOK = false;
        }

        return PortOK;
      }
      else
      {
        oscurecer();
        MsgBoxYesNo msgBox = new MsgBoxYesNo(Idioma.mensaje20.Replace("\\n", "\n"), true, true, false, Idioma.mensajeAceptar);
        if (msgBox.ShowDialog().Value)
        {
          aclarar();
        }
        else
        {
          aclarar();
        }
        return false;
      }
    }

  }
}
