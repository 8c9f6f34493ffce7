/*
 * Turns the setting data (.dat) into the TI-TXT text that is written to the device's data segment
 * at 0x10000, compares the written text with the text read back from the device, and turns the
 * read-back into a .dat file. TI-TXT is an "@address" line, then the bytes as two-digit hex
 * separated by spaces, 16 to a line, and "q" at the end. Every method returns a Result and never
 * throws, because its callers run on a worker thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LADataEditor.Files
{
    public static class TransferDataFile
    {
        /// <summary>
        /// Writes the bytes of the .dat file as TI-TXT at DATA_ADDRESS, overwriting the text file.
        /// </summary>
        public static Result CreateLATextFile(string datFilePath, string textFilePath)
        {
            if (!File.Exists(datFilePath))
            {
                return new Result(Result.Code.FileNotFound, datFilePath);
            }

            try
            {
                byte[] data = File.ReadAllBytes(datFilePath);

                StringBuilder text = new StringBuilder();
                text.AppendFormat("@{0:X}\r\n", DATA_ADDRESS);
                for (int i = 0; i < data.Length; i++)
                {
                    text.AppendFormat("{0:X2}", data[i]);
                    text.Append((i % BYTES_PER_LINE == BYTES_PER_LINE - 1 || i == data.Length - 1) ? "\r\n" : " ");
                }
                text.Append("q\r\n");

                File.WriteAllText(textFilePath, text.ToString(), Encoding.ASCII);
            }
            catch (Exception excep)
            {
                return new Result(Result.Code.Exception, excep);
            }

            return Result.OK;
        }

        /// <summary>
        /// isSame tells whether every byte of the written file stands at the same address in the
        /// read file. Bytes only the read file holds (the erased rest of the segment) are ignored.
        /// </summary>
        public static Result CompareLATextFile(string writtenFilePath, string readFilePath, out bool isSame)
        {
            isSame = false;

            Dictionary<int, byte> written;
            Result result = readTextFile(writtenFilePath, out written);
            if (result.IsFailure)
            {
                return result;
            }

            Dictionary<int, byte> read;
            result = readTextFile(readFilePath, out read);
            if (result.IsFailure)
            {
                return result;
            }

            byte value;
            foreach (KeyValuePair<int, byte> pair in written)
            {
                if (!read.TryGetValue(pair.Key, out value) || value != pair.Value)
                {
                    return Result.OK;
                }
            }
            isSame = true;

            return Result.OK;
        }

        /// <summary>
        /// Writes the bytes read back from DATA_ADDRESS on as a .dat file. Its length is taken from
        /// the Mode2 stop offset (length = 31 + stop offset, ending in END_CODE); where that does
        /// not fit, trailing erased bytes are dropped. The target is deleted first, so a failure
        /// never leaves an old file to be loaded.
        /// </summary>
        public static Result ConvertTextFileToDataFile(string textFilePath, string datFilePath)
        {
            try
            {
                if (File.Exists(datFilePath))
                {
                    File.Delete(datFilePath);
                }
            }
            catch (Exception excep)
            {
                return new Result(Result.Code.Exception, excep);
            }

            Dictionary<int, byte> read;
            Result result = readTextFile(textFilePath, out read);
            if (result.IsFailure)
            {
                return result;
            }

            List<byte> data = new List<byte>();
            byte value;
            while (read.TryGetValue(DATA_ADDRESS + data.Count, out value))
            {
                data.Add(value);
            }

            int length = data.Count;
            if (data.Count > STOP_OFFSET_INDEX + 1)
            {
                length = STOP_OFFSET_INDEX + (data[STOP_OFFSET_INDEX] << 8 | data[STOP_OFFSET_INDEX + 1]);
            }
            if (length > data.Count || length <= STOP_OFFSET_INDEX + 1 || data[length - 1] != END_CODE)
            {
                length = data.Count;
                while (length > 0 && data[length - 1] == ERASED_VALUE)
                {
                    length--;
                }
            }

            try
            {
                File.WriteAllBytes(datFilePath, data.GetRange(0, length).ToArray());
            }
            catch (Exception excep)
            {
                return new Result(Result.Code.Exception, excep);
            }

            return Result.OK;
        }

        /// <summary>
        /// Reads a TI-TXT file (LF or CRLF) into address → byte, up to the "q" line.
        /// </summary>
        private static Result readTextFile(string filePath, out Dictionary<int, byte> data)
        {
            data = new Dictionary<int, byte>();

            if (!File.Exists(filePath))
            {
                return new Result(Result.Code.FileNotFound, filePath);
            }

            try
            {
                int address = -1;
                foreach (string fileLine in File.ReadAllLines(filePath, Encoding.ASCII))
                {
                    string line = fileLine.Trim();
                    if (line.Length == 0)
                    {
                        continue;
                    }
                    if (line.StartsWith("q", StringComparison.OrdinalIgnoreCase))
                    {
                        break;
                    }
                    if (line.StartsWith("@"))
                    {
                        address = Convert.ToInt32(line.Substring(1), 16);
                        continue;
                    }
                    if (address < 0)
                    {
                        return new Result(Result.Code.InvalidFormat, filePath);
                    }
                    foreach (string hex in line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        data[address] = Convert.ToByte(hex, 16);
                        address++;
                    }
                }
            }
            catch (FormatException)
            {
                return new Result(Result.Code.InvalidFormat, filePath);
            }
            catch (Exception excep)
            {
                return new Result(Result.Code.Exception, excep);
            }

            return Result.OK;
        }

        /// <summary>
        /// Start of the data segment that the device erases, writes and reads.
        /// </summary>
        private const int DATA_ADDRESS = 0x10000;
        private const int BYTES_PER_LINE = 16;

        /// <summary>
        /// Index of the big-endian Mode2 stop offset in the .dat bytes.
        /// </summary>
        private const int STOP_OFFSET_INDEX = 31;
        private const byte END_CODE = 0xFA;
        private const byte ERASED_VALUE = 0xFF;
    }
}
