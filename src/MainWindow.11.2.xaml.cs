using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.ComponentModel;
using System.Collections.Generic;
using System.ServiceModel;
using System;
using System.Windows;
using System.Media;
using System.Windows.Documents;
using System.Windows.Input;
using WpfApp5.DatosAdquirente;
using ZaltenixClasses;
using WpfApp5.FacturasCliente;

namespace WpfApp5
{
	/// <summary>
	/// Lógica de interacción para MainWindow.xaml
	/// </summary>
	public partial class MainWindow : System.Windows.Window
	{
		/// <summary>
		/// Traduccion del id al nombre del posible Modelo de Impresora en BIXOLON
		/// </summary>
		/// <param name="idModelo">Id del modelo acordado con la Fabrica</param>
		/// <returns>String con el nombre real del modelo</returns>
		public string Mostrar_Modelo_Bixolon(string idModelo)
		{
		  string strModelo = "";

		  // Codes are case-sensitive, and any other value, including null, gives "Desconocido".
		  // Each maker has its own letter codes, so the same letter names different models.
		  switch (idModelo)
		  {
			  case "A":
				  strModelo = "SRP-270";
				  break;
			  case "B":
				  strModelo = "SRP-350";
				  break;
		  case "E":
			  strModelo = "SRP-280";
			  break;
          case "F":
			  strModelo = "SRP-812";
			  break;
          case "D":
			  strModelo = "SRP-350 IFA";
			  break;
          case "G":
			  strModelo = "SPPR200II";
			  break;
          default:
				  strModelo = "Desconocido";
				  break;               
		  }
		return strModelo;
		}


		/// <summary>
		/// Traduccion del id al nombre del posible Modelo de Impresora en Custom
		/// </summary>
		/// <param name="idModelo">Id del modelo acordado con la Fabrica</param>
		/// <returns>String con el nombre real del modelo</returns>
		public string Mostrar_Modelo_Custom(string idModelo)
		{
			string strModelo = "";

			switch (idModelo)
			{
				case "A":
					strModelo = "KUBE";
					break;
				default:
					strModelo = "Desconocido";
					break;
			}
			return strModelo;
		}


		/// <summary>
		/// Traduccion del id al nombre del posible Modelo de Impresora en Dascom
		/// </summary>
		/// <param name="idModelo">Id del modelo acordado con la Fabrica</param>
		/// <returns>String con el nombre real del modelo</returns>
		public string Mostrar_Modelo_Dascom(string idModelo)
		{
			string strModelo = "";

			switch (idModelo)
			{
				case "A":
					strModelo = "TALLY-1125";
					break;
                case "B":
					strModelo = "DT-230";
					break;
				case "C":
					strModelo = "TALLY-1140";
					break;
				default:
					strModelo = "Desconocido";
					break;
			}
			return strModelo;
		}


		/// <summary>
		/// Traduccion del id al nombre del posible Modelo de Impresora en Fiscat
		/// </summary>
		/// <param name="idModelo">Id del modelo acordado con la Fabrica</param>
		/// <returns>String con el nombre real del modelo</returns>
		public string Mostrar_Modelo_Fiscat(string idModelo)
		{
			string strModelo = "";

			// Codes here are not in alphabetical order. "B" maps to "4700".
			switch (idModelo)
			{
				case "A":
					strModelo = "HKA-112";
					break;
				case "C":
					strModelo = "HKA-80";
					break;
                case "B":
			        strModelo = "4700";
			        break;
				default:
					strModelo = "Desconocido";
					break;
			}
			return strModelo;
		}


		/// <summary>
		/// Traduccion del id al nombre del posible Modelo de Impresora en Oki
		/// </summary>
		/// <param name="idModelo">Id del modelo acordado con la Fabrica</param>
		/// <returns>String con el nombre real del modelo</returns>
		public string Mostrar_Modelo_Oki(string idModelo)
		{
			string strModelo = "";

			switch (idModelo)
			{
				case "A":
					strModelo = "MICROLINE-1120";
					break;
				default:
					strModelo = "Desconocido";
					break;
			}
			return strModelo;
		}


		/// <summary>
		/// Traduccion del id al nombre del posible Modelo de Impresora en Uniwell
		/// </summary>
		/// <param name="idModelo">Id del modelo acordado con la Fabrica</param>
		/// <returns>String con el nombre real del modelo</returns>
		public string Mostrar_Modelo_Uniwell(string idModelo)
		{
			string strModelo = "";

			switch (idModelo)
			{
				case "A":
					strModelo = "NX-5400";
					break;
				default:
					strModelo = "Desconocido";
					break;
			}
			return strModelo;
		}

