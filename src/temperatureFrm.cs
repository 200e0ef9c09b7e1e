/*
 * Plots crucible A, crucible B and oven temperatures against time, each with a dotted setpoint
 * curve in the same color. The constructor creates the six point lists. Load picks the label texts
 * by language and only then builds the graph, because CreateGraph reads those texts when it adds
 * curves. A 250 ms timer enabled in the designer appends the latest classAL202.Temperaturas and
 * Setpoints and redraws. Nothing here removes points, so each list grows by four points a second
 * while the form is open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Printing;

using ZedGraph;

namespace AL204
{
	/// <summary>
	/// Descripción breve de grafo.
	/// </summary>
	public class temperatureFrm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds only the last PadreFrm opened by a double-click on the graph.
		/// </summary>
		PadreFrm pid;

		/// <summary>
		/// The curves are bound to these lists, so points added to them appear at the next redraw.
		/// </summary>
		public PointPairList  valoresCrisol_A;
		public PointPairList  valoresOven;
		public PointPairList  valoresCrisol_B;
		public PointPairList  Oven_SetPoint;
		public PointPairList  Crisol_A_SetPoint;
		public PointPairList  Crisol_B_SetPoint;

		private string _curvaA;
		private string _curvaB;
		private string _curvaOven;
		private string _titleX;
		private string _titleY;

		/// <summary>
		/// Static flag shared by all instances: false from construction or Load until FormClosed.
		/// </summary>
		public static bool cerrada=true;

		
		private System.Windows.Forms.Timer tmrGrafico;
		private ZedGraphControl zedGraphControl1;
		private IContainer components = null;

		#region Constructors

		public temperatureFrm()
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
			temperatureFrm.cerrada = false;
			valoresCrisol_A = new PointPairList();
			valoresOven = new PointPairList();
			valoresCrisol_B = new PointPairList();
			Oven_SetPoint = new PointPairList();
			Crisol_A_SetPoint = new PointPairList();
			Crisol_B_SetPoint = new PointPairList();
		}

		#endregion 

		#region Event Handlers


		private void temperatureFrm_Load(object sender, System.EventArgs e)
		{
			temperatureFrm.cerrada = false;
			LenguajeSet();
			CreateGraph(zedGraphControl1);
			SetSize();
		}

		private void temperatureFrm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			temperatureFrm.cerrada = true;
		}

		/// <summary>
		/// Keeps a 10-pixel margin on every side; a client area of 788 by 459 gives a graph of 768
		/// by 439 at (10, 10).
		/// </summary>
		private void SetSize()
		{
			zedGraphControl1.Location = new Point( 10, 10 );
			zedGraphControl1.Size = new Size( ClientRectangle.Width - 20, ClientRectangle.Height - 20 );
		}

		/// <summary>
		/// Curve legends and axis titles are read from the _curva and _title fields at this point,
		/// so LenguajeSet must run first. The title is the date the graph was built and is not
		/// updated afterwards. The X axis is a Date axis because tmrGrafico_Tick uses OLE
		/// Automation dates as X values.
		/// </summary>
		private void CreateGraph( ZedGraphControl zg1 )
		{
			// Crear el gráfico
			GraphPane myPane = zg1.GraphPane;

			// Ajustar el título del gráfico y los ejes
			myPane.Title.Text = DateTime.Now.ToShortDateString();
			myPane.XAxis.Title.Text = _titleX;
			myPane.YAxis.Title.Text = _titleY;

			// Cambiar la escala de los valores del eje X a tiempos
			myPane.XAxis.Type = AxisType.Date;
			   
			LineItem myCurve = myPane.AddCurve( _curvaA, valoresCrisol_A, Color.Red, SymbolType.None);
			myCurve.Symbol.Size = 2f;
			myCurve.Symbol.Fill = new Fill(Color.Green);

			LineItem myCurve1 = myPane.AddCurve( _curvaOven, valoresOven, Color.Blue  , SymbolType.None);
			myCurve1.Symbol.Size = 2f;
			myCurve1.Symbol.Fill = new Fill(Color.Green);

			LineItem myCurve2 = myPane.AddCurve( _curvaB, valoresCrisol_B, Color.DarkGreen  , SymbolType.None);
			myCurve2.Symbol.Size = 2f;
			myCurve2.Symbol.Fill = new Fill(Color.Green);


			// The setpoint curves reuse the colors of their measured curves but are dotted and 2
			// wide.
			LineItem Oven_setPoint = myPane.AddCurve( "Oven SetPoint", Oven_SetPoint, Color.Blue , SymbolType.None);
			Oven_setPoint.Line.Width = 2f;
			Oven_setPoint.Line.Style = System.Drawing.Drawing2D.DashStyle.Dot;

			LineItem Crisol_A_setPoint = myPane.AddCurve( "Crisol A SetPoint", Crisol_A_SetPoint, Color.Red   , SymbolType.None);
			Crisol_A_setPoint.Line.Width = 2f;
			Crisol_A_setPoint.Line.Style = System.Drawing.Drawing2D.DashStyle.Dot ;

			LineItem Crisol_B_setPoint = myPane.AddCurve( "Crisol B SetPoint", Crisol_B_SetPoint, Color.DarkGreen   , SymbolType.None);
			Crisol_B_setPoint.Line.Width = 2f;
			Crisol_B_setPoint.Line.Style = System.Drawing.Drawing2D.DashStyle.Dot ;


			myPane.YAxis.MinorGrid.IsVisible = true;
			myPane.YAxis.MajorGrid.IsVisible = true;
			myPane.XAxis.MinorGrid.IsVisible = true;
			myPane.XAxis.MajorGrid.IsVisible = true;
			myPane.XAxis.MinorGrid.Color = System.Drawing.Color.LightGray;
			myPane.YAxis.MinorGrid.Color = System.Drawing.Color.LightGray;


			// Ajustar inmediatamente los valores calculados anteriormente
			zg1.AxisChange();
		}




    /// <summary>
    /// Each call adds all six curves to the same pane again.
    /// </summary>
    private void grafo_Load(object sender, System.EventArgs e)
    {
      CreateGraph( zedGraphControl1 );
    }


    #endregion 

		#region Ventana de código generado por el Diseñador de Windows Forms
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


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(temperatureFrm));
			this.tmrGrafico = new System.Windows.Forms.Timer(this.components);
			this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
			this.SuspendLayout();
			// 
			// tmrGrafico
			// 
			this.tmrGrafico.Enabled = true;
			this.tmrGrafico.Interval = 250;
			this.tmrGrafico.Tick += new System.EventHandler(this.tmrGrafico_Tick);
			// 
			// zedGraphControl1
			// 
			this.zedGraphControl1.Location = new System.Drawing.Point(141, 78);
			this.zedGraphControl1.Name = "zedGraphControl1";
			this.zedGraphControl1.ScrollGrace = 0D;
			this.zedGraphControl1.ScrollMaxX = 0D;
			this.zedGraphControl1.ScrollMaxY = 0D;
			this.zedGraphControl1.ScrollMaxY2 = 0D;
			this.zedGraphControl1.ScrollMinX = 0D;
			this.zedGraphControl1.ScrollMinY = 0D;
			this.zedGraphControl1.ScrollMinY2 = 0D;
			this.zedGraphControl1.Size = new System.Drawing.Size(540, 261);
			this.zedGraphControl1.TabIndex = 0;
			this.zedGraphControl1.DoubleClick += new System.EventHandler(this.zedGraphControl1_DoubleClick);
			// 
			// temperatureFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(788, 459);
			this.Controls.Add(this.zedGraphControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "temperatureFrm";
			this.Text = "Diagrama de evolución de las temperaturas";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.temperatureFrm_FormClosed);
			this.Load += new System.EventHandler(this.temperatureFrm_Load);
			this.Resize += new System.EventHandler(this.temperatureFrm_Resize);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

    private void temperatureFrm_Resize(object sender, System.EventArgs e)
    {
      SetSize();
    }

		/// <summary>
		/// Temperaturas and Setpoints are indexed 0 for crucible A, 1 for crucible B and 2 for the
		/// oven, the same channel numbers SalvarCambios sends. X is the current time as an OLE
		/// Automation date, a day count with the time of day as a fraction.
		/// </summary>
		private void tmrGrafico_Tick(object sender, System.EventArgs e)
		{

			// Any exception is swallowed, which drops the rest of that tick's points; the timer
			// keeps running.
			try
			{
				valoresOven.Add( DateTime.Now.ToOADate(), classAL202.Temperaturas[2] );
				valoresCrisol_A.Add( DateTime.Now.ToOADate(), classAL202.Temperaturas[0] );
				valoresCrisol_B.Add( DateTime.Now.ToOADate(), classAL202.Temperaturas[1] );
				Oven_SetPoint.Add( DateTime.Now.ToOADate(), classAL202.Setpoints[2] );
				Crisol_A_SetPoint.Add( DateTime.Now.ToOADate(), classAL202.Setpoints[0] );
				Crisol_B_SetPoint.Add( DateTime.Now.ToOADate(), classAL202.Setpoints[1] );

				SetSize();
				zedGraphControl1.ScrollMinX = 0;
				zedGraphControl1.ScrollMinY = 0;
				// AxisChange rescales the axes to the new points before Refresh and Update redraw
				// at once.
				zedGraphControl1.AxisChange();
				zedGraphControl1.Refresh();
				zedGraphControl1.Update();
			}
			catch {}
		}

		/// <summary>
		/// Each double-click opens a new PadreFrm.
		/// </summary>
		private void zedGraphControl1_DoubleClick(object sender, System.EventArgs e)
		{
			pid = new PadreFrm();
			pid.Show();
		}

		/// <summary>
		/// If leng is neither value, the fields stay null and the designer title remains.
		/// </summary>
		private void LenguajeSet()
		{
			if (classAL202.parametros.leng == classAL202.Lenguaje.Español)
			{
				this.Text = "Diagramas de evolución de las temperaturas";
				this._curvaA = "Temperatura del Crisol A";
				this._curvaB = "Temperatura del Crisol B";
				this._curvaOven = "Temperatura del Oven";
				this._titleX = "Tiempo";
				this._titleY = "Temperatura";
			}

			if (classAL202.parametros.leng == classAL202.Lenguaje.English)
			{
				this.Text = "Temperatures Evolution Graphs";
				this._curvaA = "Crucible A Temperature";
				this._curvaB = "Crucible B Temperature";
				this._curvaOven = "Oven Temperature";
				this._titleX = "Time";
				this._titleY = "Temperature, ºC";
			}
		}
	}
}
