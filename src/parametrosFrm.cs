/*
 * Edits the active application's configuration in a two-column grid of parameter names and values,
 * and writes it back to disk. Load sets the UI language, points ApplDirPath at Config\Aplicaciones
 * under the startup path, has classAL202 read the parameters there, and binds the grid through
 * gridInit. Saving copies grid rows 0 to 15 into classAL202.parametros and the first row of
 * classAL202.XML_params, sends three temperature setpoints to the device, and writes the file
 * named in row 16. Rows 16 and 17 are edited through combo boxes laid over the cell: one activates
 * an application, the other stores the language.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace AL204
{
	/// <summary>
	/// Descripción breve de parametrosFrm.
	/// </summary>
	public class parametrosFrm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Static, so every instance shares it: true before the first Load, false from Load until
		/// FormClosed.
		/// </summary>
		public static bool cerrada=true;
		/// <summary>
		/// Folder holding one XML file per application. It is set only in Load, so every save and
		/// activation below assumes Load has already run.
		/// </summary>
		private string ApplDirPath;
		/// <summary>
		/// Grid row the combo box was last laid over, 16 or 17. comboApp_SelectedIndexChanged
		/// writes its choice back into this row.
		/// </summary>
		private int ComboRow;

		private System.Windows.Forms.DataGrid dGrid;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.ComboBox comboApp;
		private System.Windows.Forms.ComboBox comboLeng;
		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public parametrosFrm()
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
		}

		

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(parametrosFrm));
			this.dGrid = new System.Windows.Forms.DataGrid();
			this.btnSave = new System.Windows.Forms.Button();
			this.comboApp = new System.Windows.Forms.ComboBox();
			this.comboLeng = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.dGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// dGrid
			// 
			this.dGrid.AllowSorting = false;
			this.dGrid.AlternatingBackColor = System.Drawing.Color.White;
			this.dGrid.BackColor = System.Drawing.Color.White;
			this.dGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dGrid.CaptionBackColor = System.Drawing.Color.Teal;
			this.dGrid.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dGrid.CaptionForeColor = System.Drawing.Color.White;
			this.dGrid.DataMember = "";
			this.dGrid.FlatMode = true;
			this.dGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dGrid.ForeColor = System.Drawing.Color.Black;
			this.dGrid.GridLineColor = System.Drawing.Color.Silver;
			this.dGrid.HeaderBackColor = System.Drawing.Color.Black;
			this.dGrid.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dGrid.HeaderForeColor = System.Drawing.Color.White;
			this.dGrid.LinkColor = System.Drawing.Color.Purple;
			this.dGrid.Location = new System.Drawing.Point(-1, -2);
			this.dGrid.Name = "dGrid";
			this.dGrid.ParentRowsBackColor = System.Drawing.Color.Gray;
			this.dGrid.ParentRowsForeColor = System.Drawing.Color.White;
			this.dGrid.PreferredColumnWidth = 170;
			this.dGrid.PreferredRowHeight = 21;
			this.dGrid.RowHeadersVisible = false;
			this.dGrid.RowHeaderWidth = 4;
			this.dGrid.SelectionBackColor = System.Drawing.Color.Maroon;
			this.dGrid.SelectionForeColor = System.Drawing.Color.White;
			this.dGrid.Size = new System.Drawing.Size(369, 472);
			this.dGrid.TabIndex = 0;
			this.dGrid.CurrentCellChanged += new System.EventHandler(this.dGrid_CurrentCellChanged);
			// 
			// btnSave
			// 
			this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSave.Location = new System.Drawing.Point(24, 476);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(245, 43);
			this.btnSave.TabIndex = 3;
			this.btnSave.Text = "Activar y guardar cambios";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// comboApp
			// 
			this.comboApp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboApp.FormattingEnabled = true;
			this.comboApp.Location = new System.Drawing.Point(196, 394);
			this.comboApp.Name = "comboApp";
			this.comboApp.Size = new System.Drawing.Size(100, 24);
			this.comboApp.TabIndex = 4;
			this.comboApp.Visible = false;
			this.comboApp.SelectedIndexChanged += new System.EventHandler(this.comboApp_SelectedIndexChanged);
			// 
			// comboLeng
			// 
			this.comboLeng.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboLeng.FormattingEnabled = true;
			this.comboLeng.Location = new System.Drawing.Point(196, 413);
			this.comboLeng.Name = "comboLeng";
			this.comboLeng.Size = new System.Drawing.Size(100, 24);
			this.comboLeng.TabIndex = 5;
			this.comboLeng.Visible = false;
			this.comboLeng.SelectedIndexChanged += new System.EventHandler(this.comboLeng_SelectedIndexChanged);
			// 
			// parametrosFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(370, 531);
			this.Controls.Add(this.comboLeng);
			this.Controls.Add(this.comboApp);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.dGrid);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "parametrosFrm";
			this.Text = "Parámetros de configuración del equipo";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.parametrosFrm_FormClosed);
			this.Load += new System.EventHandler(this.parametrosFrm_Load);
			this.DoubleClick += new System.EventHandler(this.parametrosFrm_DoubleClick);
			((System.ComponentModel.ISupportInitialize)(this.dGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void parametrosFrm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			cerrada = true;
		}

		/// <summary>
		/// The language is applied first so the title and button text match it; if leng is neither
		/// value, the designer texts stay. The parameters must be read from disk before gridInit,
		/// which binds to classAL202.ApplicationParameters and fills comboApp from
		/// classAL202.Aplicaciones.
		/// </summary>
		private void parametrosFrm_Load(object sender, System.EventArgs e)
		{

			cerrada = false;

			if (classAL202.parametros.leng==classAL202.Lenguaje.Español)
			{
				this.Text = "RELACION DE PARAMETROS DEL EQUIPO";
				this.btnSave.Text = "Activar y guardar cambios";
			}

			if (classAL202.parametros.leng==classAL202.Lenguaje.English)
			{
				this.Text = "ANALYZER PARAMETERS";
				this.btnSave.Text = "Enable and Save Changes";
			}
			
			ApplDirPath = Application.StartupPath + @"\Config\Aplicaciones"; 
			classAL202.Read_params_from_disk(ApplDirPath);
			gridInit();
		}

		/// <summary>
		/// Double-clicking the form background closes it, and closing sets cerrada through
		/// FormClosed.
		/// </summary>
		private void parametrosFrm_DoubleClick(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			SalvarCambios();
		}

		/// <summary>
		/// Column 1 of each grid row maps to one field of classAL202.parametros and one column of
		/// the first XML_params row: rows 0 to 14 go to columns 0 to 14, and row 15 goes to column
		/// 20. Rows are handled in order, and a failing conversion stops at that row. Fields, XML
		/// columns and device commands from earlier rows therefore stay applied when the error box
		/// appears.
		/// </summary>
		private void SalvarCambios()
		{
			Int16 Setpoint = 0;

			try
			{
				DataGridCell CelN = new DataGridCell();

				CelN.ColumnNumber = 1;
				CelN.RowNumber = 0;
				// Row 0 is kept as text. Every other row is converted, and Convert throws on text
				// that is not a number of the target type.
				classAL202.parametros.BalancePort = dGrid[CelN].ToString();
				classAL202.XML_params.Tables[0].Rows[0][0] = classAL202.parametros.BalancePort;

				CelN.RowNumber = 1;
				classAL202.parametros.Blanco_A = Convert.ToDouble(dGrid[CelN]);
				classAL202.XML_params.Tables[0].Rows[0][1] = classAL202.parametros.Blanco_A;

				CelN.RowNumber = 2;
				classAL202.parametros.Blanco_B = Convert.ToDouble(dGrid[CelN]);
				classAL202.XML_params.Tables[0].Rows[0][2] = classAL202.parametros.Blanco_B;

				CelN.RowNumber = 3;
				classAL202.parametros.Coeff_calibracion_A = Convert.ToDouble(dGrid[CelN]);
				// Calibration coefficients are rounded to six decimals before storing, e.g.
				// 1.23456789 becomes 1.234568.
				classAL202.parametros.Coeff_calibracion_A = Math.Round(classAL202.parametros.Coeff_calibracion_A, 6);
				classAL202.XML_params.Tables[0].Rows[0][3] = classAL202.parametros.Coeff_calibracion_A;

				CelN.RowNumber = 4;
				classAL202.parametros.Coeff_calibracion_B = Convert.ToDouble(dGrid[CelN]);
				classAL202.parametros.Coeff_calibracion_B = Math.Round(classAL202.parametros.Coeff_calibracion_B, 6);
				classAL202.XML_params.Tables[0].Rows[0][4] = classAL202.parametros.Coeff_calibracion_B;

				CelN.RowNumber = 5;
				classAL202.parametros.Tiempo_analisis = Convert.ToUInt16(dGrid[CelN]);
				classAL202.XML_params.Tables[0].Rows[0][5] = classAL202.parametros.Tiempo_analisis;

				CelN.RowNumber = 6;
				classAL202.parametros.Tiempo_dosif_NaOH = Convert.ToUInt16(dGrid[CelN]);
				classAL202.XML_params.Tables[0].Rows[0][6] = classAL202.parametros.Tiempo_dosif_NaOH;

				CelN.RowNumber = 7;
				// Convert.ToByte accepts 0 to 255 and throws above that, which lands in the catch.
				// Values from 141 to 255 are then capped at 140, so 150 is stored and sent as 140.
				classAL202.parametros.Temperatura_crisol_A = Convert.ToByte(dGrid[CelN]);
				if (classAL202.parametros.Temperatura_crisol_A > 140) classAL202.parametros.Temperatura_crisol_A = 140;
				classAL202.XML_params.Tables[0].Rows[0][7] = classAL202.parametros.Temperatura_crisol_A;
				// Cmd_buffer[1] selects the channel: 0 here, 1 for crucible B and 2 for the oven.
				// The 16-bit value from classAL202.Setpoint goes low byte into [2] and high byte
				// into [3]. For a setpoint of 1000, 1000 >> 8 = 3 and 1000 % 256 = 232, so [3] = 3
				// and [2] = 232.
				classAL202.Cmd_buffer[1] = 0;
				Setpoint = classAL202.Setpoint(Convert.ToDouble(classAL202.parametros.Temperatura_crisol_A));
				classAL202.Cmd_buffer[3] = (byte)(Setpoint >> 8);
				classAL202.Cmd_buffer[2] = (byte)(Setpoint % 256);
				classAL202.Send_Cmd(3);

				CelN.RowNumber = 8;
				classAL202.parametros.Temperatura_crisol_B = Convert.ToByte(dGrid[CelN]);
				if (classAL202.parametros.Temperatura_crisol_B > 140) classAL202.parametros.Temperatura_crisol_B = 140;
				classAL202.XML_params.Tables[0].Rows[0][8] = classAL202.parametros.Temperatura_crisol_B;
				classAL202.Cmd_buffer[1] = 1;
				Setpoint = classAL202.Setpoint(Convert.ToDouble(classAL202.parametros.Temperatura_crisol_B));
				classAL202.Cmd_buffer[3] = (byte)(Setpoint >> 8);
				classAL202.Cmd_buffer[2] = (byte)(Setpoint % 256);
				classAL202.Send_Cmd(3);

				CelN.RowNumber = 9;
				// The oven is sent on channel 2. Its value is limited only by Convert.ToByte's
				// range of 0 to 255.
				classAL202.parametros.Temperatura_oven = Convert.ToByte(dGrid[CelN]);
				classAL202.XML_params.Tables[0].Rows[0][9] = classAL202.parametros.Temperatura_oven;
				classAL202.Cmd_buffer[1] = 2;
				Setpoint = classAL202.Setpoint(Convert.ToDouble(classAL202.parametros.Temperatura_oven));
				classAL202.Cmd_buffer[3] = (byte)(Setpoint >> 8);
				classAL202.Cmd_buffer[2] = (byte)(Setpoint % 256);
				classAL202.Send_Cmd(3);

				CelN.RowNumber = 10;
				classAL202.parametros.V_agitador = Convert.ToByte(dGrid[CelN]);
				classAL202.XML_params.Tables[0].Rows[0][10] = classAL202.parametros.V_agitador;

				CelN.RowNumber = 11;
				// Rows 11 to 14 fill Coeficientes[0] to [3] and XML columns 11 to 14.
				classAL202.parametros.Coeficientes[0] = Convert.ToDouble(dGrid[CelN]);
				classAL202.XML_params.Tables[0].Rows[0][11] = classAL202.parametros.Coeficientes[0];

				CelN.RowNumber = 12;
				classAL202.parametros.Coeficientes[1] = Convert.ToDouble(dGrid[CelN]);
				classAL202.XML_params.Tables[0].Rows[0][12] = classAL202.parametros.Coeficientes[1];

				CelN.RowNumber = 13;
				classAL202.parametros.Coeficientes[2] = Convert.ToDouble(dGrid[CelN]);
				classAL202.XML_params.Tables[0].Rows[0][13] = classAL202.parametros.Coeficientes[2];

				CelN.RowNumber = 14;
				classAL202.parametros.Coeficientes[3] = Convert.ToDouble(dGrid[CelN]);
				classAL202.XML_params.Tables[0].Rows[0][14] = classAL202.parametros.Coeficientes[3];

				CelN.RowNumber = 15;
				classAL202.parametros.Tiempo_blanco = Convert.ToUInt16(dGrid[CelN]);
				// Row 15 is stored in XML column 20, not 15, so from here the grid row and the XML
				// column no longer match.
				classAL202.XML_params.Tables[0].Rows[0][20] = classAL202.parametros.Tiempo_blanco;
			}
			catch
			{
				// Any failed conversion in rows 0 to 15 shows this message and skips the save to
				// disk below.
				System.Windows.Forms.MessageBox.Show("Error de entrada de datos");
				return;
			}

			//Salvar el nombre de la aplicacion

			DataGridCell Cel = new DataGridCell();
			Cel.ColumnNumber = 1;
			Cel.RowNumber = 16;
			// This runs only after all sixteen rows have converted. The file name is the
			// application name shown in row 16, so a name X is saved as ApplDirPath\X.xml.
			classAL202.Save_Applications_to_disk(ApplDirPath + @"\" + dGrid[Cel].ToString() + ".xml");
		}

		/// <summary>
		/// Each call opens a new modeless manualFrm; nothing here keeps or reuses it.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			manualFrm f = new manualFrm();
			f.Show();
		}

		private void button1_Click_1(object sender, System.EventArgs e)
		{
			manualFrm f = new manualFrm();
			f.Show();
		}

		/// <summary>
		/// Writes the chosen name into the grid, then marks that application as active, saves it,
		/// rereads the folder and rebinds the grid to the refreshed ApplicationParameters.
		/// Activar_Applicacion runs first and leaves XML_params holding the chosen file's table,
		/// with column 32 set to "true".
		/// </summary>
		private void comboApp_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DataGridCell Cell = new DataGridCell();
			Cell.RowNumber = ComboRow;
			Cell.ColumnNumber = 1;
			dGrid[Cell] = comboApp.Text;
			comboApp.Visible = false;
			Activar_Applicacion(comboApp.Text);
			classAL202.Save_Applications_to_disk(ApplDirPath + @"\" + comboApp.Text + ".xml");
			classAL202.Read_params_from_disk(ApplDirPath);
			dGrid.DataSource = classAL202.ApplicationParameters;
			dGrid.Refresh();
		}

		/// <summary>
		/// Any cell change hides comboApp, and only column 1 of rows 16 and 17 opens a combo.
		/// GetCellBounds is relative to the grid, so the grid's Left and Top are added to place the
		/// combo over the cell in form coordinates. For example, a cell at X 170 in a grid at Left
		/// -1 puts the combo at 169.
		/// </summary>
		private void dGrid_CurrentCellChanged(object sender, System.EventArgs e)
		{
			if (comboApp.Visible) comboApp.Visible = false;
			if (dGrid.CurrentCell.ColumnNumber != 1)
				return;

			if (dGrid.CurrentCell.RowNumber == 16)
			{
				ComboRow = dGrid.CurrentCell.RowNumber;
				Int32 nHeight = dGrid.GetCellBounds(dGrid.CurrentCell.RowNumber, dGrid.CurrentCell.ColumnNumber).Height;
				Int32 nWidth = dGrid.GetCellBounds(dGrid.CurrentCell.RowNumber, dGrid.CurrentCell.ColumnNumber).Width;
				Int32 nLeft = dGrid.GetCellBounds(dGrid.CurrentCell.RowNumber, dGrid.CurrentCell.ColumnNumber).X + dGrid.Left;
				Int32 nTop = dGrid.GetCellBounds(dGrid.CurrentCell.RowNumber, dGrid.CurrentCell.ColumnNumber).Y + dGrid.Top;

				if (ComboRow == 16)
				{
					comboApp.Left = nLeft;
					comboApp.Top = nTop;
					comboApp.Height = nHeight;
					comboApp.Width = nWidth;
					comboApp.Visible = true;
					comboApp.DroppedDown = true;
				}
			}

			if (dGrid.CurrentCell.RowNumber == 17)
			{
				ComboRow = dGrid.CurrentCell.RowNumber;
				Int32 nHeight = dGrid.GetCellBounds(dGrid.CurrentCell.RowNumber, dGrid.CurrentCell.ColumnNumber).Height;
				Int32 nWidth = dGrid.GetCellBounds(dGrid.CurrentCell.RowNumber, dGrid.CurrentCell.ColumnNumber).Width;
				Int32 nLeft = dGrid.GetCellBounds(dGrid.CurrentCell.RowNumber, dGrid.CurrentCell.ColumnNumber).X + dGrid.Left;
				Int32 nTop = dGrid.GetCellBounds(dGrid.CurrentCell.RowNumber, dGrid.CurrentCell.ColumnNumber).Y + dGrid.Top;

				if (ComboRow == 17)
				{
					comboLeng.Left = nLeft;
					comboLeng.Top = nTop;
					comboLeng.Height = nHeight;
					comboLeng.Width = nWidth;
					comboLeng.Visible = true;
					comboLeng.DroppedDown = true;
				}
			}
		}

		/// <summary>
		/// Every file in ApplDirPath is read as XML and written back with column 32 of its first
		/// row set to "false". The named file is then rewritten with "true", which leaves it as the
		/// one marked active. Aplicaciones.n gets the file count, and gridInit uses it to fill
		/// comboApp.
		/// </summary>
		private void Activar_Applicacion(string ApplName)
		{
			int iN = 0;
			string[] objFileNames = System.IO.Directory.GetFiles(ApplDirPath);
			iN = System.IO.Directory.GetFiles(ApplDirPath).Length;
			classAL202.Aplicaciones.n = iN;

			for(int i=0;i<iN;i++)
			{
				// Clear is needed because ReadXml adds rows to the existing tables; without it,
				// Rows[0] would still be the first file read.
				classAL202.XML_params.Clear();
				classAL202.XML_params.ReadXml(objFileNames[i]);
				classAL202.XML_params.Tables[0].Rows[0][32]="false";
				classAL202.XML_params.WriteXml(objFileNames[i]);
			}

			classAL202.XML_params.Clear();
			classAL202.XML_params.ReadXml(ApplDirPath + @"\" + ApplName + ".xml");
			classAL202.XML_params.Tables[0].Rows[0][32]="true";
			classAL202.XML_params.WriteXml(ApplDirPath + @"\" + ApplName + ".xml");
		}

		/// <summary>
		/// Index 0 is Español and 1 is English, matching the order in which gridInit adds the
		/// items. The choice goes into parametros.leng and column 34 of the current XML_params row.
		/// That row's column 33 supplies the file name to save to, so XML_params must hold the
		/// active application's data when this runs. gridInit then rebuilds the headers in the new
		/// language.
		/// </summary>
		private void comboLeng_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DataGridCell Cell = new DataGridCell();
			Cell.RowNumber = 17;
			Cell.ColumnNumber = 1;
			dGrid[Cell] = comboLeng.Text;
			comboLeng.Visible = false;

			if (comboLeng.SelectedIndex == 0)
			{
				classAL202.parametros.leng = classAL202.Lenguaje.Español;
				classAL202.XML_params.Tables[0].Rows[0][34] = "Español";
			}

			if (comboLeng.SelectedIndex == 1)
			{
				classAL202.parametros.leng = classAL202.Lenguaje.English;
				classAL202.XML_params.Tables[0].Rows[0][34] = "English";
			}

			string nombre = Convert.ToString(classAL202.XML_params.Tables[0].Rows[0][33]);
			classAL202.Save_Applications_to_disk(ApplDirPath + @"\" + nombre + ".xml");
			classAL202.Read_params_from_disk(ApplDirPath);
			gridInit();
		}

		/// <summary>
		/// Binds dGrid to ApplicationParameters and replaces its table style: column 0 shows
		/// read-only parameter names and column 1 shows editable values. Column styles map by each
		/// DataColumn's Caption, which defaults to the column name when no caption is set. The
		/// combos are refilled on each call, so comboApp lists the first Aplicaciones.n names.
		/// </summary>
		private void gridInit()
		{
			dGrid.DataSource = classAL202.ApplicationParameters;

			DataGridTableStyle TableStyle = new DataGridTableStyle();
			TableStyle.DataGrid = dGrid;
			// The style takes effect only while MappingName equals the bound table's name.
			TableStyle.MappingName = classAL202.ApplicationParameters.TableName;
			TableStyle.ColumnHeadersVisible = true;
			TableStyle.RowHeadersVisible = true;
			TableStyle.RowHeaderWidth = 4;
			TableStyle.PreferredRowHeight = 21;
			TableStyle.SelectionBackColor = System.Drawing.Color.Blue;
			TableStyle.AllowSorting = false;

			DataGridTextBoxColumn ParameterColumnStyle = new DataGridTextBoxColumn();
			ParameterColumnStyle.MappingName = classAL202.ApplicationParameters.Columns[0].Caption;

			if (classAL202.parametros.leng == classAL202.Lenguaje.Español)
				ParameterColumnStyle.HeaderText = "Parámetro";

			if (classAL202.parametros.leng == classAL202.Lenguaje.English)
				ParameterColumnStyle.HeaderText = "Parametr";

			ParameterColumnStyle.TextBox.Enabled = true;
			ParameterColumnStyle.Width = 180;
			ParameterColumnStyle.ReadOnly = true;
			TableStyle.GridColumnStyles.Add(ParameterColumnStyle);

			DataGridTextBoxColumn ValueStyle = new DataGridTextBoxColumn();
			ValueStyle.MappingName = classAL202.ApplicationParameters.Columns[1].Caption;

			if (classAL202.parametros.leng == classAL202.Lenguaje.Español)
				ValueStyle.HeaderText = "Valores";

			if (classAL202.parametros.leng == classAL202.Lenguaje.English)
				ValueStyle.HeaderText = "Values";

			ValueStyle.TextBox.Enabled = true;
			ValueStyle.Width = 160;
			TableStyle.GridColumnStyles.Add(ValueStyle);

			// The style of an earlier call has the same mapping name, so it goes first.
			dGrid.TableStyles.Clear();
			dGrid.TableStyles.Add(TableStyle);

			dGrid.Refresh();

			comboApp.Items.Clear();
			for (int i=0;i<classAL202.Aplicaciones.n;i++) 
				comboApp.Items.Add(classAL202.Aplicaciones.nombres[i].ToString());

			comboLeng.Items.Clear();
			comboLeng.Items.Add("Español");
			comboLeng.Items.Add("English");
		}
	}
}
