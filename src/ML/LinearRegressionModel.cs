/*
 * Ordinary least-squares linear regression for REG. weights[0] is the intercept, the weight of the
 * constant 1 that REG writes before the features, and weights[1..] belong to the features in
 * order. Fit solves the normal equations (X^T X) w = X^T y with Matrix.CholeskyInverse.
 */
namespace EXCEL_SQL.ML
{
    class LinearRegressionModel
    {
        public double[] weights;

        public void Fit(double[,] X, double[] y)
        {
            int n = X.GetLength(0), m = X.GetLength(1) + 1;
            double[,] XtX = new double[m, m];
            double[] Xty = new double[m];
            for (int r = 0; r < n; r++)
            {
                for (int i = 0; i < m; i++)
                {
                    double xi = i == 0 ? 1.0 : X[r, i - 1];
                    Xty[i] += xi * y[r];
                    for (int j = 0; j < m; j++) XtX[i, j] += xi * (j == 0 ? 1.0 : X[r, j - 1]);
                }
            }
            double[,] inverse = Matrix.CholeskyInverse(XtX);
            weights = new double[m];
            for (int i = 0; i < m; i++)
                for (int j = 0; j < m; j++)
                    weights[i] += inverse[i, j] * Xty[j];
        }

        public double[] Predict(double[,] X)
        {
            double[] predictions = new double[X.GetLength(0)];
            for (int r = 0; r < predictions.Length; r++)
            {
                predictions[r] = weights[0];
                for (int j = 1; j < weights.Length; j++) predictions[r] += weights[j] * X[r, j - 1];
            }
            return predictions;
        }
    }
}
