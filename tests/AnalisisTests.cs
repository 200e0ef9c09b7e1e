/*
 * Drive the analysis windows of crucibles A and B end to end through Banco. Most tests set short
 * timings with Tiempos, queue samples in childStack.dGrid, click ANALIZAR and poll Estado, the
 * window's status label, until a state is reached or a timeout passes. Stored results are checked
 * against classAL202.Resultado applied to the stored Pmax and Temperatura, and the busy flags must
 * be clear at the end. Tests that alter the controller process, by writing a number to its
 * standard input or pausing it, undo that in a finally block so later tests start alike.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AL204.Tests
{
	public class AnalisisTests
	{
		static childAnalisis Crisol(int crisol)
		{
			// Crisol 0 is A and 1 is B; Single fails unless exactly one open window has that
			// value.
			return Banco.Programa().MdiChildren.OfType<childAnalisis>().Single(f => f.Crisol == crisol);
		}

		static void Muestra(string id, string peso)
		{
			// Clearing first makes the given sample the only row, the first one the start reads.
			childStack.dGrid.Rows.Clear();
			childStack.dGrid.Rows.Add(1, id, peso);
		}

		static string Estado(childAnalisis f)
		{
			return Banco.Control<Label>(f, "lblT").Text;
		}

		/// <summary>Clicks ANALIZAR once the window's watch has enabled it.</summary>
		static void Analizar(childAnalisis f)
		{
			Button b = Banco.Control<Button>(f, "btnStart");
			// Timeouts here are sized in seconds; 330 below covers the five minutes before
			// FINALIZAR.
			Assert.True(Banco.Esperar(() => b.Enabled, 10));
			b.PerformClick();
		}

		/// <summary>A short run: blank 2 s, dosing 8 s (two pump pulses), analysis of the minutes given.</summary>
		static void Tiempos(ushort minutos)
		{
			// Reloading resets every parameter from disk, so overrides from an earlier test do not
			// carry over.
			classAL202.Read_params_from_disk(Banco.Salida + "\\Config\\Aplicaciones");
			classAL202.parametros.Tiempo_analisis = minutos;
			classAL202.parametros.Tiempo_blanco = 2;
			classAL202.parametros.Tiempo_dosif_NaOH = 8;
			// Saving also re-runs Dimensionar_muestreos, sizing each crucible's pressure buffer
			// for the new time: 1 minute gives 1 * 60000 / 250 = 240 samples.
			classAL202.Save_Applications_to_disk(Banco.Salida + "\\Config\\Aplicaciones\\General.xml");
		}

		static DataRow[] Resultados()
		{
			return Banco.Resultados("SELECT Id, Pmax, Temperatura, Resultado, Crisol FROM Results").Rows.Cast<DataRow>().ToArray();
		}

		[Fact]
		public void Analisis_en_A_y_en_B_guarda_cada_resultado_y_la_lista_lo_muestra()
		{
			Banco.Ui(() =>
			{
				childAnalisis a = Crisol(0), b = Crisol(1);
				Tiempos(1);
				childStack.dGrid.Rows.Clear();
				childStack.dGrid.Rows.Add(1, "AL-A", "0.5");
				childStack.dGrid.Rows.Add(2, "AL-B", "0.5");
				Analizar(a);
				Analizar(b);
				Assert.Equal(1, childStack.dGrid.Rows.Count);	// only the new-row is left
				// The results list (menu "Base de datos") is open while the results come in.
				Banco.Control<Button>(Banco.Programa().MdiChildren.OfType<childMnu>().Single(), "btnDatos").PerformClick();

				bool esperoBomba = false, cambiado = false;
				System.Diagnostics.Stopwatch analisisA = new System.Diagnostics.Stopwatch();
				try
				{
					Assert.True(Banco.Esperar(() =>
					{
						// Asserted afterwards: started back to back, the two crucibles share the
						// pump, so one of them has to show this wait.
						esperoBomba |= Estado(a) == "Esperando por Bomba" || Estado(b) == "Esperando por Bomba";
						// A's minute runs from its dosing; the level drops in its last seconds, so the
						// last readings differ.
						if (Estado(a) == "Dosificando Reactivo") analisisA.Start();
						// Stopwatch.Start on a running watch does nothing, so repeated polls
						// during dosing keep the first start time.
						if (!cambiado && analisisA.Elapsed.TotalSeconds > 57)
						{
							Banco.Controlador.StandardInput.WriteLine("350");
							cambiado = true;
						}
						return Estado(a) == "Análisis finalizado" && Estado(b) == "Análisis finalizado";
					}, 180), Estado(a) + " / " + Estado(b));
				}
				finally
				{
					// Restores 400 even when the wait fails.
					Banco.Controlador.StandardInput.WriteLine("400");
				}
				Assert.True(esperoBomba && cambiado);
				Assert.False(classAL202.crisolA_busy || classAL202.crisolB_busy || classAL202.Bomba_busy);

				foreach (string crisol in new[] { "A", "B" })
				{
					DataRow r = Resultados().Single(f => (string)f["Id"] == "AL-" + crisol);
					Assert.Equal(crisol, r["Crisol"]);
					// The dosed, closed crucible rose toward the stand-in's level.
					Assert.InRange((double)r["Pmax"], 300, 420);
					// The stored result follows from the stored pressure and temperature.
					double esperado = classAL202.Resultado((double)r["Pmax"], (double)r["Temperatura"], crisol == "A" ? 0 : 1);
					// At full time Compensacion is 1 + max(0, Tiempo_analisis - minutos) * 0.01 =
					// 1, so the stored value should match Resultado to 9 decimals.
					Assert.Equal(esperado, (double)r["Resultado"], 9);
				}

				// The open list reloads with both, and keeps its columns as it showed them.
				DataGridView lista = Banco.Control<DataGridView>(Banco.Ventanas().OfType<childDatos>().Single(), "gridResults");
				Assert.True(Banco.Esperar(() =>
				{
					string[] ids = lista.Rows.Cast<DataGridViewRow>().Where(f => !f.IsNewRow).Select(f => (string)f.Cells[0].Value).ToArray();
					return ids.Contains("AL-A") && ids.Contains("AL-B");
				}, 5));
				Assert.False(lista.Columns[7].Visible);
				Assert.Equal("Peso", lista.Columns[2].HeaderText);
				Assert.Equal("0.0000", lista.Columns[2].DefaultCellStyle.Format);
			});
		}

		[Fact]
		public void Finalizar_tras_5_minutos_guarda_el_resultado_compensado_y_purga()
		{
			Banco.Ui(() =>
			{
				childAnalisis b = Crisol(1);
				Tiempos(6);
				Muestra("FIN", "0.5");
				Analizar(b);
				Button fin = Banco.Control<Button>(b, "btnFin");
				// A 6-minute run turns this button into FINALIZAR at 5 minutes; 330 s leaves a 30
				// s margin.
				Assert.True(Banco.Esperar(() => fin.Text == "FINALIZAR", 330), Estado(b));
				fin.PerformClick();
				Assert.Equal("Purgando a través del Desague", Estado(b));

				DataRow r = Resultados().Single(f => (string)f["Id"] == "FIN");
				// Read at 5 of 6 minutes: one minute short, so 1 % more.
				double esperado = classAL202.Resultado((double)r["Pmax"], (double)r["Temperatura"], 1) * 1.01;
				// Comparing the ratio to 2 decimals allows for the reading landing a little after
				// the 5-minute mark.
				Assert.Equal(1, (double)r["Resultado"] / esperado, 2);
				Assert.True(Banco.Esperar(() => Estado(b) == "Análisis finalizado", 30), Estado(b));
				Assert.False(classAL202.crisolB_busy);
			});
		}

		[Fact]
		public void Datos_que_faltan_Id_vacio_o_peso_malo_no_inician_y_dejan_la_fila()
		{
			Banco.Ui(() =>
			{
				childAnalisis a = Crisol(0);
				// A null id adds no row at all; the others cover an empty id, a zero weight and a
				// weight that is not a number.
				var casos = new[]
				{
					new { id = (string)null, peso = (string)null, mensaje = "Faltan datos en la Primera fila de la tabla de entrada" },
					new { id = "", peso = "0.5", mensaje = "La muestra no tiene Id" },
					new { id = "M1", peso = "0", mensaje = " Error en la entrada del Peso de la muestra" },
					new { id = "M1", peso = "medio", mensaje = " Error en la entrada del Peso de la muestra" },
				};
				foreach (var caso in casos)
				{
					childStack.dGrid.Rows.Clear();
					if (caso.id != null) childStack.dGrid.Rows.Add(1, caso.id, caso.peso);
					Banco.Mensajes.Clear();
					Analizar(a);
					// Its result is not asserted: if no message came, the next comparison fails
					// anyway.
					Banco.Esperar(() => Banco.Mensajes.Count > 0, 5);
					Assert.Equal(new[] { caso.mensaje }, Banco.Mensajes);
					Assert.False(classAL202.crisolA_busy);
					// A rejected start leaves the row and its weight as they were.
					if (caso.id != null) Assert.Equal(caso.peso, childStack.dGrid.Rows[0].Cells[2].Value);
				}
			});
		}

		[Fact]
		public void Cancelar_libera_el_crisol_y_abre_el_circuito()
		{
			Banco.Ui(() =>
			{
				childAnalisis b = Crisol(1);
				Tiempos(1);
				Muestra("C1", "0.5");
				// Ordenes(desde) then lists only the orders sent after this count.
				int desde = Banco.Ordenes().Count;
				Analizar(b);
				Assert.True(classAL202.crisolB_busy);
				// The start's orders (lower piston B, nitrogen) have reached the controller before the cancel.
				Assert.True(Banco.Esperar(() => Banco.Ordenes(desde).Count >= 2, 5));
				desde = Banco.Ordenes().Count;
				Banco.Control<Button>(b, "btnFin").PerformClick();
				Assert.Equal("Analisis cancelado", Estado(b));
				Assert.False(classAL202.crisolB_busy);
				Assert.True(Banco.Esperar(() => Banco.Ordenes(desde).Count >= 3, 5));
				// Per the order table, cancelling B opens its gas pinch (21), stops its stirrer
				// (11) and drops its pneumatic pressure (15), in that order.
				Assert.Equal(new[] { "cmd 21", "cmd 11", "cmd 15" }, Banco.Ordenes(desde).Select(o => o.Substring(0, 6).Trim()));
			});
		}

		[Fact]
		public void Sin_crisol_a_los_15_s_cancela_y_doble_clic_en_el_grafico_sube_el_piston()
		{
			Banco.Ui(() =>
			{
				childAnalisis a = Crisol(0);
				Tiempos(1);
				classAL202.BajarPiston(0);
				Assert.True(Banco.Esperar(() => classAL202.InstrumentStatus.PistonA_close, 5));
				// A double-click on the graph raises the piston while no analysis runs and the crucible
				// is not under pressure.
				Assert.True(Banco.Esperar(() => classAL202.Presiones[0] < 20, 10));
				Banco.Invocar(Banco.Control<Control>(a, "Graph"), "OnDoubleClick", EventArgs.Empty);
				// Leer_estado clears Subiendo_A only when the status reports piston A up (bit 4).
				Assert.True(Banco.Esperar(() => !classAL202.InstrumentStatus.PistonA_close && !classAL202.Subiendo_A, 5));

				// The controller stops answering, so the lowered piston never reports the crucible.
				System.Diagnostics.Process.Start("kill", "-STOP " + Banco.Controlador.Id).WaitForExit();
				try
				{
					Muestra("S1", "0.5");
					Banco.Mensajes.Clear();
					Analizar(a);
					Assert.True(Banco.Esperar(() => Banco.Mensajes.Count > 0, 20));
				}
				finally
				{
					// Resumes the controller even when the wait fails.
					System.Diagnostics.Process.Start("kill", "-CONT " + Banco.Controlador.Id).WaitForExit();
				}
				Assert.Equal(new[] { " No se ha detectado El Crisol A" }, Banco.Mensajes);
				Assert.Equal("Analisis cancelado", Estado(a));
				Assert.False(classAL202.crisolA_busy);
			});
		}

		[Fact]
		public void Sobrepresion_cancela_el_analisis()
		{
			Banco.Ui(() =>
			{
				childAnalisis a = Crisol(0);
				Tiempos(1);
				// 2000 in place of the usual 400; the run must end cancelled within 40 s.
				Banco.Controlador.StandardInput.WriteLine("2000");
				try
				{
					Muestra("P1", "0.5");
					Analizar(a);
					Assert.True(Banco.Esperar(() => Estado(a) == "Analisis cancelado", 40), Estado(a));
				}
				finally
				{
					Banco.Controlador.StandardInput.WriteLine("400");
				}
				// Bomba_busy is checked too, since the cancel can come while the pump is dosing.
				Assert.False(classAL202.crisolA_busy || classAL202.Bomba_busy);
			});
		}
	}
}
