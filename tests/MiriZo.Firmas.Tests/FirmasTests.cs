/*
 * Tests objetoFirmas in two steps. ObtenerFirmas walks a temporary tree holding one nested
 * executable and six files meant to be skipped, and must return a single signature whose
 * directory, size, Bogota-time stamp and signature string come from that file. ToDataTable must
 * turn one signature into one row with six columns in a fixed order.
 */
using System;
using System.IO;
using System.Linq;
using MiriZo.Firmas;
using Xunit;

namespace MiriZo.Firmas.Tests
{
    public class FirmasTests
    {
        [Fact]
        public void ObtenerFirmas_RecorreSubcarpetasYExcluyeExtensiones()
        {
            string raiz = Path.Combine(Path.GetTempPath(), "firmas_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(raiz, "AtlasCS", "Tecnico"));
            File.WriteAllText(Path.Combine(raiz, "AtlasCS", "Tecnico", "programa.exe"), "12345");
            // All six must be skipped for Assert.Single to pass; b.IDX in upper case makes the
            // extension match case-insensitive.
            foreach (string excluido in new[] { "a.zip", "b.IDX", "c.bak", "d.old", "e.tmp", "Thumbs.db" })
                File.WriteAllText(Path.Combine(raiz, excluido), "x");
            DateTime fecha = new DateTime(2024, 3, 5, 14, 7, 0, DateTimeKind.Local);
            File.SetLastWriteTime(Path.Combine(raiz, "AtlasCS", "Tecnico", "programa.exe"), fecha);

            var firmas = objetoFirmas.ObtenerFirmas(raiz, "");

            var firma = Assert.Single(firmas);
            Assert.Equal("programa.exe", firma.nombre);
            Assert.Equal(raiz, firma.rutaBase);
            Assert.Equal("/AtlasCS/Tecnico/", firma.Directorio);
            Assert.Equal(5, firma.tamano);
            DateTime bogota = TimeZoneInfo.ConvertTime(fecha, TimeZoneInfo.Local, TimeZoneInfo.FindSystemTimeZoneById("America/Bogota"));
            Assert.Equal(bogota, firma.fechaHora);
            // Size followed by the Bogota time as yyyyMMddHHmm: with a local zone of UTC, 14:07
            // becomes 09:07 in Bogota (UTC-5), giving "5202403050907".
            Assert.Equal("5" + bogota.ToString("yyyyMMddHHmm"), firma.firma);
            Directory.Delete(raiz, true);
        }

        [Fact]
        public void ToDataTable_UnaFilaPorFirma()
        {
            var lista = new[] { new objetoFirmas { rutaBase = "r", Directorio = "\\d\\", nombre = "n.dll", tamano = 7, fechaHora = new DateTime(2020, 1, 2), firma = "7202012" } }.ToList();
            var tabla = objetoFirmas.ToDataTable(lista);
            Assert.Equal(new[] { "rutaBase", "Directorio", "nombre", "tamano", "fechaHora", "firma" }, tabla.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new object[] { "r", "\\d\\", "n.dll", 7, new DateTime(2020, 1, 2), "7202012" }, tabla.Rows[0].ItemArray);
        }
    }
}
