/*
 * Drives the manual-functions window and the temperature graph on the UI thread, and checks each
 * result against the command lines the controller process prints, which Banco collects in one
 * shared log. Orden clicks a button and returns the single command logged after it. Tests compare
 * only the log tail past a count taken first, because earlier tests' commands stay in the log. The
 * piston test sets Banco.Respuesta to choose how the danger box is answered, and it reopens the
 * gas pinch at the end for later tests.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AL204.Tests
{
	public class ControladorTests
	{
		/// <summary>
		/// Counts the log before the click, so only this click's commands come back. It waits up to
		/// 3 s for the first one, and Single fails if the click sent nothing or more than one
		/// command.
		/// </summary>
		static string Orden(Form f, string boton)
		{
			int desde = Banco.Ordenes().Count;
			Banco.Control<Button>(f, boton).PerformClick();
			Assert.True(Banco.Esperar(() => Banco.Ordenes(desde).Count > 0, 3), boton);
			return Banco.Ordenes(desde).Single();
		}

		[Fact]
		public void Cada_boton_manual_llega_al_controlador_con_su_orden()
		{
			Banco.Ui(() =>
			{
				Banco.Programa();
				manualFrm f = Banco.Abrir(new manualFrm());
				// Each button is paired with the prefix its command must start with. The assertion
				// adds a space after it, so "cmd 1" could never pass for "cmd 18". Both off
				// buttons expect the same "cmd 6".
				var botones = new[]
				{
					("btnPinch_close", "cmd 18"), ("btnPinch_open", "cmd 19"), ("btnPinchBclose", "cmd 20"), ("btnPinchBopen", "cmd 21"),
					("btnPinchClose", "cmd 26"), ("btnPinchOpen", "cmd 27"), ("btnPinchRclose", "cmd 28"), ("btnPinchRopen", "cmd 29"),
					("btnAgitador_on", "cmd 8"), ("btnAgitador_off", "cmd 9"), ("btnAgitBon", "cmd 10"), ("btnAgitBoff", "cmd 11"),
					("btnP_On", "cmd 12"), ("btnP_Off", "cmd 13"), ("btnPbOn", "cmd 14"), ("btnPbOff", "cmd 15"),
					("btnBomba_FF", "cmd 4 0"), ("btnBomba_RW", "cmd 5 0"), ("btnBomba_off", "cmd 6"),
					("btnBombaB_FF", "cmd 4 1"), ("btnBombaB_RW", "cmd 5 1"), ("btnBombaB_OFF", "cmd 6"),
				};
				// Clicks run in table order, and each command is taken from the log before the
				// next click, so a stray extra command fails Single in Orden.
				foreach (var (boton, orden) in botones)
					Assert.StartsWith(orden + " ", Orden(f, boton));

				// Speed 5 goes in byte 1, its setting 160 in byte 2.
				Banco.Control<TextBox>(f, "txtV").Text = "5";
				Assert.StartsWith("cmd 7 5 160 ", Orden(f, "btnAgitSetup"));
				f.Close();
			});
		}

		[Fact]
		public void Piston_bajado_marca_el_detector_y_subirlo_con_presion_pide_confirmacion()
		{
			Banco.Ui(() =>
			{
				Banco.Programa();
				manualFrm f = Banco.Abrir(new manualFrm());
				CheckBox detector = Banco.Control<CheckBox>(f, "chkCrisolB");
				// A piston left lowered by an earlier run is raised first, so every run starts
				// from the same state.
				if (detector.Checked) Orden(f, "btnPistonB_Up");
				Assert.True(Banco.Esperar(() => !detector.Checked, 5));

				// After the lower command, the detector checkbox must follow within 5 s. That
				// shows the program reads the controller's state back, not just the click.
				Assert.StartsWith("cmd 24 ", Orden(f, "btnPistonB_Dwn"));
				Assert.True(Banco.Esperar(() => detector.Checked, 5));
				// Lowering a closed piston is refused.
				int desde = Banco.Ordenes().Count;
				// Clicked directly rather than through Orden, because no command is expected. Half
				// a second of pumping gives a command time to appear in the log.
				Banco.Control<Button>(f, "btnPistonB_Dwn").PerformClick();
				Banco.Pausa(0.5);
				Assert.Empty(Banco.Ordenes(desde));

				// Gas pinch closed and reagent dosed: the pressure rises in the closed crucible.
				Orden(f, "btnPinchBclose");
				Orden(f, "btnBombaB_FF");
				// Waits up to 10 s for the reading at index 1 to reach 100, so the pressure
				// warning has something to warn about.
				Assert.True(Banco.Esperar(() => classAL202.Presiones[1] >= 100, 10));
				Orden(f, "btnBombaB_OFF");

				Banco.Respuesta = DialogResult.Cancel;
				Banco.Mensajes.Clear();
				desde = Banco.Ordenes().Count;
				// The box is modal, so PerformClick returns only after Banco's timer has answered
				// it with Cancel. Respuesta can therefore go back to OK right after the click.
				Banco.Control<Button>(f, "btnPistonB_Up").PerformClick();
				Banco.Respuesta = DialogResult.OK;
				Assert.Equal(new[] { "¡¡Peligro!! El Crisol está bajo presión. " }, Banco.Mensajes);
				Assert.Empty(Banco.Ordenes(desde));
				Assert.StartsWith("cmd 25 ", Orden(f, "btnPistonB_Up"));
				// The second click showed the warning again and was answered OK, hence two
				// recorded messages and the cmd 25 above.
				Assert.Equal(2, Banco.Mensajes.Count);
				// Waits for the piston to rise and the pressure to fall below 20 before reopening
				// the pinch, leaving the crucible as the next test expects.
				Assert.True(Banco.Esperar(() => !detector.Checked && classAL202.Presiones[1] < 20, 10));
				Orden(f, "btnPinchBopen");
				f.Close();
			});
		}

		[Fact]
		public void Doble_clic_en_el_grafico_de_temperaturas_abre_el_monitor_con_las_presiones()
		{
			Banco.Ui(() =>
			{
				Banco.Programa();
				temperatureFrm t = Banco.Abrir(new temperatureFrm());
				// No public call double-clicks a control, so the protected OnDoubleClick is
				// invoked on the graph by reflection.
				Banco.Invocar(Banco.Control<Control>(t, "zedGraphControl1"), "OnDoubleClick", EventArgs.Empty);
				Banco.Pausa(1);
				// Single also proves that exactly one monitor window opened.
				PadreFrm monitor = Banco.Ventanas().OfType<PadreFrm>().Single();
				Presion presion = monitor.MdiChildren.OfType<Presion>().Single();
				// The last plotted points of both series must be within 0.5 of the live readings
				// at indexes 0 and 1, which shows the window is being fed.
				Assert.True(Banco.Esperar(() => Math.Abs(presion.valoresA.Last().Y - classAL202.Presiones[0]) < 0.5
					&& Math.Abs(presion.valoresB.Last().Y - classAL202.Presiones[1]) < 0.5, 5));
				// With its pressure window closed, the monitor takes the mouse and shows it no more.
				presion.Close();
				// Both events carry a left button with two clicks at (10, 10). They go to the
				// monitor after its child is closed.
				foreach (string evento in new[] { "OnMouseMove", "OnMouseDoubleClick" })
					Banco.Invocar(monitor, evento, new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0));
				Assert.False(presion.Visible);
				monitor.Close();
				t.Close();
			});
		}
	}
}
