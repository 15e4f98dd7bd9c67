/*
 * Opens a read-only OLE DB connection to a workbook file through the ACE provider, runs a SQL
 * query against it and writes the returned rows into an Excel worksheet. RunQuery first looks for
 * custom function calls, replaces a recognized call with its parameter list so the provider sees
 * plain SQL, and stores the call in customFunction. WriteResultToSheet then copies the reader into
 * an array and hands it to the stored function if there is one. Otherwise it writes the array
 * directly and formats each column through ClassifyColumns and ApplyColumnFormats, using
 * CurrentSettings. RunQuery must therefore run before WriteResultToSheet on the same instance, and
 * failures show a message box and yield false or null instead of throwing.
 */
using Excel = Microsoft.Office.Interop.Excel;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Runtime.InteropServices.ComTypes;
using System.Windows;

namespace EXCEL_SQL
{
    class SQLWorker
    {
        public OleDbConnection connection;
        public OleDbDataAdapter Adapter;

        private static void Main()
        {
        }

        /// <summary>
        /// True only after the path constructor opened its connection, or after a non-null
        /// connection was passed in; false otherwise, so callers should check it before querying.
        /// </summary>
        public bool connectionWorking { get; private set; }
        public string connectionString { get; private set; }

        /// <summary>
        /// Written by every RunQuery call before the query executes and read by WriteResultToSheet;
        /// a null function inside it means the rows are written without a custom function.
        /// </summary>
        public SQL_Custom_Functions.function_call customFunction { get; private set; }

        public SQLWorker(string worksheetPath)
        {

            // HDR=YES makes the provider treat each sheet's first row as column names, and
            // Readonly=True opens the workbook for reading only.
            connectionString =
                "Provider=Microsoft.ACE.OLEDB.12.0;" +
                "Data Source=" + worksheetPath + ";" +
                "Extended Properties='Excel 12.0 Xml;HDR=YES;Readonly=True';";

            try
            {
                connection = new OleDbConnection(connectionString);

                connection.Open();

                connectionWorking = true;
            }
            catch (Exception e)
            {
                // If the constructor call failed, connection stays null; if Open failed,
                // connection holds an unopened object, and in both cases only connectionWorking
                // signals the problem.
                System.Windows.MessageBox.Show( "cannot create connection with: " + connectionString + "\n" +
                                                "ERROR Message:\n" + e.Message, 
                                                "ERROR", MessageBoxButton.OK, MessageBoxImage.Hand );
                connectionWorking = false;
            }
        }

        public SQLWorker(OleDbConnection connection)
        {
            this.connection = connection;
            // The supplied connection is stored as is and not opened here, so connectionWorking
            // reflects only that it is non-null.
            if(this.connection != null)
            {
                connectionWorking = true;
            }
            else
            {
                System.Windows.MessageBox.Show("connection is null");

            }
        }

        public void Close()
        {
            Console.WriteLine("Closing Connection");
            this.connection.Close();
        }

        private List<string> customCheck(string query)
        {
            // Each match runs from SELECT through the table name, for example "SELECT Sum(a, b)
            // FROM [Sheet1$]"; \w also admits digits and underscore, and matching ignores case.
            string pattern = @"SELECT\s\w*\([\w ,\*]*\)\sFROM\s[\w$\[\]]*"; //for the entire query
            /*  explaining this pattern
             *  - "SELECT" scan for literal SELECT
             *  - "\s" scan for a space character
             *  - "[a-zA-Z_1-9]*" (name of function) more only contains character a-z A-Z and _
             *  - "\(" "\)" scan for brackets
             *  - "[a-zA-Z_1-9 ,\*]*" (list of arguments) more only contains character a-z A-Z and _ and 1-9 and spaces and "*"
             *  - "\s" scan for a space character
             *  - "FROM" scan for literal FROM
             *  - "\s" scan for a space character
             *  - "[a-zA-Z$\[\]]*" (name of a sheet AND table) more only contains character a-z A-Z and _ and $ and brackets ([ and ])
             */

            System.Text.RegularExpressions.MatchCollection queryMatches = System.Text.RegularExpressions.Regex.Matches(query, pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);


            List<string> matches = new List<string>();

            //copying the matches in a simpler List to make life easiar
            foreach(System.Text.RegularExpressions.Match w in queryMatches)
            {
                matches.Add(w.Value);
            }

            return matches;
        }

