// Sustituto (stand-in) de los servicios web remotos: el estado que guardan mientras corren y el
// trabajo de cada operacion. Las respuestas siguen el formato "codigo|titulo|mensaje" que el
// programa separa por '|'.
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;

namespace ServiciosWeb
{
    public class Estado
    {
        private static readonly Regex FormatoRif = new Regex("^[JGVEP][0-9]{9}$");
        private readonly object candado = new object();
        // Datos fiscales de los clientes finales, por RIF
        private readonly Dictionary<string, string[]> clientes = new Dictionary<string, string[]>();
        // Cliente al que esta asociado cada dispositivo, por serial
        private readonly Dictionary<string, string> asociaciones = new Dictionary<string, string>();
        // Registro de la administracion tributaria: razon social por RIF
        private readonly Dictionary<string, string> contribuyentes = new Dictionary<string, string>();
        // Codigo del captcha de cada sesion
        private readonly Dictionary<string, string> captchas = new Dictionary<string, string>();

        public Estado(string archivoContribuyentes)
        {
            foreach (var linea in File.ReadAllLines(archivoContribuyentes))
            {
                var partes = linea.Split(';');
                if (!linea.StartsWith("#") && partes.Length == 2)
                    contribuyentes[partes[0].Trim()] = partes[1].Trim();
            }
        }

        public string GetRif(string rif)
        {
            lock (candado)
                return clientes.ContainsKey(rif) ? "1" : "0|Cliente no registrado|El RIF " + rif + " no tiene datos fiscales registrados.";
        }

        public string SetFiscalInfo(string rif, string razonSocial, string direccion, string nombres, string apellidos,
            string telefono, string correo, string rifTecnico, string usuarioTecnico, string claveTecnico)
        {
            if (!FormatoRif.IsMatch(rif) || razonSocial.Trim() == "" || direccion.Trim() == "")
                return "2|Datos no válidos|El RIF, la razón social y la dirección del cliente son obligatorios.";
            if (!FormatoRif.IsMatch(rifTecnico) || usuarioTecnico.Trim() == "" || claveTecnico == "")
                return "4|Técnico no válido|Los datos del técnico están incompletos.";
            lock (candado)
                clientes[rif] = new[] { razonSocial, direccion, nombres, apellidos, telefono, correo, rifTecnico };
            return "1|Datos actualizados|Los datos fiscales del cliente " + rif + " fueron registrados.";
        }

        public string SetAssociation(string serialZaltenix, string serialMaquinaFiscal, string mac, string versionFirmware,
            string rifCliente, string rifTecnico, string usuarioTecnico, string claveTecnico)
        {
            if (serialZaltenix.Trim() == "" || serialMaquinaFiscal.Trim() == "" || usuarioTecnico.Trim() == "" || claveTecnico == "")
                return "0|Datos incompletos|Faltan datos del dispositivo o del técnico.";
            lock (candado)
            {
                if (!clientes.ContainsKey(rifCliente))
                    return "0|Cliente no registrado|El RIF " + rifCliente + " no tiene datos fiscales registrados.";
                if (asociaciones.TryGetValue(serialZaltenix, out var otro) && otro != rifCliente)
                    return "0|Dispositivo ya asociado|El dispositivo " + serialZaltenix + " está asociado a otro cliente.";
                asociaciones[serialZaltenix] = rifCliente;
            }
            return "1";
        }

        // Lee del texto del PDF el RIF, la razon social (el texto que sigue al RIF) y la direccion
        // (el texto que sigue a "DOMICILIO FISCAL")
        public string GetFiscalInfoFromFile(string archivoBase64)
        {
            List<string> textos;
            try
            {
                textos = TextosPdf(Convert.FromBase64String(archivoBase64));
            }
            catch (FormatException)
            {
                return "0|Archivo no válido|El archivo no llegó completo.";
            }
            var iRif = textos.FindIndex(t => FormatoRif.IsMatch(t.Replace("-", "").Trim()));
            var iDomicilio = textos.FindIndex(t => t.ToUpperInvariant().Contains("DOMICILIO FISCAL"));
            if (iRif < 0 || iRif + 1 >= textos.Count || iDomicilio < 0 || iDomicilio + 1 >= textos.Count)
                return "0|Archivo no válido|No se encontraron el RIF, la razón social y el domicilio fiscal en el archivo.";
            return "1|Datos del archivo|" + textos[iRif].Replace("-", "").Trim() + ";;" + textos[iRif + 1].Trim() + ";;" + textos[iDomicilio + 1].Trim();
        }

        // Textos de los operadores Tj y TJ de los flujos de contenido, comprimidos o no
        private static List<string> TextosPdf(byte[] pdf)
        {
            var latin1 = Encoding.Latin1;
            var contenido = new StringBuilder();
            foreach (Match flujo in new Regex(@"stream\r?\n(.*?)endstream", RegexOptions.Singleline).Matches(latin1.GetString(pdf)))
            {
                var datos = latin1.GetBytes(flujo.Groups[1].Value);
                try
                {
                    using var zlib = new ZLibStream(new MemoryStream(datos), CompressionMode.Decompress);
                    using var salida = new MemoryStream();
                    zlib.CopyTo(salida);
                    contenido.Append(latin1.GetString(salida.ToArray()));
                }
                catch (InvalidDataException)
                {
                    contenido.Append(flujo.Groups[1].Value);
                }
                contenido.Append('\n');
            }
            var textos = new List<string>();
            foreach (Match operador in new Regex(@"\[((?:\((?:\\.|[^\\)])*\)|[^\]])*)\]\s*TJ|\(((?:\\.|[^\\)])*)\)\s*Tj").Matches(contenido.ToString()))
            {
                var partes = operador.Groups[1].Success
                    ? new Regex(@"\(((?:\\.|[^\\)])*)\)").Matches(operador.Groups[1].Value).Select(m => m.Groups[1].Value)
                    : new[] { operador.Groups[2].Value };
                var texto = Regex.Replace(string.Concat(partes), @"\\(.)", m => m.Groups[1].Value == "n" ? "\n" : m.Groups[1].Value);
                if (texto.Trim() != "")
                    textos.Add(texto);
            }
            return textos;
        }

        public string NuevoCaptcha(string sesion)
        {
            var codigo = Random.Shared.Next(0, 1000000).ToString("000000");
            lock (candado)
                captchas[sesion] = codigo;
            return codigo;
        }

        // Pagina de la consulta: la linea del contribuyente, o el aviso de codigo errado
        public string BuscaRif(string rif, string codigo, string sesion)
        {
            string esperado = null, nombre;
            lock (candado)
            {
                if (sesion != null && captchas.Remove(sesion, out var guardado))
                    esperado = guardado;
                contribuyentes.TryGetValue(rif ?? "", out nombre);
            }
            var cuerpo = esperado == null || esperado != codigo?.Trim()
                ? "<p>EL código no coincide con la imagen.</p>"
                : nombre == null
                    ? "<p>No se encontraron resultados para el RIF indicado.</p>"
                    : "<table><tr><td>\n                        <b><font face=\"Verdana\" size=\"2\">" + rif + "&nbsp;" + nombre + "</b>\n</td></tr></table>";
            return "<HTML>\n<HEAD><TITLE>Consulta de RIF</TITLE></HEAD>\n<BODY>\n" + cuerpo + "\n</BODY>\n</HTML>\n";
        }
    }
}
