/*
 * A narrow menu form whose buttons open the application's tool windows. Each click handler builds
 * a new window only when that window class's static cerrada flag is set, and otherwise reuses the
 * instance kept in its field before showing it. On load, the button captions follow the language
 * in classAL202.parametros and the back color comes from the shared color value. Double-clicking
 * the layout panel calls the container's Save_Ventanas_to_disk.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static AL204.classAL202;

namespace AL204
{
    public partial class childMnu : Form
    {
        /// <summary>
        /// Container passed in the constructor, used here only when the panel is double-clicked.
        /// </summary>
        private MainContainer mc;
        /// <summary>
        /// Each field holds the last window created by its button, so later clicks show that same
        /// window while its class's cerrada flag stays unset.
        /// </summary>
        private parametrosFrm parametros;
        private manualFrm manual;
        private Applfrm ajustes;
        private linFrm linealizacion;
        private childDatos data;
        private temperatureFrm temperature;
        private Presion presion;
        private calForm cal;
        public childMnu(MainContainer m)
        {
            InitializeComponent();
            mc = m;
        }

        private void tlpMenu_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            mc.Save_Ventanas_to_disk();
        }

        private void childMnu_Load(object sender, EventArgs e)
        {
            LenguajeSet();
            this.BackColor = color;
        }

        /// <summary>
        /// Scales every top-level control from a 1280x800 baseline to the screen containing point
        /// (0,0). On a 1920-wide screen a left of 3 becomes 3*1920/1280 = 4, because integer
        /// division drops the .5. Multiplying before dividing keeps small values from collapsing to
        /// zero.
        /// </summary>
        private void Resise()
        {
            int x = Screen.GetBounds(new Point(0, 0)).Width;
            int y = Screen.GetBounds(new Point(0, 0)).Height;
            foreach (Control c in Controls)
            {
                c.Location = new Point(c.Location.X * x / 1280, c.Location.Y * y/800);
                c.Width = c.Width * x / 1280;
                c.Height = c.Height * y / 800;
            }
        }

        private void btnDatos_Click(object sender, EventArgs e)
        {
            // The new instance replaces the old field value, and the same screen then shows it and
            // brings it to the front.
            if (childDatos.cerrada) data = new childDatos();
            data.Show();
            data.BringToFront();
        }

        private void btnConfig_Click(object sender, EventArgs e)
        {
            if(parametrosFrm.cerrada) parametros = new parametrosFrm();
            parametros.Show();
            parametros.BringToFront();
        }

        private void btnFugas_Click(object sender, EventArgs e)
        {
            if (Presion.cerrada) presion = new Presion();
            presion.Show();
        }

        private void btnCal_Click(object sender, EventArgs e)
        {
            if (calForm.cerrada) cal = new calForm();
            cal.Show();
        }

        private void btnManuales_Click(object sender, EventArgs e)
        {
            if (manualFrm.cerrada) manual = new manualFrm();
            manual.Show();
            manual.BringToFront();
        }

        private void btnLin_Click(object sender, EventArgs e)
        {
            if (linFrm.cerrada) linealizacion = new linFrm();
            linealizacion.Show();
            linealizacion.BringToFront();
        }

        private void btnAjustes_Click(object sender, EventArgs e)
        {
            if (Applfrm.cerrada) ajustes = new Applfrm();
            ajustes.Show();
            ajustes.BringToFront();
        }

        private void btnTemp_Click(object sender, EventArgs e)
        {
            if (temperatureFrm.cerrada) temperature = new temperatureFrm();
            temperature.Show();
            temperature.BringToFront();
        }

        /// <summary>
        /// If leng is neither Español nor English, the captions keep the text set in the designer.
        /// </summary>
        private void LenguajeSet()
        {
            if (classAL202.parametros.leng == Lenguaje.Español)
            {
                btnAjustes.Text = "Ajustes Iniciales";
                btnCal.Text = "Calibración";
                btnConfig.Text = "Parámetros";
                btnDatos.Text = "Base de datos";
                btnLin.Text = "Linealización";
                btnManuales.Text = "Funciones Manuales";
                btnFugas.Text = "Chequeo de Fugas";
                btnTemp.Text = "Temperaturas";
            }
            if (classAL202.parametros.leng == Lenguaje.English)
            {
                btnAjustes.Text = "Initial Settings";
                btnCal.Text = "Calibration";
                btnConfig.Text = "Parameters";
                btnDatos.Text = "Database";
                btnLin.Text = "Linearization";
                btnManuales.Text = "Manual Functions";
                btnFugas.Text = "Leak Test";
                btnTemp.Text = "Temperatures";
            }
        }
    }
}
