// Stand-in for the ALGLIB numerical library, which no registry here serves: only the members
// that linFrm calls, handing the least-squares fit on to MathNet.Numerics.
using System;
using System.Linq;
using MathNet.Numerics;
using MathNet.Numerics.LinearRegression;

public static class alglib
{
    /// <summary>The fitted polynomial; here kept in the power basis, lowest power first.</summary>
    public class barycentricinterpolant
    {
        internal double[] potencias;
    }

    public class polynomialfitreport
    {
        /// <summary>Root mean square of the residuals at the fitted points.</summary>
        public double rmserror;
    }

    /// <summary>
    /// Least-squares polynomial with m basis functions (degree m - 1) through the first n points;
    /// info is 1 on success. SVD gives the minimum-norm fit when there are fewer points than
    /// coefficients.
    /// </summary>
    public static void polynomialfit(double[] x, double[] y, int n, int m, out int info, out barycentricinterpolant p, out polynomialfitreport rep)
    {
        double[] xs = x.Take(n).ToArray();
        double[] ys = y.Take(n).ToArray();
        p = new barycentricinterpolant();
        p.potencias = Fit.Polynomial(xs, ys, m - 1, DirectRegressionMethod.Svd);
        rep = new polynomialfitreport();
        double suma = 0;
        for (int i = 0; i < n; i++)
        {
            double r = Polynomial.Evaluate(xs[i], p.potencias) - ys[i];
            suma += r * r;
        }
        rep.rmserror = Math.Sqrt(suma / n);
        info = 1;
    }

    /// <summary>The coefficients in the power basis: a[k] multiplies x^k.</summary>
    public static void polynomialbar2pow(barycentricinterpolant p, out double[] a)
    {
        a = (double[])p.potencias.Clone();
    }
}
