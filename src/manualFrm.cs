/*
 * Manual-control form for two units, A and B. Each button handler sends a numeric command code
 * through classAL202.Send_Cmd, and some handlers first write parameter bytes into the shared
 * classAL202.Cmd_buffer. The piston handlers check pressure and motion flags on classAL202 before
 * calling SubirPiston or BajarPiston with index 0 for A or 1 for B. A timer copies the
 * piston-closed status flags into the two checkboxes on every tick. Load applies the language
 * texts and clears the static cerrada flag, and FormClosed sets it again.
 */
using System;
using System.Windows.Forms;


namespace AL204
{
    public partial class manualFrm : Form
    {
        /// <summary>
        /// Warning shown before a piston is raised under pressure. Only LenguajeSet assigns it, so
        /// it stays null if the language is neither Español nor English.
        /// </summary>
        private string msg1;
        /// <summary>
        /// Static, so one flag is shared by every instance. It is true before Load runs and again
        /// after FormClosed, and false while a form is open.
        /// </summary>
        public static bool cerrada = true;
        public manualFrm()
        {
            InitializeComponent();
        }
       
        /// <summary>
        /// Unit A's outgas pinch sends code 18 to close and 19 to open. Unit B's buttons use 20 and
        /// 21 for the same pair.
        /// </summary>
        private void btnPinch_close_Click(object sender, EventArgs e)
        {
            classAL202.Send_Cmd(18);
        }

        private void btnPinch_open_Click(object sender, EventArgs e)
        {
            classAL202.Send_Cmd(19);
        }

        /// <summary>
        /// Unit A's stirrer uses codes 8 and 9, and unit B's uses 10 and 11.
        /// </summary>
        private void btnAgitador_on_Click(object sender, EventArgs e)
        {
            classAL202.Send_Cmd(8);
        }

        private void btnAgitador_off_Click(object sender, EventArgs e)
        {
            classAL202.Send_Cmd(9);
        }

        /// <summary>
        /// Codes 4 and 5 are shared with unit B's pump buttons, which write 1 into Cmd_buffer[1]
        /// instead of 0. That byte is the only thing that tells an A pump request from a B one, so
        /// it is set before Send_Cmd.
        /// </summary>
        private void btnBomba_on_Click(object sender, EventArgs e)
        {
            classAL202.Cmd_buffer[1] = 0;
            classAL202.Send_Cmd(4);
        }


        private void btnRW_Click(object sender, EventArgs e)
        {
            classAL202.Cmd_buffer[1] = 0;
            classAL202.Send_Cmd(5);
        }

        /// <summary>
        /// Sends 6 without writing Cmd_buffer[1]. Unit B's off button sends the same 6, so byte 1
        /// keeps whatever value the last pump button wrote.
        /// </summary>
        private void btnBomba_off_Click(object sender, EventArgs e)
        {
            classAL202.Send_Cmd(6);
        }

        /// <summary>
        /// Writes the typed number to Cmd_buffer[1] and a value from the table below to
        /// Cmd_buffer[2], then sends code 7. For example, "7" gives bytes 7 and 165, while "0" or
        /// "12" fall to the default 180. Convert.ToByte throws FormatException for empty or
        /// non-numeric text and OverflowException outside 0..255, before the switch is reached, and
        /// nothing here catches it.
        /// </summary>
        private void btnAgitSetup_Click(object sender, EventArgs e)
        {
            classAL202.Cmd_buffer[1] = Convert.ToByte(txtV.Text);
            // The text is parsed a second time as a 16-bit integer to choose the case. The byte
            // written above is the same number.
            int v = Convert.ToInt16(txtV.Text);
            switch (v)
            {
                case 1: classAL202.Cmd_buffer[2] = 155; break;
                case 2: classAL202.Cmd_buffer[2] = 160; break;
                case 3: classAL202.Cmd_buffer[2] = 160; break;
                case 4: classAL202.Cmd_buffer[2] = 160; break;
                case 5: classAL202.Cmd_buffer[2] = 160; break;
                case 6: classAL202.Cmd_buffer[2] = 160; break;
                case 7: classAL202.Cmd_buffer[2] = 165; break;
                case 8: classAL202.Cmd_buffer[2] = 170; break;
                case 9: classAL202.Cmd_buffer[2] = 175; break;
                default: classAL202.Cmd_buffer[2] = 180; break;
            }
            classAL202.Send_Cmd(7);
        }

