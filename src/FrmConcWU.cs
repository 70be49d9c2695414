/*
 * Fills dGVProv by binding a whole Excel sheet to it, with both the workbook and the sheet named
 * by the user, and leaves the query and the differences to FrmConciliacion. The base class's
 * ClaveArchivo then takes the key from the sheet's first column. A click picks the file,
 * CargarArchivo checks the path and then the sheet name, reads the sheet through
 * ConexionExcel.mLeerHoja and binds the result.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Conciliacion
{
    /// <summary>
    /// WesternUnion: the provider's Excel sheet (loaded as FrmConcRecNic loads its sheet) against
    /// the payments registered with tipo_servicio '03', matched on the MTCN, the sheet's first column.
    /// </summary>
    public class FrmConcWU : FrmConciliacion
    {
        private TextBox txtNombHoja = new TextBox();
        /// <summary>
        /// Emptied only after a read that succeeds; after a failed read the path is kept.
        /// </summary>
        private string ruta = "";

        public FrmConcWU() : base("03", "Conciliación WesternUnion", "MTCN", "FALTA EN")
        {
            Label label3 = new Label { AutoSize = true, Location = new Point(205, 14), Text = "Nombre de la hoja :" };
            txtNombHoja.Location = new Point(310, 11);
            txtNombHoja.Name = "txtNombHoja";
            txtNombHoja.Size = new Size(143, 20);
            groupBox1.Controls.Add(txtNombHoja);
            groupBox1.Controls.Add(label3);
            oFDArch.Filter = "Excel|*.xls;*.xlsx";
        }

        protected override void btnCArch_Click(object sender, EventArgs e)
        {
            // If the dialog is cancelled, ruta keeps its value: empty after a successful load, so
            // the file prompt appears, or still set after a failed read, so the same file is read
            // again with the current sheet name.
            if (oFDArch.ShowDialog() == DialogResult.OK)
                ruta = oFDArch.FileName;
            CargarArchivo();
        }

        private void CargarArchivo()
        {
            if (ruta == "")
                MessageBox.Show("Seleccione un archivo excel a importar");
            else if (txtNombHoja.Text == "")
                MessageBox.Show("Digite el nombre de la hoja del archivo de excel");
            else
            {
                DataTable hoja;
                try
                {
                    // mLeerHoja wraps the name itself, so "[Hoja1]" becomes "Hoja1" and is queried
                    // as [Hoja1$].
                    hoja = ConexionExcel.mLeerHoja(ruta, txtNombHoja.Text.Replace("[", "").Replace("]", ""));
                }
                catch (Exception err)
                {
                    MessageBox.Show("Error: " + err.Message);
                    return;
                }
                // A sheet with no data rows leaves the grid as it was, yet still reports "Datos
                // cargados".
                if (hoja.Rows.Count > 0)
                {
                    dGVProv.DataSource = hoja;
                    // Hides the blank new-row line, so Comparar meets only sheet rows.
                    dGVProv.AllowUserToAddRows = false;
                }
                ruta = string.Empty;
                MessageBox.Show("Datos cargados");
            }
        }
    }
}
