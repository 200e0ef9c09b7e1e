/*
 * Edits the parameters grid, saves, and checks the application file, the values reloaded into
 * memory and the setpoint commands sent to the controller. It also checks new-application
 * creation, switching the active application, and language changes. Both combo tests switch back
 * to General and Español in finally blocks, because later tests read General.xml and Spanish
 * texts.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AL204.Tests
{
	public class ParametrosTests
	{
		static readonly string Aplicaciones = Banco.Salida + "\\Config\\Aplicaciones";

		static void Valor(parametrosFrm f, int fila, string valor)
		{
			// Writes into the value column of the grid row. Rows 1 and 7 are Blanco_A and
			// Temperatura_crisol_A, as the file checks show.
			Banco.Control<DataGrid>(f, "dGrid")[new DataGridCell(fila, 1)] = valor;
		}

		static void Guardar(parametrosFrm f)
		{
			Banco.Control<Button>(f, "btnSave").PerformClick();
		}

		static void Elegir(parametrosFrm f, string combo, string valor)
		{
			ComboBox c = Banco.Control<ComboBox>(f, combo);
			// IndexOf gives -1 for a missing entry, and setting SelectedIndex to -1 clears the
			// selection instead of failing.
			c.SelectedIndex = c.Items.IndexOf(valor);
		}

		[Fact]
		public void Guardar_escribe_el_fichero_de_la_aplicacion_y_envia_los_setpoints()
		{
			Banco.Ui(() =>
			{
				Banco.Programa();
				// The temperature window is opened before saving, so it is already drawing when
				// the new setpoint arrives.
				temperatureFrm temperaturas = Banco.Abrir(new temperatureFrm());
				parametrosFrm f = Banco.Abrir(new parametrosFrm());
				int desde = Banco.Ordenes().Count;
				Valor(f, 1, "7.5");
				Valor(f, 7, "60");
				Guardar(f);

				Assert.Equal("7.5", Banco.Aplicacion("General")["Blanco_A"]);
				Assert.Equal("60", Banco.Aplicacion("General")["Temperatura_crisol_A"]);
				// Reloads from disk, so the in-memory value is the one the file holds.
				classAL202.Read_params_from_disk(Aplicaciones);
				Assert.Equal(7.5, classAL202.parametros.Blanco_A);
				// 60 ºC is 600 tenths: low byte 88, high byte 2, on channel 0.
				Assert.True(Banco.Esperar(() => Banco.Ordenes(desde).Count >= 3, 5));
				Assert.Equal("cmd 3 0 88 2", Banco.Ordenes(desde)[0]);
				// Only the first seven characters of the other two channels' commands are checked,
				// so their values are left open.
				Assert.Equal(new[] { "cmd 3 1", "cmd 3 2" }, Banco.Ordenes(desde).Skip(1).Take(2).Select(o => o.Substring(0, 7)));

				// The controller heats crucible A toward 60 ºC, and the temperature window draws it.
				Assert.True(Banco.Esperar(() => classAL202.Setpoints[0] == 60 && classAL202.Temperaturas[0] > 27, 10));
				// Gives the temperature window time to plot the readings that have just arrived.
				Banco.Pausa(0.5);
				Assert.Equal(60, temperaturas.Crisol_A_SetPoint.Last().Y);
				Assert.True(temperaturas.valoresCrisol_A.Last().Y > 27);
				temperaturas.Close();
				f.Close();
			});
		}

		[Fact]
		public void Un_valor_malo_muestra_el_error_y_no_guarda()
		{
			Banco.Ui(() =>
			{
				Banco.Programa();
				string fichero = Path.Combine(Banco.Salida, "Config", "Aplicaciones", "General.xml");
				string antes = File.ReadAllText(fichero);
				parametrosFrm f = Banco.Abrir(new parametrosFrm());
				Banco.Mensajes.Clear();
				// "diez" is not a number. One message is expected and the file must match its
				// earlier text exactly.
				Valor(f, 5, "diez");
				Guardar(f);
				Assert.Equal(new[] { "Error de entrada de datos" }, Banco.Mensajes);
				Assert.Equal(antes, File.ReadAllText(fichero));
				f.Close();
			});
		}

		[Fact]
		public void Nueva_aplicacion_se_activa_desde_parametros_y_un_nombre_rechazado_no_la_crea()
		{
			Banco.Ui(() =>
			{
				Banco.Programa();
				Applfrm nueva = Banco.Abrir(new Applfrm());
				Banco.Mensajes.Clear();
				Banco.Control<TextBox>(nueva, "txtName").Text = "mal/nombre";
				Banco.Control<Button>(nueva, "btnNew").PerformClick();
				// The name with a slash is refused and the window stays open.
				Assert.Equal(new[] { "Nombre no válido, no se pudo crear la Aplicación" }, Banco.Mensajes);
				Assert.False(nueva.IsDisposed);
				// The active application is still the one in memory.
				Assert.Equal("General", classAL202.XML_params.Tables[0].Rows[0][33]);
				Assert.Equal("true", classAL202.XML_params.Tables[0].Rows[0][32]);

				Banco.Control<TextBox>(nueva, "txtName").Text = "Escoria";
				Banco.Control<Button>(nueva, "btnNew").PerformClick();
				Assert.True(nueva.IsDisposed);
				// A new application is written to disk but not made active.
				Assert.Equal("false", Banco.Aplicacion("Escoria")["Activa"]);
				Assert.Equal("Escoria", Banco.Aplicacion("Escoria")["Nombre"]);

				parametrosFrm f = Banco.Abrir(new parametrosFrm());
				try
				{
					// Choosing in the combo switches at once: in memory and in both files' Activa
					// flags.
					Elegir(f, "comboApp", "Escoria");
					Assert.Equal("Escoria", classAL202.XML_params.Tables[0].Rows[0][33]);
					Assert.Equal("true", Banco.Aplicacion("Escoria")["Activa"]);
					Assert.Equal("false", Banco.Aplicacion("General")["Activa"]);
				}
				finally
				{
					// Runs even if an assertion failed, so General is active again for later
					// tests.
					Elegir(f, "comboApp", "General");
					f.Close();
				}
				Assert.Equal("true", Banco.Aplicacion("General")["Activa"]);
			});
		}

		[Fact]
		public void El_idioma_cambia_los_textos_de_las_ventanas()
		{
			Banco.Ui(() =>
			{
				Banco.Programa();
				parametrosFrm f = Banco.Abrir(new parametrosFrm());
				try
				{
					Elegir(f, "comboLeng", "English");
					// The language choice is saved to the application file, and windows opened
					// afterwards use English titles.
					Assert.Equal("English", Banco.Aplicacion("General")["Idioma"]);
					manualFrm manual = Banco.Abrir(new manualFrm());
					Assert.Equal("MANUAL FUNCTIONS", manual.Text);
					manual.Close();
				}
				finally
				{
					Elegir(f, "comboLeng", "Español");
					f.Close();
				}
				// After switching back, the in-memory language must be Spanish again.
				Assert.Equal(classAL202.Lenguaje.Español, classAL202.parametros.leng);
			});
		}
	}
}