        private SQL_Custom_Functions.function_call getCustomFunction(string customQuery)
        {
            // Example: "SELECT Sum(a, b) FROM [Sheet1$]" splits into "SELECT Sum(a, b)" and
            // "[Sheet1$]", Remove(0, 7) drops "SELECT " to leave "Sum(a, b)", and the text must
            // contain " FROM " and "(" for the indexing below to work.
            string[] splitQuery = System.Text.RegularExpressions.Regex.Split(customQuery, @" FROM ", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            string call = splitQuery[0].Remove(0, 7);
            string inputSheet = splitQuery[1];

            
            string[] parts = call.Split('(');
            string customFunctionName = parts[0].Trim();
            // Drops the closing bracket, so "a, b)" becomes "a, b" and the split gives "a" and "
            // b" with its leading space kept.
            string paramString = parts[1].Remove(parts[1].Length - 1, 1);
            string[] parameters = paramString.Split(',');


            MessageBox.Show("Custom function: " + customFunctionName + "\n" +
                            "Call: " + call + "\n" +
                            "inputSheet: " + inputSheet + "\n" +
                            "customQuery: " + customQuery);

            SQL_Custom_Functions.function_call result = new SQL_Custom_Functions.function_call();

            // Only names that are keys in FunctionsMap resolve; any other name yields a result
            // whose function and parameters are null.
            if (SQL_Custom_Functions.FunctionsMap.ContainsKey(customFunctionName))
            {
                SQL_Custom_Functions.SQL_Custom_Functions_Delegate selectedFunction = SQL_Custom_Functions.FunctionsMap[customFunctionName];
                result.function = selectedFunction;
                result.parameters = parameters;
                result.paramsString = paramString;
                return result;
            }
            else
            {
                result.function = null;
                result.parameters = null;

                return result;
            }
        }

        public OleDbDataReader RunQuery(string query)
        {
            // Without custom calls the query runs unchanged and customFunction is reset to an
            // empty call.
            List<string> customFunctionCalls = SQL_Custom_Functions.CustomCheck(query);

            if (customFunctionCalls.Count > 0)
            {
                SQL_Custom_Functions.function_call resultFunc = new SQL_Custom_Functions.function_call();
                foreach (string customFunctionCall in customFunctionCalls)
                {
                    // The flag records whether an earlier call resolved to a function, so a
                    // second recognized call aborts the whole query with null.
                    bool functionAlreadyFound = resultFunc.function != null;

                    SQL_Custom_Functions.function_call call = SQL_Custom_Functions.GetCustomFunction(customFunctionCall);

                    if (call.function != null) {
                        if (functionAlreadyFound)
                        {
                            MessageBox.Show("You can only use one Custom function.", "ERROR", MessageBoxButton.OK, MessageBoxImage.Hand);
                            return null;
                        }

                        // The call text inside the query is replaced by its raw parameter string,
                        // leaving the function to be applied to the rows later in
                        // WriteResultToSheet.
                        resultFunc = call;
                        query = query.Replace(customFunctionCall, resultFunc.paramsString);
                    }
                }

                // customFunction receives the recognized call, or an empty one when none was.
                customFunction = resultFunc;
            }
            else
            {
                customFunction = new SQL_Custom_Functions.function_call();
            }

           
            try
            {
                OleDbCommand comm = new OleDbCommand(query, this.connection);

                // The reader depends on this connection, so it has to be consumed before Close is
                // called.
                OleDbDataReader reader = comm.ExecuteReader();

              
                return reader;
            }
            catch(Exception e)
            {
                // Any provider or syntax error ends here as a null return, which
                // WriteResultToSheet reports with its own message.
                MessageBox.Show("An error occurred: " + e.Message);
                return null;
            }
        }

        public static string[] ClassifyColumns(List<object[]> result, bool withHeaders)
        {
            int startRow = withHeaders ? 1 : 0;
            // The column count comes from the first row, so the list needs at least one row; with
            // headers that row holds the column names and is skipped below.
            int columnCount = result[0].Length;
            string[] columnTypes = new string[columnCount];

            for (int col = 0; col < columnCount; col++)
            {
                bool isNumeric = true;
                bool isDate = true;
                bool hasInvalidValues = false;

                for (int row = startRow; row < result.Count; row++)
                {
                    object cellValue = result[row][col];

                    // Empty cells are ignored so they cannot demote a column, which means a column
                    // with only empty cells keeps both flags and is classed as "number".
                    if (cellValue == null || cellValue == DBNull.Value)
                        continue;

                    // Example: "12" parses as a double, while "abc" fails both parses and makes
                    // the column "text".
                    if (!double.TryParse(cellValue.ToString(), out _))
                    {
                        isNumeric = false;
                    }

                    if (!DateTime.TryParse(cellValue.ToString(), out _))
                    {
                        isDate = false;
                    }

                    // Once a value fits neither type the column is settled as text and its
                    // remaining rows are not scanned.
                    if (!isNumeric && !isDate)
                    {
                        hasInvalidValues = true;
                        break;
                    }
                }

                // A column whose values parse as both number and date is classed as "number"
                // because that branch is tested first.
                if (hasInvalidValues || (!isNumeric && !isDate))
                {
                    columnTypes[col] = "text";
                }
                else if (isNumeric)
                {
                    columnTypes[col] = "number";
                }
                else if (isDate)
                {
                    columnTypes[col] = "date";
                }
                else
                {
                    columnTypes[col] = "text";
                }
            }

            return columnTypes;
        }

        public static void ApplyColumnFormats(Excel.Worksheet worksheet, string[] columnTypes, int rowCount, bool withHeaders)
        {
            // The first data row: row 2 with headers, so the header row keeps its own styling.
            int firstDataRow = withHeaders ? 2 : 1;

            for (int col = 1; col <= columnTypes.Length; col++)
            {
                // rowCount is the length of the result list including any header row, so it equals
                // the last sheet row; with headers and 3 data rows it is 4 and the range spans
                // rows 2 to 4.
                Excel.Range columnRange = worksheet.Range[worksheet.Cells[firstDataRow, col], worksheet.Cells[rowCount, col]];

                switch (columnTypes[col - 1])
                {
                    case "number":
                        bool hasDecimals = false;

                        // Reads the values already written to the sheet, so this method must run
                        // after the result array has been placed.
                        foreach(Excel.Range cell in columnRange.Cells)
                        {
                            // Wenn bereits ein float entdeckt wird, reicht dies
                            object value = cell.Value;
                            // Example: 3.5 % 1 is 0.5, so the whole column gets two decimal
                            // places; a column with only whole numbers gets none.
                            if (value is double floatValue && floatValue % 1 != 0)
                            {
                                hasDecimals = true;
                                break;
                            }
                        }

                        if (hasDecimals)
                        {
                            columnRange.NumberFormat = CurrentSettings.UseThousandSeparator ? "#,##0.00" : "0.00";
                        }
                        else
                        {
                            columnRange.NumberFormat = CurrentSettings.UseThousandSeparator ? "#,##0" : "0";
                        }

                        columnRange.HorizontalAlignment = CurrentSettings.CurrentNumericHorizontalAlignment;
                        columnRange.IndentLevel = CurrentSettings.CurrentNumericIndent;
                        break;
                    case "date":
                        columnRange.NumberFormat = CurrentSettings.CurrentDateFormat;
                        columnRange.HorizontalAlignment = CurrentSettings.CurrentDateHorizontalAlignment;
                        columnRange.IndentLevel = CurrentSettings.CurrentDateIndent;
                        break;
                    case "text":
                    default:
                        // "@" is Excel's text number format, which stops Excel from reinterpreting
                        // the values as numbers or dates.
                        columnRange.NumberFormat = "@";
                        columnRange.HorizontalAlignment = CurrentSettings.CurrentTextHorizontalAlignment;
                        columnRange.IndentLevel = CurrentSettings.CurrentTextIndent;
                        break;
                }
            }

            // Fits the width of every column on the sheet, not only the result columns.
            worksheet.Columns.AutoFit();
        }
      

        public void WriteResultToSheet(OleDbDataReader reader, Excel.Worksheet worksheet, bool withHeaders, bool transposeSelected)
        {
            // These sheet-wide settings are applied even when the reader is null.
            worksheet.Cells.VerticalAlignment = CurrentSettings.CurrentVerticalAlignment;
            worksheet.Cells.Font.Name = CurrentSettings.CurrentFont;
            worksheet.Cells.Font.Size = CurrentSettings.CurrentFontSize;
            worksheet.Cells.RowHeight = CurrentSettings.CurrentRowHeight;


            if (reader == null)
                MessageBox.Show("Something went wrong");
            else
            {
                List<object[]> result = new List<object[]>();
                int cnt = 0;

                if(withHeaders)
                {
                    result.Add(new object[reader.FieldCount]);

                    // The schema table holds one row per result column in select order, and its
                    // ColumnName values fill the header row.
                    DataTable dataTable = reader.GetSchemaTable();
                    int i = 0;

                    foreach (DataRow row in dataTable.Rows)
                    {
                        string cell = row["ColumnName"].ToString();
                        result[0][i++] = cell;
                    }

                    // The header cells are styled before any values are written; the formats stay
                    // when the values arrive.
                    Excel.Range firstRow = worksheet.Range[worksheet.Cells[1, 1], worksheet.Cells[1, reader.FieldCount]];
                    firstRow.Font.Bold = true;
                    firstRow.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                    firstRow.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;


                    cnt++;
                }

                // cnt is the index of the next list row, starting at 1 after a header row and at 0
                // without one.
                while (reader.Read())
                {
                    result.Add(new object[reader.FieldCount]);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        result[cnt][i] = reader[i];
                    }
                    cnt++;
                }

                // Without headers a query that returns no rows leaves nothing to write.
                if (result.Count == 0)
                    return;

                // A rectangular array lets the whole result go into the range with one Value2
                // assignment instead of one COM call per cell.
                object[,] csharpResult = new object[result.Count, result[0].Length];
                for (int i = 0; i < result.Count; i++)
                {
                    for (int j = 0; j < result[i].Length; j++)
                    {
                        csharpResult[i, j] = result[i][j];
                    }
                }


                // On the custom function path the called function writes the sheet itself, and no
                // column classification or formatting is applied here.
                if (customFunction.function != null)
                {
                    if (!SQL_Custom_Functions.ExecuteCall(customFunction, csharpResult, withHeaders, ref worksheet))
                    {
                        MessageBox.Show("The Custom Function call was unsuccessfull.");
                    }
                }
                else
                {
                    var resultStart = worksheet.Cells[1, 1];
                    var resultEnd = worksheet.Cells[csharpResult.GetLength(0), csharpResult.GetLength(1)];
                    var resultRange = worksheet.Range[resultStart, resultEnd];

                    resultRange.Value2 = csharpResult;

                    // With headers and transposeSelected both set, the formats in the result
                    // range, including the bold header, are cleared before the column formats
                    // below are applied again.
                    if (withHeaders & transposeSelected)
                    {
                        resultRange.ClearFormats(); 
                        Excel.Range firstRow = worksheet.Rows[1];
                        firstRow.Font.Bold = false; // Fett deaktivieren
                    }

                    // The jagged list is passed with the header flag so that the header names are
                    // left out of the type checks.
                    string[] columnTypes = ClassifyColumns(result, withHeaders);
                    ApplyColumnFormats(worksheet, columnTypes, result.Count, withHeaders);
                    
                }
            }
        }
    }
}
