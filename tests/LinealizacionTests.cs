/*
 * Writes standard results straight into the Results database, then drives the linearization and
 * calibration windows to check the fitted cubic, its rejection rules, the discard path and the
 * saved calibration factor. Seleccionar picks rows by Id prefix, and Pulsar refuses disabled
 * buttons. The tests share the classAL202.parametros loaded from disk at their start and the
 * General application file.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AL204.Tests
{
	public class LinealizacionTests
	{
		/// <summary>Stores results as analyses would, at the reference temperature.</summary>
		static void Resultados(string prefijo, params (double peso, double pmax, double resultado, string crisol)[] filas)
		{
			// Ids are the prefix plus the row index (LIN0, LIN1, LIN2). Temperature is fixed at 25
			// and Presiones at '0*'.
			for (int i = 0; i < filas.Length; i++)
				Banco.Resultados("INSERT INTO Results (Id, Fecha, Peso, Pmax, Temperatura, Resultado, Crisol, Presiones) VALUES (?, ?, ?, ?, 25, ?, ?, '0*')",
					prefijo + i, DateTime.Now, filas[i].peso, filas[i].pmax, filas[i].resultado, filas[i].crisol);
		}

		static void Seleccionar(Form f, params string[] prefijos)
		{
			// Rows are matched by Id prefix, so "MUCHOS1" also takes MUCHOS10 to MUCHOS15, and
			// "MUCHOS" takes every MUCHOS row.
			DataGridView g = Banco.Control<DataGridView>(f, "dataGridViewPatrones");
			g.ClearSelection();
			foreach (DataGridViewRow r in g.Rows)
				if (!r.IsNewRow && prefijos.Any(((string)r.Cells[0].Value).StartsWith)) r.Selected = true;
			Banco.Pausa(0.5);	// the form's timer enables its button
		}

		static void Pulsar(Form f, string boton)
		{
			// PerformClick ignores a button that cannot be selected, so the assertion makes a
			// disabled or hidden button fail here instead of silently doing nothing.
			Button b = Banco.Control<Button>(f, boton);
			Assert.True(b.Enabled && b.Visible, boton);
			b.PerformClick();
		}

		[Fact]
		public void Linealizar_ajusta_la_cubica_por_los_patrones_y_Aplicar_la_guarda()
		{
			Banco.Ui(() =>
			{
				Banco.Programa();
				classAL202.Read_params_from_disk(Banco.Salida + "\\Config\\Aplicaciones");
				double blanco = classAL202.parametros.Blanco_A;
				// Standard 2 %: a concentration of 2 × weight at each pressure over the blank,
				// taken from the cubic 0.002 x + 1e-6 x² + 1e-9 x³.
				Func<double, double> cubica = x => 0.002 * x + 1e-6 * x * x + 1e-9 * x * x * x;
				// Each weight is cubic over 2. At 100 the cubic is 0.2 + 0.01 + 0.001 = 0.211, so
				// the weight is 0.1055 and Pmax is the blank plus 100.
				Resultados("LIN", (cubica(100) / 2, blanco + 100, 0, "A"), (cubica(250) / 2, blanco + 250, 0, "A"), (cubica(400) / 2, blanco + 400, 0, "A"));
				linFrm f = Banco.Abrir(new linFrm());
				Seleccionar(f, "LIN");
				Banco.Control<TextBox>(f, "txtPatron").Text = "2";
				Pulsar(f, "btnLin");
				DataGridView coefs = Banco.Control<DataGridView>(f, "dGridCoefs");
				// The coefficients are listed from the cube term down to the constant. The
				// constant is 0 because the points lie on a cubic through the origin.
				double[] esperado = { 1e-9, 1e-6, 0.002, 0 };
				for (int i = 0; i < 4; i++)
					Assert.Equal(esperado[i], (double)coefs.Rows[i].Cells[1].Value, 1e-9);
				// RMS is 0 because all three points lie exactly on the cubic.
				Assert.Equal(0, (double)coefs.Rows[4].Cells[1].Value, 1e-9);	// RMS

				Pulsar(f, "btnLin");	// now "Aplicar"
				System.Data.DataRow fichero = Banco.Aplicacion("General");
				// P2 and P1 are read from the file on disk. Coeficientes[2], the linear term, is
				// read from memory, so both copies are checked.
				Assert.Equal(1e-6, Convert.ToDouble(fichero["P2"]), 1e-12);
				Assert.Equal(0.002, Convert.ToDouble(fichero["P1"]), 1e-9);
				Assert.Equal(0.002, classAL202.parametros.Coeficientes[2], 1e-9);
				Assert.Equal("Linealizar", Banco.Control<Button>(f, "btnLin").Text);
				f.Close();
			});
		}

		[Fact]
		public void Linealizar_rechaza_patron_vacio_o_malo_y_mas_de_15_y_Descartar_restaura()
		{
			Banco.Ui(() =>
			{
				Banco.Programa();
				classAL202.Read_params_from_disk(Banco.Salida + "\\Config\\Aplicaciones");
				// MUCHOS gives 16 rows and MAS gives 24, all weighing 0.5 with Pmax stepping by
				// 20.
				Resultados("MUCHOS", Enumerable.Range(1, 16).Select(i => (0.5, 20.0 * i, 0.0, "A")).ToArray());
				Resultados("MAS", Enumerable.Range(1, 24).Select(i => (0.5, 20.0 * i, 0.0, "A")).ToArray());
				linFrm f = Banco.Abrir(new linFrm());
				TextBox patron = Banco.Control<TextBox>(f, "txtPatron");
				Seleccionar(f, "MUCHOS1");	// MUCHOS1 and MUCHOS10 to MUCHOS15
				// An empty standard and a non-numeric one must each give exactly one message.
				foreach (var (texto, mensaje) in new[] { ("", "Introduzca el valor del Patrón"), ("dos", "Error de datos en el valor del Patrón") })
				{
					patron.Text = texto;
					Banco.Mensajes.Clear();
					Pulsar(f, "btnLin");
					Assert.Equal(new[] { mensaje }, Banco.Mensajes);
				}
				patron.Text = "2";
				// The crucible A factor is saved before any attempt, so the discard checks below
				// can compare against it.
				double calibracion = classAL202.parametros.Coeff_calibracion_A;
				foreach (string[] seleccion in new[] { new[] { "MUCHOS" }, new[] { "MUCHOS", "MAS" } })	// 16 and 40
				{
					Seleccionar(f, seleccion);
					Banco.Mensajes.Clear();
					Pulsar(f, "btnLin");
					Assert.Equal(new[] { "No se puede linearizar con más de 15 patrones " }, Banco.Mensajes);
				}

				// ToArray takes copies, so the later comparisons check the values and not the same
				// arrays.
				double[] coeficientes = classAL202.parametros.Coeficientes.ToArray();
				double[] concs = classAL202.parametros.LinPoints.concs.ToArray(), presiones = classAL202.parametros.LinPoints.presiones.ToArray();
				int n = classAL202.parametros.LinPoints.n;
				// Running twice shows that discard still restores everything after a first
				// linearize and discard.
				for (int vez = 0; vez < 2; vez++)
				{
					// These 7 rows are under the 15 limit, so linearization runs and the button
					// turns into "Aplicar".
					Seleccionar(f, "MUCHOS1");
					Pulsar(f, "btnLin");
					Assert.Equal("Aplicar", Banco.Control<Button>(f, "btnLin").Text);
					// Proves linearizing changed the points in memory, so their equality after
					// discard shows a real restore.
					Assert.NotEqual(concs, classAL202.parametros.LinPoints.concs);
					Pulsar(f, "btnCancel");
					Assert.Equal("Linealizar", Banco.Control<Button>(f, "btnLin").Text);
					Assert.Equal(calibracion, classAL202.parametros.Coeff_calibracion_A);
					Assert.Equal(coeficientes, classAL202.parametros.Coeficientes);
					Assert.Equal(concs, classAL202.parametros.LinPoints.concs);
					Assert.Equal(presiones, classAL202.parametros.LinPoints.presiones);
					Assert.Equal(n, classAL202.parametros.LinPoints.n);
				}
				f.Close();
			});
		}

		[Fact]
		public void Calibrar_escala_el_factor_por_patron_entre_la_media_y_lo_guarda_al_aceptar()
		{
			Banco.Ui(() =>
			{
				Banco.Programa();
				classAL202.Read_params_from_disk(Banco.Salida + "\\Config\\Aplicaciones");
				double antes = classAL202.parametros.Coeff_calibracion_B;
				// Two B results of 1.9 and 2.1 average 2.0.
				Resultados("CAL", (0.5, 300, 1.9, "B"), (0.5, 310, 2.1, "B"));
				calForm f = Banco.Abrir(new calForm());
				Banco.Control<RadioButton>(f, "rbB").PerformClick();
				// The standard is typed with a decimal comma, and the expected value below uses
				// 2.2.
				Banco.Control<TextBox>(f, "txtPatron").Text = "2,2";
				// New factor is old × 2.2 / 2.0, rounded to 6 places. A factor of 1 would become
				// 1.1.
				double nuevo = Math.Round(antes * 2.2 / 2.0, 6);

				Seleccionar(f, "CAL");
				Banco.Respuesta = DialogResult.Cancel;
				Banco.Mensajes.Clear();
				// Cancel on the confirmation must leave the file unchanged, while the message
				// already shows the new factor.
				Pulsar(f, "btnCal");
				Banco.Respuesta = DialogResult.OK;
				Assert.Equal(new[] { "Nueva Calibración: " + Convert.ToString(nuevo) }, Banco.Mensajes);
				Assert.Equal(antes, Convert.ToDouble(Banco.Aplicacion("General")["Coeff_calibracion_B"]));

				// This time the box is answered OK, so the new factor must reach both the file and
				// memory.
				Pulsar(f, "btnCal");
				Assert.Equal(nuevo, Convert.ToDouble(Banco.Aplicacion("General")["Coeff_calibracion_B"]), 1e-9);
				Assert.Equal(nuevo, classAL202.parametros.Coeff_calibracion_B);
				f.Close();
			});
		}
	}
}
