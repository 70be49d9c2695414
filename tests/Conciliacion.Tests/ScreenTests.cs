/*
 * Exercises four reconciliation screens the same way. Each test loads the provider's file or
 * workbook, loads registered payments of the screen's tipo for Desde..Hasta, then lists rows found
 * on only one side. Each test seeds con_pague_servicios with Db.Pago and reads grids back as
 * pipe-joined rows through Ui.
 */
using System;
using System.IO;
using Xunit;

namespace Conciliacion.Tests
{
    /// <summary>The screens of FrmConciliacion: file, registered rows of their tipo_servicio, differences.</summary>
    public class ScreenTests
    {
        /// <summary>
        /// The range spans the 10th through the 12th; payments late on the 12th still count, those
        /// on the 13th do not.
        /// </summary>
        static readonly DateTime Desde = new DateTime(2026, 3, 10), Hasta = new DateTime(2026, 3, 12);

        public ScreenTests()
        {
            Db.Clean();
        }

        [Fact]
        public void BNServicios()
        {
            Db.Pago("02", new DateTime(2026, 3, 10, 8, 0, 0), "123");
            Db.Pago("02", new DateTime(2026, 3, 12, 23, 0, 0), "789");
            Db.Pago("02", new DateTime(2026, 3, 13, 0, 30, 0), "999");
            Db.Pago("03", new DateTime(2026, 3, 11), "456");
            string csv = Path.GetTempFileName();
            // The TOTAL trailer line is not a data row and must not appear in dGVProv.
            File.WriteAllLines(csv, new[] { "10/03/2026;000123;CONV;88881111;1500;OK", "11/03/2026;000456;CONV;88882222;2500;OK", "TOTAL;2" });

            using (FrmConcBNServ f = Ui.Show(new FrmConcBNServ()))
            {
                Assert.Empty(Ui.Load(f, csv));
                Assert.Equal(new[] { "10/03/2026|000123|CONV|88881111|1500|OK", "11/03/2026|000456|CONV|88882222|2500|OK" }, Ui.Rows(f, "dGVProv"));
                Ui.Range(f, Desde, Hasta);
                Assert.Empty(Ui.Click(f, "btnTransReg"));
                // Of the four payments only 123 and 789 qualify: 999 falls on the 13th and 456 has
                // tipo 03.
                Assert.Equal(2, Ui.Rows(f, "dGVTrasReg").Count);
                Ui.Click(f, "btnDiferencias");
                // 000123 matches 123 and drops out; 456 is only in the file because its payment
                // has another tipo, and 789 is only in the database.
                Assert.Equal(new[] { "456|Interno", "789|Archivo" }, Ui.Rows(f, "dGVFaltante"));
            }
        }

        [Fact]
        public void WesternUnion()
        {
            Db.Pago("03", new DateTime(2026, 3, 11), "2222222222");
            Db.Pago("03", new DateTime(2026, 3, 12), "3333333333");
            using (FrmConcWU f = Ui.Show(new FrmConcWU()))
            {
                Ui.Get<System.Windows.Forms.TextBox>(f, "txtNombHoja").Text = "NoExiste";
                // A missing sheet name yields exactly one message box whose text begins with
                // Error.
                Assert.StartsWith("Error: ", Assert.Single(Ui.Load(f, Ui.Libro)));
                Ui.Get<System.Windows.Forms.TextBox>(f, "txtNombHoja").Text = "WU";
                Assert.Equal(new[] { "Datos cargados" }, Ui.Load(f, Ui.Libro));
                Assert.Equal(new[] { "1111111111|10/03/2026|100", "2222222222|11/03/2026|200" }, Ui.Rows(f, "dGVProv"));
                Ui.Range(f, Desde, Hasta);
                Ui.Click(f, "btnTransReg");
                Ui.Click(f, "btnDiferencias");
                Assert.Equal(new[] { "1111111111|Interno", "3333333333|Archivo" }, Ui.Rows(f, "dGVFaltante"));
            }
        }

        [Fact]
        public void BacPagoTarjetas()
        {
            Db.Pago("05", new DateTime(2026, 3, 11, 9, 0, 0), "A-200");
            Db.Pago("05", new DateTime(2026, 3, 12, 10, 0, 0), "A-300");
            using (FrmBAC f = Ui.Show(new FrmBAC()))
            {
                Assert.Empty(Ui.Load(f, Ui.Libro));
                // The total row, without an authorization, is left out.
                Assert.Equal(new[] { "Tienda 1|10/03/2026|Pago|Venta|1500|A-100", "Tienda 1|11/03/2026|Pago|Venta|2500|A-200" }, Ui.Rows(f, "dGVProv"));
                Ui.Range(f, Desde, Hasta);
                Ui.Click(f, "btnTransReg");
                Ui.Click(f, "btnDiferencias");
                // Unlike the other screens, the file-only row keeps the file's date text and
                // another label. The database-only row shows its DateTime in the current culture's
                // default format, so the expected text is built the same way.
                Assert.Equal(new[] { "A-100|10/03/2026|Brateto", "A-300|" + new DateTime(2026, 3, 12, 10, 0, 0) + "|Archivo" }, Ui.Rows(f, "dGVFaltante"));
            }
        }

        [Fact]
        public void RapiBacScreensLoadOnlyTheirTipo()
        {
            Db.Pago("05", new DateTime(2026, 3, 11), "A-500");
            Db.Pago("06", new DateTime(2026, 3, 11), "A-600");
            Db.Pago("07", new DateTime(2026, 3, 11), "A-700");
            // Both screens derive from FrmBAC and share its controls, which Ui.Get finds by
            // walking base types.
            foreach (FrmBAC f in new FrmBAC[] { new FrmBACdeposito(), new FrmBACRetiros() })
            {
                using (Ui.Show(f))
                {
                    Ui.Range(f, Desde, Hasta);
                    Ui.Click(f, "btnTransReg");
                    // Each derived screen keeps only its own tipo, 06 for deposits and 07 for
                    // withdrawals, so exactly one of the three payments shows, identified by its
                    // last column.
                    Assert.EndsWith(f is FrmBACdeposito ? "|A-600" : "|A-700", Assert.Single(Ui.Rows(f, "dGVTrasReg")));
                }
            }
        }
    }
}
