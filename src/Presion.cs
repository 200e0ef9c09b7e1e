/*
 * Plots the live pressures of crucibles A and B for a leak check: a Windows Forms timer, started
 * on load, appends classAL202.Presiones every Periodo ms to two point lists drawn as a red and a
 * blue curve against time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace AL204
{
	/// <summary>
	/// Chequeo de fugas: presiones de los crisoles A y B en vivo.
	/// </summary>
	public class Presion : Form
	{
		/// <summary>
		/// Starts true, goes false on Load and back to true on close; being static, it follows
		/// whichever instance loaded or closed last.
		/// </summary>
		public static bool cerrada = true;
		public PointPairList valoresA = new PointPairList();
		public PointPairList valoresB = new PointPairList();
		private string _curvaA, _curvaB, _titleX, _titleY;
		private ZedGraphControl Graph;
		private Timer tmr;

		public Presion()
		{
			Graph = new ZedGraphControl();
			Graph.Dock = DockStyle.Fill;
			tmr = new Timer();
			// Periodo is 250 ms, so each curve gains four points per second while the window is
			// open.
			tmr.Interval = classAL202.Periodo;
			tmr.Tick += new EventHandler(tmr_Tick);
			Controls.Add(Graph);
			ClientSize = new Size(700, 450);
			Load += new EventHandler(Presion_Load);
			FormClosed += new FormClosedEventHandler(Presion_FormClosed);
		}

		private void Presion_Load(object sender, EventArgs e)
		{
			cerrada = false;
			// Must run before the pane is built, since the titles and curve labels below read the
			// fields it fills.
			LenguajeSet();
			GraphPane myPane = Graph.GraphPane;
			myPane.Title.Text = DateTime.Now.ToShortDateString();
			myPane.XAxis.Title.Text = _titleX;
			myPane.YAxis.Title.Text = _titleY;
			// A date axis reads X as OLE Automation dates, hence ToOADate in tmr_Tick.
			myPane.XAxis.Type = AxisType.Date;
			myPane.AddCurve(_curvaA, valoresA, Color.Red, SymbolType.None);
			myPane.AddCurve(_curvaB, valoresB, Color.Blue, SymbolType.None);
			myPane.XAxis.MajorGrid.IsVisible = true;
			myPane.YAxis.MajorGrid.IsVisible = true;
			tmr.Enabled = true;
		}

		private void Presion_FormClosed(object sender, FormClosedEventArgs e)
		{
			tmr.Enabled = false;
			cerrada = true;
		}

		private void tmr_Tick(object sender, EventArgs e)
		{
			valoresA.Add(DateTime.Now.ToOADate(), classAL202.Presiones[0]);
			valoresB.Add(DateTime.Now.ToOADate(), classAL202.Presiones[1]);
			Graph.AxisChange();
			Graph.Refresh();
		}

		private void LenguajeSet()
		{
			if (classAL202.parametros.leng == classAL202.Lenguaje.Español)
			{
				this.Text = "Chequeo de fugas";
				_curvaA = "Presión del Crisol A";
				_curvaB = "Presión del Crisol B";
				_titleX = "Tiempo";
				_titleY = "Presión, mBares";
			}
			if (classAL202.parametros.leng == classAL202.Lenguaje.English)
			{
				this.Text = "Leak Test";
				_curvaA = "Crucible A Pressure";
				_curvaB = "Crucible B Pressure";
				_titleX = "Time";
				_titleY = "Pressure, mBars";
			}
		}
	}
}
