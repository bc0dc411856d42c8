// Sustituto (stand-in) de la biblioteca ZaltenixClasses del dispositivo Zaltenix: el puerto.
// No hay trafico serial: abrir un puerto conecta con el dispositivo simulado de ese nombre, que
// vive mientras dura el proceso, de modo que al reabrir el puerto se ve el mismo dispositivo.
// Una asociacion confirmada surte efecto al abrir de nuevo el puerto: desde entonces responde CONFIGURACION.
using System.Collections.Generic;
using System.IO.Ports;

namespace ZaltenixClasses
{
    public class tCmdCore
    {
        private static readonly Dictionary<string, DispositivoSimulado> dispositivos = new Dictionary<string, DispositivoSimulado>();
        private bool abierto;

        internal DispositivoSimulado Dispositivo { get; }

        public SerialPort Puerto { get; }

        public bool isPortOpen
        {
            get { return abierto; }
        }

        protected tCmdCore()
        {
        }

        protected tCmdCore(string puerto, int baudios)
        {
            Puerto = new SerialPort(puerto, baudios);
            lock (dispositivos)
            {
                if (!dispositivos.TryGetValue(puerto, out DispositivoSimulado dispositivo))
                {
                    dispositivo = new DispositivoSimulado();
                    dispositivos.Add(puerto, dispositivo);
                }
                if (dispositivo.AsociacionConfirmada)
                    dispositivo.Modo = "CONFIGURACION";
                Dispositivo = dispositivo;
            }
            abierto = true;
        }

        public void cerrar_puerto()
        {
            abierto = false;
        }
    }
}
