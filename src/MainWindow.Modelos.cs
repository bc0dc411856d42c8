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
using ZaltenixClasses;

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
				this.MsgBoxYesNo(Idiomas.Idioma.lblMensajeBordeValidacionesAsociacion1.Replace("\\n", "\n"), true, false, false, Idiomas.Idioma.mensajeAceptar, 2, 0);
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
				List<object> strRetorno;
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
				this.MsgBoxYesNo(Idiomas.Idioma.lblMensajeBordeValidacionesAsociacion1.Replace("\\n", "\n"), true, false, false, Idiomas.Idioma.mensajeAceptar, 2, 0);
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


	}

}
