/*
 * Loads a comma-separated file into memory as a list of rows of string fields and answers row,
 * column and header lookups on it. Read takes each line with ReadLine, and ParseRow splits it on
 * commas, using IsBreakEndOfColumn to keep commas inside quoted fields and CleanString to strip
 * the quotes and undouble escaped ones. The first row serves as the header for the column-name
 * lookups and fixes the column count. ConvertStringToCSVFormat quotes a single value the other
 * way, for writing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Hirigana_Beat.Engine.FileInOut
{
    public class CSVFileReader
    {
        /// <summary>
        /// One inner list per line read; rows can differ in length, since each holds as many fields
        /// as its line parsed into.
        /// </summary>
        private List<List<string>> csvFile = new List<List<string>>();

        public bool Read(string fileName)
        {
            try
            {
                using (StreamReader fileStream = new StreamReader(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    // Cleared only once the file has opened, so a failed open leaves the previous
                    // contents in place.
                    csvFile.Clear();

                    int row = -1;

                    while (fileStream.Peek() != -1)
                    {
                        csvFile.Add(new List<string>());
                        row++;

                        foreach (string s in ParseRow(ReadRow(fileStream)))
                        {
                            csvFile[row].Add(s);
                        }
                    }
                }
                // Any exception while opening or reading returns false; rows read before the
                // failure stay in csvFile.
                return true;
            }
            catch
            {
            }

            return false;
        }

        public int GetRowCount()
        {
            return csvFile.Count();
        }

        public int GetColumnCount()
        {
            // Column count is the header row's width, not the widest row.
            if (csvFile.Count() > 0)
            {
                return csvFile[0].Count();
            }

            return 0;
        }

        private bool GetColumnName(int index, out string columnName)
        {
            if (csvFile.Count() > 0 && index < csvFile[0].Count())
            {
                columnName = csvFile[0].ElementAt(index);
                return true;
            }

            columnName = "";
            return false;
        }

        /// <summary>
        /// Returns the column index of a given column name.
        /// The search starts from 0 and returns MINUS ONE (-1) if column is not found.
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public int GetColumnIndexFromName(string columnName)
        {
            if (csvFile.Count() > 0)
            {
                // Matches the first header that contains the text rather than equals it: searching
                // for "ID" would also hit a header "UserID".
                return csvFile[0].FindIndex(x => x.Contains(columnName));
            }

            return -1;
        }

        public bool GetRow(int index, out List<string> row)
        {
            if (index < csvFile.Count())
            {
                // Hands back the stored list itself, so changes made by the caller alter the
                // loaded data.
                row = csvFile.ElementAt(index);
                return true;
            }

            row = new List<string>();
            return false;
        }

        public bool GetRow(int index, int startColumn, out List<string> row)
        {
            row = new List<string>();

            // Copies fields from startColumn to the end of the row: startColumn 1 on a, b, c gives
            // b, c.
            if (index < csvFile.Count() && startColumn < csvFile[index].Count())
            {
                List<string> tempRow = csvFile.ElementAt(index);

                for (int i = 0; i < tempRow.Count(); i++)
                {
                    if (i >= startColumn)
                    {
                        row.Add(tempRow[i]);
                    }
                }

                return true;
            }

            return false;
        }

        public bool GetColumn(int index, out List<string> column)
        {
            column = new List<string>();

            // Takes field index from every row including the header; the startRow overload with 1
            // skips the header.
            if (csvFile.Count() > 0 && index < csvFile[0].Count())
            {
                for (int i = 0; i < csvFile.Count(); i++)
                {
                    column.Add(csvFile.ElementAt(i).ElementAt(index));
                }

                return true;
            }

            return false;
        }

        public bool GetColumn(int index, int startRow, out List<string> column)
        {
            column = new List<string>();

            if (csvFile.Count() > 0 && index < csvFile[0].Count() && startRow < csvFile.Count())
            {
                column.Clear();

                for (int i = 0; i < csvFile.Count(); i++)
                {
                    if (i >= startRow)
                    {
                        column.Add(csvFile.ElementAt(i).ElementAt(index));
                    }
                }

                return true;
            }

            return false;
        }

        private string ReadRow(StreamReader fileStream)
        {
            // Reads one physical line, so each line becomes one row.
            return fileStream.ReadLine();
        }

        private string[] ParseRow(string input)
        {
            /*
             * The code in here has been reprented as inapropriate for third party parsing such that the openess of the standard has been differenciated between Excel and none excel derivatives.
            http://www.creativyst.com/Doc/Articles/CSV/CSV01.htm#EmbeddedBreaks
            */
            List<string> stringList = new List<string>();
            int startIndex = 0;
            int stopIndex = 0;
            int breakIndex = 0;

            bool LastPass = false;

            if (input.Count() > 0)
            {
                // Each pass finds the next comma from stopIndex; while a quoted field is still
                // open only stopIndex moves past that comma, so startIndex stays on its opening
                // quote. Example a,"b,c",d: the first comma inside the quotes is skipped because
                // "b has one quote, the next closes "b,c" with two, giving a, b,c and d.
                while (stopIndex < input.Count())
                {

                    breakIndex = input.IndexOf(",", stopIndex);

                    // No more commas: the rest of the line is the last field.
                    if (breakIndex == -1)
                    {
                        breakIndex = input.Count();
                        LastPass = true;

                    }

                    if (IsBreakEndOfColumn(input, startIndex, breakIndex))
                    {
                        stringList.Add(CleanString(input, startIndex, breakIndex));
                        startIndex = breakIndex + 1;
                        stopIndex = startIndex;
                    }
                    else
                    {
                        stopIndex = breakIndex + 1;
                    }

                    // A line ending in a comma has an empty last field that the loop never
                    // reaches, so it is added here: a, gives a and an empty string.
                    if (LastPass || stopIndex >= input.Count())
                    {
                        if (input.Count() > 0 && input[input.Count() - 1] == ',')
                        {
                            stringList.Add("");
                        }
                    }
                }
            }
            else
            {
                // An empty line yields one empty field, not zero.
                stringList.Add("");
            }

            string[] stringArray = new string[stringList.Count()];

            for (int i = 0; i < stringList.Count(); i++)
            {
                stringArray[i] = stringList.ElementAt(i);
            }

            return stringArray;
        }

        private string CleanString(string input, int startIndex, int stopIndex)
        {
            if (startIndex == stopIndex)
            {
                return "";
            }

            // Drops the opening and closing quotes and turns each doubled quote into one: "a""b"
            // becomes a"b.
            if (input.ElementAt(startIndex) == '"')
            {
                string tempString = input.Substring(startIndex, stopIndex - startIndex);
                tempString = tempString.Remove(0, 1);

                for (int i = 0; i < tempString.Count(); i++)
                {
                    if (tempString[i] == '"' && i + 1 < tempString.Count() && tempString[i + 1] == '"')
                    {
                        // The loop then moves past the kept quote, so it is not paired again with
                        // the quote after it and each pair collapses to exactly one.
                        tempString = tempString.Remove(i, 1);
                    }
                }

                tempString = tempString.Remove(tempString.Count() - 1, 1);
                return tempString;
            }
            else
            {
                return input.Substring(startIndex, stopIndex - startIndex);
            }
        }

        private bool IsBreakEndOfColumn(string input, int startIndex, int stopIndex)
        {
            if (startIndex == stopIndex)
            {
                return true;
            }

            // Unquoted fields end at the first comma.
            if (input.ElementAt(startIndex) != '"')
            {
                return true;
            }

            // A quoted field is closed when it holds an even number of quotes: the opening one,
            // each escaped pair and the closing one. So "" and "a""" are closed, "a,"" is not.
            if (input.Substring(startIndex, stopIndex - startIndex).Count(c => c == '"') % 2 == 0)
            {
                return true;
            }

            return false;
        }

        public static string ConvertStringToCSVFormat(string input)
        {
            // Only values holding a quote or comma are wrapped: say "hi", ok becomes "say ""hi"",
            // ok", which CleanString turns back into the original.
            if (input.Contains('"') || input.Contains(','))
            {
                input = input.Replace("\"", "\"\"");
                input = input.Insert(0, "\"");
                input = input.Insert(input.Count(), "\"");
            }

            return input;
        }
    }
}
