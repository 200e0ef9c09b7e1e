/*
 * Checks that the balance button adds numbered rows holding the typed Id and the weight read from
 * the balance.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AL204.Tests
{
	public class MuestrasTests
	{
		[Fact]
		public void Balanza_pone_el_Id_y_el_peso_de_la_balanza_en_filas_numeradas()
		{
			Banco.Ui(() =>
			{
				childStack pila = Banco.Programa().MdiChildren.OfType<childStack>().Single();
				// The grid is static and shared, so it is cleared to make numbering start at 1.
				childStack.dGrid.Rows.Clear();
				Banco.Control<TextBox>(pila, "txtId").Text = "Lote 7";
				// The balance stand-in sends 0.5123 g.
				Assert.True(Banco.Esperar(() => Banco.Control<TextBox>(pila, "txtPeso").Text == Convert.ToString(0.5123), 5));
				// Two clicks with the same Id and weight must give rows 1 and 2.
				Banco.Control<Button>(pila, "btnBalanza").PerformClick();
				Banco.Control<Button>(pila, "btnBalanza").PerformClick();

				for (int i = 0; i < 2; i++)
				{
					DataGridViewCellCollection fila = childStack.dGrid.Rows[i].Cells;
					Assert.Equal(new object[] { i + 1, "Lote 7", Convert.ToString(0.5123) },
						new[] { fila[0].Value, fila[1].Value, fila[2].Value });
				}
			});
		}
	}
}
