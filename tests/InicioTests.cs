/*
 * Starts the program's main window through Banco and checks its four child windows and their
 * titles. It then checks that a layout saved from the menu comes back after Banco.Reiniciar.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AL204.Tests
{
	public class InicioTests
	{
		[Fact]
		public void La_ventana_principal_muestra_menu_tabla_y_los_dos_crisoles()
		{
			Banco.Ui(() =>
			{
				MainContainer mc = Banco.Programa();
				Form[] hijas = mc.MdiChildren;
				// The OrderBy makes the check independent of MdiChildren order. The two analysis
				// windows are told apart only by their titles below.
				Assert.Equal(new[] { "childMnu", "childStack", "childAnalisis", "childAnalisis" },
					hijas.Select(f => f.GetType().Name).OrderBy(n => n == "childMnu" ? 0 : n == "childStack" ? 1 : 2));
				Assert.All(hijas, f => Assert.True(f.Visible));
				Assert.Contains(hijas, f => f.Text == "Proceso de Análisis  en el Crisol A.   Aplicación:  General");
				Assert.Contains(hijas, f => f.Text == "Proceso de Análisis  en el Crisol B.   Aplicación:  General");
			});
		}

		[Fact]
		public void La_disposicion_guardada_vuelve_en_el_siguiente_inicio()
		{
			Banco.Ui(() =>
			{
				MainContainer mc = Banco.Programa();
				Form menu = mc.MdiChildren.Single(f => f is childMnu);
				menu.Location = new Point(40, 30);
				menu.Size = new Size(150, 500);
				// A double-click on the menu's red gaps saves the layout.
				Banco.Invocar(menu, "tlpMenu_MouseDoubleClick", null, null);

				// Reiniciar closes every window and builds a new MainContainer, so this position
				// and size can only come from the saved layout.
				Form nuevo = Banco.Reiniciar().MdiChildren.Single(f => f is childMnu);
				Assert.Equal(new Point(40, 30), nuevo.Location);
				Assert.Equal(new Size(150, 500), nuevo.Size);
			});
		}
	}
}