        /// <summary>
        /// Unit A's reagent pinch uses codes 26 and 27, and unit B's uses 28 and 29.
        /// </summary>
        private void btnPinchClose_Click(object sender, EventArgs e)
        {
            classAL202.Send_Cmd(26);
        }

        private void btnPinchOpen_Click(object sender, EventArgs e)
        {
            classAL202.Send_Cmd(27);
        }

        /// <summary>
        /// Unit A's pneumatic pressure uses codes 12 and 13, and unit B's uses 14 and 15.
        /// </summary>
        private void btnP_On_Click(object sender, EventArgs e)
        {
            classAL202.Send_Cmd(12);
        }

        private void btnP_Off_Click(object sender, EventArgs e)
        {
            classAL202.Send_Cmd(13);
        }

        private void manualFrm_Load(object sender, EventArgs e)
        {
            // Texts are applied before the form is marked open.
            LenguajeSet();
            cerrada = false;
        }

        /// <summary>
        /// Raises piston A directly when Presiones[0] is below 70. At 70 or above it asks for OK or
        /// Cancel first. In both paths SubirPiston(0) is called only while Subiendo_A is false, so
        /// repeated clicks during a rise issue no new call.
        /// </summary>
        private void btnPistonUp_Click(object sender, EventArgs e)
        {
            DialogResult r = DialogResult.None;
            if (classAL202.Presiones[0] < 70)
            {
                if (!classAL202.Subiendo_A) classAL202.SubirPiston(0);
            }
            else
            {
                // With OKCancel, only OK continues. Cancel or closing the box leaves the piston
                // alone.
                r = MessageBox.Show(msg1, "Atention", MessageBoxButtons.OKCancel);
                if (r == DialogResult.OK)
                    if (!classAL202.Subiendo_A) classAL202.SubirPiston(0);
            }
        }

        /// <summary>
        /// Does nothing once PistonA_close is set, the same flag the timer shows in chkCrisol.
        /// Otherwise BajarPiston(0) is called only when Bajando_A is false.
        /// </summary>
        private void btnPistonDwn_Click(object sender, EventArgs e)
        {
            if (classAL202.InstrumentStatus.PistonA_close) return;
            if (!classAL202.Bajando_A) classAL202.BajarPiston(0);
        }

        /// <summary>
        /// The timer is enabled in the designer with no interval set, so it ticks at the WinForms
        /// default of 100 ms. The checkboxes only reflect status and have no handlers.
        /// </summary>
        private void tmr_Tick(object sender, EventArgs e)
        {
            chkCrisol.Checked = classAL202.InstrumentStatus.PistonA_close;
            chkCrisolB.Checked = classAL202.InstrumentStatus.PistonB_close;
        }

        /// <summary>
        /// Mirror of unit A's lower handler, using PistonB_close, Bajando_B and index 1.
        /// </summary>
        private void btnPistonB_Dwn_Click(object sender, EventArgs e)
        {
            if (classAL202.InstrumentStatus.PistonB_close) return;
            if (!classAL202.Bajando_B) classAL202.BajarPiston(1);
        }

        /// <summary>
        /// Mirror of unit A's raise handler, using Presiones[1], the same threshold of 70,
        /// Subiendo_B and index 1.
        /// </summary>
        private void btnPistonB_Up_Click(object sender, EventArgs e)
        {
            DialogResult r = DialogResult.None;
            if (classAL202.Presiones[1] < 70)
            {
                if (!classAL202.Subiendo_B) classAL202.SubirPiston(1);
            }
            else
            {
                r = MessageBox.Show(msg1, "Atention", MessageBoxButtons.OKCancel);
                if (r == DialogResult.OK)
                    if (!classAL202.Subiendo_B) classAL202.SubirPiston(1);
            }
        }

