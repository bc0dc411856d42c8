// Sustituto (stand-in) de la biblioteca ZaltenixClasses del dispositivo Zaltenix: los comandos
// que el programa envia, atendidos por el dispositivo simulado del puerto abierto. Con el puerto
// cerrado, o ante datos que el dispositivo rechaza, devuelven false y dejan las salidas en "" o
// en listas vacias, sin lanzar excepciones.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace ZaltenixClasses
{
    public class tZaltenixCmd : tCmdCore
    {
        public tZaltenixCmd()
        {
        }

        public tZaltenixCmd(string puerto, int baudios) : base(puerto, baudios)
        {
        }

        private bool Ejecutar(Func<DispositivoSimulado, bool> comando)
        {
            if (!isPortOpen)
                return false;
            lock (Dispositivo)
            {
                return comando(Dispositivo);
            }
        }

        public bool status_sv(ref tZaltenixStatusSV sv)
        {
            tZaltenixStatusSV respuesta = sv ?? new tZaltenixStatusSV();
            bool ok = Ejecutar(d =>
            {
                respuesta.Pais = d.Pais;
                respuesta.ModeloHw = d.ModeloHw;
                respuesta.VersionFw = d.VersionFw;
                respuesta.ModeloIndex = Array.IndexOf(DispositivoSimulado.Modelos, d.ModeloHw);
                return true;
            });
            sv = respuesta;
            return ok;
        }

        public bool obtener_estado(ref tZaltenixEstado estado, string modelo)
        {
            tZaltenixEstado respuesta = estado ?? new tZaltenixEstado();
            bool ok = Ejecutar(d =>
            {
                respuesta.ModoZaltenix = d.Modo;
                respuesta.FechaZaltenix = DateTime.Now.ToString("dd/MM/yyyy");
                respuesta.HoraZaltenix = DateTime.Now.ToString("HH:mm:ss");
                respuesta.UltimoZEnv = d.Modo == "CONFIGURACION" && d.ReportesZ.Count > 0 ? d.ReportesZ.Max(z => z.Key).ToString("0000") : "0000";
                respuesta.UltimaConSiTax = "";
                respuesta.UltimaConSFab = "";
                respuesta.NumIntTec = d.IntervencionesTecnicas.ToString();
                respuesta.PendingUpdate = false;
                respuesta.EstadoZaltenix = d.EsModelo(2) ? (d.ModoPuntoAcceso ? "AP" : "ST") : "";
                return true;
            });
            estado = respuesta;
            return ok;
        }

        public bool obtener_configuracion(ref tZaltenixInfo info)
        {
            tZaltenixInfo respuesta = info ?? new tZaltenixInfo();
            bool ok = Ejecutar(d =>
            {
                tZaltenixInfo guardada = d.Info;
                respuesta.SerialZaltenix = guardada.SerialZaltenix;
                respuesta.MAC = guardada.MAC;
                respuesta.Version = d.VersionFw;
                respuesta.SerialImpresora = guardada.SerialImpresora;
                respuesta.ID_Fiscal = guardada.ID_Fiscal;
                respuesta.HostItax = guardada.HostItax;
                respuesta.ServicioItax = guardada.ServicioItax;
                respuesta.HostFabrica = guardada.ServidorFw;
                respuesta.ServicioFwUp = guardada.ServicioFwUp;
                respuesta.APN = guardada.APN;
                respuesta.UsuarioAPN = guardada.UsuarioAPN;
                respuesta.RedWifi = d.PerfilesWifi[0][0];
                respuesta.TipoSeguridad = d.PerfilesWifi[0][1];
                return true;
            });
            info = respuesta;
            return ok;
        }

        public bool asociacion(ref tZaltenixInfo info)
        {
            tZaltenixInfo datos = info;
            return Ejecutar(d =>
            {
                if (d.Modo != "REGISTRO")
                    return d.Error("0112");
                if (datos == null || datos.SerialZaltenix != d.Info.SerialZaltenix)
                    return d.Error("0115");
                int seguridad = 0;
                if (d.EsModelo(2) && (String.IsNullOrWhiteSpace(datos.RedWifi) || !Int32.TryParse(datos.TipoSeguridad, out seguridad) || seguridad < 0 || seguridad > 6))
                    return d.Error("0105");
                d.Info.ID_Fiscal = datos.ID_Fiscal;
                d.Info.SerialImpresora = datos.SerialImpresora;
                d.Info.HostItax = datos.HostItax;
                d.Info.ServicioItax = datos.ServicioItax;
                d.Info.ServidorFw = datos.ServidorFw;
                d.Info.ServicioFwUp = datos.ServicioFwUp;
                d.Info.APN = datos.APN;
                d.Info.UsuarioAPN = datos.UsuarioAPN;
                d.Info.Password = datos.Password;
                if (d.EsModelo(2))
                    d.PerfilesWifi[0] = new[] { datos.RedWifi, seguridad.ToString(), datos.Password ?? "" };
                d.AsociacionPendiente = true;
                return true;
            });
        }

        public bool confirmar_asociacion()
        {
            return Ejecutar(d =>
            {
                if (!d.AsociacionPendiente)
                    return d.Error("0112");
                d.AsociacionPendiente = false;
                d.AsociacionConfirmada = true;
                d.IntervencionesTecnicas++;
                return true;
            });
        }

        public bool conf_url_server(ref string urlServicio, ref string urlFirmware)
        {
            string[] servicio = (urlServicio ?? "").Split(new[] { '/' }, 2);
            string[] firmware = (urlFirmware ?? "").Split(new[] { '/' }, 2);
            return Ejecutar(d =>
            {
                if (!d.EnConfiguracion())
                    return false;
                if (servicio.Length < 2 || firmware.Length < 2 || servicio.Concat(firmware).Any(p => p.Trim() == ""))
                    return d.Error("0105");
                d.Info.HostItax = servicio[0];
                d.Info.ServicioItax = servicio[1];
                d.Info.ServidorFw = firmware[0];
                d.Info.ServicioFwUp = firmware[1];
                return true;
            });
        }

        public bool configurar_gprs(tZaltenixInfo info)
        {
            return Ejecutar(d =>
            {
                if (!d.EnConfiguracion())
                    return false;
                if (!d.EsModelo(1) || info == null || String.IsNullOrWhiteSpace(info.APN))
                    return d.Error("0105");
                d.Info.APN = info.APN;
                d.Info.UsuarioAPN = info.UsuarioAPN;
                d.Info.Password = info.Password;
                return true;
            });
        }

        public bool conf_hora_upload(string inicio, string fin)
        {
            return Ejecutar(d =>
            {
                if (!d.EnConfiguracion())
                    return false;
                if (!DispositivoSimulado.EsHora(inicio) || !DispositivoSimulado.EsHora(fin))
                    return d.Error("0105");
                d.HoraUploadInicio = inicio;
                d.HoraUploadFin = fin;
                return true;
            });
        }

        public bool get_hora_upload(ref string inicio, ref string fin)
        {
            string i = "", f = "";
            bool ok = Ejecutar(d =>
            {
                i = d.HoraUploadInicio;
                f = d.HoraUploadFin;
                return true;
            });
            inicio = i;
            fin = f;
            return ok;
        }

        public bool get_fecha(ref string hora, ref string fecha)
        {
            DateTime ahora = DateTime.Now;
            bool ok = Ejecutar(d => true);
            hora = ok ? ahora.ToString("HHmmss") : "";
            fecha = ok ? ahora.ToString("ddMMyy") : "";
            return ok;
        }

        public bool obtener_errores(ref List<string> errores)
        {
            List<string> lista = new List<string>();
            bool ok = Ejecutar(d =>
            {
                // Numero de errores, luego los codigos de los ultimos diez
                lista.Add(d.Errores.Count.ToString());
                lista.AddRange(d.Errores.Skip(Math.Max(0, d.Errores.Count - 10)).Select(e => e.Value));
                return true;
            });
            errores = lista;
            return ok;
        }

        public bool obtener_errores(string[] fecha, ref List<string> errores)
        {
            List<string> lista = new List<string>();
            bool ok = Ejecutar(d =>
            {
                // fecha = {aa, mm, dd}
                if (fecha == null || fecha.Length < 3 || !DateTime.TryParseExact(String.Concat(fecha[0].PadLeft(2, '0'), fecha[1].PadLeft(2, '0'), fecha[2].PadLeft(2, '0')), "yyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dia))
                    return false;
                lista.AddRange(d.Errores.Where(e => e.Key.Date == dia).Select(e => e.Key.ToString("HH:mm:ss") + " " + e.Value));
                return true;
            });
            errores = lista;
            return ok;
        }

        public bool obtener_diagnostico(ref string[] diagnostico)
        {
            string[] respuesta = diagnostico != null && diagnostico.Length >= 6 ? diagnostico : new string[6];
            bool ok = Ejecutar(d =>
            {
                respuesta[0] = "00";
                respuesta[1] = "OK";
                respuesta[2] = (100 - d.ReportesZ.Count / 40).ToString() + "%";
                respuesta[3] = "OK";
                respuesta[4] = d.ModeloHw;
                respuesta[5] = d.Modo == "CONFIGURACION" ? "CONFIGURADA" : "SIN CONFIGURAR";
                return true;
            });
            diagnostico = respuesta;
            return ok;
        }

        // Reportes de la fecha {aammdd}, separados por "\n00\n"; "04\n00\n\n" si no hay ninguno
        public bool leer_Z_fecha(ref string respuesta, string[] fecha)
        {
            string texto = "";
            bool ok = Ejecutar(d =>
            {
                if (fecha == null || fecha.Length == 0 || !DateTime.TryParseExact(fecha[0], "yyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dia))
                    return false;
                List<string> reportes = d.ReportesZ.Where(z => z.Value.Date == dia).Select(d.XmlReporteZ).ToList();
                texto = reportes.Count > 0 ? String.Join("\n00\n", reportes) : "04\n00\n\n";
                return true;
            });
            respuesta = texto;
            return ok;
        }

        public bool leer_Z_numero(ref string estado, ref string xml, string[] numero)
        {
            string est = "", datos = "";
            bool ok = Ejecutar(d =>
            {
                if (numero == null || numero.Length == 0 || !Int32.TryParse(numero[0], out int n))
                    return false;
                List<KeyValuePair<int, DateTime>> encontrados = d.ReportesZ.Where(z => z.Key == n).ToList();
                est = encontrados.Count > 0 ? "00" : "04";
                datos = encontrados.Count > 0 ? d.XmlReporteZ(encontrados[0]) : "";
                return true;
            });
            estado = est;
            xml = datos;
            return ok;
        }

        public bool obtener_info_wifi_sola(ref List<string> info)
        {
            List<string> lista = new List<string>();
            bool ok = Ejecutar(d =>
            {
                if (!d.EsModelo(2))
                    return false;
                // Por perfil: SSID ("ND" sin definir), seguridad, estado y senal
                foreach (string[] perfil in d.PerfilesWifi)
                {
                    string estado = d.EstadoPerfil(perfil);
                    lista.AddRange(new[] { perfil[0] == "" ? "ND" : perfil[0], perfil[1], estado, estado == "D" ? "" : "-55" });
                }
                return true;
            });
            info = lista;
            return ok;
        }

        public bool obtener_info_mac_sola(ref List<string> info)
        {
            List<string> lista = new List<string>();
            bool ok = Ejecutar(d =>
            {
                lista.Add(d.Info.MAC);
                return true;
            });
            info = lista;
            return ok;
        }

        public bool obtener_info_ip_sola(ref List<string> info)
        {
            List<string> lista = new List<string>();
            bool ok = Ejecutar(d =>
            {
                tZaltenixWifiParameters red = d.Red;
                lista.AddRange(new[] { red.IPtype == IP_TYPE.Static ? "ESTATICA" : "DHCP", red.IpAddress, red.SubnetMask, red.GatewayIP, red.DnsServerIP });
                return true;
            });
            info = lista;
            return ok;
        }

        public bool leer_user_pag_WIFI(ref string usuario, ref string clave)
        {
            string u = "", c = "";
            bool ok = Ejecutar(d =>
            {
                if (!d.EsModelo(2))
                    return false;
                u = d.UsuarioPagina;
                c = d.ClavePagina;
                return true;
            });
            usuario = u;
            clave = c;
            return ok;
        }

        public bool conf_user_pag_WIFI(string usuario, string clave)
        {
            return Ejecutar(d =>
            {
                if (!d.EnConfiguracion())
                    return false;
                if (!d.EsModelo(2) || String.IsNullOrWhiteSpace(usuario) || String.IsNullOrWhiteSpace(clave))
                    return d.Error("0105");
                d.UsuarioPagina = usuario;
                d.ClavePagina = clave;
                return true;
            });
        }

        public bool reiniciar_conf_user_pag()
        {
            return Ejecutar(d =>
            {
                if (!d.EnConfiguracion())
                    return false;
                if (!d.EsModelo(2))
                    return d.Error("0105");
                d.UsuarioPagina = "admin";
                d.ClavePagina = "admin";
                return true;
            });
        }

        public bool obtener_scan_redes_wifi(List<string> redes)
        {
            return Ejecutar(d =>
            {
                if (!d.EsModelo(2) || redes == null)
                    return false;
                redes.AddRange(d.RedesAlAlcance.Select(r => "SSID: " + r));
                return true;
            });
        }

        public bool configurar_red_wifi(tZaltenixInfo info, int prioridad)
        {
            return Ejecutar(d =>
            {
                if (!d.EnConfiguracion())
                    return false;
                if (!d.EsModelo(2) || info == null || String.IsNullOrWhiteSpace(info.RedWifi) || prioridad < 0 || prioridad > 1
                    || !Int32.TryParse(info.TipoSeguridad, out int seguridad) || seguridad < 0 || seguridad > 6)
                    return d.Error("0105");
                d.PerfilesWifi[prioridad] = new[] { info.RedWifi, seguridad.ToString(), info.Password ?? "" };
                return true;
            });
        }

        public bool configurar_modo_modulo_wifi(bool puntoAcceso)
        {
            return Ejecutar(d =>
            {
                if (!d.EnConfiguracion())
                    return false;
                if (!d.EsModelo(2))
                    return d.Error("0105");
                d.ModoPuntoAcceso = puntoAcceso;
                return true;
            });
        }

        public bool configurar_parametros_red_wifi(tZaltenixWifiParameters parametros)
        {
            return Ejecutar(d =>
            {
                if (!d.EnConfiguracion())
                    return false;
                if (parametros == null || (parametros.IPtype == IP_TYPE.Static
                    && !new[] { parametros.IpAddress, parametros.SubnetMask, parametros.GatewayIP, parametros.DnsServerIP }.All(DispositivoSimulado.EsIP)))
                    return d.Error("0105");
                d.Red.IPtype = parametros.IPtype;
                d.Red.IpAddress = parametros.IpAddress ?? "";
                d.Red.SubnetMask = parametros.SubnetMask ?? "";
                d.Red.GatewayIP = parametros.GatewayIP ?? "";
                d.Red.DnsServerIP = parametros.DnsServerIP ?? "";
                return true;
            });
        }

        private bool GuardarProxy(bool habilitado, string usuario, string clave, string ip, string puerto)
        {
            return Ejecutar(d =>
            {
                if (!d.EnConfiguracion())
                    return false;
                if (!d.EsModelo(0) || !DispositivoSimulado.EsIP(ip) || !UInt16.TryParse(puerto, out _))
                    return d.Error("0105");
                d.ProxyHabilitado = habilitado;
                d.Proxy = new[] { usuario ?? "", clave ?? "", ip, puerto };
                return true;
            });
        }

        // El programa antepone "|" al usuario
        public bool configurar_proxy_eth(string usuario, string clave, string ip, string puerto)
        {
            return GuardarProxy(true, (usuario ?? "").TrimStart('|'), clave, ip, puerto);
        }

        public bool configurar_proxy_eth_deshabilitar(string usuario, string clave, string ip, string puerto)
        {
            return GuardarProxy(false, (usuario ?? "").TrimStart('|'), clave, ip, puerto);
        }

        // El programa antepone "|" a la IP; el DNS no se envia y queda el que habia
        public bool configurar_ip_estatica_eth(string ip, string mascara, string puertaEnlace)
        {
            string direccion = (ip ?? "").TrimStart('|');
            return Ejecutar(d =>
            {
                if (!d.EnConfiguracion())
                    return false;
                if (!new[] { direccion, mascara, puertaEnlace }.All(DispositivoSimulado.EsIP))
                    return d.Error("0105");
                d.Red.IPtype = IP_TYPE.Static;
                d.Red.IpAddress = direccion;
                d.Red.SubnetMask = mascara;
                d.Red.GatewayIP = puertaEnlace;
                return true;
            });
        }

        // {habilitado "True"/"False", usuario, clave, ip, puerto}
        public string[] obtener_configuracion_proxy_eth()
        {
            string[] respuesta = { "False", "", "", "", "" };
            Ejecutar(d =>
            {
                respuesta = new[] { d.ProxyHabilitado.ToString(), d.Proxy[0], d.Proxy[1], d.Proxy[2], d.Proxy[3] };
                return true;
            });
            return respuesta;
        }

        // {IP estatica "True"/"False", ip, mascara, puerta de enlace}
        public string[] obtener_configuracion_ip_red_eth()
        {
            string[] respuesta = { "False", "", "", "" };
            Ejecutar(d =>
            {
                respuesta = new[] { (d.Red.IPtype == IP_TYPE.Static).ToString(), d.Red.IpAddress, d.Red.SubnetMask, d.Red.GatewayIP };
                return true;
            });
            return respuesta;
        }
    }
}