		/// <summary>
		/// Traduccion del id al nombre del posible Modelo de Impresora en Casio
		/// </summary>
		/// <param name="idModelo">Id del modelo acordado con la Fabrica</param>
		/// <returns>String con el nombre real del modelo</returns>
		public string Mostrar_Modelo_Casio(string idModelo)
		{
			string strModelo = "";

			// Casio has only code "D" here, so "A" gives "Desconocido".
			switch (idModelo)
			{
				case "D":
					strModelo = "FE-5000";
					break;
				default:
					strModelo = "Desconocido";
					break;
			}
			return strModelo;
		}

		/// <summary>
		/// Traduccion del id al nombre del posible Modelo de Impresora en Pantum
		/// </summary>
		/// <param name="idModelo">Id del modelo acordado con la Fabrica</param>
		/// <returns>String con el nombre real del modelo</returns>
		public string Mostrar_Modelo_Pantum(string idModelo)
		{
			string strModelo = "";

			switch (idModelo)
			{
				case "A":
					strModelo = "PD3100DL";
					break;
				default:
					strModelo = "Desconocido";
					break;
			}
			return strModelo;
		}

		/// <summary>
		/// Traduccion del id al nombre del posible Modelo de Impresora en Star
		/// </summary>
		/// <param name="idModelo">Id del modelo acordado con la Fabrica</param>
		/// <returns>String con el nombre real del modelo</returns>
		public string Mostrar_Modelo_Star(string idModelo)
		{
			string strModelo = "";

			switch (idModelo)
			{
				case "A":
					strModelo = "HSP-7000";
					break;
				default:
					strModelo = "Desconocido";
					break;
			}
			return strModelo;
		}



		/* -------- INFORMACIÓN DE BACKGROUND WORKER CONF_WIFI -------  */

		private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			canvasProcesando.Visibility = Visibility.Hidden;
			// datosConfWifi must hold at least four entries: network name, security type, state
			// and signal strength.
			tbLog.AppendText("\r\n NOMBRE RED: " + datosConfWifi[0]);

			// The raw type is shown as received, except "open", which is shown as Abierta.
			if (datosConfWifi[1] == "open")
			{
				tbLog.AppendText("\r\n TIPO SEG: Abierta");
			}
			else
			{
				tbLog.AppendText("\r\n TIPO SEG: " + datosConfWifi[1]);
			}

			// Only "C" is shown as connected. Any other state reads as disconnected.
			if (datosConfWifi[2] == "C")
			{
				tbLog.AppendText("\r\n ESTADO: Conectado");
			}
			else
			{
				tbLog.AppendText("\r\n ESTADO: Desconectado");
			}
            
			tbLog.AppendText("\r\n INTENSIDAD: " + datosConfWifi[3]);
			aclarar();
		}