        private void btnPinchBclose_Click(object sender, EventArgs e)
        {
            classAL202.Send_Cmd(20);
        }

        private void btnPinchBopen_Click(object sender, EventArgs e)
        {
            classAL202.Send_Cmd(21);
        }

        private void btnPbOn_Click(object sender, EventArgs e)
        {
            classAL202.Send_Cmd(14);
        }

        private void btnPbOff_Click(object sender, EventArgs e)
        {
            classAL202.Send_Cmd(15);
        }

        private void btnPinchRclose_Click(object sender, EventArgs e)
        {
            classAL202.Send_Cmd(28);
        }

        private void btnPinchRopen_Click(object sender, EventArgs e)
        {
            classAL202.Send_Cmd(29);
        }

        private void btnAgitBon_Click(object sender, EventArgs e)
        {
            classAL202.Send_Cmd(10);
        }

        private void btnAgitBoff_Click(object sender, EventArgs e)
        {
            classAL202.Send_Cmd(11);
        }

        private void manualFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Restores the flag's initial value once the form is gone.
            cerrada = true;
        }

        /// <summary>
        /// Same code 4 as unit A's FF button, with 1 in Cmd_buffer[1] to select unit B.
        /// </summary>
        private void btnBombaB_FF_Click(object sender, EventArgs e)
        {
            classAL202.Cmd_buffer[1] = 1;
            classAL202.Send_Cmd(4);
        }

        /// <summary>
        /// Same code 5 as unit A's RW button, with 1 in Cmd_buffer[1] to select unit B.
        /// </summary>
        private void btnBombaB_RW_Click(object sender, EventArgs e)
        {
            classAL202.Cmd_buffer[1] = 1;
            classAL202.Send_Cmd(5);
        }

