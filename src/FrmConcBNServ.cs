using System;
using System.IO;
using System.Windows.Forms;

namespace Conciliacion
{
    /// <summary>
    /// BNServicios: the provider's CSV (';', read as FrmConcPrides reads its file) against the
    /// payments registered with tipo_servicio '02', matched on the receipt (COMPROBANTE).
    /// </summary>
    public class FrmConcBNServ : FrmConciliacion
    {
        public FrmConcBNServ() : base("02", "Conciliación BNServicios", "COMPROBANTE", "FALTA EN")
        {
            Columnas(dGVProv, "FECHA", "COMPROBANTE", "CONVENIO", "NUM_SERVICIO", "MONTO", "ESTADO");
            oFDArch.Filter = "CSV|*.csv;";
        }

        protected override void btnCArch_Click(object sender, EventArgs e)
        {
            dGVProv.Rows.Clear();
            if (oFDArch.ShowDialog() == DialogResult.OK)
            {
                foreach (string linea in File.ReadAllLines(oFDArch.FileName))
                {
                    String[] campos = linea.Split(';');
                    // As in FrmConcPrides, only lines with more than five fields become rows.
                    if (campos.Length > 5)
                        dGVProv.Rows.Add(campos);
                }
            }
        }

        /// <summary>TRANS_PROVEEDOR holds the receipt without its leading zeros.</summary>
        protected override string ClaveArchivo(DataGridViewRow fila)
        {
            return fila.Cells[1].Value.ToString().TrimStart('0');
        }
    }
}
