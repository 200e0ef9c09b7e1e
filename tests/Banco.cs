using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(CollectionBehavior.CollectionPerAssembly)]

namespace AL204.Tests
{
	/// <summary>
	/// Test bench: the program's files laid anew in the output folder, the controller and balance
	/// stand-ins on their ptys (COM1, COM2), one UI thread for every window, and the program's
	/// message boxes answered and recorded.
	/// </summary>
	public static class Banco
	{
		public static readonly string Salida = Application.StartupPath;
		static readonly string Raiz = Path.GetFullPath(Path.Combine(Salida, "..", "..", "..", ".."));
		static readonly BlockingCollection<Action> cola = new BlockingCollection<Action>();
		static readonly List<string> ordenes = new List<string>();
		static readonly List<Exception> errores = new List<Exception>();
		public static Process Controlador, Balanza;
		public static readonly List<string> Mensajes = new List<string>();
		/// <summary>What the next message boxes answer.</summary>
		public static DialogResult Respuesta = DialogResult.OK;
		static MainContainer mc;

		static Banco()
		{
			Directory.Delete(Path.Combine(Salida, "Config"), true);
			foreach (string f in Directory.GetFiles(Path.Combine(Raiz, "src", "Config"), "*", SearchOption.AllDirectories))
			{
				string destino = Path.Combine(Salida, f.Substring(Raiz.Length + 5));
				Directory.CreateDirectory(Path.GetDirectoryName(destino));
				File.Copy(f, destino);
			}
			// A new database, made as the program makes it (the OLE DB stand-in).
			File.Delete(Path.Combine(Salida, "Resultados", "datos.mdb"));
			Activator.CreateInstance(typeof(classAL202).Assembly.GetType("System.Data.OleDb.OleDbConnection"), "Data Source=Resultados\\datos.mdb");
			Controlador = Iniciar("controller.py", "COM1 400");
			Balanza = Iniciar("balance.py", "COM2 0.5123");
			AppDomain.CurrentDomain.ProcessExit += (s, e) => { Controlador.Kill(); Balanza.Kill(); };

			Thread ui = new Thread(() =>
			{
				Application.ThreadException += (s, e) => errores.Add(e.Exception);
				System.Windows.Forms.Timer respondedor = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };
				respondedor.Tick += (s, e) => Responder();
				foreach (Action a in cola.GetConsumingEnumerable()) a();
			});
			ui.SetApartmentState(ApartmentState.STA);
			ui.IsBackground = true;
			ui.Start();
		}

		static Process Iniciar(string programa, string argumentos)
		{
			Process p = new Process();
			p.StartInfo = new ProcessStartInfo("python3", "-u " + Path.Combine(Raiz, "stubs", programa) + " " + argumentos)
			{
				WorkingDirectory = Salida,
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardInput = true,
			};
			ManualResetEventSlim enlazado = new ManualResetEventSlim();
			p.OutputDataReceived += (s, e) =>
			{
				if (e.Data == null) return;
				if (e.Data.StartsWith("linked")) enlazado.Set();
				lock (ordenes) ordenes.Add(e.Data);
			};
			p.Start();
			p.BeginOutputReadLine();
			Assert.True(enlazado.Wait(10000), programa + " did not link its port");
			return p;
		}

		/// <summary>Calls a window's non-public method, as a mouse event or the designer would.</summary>
		public static void Invocar(object objeto, string metodo, params object[] args)
		{
			objeto.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objeto, args);
		}

		/// <summary>Answers every open message box with Respuesta and records its text.</summary>
		static void Responder()
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
			{
				FieldInfo texto = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				if (texto == null) continue;
				Mensajes.Add((string)texto.GetValue(f));
				f.DialogResult = Respuesta;
			}
		}

		/// <summary>
		/// Runs a test's body on the UI thread; an exception that the program's event handlers
		/// raised meanwhile fails it too. The windows it opened are closed after it, all but the
		/// results list, which has no close box.
		/// </summary>
		public static void Ui(Action a)
		{
			Exception error = null;
			ManualResetEventSlim hecho = new ManualResetEventSlim();
			cola.Add(() =>
			{
				errores.Clear();
				List<Form> antes = Ventanas();
				try { a(); }
				catch (Exception e) { error = e; }
				if (error == null && errores.Count > 0) error = errores[0];
				foreach (Form f in Ventanas().Except(antes))
					if (!(f is childDatos) && !(f is MainContainer) && f.MdiParent == null) f.Close();
				hecho.Set();
			});
			hecho.Wait();
			if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
		}

		/// <summary>Pumps the UI thread's messages until the condition holds; false on time out.</summary>
		public static bool Esperar(Func<bool> condicion, double segundos)
		{
			Stopwatch reloj = Stopwatch.StartNew();
			while (!condicion())
			{
				if (reloj.Elapsed.TotalSeconds > segundos) return false;
				Application.DoEvents();
				Thread.Sleep(20);
			}
			return true;
		}

		public static void Pausa(double segundos)
		{
			Esperar(() => false, segundos);
		}

		/// <summary>The program's main window, started once as Program.Main starts it.</summary>
		public static MainContainer Programa()
		{
			if (mc == null) mc = Abrir(new MainContainer());
			return mc;
		}

		/// <summary>Starts the main window again, as the next start of the program would.</summary>
		public static MainContainer Reiniciar()
		{
			foreach (Form f in Ventanas()) f.Close();
			// A new process starts with it; the results list has no close box to reset it.
			childDatos.cerrada = true;
			mc = null;
			return Programa();
		}

		public static T Abrir<T>(T f) where T : Form
		{
			f.Show();
			Esperar(() => false, 0.3);
			return f;
		}

		public static T Control<T>(Form f, string nombre) where T : System.Windows.Forms.Control
		{
			return (T)f.Controls.Find(nombre, true).Single();
		}

		/// <summary>The commands the controller stand-in has received since the given count.</summary>
		public static List<string> Ordenes(int desde = 0)
		{
			lock (ordenes) return ordenes.Where(l => l.StartsWith("cmd ")).Skip(desde).ToList();
		}

		public static List<Form> Ventanas()
		{
			return Application.OpenForms.Cast<Form>().ToList();
		}

		/// <summary>Runs SQL on the Results database that the program writes.</summary>
		public static System.Data.DataTable Resultados(string sql, params object[] valores)
		{
			using (var conn = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + Path.Combine(Salida, "Resultados", "datos.mdb")))
			using (var cmd = new Mono.Data.Sqlite.SqliteCommand(sql, conn))
			{
				foreach (object v in valores) cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter { Value = v });
				System.Data.DataTable t = new System.Data.DataTable();
				new Mono.Data.Sqlite.SqliteDataAdapter(cmd).Fill(t);
				return t;
			}
		}

		/// <summary>The application file as it is on disk now.</summary>
		public static System.Data.DataRow Aplicacion(string nombre)
		{
			System.Data.DataSet ds = new System.Data.DataSet();
			ds.ReadXml(Path.Combine(Salida, "Config", "Aplicaciones", nombre + ".xml"));
			return ds.Tables[0].Rows[0];
		}
	}
}
