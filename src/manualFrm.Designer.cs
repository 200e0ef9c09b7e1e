namespace AL204
{
    partial class manualFrm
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
            this.components = new System.ComponentModel.Container();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnPinch_close = new System.Windows.Forms.Button();
            this.btnPinch_open = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnBomba_RW = new System.Windows.Forms.Button();
            this.btnBomba_off = new System.Windows.Forms.Button();
            this.btnBomba_FF = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btnAgitador_off = new System.Windows.Forms.Button();
            this.btnAgitador_on = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnPinchClose = new System.Windows.Forms.Button();
            this.btnPinchOpen = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtV = new System.Windows.Forms.TextBox();
            this.btnAgitSetup = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnP_On = new System.Windows.Forms.Button();
            this.btnP_Off = new System.Windows.Forms.Button();
            this.btnPistonUp = new System.Windows.Forms.Button();
            this.btnPistonDwn = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.chkCrisol = new System.Windows.Forms.CheckBox();
            this.tmr = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.btnBombaB_RW = new System.Windows.Forms.Button();
            this.btnBombaB_OFF = new System.Windows.Forms.Button();
            this.btnBombaB_FF = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.chkCrisolB = new System.Windows.Forms.CheckBox();
            this.btnPistonB_Up = new System.Windows.Forms.Button();
            this.btnPistonB_Dwn = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.btnPinchBclose = new System.Windows.Forms.Button();
            this.btnPinchBopen = new System.Windows.Forms.Button();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.btnAgitBoff = new System.Windows.Forms.Button();
            this.btnAgitBon = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.btnPbOn = new System.Windows.Forms.Button();
            this.btnPbOff = new System.Windows.Forms.Button();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.btnPinchRclose = new System.Windows.Forms.Button();
            this.btnPinchRopen = new System.Windows.Forms.Button();
            this.tmrFill = new System.Windows.Forms.Timer(this.components);
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnPinch_close);
            this.groupBox2.Controls.Add(this.btnPinch_open);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(42, 191);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(190, 111);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "OutGas Pinch";
            // 
            // btnPinch_close
            // 
            this.btnPinch_close.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnPinch_close.Location = new System.Drawing.Point(10, 19);
            this.btnPinch_close.Name = "btnPinch_close";
            this.btnPinch_close.Size = new System.Drawing.Size(169, 36);
            this.btnPinch_close.TabIndex = 2;
            this.btnPinch_close.Text = "CERRAR";
            this.btnPinch_close.UseVisualStyleBackColor = true;
            this.btnPinch_close.Click += new System.EventHandler(this.btnPinch_close_Click);
            // 
            // btnPinch_open
            // 
            this.btnPinch_open.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnPinch_open.Location = new System.Drawing.Point(9, 61);
            this.btnPinch_open.Name = "btnPinch_open";
            this.btnPinch_open.Size = new System.Drawing.Size(169, 36);
            this.btnPinch_open.TabIndex = 3;
            this.btnPinch_open.Text = "ABRIR";
            this.btnPinch_open.UseVisualStyleBackColor = true;
            this.btnPinch_open.Click += new System.EventHandler(this.btnPinch_open_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btnBomba_RW);
            this.groupBox5.Controls.Add(this.btnBomba_off);
            this.groupBox5.Controls.Add(this.btnBomba_FF);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.ForeColor = System.Drawing.Color.White;
            this.groupBox5.Location = new System.Drawing.Point(42, 330);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(190, 111);
            this.groupBox5.TabIndex = 10;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Bomba de Reactivo";
            // 
            // btnBomba_RW
            // 
            this.btnBomba_RW.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnBomba_RW.Location = new System.Drawing.Point(91, 19);
            this.btnBomba_RW.Name = "btnBomba_RW";
            this.btnBomba_RW.Size = new System.Drawing.Size(87, 36);
            this.btnBomba_RW.TabIndex = 11;
            this.btnBomba_RW.Text = "RW";
            this.btnBomba_RW.UseVisualStyleBackColor = true;
            this.btnBomba_RW.Click += new System.EventHandler(this.btnRW_Click);
            // 
            // btnBomba_off
            // 
            this.btnBomba_off.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnBomba_off.Location = new System.Drawing.Point(9, 61);
            this.btnBomba_off.Name = "btnBomba_off";
            this.btnBomba_off.Size = new System.Drawing.Size(169, 36);
            this.btnBomba_off.TabIndex = 10;
            this.btnBomba_off.Text = "OFF";
            this.btnBomba_off.UseVisualStyleBackColor = true;
            this.btnBomba_off.Click += new System.EventHandler(this.btnBomba_off_Click);
            // 
            // btnBomba_FF
            // 
            this.btnBomba_FF.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnBomba_FF.Location = new System.Drawing.Point(8, 19);
            this.btnBomba_FF.Name = "btnBomba_FF";
            this.btnBomba_FF.Size = new System.Drawing.Size(76, 36);
            this.btnBomba_FF.TabIndex = 10;
            this.btnBomba_FF.Text = "FF";
            this.btnBomba_FF.UseVisualStyleBackColor = true;
            this.btnBomba_FF.Click += new System.EventHandler(this.btnBomba_on_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btnAgitador_off);
            this.groupBox6.Controls.Add(this.btnAgitador_on);
            this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox6.ForeColor = System.Drawing.Color.White;
            this.groupBox6.Location = new System.Drawing.Point(42, 456);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(190, 111);
            this.groupBox6.TabIndex = 11;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Agitador ";
            // 
            // btnAgitador_off
            // 
            this.btnAgitador_off.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnAgitador_off.Location = new System.Drawing.Point(9, 61);
            this.btnAgitador_off.Name = "btnAgitador_off";
            this.btnAgitador_off.Size = new System.Drawing.Size(169, 36);
            this.btnAgitador_off.TabIndex = 11;
            this.btnAgitador_off.Text = "OFF";
            this.btnAgitador_off.UseVisualStyleBackColor = true;
            this.btnAgitador_off.Click += new System.EventHandler(this.btnAgitador_off_Click);
            // 
            // btnAgitador_on
            // 
            this.btnAgitador_on.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnAgitador_on.Location = new System.Drawing.Point(8, 19);
            this.btnAgitador_on.Name = "btnAgitador_on";
            this.btnAgitador_on.Size = new System.Drawing.Size(169, 36);
            this.btnAgitador_on.TabIndex = 4;
            this.btnAgitador_on.Text = "ON";
            this.btnAgitador_on.UseVisualStyleBackColor = true;
            this.btnAgitador_on.Click += new System.EventHandler(this.btnAgitador_on_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnPinchClose);
            this.groupBox1.Controls.Add(this.btnPinchOpen);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(272, 330);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(207, 111);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Pinch Reactivo";
            // 
            // btnPinchClose
            // 
            this.btnPinchClose.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnPinchClose.Location = new System.Drawing.Point(9, 19);
            this.btnPinchClose.Name = "btnPinchClose";
            this.btnPinchClose.Size = new System.Drawing.Size(183, 36);
            this.btnPinchClose.TabIndex = 2;
            this.btnPinchClose.Text = "CERRAR";
            this.btnPinchClose.UseVisualStyleBackColor = true;
            this.btnPinchClose.Click += new System.EventHandler(this.btnPinchClose_Click);
            // 
            // btnPinchOpen
            // 
            this.btnPinchOpen.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnPinchOpen.Location = new System.Drawing.Point(9, 61);
            this.btnPinchOpen.Name = "btnPinchOpen";
            this.btnPinchOpen.Size = new System.Drawing.Size(183, 36);
            this.btnPinchOpen.TabIndex = 3;
            this.btnPinchOpen.Text = "ABRIR";
            this.btnPinchOpen.UseVisualStyleBackColor = true;
            this.btnPinchOpen.Click += new System.EventHandler(this.btnPinchOpen_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtV);
            this.groupBox3.Controls.Add(this.btnAgitSetup);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(272, 456);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(207, 111);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Agitador Setup ( 3...9 )";
            // 
            // txtV
            // 
            this.txtV.ForeColor = System.Drawing.Color.DarkBlue;
            this.txtV.Location = new System.Drawing.Point(26, 26);
            this.txtV.Name = "txtV";
            this.txtV.Size = new System.Drawing.Size(131, 22);
            this.txtV.TabIndex = 12;
            // 
            // btnAgitSetup
            // 
            this.btnAgitSetup.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnAgitSetup.Location = new System.Drawing.Point(26, 61);
            this.btnAgitSetup.Name = "btnAgitSetup";
            this.btnAgitSetup.Size = new System.Drawing.Size(131, 36);
            this.btnAgitSetup.TabIndex = 11;
            this.btnAgitSetup.Text = "Velocidad";
            this.btnAgitSetup.UseVisualStyleBackColor = true;
            this.btnAgitSetup.Click += new System.EventHandler(this.btnAgitSetup_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnP_On);
            this.groupBox4.Controls.Add(this.btnP_Off);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.ForeColor = System.Drawing.Color.White;
            this.groupBox4.Location = new System.Drawing.Point(272, 191);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(207, 111);
            this.groupBox4.TabIndex = 13;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Presión Neumática";
            // 
            // btnP_On
            // 
            this.btnP_On.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnP_On.Location = new System.Drawing.Point(26, 19);
            this.btnP_On.Name = "btnP_On";
            this.btnP_On.Size = new System.Drawing.Size(163, 36);
            this.btnP_On.TabIndex = 12;
            this.btnP_On.Text = "ON";
            this.btnP_On.UseVisualStyleBackColor = true;
            this.btnP_On.Click += new System.EventHandler(this.btnP_On_Click);
            // 
            // btnP_Off
            // 
            this.btnP_Off.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnP_Off.Location = new System.Drawing.Point(26, 61);
            this.btnP_Off.Name = "btnP_Off";
            this.btnP_Off.Size = new System.Drawing.Size(163, 36);
            this.btnP_Off.TabIndex = 11;
            this.btnP_Off.Text = "OFF";
            this.btnP_Off.UseVisualStyleBackColor = true;
            this.btnP_Off.Click += new System.EventHandler(this.btnP_Off_Click);
            // 
            // btnPistonUp
            // 
            this.btnPistonUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPistonUp.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnPistonUp.Location = new System.Drawing.Point(19, 29);
            this.btnPistonUp.Name = "btnPistonUp";
            this.btnPistonUp.Size = new System.Drawing.Size(171, 46);
            this.btnPistonUp.TabIndex = 13;
            this.btnPistonUp.Text = "SUBIR PISTON";
            this.btnPistonUp.UseVisualStyleBackColor = true;
            this.btnPistonUp.Click += new System.EventHandler(this.btnPistonUp_Click);
            // 
            // btnPistonDwn
            // 
            this.btnPistonDwn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPistonDwn.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnPistonDwn.Location = new System.Drawing.Point(230, 29);
            this.btnPistonDwn.Name = "btnPistonDwn";
            this.btnPistonDwn.Size = new System.Drawing.Size(173, 46);
            this.btnPistonDwn.TabIndex = 14;
            this.btnPistonDwn.Text = "BAJAR PISTON";
            this.btnPistonDwn.UseVisualStyleBackColor = true;
            this.btnPistonDwn.Click += new System.EventHandler(this.btnPistonDwn_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.chkCrisol);
            this.groupBox7.Controls.Add(this.btnPistonUp);
            this.groupBox7.Controls.Add(this.btnPistonDwn);
            this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox7.ForeColor = System.Drawing.Color.White;
            this.groupBox7.Location = new System.Drawing.Point(42, 39);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(437, 126);
            this.groupBox7.TabIndex = 8;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Pistón";
            // 
            // chkCrisol
            // 
            this.chkCrisol.AutoSize = true;
            this.chkCrisol.Location = new System.Drawing.Point(19, 100);
            this.chkCrisol.Name = "chkCrisol";
            this.chkCrisol.Size = new System.Drawing.Size(156, 20);
            this.chkCrisol.TabIndex = 15;
            this.chkCrisol.Text = "Detector del Crisol";
            this.chkCrisol.UseVisualStyleBackColor = true;
            // 
            // tmr
            // 
            this.tmr.Enabled = true;
            this.tmr.Tick += new System.EventHandler(this.tmr_Tick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkRed;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.groupBox7);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox6);
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.groupBox5);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(499, 581);
            this.panel1.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label1.Location = new System.Drawing.Point(47, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(317, 18);
            this.label1.TabIndex = 14;
            this.label1.Text = "FUNCIONES MANUALES DEL CRISOL A";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Red;
            this.panel2.Controls.Add(this.groupBox9);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.groupBox8);
            this.panel2.Controls.Add(this.groupBox10);
            this.panel2.Controls.Add(this.groupBox11);
            this.panel2.Controls.Add(this.groupBox12);
            this.panel2.Controls.Add(this.groupBox14);
            this.panel2.Location = new System.Drawing.Point(528, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(495, 581);
            this.panel2.TabIndex = 15;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.btnBombaB_RW);
            this.groupBox9.Controls.Add(this.btnBombaB_OFF);
            this.groupBox9.Controls.Add(this.btnBombaB_FF);
            this.groupBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox9.ForeColor = System.Drawing.Color.White;
            this.groupBox9.Location = new System.Drawing.Point(42, 330);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(190, 111);
            this.groupBox9.TabIndex = 12;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Bomba de Reactivo";
            // 
            // btnBombaB_RW
            // 
            this.btnBombaB_RW.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnBombaB_RW.Location = new System.Drawing.Point(91, 19);
            this.btnBombaB_RW.Name = "btnBombaB_RW";
            this.btnBombaB_RW.Size = new System.Drawing.Size(87, 36);
            this.btnBombaB_RW.TabIndex = 11;
            this.btnBombaB_RW.Text = "RW";
            this.btnBombaB_RW.UseVisualStyleBackColor = true;
            this.btnBombaB_RW.Click += new System.EventHandler(this.btnBombaB_RW_Click);
            // 
            // btnBombaB_OFF
            // 
            this.btnBombaB_OFF.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnBombaB_OFF.Location = new System.Drawing.Point(9, 61);
            this.btnBombaB_OFF.Name = "btnBombaB_OFF";
            this.btnBombaB_OFF.Size = new System.Drawing.Size(169, 36);
            this.btnBombaB_OFF.TabIndex = 10;
            this.btnBombaB_OFF.Text = "OFF";
            this.btnBombaB_OFF.UseVisualStyleBackColor = true;
            this.btnBombaB_OFF.Click += new System.EventHandler(this.btnBombaB_OFF_Click);
            // 
            // btnBombaB_FF
            // 
            this.btnBombaB_FF.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnBombaB_FF.Location = new System.Drawing.Point(8, 19);
            this.btnBombaB_FF.Name = "btnBombaB_FF";
            this.btnBombaB_FF.Size = new System.Drawing.Size(76, 36);
            this.btnBombaB_FF.TabIndex = 10;
            this.btnBombaB_FF.Text = "FF";
            this.btnBombaB_FF.UseVisualStyleBackColor = true;
            this.btnBombaB_FF.Click += new System.EventHandler(this.btnBombaB_FF_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label2.Location = new System.Drawing.Point(49, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(318, 18);
            this.label2.TabIndex = 15;
            this.label2.Text = "FUNCIONES MANUALES DEL CRISOL B";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.chkCrisolB);
            this.groupBox8.Controls.Add(this.btnPistonB_Up);
            this.groupBox8.Controls.Add(this.btnPistonB_Dwn);
            this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox8.ForeColor = System.Drawing.Color.White;
            this.groupBox8.Location = new System.Drawing.Point(42, 39);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(437, 126);
            this.groupBox8.TabIndex = 8;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Pistón";
            // 
            // chkCrisolB
            // 
            this.chkCrisolB.AutoSize = true;
            this.chkCrisolB.Location = new System.Drawing.Point(19, 100);
            this.chkCrisolB.Name = "chkCrisolB";
            this.chkCrisolB.Size = new System.Drawing.Size(156, 20);
            this.chkCrisolB.TabIndex = 15;
            this.chkCrisolB.Text = "Detector del Crisol";
            this.chkCrisolB.UseVisualStyleBackColor = true;
            // 
            // btnPistonB_Up
            // 
            this.btnPistonB_Up.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPistonB_Up.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnPistonB_Up.Location = new System.Drawing.Point(19, 29);
            this.btnPistonB_Up.Name = "btnPistonB_Up";
            this.btnPistonB_Up.Size = new System.Drawing.Size(171, 46);
            this.btnPistonB_Up.TabIndex = 13;
            this.btnPistonB_Up.Text = "SUBIR PISTON";
            this.btnPistonB_Up.UseVisualStyleBackColor = true;
            this.btnPistonB_Up.Click += new System.EventHandler(this.btnPistonB_Up_Click);
            // 
            // btnPistonB_Dwn
            // 
            this.btnPistonB_Dwn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPistonB_Dwn.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnPistonB_Dwn.Location = new System.Drawing.Point(230, 29);
            this.btnPistonB_Dwn.Name = "btnPistonB_Dwn";
            this.btnPistonB_Dwn.Size = new System.Drawing.Size(173, 46);
            this.btnPistonB_Dwn.TabIndex = 14;
            this.btnPistonB_Dwn.Text = "BAJAR PISTON";
            this.btnPistonB_Dwn.UseVisualStyleBackColor = true;
            this.btnPistonB_Dwn.Click += new System.EventHandler(this.btnPistonB_Dwn_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.btnPinchBclose);
            this.groupBox10.Controls.Add(this.btnPinchBopen);
            this.groupBox10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox10.ForeColor = System.Drawing.Color.White;
            this.groupBox10.Location = new System.Drawing.Point(42, 191);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(190, 111);
            this.groupBox10.TabIndex = 7;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "OutGas Pinch";
            // 
            // btnPinchBclose
            // 
            this.btnPinchBclose.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnPinchBclose.Location = new System.Drawing.Point(10, 19);
            this.btnPinchBclose.Name = "btnPinchBclose";
            this.btnPinchBclose.Size = new System.Drawing.Size(169, 36);
            this.btnPinchBclose.TabIndex = 2;
            this.btnPinchBclose.Text = "CERRAR";
            this.btnPinchBclose.UseVisualStyleBackColor = true;
            this.btnPinchBclose.Click += new System.EventHandler(this.btnPinchBclose_Click);
            // 
            // btnPinchBopen
            // 
            this.btnPinchBopen.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnPinchBopen.Location = new System.Drawing.Point(10, 61);
            this.btnPinchBopen.Name = "btnPinchBopen";
            this.btnPinchBopen.Size = new System.Drawing.Size(169, 36);
            this.btnPinchBopen.TabIndex = 3;
            this.btnPinchBopen.Text = "ABRIR";
            this.btnPinchBopen.UseVisualStyleBackColor = true;
            this.btnPinchBopen.Click += new System.EventHandler(this.btnPinchBopen_Click);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.btnAgitBoff);
            this.groupBox11.Controls.Add(this.btnAgitBon);
            this.groupBox11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox11.ForeColor = System.Drawing.Color.White;
            this.groupBox11.Location = new System.Drawing.Point(272, 456);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(207, 111);
            this.groupBox11.TabIndex = 11;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Agitador ";
            // 
            // btnAgitBoff
            // 
            this.btnAgitBoff.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnAgitBoff.Location = new System.Drawing.Point(20, 61);
            this.btnAgitBoff.Name = "btnAgitBoff";
            this.btnAgitBoff.Size = new System.Drawing.Size(169, 36);
            this.btnAgitBoff.TabIndex = 11;
            this.btnAgitBoff.Text = "OFF";
            this.btnAgitBoff.UseVisualStyleBackColor = true;
            this.btnAgitBoff.Click += new System.EventHandler(this.btnAgitBoff_Click);
            // 
            // btnAgitBon
            // 
            this.btnAgitBon.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnAgitBon.Location = new System.Drawing.Point(19, 19);
            this.btnAgitBon.Name = "btnAgitBon";
            this.btnAgitBon.Size = new System.Drawing.Size(169, 36);
            this.btnAgitBon.TabIndex = 4;
            this.btnAgitBon.Text = "ON";
            this.btnAgitBon.UseVisualStyleBackColor = true;
            this.btnAgitBon.Click += new System.EventHandler(this.btnAgitBon_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.btnPbOn);
            this.groupBox12.Controls.Add(this.btnPbOff);
            this.groupBox12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox12.ForeColor = System.Drawing.Color.White;
            this.groupBox12.Location = new System.Drawing.Point(272, 191);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(207, 111);
            this.groupBox12.TabIndex = 13;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Presión Neumática";
            // 
            // btnPbOn
            // 
            this.btnPbOn.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnPbOn.Location = new System.Drawing.Point(26, 19);
            this.btnPbOn.Name = "btnPbOn";
            this.btnPbOn.Size = new System.Drawing.Size(163, 36);
            this.btnPbOn.TabIndex = 12;
            this.btnPbOn.Text = "ON";
            this.btnPbOn.UseVisualStyleBackColor = true;
            this.btnPbOn.Click += new System.EventHandler(this.btnPbOn_Click);
            // 
            // btnPbOff
            // 
            this.btnPbOff.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnPbOff.Location = new System.Drawing.Point(26, 61);
            this.btnPbOff.Name = "btnPbOff";
            this.btnPbOff.Size = new System.Drawing.Size(163, 36);
            this.btnPbOff.TabIndex = 11;
            this.btnPbOff.Text = "OFF";
            this.btnPbOff.UseVisualStyleBackColor = true;
            this.btnPbOff.Click += new System.EventHandler(this.btnPbOff_Click);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.btnPinchRclose);
            this.groupBox14.Controls.Add(this.btnPinchRopen);
            this.groupBox14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox14.ForeColor = System.Drawing.Color.White;
            this.groupBox14.Location = new System.Drawing.Point(272, 330);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(207, 111);
            this.groupBox14.TabIndex = 12;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Pinch Reactivo";
            // 
            // btnPinchRclose
            // 
            this.btnPinchRclose.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnPinchRclose.Location = new System.Drawing.Point(10, 19);
            this.btnPinchRclose.Name = "btnPinchRclose";
            this.btnPinchRclose.Size = new System.Drawing.Size(183, 36);
            this.btnPinchRclose.TabIndex = 2;
            this.btnPinchRclose.Text = "CERRAR";
            this.btnPinchRclose.UseVisualStyleBackColor = true;
            this.btnPinchRclose.Click += new System.EventHandler(this.btnPinchRclose_Click);
            // 
            // btnPinchRopen
            // 
            this.btnPinchRopen.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnPinchRopen.Location = new System.Drawing.Point(10, 61);
            this.btnPinchRopen.Name = "btnPinchRopen";
            this.btnPinchRopen.Size = new System.Drawing.Size(183, 36);
            this.btnPinchRopen.TabIndex = 3;
            this.btnPinchRopen.Text = "ABRIR";
            this.btnPinchRopen.UseVisualStyleBackColor = true;
            this.btnPinchRopen.Click += new System.EventHandler(this.btnPinchRopen_Click);
            // 
            // manualFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.RoyalBlue;
            this.ClientSize = new System.Drawing.Size(1035, 605);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.Name = "manualFrm";
            this.Text = "Funciones manuales Crisol A";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.manualFrm_FormClosed);
            this.Load += new System.EventHandler(this.manualFrm_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnPinch_close;
        private System.Windows.Forms.Button btnPinch_open;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnBomba_RW;
        private System.Windows.Forms.Button btnBomba_off;
        private System.Windows.Forms.Button btnBomba_FF;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button btnAgitador_off;
        private System.Windows.Forms.Button btnAgitador_on;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnPinchClose;
        private System.Windows.Forms.Button btnPinchOpen;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnAgitSetup;
        private System.Windows.Forms.TextBox txtV;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnP_Off;
        private System.Windows.Forms.Button btnP_On;
        private System.Windows.Forms.Button btnPistonUp;
        private System.Windows.Forms.Button btnPistonDwn;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.CheckBox chkCrisol;
        private System.Windows.Forms.Timer tmr;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckBox chkCrisolB;
        private System.Windows.Forms.Button btnPistonB_Up;
        private System.Windows.Forms.Button btnPistonB_Dwn;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Button btnPinchBclose;
        private System.Windows.Forms.Button btnPinchBopen;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Button btnAgitBoff;
        private System.Windows.Forms.Button btnAgitBon;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Button btnPbOn;
        private System.Windows.Forms.Button btnPbOff;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.Button btnPinchRclose;
        private System.Windows.Forms.Button btnPinchRopen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Button btnBombaB_RW;
        private System.Windows.Forms.Button btnBombaB_OFF;
        private System.Windows.Forms.Button btnBombaB_FF;
        private System.Windows.Forms.Timer tmrFill;
    }
}