        private void btnBombaB_OFF_Click(object sender, EventArgs e)
        {
            classAL202.Send_Cmd(6);
        }
        /// <summary>
        /// Overwrites the designer texts according to classAL202.parametros.leng. The two ifs are
        /// independent. If neither matches, the designer's Spanish texts stay and msg1 stays null,
        /// so the raise-piston prompt has no message.
        /// </summary>
        private void LenguajeSet()
        {
            if (classAL202.parametros.leng == classAL202.Lenguaje.Español)
            {
                this.Text = "FUNCIONES MANUALES";
                label1.Text = "FUNCIONES MANUALES DEL CRISOL A";
                label2.Text = "FUNCIONES MANUALES DEL CRISOL B";
                this.groupBox1.Text = "Pinch Reactivo";
                this.groupBox2.Text = "OutGas Pinch";
                this.groupBox3.Text = "Agitador Setup, (3...9)";
                this.groupBox4.Text = "Presión Neumática";
                this.groupBox5.Text = "Bomba de reactivo";
                this.groupBox6.Text = "Agitador";
                this.groupBox7.Text = "Pistón";
                this.groupBox8.Text = "Pistón";
                this.groupBox9.Text = "Bomba de reactivo";
                this.groupBox10.Text = "OutGas Pinch";
                this.groupBox11.Text = "Agitador";
                this.groupBox12.Text = "Presión Neumática";
                this.groupBox14.Text = "Pinch Reactivo";
                this.btnAgitador_off.Text = "OFF";
                this.btnAgitador_on.Text = "ON";
                this.btnAgitBoff.Text = "OFF";
                this.btnAgitBon.Text = "ON";
                this.btnAgitSetup.Text = "Velocidad";
                this.btnBomba_off.Text = "OFF";
                this.btnBomba_FF.Text = "FF";
                this.btnBomba_RW.Text = "RW";
                this.btnBombaB_FF.Text = "FF";
                this.btnBombaB_OFF.Text = "OFF";
                this.btnBombaB_RW.Text = "RW";
                this.btnP_Off.Text = "OFF";
                this.btnP_On.Text = "ON";
                this.btnPbOff.Text = "OFF";
                this.btnPbOn.Text = "ON";
                this.btnPistonUp.Text = "Subir Pistón";
                this.btnPistonDwn.Text = "Bajar Pistón";
                this.btnPistonB_Up.Text = "Subir Pistón";
                this.btnPistonB_Dwn.Text = "Bajar Pistón";
                this.btnPinch_close.Text = "Cerrar";
                this.btnPinch_open.Text = "Abrir";
                this.btnPinchBclose.Text = "Cerrar";
                this.btnPinchBopen.Text = "Abrir";
                this.btnPinchRclose.Text = "Cerrar";
                this.btnPinchRopen.Text = "Abrir";
                this.btnPinchClose.Text = "Cerrar";
                this.btnPinchOpen.Text = "Abrir";
                this.chkCrisol.Text = "Detector del crisol";
                this.chkCrisolB.Text = "Detector del crisol";
                // Spanish warning text used by both raise handlers at pressures of 70 or more.
                msg1 = "¡¡Peligro!! El Crisol está bajo presión. ";
            }
            if (classAL202.parametros.leng == classAL202.Lenguaje.English)
            {
                this.Text = "MANUAL FUNCTIONS";
                label1.Text = "CRUCIBLE A MANUAL FUNCTIONS";
                label2.Text = "CRUCIBLE B MANUAL FUNCTIONS";
                this.groupBox1.Text = "Reagent Pinch";
                this.groupBox2.Text = "OutGas Pinch";
                this.groupBox3.Text = "Stirrel Setup, (3...9)";
                this.groupBox4.Text = "Pneumatic Pressure";
                this.groupBox5.Text = "Reagent Pump";
                this.groupBox6.Text = "Stirrel";
                this.groupBox7.Text = "Piston";
                this.groupBox8.Text = "Pistón";
                this.groupBox9.Text = "Reagent Pump";
                this.groupBox10.Text = "OutGas Pinch";
                this.groupBox11.Text = "Stirrel";
                this.groupBox12.Text = "Pneumatic Pressure";
                this.groupBox14.Text = "Reagent Pinch";
                this.btnAgitador_off.Text = "OFF";
                this.btnAgitador_on.Text = "ON";
                this.btnAgitBoff.Text = "OFF";
                this.btnAgitBon.Text = "ON";
                this.btnAgitSetup.Text = "Speed";
                this.btnBomba_off.Text = "OFF";
                this.btnBomba_FF.Text = "FF";
                this.btnBomba_RW.Text = "RW";
                this.btnBombaB_FF.Text = "FF";
                this.btnBombaB_OFF.Text = "OFF";
                this.btnBombaB_RW.Text = "RW";
                this.btnP_Off.Text = "OFF";
                this.btnP_On.Text = "ON";
                this.btnPbOff.Text = "OFF";
                this.btnPbOn.Text = "ON";
                this.btnPistonUp.Text = "Piston UP";
                this.btnPistonDwn.Text = "Piston Down";
                this.btnPistonB_Up.Text = "Piston UP";
                this.btnPistonB_Dwn.Text = "Piston Down";
                this.btnPinch_close.Text = "Close";
                this.btnPinch_open.Text = "Open";
                this.btnPinchBclose.Text = "Close";
                this.btnPinchBopen.Text = "Open";
                this.btnPinchRclose.Text = "Close";
                this.btnPinchRopen.Text = "Open";
                this.btnPinchClose.Text = "Close";
                this.btnPinchOpen.Text = "Open";
                this.chkCrisol.Text = "Crucible detector";
                this.chkCrisolB.Text = "Crucible detector";
                // English warning, phrased as a question to match the OK and Cancel buttons.
                msg1 = "Crucible under Pressure. Do You Want to Open Any way?";
            }
        }
    }
}
