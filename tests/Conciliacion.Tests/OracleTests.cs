/*
 * Runs two screens against the database. FrmConcPrides loads registered payments for a date range,
 * reads a semicolon file and lists rows missing on either side. For FrmZunify's ExecuteNonQuery,
 * the tests check a failed open, the rollback of a failed batch and a commit afterwards. The
 * constructor truncates the tables before each test.
 */
using System;
using System.IO;
using Xunit;

namespace Conciliacion.Tests
{
    /// <summary>The given SQL and FrmZunify's transactions, run through the Oracle stand-in.</summary>
    public class OracleTests
    {
        public OracleTests()
        {
            Db.Clean();
        }

        [Fact]
        public void PridesNamesOperatorCoversTheWholeHastaDayAndReconciles()
        {
            Db.Pago("01", new DateTime(2026, 3, 12, 23, 0, 0), "1001");
            Db.Pago("01", new DateTime(2026, 3, 12, 10, 0, 0), "3003", "02");
            Db.Pago("01", new DateTime(2026, 3, 13, 0, 0, 0), "4004");
            Db.Pago("01", new DateTime(2026, 3, 12), "5005", "01", "01");
            string csv = Path.GetTempFileName();
            File.WriteAllLines(csv, new[] { "12/03/2026;0001001;10;05;88880000;0;OK;1;ICE;1;1", "12/03/2026;0002002;10;05;88880000;0;OK;1;ICE;1;1", "" });
            using (FrmConcPrides f = Ui.Show(new FrmConcPrides()))
            {
                // Hasta is 08:00 on the 12th, yet payment 1001 at 23:00 is expected while 4004 at
                // midnight of the 13th is not, so the whole hasta day counts; 5005, with provider
                // 01, is also left out, which leaves two rows.
                Ui.Range(f, new DateTime(2026, 3, 12), new DateTime(2026, 3, 12, 8, 0, 0));
                Assert.Empty(Ui.Click(f, "btnTransReg"));
                var filas = Ui.Rows(f, "dGVTrasReg");
                Assert.Equal(2, filas.Count);
                Assert.StartsWith("TIENDA001|01|FULL MOVIL|PRIDES|", filas[0]);
                Assert.StartsWith("TIENDA001|01|ICE|PRIDES|", filas[1]);
                Assert.Empty(Ui.Load(f, csv));
                Assert.Equal(2, Ui.Rows(f, "dGVProv").Count);
                Ui.Click(f, "btnDiferencias");
                // 0001001 in the file matches 1001 despite its leading zeros; 0002002 exists only
                // in the file and is marked Interno, 3003 only in the database and is marked
                // Archivo.
                Assert.Equal(new[] { "0002002|Interno", "3003|Archivo" }, Ui.Rows(f, "dGVFaltante"));
            }
        }

        [Fact]
        public void ZunifyExecuteNonQueryCommitsAndRollsBack()
        {
            Db.Cargo("C-1", "T-1", new DateTime(2026, 3, 11));
            FrmZunify f = null;
            Ui.Modal(() => f = new FrmZunify());
            using (f)
            {
                // A connection that fails to open leaves the nesting level as it was.
                string cadena = f.cnn.ConnectionString;
                // An unknown user makes opening fail before any transaction starts.
                f.cnn.ConnectionString = "User=NADIE;Data Source=CONSOLIDADO;";
                Assert.ThrowsAny<Exception>(() => f.ExecuteNonQuery("UPDATE tienda001.zun_zunify_transaction SET c_estado = 'X'"));
                f.cnn.ConnectionString = cadena;
                Assert.ThrowsAny<Exception>(() => f.ExecuteNonQuery("UPDATE tienda001.zun_zunify_transaction SET c_estado = 'X'; INSERT INTO no_existe VALUES (1)"));
                // The UPDATE ran before the failing INSERT in the same call, so the unchanged
                // state shows both were rolled back.
                Assert.Equal("PAGADO", Db.Scalar("SELECT c_estado FROM tienda001.zun_zunify_transaction"));
                // The failed transaction is gone: the next statement runs and commits.
                Assert.Equal(1, f.ExecuteNonQuery("UPDATE tienda001.zun_zunify_transaction SET c_estado = 'ANULADO' WHERE c_cargo = 'C-1'"));
                Assert.Equal("ANULADO", Db.Scalar("SELECT c_estado FROM tienda001.zun_zunify_transaction"));
                // ExecuteNonQuery closes the connection it opened once it ends.
                Assert.Equal(System.Data.ConnectionState.Closed, f.cnn.State);
            }
        }
    }
}
