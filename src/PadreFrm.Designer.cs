namespace AL204
{
    partial class PadreFrm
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
            this.SuspendLayout();
            // 
            // PadreFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(862, 520);
            this.IsMdiContainer = true;
            this.Name = "PadreFrm";
            this.Text = "Formulario de monitorización de los controladores";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PadreFrm_Load);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PadreFrm_MouseDoubleClick);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PadreFrm_FormClosed);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PadreFrm_MouseMove);
            this.ResumeLayout(false);
        }
    }
}
