/*
 * Checks FrmZunify. On opening, it reads the API address and authorization from cg_parameters and
 * asks the API for the transaction id of each charge lacking one. It then writes one UPDATE per
 * charge to a script file. Its screen also reconciles a workbook with registered charges.
 */
using System;
using System.IO;
using Xunit;

namespace Conciliacion.Tests
{
    public class ZunifyTests
    {
        /// <summary>
        /// Fixed path where FrmZunify writes its script; tests read it back after the form is
        /// disposed.
        /// </summary>
        const string Script = @"C:\brateto\Transacciones.txt";

        public ZunifyTests()
        {
            Db.Clean();
        }

        /// <summary>Opens FrmZunify with three charges lacking an id; returns the script it writes.</summary>
        static string[] OpenWithApi(string autorizacion)
        {
            Db.Cargo("C-1001", null, new DateTime(2026, 3, 11));
            Db.Cargo("C-1002", null, new DateTime(2026, 3, 11));
            Db.Cargo("C-1003", null, new DateTime(2026, 3, 11));
            // The API knows only C-1001 and C-1003 and accepts only the Bearer k authorization.
            using (ZunifyApi api = new ZunifyApi("Bearer k", "C-1001 TX-1", "C-1003 TX-3"))
            {
                Db.Scalar("INSERT INTO cg_parameters VALUES ('ZWHD', $1)", api.Url);
                Db.Scalar("INSERT INTO cg_parameters VALUES ('ZWHA', $1)", autorizacion);
                // Deleting first means the lines read afterwards come only from this opening.
                File.Delete(Script);
                // Opening and disposing inside Modal must raise no window; any message box or form
                // would appear in the list.
                Assert.Empty(Ui.Modal(() => new FrmZunify().Dispose()));
            }
            return File.ReadAllLines(Script);
        }

        [Fact]
        public void OpeningWritesTheIdsTheApiKnows()
        {
            Assert.Equal(new[] {
                "UPDATE TIENDA001.zun_zunify_transaction SET C_TRANSACTIONID = 'TX-1' WHERE C_CARGO = 'C-1001'",
                "UPDATE TIENDA001.zun_zunify_transaction SET C_TRANSACTIONID = '' WHERE C_CARGO = 'C-1002'",
                "UPDATE TIENDA001.zun_zunify_transaction SET C_TRANSACTIONID = 'TX-3' WHERE C_CARGO = 'C-1003'" }, OpenWithApi("Bearer k"));
        }

        [Fact]
        public void WrongAuthorizationLeavesTheIdEmpty()
        {
            // With Bearer x the API refuses, so even C-1001, which it knows, gets an empty id.
            Assert.StartsWith("UPDATE TIENDA001.zun_zunify_transaction SET C_TRANSACTIONID = '' ", OpenWithApi("Bearer x")[0]);
        }

        [Fact]
        public void ReconcilesFileWithTheView()
        {
            Db.Cargo("C-2", "T-2", new DateTime(2026, 3, 11, 9, 30, 0));
            Db.Cargo("C-3", "T-3", new DateTime(2026, 3, 12, 15, 0, 0));
            Db.Cargo("C-4", "T-4", new DateTime(2026, 3, 13, 9, 0, 0));
            FrmZunify f = null;
            Ui.Modal(() => f = new FrmZunify());
            using (Ui.Show(f))
            {
                // Loads sheet Sheet0 through the private loader instead of the file dialog.
                Ui.Call(f, "mCargarGridAExcel", Ui.Libro, "Sheet0");
                Ui.Range(f, new DateTime(2026, 3, 10), new DateTime(2026, 3, 12));
                Assert.Empty(Ui.Click(f, "btnTransReg"));
                Assert.Equal(2, Ui.Rows(f, "dGVTrasReg").Count);
                Ui.Click(f, "btnDiferencias");
                // T-4 on the 13th is outside the range; T-2 is on both sides, T-1 only in the
                // workbook and T-3 only in the database, each with the date in its own format.
                Assert.Equal(new[] {
                    "T-1|" + new DateTime(2026, 3, 10).ToShortDateString() + "|Brateto",
                    "T-3|" + new DateTime(2026, 3, 12, 15, 0, 0) + "|Archivo" }, Ui.Rows(f, "dGVFaltante"));
            }
        }
    }
}
