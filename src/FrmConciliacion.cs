/*
 * Runs a reconciliation in three steps the user triggers. A subclass's btnCArch_Click override
 * fills dGVProv from the provider's file, btnTransReg_Click fills dGVTrasReg from the database for
 * the chosen day range, and btnDiferencias_Click compares whatever the two grids hold at that
 * moment. Subclasses supply the tipo_servicio, the title and the headers of the differences grid.
 * They may override ClaveArchivo and Faltante to choose the file cell that holds the key and the
 * values of each difference row. Clicking Diferencias before one side is loaded lists every row of
 * the other side as missing.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Drawing;
using System.Windows.Forms;

namespace Conciliacion
{
    /// <summary>
    /// The screen shared by FrmConcBNServ, FrmConcWU and FrmBAC, laid out as FrmConcPrides: the
    /// provider's file, the transactions registered for one tipo_servicio in CON_PAGUE_SERVICIOS,
    /// and the differences between them, matched on the file's key against TRANS_PROVEEDOR.
    /// </summary>
    public class FrmConciliacion : Form
    {
        /// <summary>
        /// Read when the form is built; without a CONSOLIDADO entry the indexer gives null and
        /// construction fails with a NullReferenceException.
        /// </summary>
        private string conexion = System.Configuration.ConfigurationManager.ConnectionStrings["CONSOLIDADO"].ConnectionString;
        private readonly string tipoServicio;
        /// <summary>What Diferencias writes for a file row missing from the database.</summary>
        protected string faltaInterno = "Interno";

        protected GroupBox groupBox1;
        protected DataGridView dGVProv;
        protected OpenFileDialog oFDArch;
        private Button btnCArch;
        private GroupBox groupBox2;
        private DataGridView dGVTrasReg;
        private Label label1;
        private DateTimePicker dTPDia;
        private Label label2;
        private DateTimePicker dTPHst;
        private Button btnTransReg;
        private GroupBox groupBox3;
        private DataGridView dGVFaltante;
        private Button btnDiferencias;

        /// <summary>
        /// Faltante must return one value per header given here: the default returns two, matching
        /// "MTCN", "FALTA EN", while FrmBAC passes three headers and returns three values.
        /// </summary>
        protected FrmConciliacion(string tipoServicio, string titulo, params string[] columnasFaltante)
        {
            this.tipoServicio = tipoServicio;
            InitializeComponent();
            this.Text = titulo;
            Columnas(dGVFaltante, columnasFaltante);
            dGVFaltante.Columns[0].Width = 150;
        }

        /// <summary>Adds one read-only text column per header.</summary>
        protected static void Columnas(DataGridView grid, params string[] encabezados)
        {
            foreach (string encabezado in encabezados)
                grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = encabezado, Name = encabezado, ReadOnly = true });
        }

        /// <summary>
        /// Empty here; each subclass overrides it to fill dGVProv, and InitializeComponent wires
        /// the button to this virtual method.
        /// </summary>
        protected virtual void btnCArch_Click(object sender, EventArgs e)
        {
        }

        private void btnTransReg_Click(object sender, EventArgs e)
        {
            try
            {
                btnTransReg.Text = "Espere";
                // Disabled so that a second query cannot start while this one runs; the finally
                // block restores it even when the query fails.
                btnTransReg.Enabled = false;

                // Left closed: OracleDataAdapter.Fill opens it for the query and closes it
                // afterwards.
                OracleConnection conn = new OracleConnection(conexion);
                // TRANS_PROVEEDOR stays the fifth column: Diferencias reads it at index 4.
                string SQLTrasReg = "SELECT ESQUEMA, FECHA, NUM_SERVICIO, MONTO, TRANS_PROVEEDOR FROM BRATETO_CONSOLIDADO.CON_PAGUE_SERVICIOS " +
                    "WHERE TIPO_SERVICIO = :tipo AND FECHA BETWEEN :desde AND :hasta ORDER BY FECHA";
                OracleCommand cmdTrasReg = new OracleCommand(SQLTrasReg, conn);
                cmdTrasReg.Parameters.AddWithValue("tipo", tipoServicio);
                cmdTrasReg.Parameters.Add("desde", OracleType.DateTime).Value = dTPDia.Value.Date;
                // Covers the whole last day: Desde 10/03 and Hasta 11/03 query from 10/03 00:00:00
                // to 11/03 23:59:59.
                cmdTrasReg.Parameters.Add("hasta", OracleType.DateTime).Value = dTPHst.Value.Date.AddDays(1).AddSeconds(-1);

                DataSet dsc = new DataSet();
                new OracleDataAdapter(cmdTrasReg).Fill(dsc);
                // Each query replaces the table, so its columns come from the SELECT list in that
                // order.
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

        /// <summary>The file row's key, compared with TRANS_PROVEEDOR.</summary>
        protected virtual string ClaveArchivo(DataGridViewRow fila)
        {
            return fila.Cells[0].Value.ToString();
        }

        /// <summary>The row Diferencias lists for a key found on one side only.</summary>
        protected virtual object[] Faltante(string clave, DataGridViewRow fila, string faltaEn)
        {
            return new object[] { clave, faltaEn };
        }

        private void btnDiferencias_Click(object sender, EventArgs e)
        {
            // Cleared first so that repeated clicks do not pile up rows.
            dGVFaltante.Rows.Clear();
            // The first pass lists file rows absent from the database under faltaInterno, and the
            // second lists database rows absent from the file under "Archivo"; a key present on
            // both sides appears in neither pass.
            Comparar(dGVProv, ClaveArchivo, dGVTrasReg, ClaveInterna, faltaInterno);
            Comparar(dGVTrasReg, ClaveInterna, dGVProv, ClaveArchivo, "Archivo");
        }

        private static string ClaveInterna(DataGridViewRow fila)
        {
            return fila.Cells[4].Value.ToString();
        }

        /// <summary>
        /// Lists each row of one grid whose key no row of the other grid holds. Rows with an empty
        /// first cell, such as the grid's blank new-row line, are skipped on both sides.
        /// </summary>
        private void Comparar(DataGridView origen, Func<DataGridViewRow, string> claveOrigen,
            DataGridView otro, Func<DataGridViewRow, string> claveOtro, string faltaEn)
        {
            foreach (DataGridViewRow fila in origen.Rows)
            {
                if (fila.Cells[0].Value == null)
                    continue;
                // Keys come from the subclass's ClaveArchivo, so any trimming it does, such as the
                // leading zeros FrmConcBNServ removes, applies before the comparison.
                string clave = claveOrigen(fila);
                bool encontrado = false;
                foreach (DataGridViewRow otra in otro.Rows)
                {
                    // Keys must match as exact strings: "000502" and "502" differ unless
                    // ClaveArchivo trims them. Each row scans the whole other grid, so the cost
                    // grows with the product of the two row counts.
                    if (otra.Cells[0].Value != null && claveOtro(otra) == clave)
                    {
                        encontrado = true;
                        break;
                    }
                }
                // Each unmatched row is listed, so a key repeated in the origin grid appears once
                // per occurrence.
                if (!encontrado)
                    dGVFaltante.Rows.Add(Faltante(clave, fila, faltaEn));
            }
        }

        /// <summary>
        /// Lays out the file, database and differences group boxes and wires the three buttons to
        /// their handlers; all three grids are read-only.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            dGVProv = new DataGridView();
            btnCArch = new Button();
            oFDArch = new OpenFileDialog();
            groupBox2 = new GroupBox();
            btnTransReg = new Button();
            label2 = new Label();
            dTPHst = new DateTimePicker();
            label1 = new Label();
            dTPDia = new DateTimePicker();
            dGVTrasReg = new DataGridView();
            groupBox3 = new GroupBox();
            btnDiferencias = new Button();
            dGVFaltante = new DataGridView();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(dGVProv);
            groupBox1.Controls.Add(btnCArch);
            groupBox1.Location = new Point(8, 9);
            groupBox1.Size = new Size(659, 294);
            groupBox1.Text = "Archivo Conciliación";
            // 
            // dGVProv
            // 
            dGVProv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dGVProv.Location = new Point(11, 34);
            dGVProv.Name = "dGVProv";
            dGVProv.ReadOnly = true;
            dGVProv.Size = new Size(628, 200);
            // 
            // btnCArch
            // 
            btnCArch.Image = Conciliacion.Properties.Resources.ok1;
            btnCArch.ImageAlign = ContentAlignment.MiddleLeft;
            btnCArch.Location = new Point(513, 240);
            btnCArch.Name = "btnCArch";
            btnCArch.Size = new Size(126, 34);
            btnCArch.Text = "Cargar Archivo";
            btnCArch.TextAlign = ContentAlignment.MiddleRight;
            btnCArch.UseVisualStyleBackColor = true;
            btnCArch.Click += new EventHandler(btnCArch_Click);
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(btnTransReg);
            groupBox2.Controls.Add(label2);
            groupBox2.Controls.Add(dTPHst);
            groupBox2.Controls.Add(label1);
            groupBox2.Controls.Add(dTPDia);
            groupBox2.Controls.Add(dGVTrasReg);
            groupBox2.Location = new Point(8, 312);
            groupBox2.Size = new Size(659, 307);
            groupBox2.Text = "Transacciones Internas";
            // 
            // btnTransReg
            // 
            btnTransReg.Image = Conciliacion.Properties.Resources.ok_az;
            btnTransReg.ImageAlign = ContentAlignment.MiddleLeft;
            btnTransReg.Location = new Point(513, 263);
            btnTransReg.Name = "btnTransReg";
            btnTransReg.Size = new Size(126, 34);
            btnTransReg.Text = "Trans. Registradas";
            btnTransReg.TextAlign = ContentAlignment.MiddleRight;
            btnTransReg.UseVisualStyleBackColor = true;
            btnTransReg.Click += new EventHandler(btnTransReg_Click);
            // 
            // label2, dTPHst, label1, dTPDia
            // 
            label2.AutoSize = true;
            label2.Location = new Point(341, 25);
            label2.Text = "Hasta :";
            dTPHst.Format = DateTimePickerFormat.Short;
            dTPHst.Location = new Point(404, 21);
            dTPHst.Name = "dTPHst";
            dTPHst.Size = new Size(97, 20);
            label1.AutoSize = true;
            label1.Location = new Point(157, 25);
            label1.Text = "Desde :";
            dTPDia.Format = DateTimePickerFormat.Short;
            dTPDia.Location = new Point(220, 21);
            dTPDia.Name = "dTPDia";
            dTPDia.Size = new Size(97, 20);
            // 
            // dGVTrasReg
            // 
            dGVTrasReg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dGVTrasReg.Location = new Point(11, 52);
            dGVTrasReg.Name = "dGVTrasReg";
            dGVTrasReg.ReadOnly = true;
            dGVTrasReg.Size = new Size(628, 200);
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(btnDiferencias);
            groupBox3.Controls.Add(dGVFaltante);
            groupBox3.Location = new Point(689, 10);
            groupBox3.Size = new Size(367, 612);
            groupBox3.Text = "Diferencias";
            // 
            // btnDiferencias
            // 
            btnDiferencias.Image = Conciliacion.Properties.Resources.Cycle;
            btnDiferencias.ImageAlign = ContentAlignment.MiddleLeft;
            btnDiferencias.Location = new Point(219, 565);
            btnDiferencias.Name = "btnDiferencias";
            btnDiferencias.Size = new Size(126, 34);
            btnDiferencias.Text = "Diferencias";
            btnDiferencias.UseVisualStyleBackColor = true;
            btnDiferencias.Click += new EventHandler(btnDiferencias_Click);
            // 
            // dGVFaltante
            // 
            dGVFaltante.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dGVFaltante.Location = new Point(21, 19);
            dGVFaltante.Name = "dGVFaltante";
            dGVFaltante.ReadOnly = true;
            dGVFaltante.Size = new Size(324, 538);
            // 
            // FrmConciliacion
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1065, 631);
            this.Controls.Add(groupBox3);
            this.Controls.Add(groupBox2);
            this.Controls.Add(groupBox1);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
