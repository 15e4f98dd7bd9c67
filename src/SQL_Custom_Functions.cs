/*
 * Parses custom function calls out of a SELECT query, looks them up by name and runs them over a
 * table that has already been read. Each function writes its result to the given worksheet,
 * starting at cell A1. CustomCheck pulls call texts out of the query. GetCustomFunction splits one
 * call into an upper-cased name and ';'-separated parameter groups, then resolves the name through
 * FunctionsMap. ExecuteCall packs table, header flag, parameters and worksheet into a
 * function_input and invokes the delegate. FunctionsMap is static state shared by every caller and
 * is filled by reflection in CreateDict, which GetCustomFunction runs when the map is empty.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;

namespace EXCEL_SQL
{
    /// <summary>
    /// Clas that provides the infrastructure for custom function SELECT(function_name: paramaters).
    /// </summary>
    class SQL_Custom_Functions
    {
        /// <summary>
        /// Function Delegate, must be implemented by all custom functions as the first paramter of any function.
        /// </summary>
        /// <param name="input">Input that contains infromation needed for the SELECT custom functions.</param>
        /// <returns>
        /// An object of type function_output that contains a bool that matches wether the function succeded 
        /// to preform it's expected task as well as an object containg the result.
        /// </returns>
        public delegate function_output SQL_Custom_Functions_Delegate(function_input input);
        /// <summary>
        /// Information about a custom SELECT function call found in a query.
        /// </summary>
        public struct function_call
        {
            /// <summary>
            /// The custom function to be executed.
            /// </summary>
            public SQL_Custom_Functions_Delegate function;
            /// <summary>
            /// The parameters of the call as written in the query, separated by commas.
            /// </summary>
            public string paramsString;
            /// <summary>
            /// The parameters of the call.
            /// </summary>
            public string[] parameters;
            /// <summary>
            /// The table holding the result of the call.
            /// </summary>
            public string result_table;
            /// <summary>
            /// The position of the call.
            /// </summary>
            public int position;
        }
        /// <summary>
        /// The expected input for any SELECT custom function.
        /// </summary>
        public struct function_input
        {
            /// <summary>
            /// the whole worksheet where new page will be created.
            /// </summary>
            public Excel.Worksheet worksheet;
            /// <summary>
            /// wether the range contains a header.
            /// </summary>
            public bool headers;
            /// <summary>
            /// The array containg the values for the table provided as parameter to the SELECT custom function.
            /// </summary>
            public object[,] arr;
            /// <summary>
            /// parameters for the table provided as parameter to the SELECT custom function.
            /// </summary>
            public string[] parameters;
        }
        /// <summary>
        /// Output for wny SELECT custom function.
        /// </summary>
        public struct function_output
        {
            /// <summary>
            /// wether the function call was performed successfuly.
            /// </summary>
            public bool success;
            /// <summary>
            /// The results of the SELECT custom function.
            /// </summary>
            public object[,] result;
        }
        /// <summary>
        /// A dictionary that is filled using the function CreateDict. This dict maps custom_function names and the function to be executed.
        /// For a function to be considered a custom function it must have return type function_output. Then a delegate will be created and added to the map.
        /// </summary>
        public static Dictionary<string, SQL_Custom_Functions_Delegate> FunctionsMap = new Dictionary<string, SQL_Custom_Functions_Delegate>();
        /// <summary>
        /// Call this function once every time you need to update the dict that is going to verify that the custom functions exist and are invoked correctly.
        /// </summary>
        public static void CreateDict()
        {
            // find all methods in class
            var methods = typeof(SQL_Custom_Functions).GetMethods();
            //go through all the methods
            foreach (var method in methods)
            {
                // GetMethods without binding flags yields every public method, static or instance,
                // including those inherited from object. The return-type test below is the only
                // filter, so any public method returning function_output is tried as a map entry.
                ParameterInfo[] methodParams = method.GetParameters();
                //build name
                string name = string.Join(", ", methodParams.Select(x => x.ParameterType + " " + x.Name));
                //only save methods with the correct return type 
                if (method.ReturnType == typeof(function_output))
                {
                    //try to create a delegate
                    try
                    {
                        // create delegate
                        SQL_Custom_Functions_Delegate functionDelegate = (SQL_Custom_Functions_Delegate)Delegate.CreateDelegate(typeof(SQL_Custom_Functions_Delegate), method);
                        // save delegate to map with method name as key.
                        FunctionsMap.Add(method.Name, functionDelegate);
                    }
                    catch (Exception e)
                    {
                        // CreateDelegate throws when the method's parameters or static-ness do not
                        // fit SQL_Custom_Functions_Delegate, and Add throws on a name already in
                        // the map. Either way the method is skipped and loading continues with the
                        // next one.
                        MessageBox.Show("Error loading custom function: " + method.Name + ".\nThis function will not be available. If you are not using it do not worry.\nERROR:\n" + e.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the text of every name-and-parentheses group in the query, in order, without
        /// checking whether the name is known. Inside the parentheses only word characters, spaces,
        /// commas, semicolons and asterisks are allowed, so "SELECT COR(a, b; c) FROM t" yields
        /// "COR(a, b; c)". A call such as COUNT(*) matches too, and a group holding a dot, quote or
        /// inner parenthesis does not match as a whole. The name part may be empty, so a bare "(x)"
        /// is also returned.
        /// </summary>
        public static List<string> CustomCheck(string query)
        {
            // RE to find functions inside of select, functions can take no paramters or as many as needed as long as are separated by ;
            string pattern = @"\w*\([\w ,;\*]*\)";
            // retrieve all function calls form query
            MatchCollection matches = Regex.Matches(query, pattern, RegexOptions.IgnoreCase);
            // list that will be passed as return value
            List<string> results = new List<string>();
            // save all the function calls on a list.
            foreach (Match match in matches)
            {
                results.Add(match.Value);
            }
            // return results
            return results;
        }

        /// <summary>
        /// For a given functio call retreives the custom function from the func dict and seperates the paramter values into an array.
        /// </summary>
        /// <param name="functionCall">A string that represents a custom SELECT function call i.e. "COVERT(age; height; score)" </param>
        /// <returns>An instance of a function_call struct containing the custom function information needed in order to preform the SQL call.</returns>
        public static function_call GetCustomFunction(string functionCall)
        {
            //create dict if hasn't been created
            if (FunctionsMap.Count == 0) CreateDict();
            // split the function_name from the parameters
            string[] functions = functionCall.Split('(');
            // save the function name
            string funcName = functions[0].Trim().ToUpper();
            // remove closed bracket form parameters
            string parameters = functions[1].Remove(functions[1].Length - 1, 1);
            // split parameters.
            string[] parms = parameters.Split(';');
            // create struct
            function_call output = new function_call();
            // initialize
            output.function = null;
            // The parsing above assumes the call text holds a '(' and ends with ')', as texts from
            // CustomCheck do. For example, "cor(a, b; c)" gives funcName "COR", parameters "a, b;
            // c" and parms ["a, b", " c"]. Upper-casing makes the query side case-insensitive,
            // since map keys are the method names as declared. When the name is not found,
            // function and parameters stay null, so callers detect an unknown function by a null
            // function field.
            output.parameters = null;
            // compare to see if function exists
            if (!FunctionsMap.ContainsKey(funcName)) return output;
            // retreive function
            SQL_Custom_Functions_Delegate func = FunctionsMap[funcName];
            // save data to struct and return.
            output.function = func;
            // Parameter groups are kept untrimmed here; REG trims them later through
            // retreiveParams. paramsString turns every ';' into ',', so "a, b; c" becomes "a, b,
            // c".
            output.parameters = parms;
            //save parameters string to replace the parameters in the SQL string with the result table startnig postion
            output.paramsString = parameters.Replace(';', ',');
            // function with this name exists so return
            return output;
        }

        /// <summary>
        /// Executes the function call.
        /// </summary>
        /// <param name="call">A function_call instance that contains the information needed in order to execute the function.</param>
        /// <param name="arr">The table that has been accessed using the expand FROM funtion and will be the input for the cutom SELECT funtion.</param>
        /// <returns>True if the function call was successfuly executed. False otherwise</returns>
        public static bool ExecuteCall(function_call call, object[,] arr, bool headers, ref Excel.Worksheet worksheet)
        {
            //create input.
            function_input input = new function_input();
            // The function must be non-null, which holds only for a call whose name
            // GetCustomFunction found. The result table the function returns is dropped and only
            // its success flag reaches the caller, because each function writes its own output
            // into the worksheet.
            input.arr = arr;
            input.headers = headers;
            input.parameters = call.parameters;
            input.worksheet = worksheet;
            // execute function
            return call.function(input).success;
        }

        /// <summary>
        /// Retreives string parameters in to separate parameters that then can be converted to a different type in order to be used by the custom function.
        /// </summary>
        /// <param name="parameters">The parameters passed to the SELECT custom function.</param>
        /// <returns>An array of parameters as strings, one array of names for each parameter.</returns>
        private static string[][] retreiveParams(string[] parameters)
        {
            // Turns each ';' group into its comma-separated names, trimmed: ["a, b", " y"] becomes
            // [["a", "b"], ["y"]]. An empty group yields a one-element array holding an empty
            // string, so the outer length always equals the number of groups.
            List<string[]> output = new List<string[]>();
            //Delimit the parameters using the comma and save each one in the result array.
            for (int i = 0; i < parameters.Length; i++)
            {
                string[] names = parameters[i].Split(',');
                cleanUpParams(ref names);
                output.Add(names);
            }
            //convert from list of arrays into a jagged array and return.
            return output.ToArray();
        }

        /// <summary>
        /// Cleans up string parameters by removing spaces at the beginning and end of the string.
        /// </summary>
        /// <param name="parameters">An array of string that are the parameters to be cleaned up.</param>
        private static void cleanUpParams(ref string[] parameters)
        {
            //remvoe spaces at the start and end of each string.
            for (int i = 0; i < parameters.Length; i++)
            {
                // Entries are replaced in place, so the caller's array holds the trimmed strings
                // after the call.
                parameters[i] = parameters[i].Trim();
            }
        }

        /// <summary>
        /// Calculates the correlation matrix for the input array.
        /// </summary>
        /// <param name="input">The input as a function_input.</param>
        /// <returns>The result of the correlation matrix for the input array, more specifically: an object with all the correlation values or an error message if something went wrong.</returns>
        public static function_output COR(function_input input)
        {
            // true if working properly, false if not
            function_output output = new function_output();
            //check if there are headers
            int ignoreHeader = input.headers ? 1 : 0;
            //save the length of the second dimension.
            int length = input.arr.GetLength(1);
            // Add headers if necessary.
            if (input.headers)
            {
                // update length to correctly initialize the array
                length++;
                // create array
                output.result = new object[length, length];
                // save headers in result array.
                for (int i = 1; i < length; i++)
                {
                    // input array contains one less column that is why we use i-1
                    output.result[0, i] = input.arr[0, i - 1];
                    // Row 0 of the table holds the header names, so each name fills both the top
                    // row and the left column of the result, labelling the matrix on both axes.
                    output.result[i, 0] = input.arr[0, i - 1];
                }
            }
            else
            {
                // create array of the correct size
                output.result = new object[length, length];
            }
            // Example with headers and three columns: length becomes 4 and the result is 4 x 4,
            // with names in row 0 and column 0 and an empty corner [0,0]. Result cell [1,2] holds
            // the correlation of table columns 0 and 1, because i - ignoreHeader and j -
            // ignoreHeader map result positions back to table columns. Without headers the two
            // sets of indices coincide.
            try
            {
                // compute correlation
                for (int i = ignoreHeader; i < length; i++)
                {
                    // diagonal of the correlaiton matrix must be 1
                    output.result[i, i] = 1.0;
                    // results array is symetric so optimize
                    for (int j = i + 1; j < length; j++)
                    {
                        // compute correlation
                        double corr = EXCEL_SQL.SQL_Custom_Function_Helper.Correlation(input.arr, i - ignoreHeader, j - ignoreHeader, input.headers);
                        // save value
                        output.result[i, j] = corr;
                        // Only pairs with j > i are computed, and each value is mirrored across
                        // the diagonal, so three columns need three Correlation calls instead of
                        // six. An InvalidCastException thrown from Correlation ends the loops at
                        // that point and is reported by the message below.
                        output.result[j, i] = corr;
                    }
                }
            }
            catch (InvalidCastException)
            {
                // error did not contain only numers show message
                MessageBox.Show("The input table to COR can only contain numbers");
                // return failure
                output.success = false;
                return output;
            }
            // Worksheet cells are 1-based while the result array is 0-based, so result row 0
            // appears in worksheet row 1. The header row therefore spans Cells[1,1] to
            // Cells[1,length], including the corner cell.
            if (input.headers)
            {
                // format header row
                Microsoft.Office.Interop.Excel.Range headers = input.worksheet.Range[input.worksheet.Cells[1, 1], input.worksheet.Cells[1, length]];
                headers.Font.Bold = true;
                headers.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                headers.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                // format header column
                Microsoft.Office.Interop.Excel.Range headerColumn = input.worksheet.Range[input.worksheet.Cells[1, 1], input.worksheet.Cells[length, 1]];
                headerColumn.Font.Bold = true;
                headerColumn.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                headerColumn.VerticalAlignment = XlVAlign.xlVAlignCenter;
                headerColumn.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            }
            // write data to new worksheet
            Microsoft.Office.Interop.Excel.Range table = input.worksheet.Range[input.worksheet.Cells[1, 1], input.worksheet.Cells[length, length]];
            // set_Value writes the whole 2D array in one call across a block that exactly matches
            // the array size, starting at A1. With headers, the corner [0,0] is never assigned, so
            // A1 stays empty.
            table.set_Value(Type.Missing, output.result);
            // Format results.
            Microsoft.Office.Interop.Excel.Range results = input.worksheet.Range[input.worksheet.Cells[1 + ignoreHeader, 1 + ignoreHeader], input.worksheet.Cells[length, length]];
            // format as percentages
            results.NumberFormat = "0.00%";
            // move in by one
            results.IndentLevel = 1;
            // When headers are present the numbers start one row and one column in, so the labels
            // keep their bold centred style. Only the matrix body gets the percentage format,
            // where 0.5 shows as 50.00%. Its horizontal alignment comes from the shared
            // CurrentSettings value.
            results.HorizontalAlignment = CurrentSettings.CurrentNumericHorizontalAlignment;
            output.success = true;
            return output;
        }

        /// <summary>
        /// Calculates the covariance matrix for the input array.
        /// </summary>
        /// <param name="input">The input as a function_input.</param>
        /// <returns>The result of the covariance matrix for the input array, more specifically: an object with all the covariance values or an error message if something went wrong.</returns>
        public static function_output COV(function_input input)
        {
            // true if working properly, false if not
            function_output output = new function_output();
            //check if there are headers
            int ignoreHeader = input.headers ? 1 : 0;
            //save the length of the second dimension.
            int length = input.arr.GetLength(1);
            // Add headers if necessary.
            if (input.headers)
            {
                // update length to correctly initialize the array
                length++;
                // create array.
                output.result = new object[length, length];
                // save headers in result array.
                for (int i = 1; i < length; i++)
                {
                    // input array contains one less column that is why we use i-1
                    output.result[0, i] = input.arr[0, i - 1];
                    output.result[i, 0] = input.arr[0, i - 1];
                }
            }
            else
            {
                // create array of the correct size
                output.result = new object[length, length];
            }
            try
            {
                // compute covariance
                for (int i = ignoreHeader; i < length; i++)
                {
                    // Unlike COR, the inner loop starts at j = i, so the diagonal also comes from
                    // Covariance called with the same column twice. Three columns make six calls,
                    // mirrored into nine cells.
                    for (int j = i; j < length; j++)
                    {
                        double cov = EXCEL_SQL.SQL_Custom_Function_Helper.Covariance(input.arr, i - ignoreHeader, j - ignoreHeader, input.headers);
                        // save result to array and exploit the symetry property of the matrix.
                        output.result[i, j] = cov;
                        output.result[j, i] = cov;
                    }
                }
            }
            catch (InvalidCastException)
            {
                // error did not contain only numers show message
                MessageBox.Show("The input table to COV can only contain numbers");
                // return failure
                output.success = false;
                return output;
            }
            if (input.headers)
            {
                //Format header row.
                Microsoft.Office.Interop.Excel.Range headers = input.worksheet.Range[input.worksheet.Cells[1, 1], input.worksheet.Cells[1, length]];
                headers.Font.Bold = true;
                headers.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                headers.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                //Format header col.
                Microsoft.Office.Interop.Excel.Range headerColumn = input.worksheet.Range[input.worksheet.Cells[1, 1], input.worksheet.Cells[length, 1]];
                headerColumn.Font.Bold = true;
                headerColumn.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                headerColumn.VerticalAlignment = XlVAlign.xlVAlignCenter;
                headerColumn.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            }
            // Write data to worksheet
            Microsoft.Office.Interop.Excel.Range table = input.worksheet.Range[input.worksheet.Cells[1, 1], input.worksheet.Cells[length, length]];
            // The layout is the same as COR's: the array is written from A1, and with headers, row
            // 1 and column A carry the names. The body uses a plain two-decimal format, since
            // covariances are not bounded to [-1, 1] the way correlations are.
            table.set_Value(Type.Missing, output.result);
            // Format results.
            Microsoft.Office.Interop.Excel.Range results = input.worksheet.Range[input.worksheet.Cells[1 + ignoreHeader, 1 + ignoreHeader], input.worksheet.Cells[length, length]];
            // format with two decimals
            results.NumberFormat = "0.00";
            // move in by one
            results.IndentLevel = 1;
            results.HorizontalAlignment = CurrentSettings.CurrentNumericHorizontalAlignment;
            output.success = true;
            return output;
        }

        /// <summary>
        /// Calculates the inverse of a sqaure Positive Definite matrix using the cholesky decomposition.
        /// </summary>
        /// <param name="input">the input must be a square Positive Definite matrix.</param>
        /// <returns>The inverse of the input matrix.</returns>
        public static function_output CHINV(function_input input)
        {
            // true if working properly, false if not
            function_output output = new function_output();
            // Success starts true, and only the catch below clears it.
            output.success = true;
            int ignoreHeader = input.headers ? 1 : 0;
            // Create a matrix from the input table.
            double[,] A = new double[input.arr.GetLength(0) - ignoreHeader, input.arr.GetLength(1)];
            // The cast below, the squareness test and CholeskyInverse throw into the same catch,
            // so all are reported through one message box and a false success.
            try
            {
                // With headers, the first table row is skipped but every column is kept, so headers
                // here mean a header row only. A 4-row, 3-column table with headers gives a 3 x 3
                // matrix A.
                for (int i = ignoreHeader; i < input.arr.GetLength(0); i++)
                {
                    for (int j = 0; j < input.arr.GetLength(1); j++)
                    {
                        // The cast unboxes the cell, so it succeeds only for a boxed double; a
                        // text or empty cell ends in the Cholesky message.
                        A[i - ignoreHeader, j] = (double)input.arr[i, j];
                    }
                }
                //check if the input is square
                if (A.GetLength(0) != A.GetLength(1)) throw new Exception("The Matrix is not square.");
                //Compute the inverse using the cholesky decoemposition
                double[,] choleskyDecomp = ML.Matrix.CholeskyInverse(A);
                // The result array takes the dimensions of the returned matrix, and the worksheet
                // block below uses the same dimensions so set_Value fills it exactly.
                output.result = new object[choleskyDecomp.GetLength(0), choleskyDecomp.GetLength(1)];
                //save output to match the input table.
                for (int i = 0; i < choleskyDecomp.GetLength(0); i++)
                {
                    for (int j = 0; j < choleskyDecomp.GetLength(1); j++)
                    {
                        // Indices are swapped, so the sheet holds the transpose of the matrix
                        // CholeskyInverse returns. It is placed at A1 with no header row or
                        // column, even when the input had headers.
                        output.result[i, j] = choleskyDecomp[j, i];
                    }
                }
                //print result
                Microsoft.Office.Interop.Excel.Range results = input.worksheet.Range[input.worksheet.Cells[1, 1], input.worksheet.Cells[choleskyDecomp.GetLength(0), choleskyDecomp.GetLength(1)]];
                results.set_Value(Type.Missing, output.result);
                results.NumberFormat = "0.00";
                results.HorizontalAlignment = CurrentSettings.CurrentNumericHorizontalAlignment;
                results.IndentLevel = 1;
            }
            catch (Exception e)
            {
                // print error
                MessageBox.Show("The Cholesky decomposition only works for a Matrix A if A = A^T and A ∈ C n x n and A is positive definite.\n\nERROR MESSAGE:\n" + e.Message, "ERROR");
                // return failure
                output.success = false;
            }
            // When the cast, the squareness test or CholeskyInverse throws, result is still null
            // and nothing has been written to the worksheet.
            return output;
        }

        /// <summary>
        /// Preforms a linear regression on the input value and returns a new table with the weights and preditions.
        /// </summary>
        /// <param name="input">The input has to have at least two colmns the last of which holds the energy values.</param>
        /// <returns>An matrix with the the linear model as well as another matrix with the weights for the model.</returns>
        public static function_output REG(function_input input)
        {
            // true if working properly, false if not
            function_output output = new function_output();
            // Success starts true and is cleared when the parameter count is wrong or a cell is
            // not a number. A query
            // REG(a, b; y) arrives as the groups ["a, b", " y"], which retreiveParams turns into
            // [["a","b"],["y"]].
            output.success = true;
            int ignoreHeader = input.headers ? 1 : 0;
            string[][] paramerers = retreiveParams(input.parameters);
            // Exactly two ';' groups are required: features, then target. REG(a, b, y) without a
            // semicolon gives one group and REG() gives one empty group; both are rejected here
            // before any worksheet change.
            if (paramerers.Length != 2)
            {
                // wrong number of parameters show message
                MessageBox.Show("REG expects two parameter.\nREG(x1, x2, ... xn ; y)");
                // return failure
                output.success = false;
                return output;
            }
            // convert to doubles and remove the energies
            double[,] doubleArr = new double[input.arr.GetLength(0) - ignoreHeader, paramerers[0].Length];
            // Only the number of names in the first group matters. With two names, the first two
            // table columns become features, whatever those names are, and every row after the
            // optional header row becomes a sample.
            try
            {
                for (int i = 0; i < doubleArr.GetLength(0); i++)
                {
                    for (int j = 0; j < doubleArr.GetLength(1); j++)
                    {
                        // The unboxing cast accepts only boxed doubles; row i of doubleArr reads
                        // table row i + ignoreHeader, which skips the header row.
                        doubleArr[i, j] = (double)input.arr[i + ignoreHeader, j];
                    }
                }
            }
            catch (InvalidCastException)
            {
                // error did not contain only numers show message
                MessageBox.Show("REG requires only numbers");
                // return failure
                output.success = false;
                return output;
            }
            // create array with the energies
            double[] energies = new double[input.arr.GetLength(0) - ignoreHeader];
            try
            {
                for (int i = 0; i < energies.GetLength(0); i++)
                {
                    // The target is always the table's last column, regardless of the name in the
                    // second group. With three columns and two feature names, the features are
                    // columns 0 and 1 and y is column 2.
                    energies[i] = (double)input.arr[i + ignoreHeader, input.arr.GetLength(1) - 1];
                }
            }
            catch (InvalidCastException)
            {
                // error did not contain only numers show message
                MessageBox.Show("REG requires only numbers");
                // return failure
                output.success = false;
                return output;
            }
            // create model
            EXCEL_SQL.ML.LinearRegressionModel model = new EXCEL_SQL.ML.LinearRegressionModel();
            // fit data
            model.Fit(doubleArr, energies);
            // calculate y predictions
            double[] predictions = model.Predict(doubleArr);
            // save to result
            output.result = new object[predictions.Length + ignoreHeader + 1, doubleArr.GetLength(1) + 2 + ignoreHeader + 1];
            // The result has one row for weights plus one per sample, plus a header row when
            // headers are present. From column ignoreHeader on, the columns hold the constant 1,
            // each feature, y and the prediction. Example with headers, 10 samples and 2 features:
            // the array is 12 x 6, sample rows are 2 to 11, and data occupies columns 1 to 5,
            // leaving column 0 for the WEIGHTS label.
            for (int i = 0; i < predictions.Length; i++)
            {
                // col starts past the label column when headers are present and advances once per
                // written cell.
                int col = ignoreHeader;
                for (int j = 0; j < doubleArr.GetLength(1) + 1; j++)
                {
                    // if first column is 1
                    if (j == 0)
                    {
                        // A constant 1 precedes the features in every sample row, forming the
                        // column that the X0 label sits above.
                        output.result[i + ignoreHeader + 1, col++] = 1;
                    }
                    else
                        output.result[i + ignoreHeader + 1, col++] = doubleArr[i, j - 1];
                }
                //save energies column
                output.result[i + ignoreHeader + 1, col++] = energies[i];
                // save energies predicted
                output.result[i + ignoreHeader + 1, col] = predictions[i];
            }
            // Weight i lands in column i + ignoreHeader of the weights row. When weights has one
            // entry more than the feature count, X0 therefore sits above the constant-1 column and
            // X1, X2, ... above the features in order.
            for (int i = 0; i < model.weights.Length; i++)
            {
                if(input.headers) output.result[0, i + ignoreHeader] = "X" + i;
                // save weights for first matrix -> will always be at ignore header row because if header then printed 1 below and if not then will print on row 0.
                output.result[ignoreHeader, i + ignoreHeader] = model.weights[i];
            }
            // print weights
            Microsoft.Office.Interop.Excel.Range weigths = input.worksheet.Range[input.worksheet.Cells[1 + ignoreHeader, 1 + ignoreHeader], input.worksheet.Cells[1 + ignoreHeader, model.weights.Length + ignoreHeader]];
            // The weights cells lie in worksheet row 1 + ignoreHeader, one below the label row
            // when headers exist. They get a light gray fill to set them apart from the sample
            // rows.
            weigths.HorizontalAlignment = CurrentSettings.CurrentNumericHorizontalAlignment;
            weigths.IndentLevel = 1;
            weigths.Interior.Color = ColorTranslator.ToOle(Color.LightGray);
            //add headers if exist
            if (input.headers)
            {
                // The last two columns are labelled Y and Y_REG, for the observed target and the
                // prediction. Indexing from GetLength(1) keeps the labels on the final columns
                // whatever the feature count.
                output.result[0, output.result.GetLength(1) - 2] = "Y";
                output.result[0, output.result.GetLength(1) - 1] = "Y_REG";
                // Cell [1,0] lies in the column kept free for labels, beside the weights row, and
                // appears on the sheet as A2, which the range below fills darker gray.
                output.result[1, 0] = "WEIGHTS: ";
                // fomrat first colmun as header colmuns of weights are one below because of the word weights.
                Microsoft.Office.Interop.Excel.Range weights = input.worksheet.Range[input.worksheet.Cells[2, 1], input.worksheet.Cells[2, 1]];
                weights.Font.Bold = true;
                weights.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                weights.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                weights.Interior.Color = ColorTranslator.ToOle(Color.Gray);
                // format first row as header
                Microsoft.Office.Interop.Excel.Range headerRow = input.worksheet.Range[input.worksheet.Cells[1, 1], input.worksheet.Cells[1, output.result.GetLength(1)]];
                headerRow.Font.Bold = true;
                headerRow.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                headerRow.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
            }
            //print data.
            Microsoft.Office.Interop.Excel.Range regData = input.worksheet.Range[input.worksheet.Cells[1, 1], input.worksheet.Cells[output.result.GetLength(0), output.result.GetLength(1)]];
            // All values, labels included, are written only now, after the formatting, in one
            // set_Value call over a block matching the result array exactly. Formats set earlier
            // stay on the cells.
            regData.set_Value(Type.Missing, output.result);
            // AutoFit runs after the write so that column widths follow the written contents.
            regData.Columns.AutoFit();
            Microsoft.Office.Interop.Excel.Range allRest = input.worksheet.Range[input.worksheet.Cells[1 + ignoreHeader, 1 + ignoreHeader], input.worksheet.Cells[output.result.GetLength(0), output.result.GetLength(1)]];
            // The numeric format and alignment cover everything below the header row and right of
            // the label column, including the weights row. With headers, column A, which holds
            // only the WEIGHTS label, is left unformatted.
            allRest.HorizontalAlignment = CurrentSettings.CurrentNumericHorizontalAlignment;
            allRest.NumberFormat = "0.00";
            allRest.IndentLevel = 1;
            // The result array is returned as well as written, though ExecuteCall passes only
            // success on.
            return output;
        }

    }
}