		private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			datosConfWifi.Clear();
		}

		private void bgWorkerSetAsociacion_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			canvasProcesando.Visibility = Visibility.Hidden;
			lblInfoProcesandoSetAsociacion.Visibility = Visibility.Hidden;
      
			// The confirmation worker starts only after the server accepted the association, and
			// the busy overlay is shown again while it runs.
			if (AsociacionRegistrada)
			{
				canvasProcesando.Visibility = Visibility.Visible;
				lblInfoProcesandoConfirmarAso.Visibility = Visibility.Visible;
				bgWorkerConfirmarAso.RunWorkerAsync();
			}
			else
			{
				oscurecer();
				// respV stays null when the call threw or returned null, because DoWork resets it
				// before calling. That case gets the server message.
				if (respV == null)
				{
					MsgBoxYesNo mensajeFalloRegWebserv = new MsgBoxYesNo("\nNo ha sido posible registrar la Asociación en el Servidor Web. Por favor, intente nuevamente o contacte al Servicio Técnico", true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
					if (mensajeFalloRegWebserv.ShowDialog() == true)
					{
						aclarar();
					}
					else
					{
						aclarar();
					}
				}
				else if (string.IsNullOrEmpty(respV[0]))
				{
					MsgBoxYesNo mensajeFalloRegWebserv = new MsgBoxYesNo("\nNo ha sido posible registrar la Asociación. Por favor, intente nuevamente o contacte al Servicio Técnico", true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
					if (mensajeFalloRegWebserv.ShowDialog() == true)
					{
						aclarar();
					}
					else
					{
						aclarar();
					}
				}
				else if (respV[0] == "")
				{
					MsgBoxYesNo mensajeFalloRegWebserv = new MsgBoxYesNo("\nNo ha sido posible registrar la Asociación. Por favor, intente nuevamente o contacte al Servicio Técnico", true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
					if (mensajeFalloRegWebserv.ShowDialog() == true)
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
					// This branch reads respV[1] and respV[2], so a reply with a non-empty first
					// field must have at least three fields. The reply carries line breaks as the
					// literal text \r and \n, and they are turned into real breaks here.
					MsgBoxYesNo mensajeFalloRegWebserv = new MsgBoxYesNo(respV[1].ToString() + "\n" + respV[2].ToString().Replace("\\r", "\r").Replace("\\n", "\n"), true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
					if (mensajeFalloRegWebserv.ShowDialog() == true)
					{
						aclarar();
					}
					else
					{
						aclarar();
					}
				}
			}

			// This runs on every path, also after a branch above has already called aclarar.
			aclarar();
			// Cleared so the next registration starts with no reply.
			respV = null;
		}


		private void bgWorkerSetAsociacion_DoWork(object sender, DoWorkEventArgs e)
		{
			// Both results are reset before the call, so the completed handler never sees values
			// from a previous run.
			AsociacionRegistrada = false;
			respV = null;
			// The argument must be a string array with at least eight entries, which are passed to
			// the service in order.
			string[] paramIn = (string[])e.Argument;

			try
			{
				string mensRetorno = null;

				// The comparison is exact and case-sensitive. Any other value of Ambiente,
				// including null, uses the test service.
				if (Ambiente == "Produccion")
				{
					mensRetorno = WsAsociacionProd.SetAssociation(paramIn[0], paramIn[1], paramIn[2], paramIn[3], paramIn[4], paramIn[5], paramIn[6], paramIn[7]);
				}
				else
				{
					mensRetorno = WsAsociacionTest.SetAssociation(paramIn[0], paramIn[1], paramIn[2], paramIn[3], paramIn[4], paramIn[5], paramIn[6], paramIn[7]);
				}

				// The reply is split on '|' after doubled separators are collapsed. For example,
				// "1||A|B" becomes "1|A|B" and then ["1","A","B"]. Replace makes a single pass, so
				// "1|||A" becomes "1||A" and keeps one empty field. A null reply throws here and
				// ends up in the catch.
				respV = mensRetorno.Replace("||", "|").Split('|');

				// Only a first field of exactly "1" counts as registered. Any other reply leaves
				// the flag false and keeps the fields for the completed handler.
				if (respV[0] == "1")
				{
					AsociacionRegistrada = true;
				}
				else
				{
					AsociacionRegistrada = false;      
				}
      
			}
			catch (Exception ex)
			{
				oscurecer();
				MsgBoxYesNo errorRegistrarAsociacion = new MsgBoxYesNo(ex.Message.ToString(), true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
				if (errorRegistrarAsociacion.ShowDialog() == true)
				{
					aclarar();
					botonAsociacionOn_Click(this, null);
				}
				else
				{
					aclarar();
					botonAsociacionOn_Click(this, null);
				}
			}
		}


		private void bgWorkerConfirmarAso_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			canvasProcesando.Visibility = Visibility.Hidden;
			lblInfoProcesandoConfirmarAso.Visibility = Visibility.Hidden;

			if (AsociacionConfirmada)
			{
				oscurecer();
				MsgBoxYesNo mensajeExitoAso = new MsgBoxYesNo(Idiomas.Idioma.mensaje26.ToString().Replace("\\n", "\n"), true, false, false, Idiomas.Idioma.mensajeAceptar, 3);
				if (mensajeExitoAso.ShowDialog() == true)
				{
					aclarar();
					botonAsociacionOn_Click(this, null);
				}
				else
				{
					aclarar();
					botonAsociacionOn_Click(this, null);
				}
			}
			else
			{
				oscurecer();
				MsgBoxYesNo mensajeFalloAso = new MsgBoxYesNo(Idiomas.Idioma.mensaje23.ToString().Replace("\\n", "\n"), true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
				if (mensajeFalloAso.ShowDialog() == true)
				{
					aclarar();
				}
				else
				{
					aclarar();
				}
			}

			aclarar();
		}


		private void bgWorkerConfirmarAso_DoWork(object sender, DoWorkEventArgs e)
		{
			// Reset first. If confirmar_asociacion throws, BackgroundWorker hands the exception to
			// the completed handler, the flag stays false and the failure message is shown.
			AsociacionConfirmada = false;
			bool conf_estado = tZaltenix.confirmar_asociacion();

			if (conf_estado)
			{
				AsociacionConfirmada = true;
			}
			else
			{
				AsociacionConfirmada = false;
			}
		}

		private void bgWorkerConfWifi_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			canvasProcesando.Visibility = Visibility.Hidden;
			tbRedAso2.Text = datosConfWifi[0];

			// The index follows the order of the items in cbTipoSegAso2. An unknown type falls
			// back to index 0, the same as "open".
			switch (datosConfWifi[1])
			{
				case "open":
					cbTipoSegAso2.SelectedIndex = 0;
					break;
				case "wep":
					cbTipoSegAso2.SelectedIndex = 1;
					break;
				case "wep_shared":
					cbTipoSegAso2.SelectedIndex = 2;
					break;
				case "wpa_wpa2":
					cbTipoSegAso2.SelectedIndex = 3;
					break;
				case "wps_pbc":
					cbTipoSegAso2.SelectedIndex = 4;
					break;
				case "wps_pin":
					cbTipoSegAso2.SelectedIndex = 5;
					break;
				case "wpa_enterprise":
					cbTipoSegAso2.SelectedIndex = 6;
					break;
				default:
					cbTipoSegAso2.SelectedIndex = 0;
					break;
			}

			// Cleared after use so that a later read does not show these values.
			datosConfWifi.Clear();
			aclarar();
		}


		// CONFIGURACIÓN DE PROXY POR ETHERNET
		private void btnEnviarConfProxy_Click(object sender, RoutedEventArgs e)
		{
			int cumpleValidaciones = 0;

			// Every validator runs, with no early exit, so all invalid fields show their error at
			// once. Sending needs all four to pass.
			if (validaUsuarioConfProxyEth()) cumpleValidaciones++;
			if (validaClaveConfProxyEth()) cumpleValidaciones++;
			if (validaIPConfProxyEth()) cumpleValidaciones++;
			if (validaPuertoConfProxyEth()) cumpleValidaciones++;

			if (cumpleValidaciones == 4)
			{
				configurarProxyEthernet();
			}

		}

		private bool validaIPServidorDNS()
		{
			if (tbIPServidorDNS.Text.Length > 0)
			{
				// Only the shape is checked: four dotted groups of one to three digits. A group
				// such as 300, or one with a leading zero, still matches.
				if (System.Text.RegularExpressions.Regex.IsMatch(tbIPServidorDNS.Text, @"^[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}$"))
				{
					contraerBordeVIPServidorDNS();
					return true;
				}
				else
				{
					expandirBordeVIPServidorDNS(Idiomas.Idioma.IPNoValida);
					return false;
				}
			}
			else
			{
				// An empty field reuses the text of the proxy IP message.
				expandirBordeVIPServidorDNS(Idiomas.Idioma.lblMensajeVIPConfProxyEth);
				return false;
			}
		}

		private void configurar_IP()
		{
			canvasProcesando.Visibility = Visibility.Visible;
			System.Collections.Generic.List<object> paramInBgWorker = new System.Collections.Generic.List<object>();
			tZaltenixWifiParameters param = new tZaltenixWifiParameters();
			param.DnsServerIP = tbIPServidorDNS.Text;
			param.GatewayIP = tbIPPuertaEnlaceConfRedEth.Text;
			param.IpAddress = tbDireccionConfRedEth.Text;
			param.SubnetMask = tbMascaraSrConfRedEth.Text;

			// If neither radio button is checked, IPtype keeps its default value. The address
			// fields above are copied even for DHCP.
			if (radioIpEstatica.IsChecked == true)
				param.IPtype = IP_TYPE.IP_TYPE_STATIC;

			if (radioDHCP.IsChecked == true)
				param.IPtype = IP_TYPE.IP_TYPE_DHCP;

			paramInBgWorker.Add(param);
			// The worker receives a list whose single element is the parameter object.
			bgWorkerConfigurarIP.RunWorkerAsync(paramInBgWorker);
		}

		private void btnConfigurarRedEthernet_Click(object sender, RoutedEventArgs e)
		{
			this.Cursor = Cursors.Wait;
			int cumpleValidaciones = 0;

			if (radioDHCP.IsChecked == false & radioIpEstatica.IsChecked == true) // IP ESTATICA
			{
				if (validaIPRedConfProxyEth()) cumpleValidaciones++;
				if (validaMascaraSubRedConfProxyEth()) cumpleValidaciones++;
				if (validaIPPuertaEnlaceConfProxyEth()) cumpleValidaciones++;
				if (validaIPServidorDNS()) cumpleValidaciones++;
				// This check is always true inside this branch, so the static case needs the four
				// field checks plus this one to reach 5.
				if (radioIpEstatica.IsChecked == true) cumpleValidaciones++;
			}
			else if (radioDHCP.IsChecked == true & radioIpEstatica.IsChecked == false) // DHCP
			{
				// DHCP skips the address fields and goes straight to the count that sending
				// requires.
				cumpleValidaciones = 5;
			}
			else
			{
				// Reached when neither radio button is checked or both are.
				oscurecer();
				this.MsgBoxYesNo(Idiomas.Idioma.lblMensajeBordeValidacionesAsociacion1.ToString().Replace("\\n", "\n"), true, false, false, Idiomas.Idioma.mensajeAceptar, 2, 0);
				if (respuestaVentanaInfo)
				{
					aclarar();
				}
				else
				{
					aclarar();
				}
				return;
			}

			if (cumpleValidaciones == 5)
			{
				Boolean estado;
				String[] strRetorno;
				strRetorno = this.validarPuertoEstado();
				// Convert.ToBoolean accepts "True" or "False" in any case and returns false for
				// null. Any other text throws FormatException.
				estado = Convert.ToBoolean(strRetorno[0]);
				if (estado)
				{
					configurar_IP();
				}
				else
				{
					// On a port failure the configuration panel closes only when the dialog
					// returns true.
					this.MsgBoxYesNo(Idiomas.Idioma.mensajeErrorConPuertoSerial, true, false, false, Idiomas.Idioma.mensajeAceptar, 2, 0);
					if (respuestaVentanaInfo == true)
					{
						this.aclarar();
						cerrarBordeConfiguracion();
					}
				}
			}
			else
			{
				oscurecer();
				this.MsgBoxYesNo(Idiomas.Idioma.lblMensajeBordeValidacionesAsociacion1.ToString().Replace("\\n", "\n"), true, false, false, Idiomas.Idioma.mensajeAceptar, 2, 0);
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

		private void bgWorkerConfWifi_DoWork(object sender, DoWorkEventArgs e)
		{
			datosConfWifi.Clear();
		}


		private void configurarProxyEthernet()
		{
			this.Cursor = Cursors.Wait;
			// Every outcome, including an exception, shows a dialog and restores the arrow cursor.
			// The dialog's result makes no difference.
			try
			{
				if (tZaltenix.configurar_proxy_eth("|" + tbusuarioConfProxy.Text, tbpasswordConfProxy.Password, tbIPConfProxy.Text, tbPuertoConfProxy.Text))
				{
					oscurecer();
					MsgBoxYesNo verificacionConfigProxExito = new MsgBoxYesNo("Configuración y Habilitación de Red Proxy Exitosa !!!", true, false, false, Idiomas.Idioma.mensajeAceptar, 3);
					if (verificacionConfigProxExito.ShowDialog() == true)
					{
						aclarar();
						this.Cursor = Cursors.Arrow;
					}
					else
					{
						aclarar();
						this.Cursor = Cursors.Arrow;
					}
				}
				else
				{
					oscurecer();
					MsgBoxYesNo verificacionConfigProxFallo = new MsgBoxYesNo("No ha sido posible completar el proceso de Configuración y Habilitación de la Red Proxy... Intentelo nuevamente.", true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
					if (verificacionConfigProxFallo.ShowDialog() == true)
					{
						aclarar();
						this.Cursor = Cursors.Arrow;
					}
					else
					{
						aclarar();
						this.Cursor = Cursors.Arrow;
					}
				}
			}
			catch (Exception ex)
			{
				oscurecer();
				MsgBoxYesNo errorConfigProxReed = new MsgBoxYesNo(ex.ToString(), true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
				if (errorConfigProxReed.ShowDialog() == true)
				{
					aclarar();
					this.Cursor = Cursors.Arrow;
				}
				else
				{
					aclarar();
					this.Cursor = Cursors.Arrow;
				}
			}
		}

		private void configurarRedEthernet()
		{
			this.Cursor = Cursors.Wait;
			try
			{
				// Only the address, mask and gateway are passed here. The DNS field is not sent by
				// this method.
				if (tZaltenix.configurar_ip_estatica_eth("|" + tbDireccionConfRedEth.Text, tbMascaraSrConfRedEth.Text, tbIPPuertaEnlaceConfRedEth.Text))
				{
					oscurecer();
					MsgBoxYesNo verificacionConfigProxExito = new MsgBoxYesNo("Configuración de Red Exitosa !!!", true, false, false, Idiomas.Idioma.mensajeAceptar, 3);
					if (verificacionConfigProxExito.ShowDialog() == true)
					{
						aclarar();
						this.Cursor = Cursors.Arrow;
					}
					else
					{
						aclarar();
						this.Cursor = Cursors.Arrow;
					}
				}
				else
				{
					oscurecer();
					MsgBoxYesNo verificacionConfigProxFallo = new MsgBoxYesNo("No ha sido posible completar el proceso de Configuración de la Red... Intentelo nuevamente.", true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
					if (verificacionConfigProxFallo.ShowDialog() == true)
					{
						aclarar();
						this.Cursor = Cursors.Arrow;
					}
					else
					{
						aclarar();
						this.Cursor = Cursors.Arrow;
					}
				}
			}
			catch (Exception ex)
			{
				oscurecer();
				MsgBoxYesNo errorConfigProxReed = new MsgBoxYesNo(ex.ToString(), true, false, false, Idiomas.Idioma.mensajeAceptar, 2);
				if (errorConfigProxReed.ShowDialog() == true)
				{
					aclarar();
					this.Cursor = Cursors.Arrow;
				}
				else
				{
					aclarar();
					this.Cursor = Cursors.Arrow;
				}
			}
		}

		private bool validaUsuarioConfProxyEth()
		{
			if (tbusuarioConfProxy.Text.Length > 0)
			{
				// Only ASCII letters, digits and spaces pass. Accented letters, ñ and punctuation
				// are rejected.
				if (System.Text.RegularExpressions.Regex.IsMatch(tbusuarioConfProxy.Text, @"^[a-zA-Z0-9 ]+$"))
				{
					contraerBordeVUsuarioConfProxyEth();
					return true;
				}
				else
				{
					expandirBordeVUsuarioConfProxyEth("Usuario no valido");
					return false;
				}
			}
			else
			{
				expandirBordeVUsuarioConfProxyEth("Debe especificar el Usuario");
				return false;
			}
		}

		private bool validaClaveConfProxyEth()
		{
			// Any non-empty password passes, and its content is not checked.
			if (tbpasswordConfProxy.Password.Length > 0)
			{
				contraerBordeVClaveConfProxyEth();
				return true;
			}
			else
			{
				expandirBordeVClaveConfProxyEth("Debe especificar la Clave");
				return false;
			}
		}

		private bool validaIPConfProxyEth()
		{
			if (tbIPConfProxy.Text.Length > 0)
			{
				// Same shape-only check as the DNS field: each group may be up to 999.
				if (System.Text.RegularExpressions.Regex.IsMatch(tbIPConfProxy.Text, @"^[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}$"))
				{
					contraerBordeVIPConfProxyEth();
					return true;
				}
				else
				{
					expandirBordeVIPConfProxyEth("Formato de IP no válido");
					return false;
				}
			}
			else
			{
				expandirBordeVIPConfProxyEth("Debe especificar una IP para el Proxy");
				return false;
			}
		}

		private bool validaPuertoConfProxyEth()
		{
			if (tbPuertoConfProxy.Text.Length > 0)
			{
				// Digits only, with no range check, so "0" and "99999" both pass.
				if (System.Text.RegularExpressions.Regex.IsMatch(tbPuertoConfProxy.Text, @"^[0-9]+$"))
				{
					contraerBordeVPuertoConfProxyEth();
					return true;
				}
				else
				{
					expandirBordeVPuertoConfProxyEth("Puerto debe ser Numérico");
					return false;
				}
			}
			else
			{
				expandirBordeVPuertoConfProxyEth("Debe especificar el Puerto");
				return false;
			}
		}

		private bool validaIPRedConfProxyEth()
		{
			if (tbDireccionConfRedEth.Text.Length > 0)
			{
				if (System.Text.RegularExpressions.Regex.IsMatch(tbDireccionConfRedEth.Text, @"^[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}$"))
				{
					contraerBordeVIPRedConfProxyEth();
					return true;
				}
				else
				{
					expandirBordeVIPRedConfProxyEth("Formato de IP no válido");
					return false;
				}
			}
			else
			{
				expandirBordeVIPRedConfProxyEth("Debe especificar IP de la Red");
				return false;
			}
		}

		private bool validaMascaraSubRedConfProxyEth()
		{
			if (tbMascaraSrConfRedEth.Text.Length > 0)
			{
				// The mask gets the same dotted-shape check as an address, with no check that its
				// bits are contiguous.
				if (System.Text.RegularExpressions.Regex.IsMatch(tbMascaraSrConfRedEth.Text, @"^[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}$"))
				{
					contraerBordeVMascaraSubRedConfProxyEth();
					return true;
				}
				else
				{
					expandirBordeVMascaraSubRedConfProxyEth("Máscara no válida");
					return false;
				}
			}
			else
			{
				expandirBordeVMascaraSubRedConfProxyEth("Debe especificar Máscara de Sub-Red");
				return false;
			}
		}

		private bool validaIPPuertaEnlaceConfProxyEth()
		{
			if (tbIPPuertaEnlaceConfRedEth.Text.Length > 0)
			{
				if (System.Text.RegularExpressions.Regex.IsMatch(tbIPPuertaEnlaceConfRedEth.Text, @"^[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}$"))
				{
					contraerBordeVIPPuertaEnlaceConfProxyEth();
					return true;
				}
				else
				{
					expandirBordeVIPPuertaEnlaceConfProxyEth("Máscara no válida");
					return false;
				}
			}
			else
			{
				expandirBordeVIPPuertaEnlaceConfProxyEth("Debe especificar IP de la P. de Enlace");
				return false;
			}
		}

		//Animaciones de Error BORDE VALIDACIONES EN USUARIO DE PROXY
		private void expandirBordeVUsuarioConfProxyEth(string mensaje)
		{
			// The text is set before the height check, so a new error replaces the message of one
			// already shown.
			lblMensajeVUsuarioConfProxyEth.Content = mensaje;
			// Expanding starts only from exactly 0 and contracting only from exactly 22. A call
			// while the border is mid-animation or already open changes only the text. The value
			// 22 must match in the expand method, the contract method and both Completed handlers.
			if (bordeVUsuarioConfProxyEth.Height == 0)
			{
				Storyboard storyboard1 = new Storyboard();
				// The storyboard drops its animated value when it ends, so the Completed handler
				// writes the final height as a local value. Without it the border would return to
				// the height it had before the animation.
				storyboard1.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
				DoubleAnimation a = new DoubleAnimation();
				a.From = 0;
				a.To = 22; //default 22
				a.Duration = System.TimeSpan.FromSeconds(0.4);
				a.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
				Storyboard.SetTarget(a, bordeVUsuarioConfProxyEth);
				Storyboard.SetTargetProperty(a, new PropertyPath(Border.HeightProperty));
				storyboard1.Children.Add(a);
				storyboard1.Completed += delegate (object ss, EventArgs ee)
				{
					bordeVUsuarioConfProxyEth.Height = 22; //default 22
				};
				storyboard1.Begin();
			}
		}

		private void contraerBordeVUsuarioConfProxyEth()
		{
			lblMensajeVUsuarioConfProxyEth.Content = "";
			// The message is cleared at once, before the border starts to shrink.
			if (bordeVUsuarioConfProxyEth.Height == 22) //default 22
			{
				Storyboard storyboard2 = new Storyboard();
				storyboard2.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
				DoubleAnimation t = new DoubleAnimation();
				t.From = 22; //default 22
				t.To = 0;
				t.Duration = System.TimeSpan.FromSeconds(0.4);
				t.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
				Storyboard.SetTarget(t, bordeVUsuarioConfProxyEth);
				Storyboard.SetTargetProperty(t, new PropertyPath(Border.HeightProperty));
				storyboard2.Children.Add(t);
				storyboard2.Completed += delegate (object ss, EventArgs ee) {
					bordeVUsuarioConfProxyEth.Height = 0; //default 0
				};
				storyboard2.Begin();
			}
		}

		//Animaciones de Error BORDE VALIDACIONES EN CLAVE DE PROXY
		private void expandirBordeVClaveConfProxyEth(string mensaje)
		{
			lblMensajeVClaveConfProxyEth.Content = mensaje;
			if (bordeVClaveConfProxyEth.Height == 0)
			{
				Storyboard storyboard1 = new Storyboard();
				storyboard1.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
				DoubleAnimation a = new DoubleAnimation();
				a.From = 0;
				a.To = 22;//default 22
				a.Duration = System.TimeSpan.FromSeconds(0.4);
				a.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
				Storyboard.SetTarget(a, bordeVClaveConfProxyEth);
				Storyboard.SetTargetProperty(a, new PropertyPath(Border.HeightProperty));
				storyboard1.Children.Add(a);
				storyboard1.Completed += delegate (object ss, EventArgs ee)
				{
					bordeVClaveConfProxyEth.Height = 22;//default 22
				};
				storyboard1.Begin();
			}
		}

		private void contraerBordeVClaveConfProxyEth()
		{
			lblMensajeVClaveConfProxyEth.Content = "";
			if (bordeVClaveConfProxyEth.Height == 22)//default 22
			{
				Storyboard storyboard2 = new Storyboard();
				storyboard2.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
				DoubleAnimation t = new DoubleAnimation();
				t.From = 22;//default 22
				t.To = 0;
				t.Duration = System.TimeSpan.FromSeconds(0.4);
				t.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
				Storyboard.SetTarget(t, bordeVClaveConfProxyEth);
				Storyboard.SetTargetProperty(t, new PropertyPath(Border.HeightProperty));
				storyboard2.Children.Add(t);
				storyboard2.Completed += delegate (object ss, EventArgs ee) {
					bordeVClaveConfProxyEth.Height = 0;//default 0
				};
				storyboard2.Begin();
			}
		}

		//Animaciones de Error BORDE VALIDACIONES EN IP DE PROXY
		private void expandirBordeVIPConfProxyEth(string mensaje)
		{
			lblMensajeVIPConfProxyEth.Content = mensaje;
			if (bordeVIPConfProxyEth.Height == 0)
			{
				Storyboard storyboard1 = new Storyboard();
				storyboard1.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
				DoubleAnimation a = new DoubleAnimation();
				a.From = 0;
				a.To = 22;//default 22
				a.Duration = System.TimeSpan.FromSeconds(0.4);
				a.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
				Storyboard.SetTarget(a, bordeVIPConfProxyEth);
				Storyboard.SetTargetProperty(a, new PropertyPath(Border.HeightProperty));
				storyboard1.Children.Add(a);
				storyboard1.Completed += delegate (object ss, EventArgs ee)
				{
					bordeVIPConfProxyEth.Height = 22;//default 22
				};
				storyboard1.Begin();
			}
		}

		private void contraerBordeVIPConfProxyEth()
		{
			lblMensajeVIPConfProxyEth.Content = "";
			if (bordeVIPConfProxyEth.Height == 22)//default 22
			{
				Storyboard storyboard2 = new Storyboard();
				storyboard2.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
				DoubleAnimation t = new DoubleAnimation();
				t.From = 22;//default 22
				t.To = 0;
				t.Duration = System.TimeSpan.FromSeconds(0.4);
				t.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
				Storyboard.SetTarget(t, bordeVIPConfProxyEth);
				Storyboard.SetTargetProperty(t, new PropertyPath(Border.HeightProperty));
				storyboard2.Children.Add(t);
				storyboard2.Completed += delegate (object ss, EventArgs ee) {
					bordeVIPConfProxyEth.Height = 0;//default 0
				};
				storyboard2.Begin();
			}
		}

		//Animaciones de Error BORDE VALIDACIONES EN PUERTO DE PROXY
		private void expandirBordeVPuertoConfProxyEth(string mensaje)
		{
			lblMensajeVPuertoConfProxyEth.Content = mensaje;
			if (bordeVPuertoConfProxyEth.Height == 0)
			{
				Storyboard storyboard1 = new Storyboard();
				storyboard1.FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop;
				DoubleAnimation a = new DoubleAnimation();
				a.From = 0;
				a.To = 22;//default 22
				a.Duration = System.TimeSpan.FromSeconds(0.4);
				a.FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd;
				Storyboard.SetTarget(a, bordeVPuertoConfProxyEth);
				Storyboard.SetTargetProperty(a, new PropertyPath(Border.HeightProperty));
				storyboard1.Children.Add(a);
				storyboard1.Completed += delegate (object ss, EventArgs ee)
				{
					bordeVPuertoConfProxyEth.Height = 22;//default 22
				};
				storyboard1.Begin();
			}
		}


	}

}
