namespace Conciliacion
{
    partial class FrmConcPrides
    {
        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConcPrides));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnDiferencias = new System.Windows.Forms.Button();
            this.dGVFaltante = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Falta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnTransReg = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.dTPHst = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dTPDia = new System.Windows.Forms.DateTimePicker();
            this.dGVTrasReg = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCArch = new System.Windows.Forms.Button();
            this.oFDArch = new System.Windows.Forms.OpenFileDialog();
            this.dGVProv = new System.Windows.Forms.DataGridView();
            this.Fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IDPrides = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Monto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IDPROVEEDOR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TELEFONO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COMISION = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ESTADO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IDPRODUCTO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NOMBREPRODUCTO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IDCOMERCIO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IDLOCAL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVFaltante)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVTrasReg)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVProv)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnDiferencias);
            this.groupBox3.Controls.Add(this.dGVFaltante);
            this.groupBox3.Location = new System.Drawing.Point(689, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(367, 612);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Diferencias";
            // 
            // btnDiferencias
            // 
            this.btnDiferencias.Image = global::Conciliacion.Properties.Resources.Cycle;
            this.btnDiferencias.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDiferencias.Location = new System.Drawing.Point(219, 565);
            this.btnDiferencias.Name = "btnDiferencias";
            this.btnDiferencias.Size = new System.Drawing.Size(126, 34);
            this.btnDiferencias.TabIndex = 3;
            this.btnDiferencias.Text = "Diferencias";
            this.btnDiferencias.UseVisualStyleBackColor = true;
            this.btnDiferencias.Click += new System.EventHandler(this.btnDiferencias_Click);
            // 
            // dGVFaltante
            // 
            this.dGVFaltante.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVFaltante.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.Falta});
            this.dGVFaltante.Location = new System.Drawing.Point(21, 19);
            this.dGVFaltante.Name = "dGVFaltante";
            this.dGVFaltante.ReadOnly = true;
            this.dGVFaltante.Size = new System.Drawing.Size(324, 538);
            this.dGVFaltante.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "COMPROBANTE";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 150;
            // 
            // Falta
            // 
            this.Falta.HeaderText = "FALTA EN";
            this.Falta.Name = "Falta";
            this.Falta.ReadOnly = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnTransReg);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.dTPHst);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.dTPDia);
            this.groupBox2.Controls.Add(this.dGVTrasReg);
            this.groupBox2.Location = new System.Drawing.Point(8, 312);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(659, 307);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Transacciones Internas";
            // 
            // btnTransReg
            // 
            this.btnTransReg.Image = global::Conciliacion.Properties.Resources.ok_az;
            this.btnTransReg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTransReg.Location = new System.Drawing.Point(513, 263);
            this.btnTransReg.Name = "btnTransReg";
            this.btnTransReg.Size = new System.Drawing.Size(126, 34);
            this.btnTransReg.TabIndex = 6;
            this.btnTransReg.Text = "Trans. Registradas";
            this.btnTransReg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTransReg.UseVisualStyleBackColor = true;
            this.btnTransReg.Click += new System.EventHandler(this.btnTransReg_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(341, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Hasta :";
            // 
            // dTPHst
            // 
            this.dTPHst.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dTPHst.Location = new System.Drawing.Point(404, 21);
            this.dTPHst.Name = "dTPHst";
            this.dTPHst.Size = new System.Drawing.Size(97, 20);
            this.dTPHst.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(157, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Desde :";
            // 
            // dTPDia
            // 
            this.dTPDia.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dTPDia.Location = new System.Drawing.Point(220, 21);
            this.dTPDia.Name = "dTPDia";
            this.dTPDia.Size = new System.Drawing.Size(97, 20);
            this.dTPDia.TabIndex = 2;
            // 
            // dGVTrasReg
            // 
            this.dGVTrasReg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVTrasReg.Location = new System.Drawing.Point(11, 52);
            this.dGVTrasReg.Name = "dGVTrasReg";
            this.dGVTrasReg.ReadOnly = true;
            this.dGVTrasReg.Size = new System.Drawing.Size(628, 200);
            this.dGVTrasReg.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dGVProv);
            this.groupBox1.Controls.Add(this.btnCArch);
            this.groupBox1.Location = new System.Drawing.Point(8, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(659, 294);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Archivo Conciliación";
            // 
            // btnCArch
            // 
            this.btnCArch.Image = global::Conciliacion.Properties.Resources.ok1;
            this.btnCArch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCArch.Location = new System.Drawing.Point(513, 240);
            this.btnCArch.Name = "btnCArch";
            this.btnCArch.Size = new System.Drawing.Size(126, 34);
            this.btnCArch.TabIndex = 2;
            this.btnCArch.Text = "Cargar Archivo";
            this.btnCArch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCArch.UseVisualStyleBackColor = true;
            this.btnCArch.Click += new System.EventHandler(this.btnCArch_Click);
            // 
            // oFDArch
            // 
            this.oFDArch.Filter = "CSV|*.csv;";
            // 
            // dGVProv
            // 
            this.dGVProv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVProv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Fecha,
            this.IDPrides,
            this.Monto,
            this.IDPROVEEDOR,
            this.TELEFONO,
            this.COMISION,
            this.ESTADO,
            this.IDPRODUCTO,
            this.NOMBREPRODUCTO,
            this.IDCOMERCIO,
            this.IDLOCAL});
            this.dGVProv.Location = new System.Drawing.Point(11, 34);
            this.dGVProv.Name = "dGVProv";
            this.dGVProv.ReadOnly = true;
            this.dGVProv.Size = new System.Drawing.Size(628, 200);
            this.dGVProv.TabIndex = 3;
            // 
            // Fecha
            // 
            this.Fecha.HeaderText = "FECHA";
            this.Fecha.Name = "Fecha";
            this.Fecha.ReadOnly = true;
            this.Fecha.Width = 80;
            // 
            // IDPrides
            // 
            this.IDPrides.HeaderText = "IDPRIDES";
            this.IDPrides.Name = "IDPrides";
            this.IDPrides.ReadOnly = true;
            this.IDPrides.Width = 150;
            // 
            // Monto
            // 
            this.Monto.HeaderText = "MONTO";
            this.Monto.Name = "Monto";
            this.Monto.ReadOnly = true;
            this.Monto.Width = 150;
            // 
            // IDPROVEEDOR
            // 
            this.IDPROVEEDOR.HeaderText = "IDPROVEEDOR";
            this.IDPROVEEDOR.Name = "IDPROVEEDOR";
            this.IDPROVEEDOR.ReadOnly = true;
            this.IDPROVEEDOR.Width = 110;
            // 
            // TELEFONO
            // 
            this.TELEFONO.HeaderText = "TELEFONO";
            this.TELEFONO.Name = "TELEFONO";
            this.TELEFONO.ReadOnly = true;
            // 
            // COMISION
            // 
            this.COMISION.HeaderText = "COMISION";
            this.COMISION.Name = "COMISION";
            this.COMISION.ReadOnly = true;
            // 
            // ESTADO
            // 
            this.ESTADO.HeaderText = "ESTADO";
            this.ESTADO.Name = "ESTADO";
            this.ESTADO.ReadOnly = true;
            // 
            // IDPRODUCTO
            // 
            this.IDPRODUCTO.HeaderText = "IDPRODUCTO";
            this.IDPRODUCTO.Name = "IDPRODUCTO";
            this.IDPRODUCTO.ReadOnly = true;
            // 
            // NOMBREPRODUCTO
            // 
            this.NOMBREPRODUCTO.HeaderText = "NOMBREPRODUCTO";
            this.NOMBREPRODUCTO.Name = "NOMBREPRODUCTO";
            this.NOMBREPRODUCTO.ReadOnly = true;
            // 
            // IDCOMERCIO
            // 
            this.IDCOMERCIO.HeaderText = "IDCOMERCIO";
            this.IDCOMERCIO.Name = "IDCOMERCIO";
            this.IDCOMERCIO.ReadOnly = true;
            // 
            // IDLOCAL
            // 
            this.IDLOCAL.HeaderText = "IDLOCAL";
            this.IDLOCAL.Name = "IDLOCAL";
            this.IDLOCAL.ReadOnly = true;
            // 
            // FrmConcPrides
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1065, 631);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmConcPrides";
            this.Text = "Conciliación Prides";
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGVFaltante)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVTrasReg)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGVProv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
