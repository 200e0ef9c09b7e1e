using System;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace AL204
{
	/// <summary>
	/// Lee en segundo plano las líneas de peso que envía la balanza por su puerto serie.
	/// </summary>
	public static class Balance
	{
		/// <summary>Último peso leído, gr.</summary>
		public static double Weight;
		static Form invoke;
		static SerialPort puerto;

		/// <summary>Ventana en cuyo hilo se actualiza Weight.</summary>
		public static void SetInvoke(Form f)
		{
			invoke = f;
		}

		/// <summary>
		/// Abre el puerto de la balanza; si no se puede abrir, Weight se queda en 0.
		/// </summary>
		public static void Connect(string port)
		{
			if (puerto != null) puerto.Close();
			try
			{
				SerialPort p = puerto = new SerialPort(port, 9600);
				p.Open();
				Thread lector = new Thread(() => Leer(p));
				lector.IsBackground = true;
				lector.Start();
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Cada línea lleva el peso con su signo y unidad, p. ej. "+  0.5123 g". Lee su propio
		/// puerto: uno reabierto deja de leerlo.
		/// </summary>
		static void Leer(SerialPort p)
		{
			Regex numero = new Regex(@"[-+]?\s*\d+([.,]\d+)?");
			while (p.IsOpen)
			{
				try
				{
					Match m = numero.Match(p.ReadLine());
					if (!m.Success) continue;
					double peso = Convert.ToDouble(m.Value.Replace(" ", "").Replace(',', '.'), CultureInfo.InvariantCulture);
					invoke.BeginInvoke((MethodInvoker)delegate { Weight = peso; });
				}
				catch (IOException) when (p.IsOpen) { }	// Lectura interrumpida
				catch (Exception) { return; }		// Puerto o ventana cerrados
			}
		}
	}
}
