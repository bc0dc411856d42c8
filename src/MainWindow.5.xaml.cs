using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using System.Windows.Forms.VisualStyles;
using System.Printing;
using System.Windows.Threading;
using System.Xml;
using WpfApp5.Idiomas;
using ZaltenixClasses;


#region Referencia a Servicio Web de Itax
using WpfApp5.Servicios.ServicioMODZALTENIX2018.TORMENEXService;
#endregion

namespace WpfApp5
{
  /// <summary>
  /// Lógica de interacción para MainWindow.xaml
  /// </summary>
  public partial class MainWindow : Window
  {
    /// <summary>
    /// Toggles the configuration panel. A click while it is closed reads the device configuration
    /// and slides the panel open. A click while it is fully open slides it closed. Every failure
    /// path ends in a dialog, and several of them offer to reopen the serial port.
    /// </summary>
    void botonConfiguracionOn_Click(object sender, RoutedEventArgs e)
    {
      tabControl1.SelectedIndex = 0;
      limpiarCamposConfProxyRed();
      cerrarAvisosValidaciones();

      try
      {
        // There are three nested checks here: the port is open, the first status element is true,
        // and the device is in CONFIGURACION mode. Each has its own dialog branch further down.
        if (tZaltenix.isPortOpen)
        {
          // The first element of the port-status array is read as a boolean. A value
          // Convert.ToBoolean cannot parse throws, and the outer catch then shows the
          // configuration-mode message.
          if (Convert.ToBoolean(validarPuertoEstado()[0]))
          {
            tZaltenixEstado tEstado = new tZaltenixEstado();
            tZaltenix.obtener_estado(out tEstado, modeloDP);

            tZaltenixInfo tInfo = new tZaltenixInfo();
            if (tEstado.ModoZaltenix == "CONFIGURACION" && tInfo.HostItax != "???????")
            {
              if (tZaltenix.isPortOpen)
              {
                // The fields are filled only when the device returns its configuration. A failed
                // read leaves the previous text in place.
                if (tZaltenix.obtener_configuracion(out tInfo))
                {
                  #region Llenado de campos
                  if (!String.IsNullOrEmpty(tInfo.HostItax))
                  {
                    tbServidor.Text = tInfo.HostItax;
                  }

                  tbWebService.Text = tInfo.ServicioItax;

                  tbHostFrw.Text = tInfo.HostFabrica;
                  tbServFrw.Text = tInfo.ServicioFwUp;
                  #endregion

                  // A width of exactly 0 means the panel is closed, so only then is the panel
                  // opened and the results view reset.
                  if (bordeConfiguracion.Width == 0)
                  {
                    // Clearing ItemsSource empties the combo box selection. That raises
                    // SelectionChanged with a null value, which the handler skips.
                    cbLecturaFechaXmlResultados.ItemsSource = null;
                    lblConsultaReporteZErroresFecha_Copy.Content = " Sin resultados...";
                    lblFechaReporteZErroresFechaAviso.Content = "";
                    xmlTree2.ClearValue(ItemsControl.ItemsSourceProperty);

                    Storyboard sb = new Storyboard();
                    // With FillBehavior.Stop the animated value is removed once the storyboard
                    // ends. The Completed handler then writes the final width as the local value
                    // so the panel stays open. Without that handler it would snap back to 0.
                    sb.FillBehavior = FillBehavior.Stop;
                    DoubleAnimation da = new DoubleAnimation();
                    da.From = 0;
                    da.To = gridPrincipal.ActualWidth;
                    da.Duration = TimeSpan.FromSeconds(0.4);
                    da.FillBehavior = FillBehavior.HoldEnd;
                    Storyboard.SetTarget(da, bordeConfiguracion);
                    Storyboard.SetTargetProperty(da, new PropertyPath("Width"));
                    sb.Children.Add(da);
                    sb.Completed += delegate (object ss, EventArgs ee)
                    {
                      bordeConfiguracion.Width = gridPrincipal.ActualWidth;
                    };
                    sb.Begin();

                    // Any other panel that is open slides shut, so at most one panel covers the
                    // grid.
                    if (bordeAsociacion.Width > 0)
                    {
                      Storyboard sb1 = new Storyboard();
                      sb1.FillBehavior = FillBehavior.Stop;
                      DoubleAnimation da1 = new DoubleAnimation();
                      da1.From = gridPrincipal.ActualWidth;
                      da1.To = 0;
                      da1.Duration = TimeSpan.FromSeconds(0.4);
                      da1.FillBehavior = FillBehavior.HoldEnd;
                      Storyboard.SetTarget(da1, bordeAsociacion);
                      Storyboard.SetTargetProperty(da1, new PropertyPath("Width"));
                      sb1.Children.Add(da1);
                      sb1.Completed += delegate (object ss, EventArgs ee)
                      {
                        bordeAsociacion.Width = 0;
                      };
                      sb1.Begin();
                    }
                    if (bordeLectura.Width > 0)
                    {
                      Storyboard sb1 = new Storyboard();
                      sb1.FillBehavior = FillBehavior.Stop;
                      DoubleAnimation da1 = new DoubleAnimation();
                      da1.From = gridPrincipal.ActualWidth;
                      da1.To = 0;
                      da1.Duration = TimeSpan.FromSeconds(0.4);
                      da1.FillBehavior = FillBehavior.HoldEnd;
                      Storyboard.SetTarget(da1, bordeLectura);
                      Storyboard.SetTargetProperty(da1, new PropertyPath("Width"));
                      sb1.Children.Add(da1);
                      sb1.Completed += delegate (object ss, EventArgs ee)
                      {
                        bordeLectura.Width = 0;
                      };
                      sb1.Begin();
                    }
                    // The tabs shown depend on the hardware kind. Ethernet shows only the network
                    // tab, GPRS shows neither, and WiFi shows both. Any other kind keeps whatever
                    // visibility the tabs already had.
                    if (tHwZaltenix == HW_Zaltenix.ETHERNET)
                    {
                      tabConfWifi.Visibility = Visibility.Hidden;

                      if ((tSV.VersionFw == VersionTORMENEX))
                      {
                        tabConfigRed.Visibility = Visibility.Visible;
                      }
                      else
                      {
                        tabConfigRed.Visibility = Visibility.Visible;
                      }
                    }
                    if (tHwZaltenix == HW_Zaltenix.GPRS)
                    {
                      tabConfWifi.Visibility = Visibility.Hidden;
                      tabConfigRed.Visibility = Visibility.Hidden;
                    }
                    if (tHwZaltenix == HW_Zaltenix.WIFI)
                    {
                      try
                      {
                        tabConfWifi.Visibility = Visibility.Visible;
                        tabConfigRed.Visibility = Visibility.Visible;
                      }
                      catch (Exception)
                      {
                        oscurecer();
                        MsgBoxYesNo msgBox = new MsgBoxYesNo("No ha sido posible efectuar la lectura", true, false, false, Idioma.mensajeAceptar);
                        if (msgBox.ShowDialog().Value)
                        {
                          aclarar();
                        }
                        else
                        {
                          aclarar();
                        }
                      }

                    }

                    this.Cursor = Cursors.Arrow;
                  }
                }

                // This is the closing half of the toggle. It fires only when the panel's width
                // equals the grid's current width exactly.
                if (bordeConfiguracion.Width == gridPrincipal.ActualWidth)
                {
                  Storyboard sb = new Storyboard();
                  sb.FillBehavior = FillBehavior.Stop;
                  DoubleAnimation da = new DoubleAnimation();
                  da.From = gridPrincipal.ActualWidth;
                  da.To = 0;
                  da.Duration = TimeSpan.FromSeconds(0.4);
                  da.FillBehavior = FillBehavior.HoldEnd;
                  Storyboard.SetTarget(da, bordeConfiguracion);
                  Storyboard.SetTargetProperty(da, new PropertyPath("Width"));
                  sb.Children.Add(da);
                  sb.Completed += delegate (object ss, EventArgs ee)
                  {
                    bordeConfiguracion.Width = 0;
                  };
                  sb.Begin();
                }
              }
              else
              {
                try
                {
                  this.Cursor = Cursors.Wait;

                  if (bordeAsociacion.ActualWidth == gridPrincipal.ActualWidth)
                  {
                    cerrarBordeAsociacion();
                  }
                  if (bordeLectura.ActualWidth == gridPrincipal.ActualWidth)
                  {
                    cerrarBordeLectura();
                  }
                  // All full-width panels are closed before the retry prompt, so the dialog is not
                  // shown over a half-configured view.
                  if (bordeConfiguracion.ActualWidth == gridPrincipal.ActualWidth)
                  {
                    cerrarBordeConfiguracion();
                  }

                  oscurecer();
                  MsgBoxYesNo mensajePregunta = new MsgBoxYesNo("Sin respuesta del Puerto serial. Desea reintentarlo?", true, true, false, "Si");
                  if (mensajePregunta.ShowDialog().Value)
                  {
                    if (abrirPuerto())
                    {
                      aclarar();
                      // A retry re-enters this handler from the top after the port is reopened.
                      // Each further retry nests one more call.
                      botonConfiguracionOn_Click(this, null);
                    }
                    else
                    {
                      MsgBoxYesNo mensajeErrorPuerto = new MsgBoxYesNo("Existe un error con el puerto serial.", true, false, false, Idioma.mensajeAceptar, 2);
                      if (mensajeErrorPuerto.ShowDialog().Value)
                      {
                        aclarar();
                        if (bordeConfiguracion.ActualWidth == gridPrincipal.ActualWidth)
                        {
                          cerrarBordeConfiguracion();
                        }
                      }
                    }
                  }
                  else
                  {
                    // Declining the retry ends the session, whichever button closes the dialog.
                    MsgBoxYesNo mensajeErrorPuerto = new MsgBoxYesNo("Existe un error con el puerto serial.", true, false, false, Idioma.mensajeAceptar, 2);
                    if (mensajeErrorPuerto.ShowDialog().Value)
                    {
                      aclarar();
                      botonDesconectar_Click(this, null);
                    }
                    else
                    {
                      aclarar();
                      botonDesconectar_Click(this, null);
                    }
                  }

                  this.Cursor = Cursors.Arrow;
                }
                catch (Exception)
                {
                  // This exception is caught by the outer catch below, so the user sees the
                  // configuration-mode message rather than this text.
                  throw new Exception("Error. No se pudo procesar su solicitud. Por favor, intente nuevamente.");
                }
              }
            }
            else
            {
              oscurecer();
              MsgBoxYesNo mensajeErrorIniciarAsociacion = new MsgBoxYesNo("El Equipo debe estar en modo Configuración y debe haberse completado el proceso de Asociación inicial, para habilitar esta opción.", true, false, false, Idioma.mensajeAceptar, 1);
              if (mensajeErrorIniciarAsociacion.ShowDialog().Value)
              {
                aclarar();
              }
              else
              {
                aclarar();
                return;
              }
            }
          }
          else
          {
            oscurecer();
            // The resource text stores line breaks as a literal backslash-n, and it is converted
            // to real newlines before display.
            MsgBoxYesNo mensajePregunta = new MsgBoxYesNo(Idioma.mensaje16.ToString().Replace("\\n", "\n"), true, true, false, "Si", 2);
            if (mensajePregunta.ShowDialog().Value)
            {
              if (abrirPuerto())
              {
                aclarar();
                botonConfiguracionOn_Click(this, null);
              }
              else
              {
                MsgBoxYesNo mensajeErrorPuerto = new MsgBoxYesNo(Idioma.mensaje16.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                if (mensajeErrorPuerto.ShowDialog().Value)
                {
                  aclarar();
                  if (bordeConfiguracion.ActualWidth == gridPrincipal.ActualWidth)
                  {
                    cerrarBordeConfiguracion();
                  }
                }
              }
            }
            else
            {
              MsgBoxYesNo mensajeErrorPuerto = new MsgBoxYesNo(Idioma.mensaje16.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
              if (mensajeErrorPuerto.ShowDialog().Value)
              {
                aclarar();
                botonDesconectar_Click(this, null);
              }
              else
              {
                aclarar();
                botonDesconectar_Click(this, null);
              }
            }

            this.Cursor = Cursors.Arrow;
          }
        }
        else
        {
          oscurecer();
          MsgBoxYesNo mensajePregunta = new MsgBoxYesNo(Idioma.mensaje16.ToString().Replace("\\n", "\n"), true, true, false, "Si", 2);
          if (mensajePregunta.ShowDialog().Value)
          {
            if (abrirPuerto())
            {
              aclarar();
              botonDesconectar_Click(this, null);
            }
            else
            {
              MsgBoxYesNo mensajeErrorPuerto = new MsgBoxYesNo(Idioma.mensaje16.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
              if (mensajeErrorPuerto.ShowDialog().Value)
              {
                aclarar();
                botonDesconectar_Click(this, null);
              }
            }
          }
          else
          {
            MsgBoxYesNo mensajeErrorPuerto = new MsgBoxYesNo(Idioma.mensaje16.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
            if (mensajeErrorPuerto.ShowDialog().Value)
            {
              aclarar();
              botonDesconectar_Click(this, null);
            }
            else
            {
              aclarar();
              botonDesconectar_Click(this, null);
            }
          }

          this.Cursor = Cursors.Arrow;
        }
      }
      catch (Exception)
      {
        oscurecer();
        MsgBoxYesNo mensajeErrorIniciarAsociacion = new MsgBoxYesNo("El Equipo debe estar en modo Configuración y debe haberse completado el proceso de Asociación inicial, para habilitar esta opción.", true, false, false, Idioma.mensajeAceptar, 1);
        if (mensajeErrorIniciarAsociacion.ShowDialog().Value)
        {
          aclarar();
        }
        else
        {
          aclarar();
          return;
        }
      }
    }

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

        XmlDocument reportecierrez = new XmlDocument();
        reportecierrez.XmlResolver = null;
        reportecierrez.Load(strSavePath);
        XmlDataProvider tv = new XmlDataProvider();
        tv.Document = reportecierrez;

        Binding b = new Binding();
        b.Source = tv;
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
        MsgBoxYesNo msgBox = new MsgBoxYesNo(Idioma.mensaje20.ToString().Replace("\\n", "\n"), true, true, false, Idioma.mensajeAceptar);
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

    /// <summary>
    /// Runs the first association. It collects the form values per hardware kind, writes them to
    /// the device, reads the configuration back, and after confirmation hands the registration data
    /// to bgWorkerSetAsociacion.
    /// </summary>
    private void iniciar_asociacion()
    {
      this.Cursor = Cursors.Wait;

      if (tZaltenix.isPortOpen)
      {
        // status_sv fills tSV. Its VersionFw later decides which firmware version string is sent.
        if (tZaltenix.status_sv(out tSV))
        {
          Boolean iniAso;
          // The state is set to EN_ASOCIACION before any validation. The validation-failure path
          // and the catch blocks set it back to ESPERA.
          tEstadoAsoc = EDO_ASOC.EN_ASOCIACION;
          iniAso = true;

          // The RIF text must have at least 10 characters, or indexing throws before the try
          // below. The first character is split off with a hyphen and any characters after the
          // tenth are dropped, so "J123456789" becomes "J-123456789".
          char[] sa = tbRIF.Text.ToCharArray();
          String RIFform = sa[0].ToString() + "-" + sa[1] + "" + sa[2] + "" + sa[3] + "" + sa[4] + "" + sa[5] + "" + sa[6] + "" + sa[7] + "" + sa[8] + "" + sa[9];

          try
          {
            tZaltenixInfo sINI = new tZaltenixInfo();
            sINI.HostItax = tbServidorItax.Text;
            sINI.ID_Fiscal = RIFform.ToString();
            sINI.SerialZaltenix = tbSerialZaltenix.Text;
            sINI.SerialImpresora = tbSerialPrinter.Text;
            sINI.ServicioFwUp = tbServFw.Text;
            sINI.ServidorFw = tbHostFw.Text;
            sINI.ServicioItax = tbWebServiceItax.Text;

            // The fields left empty depend on the link type. GPRS and LTE share the APN fields,
            // and WiFi uses the network name and password.
            switch (tHwZaltenix)
            {
              case HW_Zaltenix.ETHERNET:
                #region ETHERNET
                sINI.APN = "";
                sINI.Password = "";
                sINI.RedWifi = "";
                sINI.TipoSeguridad = "";
                #endregion
                break;
              case HW_Zaltenix.GPRS:
              case HW_Zaltenix.LTE:
                #region GPRS
                sINI.APN = tbApnAso2.Text;
                sINI.Password = tbApnPassAso2.Password;
                sINI.TipoSeguridad = "";
                sINI.UsuarioAPN = tbApnUserAso2.Text;
                #endregion
                break;
              case HW_Zaltenix.WIFI:
                #region WIFI
                sINI.APN = "";
                sINI.Password = tbRedPassAso.Password;
                sINI.RedWifi = tbRedAso.Text;
                // The security type is sent as the selected index padded to two digits, so index 2
                // becomes "02". The combo box order must match the codes the device expects.
                sINI.TipoSeguridad = cbTipoSegAso.SelectedIndex.ToString("00");
                #endregion
                break;
              // An unsupported hardware kind stops the association before anything is written to
              // the device.
              default:
                oscurecer();
                MsgBoxYesNo msgBox = new MsgBoxYesNo(Idioma.mensaje21.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                if (msgBox.ShowDialog().Value)
                {
                  aclarar();
                }
                else
                {
                  aclarar();
                }
                iniAso = false;
                break;
            }

            if (!iniAso)
            {
              tEstadoAsoc = EDO_ASOC.ESPERA;
              oscurecer();
              MsgBoxYesNo msgBoxYesNo = new MsgBoxYesNo(Idioma.mensaje22.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar);
              if (msgBoxYesNo.ShowDialog().Value)
              {
                aclarar();
              }
              else
              {
                aclarar();
              }
              return;
            }
            else
            {
              switch (tHwZaltenix)
              {
                case HW_Zaltenix.ETHERNET:
                  iniAso = tZaltenix.asociacion(ref sINI);
                  break;
                case HW_Zaltenix.GPRS:
                  iniAso = tZaltenix.asociacion(ref sINI);
                  break;
                case HW_Zaltenix.LTE:
                  iniAso = tZaltenix.asociacion(ref sINI);
                  break;
                case HW_Zaltenix.WIFI:
                  iniAso = tZaltenix.asociacion(ref sINI);
                  break;
                default:
                  oscurecer();
                  MsgBoxYesNo msgBox = new MsgBoxYesNo(Idioma.mensajeDispNoPermitidoEnVersion.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                  if (msgBox.ShowDialog().Value)
                  {
                    aclarar();
                  }
                  else
                  {
                    aclarar();
                  }
                  iniAso = false;
                  break;
              }
            }

            if (iniAso)
            {
              // The configuration is read back after writing, so MAC and Version below come from
              // the device rather than from the form.
              tZaltenix.obtener_configuracion(out sINI);

              try
              {
                oscurecer();
                MsgBoxYesNo msgBoxYesNo = new MsgBoxYesNo(Idioma.mensaje25.ToString().Replace("\\n", "\n"), true, true, false, "Si");
                if (msgBoxYesNo.ShowDialog().Value)
                {
                  // The TORMENEX firmware sends the fixed VersionFirmwareTORMENEX string instead of
                  // the version reported by the device.
                  if (tSV.VersionFw == VersionTORMENEX)
                  {
                    #region TORMENEX
                    aclarar();
                    canvasProcesando.Visibility = Visibility.Visible;
                    imgProcesando.Visibility = Visibility.Visible;
                    lblInfoProcesandoSetAsociacion.Visibility = Visibility.Visible;

                    // The worker reads these arguments by position. In order they are the serial,
                    // the upper-cased printer serial, the MAC, the firmware version, the RIF as
                    // typed (not the hyphenated form), the technician RIF, the user and the
                    // password.
                    String[] args = new String[] { 
                                  sINI.SerialZaltenix, tbSerialPrinter.Text.ToUpper(), sINI.MAC, 
                                  VersionFirmwareTORMENEX, tbRIF.Text,
                                  txtRifTecnico.Text,                                    
                                  txtUsuarioTecnico.Text,
                                  txtPasswordTecnico.Password
                                };
                    // RunWorkerAsync throws InvalidOperationException if the worker is still busy
                    // from an earlier run. The catch for general exceptions below then reports it.
                    bgWorkerSetAsociacion.RunWorkerAsync(args);
                    #endregion
                  }
                  else
                  {
                    String[] args = new String[] { 
                                  sINI.SerialZaltenix, tbSerialPrinter.Text.ToUpper(), sINI.MAC,  
                                  sINI.Version, tbRIF.Text,
                                  txtRifTecnico.Text,                                    
                                  txtUsuarioTecnico.Text,
                                  txtPasswordTecnico.Password
                                };

                    aclarar();
                    canvasProcesando.Visibility = Visibility.Visible;
                    imgProcesando.Visibility = Visibility.Visible;
                    lblInfoProcesandoSetAsociacion.Visibility = Visibility.Visible;
                    bgWorkerSetAsociacion.RunWorkerAsync(args);
                  }
                }
                else
                {
                  aclarar();
                }
              }
              catch (System.ServiceModel.EndpointNotFoundException)
              {
                oscurecer();
                MsgBoxYesNo mensajeErrorConexion = new MsgBoxYesNo(Idioma.mensajeErrorConexion.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
                if (mensajeErrorConexion.ShowDialog().Value)
                {
                  aclarar();
                }
                else
                {
                  aclarar();
                }
              }
            }
            else
            {
              oscurecer();
              MsgBoxYesNo mensajeErrorAsociacion = new MsgBoxYesNo(Idioma.mensaje27.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
              if (mensajeErrorAsociacion.ShowDialog().Value)
              {
                aclarar();
              }
              else
              {
                aclarar();
                return;
              }
            }
          }
          catch (TimeoutException)
          {
            tEstadoAsoc = EDO_ASOC.ESPERA;
            oscurecer();
            MsgBoxYesNo msgBox = new MsgBoxYesNo(("Falla al intentar conectar con el Servicio.\nNo se pudo procesar su operación.").ToString(), true, false, false, Idioma.mensajeAceptar, 2);
            if (msgBox.ShowDialog().Value)
            {
              aclarar();
            }
            else
            {
              aclarar();
              return;
            }
          }
          catch (Exception)
          {
            tEstadoAsoc = EDO_ASOC.ESPERA;
            oscurecer();
            MsgBoxYesNo msgBox = new MsgBoxYesNo(("Error. No se pudo procesar su solicitud en el Servicio Web. Intente nuevamente.").ToString(), true, false, false, Idioma.mensajeAceptar, 2);
            if (msgBox.ShowDialog().Value)
            {
              aclarar();
            }
            else
            {
              aclarar();
              return;
            }
          }
        }
        else
        {
          // The port is open but status_sv failed, so no state is changed and the cursor is
          // restored.
          oscurecer();
          MsgBoxYesNo msgBox = new MsgBoxYesNo(Idioma.mensaje16.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
          if (msgBox.ShowDialog().Value)
          {
            aclarar();
            this.Cursor = Cursors.Arrow;
            return;
          }
          else
          {
            aclarar();
            this.Cursor = Cursors.Arrow;
            return;
          }
        }
      }
      else
      {
        oscurecer();
        MsgBoxYesNo msgBox = new MsgBoxYesNo(Idioma.mensaje1.ToString().Replace("\\n", "\n"), true, false, false, Idioma.mensajeAceptar, 2);
        if (msgBox.ShowDialog().Value)
        {
          aclarar();
          this.Cursor = Cursors.Arrow;
          return;
        }
        else
        {
          aclarar();
          this.Cursor = Cursors.Arrow;
          return;
        }
      }
    }
  }
}
