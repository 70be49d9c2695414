namespace Conciliacion
{
    partial class FrmMenu
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMenu));
            this.label1 = new System.Windows.Forms.Label();
            this.btnTarjBAC = new System.Windows.Forms.Button();
            this.btnPrides = new System.Windows.Forms.Button();
            this.btnWesternUnion = new System.Windows.Forms.Button();
            this.btnRecNic = new System.Windows.Forms.Button();
            this.btnConcil = new System.Windows.Forms.Button();
            this.btnDeposito = new System.Windows.Forms.Button();
            this.btnRetiros = new System.Windows.Forms.Button();
            this.btnZunify = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Green;
            this.label1.Location = new System.Drawing.Point(237, 553);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "3.0";
            // 
            // btnTarjBAC
            // 
            this.btnTarjBAC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTarjBAC.Image = global::Conciliacion.Properties.Resources.bac;
            this.btnTarjBAC.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTarjBAC.Location = new System.Drawing.Point(31, 293);
            this.btnTarjBAC.Name = "btnTarjBAC";
            this.btnTarjBAC.Size = new System.Drawing.Size(196, 49);
            this.btnTarjBAC.TabIndex = 11;
            this.btnTarjBAC.Text = "                         Conciliación BAC Pago Tarjetas";
            this.btnTarjBAC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTarjBAC.UseVisualStyleBackColor = true;
            this.btnTarjBAC.Click += new System.EventHandler(this.btnTarjBAC_Click);
            // 
            // btnPrides
            // 
            this.btnPrides.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrides.Image = global::Conciliacion.Properties.Resources.Kolbi;
            this.btnPrides.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrides.Location = new System.Drawing.Point(31, 158);
            this.btnPrides.Name = "btnPrides";
            this.btnPrides.Size = new System.Drawing.Size(196, 49);
            this.btnPrides.TabIndex = 10;
            this.btnPrides.Text = "Prides";
            this.btnPrides.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrides.UseVisualStyleBackColor = true;
            this.btnPrides.Click += new System.EventHandler(this.btnPrides_Click);
            // 
            // btnWesternUnion
            // 
            this.btnWesternUnion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWesternUnion.Image = global::Conciliacion.Properties.Resources.wu_2;
            this.btnWesternUnion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWesternUnion.Location = new System.Drawing.Point(31, 225);
            this.btnWesternUnion.Name = "btnWesternUnion";
            this.btnWesternUnion.Size = new System.Drawing.Size(196, 49);
            this.btnWesternUnion.TabIndex = 9;
            this.btnWesternUnion.Text = "                         Conciliación WesternUnion";
            this.btnWesternUnion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnWesternUnion.UseVisualStyleBackColor = true;
            this.btnWesternUnion.Click += new System.EventHandler(this.btnWesternUnion_Click);
            // 
            // btnRecNic
            // 
            this.btnRecNic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRecNic.Image = global::Conciliacion.Properties.Resources.NicClaro;
            this.btnRecNic.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRecNic.Location = new System.Drawing.Point(31, 91);
            this.btnRecNic.Name = "btnRecNic";
            this.btnRecNic.Size = new System.Drawing.Size(196, 49);
            this.btnRecNic.TabIndex = 8;
            this.btnRecNic.Text = "Conciliación Recargas Nicaragüa";
            this.btnRecNic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRecNic.UseVisualStyleBackColor = true;
            this.btnRecNic.Click += new System.EventHandler(this.btnRecNic_Click);
            // 
            // btnConcil
            // 
            this.btnConcil.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConcil.Image = global::Conciliacion.Properties.Resources.agua;
            this.btnConcil.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConcil.Location = new System.Drawing.Point(31, 23);
            this.btnConcil.Name = "btnConcil";
            this.btnConcil.Size = new System.Drawing.Size(196, 49);
            this.btnConcil.TabIndex = 6;
            this.btnConcil.Text = "Conciliación BNServicios";
            this.btnConcil.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConcil.UseVisualStyleBackColor = true;
            this.btnConcil.Click += new System.EventHandler(this.btnConcil_Click);
            // 
            // btnDeposito
            // 
            this.btnDeposito.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeposito.Image = global::Conciliacion.Properties.Resources.bac;
            this.btnDeposito.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeposito.Location = new System.Drawing.Point(31, 359);
            this.btnDeposito.Name = "btnDeposito";
            this.btnDeposito.Size = new System.Drawing.Size(196, 49);
            this.btnDeposito.TabIndex = 12;
            this.btnDeposito.Text = "                         Conciliación RapiBAC depositos";
            this.btnDeposito.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeposito.UseVisualStyleBackColor = true;
            this.btnDeposito.Click += new System.EventHandler(this.btnDeposito_Click);
            // 
            // btnRetiros
            // 
            this.btnRetiros.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRetiros.Image = global::Conciliacion.Properties.Resources.bac;
            this.btnRetiros.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRetiros.Location = new System.Drawing.Point(31, 428);
            this.btnRetiros.Name = "btnRetiros";
            this.btnRetiros.Size = new System.Drawing.Size(196, 49);
            this.btnRetiros.TabIndex = 13;
            this.btnRetiros.Text = "                         Conciliación RapiBAC Retiros";
            this.btnRetiros.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRetiros.UseVisualStyleBackColor = true;
            this.btnRetiros.Click += new System.EventHandler(this.btnRetiros_Click);
            // 
            // btnZunify
            // 
            this.btnZunify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnZunify.Image = global::Conciliacion.Properties.Resources.zuni;
            this.btnZunify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnZunify.Location = new System.Drawing.Point(31, 501);
            this.btnZunify.Name = "btnZunify";
            this.btnZunify.Size = new System.Drawing.Size(196, 49);
            this.btnZunify.TabIndex = 14;
            this.btnZunify.Text = "                         Conciliación Zunify";
            this.btnZunify.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZunify.UseVisualStyleBackColor = true;
            this.btnZunify.Click += new System.EventHandler(this.btnZunify_Click);
            // 
            // FrmMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(271, 575);
            this.Controls.Add(this.btnZunify);
            this.Controls.Add(this.btnRetiros);
            this.Controls.Add(this.btnDeposito);
            this.Controls.Add(this.btnTarjBAC);
            this.Controls.Add(this.btnPrides);
            this.Controls.Add(this.btnWesternUnion);
            this.Controls.Add(this.btnRecNic);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnConcil);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Menú";
            this.Load += new System.EventHandler(this.FrmMenu_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnWesternUnion;
        private System.Windows.Forms.Button btnRecNic;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnConcil;
        private System.Windows.Forms.Button btnPrides;
        private System.Windows.Forms.Button btnTarjBAC;
        private System.Windows.Forms.Button btnDeposito;
        private System.Windows.Forms.Button btnRetiros;
        private System.Windows.Forms.Button btnZunify;
    }
}
