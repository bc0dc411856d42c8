// Sustituto (stand-in) del dispositivo Zaltenix: su estado simulado. Su identidad (pais, modelo de
// hardware, firmware, seriales, MAC) viene de variables de entorno, leidas al crearlo:
//   ZALTENIX_PAIS      pais (VE)
//   ZALTENIX_MODELO    VE02 Ethernet, VE03 GPRS, VE04 WiFi (VE02)
//   ZALTENIX_FIRMWARE  version de firmware (020104)
//   ZALTENIX_SERIAL    serial del dispositivo (Z8A0000001)
//   ZALTENIX_MAC       MAC (00:1A:2B:3C:4D:5E)
//   ZALTENIX_REDES     redes WiFi a su alcance, separadas por coma (Oficina,Tienda)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;

namespace ZaltenixClasses
{
    internal class DispositivoSimulado
    {
        internal static readonly string[] Modelos = { "VE02", "VE03", "VE04" };

        internal readonly string Pais = Ajuste("ZALTENIX_PAIS", "VE");
        internal readonly string ModeloHw = Ajuste("ZALTENIX_MODELO", "VE02");
        internal readonly string VersionFw = Ajuste("ZALTENIX_FIRMWARE", "020104");
        internal readonly string[] RedesAlAlcance = Ajuste("ZALTENIX_REDES", "Oficina,Tienda").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

        // Configuracion guardada; SerialZaltenix y MAC son de fabrica
        internal readonly tZaltenixInfo Info = new tZaltenixInfo
        {
            SerialZaltenix = Ajuste("ZALTENIX_SERIAL", "Z8A0000001"),
            MAC = Ajuste("ZALTENIX_MAC", "00:1A:2B:3C:4D:5E")
        };

        internal string Modo = "REGISTRO";
        internal bool AsociacionPendiente;
        // Confirmada sigue en REGISTRO durante la conexion; pasa a CONFIGURACION al reabrir el puerto
        internal bool AsociacionConfirmada;
        internal int IntervencionesTecnicas;
        internal string HoraUploadInicio = "000000";
        internal string HoraUploadFin = "000000";
        internal bool ModoPuntoAcceso;
        internal string UsuarioPagina = "admin";
        internal string ClavePagina = "admin";
        internal readonly tZaltenixWifiParameters Red = new tZaltenixWifiParameters { IPtype = IP_TYPE.DHCP };
        internal bool ProxyHabilitado;
        internal string[] Proxy = { "", "", "", "" };
        // Perfiles WiFi: 0 principal, 1 respaldo; cada uno {SSID, seguridad, clave}
        internal readonly string[][] PerfilesWifi = { new[] { "", "", "" }, new[] { "", "", "" } };
        // Errores registrados: fecha y codigo (ver la lista de codigos del programa)
        internal readonly List<KeyValuePair<DateTime, string>> Errores = new List<KeyValuePair<DateTime, string>>();
        // Reportes Z guardados: numero y fecha
        internal readonly List<KeyValuePair<int, DateTime>> ReportesZ = new List<KeyValuePair<int, DateTime>>();

        internal DispositivoSimulado()
        {
            for (int i = 1; i <= 5; i++)
                ReportesZ.Add(new KeyValuePair<int, DateTime>(i, DateTime.Today.AddDays(i - 6).AddHours(20)));
        }

        private static string Ajuste(string nombre, string porDefecto)
        {
            string valor = Environment.GetEnvironmentVariable(nombre);
            return String.IsNullOrEmpty(valor) ? porDefecto : valor;
        }

        internal bool EsModelo(int indice)
        {
            return ModeloHw == Modelos[indice];
        }

        internal bool Error(string codigo)
        {
            Errores.Add(new KeyValuePair<DateTime, string>(DateTime.Now, codigo));
            return false;
        }

        // Los comandos de configuracion solo se aceptan con la asociacion completada
        internal bool EnConfiguracion()
        {
            return Modo == "CONFIGURACION" || Error("0112");
        }

        internal static bool EsIP(string texto)
        {
            return texto != null && texto.Split('.').Length == 4 && IPAddress.TryParse(texto, out _);
        }

        internal static bool EsHora(string texto)
        {
            return DateTime.TryParseExact(texto, "HHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out _);
        }

        // Estado de un perfil WiFi: "c" conectado si la red esta al alcance, "D" si no
        internal string EstadoPerfil(string[] perfil)
        {
            return perfil[0] != "" && RedesAlAlcance.Contains(perfil[0]) ? "c" : "D";
        }

        internal string XmlReporteZ(KeyValuePair<int, DateTime> reporte)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                "<reportez><numz>" + reporte.Key.ToString("0000") + "</numz>" +
                "<fecha>" + reporte.Value.ToString("ddMMyy") + "</fecha>" +
                "<hora>" + reporte.Value.ToString("HHmmss") + "</hora>" +
                "<serial>" + Info.SerialImpresora + "</serial>" +
                "<idfiscal>" + Info.ID_Fiscal + "</idfiscal></reportez>";
        }
    }
}
