/*
 * A Windows form reconciles top-up transactions from two sources. One is a named sheet of an Excel
 * workbook, loaded into dGVProv. The other is Oracle rows for a date range, shown in dGVTrasReg.
 * The Diferencias button compares column 5 of both grids in each direction and lists in
 * dGVFaltante every ID found on one side only, tagged with the side that lacks it. The grids are
 * the only state the steps share, so both must be filled before comparing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Data.OracleClient;

namespace Conciliacion
{
    public class FrmConcRecNic : Form
    {
        private GroupBox groupBox3;
        private Button btnDiferencias;
        private DataGridView dGVFaltante;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn Falta;
        private GroupBox groupBox2;
        private Label label2;
        private DateTimePicker dTPHst;
        private Button btnTransReg;
        private Label label1;
        private DateTimePicker dTPDia;
        private DataGridView dGVTrasReg;
        private GroupBox groupBox1;
        private TextBox txtNombHoja;
        private Label label3;
        private DataGridView dGVProv;
        private Button btnCArch;
        private OpenFileDialog oFDArch;

        /// <summary>
        /// Path picked in the dialog. Empty means no file is chosen. A successful load resets it,
        /// but a failed read keeps it, so cancelling the dialog afterwards reloads the same file.
        /// </summary>
        private string ruta = "";
        /// <summary>
        /// Read when the form is built. If the CONSOLIDADO entry is missing, the indexer returns
        /// null and construction throws.
        /// </summary>
        private string conexion = System.Configuration.ConfigurationManager.ConnectionStrings["CONSOLIDADO"].ConnectionString;

        private IContainer components = null;

        public FrmConcRecNic()
        {
            InitializeComponent();
        }

        private void btnTransReg_Click(object sender, EventArgs e)
        {
            try
            {

                btnTransReg.Text = "Espere";
                btnTransReg.Enabled = false;
                // Fill opens and closes this connection itself, so it is never opened explicitly.
                OracleConnection conection = new OracleConnection(conexion);
                // Zero-based column 5 is Id_Interno. That is the value btnDiferencias_Click
                // matches against the file.
                string generateQuery = "select substr(PS.Esquema,7) Tienda, to_CHAR(PS.Fecha,'DD/MM/YYYY') FECHA , PS.NUM_SERVICIO NUMERO, HM.MONTODOL Monto_Dolares, HM.NUMBERTRANS Trans_Proveedor,hm.ID Id_Interno from con_pague_servicios PS  INNER JOIN WMS_hablamas_req HM ON PS.TRANS_PROVEEDOR = HM.ID where PS.fecha BETWEEN :desde AND :hasta and tipo_servicio = '04'";
                OracleDataAdapter adapter = new OracleDataAdapter(generateQuery, conection);
                adapter.SelectCommand.Parameters.Add("desde", OracleType.DateTime).Value = dTPDia.Value.Date;
                // Moves the upper bound to the last second of the chosen day. For example, a pick
                // of 10/03 gives 10/03 23:59:59, so that whole day is included, while desde stays
                // at midnight.
                adapter.SelectCommand.Parameters.Add("hasta", OracleType.DateTime).Value = dTPHst.Value.Date.AddDays(1).AddSeconds(-1);
                DataSet ds = new DataSet();
                adapter.Fill(ds);

                dGVTrasReg.DataSource = ds.Tables[0];
                dGVTrasReg.Refresh();
            }
            catch (Exception err)
            {
                MessageBox.Show("Error: " + err.Message);
            }
            finally
            {
                // Runs after success or error, so the button is always re-enabled and relabelled.
                btnTransReg.Enabled = true;
                btnTransReg.Text = "Trans. Registradas";
            }
        }

        private void btnCArch_Click(object sender, EventArgs e)
        {
            if (oFDArch.ShowDialog() == DialogResult.OK)
                ruta = oFDArch.FileName;
            // Runs even on cancel. With no stored path it only shows the prompt.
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
                string connection = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + ruta + ";Extended Properties=Excel 12.0;";

                OleDbConnection con = new OleDbConnection(connection);
                con.Open();

                // Brackets are stripped before the name is wrapped as a worksheet reference. For
                // example, "Hoja1" becomes [Hoja1$].
                string hoja = txtNombHoja.Text.Replace("[", "").Replace("]", "");
                OleDbDataAdapter da = new OleDbDataAdapter("SELECT * FROM [" + hoja + "$]", con);
                DataSet ds = new DataSet();
                try
                {
                    da.Fill(ds);
                }
                catch (Exception err)
                {
                    MessageBox.Show("Error: " + err.Message);
                    // Returning here skips resetting ruta and the success message.
                    return;
                }
                finally
                {
                    con.Close();
                    con.Dispose();
                }

                // An empty sheet leaves the grid's previous data in place, yet "Datos cargados"
                // still appears.
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    dGVProv.DataSource = ds.Tables[0];
                    // Hides the blank new-row line at the end of the grid.
                    dGVProv.AllowUserToAddRows = false;
                }

                ruta = string.Empty;
                MessageBox.Show("Datos cargados");
            }
        }

        private void btnDiferencias_Click(object sender, EventArgs e)
        {
            // The result grid is unbound, so rows can be cleared and added directly.
            dGVFaltante.Rows.Clear();

            // Pass one. Each file row with a value in column 0 is searched for in the database
            // grid. This takes time proportional to the product of both row counts.
            foreach (DataGridViewRow row in dGVProv.Rows)
            {
                if (row.Cells[0].Value != null)
                {
                    bool encontrado = false;

                    foreach (DataGridViewRow rowHablaMas in dGVTrasReg.Rows)
                    {
                        if (rowHablaMas.Cells[1].Value != null)
                        {
                            // Leading zeros are dropped from the file ID only. For example,
                            // "000123" matches a database "123", but "000" becomes "".
                            string val = row.Cells[5].Value.ToString().TrimStart('0');
                            System.Diagnostics.Debug.WriteLine(val + "_Pos5");
                            string val2 = rowHablaMas.Cells[5].Value.ToString();
                            System.Diagnostics.Debug.WriteLine(val2 + "_Pos4");
                            if (val == val2)
                            {
                                encontrado = true;
                                break;
                            }
                        }
                    }

                    // Unmatched file IDs are listed unstripped and tagged as missing internally.
                    if (!encontrado)
                        dGVFaltante.Rows.Add(new string[] { row.Cells[5].Value.ToString(), "Interno" });
                }
            }

            // Pass two, the reverse check: database IDs are compared with zero-stripped file IDs.
            foreach (DataGridViewRow rowHablaMas in dGVTrasReg.Rows)
            {
                if (rowHablaMas.Cells[0].Value != null)
                {
                    bool encontrado = false;

                    foreach (DataGridViewRow rowProv in dGVProv.Rows)
                    {
                        if (rowProv.Cells[0].Value != null)
                        {
                            string val = rowHablaMas.Cells[5].Value.ToString();
                            string val2 = rowProv.Cells[5].Value.ToString().TrimStart('0');
                            if (val == val2)
                            {
                                encontrado = true;
                                break;
                            }
                        }
                    }
                    
                    // Database IDs absent from the file are tagged "Archivo".
                    if (!encontrado)
                        dGVFaltante.Rows.Add(new string[] { rowHablaMas.Cells[5].Value.ToString(), "Archivo" });
                }
            }

            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and positions every control and wires the three button handlers. Equal minimum
        /// and maximum sizes keep the window at a fixed size.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmConcRecNic));
            groupBox3 = new GroupBox();
            btnDiferencias = new Button();
            dGVFaltante = new DataGridView();
            dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            Falta = new DataGridViewTextBoxColumn();
            groupBox2 = new GroupBox();
            label2 = new Label();
            dTPHst = new DateTimePicker();
            btnTransReg = new Button();
            label1 = new Label();
            dTPDia = new DateTimePicker();
            dGVTrasReg = new DataGridView();
            groupBox1 = new GroupBox();
            txtNombHoja = new TextBox();
            label3 = new Label();
            dGVProv = new DataGridView();
            btnCArch = new Button();
            oFDArch = new OpenFileDialog();
            groupBox3.SuspendLayout();
            ((ISupportInitialize)dGVFaltante).BeginInit();
            groupBox2.SuspendLayout();
            ((ISupportInitialize)dGVTrasReg).BeginInit();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)dGVProv).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(btnDiferencias);
            groupBox3.Controls.Add(dGVFaltante);
            groupBox3.Location = new Point(691, 11);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(367, 612);
            groupBox3.TabIndex = 10;
            groupBox3.TabStop = false;
            groupBox3.Text = "Diferencias";
            // 
            // btnDiferencias
            // 
            btnDiferencias.Image = Conciliacion.Properties.Resources.Cycle;
            btnDiferencias.ImageAlign = ContentAlignment.MiddleLeft;
            btnDiferencias.Location = new Point(219, 567);
            btnDiferencias.Name = "btnDiferencias";
            btnDiferencias.Size = new Size(126, 34);
            btnDiferencias.TabIndex = 2;
            btnDiferencias.Text = "Diferencias";
            btnDiferencias.UseVisualStyleBackColor = true;
            btnDiferencias.Click += new EventHandler(btnDiferencias_Click);
            // 
            // dGVFaltante
            // 
            dGVFaltante.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dGVFaltante.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn5, Falta });
            dGVFaltante.Location = new Point(21, 19);
            dGVFaltante.Name = "dGVFaltante";
            dGVFaltante.ReadOnly = true;
            dGVFaltante.Size = new Size(324, 538);
            dGVFaltante.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewTextBoxColumn5.HeaderText = "TRANSACCION";
            dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            dataGridViewTextBoxColumn5.ReadOnly = true;
            dataGridViewTextBoxColumn5.Width = 150;
            // 
            // Falta
            // 
            Falta.HeaderText = "FALTA EN";
            Falta.Name = "Falta";
            Falta.ReadOnly = true;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(label2);
            groupBox2.Controls.Add(dTPHst);
            groupBox2.Controls.Add(btnTransReg);
            groupBox2.Controls.Add(label1);
            groupBox2.Controls.Add(dTPDia);
            groupBox2.Controls.Add(dGVTrasReg);
            groupBox2.Location = new Point(15, 316);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(659, 307);
            groupBox2.TabIndex = 9;
            groupBox2.TabStop = false;
            groupBox2.Text = "Transacciones Internas";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(341, 26);
            label2.Name = "label2";
            label2.Size = new Size(41, 13);
            label2.TabIndex = 5;
            label2.Text = "Hasta :";
            // 
            // dTPHst
            // 
            dTPHst.Format = DateTimePickerFormat.Short;
            dTPHst.Location = new Point(404, 22);
            dTPHst.Name = "dTPHst";
            dTPHst.Size = new Size(97, 20);
            dTPHst.TabIndex = 4;
            // 
            // btnTransReg
            // 
            btnTransReg.Image = Conciliacion.Properties.Resources.ok_az;
            btnTransReg.ImageAlign = ContentAlignment.MiddleLeft;
            btnTransReg.Location = new Point(517, 262);
            btnTransReg.Name = "btnTransReg";
            btnTransReg.Size = new Size(126, 34);
            btnTransReg.TabIndex = 0;
            btnTransReg.Text = "Trans. Registradas";
            btnTransReg.TextAlign = ContentAlignment.MiddleRight;
            btnTransReg.UseVisualStyleBackColor = true;
            btnTransReg.Click += new EventHandler(btnTransReg_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(157, 26);
            label1.Name = "label1";
            label1.Size = new Size(44, 13);
            label1.TabIndex = 3;
            label1.Text = "Desde :";
            // 
            // dTPDia
            // 
            dTPDia.Format = DateTimePickerFormat.Short;
            dTPDia.Location = new Point(220, 22);
            dTPDia.Name = "dTPDia";
            dTPDia.Size = new Size(97, 20);
            dTPDia.TabIndex = 2;
            // 
            // dGVTrasReg
            // 
            dGVTrasReg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dGVTrasReg.Location = new Point(15, 52);
            dGVTrasReg.Name = "dGVTrasReg";
            dGVTrasReg.ReadOnly = true;
            dGVTrasReg.Size = new Size(628, 200);
            dGVTrasReg.TabIndex = 1;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(txtNombHoja);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(dGVProv);
            groupBox1.Controls.Add(btnCArch);
            groupBox1.Location = new Point(15, 11);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(659, 294);
            groupBox1.TabIndex = 8;
            groupBox1.TabStop = false;
            groupBox1.Text = "Archivo Excel Proveedor";
            // 
            // txtNombHoja
            // 
            txtNombHoja.Location = new Point(310, 17);
            txtNombHoja.Name = "txtNombHoja";
            txtNombHoja.Size = new Size(143, 20);
            txtNombHoja.TabIndex = 0;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(205, 20);
            label3.Name = "label3";
            label3.Size = new Size(99, 13);
            label3.TabIndex = 4;
            label3.Text = "Nombre de la hoja :";
            // 
            // dGVProv
            // 
            dGVProv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dGVProv.Location = new Point(15, 45);
            dGVProv.Name = "dGVProv";
            dGVProv.ReadOnly = true;
            dGVProv.Size = new Size(628, 200);
            dGVProv.TabIndex = 1;
            // 
            // btnCArch
            // 
            btnCArch.Image = Conciliacion.Properties.Resources.ok1;
            btnCArch.ImageAlign = ContentAlignment.MiddleLeft;
            btnCArch.Location = new Point(517, 253);
            btnCArch.Name = "btnCArch";
            btnCArch.Size = new Size(126, 34);
            btnCArch.TabIndex = 0;
            btnCArch.Text = "Cargar Archivo";
            btnCArch.TextAlign = ContentAlignment.MiddleRight;
            btnCArch.UseVisualStyleBackColor = true;
            btnCArch.Click += new EventHandler(btnCArch_Click);
            // 
            // oFDArch
            // 
            oFDArch.Filter = "Excel|*.xls;*.xlsx";
            // 
            // FrmConcRecNic
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1073, 635);
            this.Controls.Add(groupBox3);
            this.Controls.Add(groupBox2);
            this.Controls.Add(groupBox1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximumSize = new Size(1081, 669);
            this.MinimumSize = new Size(1081, 669);
            this.Name = "FrmConcRecNic";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Conciliación Recargas Nicaragua - Claro Nicaragua";
            groupBox3.ResumeLayout(false);
            ((ISupportInitialize)dGVFaltante).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((ISupportInitialize)dGVTrasReg).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize)dGVProv).EndInit();
            this.ResumeLayout(false);
        }
    }
}
