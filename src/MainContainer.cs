using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AL204
{
	/// <summary>
	/// Ventana principal (MDI): carga la aplicación activa, abre el enlace con el controlador y
	/// muestra el menú, la tabla de muestras y el análisis de los crisoles A y B donde los dejó
	/// la última disposición guardada.
	/// </summary>
	public class MainContainer : Form
	{
		private Form[] ventanas;
		private string ventanasPath;

		public MainContainer()
		{
			this.IsMdiContainer = true;
			this.WindowState = FormWindowState.Maximized;
			this.Text = "AL204";
			this.Load += new EventHandler(this.MainContainer_Load);
		}

		private void MainContainer_Load(object sender, EventArgs e)
		{
			classAL202.Read_params_from_disk(Application.StartupPath + "\\Config\\Aplicaciones");
			classAL202.Abrir_puerto(ConfigurationManager.AppSettings["PuertoControlador"]);
			ventanasPath = Application.StartupPath + "\\Config\\Ventanas.txt";

			childAnalisis analisisA = new childAnalisis(this);
			analisisA.Crisol = 0;
			childAnalisis analisisB = new childAnalisis(this);
			analisisB.Crisol = 1;
			ventanas = new Form[] { new childMnu(this), new childStack(this), analisisA, analisisB };

			// Una línea por ventana: X;Y;Ancho;Alto
			string[] lineas = File.ReadAllLines(ventanasPath);
			for (int i = 0; i < ventanas.Length; i++)
			{
				string[] v = lineas[i].Split(';');
				ventanas[i].StartPosition = FormStartPosition.Manual;
				ventanas[i].MdiParent = this;
				ventanas[i].Location = new Point(Convert.ToInt32(v[0]), Convert.ToInt32(v[1]));
				ventanas[i].Size = new Size(Convert.ToInt32(v[2]), Convert.ToInt32(v[3]));
				ventanas[i].Show();
			}
		}

		public void Save_Ventanas_to_disk()
		{
			string[] lineas = new string[ventanas.Length];
			for (int i = 0; i < ventanas.Length; i++)
				lineas[i] = ventanas[i].Left + ";" + ventanas[i].Top + ";" + ventanas[i].Width + ";" + ventanas[i].Height;
			File.WriteAllLines(ventanasPath, lineas);
		}
	}
}
