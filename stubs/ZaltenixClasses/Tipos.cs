// Sustituto (stand-in) de la biblioteca ZaltenixClasses del dispositivo Zaltenix: los tipos de
// datos que el programa intercambia con el dispositivo, con solo los miembros que usa.
namespace ZaltenixClasses
{
    /// <summary>
    /// Respuesta del comando SV: pais, modelo de hardware y version de firmware.
    /// </summary>
    public class tZaltenixStatusSV
    {
        public string Pais = "";
        public string ModeloHw = "";
        public string VersionFw = "";
        // Posicion del modelo en {VE02, VE03, VE04} (Ethernet, GPRS, WiFi)
        public int ModeloIndex;
    }

    /// <summary>
    /// Estado actual del dispositivo.
    /// </summary>
    public class tZaltenixEstado
    {
        public string ModoZaltenix = "";
        public string FechaZaltenix = "";
        public string HoraZaltenix = "";
        public string UltimoZEnv = "";
        public string UltimaConSiTax = "";
        public string UltimaConSFab = "";
        public string NumIntTec = "";
        public bool PendingUpdate;
        // Modo del modulo WiFi: "AP" punto de acceso, "ST" estacion; vacio en otros modelos
        public string EstadoZaltenix = "";
    }

    /// <summary>
    /// Datos de configuracion y de asociacion del dispositivo.
    /// </summary>
    public class tZaltenixInfo
    {
        public string HostItax = "";
        public string ServicioItax = "";
        public string HostFabrica = "";
        public string ServicioFwUp = "";
        public string ServidorFw = "";
        public string ID_Fiscal = "";
        public string SerialZaltenix = "";
        public string SerialImpresora = "";
        public string MAC = "";
        public string Version = "";
        public string APN = "";
        public string UsuarioAPN = "";
        public string Password = "";
        public string RedWifi = "";
        public string TipoSeguridad = "";
    }

    public enum IP_TYPE
    {
        Static,
        DHCP
    }

    /// <summary>
    /// Parametros de la red (IP estatica o DHCP).
    /// </summary>
    public class tZaltenixWifiParameters
    {
        public IP_TYPE IPtype;
        public string IpAddress = "";
        public string SubnetMask = "";
        public string GatewayIP = "";
        public string DnsServerIP = "";
    }

    public class tMensajes
    {
    }
}
