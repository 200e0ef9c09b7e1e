using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace AL204
{
	/// <summary>
	/// Estado común del analizador: parámetros de la aplicación activa, enlace con el controlador
	/// y cálculo del resultado de cada análisis.
	///
	/// Tramas del enlace serie con el controlador (9600 baudios, 8N1):
	/// - Orden (programa → controlador): los 8 bytes de Cmd_buffer. [0] código de la orden,
	///   [1] crisol o canal, [2] valor byte bajo, [3] valor byte alto, [4..6] sin uso,
	///   [7] 0 (protege las órdenes de calibración). Códigos: 3 setpoint (canal 0 crisol A,
	///   1 crisol B, 2 horno; valor Int16 en décimas de ºC), 4 bomba FF, 5 bomba RW (crisol en
	///   [1]), 6 bomba OFF, 7 velocidad del agitador ([1] velocidad, [2] consigna), 8/9 agitador A
	///   ON/OFF, 10/11 agitador B, 12/13 presión neumática A ON/OFF, 14/15 presión neumática B,
	///   18/19 pinch de gases A cerrar/abrir, 20/21 pinch de gases B, 22/23 pistón A bajar/subir,
	///   24/25 pistón B bajar/subir, 26/27 pinch de reactivo A cerrar/abrir, 28/29 pinch de
	///   reactivo B.
	/// - Estado (controlador → programa), una línea de texto cada 100 ms, campos separados por
	///   ';' con punto decimal: Vin A; Vin B (voltios del sensor de presión); temperatura A;
	///   temperatura B; temperatura del horno; setpoint A; setpoint B; setpoint del horno (ºC);
	///   estado, entero cuyos bits son 1 pistón A cerrado (detector del crisol), 2 pistón B
	///   cerrado, 4 pistón A arriba, 8 pistón B arriba, 16 sobrepresión A, 32 sobrepresión B.
	/// </summary>
	public static class classAL202
	{
		public enum Lenguaje { Español, English }

		/// <summary>Color de fondo de las ventanas.</summary>
		public static Color color = Color.SteelBlue;

		/// <summary>Periodo de muestreo de la presión, ms.</summary>
		public const int Periodo = 250;

		/// <summary>mBares por voltio del sensor de presión.</summary>
		const double ESCALA_PRESION = 100;

		/// <summary>Fracción del resultado que aún falta por cada minuto antes del fin del análisis.</summary>
		const double COMPENSACION_MINUTO = 0.01;

		public static DataSet XML_params;
		public static DataTable ApplicationParameters;

		public static class parametros
		{
			public static string BalancePort;
			public static double Blanco_A;
			public static double Blanco_B;
			public static double Coeff_calibracion_A;
			public static double Coeff_calibracion_B;
			public static UInt16 Tiempo_analisis;			// minutos
			public static UInt16 Tiempo_dosif_NaOH;			// segundos
			public static byte Temperatura_crisol_A;
			public static byte Temperatura_crisol_B;
			public static byte Temperatura_oven;
			public static byte V_agitador;
			public static double[] Coeficientes = new double[4];	// Polinomio cúbico, mayor potencia primero
			public static double Cubic_RMS;
			public static UInt16 Tiempo_blanco;				// segundos
			public static double[] Offset = new double[2];	// Vin de cada crisol antes de dosificar
			public static Lenguaje leng;

			public static class LinPoints
			{
				public static int n;
				public static double[] concs = new double[40];
				public static double[] presiones = new double[40];
			}
		}

		public static class Aplicaciones
		{
			public static int n;
			public static string[] nombres;
		}

		public static class Termicos
		{
			public static double T0 = 25;					// ºC de referencia
			public static double kT = 1 / (273.15 + T0);	// Variación relativa de la presión por ºC
		}

		public struct Muestreo
		{
			public double[] Presiones;
			public int muestreos;
		}

		public static class Analisis
		{
			public static double[] P = new double[2];
			public static double[] Temperatura = new double[2];
			public static double[] Resultado = new double[2];
			public static double[] Peso = new double[2];
			public static string[] MuestraId = new string[2];
			public static Muestreo[] data_points = new Muestreo[2];
		}

		public static class InstrumentStatus
		{
			public static bool PistonA_close;
			public static bool PistonB_close;
		}

		public static byte[] Cmd_buffer = new byte[8];
		public static double[] Vin_media = new double[2];
		public static double[] Presiones = new double[2];
		public static double[] Temperaturas = new double[3];
		public static double[] Setpoints = new double[3];
		public static bool Over_pressure_A, Over_pressure_B;
		public static bool Subiendo_A, Subiendo_B, Bajando_A, Bajando_B;
		public static bool Bomba_busy, crisolA_busy, crisolB_busy;

		static SerialPort puerto;

		#region Parámetros y aplicaciones
		/// <summary>
		/// Lee las aplicaciones del directorio y carga la activa (columna 32 "true").
		/// </summary>
		public static void Read_params_from_disk(string dir)
		{
			string[] ficheros = Directory.GetFiles(dir, "*.xml");
			Aplicaciones.n = ficheros.Length;
			Aplicaciones.nombres = new string[ficheros.Length];
			for (int i = 0; i < ficheros.Length; i++)
			{
				Aplicaciones.nombres[i] = Path.GetFileNameWithoutExtension(ficheros[i]);
				DataSet ds = new DataSet();
				ds.ReadXml(ficheros[i]);
				if (ds.Tables[0].Rows[0][32].ToString() == "true") XML_params = ds;
			}

			DataRow r = XML_params.Tables[0].Rows[0];
			parametros.BalancePort = r[0].ToString();
			parametros.Blanco_A = Convert.ToDouble(r[1]);
			parametros.Blanco_B = Convert.ToDouble(r[2]);
			parametros.Coeff_calibracion_A = Convert.ToDouble(r[3]);
			parametros.Coeff_calibracion_B = Convert.ToDouble(r[4]);
			parametros.Tiempo_analisis = Convert.ToUInt16(r[5]);
			parametros.Tiempo_dosif_NaOH = Convert.ToUInt16(r[6]);
			parametros.Temperatura_crisol_A = Convert.ToByte(r[7]);
			parametros.Temperatura_crisol_B = Convert.ToByte(r[8]);
			parametros.Temperatura_oven = Convert.ToByte(r[9]);
			parametros.V_agitador = Convert.ToByte(r[10]);
			for (int i = 0; i < 4; i++) parametros.Coeficientes[i] = Convert.ToDouble(r[11 + i]);
			parametros.Cubic_RMS = Convert.ToDouble(r[15]);
			parametros.Tiempo_blanco = Convert.ToUInt16(r[20]);
			parametros.leng = r[34].ToString() == "English" ? Lenguaje.English : Lenguaje.Español;
			Dimensionar_muestreos();

			// Filas en el orden de parametrosFrm.SalvarCambios; las 16 primeras leen la columna
			// de su mismo número, salvo Tiempo_blanco (columna 20).
			int[] columnas = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 20, 33, 34 };
			string[] nombres = parametros.leng == Lenguaje.English
				? new[] { "Balance port", "Blank A", "Blank B", "Calibration A", "Calibration B",
					"Analysis time, min", "NaOH dosing time, s", "Crucible A temperature",
					"Crucible B temperature", "Oven temperature", "Stirrer speed", "Coefficient P3",
					"Coefficient P2", "Coefficient P1", "Coefficient P0", "Blank time, s",
					"Application", "Language" }
				: new[] { "Puerto de la balanza", "Blanco A", "Blanco B", "Calibración A", "Calibración B",
					"Tiempo de análisis, min", "Tiempo dosificación NaOH, s", "Temperatura crisol A",
					"Temperatura crisol B", "Temperatura del horno", "Velocidad del agitador", "Coeficiente P3",
					"Coeficiente P2", "Coeficiente P1", "Coeficiente P0", "Tiempo del blanco, s",
					"Aplicación", "Idioma" };
			ApplicationParameters = new DataTable("Parametros");
			ApplicationParameters.Columns.Add("Parametro");
			ApplicationParameters.Columns.Add("Valor");
			for (int i = 0; i < columnas.Length; i++)
				ApplicationParameters.Rows.Add(nombres[i], r[columnas[i]].ToString());
		}

		public static void Save_Applications_to_disk(string path)
		{
			XML_params.WriteXml(path);
			Dimensionar_muestreos();
		}

		/// <summary>
		/// Una muestra de presión por periodo durante todo el análisis.
		/// </summary>
		static void Dimensionar_muestreos()
		{
			for (int i = 0; i < 2; i++)
				Array.Resize(ref Analisis.data_points[i].Presiones, parametros.Tiempo_analisis * 60000 / Periodo);
		}
		#endregion

		#region Enlace con el controlador
		/// <summary>
		/// Abre el puerto del controlador y lee su estado en segundo plano; si el puerto no se
		/// puede abrir el programa sigue sin enlace.
		/// </summary>
		public static void Abrir_puerto(string nombre)
		{
			if (puerto != null) puerto.Close();
			try
			{
				SerialPort p = puerto = new SerialPort(nombre, 9600);
				p.NewLine = "\n";
				p.Open();
				Thread lector = new Thread(() => Leer_estado(p));
				lector.IsBackground = true;
				lector.Start();
			}
			catch (Exception) { }
		}

		/// <summary>Lee su propio puerto: uno reabierto deja de leerlo.</summary>
		static void Leer_estado(SerialPort p)
		{
			CultureInfo c = CultureInfo.InvariantCulture;
			while (p.IsOpen)
			{
				string[] campos;
				int estado;
				try
				{
					campos = p.ReadLine().Split(';');
					estado = Convert.ToInt32(campos[8]);
					for (int i = 0; i < 2; i++) Vin_media[i] = Convert.ToDouble(campos[i], c);
					for (int i = 0; i < 3; i++)
					{
						Temperaturas[i] = Convert.ToDouble(campos[2 + i], c);
						Setpoints[i] = Convert.ToDouble(campos[5 + i], c);
					}
				}
				catch (FormatException) { continue; }		// Línea incompleta
				catch (IndexOutOfRangeException) { continue; }
				catch (IOException) when (p.IsOpen) { continue; }	// Lectura interrumpida
				catch (Exception) { return; }				// Puerto cerrado

				for (int i = 0; i < 2; i++) Presiones[i] = (Vin_media[i] - parametros.Offset[i]) * ESCALA_PRESION;
				InstrumentStatus.PistonA_close = (estado & 1) != 0;
				InstrumentStatus.PistonB_close = (estado & 2) != 0;
				if (InstrumentStatus.PistonA_close) Bajando_A = false;
				if (InstrumentStatus.PistonB_close) Bajando_B = false;
				if ((estado & 4) != 0) Subiendo_A = false;
				if ((estado & 8) != 0) Subiendo_B = false;
				if ((estado & 16) != 0) Over_pressure_A = true;
				if ((estado & 32) != 0) Over_pressure_B = true;
			}
		}

		public static void Send_Cmd(byte codigo)
		{
			Cmd_buffer[0] = codigo;
			if (puerto != null && puerto.IsOpen) puerto.Write(Cmd_buffer, 0, Cmd_buffer.Length);
		}

		/// <summary>ºC a las unidades del controlador (décimas de grado).</summary>
		public static Int16 Setpoint(double grados)
		{
			return (Int16)Math.Round(grados * 10);
		}

		public static void SubirPiston(int crisol)
		{
			if (crisol == 0) Subiendo_A = true; else Subiendo_B = true;
			Send_Cmd((byte)(crisol == 0 ? 23 : 25));
		}

		public static void BajarPiston(int crisol)
		{
			if (crisol == 0) Bajando_A = true; else Bajando_B = true;
			Send_Cmd((byte)(crisol == 0 ? 22 : 24));
		}
		#endregion

		#region Análisis
		/// <summary>
		/// Resultado en % a partir de la presión P (mBar) a la temperatura T del crisol: la presión
		/// llevada a Termicos.T0 y tomada sobre el blanco del crisol pasa por el polinomio cúbico de
		/// la linealización, que da el valor del patrón por su peso; se divide por el peso de la
		/// muestra y se escala por el factor de calibración del crisol.
		/// </summary>
		public static double Resultado(double P, double T, int crisol)
		{
			double[] c = parametros.Coeficientes;
			double p = P * (1 - (T - Termicos.T0) * Termicos.kT)
				- (crisol == 0 ? parametros.Blanco_A : parametros.Blanco_B);
			double conc = ((c[0] * p + c[1]) * p + c[2]) * p + c[3];
			return conc / Analisis.Peso[crisol]
				* (crisol == 0 ? parametros.Coeff_calibracion_A : parametros.Coeff_calibracion_B);
		}

		/// <summary>
		/// Factor que lleva un resultado leído a los <paramref name="minutos"/> de análisis a su
		/// valor a tiempo completo: la presión que aún falta por desprenderse se toma como
		/// COMPENSACION_MINUTO del resultado por cada minuto que queda hasta Tiempo_analisis, así
		/// que vale 1 al final del análisis y más de 1 antes.
		/// </summary>
		public static double Compensacion(double minutos, double P)
		{
			return 1 + Math.Max(0, parametros.Tiempo_analisis - minutos) * COMPENSACION_MINUTO;
		}
		#endregion
	}
}
