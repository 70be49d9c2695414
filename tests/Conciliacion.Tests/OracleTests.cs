using System;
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
        public void PridesNamesOperatorAndCoversTheWholeHastaDay()
        {
            Db.Pago("01", new DateTime(2026, 3, 12, 23, 0, 0), "P-1");
            Db.Pago("01", new DateTime(2026, 3, 13, 0, 0, 0), "P-2");
            Db.Pago("01", new DateTime(2026, 3, 12), "P-3", "01", "01");
            using (FrmConcPrides f = Ui.Show(new FrmConcPrides()))
            {
                Ui.Range(f, new DateTime(2026, 3, 12), new DateTime(2026, 3, 12, 8, 0, 0));
                Assert.Empty(Ui.Click(f, "btnTransReg"));
                string fila = Assert.Single(Ui.Rows(f, "dGVTrasReg"));
                Assert.StartsWith("TIENDA001|01|ICE|PRIDES|", fila);
                Assert.EndsWith("|P-1", fila);
            }
        }

        [Fact]
        public void RecargasNicaraguaJoinsHablaMas()
        {
            Db.Pago("04", new DateTime(2026, 3, 11, 10, 0, 0), "501");
            Db.Pago("04", new DateTime(2026, 3, 11, 11, 0, 0), "502");
            Db.Scalar("INSERT INTO wms_hablamas_req VALUES ($1, 5, $2)", "501", "HM-1");
            using (FrmConcRecNic f = Ui.Show(new FrmConcRecNic()))
            {
                Ui.Range(f, new DateTime(2026, 3, 10), new DateTime(2026, 3, 11));
                Assert.Empty(Ui.Click(f, "btnTransReg"));
                string fila = Assert.Single(Ui.Rows(f, "dGVTrasReg"));
                Assert.StartsWith("001|11/03/2026|88880000|", fila);
                Assert.EndsWith("|HM-1|501", fila);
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
                Assert.ThrowsAny<Exception>(() => f.ExecuteNonQuery("UPDATE tienda001.zun_zunify_transaction SET c_estado = 'X'; INSERT INTO no_existe VALUES (1)"));
                Assert.Equal("PAGADO", Db.Scalar("SELECT c_estado FROM tienda001.zun_zunify_transaction"));
                // The failed transaction is gone: the next statement runs and commits.
                Assert.Equal(1, f.ExecuteNonQuery("UPDATE tienda001.zun_zunify_transaction SET c_estado = 'ANULADO' WHERE c_cargo = 'C-1'"));
                Assert.Equal("ANULADO", Db.Scalar("SELECT c_estado FROM tienda001.zun_zunify_transaction"));
            }
        }
    }
}
