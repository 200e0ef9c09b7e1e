/*
 * Calibration form that lists the analyzer results from the last ten days of the Results table.
 * From the rows the user selects and a typed standard value, it computes a new calibration
 * coefficient for crucible A or B. The new coefficient is the current one scaled by the standard
 * over the mean of the selected results. Once confirmed, it is stored in classAL202.parametros, in
 * the shared XML_params row and in the active application's XML file. A 300 ms timer enables the
 * Calibrate button once a crucible is chosen and rows are selected, and Load fills and formats the
 * grid and sets the language texts.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.ComponentModel;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using System.Globalization;
using System.IO;

namespace AL204
{
	public class calForm : System.Windows.Forms.Form
	{
		private DataGridView dataGridViewPatrones;
		private Label label1;
		private TextBox txtPatron;
		private Button btnCal;
		private System.Windows.Forms.Timer tmr;
		public static bool cerrada = true;			// true: forma cerrada - false: forma abierta
		private DirectoryInfo dataDir;
		private string dataPath;
		private string configPath;									// path del directorio de configuración de la aplicación
		/// <summary>
		/// Only the rbA and rbB click handlers change it; it starts at 0, so crucible A applies
		/// until B is clicked.
		/// </summary>
		private int Crisol;											// Valor 0 Crisol A - Valor 1 Crisol B
		/// <summary>
		/// Spanish defaults; LenguajeSet replaces them when the language is English.
		/// </summary>
		private string msg1 = "Introduzca el valor del Patrón";
		private string msg2 = "Error de datos en el valor del Patrón";
		private string msg3 = "Nueva Calibración: ";
		private Label label2;
		private TextBox txtK;
		private GroupBox gCrisol;
		private RadioButton rbB;
		private RadioButton rbA;


		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public calForm()
		{
		   InitializeComponent();
		}

		private void InterpolaFrm_FormClosed(object sender, FormClosedEventArgs e)
		{
		   cerrada = true;
		}

		private void CalibraFrm_DoubleClick(object sender, EventArgs e)
		{
					Close();
		}
		//*****************************************************
		//*****************************************************
		#region Rellenar el DataGridView de Patrones
		private void LeerTableResults()
		{

			DataSet ds;
			DataTable dt;
			// The cutoff is midnight today minus 240 hours. On the 20th at any hour the cutoff is
			// the 10th at 00:00, and only rows with Fecha later than that are loaded.
			TimeSpan ts = new TimeSpan(240, 0, 0);			//  240 = Últimos 10 días
														// 168 = Última semana
														//  24 = Último día

			DateTime dtInterval = DateTime.Today;
			dtInterval -= ts;
			dtInterval = DateTime.Parse(dtInterval.ToString());

			DateTime FechaHoy = DateTime.Today;
			FechaHoy = DateTime.Parse(FechaHoy.ToString());
			string Conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=Resultados\\datos.mdb;" + "Persist Security Info=True";
			// This column order fixes the grid indices used elsewhere: 0 Id, 1 Fecha, 2 Peso, 3
			// Pmax, 4 Temperatura, 5 Resultado, 6 Crisol.
			string Cmd = ("SELECT        Id, Fecha, Peso , Pmax   , Temperatura, Resultado, Crisol\r\nFROM       Results WHERE Fecha > ? ");
			OleDbConnection connDB = new OleDbConnection(Conn);
			OleDbDataAdapter adp = new OleDbDataAdapter(Cmd, connDB);
			// OleDb matches parameters by position, so this value fills the single ? and its name
			// plays no part.
			adp.SelectCommand.Parameters.Add("@Fecha", OleDbType.DBDate, 1).Value = dtInterval;
			//-----------------------------------------------
			ds = new DataSet();
			// Loads the source's columns and key before the rows, so the table has the database's
			// column types.
			adp.FillSchema(ds, SchemaType.Source, "Tabla");
			adp.Fill(ds, "Tabla");
			dt = ds.Tables["Tabla"];
			connDB.Close();

			dataGridViewPatrones.DataSource = dt;

		}
		#endregion
		//**********************************************************
		//**********************************************************
		#region Botón Calibrar
		private void btnCal_Click(object sender, EventArgs e)
		{
			string val;
			if (txtPatron.Text == "")
			{
				MessageBox.Show(msg1);
				return;
			}

			double patron;
			try
			{

				// Commas become points and the text is parsed with en-US rules, so 12,5 and 12.5
				// both give 12.5; unparsable text shows msg2 and stops.
				patron = Convert.ToDouble(txtPatron.Text.Replace(',', '.'), CultureInfo.CreateSpecificCulture("en-US"));
			}
			catch { MessageBox.Show(msg2); return; }


			DataGridViewSelectedRowCollection filas = dataGridViewPatrones.SelectedRows;
			int nrows = filas.Count;
			double val0 = 0;

			double k = 0;
			string ks = "";
			DialogResult result;


			// Sums column 5, Resultado; with rows of 2.4 and 2.6 selected, the mean val0 is 2.5.
			// The timer enables the button only while a row is selected, so nrows is at least 1
			// when it is enabled.
			for (int i = 0; i < nrows; i++)
			{
				val0 += Convert.ToDouble(filas[i].Cells[5].Value);	// La columna 5 es el valor de la medida
			}
			val0 = val0 / nrows;		// Media
			// The new coefficient is the old one times the standard over the mean. With
			// Coeff_calibracion_A 1.0, standard 5.0 and mean 2.5, k is 2.0, rounded to 6 decimals.
			if (Crisol == 0)
			{
				k = classAL202.parametros.Coeff_calibracion_A * patron / val0;
				k = Math.Round(k, 6);
				ks = Convert.ToString(k);
			}
			if (Crisol == 1)
			{
				k = classAL202.parametros.Coeff_calibracion_B * patron / val0;
				k = Math.Round(k, 6);
				ks = Convert.ToString(k);
			}
			// Cancel discards k and leaves parameters, table and files as they were.
			result = MessageBox.Show(msg3 + ks, "AL-202", MessageBoxButtons.OKCancel);
			if (result == DialogResult.OK)
			{
				
				if (Crisol == 0)
				{
					classAL202.parametros.Coeff_calibracion_A = k;
					// Column 3 of the shared row holds crucible A's coefficient and column 4 holds
					// B's. The row must match parametros before the file is written.
					classAL202.XML_params.Tables[0].Rows[0][3] = classAL202.parametros.Coeff_calibracion_A;
					txtK.Text = Convert.ToString(classAL202.parametros.Coeff_calibracion_A);
				}
				if (Crisol == 1)
				{
					classAL202.parametros.Coeff_calibracion_B = k;
					classAL202.XML_params.Tables[0].Rows[0][4] = classAL202.parametros.Coeff_calibracion_B;
					txtK.Text = Convert.ToString(classAL202.parametros.Coeff_calibracion_B);
				}
				val = classAL202.XML_params.Tables[0].Rows[0][33].ToString();		// Cogemos el nombre de la aplicación
				// Writes the file of the active application, named by column 33, the cell that
				// Applfrm sets when it creates an application.
				classAL202.Save_Applications_to_disk(configPath + "\\Aplicaciones\\" + val + ".xml");
				// With the selection cleared, the next timer tick disables the button, so it is
				// enabled again only after new rows are picked.
				dataGridViewPatrones.ClearSelection();
				btnCal.Enabled = false;
			}


		}
		#endregion
		//***********************************************************
		//***********************************************************
		#region Carga del Formulario
		private void calForm_Load(object sender, EventArgs e)
		{
			// Set here rather than in the constructor, so btnCal_Click relies on Load having run
			// first.
			configPath = Application.StartupPath + "\\Config";
			cerrada = false;
			LeerTableResults();
			// These indices follow the SELECT column order and must change with it.
			dataGridViewPatrones.Columns[6].Visible = true;
			dataGridViewPatrones.Columns[0].Width = 120;
			dataGridViewPatrones.Columns[1].Width = 140;
			dataGridViewPatrones.Columns[2].Width = 90;
			dataGridViewPatrones.Columns[3].Width = 90;
			dataGridViewPatrones.Columns[4].Width = 80;
			dataGridViewPatrones.Columns[5].Width = 80;
			dataGridViewPatrones.Columns[6].Width = 80;

			dataGridViewPatrones.RowHeadersWidth = 30;
			dataGridViewPatrones.Columns[2].DefaultCellStyle.Format = "0.0000";
			dataGridViewPatrones.Columns[3].DefaultCellStyle.Format = "0.00";
			dataGridViewPatrones.Columns[4].DefaultCellStyle.Format = "0.00";
			dataGridViewPatrones.Columns[5].DefaultCellStyle.Format = "0.00";

			dataGridViewPatrones.Font = new System.Drawing.Font(dataGridViewPatrones.Font, FontStyle.Bold);
			dataGridViewPatrones.Columns[1].SortMode = DataGridViewColumnSortMode.Automatic;
			dataGridViewPatrones.Columns[2].SortMode = DataGridViewColumnSortMode.Automatic;
			dataGridViewPatrones.Columns[3].SortMode = DataGridViewColumnSortMode.Automatic;
			dataGridViewPatrones.Columns[4].SortMode = DataGridViewColumnSortMode.Automatic;
			dataGridViewPatrones.Columns[5].SortMode = DataGridViewColumnSortMode.Automatic;
			// Newest results first.
			dataGridViewPatrones.Sort(dataGridViewPatrones.Columns[1], ListSortDirection.Descending);
			// Left blank until a crucible is picked; the radio handlers then show that crucible's
			// current coefficient.
			txtK.Text = "";

			// Runs after the grid is bound, because LenguajeSet renames column headers by index.
			LenguajeSet();
		}
		#endregion
		//***********************************************************
		//***********************************************************
		#region Timer
		private void tmr_Tick(object sender, EventArgs e)
		{
			// With no crucible chosen, the button keeps its state, which the designer sets to
			// disabled.
			if (!(rbA.Checked | rbB.Checked)) return;
			if (dataGridViewPatrones.SelectedRows.Count > 0) btnCal.Enabled = true;
			else btnCal.Enabled = false;

		}
		#endregion
		//**********************************************************
		//**********************************************************
		#region RadioButtons Crisol
		private void rbA_Click(object sender, EventArgs e)
		{
			Crisol = 0;
			txtK.Text = Convert.ToString(classAL202.parametros.Coeff_calibracion_A);
		}

		private void rbB_Click(object sender, EventArgs e)
		{
			Crisol = 1;
			txtK.Text = Convert.ToString(classAL202.parametros.Coeff_calibracion_B);
		}
		#endregion
		//**********************************************************
		//**********************************************************
		#region Cerrar Formulario
		private void calForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			cerrada = true;
		}
		#endregion
		//*********************************************************
		//*********************************************************
		#region Asignación textos en diversos idiomas
		private void LenguajeSet()
		{
			// Only Español and English are handled; with another language the messages keep their
			// field defaults.
			if (classAL202.parametros.leng == classAL202.Lenguaje.Español)
			{
				this.Text = "Formulario de Calibración del Analizador";
				gCrisol.Text = "Seleccione el Crisol";
				rbA.Text = "Crisol A";
				rbB.Text = "Crisol B";
				label1.Text = "Valor del Patrón";
				label2.Text = "Calibraciópn actual";
				btnCal.Text = "Calibrar";
				msg1 = "Introduzca el valor del Patrón";
				msg2 = "Error de datos en el valor del Patrón";
				msg3 = "Nueva Calibración: ";
				dataGridViewPatrones.Columns[1].HeaderText = "Fecha";
				dataGridViewPatrones.Columns[2].HeaderText = "Peso";
				dataGridViewPatrones.Columns[4].HeaderText = "Temperatura";
				dataGridViewPatrones.Columns[5].HeaderText = "Resultado";
				dataGridViewPatrones.Columns[6].HeaderText = "Crisol";

			}
			if (classAL202.parametros.leng == classAL202.Lenguaje.English)
			{
				this.Text = "Analyzer Calibration Form";
				gCrisol.Text = "Crucible Selection";
				rbA.Text = "Crucible A";
				rbB.Text = "Crucible B";
				label1.Text = "Standard Value";
				label2.Text = "Actual Calibration";
				btnCal.Text = "Calibrate";
				msg1 = "Enter the standard value";
				msg2 = "Data Input Error ";
				msg3 = "New Calibration Factor: ";
				dataGridViewPatrones.Columns[1].HeaderText = "Date";
				dataGridViewPatrones.Columns[2].HeaderText = "Weight";
				dataGridViewPatrones.Columns[4].HeaderText = "Temperature";
				dataGridViewPatrones.Columns[5].HeaderText = "Result";
				dataGridViewPatrones.Columns[6].HeaderText = "Crucible";

			}



		}
		#endregion
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Código generado por el Diseñador de Windows Forms
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dataGridViewPatrones = new System.Windows.Forms.DataGridView();
			this.label1 = new System.Windows.Forms.Label();
			this.txtPatron = new System.Windows.Forms.TextBox();
			this.btnCal = new System.Windows.Forms.Button();
			this.tmr = new System.Windows.Forms.Timer(this.components);
			this.label2 = new System.Windows.Forms.Label();
			this.txtK = new System.Windows.Forms.TextBox();
			this.gCrisol = new System.Windows.Forms.GroupBox();
			this.rbB = new System.Windows.Forms.RadioButton();
			this.rbA = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewPatrones)).BeginInit();
			this.gCrisol.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataGridViewPatrones
			// 
			this.dataGridViewPatrones.AllowUserToDeleteRows = false;
			this.dataGridViewPatrones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewPatrones.Location = new System.Drawing.Point(22, 21);
			this.dataGridViewPatrones.Name = "dataGridViewPatrones";
			this.dataGridViewPatrones.Size = new System.Drawing.Size(714, 391);
			this.dataGridViewPatrones.TabIndex = 10;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(413, 436);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 16);
			this.label1.TabIndex = 14;
			this.label1.Text = "Valor del Patrón";
			// 
			// txtPatron
			// 
			this.txtPatron.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPatron.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtPatron.Location = new System.Drawing.Point(539, 430);
			this.txtPatron.Name = "txtPatron";
			this.txtPatron.Size = new System.Drawing.Size(110, 22);
			this.txtPatron.TabIndex = 13;
			// 
			// btnCal
			// 
			this.btnCal.Enabled = false;
			this.btnCal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCal.Location = new System.Drawing.Point(509, 458);
			this.btnCal.Name = "btnCal";
			this.btnCal.Size = new System.Drawing.Size(140, 46);
			this.btnCal.TabIndex = 12;
			this.btnCal.Text = "Calibrar";
			this.btnCal.UseVisualStyleBackColor = true;
			this.btnCal.Click += new System.EventHandler(this.btnCal_Click);
			// 
			// tmr
			// 
			this.tmr.Enabled = true;
			this.tmr.Interval = 300;
			this.tmr.Tick += new System.EventHandler(this.tmr_Tick);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(6, 84);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(134, 16);
			this.label2.TabIndex = 16;
			this.label2.Text = "Calibración Actual";
			// 
			// txtK
			// 
			this.txtK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtK.Location = new System.Drawing.Point(160, 82);
			this.txtK.Name = "txtK";
			this.txtK.Size = new System.Drawing.Size(110, 22);
			this.txtK.TabIndex = 15;
			// 
			// gCrisol
			// 
			this.gCrisol.Controls.Add(this.rbB);
			this.gCrisol.Controls.Add(this.txtK);
			this.gCrisol.Controls.Add(this.label2);
			this.gCrisol.Controls.Add(this.rbA);
			this.gCrisol.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gCrisol.Location = new System.Drawing.Point(22, 436);
			this.gCrisol.Name = "gCrisol";
			this.gCrisol.Size = new System.Drawing.Size(299, 118);
			this.gCrisol.TabIndex = 17;
			this.gCrisol.TabStop = false;
			this.gCrisol.Text = "Seleccione Crisol";
			// 
			// rbB
			// 
			this.rbB.AutoSize = true;
			this.rbB.Location = new System.Drawing.Point(7, 53);
			this.rbB.Name = "rbB";
			this.rbB.Size = new System.Drawing.Size(83, 22);
			this.rbB.TabIndex = 1;
			this.rbB.TabStop = true;
			this.rbB.Text = "Crisol B";
			this.rbB.UseVisualStyleBackColor = true;
			this.rbB.Click += new System.EventHandler(this.rbB_Click);
			// 
			// rbA
			// 
			this.rbA.AutoSize = true;
			this.rbA.Location = new System.Drawing.Point(7, 25);
			this.rbA.Name = "rbA";
			this.rbA.Size = new System.Drawing.Size(81, 22);
			this.rbA.TabIndex = 0;
			this.rbA.TabStop = true;
			this.rbA.Text = "Crisol A";
			this.rbA.UseVisualStyleBackColor = true;
			this.rbA.Click += new System.EventHandler(this.rbA_Click);
			// 
			// calForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(761, 566);
			this.Controls.Add(this.gCrisol);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtPatron);
			this.Controls.Add(this.btnCal);
			this.Controls.Add(this.dataGridViewPatrones);
			this.Name = "calForm";
			this.Text = "Formulario de Calibración";
			this.Load += new System.EventHandler(this.calForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.calForm_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewPatrones)).EndInit();
			this.gCrisol.ResumeLayout(false);
			this.gCrisol.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
