/*
 * Drives the Excel-based screens end to end. Each test starts from an empty database, seeds
 * payments through Db and works a form through Ui. It checks the message texts each action shows
 * and the grid rows, each written as its cells joined by '|'. RecargasNicaragua runs the load,
 * query and differences steps in order; the other tests check that the Zunify loader drops
 * non-transaction rows and that a missing sheet raises an exception.
 */
using System;
using System.Windows.Forms;
using Conciliacion.Zunify;
using Xunit;

namespace Conciliacion.Tests
{
    /// <summary>Excel loads through the ACE stand-in; libro.xlsx holds one sheet per screen.</summary>
    public class ExcelTests
    {
        public ExcelTests()
        {
            // xUnit builds a new instance for every test, so each test starts from an emptied
            // database.
            Db.Clean();
        }

        [Fact]
        public void RecargasNicaragua()
        {
            Db.Pago("04", new DateTime(2026, 3, 11, 10, 0, 0), "501");
            Db.Pago("04", new DateTime(2026, 3, 11, 11, 0, 0), "503");
            // Falls on 12/03, outside the range queried below, so only the first two payments are
            // expected.
            Db.Pago("04", new DateTime(2026, 3, 12, 11, 0, 0), "502");
            Db.Scalar("INSERT INTO wms_hablamas_req VALUES ('501', 5, 'HM-1'), ('502', 7, 'HM-2'), ('503', 9, 'HM-3')");
            using (FrmConcRecNic f = Ui.Show(new FrmConcRecNic()))
            {
                // With no sheet name, loading stops at the name check and reads nothing.
                Assert.Equal(new[] { "Digite el nombre de la hoja del archivo de excel" }, Ui.Load(f, Ui.Libro));
                Assert.Empty(Ui.Rows(f, "dGVProv"));
                Ui.Get<TextBox>(f, "txtNombHoja").Text = "NoExiste";
                // An unknown sheet yields a single message, and it starts with "Error: ".
                Assert.StartsWith("Error: ", Assert.Single(Ui.Load(f, Ui.Libro)));

                Ui.Get<TextBox>(f, "txtNombHoja").Text = "Recargas";
                Assert.Equal(new[] { "Datos cargados" }, Ui.Load(f, Ui.Libro));
                Assert.Equal(new[] { "001|10/03/2026|88887777|5|HM-1|000501", "001|11/03/2026|88886666|7|HM-2|000502" }, Ui.Rows(f, "dGVProv"));

                // A range of 10/03 to 11/03 takes in both payments of 11/03 and leaves out the one
                // of 12/03.
                Ui.Range(f, new DateTime(2026, 3, 10), new DateTime(2026, 3, 11));
                Assert.Empty(Ui.Click(f, "btnTransReg"));
                var filas = Ui.Rows(f, "dGVTrasReg");
                Assert.Equal(2, filas.Count);
                // The query orders by FECHA, so the 10:00 payment comes first.
                Assert.StartsWith("001|11/03/2026|88880000|", filas[0]);
                Assert.EndsWith("|HM-1|501", filas[0]);

                Assert.Empty(Ui.Click(f, "btnDiferencias"));
                // Expected outcome: the file's 000502 finds no registered match and the registered
                // 503 finds no file row, while 501 matches and is not listed.
                Assert.Equal(new[] { "000502|Interno", "503|Archivo" }, Ui.Rows(f, "dGVFaltante"));
            }
        }

        [Fact]
        public void ZunifyKeepsOnlyTransactionRows()
        {
            FrmZunify f = null;
            Ui.Modal(() => f = new FrmZunify());
            using (f)
            {
                // Sheet0 has a title row above its header and a total row below its two transactions.
                Assert.Empty(Ui.Modal(() => Ui.Call(f, "mCargarGridAExcel", Ui.Libro, "Sheet0")));
                // Only the two transactions remain: the title and total rows are gone, and the
                // header gives no row.
                Assert.Equal(new[] {
                    "Sucursal 1|" + new DateTime(2026, 3, 10).ToShortDateString() + "|T-1|Ninguna|1000",
                    "Sucursal 1|" + new DateTime(2026, 3, 11).ToShortDateString() + "|T-2|Ninguna|1000" }, Ui.Rows(f, "dGVProv"));
            }
        }

        [Fact]
        public void MissingSheetRaises()
        {
            // Called with no form around it, the missing-sheet failure reaches the caller as an
            // exception.
            Assert.ThrowsAny<Exception>(() => new ConexionExcelZunify().mRetornarDatosExcel(Ui.Libro, "NoExiste"));
        }
    }
}
