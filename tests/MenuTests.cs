/*
 * Clicks every menu button twice. Each must open its window once and then bring back the same
 * instance. The pressure window must also show live readings, and every window except the results
 * list is closed again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AL204.Tests
{
	public class MenuTests
	{
		[Fact]
		public void Cada_boton_del_menu_abre_su_ventana_una_vez_y_la_vuelve_a_traer()
		{
			Banco.Ui(() =>
			{
				childMnu menu = Banco.Programa().MdiChildren.OfType<childMnu>().Single();
				var botones = new[]
				{
					("btnAjustes", typeof(Applfrm)), ("btnConfig", typeof(parametrosFrm)), ("btnLin", typeof(linFrm)),
					("btnCal", typeof(calForm)), ("btnFugas", typeof(Presion)), ("btnManuales", typeof(manualFrm)),
					("btnTemp", typeof(temperatureFrm)), ("btnDatos", typeof(childDatos)),
				};
				foreach (var (boton, tipo) in botones)
				{
					Banco.Control<Button>(menu, boton).PerformClick();
					Banco.Pausa(0.3);
					// Single fails if the click opened no window of that type or a second one.
					Form abierta = Banco.Ventanas().Single(f => f.GetType() == tipo);
					Assert.True(abierta.Visible, boton);
					Banco.Control<Button>(menu, boton).PerformClick();
					Banco.Pausa(0.3);
					// Same instance, not an equal one, so a second click that built a new window
					// fails here.
					Assert.Same(abierta, Banco.Ventanas().Single(f => f.GetType() == tipo));
					if (tipo == typeof(Presion))
						Assert.True(Banco.Esperar(() => Math.Abs(((Presion)abierta).valoresA.Last().Y - classAL202.Presiones[0]) < 0.5, 5));
					// The results list has no close box: it stays open, as in the program.
					if (tipo != typeof(childDatos)) abierta.Close();
				}
			});
		}
	}
}
