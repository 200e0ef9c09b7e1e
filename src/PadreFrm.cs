/*
 * Hosts one Presion child in an MDI container and keeps it filling the parent from the top-left
 * corner. Load creates and shows it; mouse moves and double-clicks over the parent call FrmResize
 * to re-fit it, and a static flag records whether the parent is open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using System.Data.SqlClient;



using ZedGraph;
using System.Data.OleDb;

namespace AL204
{
    public partial class PadreFrm : Form
    {
        /// <summary>
        /// Static, so other code can read it without a reference to the form; it is false only
        /// between Load and FormClosed.
        /// </summary>
        public static bool cerrada = true;
        Presion opresion;
        
        public PadreFrm()
        {
            InitializeComponent();        
        }

        private void PadreFrm_Load(object sender, EventArgs e)
        {
            cerrada = false;

            opresion = new Presion();
            opresion.StartPosition = FormStartPosition.Manual;
            opresion.Location = new Point(0, 0);
            // Uses the parent's outer Width and Height less 10 pixels, read afresh at each call.
            opresion.Size = new Size(this.Width - 10, this.Height - 10);
            opresion.MdiParent = this;
            opresion.Show();
        }
        /// <summary>
        /// Relies on opresion having been created in Load; once the user has closed it, it stays closed.
        /// </summary>
        private void FrmResize()
        {
            if (opresion.IsDisposed) return;
            opresion.StartPosition = FormStartPosition.Manual;
            opresion.Location = new Point(0, 0);
            opresion.Size = new Size(this.Width - 10, this.Height - 10);
            opresion.Show();

        }
        private void PadreFrm_MouseMove(object sender, MouseEventArgs e)
        {
            FrmResize();
        }

        private void PadreFrm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            FrmResize();
        }

        private void PadreFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            cerrada = true;
        }
    }
}
