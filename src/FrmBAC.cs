using System;
using System.Linq;
using System.Windows.Forms;
using Conciliacion.BAC;

namespace Conciliacion
{
    /// <summary>
    /// BAC: the bank's Excel report (sheet Hoja1, read as FrmZunify reads its file) against the
    /// transactions registered with the screen's tipo_servicio, matched on the authorization.
    /// </summary>
    public class FrmBAC : FrmConciliacion
    {
        ConexionExcelBAC vConExcel = new ConexionExcelBAC();

        public FrmBAC() : this("05", "Conciliación BAC Pago Tarjetas")
        {
        }

        protected FrmBAC(string tipoServicio, string titulo) : base(tipoServicio, titulo, "AUTORIZACION", "FECHA", "FALTA EN")
        {
            faltaInterno = "Brateto";
            Columnas(dGVProv, "Comercio", "Fecha", "Tipo servicio", "Tipo tx", "Monto", "Autorización");
            oFDArch.Filter = "Archivos de Excel (*.xls;*.xlsx;*.xlsm)|*.xls;*.xlsx;*xlsm";
            oFDArch.Title = "Seleccione el archivo de Excel";
        }

        protected override void btnCArch_Click(object sender, EventArgs e)
        {
            mBuscar();
        }

        private void mBuscar()
        {
            dGVProv.Rows.Clear();
            if (oFDArch.ShowDialog() == DialogResult.OK)
            {
                mCargarGridAExcel(oFDArch.FileName, "Hoja1");
            }
        }

        private void mCargarGridAExcel(String pArchivo, String pHoja)
        {
            try
            {
                // Rows without an authorization (titles, totals) are not transactions.
                foreach (EntidadBac fila in vConExcel.mRetornarDatosExcel(pArchivo, pHoja).Where(x => x.Autorizacion != ""))
                {
                    dGVProv.Rows.Add(fila.Nombre_comercio, fila.Fecha_final, fila.Tipo_serv_pub, fila.Tipo_tx, fila.Monto, fila.Autorizacion);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error, verificar el archivo o el nombre de la hoja" + ex.Message);
            }
        }

        protected override string ClaveArchivo(DataGridViewRow fila)
        {
            return fila.Cells[5].Value.ToString();
        }

        /// <summary>Both grids hold the date in their second column.</summary>
        protected override object[] Faltante(string clave, DataGridViewRow fila, string faltaEn)
        {
            return new object[] { clave, fila.Cells[1].Value.ToString(), faltaEn };
        }
    }
}
