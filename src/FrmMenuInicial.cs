/*
 * Main menu window. Each button click opens one reconciliation window as a modal dialog, blocks
 * the menu until the user closes it, then disposes it. The handlers share no state, and each click
 * builds a fresh window.
 */
using System;
using System.Windows.Forms;

namespace Conciliacion
{
    public partial class FrmMenu : Form
    {
        public FrmMenu()
        {
            // Must run first: it creates the buttons and wires each Click event to the handlers
            // below.
            InitializeComponent();
        }

        private void btnConcil_Click(object sender, EventArgs e)
        {
            FrmConcBNServ f = new FrmConcBNServ();
            f.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            f.Dispose();
        }

        private void btnRecNic_Click(object sender, EventArgs e)
        {
            FrmConcRecNic f = new FrmConcRecNic();
            f.ShowDialog();
            f.Dispose();
        }

        private void btnWesternUnion_Click(object sender, EventArgs e)
        {
            FrmConcWU f = new FrmConcWU();
            f.ShowDialog();
            f.Dispose();
        }

        private void FrmMenu_Load(object sender, EventArgs e)
        {
        }

        private void btnPrides_Click(object sender, EventArgs e)
        {
            FrmConcPrides f = new FrmConcPrides();
            f.ShowDialog();
            f.Dispose();
        }

        private void btnTarjBAC_Click(object sender, EventArgs e)
        {
            FrmBAC f = new FrmBAC();
            f.ShowDialog();
            f.Dispose();
        }

        private void btnDeposito_Click(object sender, EventArgs e)
        {
            FrmBACdeposito f = new FrmBACdeposito();
            f.ShowDialog();
            f.Dispose();
        }

        private void btnRetiros_Click(object sender, EventArgs e)
        {
            FrmBACRetiros f = new FrmBACRetiros();
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// Follows the same open, wait, dispose steps as the other handlers.
        /// </summary>
        private void btnZunify_Click(object sender, EventArgs e)
        {
            FrmZunify f = new FrmZunify();
            f.ShowDialog();
            f.Dispose();
        }
    }
}
