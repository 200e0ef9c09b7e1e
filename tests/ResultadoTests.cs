/*
 * Calls classAL202.Resultado and Compensacion directly with parameters set in memory. Each test
 * then reloads the parameters from disk, so later tests see the file values again.
 */
using Xunit;

namespace AL204.Tests
{
	public class ResultadoTests
	{
		[Fact]
		public void Resultado_lleva_la_presion_a_T0_resta_el_blanco_del_crisol_y_aplica_cubica_peso_y_factor()
		{
			Banco.Ui(() =>
			{
				classAL202.parametros.Coeficientes = new[] { 1e-9, 1e-6, 0.002, 0.01 };
				classAL202.parametros.Blanco_A = 5;
				classAL202.parametros.Blanco_B = 10;
				classAL202.parametros.Coeff_calibracion_A = 1.1;
				classAL202.parametros.Coeff_calibracion_B = 0.9;
				classAL202.Analisis.Peso[0] = 0.5;
				classAL202.Analisis.Peso[1] = 0.25;
				// A: 305 mbar at 25 ºC is 300 over the blank; cubic 0.027 + 0.09 + 0.6 + 0.01 = 0.727.
				Assert.Equal(0.727 / 0.5 * 1.1, classAL202.Resultado(305, 25, 0), 9);
				// B: 410 mbar at 35.15 ºC is 410 × (1 - 10.15 / 298.15) = 396.04... at 25 ºC.
				double x = 410 * (1 - 10.15 / 298.15) - 10;
				double c = 1e-9 * x * x * x + 1e-6 * x * x + 0.002 * x + 0.01;
				// Divided by weight 0.25 and multiplied by the B factor 0.9, to 9 places.
				Assert.Equal(c / 0.25 * 0.9, classAL202.Resultado(410, 35.15, 1), 9);
				classAL202.Read_params_from_disk(Banco.Salida + "\\Config\\Aplicaciones");
			});
		}

		[Fact]
		public void Compensacion_vale_1_al_final_y_mas_cuanto_antes_se_lee()
		{
			Banco.Ui(() =>
			{
				classAL202.parametros.Tiempo_analisis = 10;
				// With an analysis time of 10, readings at or after 10 give 1. The points 5 → 1.05
				// and 0 → 1.10 lie on 1 + 0.01 × (10 − t).
				Assert.Equal(1, classAL202.Compensacion(10, 300));
				Assert.Equal(1, classAL202.Compensacion(12, 300));
				Assert.Equal(1.05, classAL202.Compensacion(5, 300), 9);
				Assert.Equal(1.10, classAL202.Compensacion(0, 300), 9);
				classAL202.Read_params_from_disk(Banco.Salida + "\\Config\\Aplicaciones");
			});
		}
	}
}
