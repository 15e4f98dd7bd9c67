/*
 * Column statistics for the custom functions COR and COV. Both read two columns of a table that a
 * query returned, skipping row 0 when it holds the headers. Cells are unboxed as double, so a cell
 * that is not a number ends in an InvalidCastException, which COR and COV report.
 */
using System;

namespace EXCEL_SQL
{
    class SQL_Custom_Function_Helper
    {
        /// <summary>
        /// The Pearson correlation of two columns of the table.
        /// </summary>
        public static double Correlation(object[,] arr, int col1, int col2, bool headers)
        {
            return Covariance(arr, col1, col2, headers) / Math.Sqrt(Covariance(arr, col1, col1, headers) * Covariance(arr, col2, col2, headers));
        }

        /// <summary>
        /// The sample covariance of two columns of the table, divided by n - 1.
        /// </summary>
        public static double Covariance(object[,] arr, int col1, int col2, bool headers)
        {
            int start = headers ? 1 : 0;
            int n = arr.GetLength(0) - start;
            double mean1 = 0, mean2 = 0;
            for (int i = start; i < arr.GetLength(0); i++)
            {
                mean1 += (double)arr[i, col1] / n;
                mean2 += (double)arr[i, col2] / n;
            }
            double sum = 0;
            for (int i = start; i < arr.GetLength(0); i++)
            {
                sum += ((double)arr[i, col1] - mean1) * ((double)arr[i, col2] - mean2);
            }
            return sum / (n - 1);
        }
    }
}
