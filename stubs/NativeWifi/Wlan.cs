// Sustituto (stand-in) del envoltorio NativeWifi sobre la API WLAN de Windows, que no se puede
// obtener: solo los miembros que el programa usa. Representa un PC sin adaptador WLAN: la lista
// de interfaces esta vacia, y el programa toma su propia alternativa, la busqueda de redes del
// dispositivo por el puerto serial.
namespace NativeWifi
{
    public static class Wlan
    {
        public enum WlanGetAvailableNetworkFlags
        {
            IncludeAllManualHiddenProfiles = 2
        }

        public enum Dot11AuthAlgorithm : uint
        {
            IEEE80211_Open = 1,
            IEEE80211_SharedKey = 2,
            WPA = 3,
            WPA_PSK = 4,
            RSNA = 6,
            RSNA_PSK = 7
        }

        public struct Dot11Ssid
        {
            public uint SSIDLength;
            public byte[] SSID;
        }

        public struct WlanAvailableNetwork
        {
            public Dot11Ssid dot11Ssid;
            public Dot11AuthAlgorithm dot11DefaultAuthAlgorithm;
        }
    }

    public class WlanClient
    {
        /// <summary>
        /// Interfaz WLAN del PC. Este sustituto no crea ninguna.
        /// </summary>
        public class WlanInterface
        {
            private WlanInterface()
            {
            }

            public Wlan.WlanAvailableNetwork[] GetAvailableNetworkList(Wlan.WlanGetAvailableNetworkFlags flags)
            {
                return new Wlan.WlanAvailableNetwork[0];
            }
        }

        public WlanInterface[] Interfaces { get; } = new WlanInterface[0];
    }
}
