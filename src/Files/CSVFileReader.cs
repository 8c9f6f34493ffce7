/*
 * Reads one block of a comma-separated text file into a dictionary of rows keyed by their ID cell.
 * Load with a path checks the path and the file, opens it and passes the stream to the stream
 * overload. That overload skips to the line starting with the block identifier and takes it as the
 * header. It then turns each following line into a CsvItem until a blank line, a short row or a
 * row without an ID ends the block. Read errors come back as Result values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace LADataEditor.Files
{
    public class CSVFileReader
    {
        public CSVFileReader()
        {
            this.items = new Dictionary<string, CsvItem>();
        }

        ~CSVFileReader()
        {
            if (this.items != null)
            {
                this.items = null;
            }
        }

        public Dictionary<string, CsvItem> Items
        {
            get
            {
                return this.items;
            }
        }

        /// <summary>
        /// An empty path gives InvalidArgument and a missing file gives FileNotFound, both before
        /// anything is opened, so Items keeps its previous rows in those cases. Exceptions thrown
        /// while opening the file are not turned into a Result.
        /// </summary>
        public Result Load(string filePath, string blockIdentifier)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return new Result(Result.Code.InvalidArgument, filePath);
            }
            if (!File.Exists(filePath))
            {
                return new Result(Result.Code.FileNotFound, filePath);
            }

            Result result = Result.OK;

            using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // The stream overload closes the stream through its StreamReader, so the Close
                // call after it acts on an already closed stream.
                result = this.Load(stream, blockIdentifier);
                stream.Close();
            }

            return result;
        }
        /// <summary>
        /// Clears Items first, even when stream is null, so every call replaces earlier results
        /// rather than adding to them.
        /// </summary>
        public Result Load(FileStream stream, string blockIdentifier)
        {
            this.items.Clear();

            if(stream == null)
            {
                return new Result(Result.Code.InvalidArgument);
            }


            Result result = Result.OK;
            using (StreamReader sr = new StreamReader(stream))
            {
                try
                {
                    string line = sr.ReadLine();

                    // Read until the flag of the beginning of the block
                    if (!string.IsNullOrEmpty(blockIdentifier))
                    {
                        // Without an identifier, the file's first line is the header. The search
                        // stops at the first empty line or end of file, so a blank line before the
                        // block leaves line empty and the header check reports InvalidFormat.
                        // StartsWith means the identifier only needs to begin the line.
                        while (!string.IsNullOrEmpty(line))
                        {
                            if (line.StartsWith(blockIdentifier))
                            {
                                break;
                            }
                            line = sr.ReadLine();
                        }
                    }

                    // Header
                    List<string> columns = new List<string>();
                    if (string.IsNullOrEmpty(line))
                    {
                        result = new Result(Result.Code.InvalidFormat, blockIdentifier);
                    }
                    else
                    {
                        string[] splits = line.Split(new char[] { ',' });

                        if (splits == null || splits.Length == 0)
                        {
                            result = new Result(Result.Code.InvalidFormat, blockIdentifier);
                        }
                        else
                        {
                            // List.Remove drops only the first empty name, such as one from a
                            // trailing comma; cells are still matched to names by position.
                            columns.AddRange(splits);

                            // removing an empty column
                            columns.Remove(string.Empty);

                            // The header cell exactly equal to the block identifier is renamed to
                            // the ID key, and its cells become the dictionary keys. If no cell
                            // matches, no row has an ID and reading stops at the first row.
                            for (int i = 0; i < columns.Count; i++)
                            {
                                if (columns[i] == blockIdentifier)
                                {
                                    columns[i] = this.identifierKey;
                                }
                            }
                        }
                    }


                    if (result.IsSuccess)
                    {
                        while (!string.IsNullOrEmpty(line))
                        {
                            line = sr.ReadLine();

                            if (string.IsNullOrEmpty(line))
                            {
                                break;
                            }

                            string[] splits = line.Split(new char[] { ',' });

                            if (splits == null || splits.Length == 0)
                            {
                                break;
                            }

                            List<string> cells = new List<string>(splits);

                            // It won't register the row if there are not enough cells.
                            if (cells.Count < columns.Count)
                            {
                                // Extra cells beyond the header count are ignored, but a row with
                                // fewer cells ends the whole block instead of being skipped.
                                break;
                            }

                            CsvItem item = new CsvItem();
                            // Keys must be registered before the cells are assigned, because the
                            // CsvItem indexer drops writes to unknown keys.
                            item.SetKeys(columns);
                            for (int i = 0; i < columns.Count; i++)
                            {
                                item[columns[i]] = cells[i];
                            }

                            // The identifier cell does not have a value
                            if (string.IsNullOrEmpty(item[this.identifierKey]))
                            {
                                break;
                            }

                            // A repeated ID makes Dictionary.Add throw, which the catch reports as
                            // Result.Code.Exception; rows added before it stay in Items.
                            this.items.Add(item[this.identifierKey], item);
                        }
                    }
                }
                catch (Exception excep)
                {
                    result = new Result(Result.Code.Exception, excep);
                }
                finally
                {
                    sr.Close();
                }
            }

            return result;
        }

        public class CsvItem
        {
            public CsvItem()
            {
                this.paramDictionary = new Dictionary<string, string>();
            }

            ~CsvItem()
            {
                if (this.paramDictionary != null)
                {
                    this.paramDictionary.Clear();
                    this.paramDictionary = null;
                }
            }

            /// <summary>
            /// A name is registered only once, so with two equal header names the later cell
            /// overwrites the earlier one.
            /// </summary>
            public void SetKeys(List<string> keys)
            {
                for(int i = 0; i < keys.Count; i++)
                {
                    if(!this.paramDictionary.ContainsKey(keys[i]))
                    {
                        this.paramDictionary.Add(keys[i], string.Empty);
                    }
                }
            }

            /// <summary>
            /// Reads of unknown keys return an empty string and writes to them are dropped, so a
            /// row only ever holds the columns set with SetKeys.
            /// </summary>
            public string this[string key]
            {
                get
                {
                    if (this.paramDictionary == null || !this.paramDictionary.ContainsKey(key))
                    {
                        return string.Empty;
                    }
                    else
                    {
                        return this.paramDictionary[key];
                    }
                }
                set
                {
                    if (this.paramDictionary == null || !this.paramDictionary.ContainsKey(key))
                    {
                        return;
                    }
                    else
                    {
                        this.paramDictionary[key] = value;
                    }
                }
            }

            protected Dictionary<string, string> paramDictionary;
        }

        protected Dictionary<string, CsvItem> items;

        /// <summary>
        /// Key given to the block identifier's column; each row is stored in Items under that
        /// column's cell.
        /// </summary>
        protected readonly string identifierKey = "ID";
    }
}
