/*
 * Deletes the files in one directory that were created before a given day, driven by command-line
 * arguments. Main checks the arguments and quietly returns on any mismatch. When the first
 * argument is DeleteImage, it hands the directory and date to deleteOldFiles. Errors are appended
 * to a daily log file under the user's application data folder and also echoed to the console.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PostClosing
{
    internal static class Program
    {
        private enum RunType
        {
            DeleteImage = 0,
        }

        [STAThread]
        private static void Main(string[] args)
        {
            if (args == null || args.Length < 1)
            {
                return;
            }

            string strType = args[0];

            if (string.IsNullOrEmpty(strType))
            {
                return;
            }

            RunType type;
            // TryParse is case-sensitive here and also accepts numeric text, so "0" selects
            // DeleteImage too; an undefined number parses but matches no case.
            if (!Enum.TryParse(strType, out type))
            {
                return;
            }

            switch (type)
            {
                case RunType.DeleteImage:
                    // Exactly three arguments are required (type, directory, yyyyMMdd date); any
                    // other count does nothing.
                    if (args.Length != 3)
                    {
                        return;
                    }

                    string imagePath = args[1];
                    string toDeleteDate = args[2];

                    if (!Directory.Exists(imagePath))
                    {
                        return;
                    }

                    if (string.IsNullOrEmpty(toDeleteDate))
                    {
                        return;
                    }

                    deleteOldFiles(imagePath, toDeleteDate);

                    break;
            }
        }

        /// <summary>
        /// 기준일 이전에 생성된 파일 삭제
        /// </summary>
        private static void deleteOldFiles(string imagePath, string toDeleteDate)
        {
            try
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(imagePath);

                // The parsed date falls at midnight, so files created on that day itself are kept.
                // A malformed date throws, and the outer catch logs it before any file is deleted.
                DateTime deleteDate = DateTime.ParseExact(toDeleteDate, "yyyyMMdd", null);

                // Only top-level files are checked; subdirectories are not visited.
                foreach (FileInfo file in directoryInfo.GetFiles())
                {
                    if (DateTime.Compare(file.CreationTime, deleteDate) < 0)
                    {
                        // Catching per file lets one undeletable file be logged while the loop
                        // carries on with the rest.
                        try
                        {
                            File.Delete(file.FullName);
                        }
                        catch (Exception e)
                        {
                            writeLog("file delete error => " + e.ToString());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                writeLog("file delete error => " + e.ToString());

                return;
            }
        }

        private static void writeLog(string s)
        {
            // 로그 폴더
            string strLogDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\" + Application.ProductName + @"\Logs\";

            if (!Directory.Exists(strLogDir))
            {
                Directory.CreateDirectory(strLogDir);
            }

            // 로그 파일
            string strLogFile = DateTime.Now.ToString("yyyy.MM.dd") + ".log";

            // 텍스트 파일에 로그 쓰기
            StreamWriter oSW = new StreamWriter(strLogDir + strLogFile, true, System.Text.Encoding.UTF8);

            // The log is opened in append mode, so all entries from one day accumulate in the same
            // file.
            oSW.WriteLine(DateTime.Now.ToString("HHmmss.fff") + " | " + s);
            oSW.Close();

            Console.WriteLine(s);
        }
    }
}
