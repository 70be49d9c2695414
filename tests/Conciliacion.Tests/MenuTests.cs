/*
 * Clicks each menu button of FrmMenu and checks which screen it opens, using Ui.Click to close
 * every modal window and report its type name. The constructor empties the database before each
 * test.
 */
using System.Linq;
using Xunit;

namespace Conciliacion.Tests
{
    public class MenuTests
    {
        public MenuTests()
        {
            Db.Clean();
        }

        [Fact]
        public void EachButtonOpensItsScreen()
        {
            using (FrmMenu menu = Ui.Show(new FrmMenu()))
            {
                var botones = new[] {
                    new[] { "btnConcil", "FrmConcBNServ" }, new[] { "btnRecNic", "FrmConcRecNic" },
                    new[] { "btnWesternUnion", "FrmConcWU" }, new[] { "btnPrides", "FrmConcPrides" },
                    new[] { "btnTarjBAC", "FrmBAC" }, new[] { "btnDeposito", "FrmBACdeposito" },
                    new[] { "btnRetiros", "FrmBACRetiros" }, new[] { "btnZunify", "FrmZunify" } };
                foreach (string[] boton in botones)
                    Assert.Equal(boton[1], Ui.Click(menu, boton[0]).Last());
            }
        }
    }
}
