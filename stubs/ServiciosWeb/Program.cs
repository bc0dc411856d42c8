// Sustituto (stand-in) local de los servicios web remotos que WpfApp5 llama, en 127.0.0.1:
//  - FinalClientService (Prod y Test): GetRif, SetFiscalInfo y GetFiscalInfoFromFile (SOAP 1.1).
//  - AssociationService (Prod y Test): SetAssociation (SOAP 1.1).
//  - InfoVersionApp: getAppVersion, la version mas reciente del programa (--ultima-version).
//  - La consulta de RIF de la administracion tributaria: Captcha.jpg y BuscaRif.jsp, con los
//    nombres del registro contribuyentes.txt.
// El programa llega a los dos ultimos por el proxy de App.config (system.net/defaultProxy), que
// apunta a este servidor: por eso cada peticion se atiende por su ruta, sea cual sea su host.
// El estado (clientes, asociaciones, codigos de captcha) se guarda mientras el servidor corre.
using System.Text;
using System.Xml.Linq;
using ServiciosWeb;

var url = "http://127.0.0.1:8088";
var ultimaVersion = "1.0.0.0";
for (int i = 0; i + 1 < args.Length; i += 2)
{
    if (args[i] == "--urls") url = args[i + 1];
    if (args[i] == "--ultima-version") ultimaVersion = args[i + 1];
}

var estado = new Estado(Path.Combine(AppContext.BaseDirectory, "contribuyentes.txt"));
var builder = WebApplication.CreateSlimBuilder();
builder.Logging.ClearProviders();
builder.WebHost.UseUrls(url);
builder.WebHost.ConfigureKestrel(k => k.Limits.MaxRequestBodySize = 8 * 1024 * 1024);
var app = builder.Build();

app.Run(async ctx =>
{
    var ruta = ctx.Request.Path.Value ?? "";
    if (ruta.EndsWith("/BuscaRif/Captcha.jpg"))
    {
        var sesion = Guid.NewGuid().ToString("N");
        ctx.Response.Headers.SetCookie = "JSESSIONID=" + sesion + "; Path=/";
        ctx.Response.ContentType = "image/bmp";
        await ctx.Response.Body.WriteAsync(Captcha.Imagen(estado.NuevoCaptcha(sesion)));
        return;
    }
    if (ruta.EndsWith("/BuscaRif/BuscaRif.jsp"))
    {
        var pagina = estado.BuscaRif(ctx.Request.Query["p_rif"], ctx.Request.Query["codigo"], ctx.Request.Cookies["JSESSIONID"]);
        ctx.Response.ContentType = "text/html; charset=ISO-8859-1";
        await ctx.Response.Body.WriteAsync(Encoding.Latin1.GetBytes(pagina));
        return;
    }
    if (ctx.Request.Method != "POST")
    {
        ctx.Response.StatusCode = 404;
        return;
    }

    using var lector = new StreamReader(ctx.Request.Body, Encoding.UTF8);
    var cuerpo = XDocument.Parse(await lector.ReadToEndAsync());
    XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
    var operacion = cuerpo.Root.Element(soap + "Body").Elements().First();
    string P(string nombre) => operacion.Elements().FirstOrDefault(e => e.Name.LocalName == nombre)?.Value ?? "";

    string resultado = operacion.Name.LocalName switch
    {
        "GetRif" => estado.GetRif(P("rifCliente")),
        "SetFiscalInfo" => estado.SetFiscalInfo(P("rifCliente"), P("razonSocialCliente"), P("direccionCliente"), P("nombresCliente"),
            P("apellidosCliente"), P("telefonoCliente"), P("correoCliente"), P("rifTecnico"), P("usuarioTecnico"), P("claveTecnico")),
        "GetFiscalInfoFromFile" => estado.GetFiscalInfoFromFile(P("fileEncodedInBase64")),
        "SetAssociation" => estado.SetAssociation(P("serialZaltenix"), P("serialMaquinaFiscal"), P("mac"), P("versionFirmware"),
            P("rifCliente"), P("rifTecnico"), P("usuarioTecnico"), P("claveTecnico")),
        "getAppVersion" => "1|" + P("idApp") + "|" + P("idIdio") + "|" + ultimaVersion + "|" + ultimaVersion + "|" + DateTime.Today.ToString("yyyy-MM-dd") + "|WpfApp5|" + url + "/descargas/WpfApp5.zip",
        _ => null
    };

    ctx.Response.ContentType = "text/xml; charset=utf-8";
    var respuesta = resultado == null
        ? new XElement(soap + "Fault", new XElement("faultcode", "s:Client"), new XElement("faultstring", "Operación no disponible: " + operacion.Name.LocalName))
        : new XElement(operacion.Name + "Response", new XElement(operacion.Name.Namespace + (operacion.Name.LocalName + "Result"), resultado));
    if (resultado == null) ctx.Response.StatusCode = 500;
    var sobre = new XDocument(new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", soap.NamespaceName), new XElement(soap + "Body", respuesta)));
    await ctx.Response.WriteAsync(sobre.Declaration + sobre.ToString(SaveOptions.DisableFormatting));
});

Console.WriteLine("Servicios web simulados en " + url + " (Ctrl+C para terminar)");
app.Run();
