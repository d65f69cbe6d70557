/*
 * Fits a least-squares polynomial to sample points, evaluates it, and inverts it numerically.
 * calcBestFitPolynomial solves the normal equations and returns coefficients lowest power first,
 * the order evalPoly and evalPolyInverse expect.
 */
using System;
using System.Linq;
using MathNet.Numerics.RootFinding;
using MathNet.Numerics.LinearAlgebra.Double;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Factorization;

namespace ZalnoTec
{
    internal class PT100Fit
    {
        public static double[] calcBestFitPolynomial(double[] X, double[] Y, int degree)
        {
            // A[r,c] holds the sum of x^(r+c) over all samples and b[c] the sum of x^c·y, so A is
            // constant along its anti-diagonals.
            DenseMatrix A = new DenseMatrix(degree + 1, degree + 1);
            DenseVector b = new DenseVector(degree + 1);
            double[] recorder = new double[X.Length];
            // recorder holds each sample's current power of x, so it starts at x^0 = 1.
            for (int i = 0; i < recorder.Length; i++) recorder[i] = 1;

            for (int row = 0; row <= degree; row++)
            {
                if (row == 0)
                {
                    for (int col = 0; col <= degree; col++)
                    {
                        double combination = 0;
                        double cty = 0;

                        for (int i = 0; i < recorder.Length; i++)
                        {
                            // Column 0 uses x^0 and each later column raises the power once, so
                            // after row 0 recorder holds x^degree.
                            if (col != 0)
                                recorder[i] *= X[i];

                            combination += recorder[i];
                            cty += recorder[i] * Y[i];
                        }
                        A[row, col] = combination;
                        b[col] = cty;
                    }
                }
                else
                {
                    // Later rows copy the previous row shifted left, and only the last column, the
                    // sum of x^(degree+row), is new. For degree 1 this gives A = [[N, Σx], [Σx,
                    // Σx²]].
                    for (int n = 0; n < degree; n++)
                    {
                        A[row, n] = A[row - 1, n + 1];
                    }
                    double combination = 0;
                    for (int i = 0; i < recorder.Length; i++)
                    {
                        combination += recorder[i] *= X[i];
                    }
                    A[row, degree] = combination;
                }
            }

            return A.LU().Solve(b).ToArray();
        }

        public static double evalPoly(double[] C, double x)
        {
            double fx = 0;
            // Uses Horner's scheme: C = {1, 2, 3} at x = 2 steps through 3, 8 and 17, which equals
            // 1 + 2·2 + 3·4.
            for (int n = C.Length - 1; n >= 0; n--)
            {
                fx *= x;
                fx += C[n];
            }
            return fx;
        }

        public static double evalPolyInverse(double[] C, double y)
        {
            Func<double, double> f = x => evalPoly(C, x) - y;
            double[] CD = new double[C.Length - 1];
            // Holds the derivative coefficients, so C = {1, 2, 3} gives CD = {2, 6}.
            for (int i = 0; i < CD.Length; i++) CD[i] = C[i + 1] * (i + 1);
            Func<double, double> fd = x => evalPoly(CD, x);
            // Searches for the root between 0 and 2, to 1e-8 accuracy, in at most 100 iterations.
            return NewtonRaphson.FindRoot(f, fd, 0, 2, 0.00000001, 100);
        }
    }
}
