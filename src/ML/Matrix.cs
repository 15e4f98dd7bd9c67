/*
 * Matrix routines for the custom functions. CholeskyInverse serves CHINV and the normal equations
 * of LinearRegressionModel.
 */
using System;

namespace EXCEL_SQL.ML
{
    class Matrix
    {
        /// <summary>
        /// The inverse of a symmetric positive definite matrix A through A = L L^T: inv(A) = inv(L)^T inv(L).
        /// Throws when A is not square, not symmetric or not positive definite.
        /// </summary>
        public static double[,] CholeskyInverse(double[,] A)
        {
            int n = A.GetLength(0);
            if (n != A.GetLength(1)) throw new ArgumentException("The Matrix is not square.");
            double[,] L = new double[n, n];
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j <= i; j++)
                {
                    if (Math.Abs(A[i, j] - A[j, i]) > 1e-12 * Math.Max(1.0, Math.Abs(A[i, j]))) throw new ArgumentException("The Matrix is not symmetric.");
                    double sum = A[i, j];
                    for (int k = 0; k < j; k++) sum -= L[i, k] * L[j, k];
                    if (i == j)
                    {
                        if (sum <= 0) throw new ArgumentException("The Matrix is not positive definite.");
                        L[i, i] = Math.Sqrt(sum);
                    }
                    else L[i, j] = sum / L[j, j];
                }
            }
            // inv(L) by forward substitution; it is lower triangular as well.
            double[,] Linv = new double[n, n];
            for (int j = 0; j < n; j++)
            {
                Linv[j, j] = 1.0 / L[j, j];
                for (int i = j + 1; i < n; i++)
                {
                    double sum = 0;
                    for (int k = j; k < i; k++) sum -= L[i, k] * Linv[k, j];
                    Linv[i, j] = sum / L[i, i];
                }
            }
            double[,] inverse = new double[n, n];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                    for (int k = Math.Max(i, j); k < n; k++)
                        inverse[i, j] += Linv[k, i] * Linv[k, j];
            return inverse;
        }
    }
}
