namespace AL204
{
    partial class childMnu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpMenu = new System.Windows.Forms.TableLayoutPanel();
            this.btnAjustes = new System.Windows.Forms.Button();
            this.btnConfig = new System.Windows.Forms.Button();
            this.btnLin = new System.Windows.Forms.Button();
            this.btnCal = new System.Windows.Forms.Button();
            this.btnFugas = new System.Windows.Forms.Button();
            this.btnManuales = new System.Windows.Forms.Button();
            this.btnTemp = new System.Windows.Forms.Button();
            this.btnDatos = new System.Windows.Forms.Button();
            this.tlpMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMenu
            // 
            this.tlpMenu.BackColor = System.Drawing.Color.Red;
            this.tlpMenu.ColumnCount = 1;
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMenu.Controls.Add(this.btnAjustes, 0, 1);
            this.tlpMenu.Controls.Add(this.btnConfig, 0, 3);
            this.tlpMenu.Controls.Add(this.btnLin, 0, 5);
            this.tlpMenu.Controls.Add(this.btnCal, 0, 7);
            this.tlpMenu.Controls.Add(this.btnFugas, 0, 9);
            this.tlpMenu.Controls.Add(this.btnManuales, 0, 11);
            this.tlpMenu.Controls.Add(this.btnTemp, 0, 13);
            this.tlpMenu.Controls.Add(this.btnDatos, 0, 15);
            this.tlpMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMenu.Location = new System.Drawing.Point(0, 0);
            this.tlpMenu.Name = "tlpMenu";
            this.tlpMenu.RowCount = 17;
            this.tlpMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2.220444F));
            this.tlpMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.002F));
            this.tlpMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2.220444F));
            this.tlpMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.002F));
            this.tlpMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2.220444F));
            this.tlpMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.002F));
            this.tlpMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2.220444F));
            this.tlpMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.002F));
            this.tlpMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2.220444F));
            this.tlpMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.002F));
            this.tlpMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2.220444F));
            this.tlpMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.002F));
            this.tlpMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2.220444F));
            this.tlpMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.002F));
            this.tlpMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2.220444F));
            this.tlpMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.002F));
            this.tlpMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2.220444F));
            this.tlpMenu.Size = new System.Drawing.Size(116, 529);
            this.tlpMenu.TabIndex = 0;
            this.tlpMenu.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tlpMenu_MouseDoubleClick);
            // 
            // btnAjustes
            // 
            this.btnAjustes.AutoSize = true;
            this.btnAjustes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAjustes.BackColor = System.Drawing.Color.DarkRed;
            this.btnAjustes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAjustes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAjustes.ForeColor = System.Drawing.Color.White;
            this.btnAjustes.Location = new System.Drawing.Point(3, 14);
            this.btnAjustes.Name = "btnAjustes";
            this.btnAjustes.Size = new System.Drawing.Size(110, 46);
            this.btnAjustes.TabIndex = 17;
            this.btnAjustes.Text = "Ajustes Iniciales";
            this.btnAjustes.UseVisualStyleBackColor = false;
            this.btnAjustes.Click += new System.EventHandler(this.btnAjustes_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.AutoSize = true;
            this.btnConfig.BackColor = System.Drawing.Color.DarkRed;
            this.btnConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfig.ForeColor = System.Drawing.Color.White;
            this.btnConfig.Location = new System.Drawing.Point(3, 77);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(110, 46);
            this.btnConfig.TabIndex = 18;
            this.btnConfig.Text = "Parámetros";
            this.btnConfig.UseVisualStyleBackColor = false;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // btnLin
            // 
            this.btnLin.BackColor = System.Drawing.Color.DarkRed;
            this.btnLin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLin.ForeColor = System.Drawing.Color.White;
            this.btnLin.Location = new System.Drawing.Point(3, 140);
            this.btnLin.Name = "btnLin";
            this.btnLin.Size = new System.Drawing.Size(110, 46);
            this.btnLin.TabIndex = 19;
            this.btnLin.Text = "Linealizar";
            this.btnLin.UseVisualStyleBackColor = false;
            this.btnLin.Click += new System.EventHandler(this.btnLin_Click);
            // 
            // btnCal
            // 
            this.btnCal.BackColor = System.Drawing.Color.DarkRed;
            this.btnCal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCal.ForeColor = System.Drawing.Color.White;
            this.btnCal.Location = new System.Drawing.Point(3, 203);
            this.btnCal.Name = "btnCal";
            this.btnCal.Size = new System.Drawing.Size(110, 46);
            this.btnCal.TabIndex = 20;
            this.btnCal.Text = "Calibrar";
            this.btnCal.UseVisualStyleBackColor = false;
            this.btnCal.Click += new System.EventHandler(this.btnCal_Click);
            // 
            // btnFugas
            // 
            this.btnFugas.BackColor = System.Drawing.Color.DarkRed;
            this.btnFugas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFugas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFugas.ForeColor = System.Drawing.Color.White;
            this.btnFugas.Location = new System.Drawing.Point(3, 266);
            this.btnFugas.Name = "btnFugas";
            this.btnFugas.Size = new System.Drawing.Size(110, 46);
            this.btnFugas.TabIndex = 21;
            this.btnFugas.Text = "Chequeo de Fugas";
            this.btnFugas.UseVisualStyleBackColor = false;
            this.btnFugas.Click += new System.EventHandler(this.btnFugas_Click);
            // 
            // btnManuales
            // 
            this.btnManuales.BackColor = System.Drawing.Color.DarkRed;
            this.btnManuales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnManuales.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnManuales.ForeColor = System.Drawing.Color.White;
            this.btnManuales.Location = new System.Drawing.Point(3, 329);
            this.btnManuales.Name = "btnManuales";
            this.btnManuales.Size = new System.Drawing.Size(110, 46);
            this.btnManuales.TabIndex = 22;
            this.btnManuales.Text = "Funciones manuales";
            this.btnManuales.UseVisualStyleBackColor = false;
            this.btnManuales.Click += new System.EventHandler(this.btnManuales_Click);
            // 
            // btnTemp
            // 
            this.btnTemp.BackColor = System.Drawing.Color.DarkRed;
            this.btnTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTemp.ForeColor = System.Drawing.Color.White;
            this.btnTemp.Location = new System.Drawing.Point(3, 392);
            this.btnTemp.Name = "btnTemp";
            this.btnTemp.Size = new System.Drawing.Size(110, 46);
            this.btnTemp.TabIndex = 23;
            this.btnTemp.Text = "Temperaturas";
            this.btnTemp.UseVisualStyleBackColor = false;
            this.btnTemp.Click += new System.EventHandler(this.btnTemp_Click);
            // 
            // btnDatos
            // 
            this.btnDatos.BackColor = System.Drawing.Color.DarkRed;
            this.btnDatos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDatos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDatos.ForeColor = System.Drawing.Color.White;
            this.btnDatos.Location = new System.Drawing.Point(3, 455);
            this.btnDatos.Name = "btnDatos";
            this.btnDatos.Size = new System.Drawing.Size(110, 46);
            this.btnDatos.TabIndex = 24;
            this.btnDatos.Text = "Base deDatos";
            this.btnDatos.UseVisualStyleBackColor = false;
            this.btnDatos.Click += new System.EventHandler(this.btnDatos_Click);
            // 
            // childMnu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(116, 529);
            this.ControlBox = false;
            this.Controls.Add(this.tlpMenu);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "childMnu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.childMnu_Load);
            this.tlpMenu.ResumeLayout(false);
            this.tlpMenu.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMenu;
        private System.Windows.Forms.Button btnAjustes;
        private System.Windows.Forms.Button btnConfig;
        private System.Windows.Forms.Button btnLin;
        private System.Windows.Forms.Button btnCal;
        private System.Windows.Forms.Button btnFugas;
        private System.Windows.Forms.Button btnManuales;
        private System.Windows.Forms.Button btnTemp;
        private System.Windows.Forms.Button btnDatos;
    }
}
