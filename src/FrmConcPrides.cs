/*
 * Reconciles a provider CSV file against the transactions stored in an Oracle table. Loading the
 * file fills dGVProv, querying a date range fills dGVTrasReg, and the differences button compares
 * the two grids in both directions and lists each unmatched identifier in dGVFaltante. The
 * comparison reads whatever both grids currently hold, so the file and the query must both be
 * loaded first for the result to mean anything.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Data.OracleClient;

namespace Conciliacion
{
    public partial class FrmConcPrides : Form
    {
        /// <summary>
        /// Read while the form is constructed; if the "CONSOLIDADO" entry is absent from the
        /// configuration, the indexer returns null and construction fails.
        /// </summary>
        string conexion = System.Configuration.ConfigurationManager.ConnectionStrings["CONSOLIDADO"].ConnectionString;
        private DataGridViewTextBoxColumn Falta;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn IDPrides;
        private DataGridViewTextBoxColumn Monto;
        private DataGridViewTextBoxColumn IDPROVEEDOR;
        private DataGridViewTextBoxColumn TELEFONO;
        private DataGridViewTextBoxColumn COMISION;
        private DataGridViewTextBoxColumn ESTADO;
        private DataGridViewTextBoxColumn IDPRODUCTO;
        private DataGridViewTextBoxColumn NOMBREPRODUCTO;
        private DataGridViewTextBoxColumn IDCOMERCIO;
        private DataGridViewTextBoxColumn IDLOCAL;
        private Button btnDiferencias;
        private GroupBox groupBox3;
        private DataGridView dGVFaltante;
        private GroupBox groupBox2;
        private Button btnTransReg;
        private Label label2;
        private DateTimePicker dTPHst;
        private Label label1;
        private DateTimePicker dTPDia;
        private DataGridView dGVTrasReg;
        private GroupBox groupBox1;
        private Button btnCArch;
        private OpenFileDialog oFDArch;
        private DataGridView dGVProv;
        private DataGridViewTextBoxColumn Fecha;
        private IContainer components = null;

        public FrmConcPrides()
        {
            InitializeComponent();
            
        }

        private void btnCArch_Click(object sender, EventArgs e)
        {
            // Cleared before the dialog opens, so repeated loads do not pile up rows, and
            // cancelling the dialog leaves the grid empty.
            dGVProv.Rows.Clear();
            Archivos();           
        }

        #region "Archivos"
        private void Archivos()
        {
            if (oFDArch.ShowDialog() == DialogResult.OK)
            {
                // The whole file is read into memory and the reader is closed before any row is
                // parsed.
                StreamReader sr = new StreamReader(oFDArch.FileName);
                String line = "";
                ArrayList arrText = new ArrayList();

                while (line != null)
                {
                    line = sr.ReadLine();
                    if (line != null)
                        arrText.Add(line);

                }
                sr.Close();

                foreach (string DatosArcPrides in arrText)
                {
                    // Fields go into the grid columns in order, so the second field lands in
                    // IDPRIDES, which the differences step matches on. A line needs at least six
                    // fields (five semicolons) to be kept; blank or shorter lines are skipped.
                    String[] TxtArch = DatosArcPrides.Split(';');

                    if (TxtArch.Length > 5)
                    {
                        dGVProv.Rows.Add(TxtArch);
                    }
                }
            }
        }
        #endregion

        #region "Transacciones Registradas"
        private void btnTransReg_Click(object sender, EventArgs e)
        {
            try
            {
                // The button stays disabled while the query runs; the finally block restores it
                // even when the query fails.
                btnTransReg.Text  ="Espere";
                btnTransReg.Enabled = false;
                
                OracleConnection conn = new OracleConnection(conexion);
                //Cargar DGV Trasacciones Registradas
                string SQLTrasReg = "SELECT ESQUEMA,TIPO_SERVICIO,DECODE(OPERADOR,'01','ICE','02','FULL MOVIL','03','TUYO MOVIL','04','CLA','05','MOV',OPERADOR)" +
                    "AS OPERADOR, DECODE (PROVEEDOR,'01','ALO PREPAGO','02','PUNTOS NARANAJA','03','QCARGA','04','PAGOOL','05','PRIDES',PROVEEDOR) AS PROVEEDOR, MONTO," +
                    "FECHA,NUM_SERVICIO,TRANS_PROVEEDOR FROM BRATETO_CONSOLIDADO.CON_PAGUE_SERVICIOS ";
                SQLTrasReg += "WHERE TIPO_SERVICIO = '01' AND PROVEEDOR = '05' AND FECHA BETWEEN :desde AND :hasta ORDER BY OPERADOR ASC";

                OracleCommand cmdTrasReg = new OracleCommand(SQLTrasReg, conn);
                cmdTrasReg.Parameters.Add("desde", OracleType.DateTime).Value = dTPDia.Value.Date;
                // Moves the upper bound to the last second of the chosen day. For example,
                // choosing the 5th for both pickers covers 00:00:00 to 23:59:59 on the 5th.
                cmdTrasReg.Parameters.Add("hasta", OracleType.DateTime).Value = dTPHst.Value.Date.AddDays(1).AddSeconds(-1);

                OracleDataAdapter adpc = new OracleDataAdapter(cmdTrasReg);
                DataSet dsc = new DataSet();
                // Fill opens and closes the connection itself.
                adpc.Fill(dsc);
                dGVTrasReg.DataSource = dsc.Tables[0];
                dGVTrasReg.Refresh();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Error: " + Ex.Message);
            }
            finally
            {
                btnTransReg.Enabled = true;
                btnTransReg.Text = "Trans. Registradas";
            }
        }
        #endregion

        #region "Diferencias"
        private void btnDiferencias_Click(object sender, EventArgs e)
        {
            dGVFaltante.Rows.Clear();

            //Transacciones del Archivo vs Registradas
            foreach (DataGridViewRow AE in dGVProv.Rows)
            {
                // Rows whose first cell is empty are skipped on both sides.
                if (AE.Cells[0].Value != null)
                {
                    Boolean Salir = false;

                    foreach (DataGridViewRow EP in dGVTrasReg.Rows)
                    {
                        if (EP.Cells[0].Value != null)
                        {
                            // Leading zeros are stripped only from the file identifier, so
                            // "000123" in the file matches "123" in the database.
                            string ComNCArc = AE.Cells[1].Value.ToString().TrimStart('0');
                            string ComNCInt = EP.Cells[7].Value.ToString();

                            if (ComNCArc == ComNCInt)
                            {
                                Salir = true;
                                break;
                            }
                        }

                    }

                    // A file row with no matching registered transaction is reported as missing
                    // internally.
                    if (Salir == false)
                    {
                        string[] rowFaltante = {AE.Cells[1].Value.ToString(),"Interno"};
                        dGVFaltante.Rows.Add(rowFaltante);
                    }
                }
            }

            //Transacciones Registradas vs Archivo
            foreach (DataGridViewRow EP in dGVTrasReg.Rows)
            {
                if (EP.Cells[0].Value != null)
                {
                    Boolean Salir = false;

                    foreach (DataGridViewRow AE in dGVProv.Rows)
                    {
                        if (AE.Cells[0].Value != null)
                        {
                            string ComNCInt = EP.Cells[7].Value.ToString();
                            string ComNCArc = AE.Cells[1].Value.ToString().TrimStart('0');

                            if (ComNCInt == ComNCArc)
                            {
                                Salir = true;
                                break;
                            }
                        }

                    }

                    if (Salir == false)
                    {
                        // Reported with the database identifier as missing from the file.
                        string[] rowFaltante = { EP.Cells[7].Value.ToString(), "Archivo" };
                       dGVFaltante.Rows.Add(rowFaltante);
                    }
                }
            }
        }
        #endregion
    }
}
