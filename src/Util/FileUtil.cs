/*
 * Builds the paths of the program's work files and of the data folders beside the program, and
 * creates such a folder. Every method returns a Result and never throws, because some callers run
 * on a worker thread.
 */
using System;
using System.IO;

namespace LADataEditor.Util
{
    public static class FileUtil
    {
        /// <summary>
        /// The path of a file in a folder; the file need not exist.
        /// </summary>
        public static Result GetFilePath(string folderPath, string fileName, out string filePath)
        {
            filePath = string.Empty;
            if (string.IsNullOrEmpty(folderPath) || string.IsNullOrEmpty(fileName))
            {
                return new Result(Result.Code.InvalidArgument);
            }

            try
            {
                filePath = Path.Combine(folderPath, fileName);
            }
            catch (Exception excep)
            {
                return new Result(Result.Code.Exception, excep);
            }

            return Result.OK;
        }

        /// <summary>
        /// The path of a data folder beside the program. A missing folder gives FileNotFound with
        /// the folder's path as Parameter.
        /// </summary>
        public static Result GetDataFolderPath(string appFolderPath, string dataFolderName, out string folderPath)
        {
            Result result = GetFilePath(appFolderPath, dataFolderName, out folderPath);
            if (result.IsFailure)
            {
                return result;
            }

            if (!Directory.Exists(folderPath))
            {
                return new Result(Result.Code.FileNotFound, folderPath);
            }

            return Result.OK;
        }

        /// <summary>
        /// The path of a file in a data folder beside the program; neither need exist.
        /// </summary>
        public static Result GetDataFilePath(string appFolderPath, string dataFolderName, string fileName, out string filePath)
        {
            filePath = string.Empty;
            string folderPath;
            Result result = GetFilePath(appFolderPath, dataFolderName, out folderPath);
            if (result.IsFailure)
            {
                return result;
            }

            return GetFilePath(folderPath, fileName, out filePath);
        }

        /// <summary>
        /// Creates a data folder beside the program unless it is there already.
        /// </summary>
        public static Result CreateDataFolder(string appFolderPath, string dataFolderName)
        {
            string folderPath;
            Result result = GetFilePath(appFolderPath, dataFolderName, out folderPath);
            if (result.IsFailure)
            {
                return result;
            }

            try
            {
                Directory.CreateDirectory(folderPath);
            }
            catch (Exception excep)
            {
                return new Result(Result.Code.Exception, excep);
            }

            return Result.OK;
        }
    }
}
