using System.Globalization;
using System.Linq;
using System.Reflection;
using WpfApp5.Idiomas;
using Xunit;

namespace WpfApp5.Tests
{
    public class IdiomaTests
    {
        [Fact]
        public void CadaTextoDeIdiomaSeLeeDeLosRecursosIncrustados()
        {
            // El programa fija la cultura es-VE; los textos vienen del recurso neutro.
            Idioma.Culture = new CultureInfo("es-VE");
            var faltan = typeof(Idioma).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(p => p.PropertyType == typeof(string))
                .Where(p => string.IsNullOrWhiteSpace((string)p.GetValue(null)))
                .Select(p => p.Name).ToList();
            Assert.Empty(faltan);
        }
    }
}
