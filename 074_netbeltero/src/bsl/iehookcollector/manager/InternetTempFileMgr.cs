using Microsoft.Win32;
using net.beltero.bsl.utils;
using System;
using System.IO;

namespace net.beltero.bsl.iehookcollector.manager
{
    /// <summary>
    /// Points the current user's "Cache" shell folder at a base directory, or at numbered
    /// subfolders under it named TEMP_DIR_PRV plus a number. Both the User Shell Folders and Shell
    /// Folders keys are always written with the same value.
    /// </summary>
    public class InternetTempFileMgr 
    {
        private DirectoryInfo currentUserInternetCache_Shell;        
        private string strCurrentUserInternetCache_Shell;
        private static InternetTempFileMgr internetTmepFileMgr;

        private string TEMP_DIR_PRV = "Argos";

        public InternetTempFileMgr()
        {
            string tempDir = null;
            // User Shell Folders is read first, and Shell Folders only when that value is missing
            // or empty. The path found is then registered again as the base.
            tempDir = (string)(Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\User Shell Folders")).GetValue("Cache", "");
            if (string.IsNullOrEmpty(tempDir))
            {
                tempDir = (string)Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders").GetValue("Cache", "");
            }
            Init(tempDir);
        }

        public InternetTempFileMgr(string TempDir)
        {
            Init(TempDir);
        }

        /// <summary>
        /// A failure to create the directory is swallowed. The DirectoryInfo is still built and
        /// both registry keys are still overwritten.
        /// </summary>
        public void Init(string TempDir)
        {
            strCurrentUserInternetCache_Shell = TempDir;

            try
            {
                if (!Directory.Exists(strCurrentUserInternetCache_Shell))
                {
                    Directory.CreateDirectory(strCurrentUserInternetCache_Shell);
                }          
            }
            catch
            {
             
            }

            currentUserInternetCache_Shell = new DirectoryInfo(strCurrentUserInternetCache_Shell);           

            RegistryKey reg = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\User Shell Folders", true);
            reg.SetValue("Cache", strCurrentUserInternetCache_Shell);
            reg.Close();
            RegistryKey reg2 = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", true);
            reg2.SetValue("Cache", strCurrentUserInternetCache_Shell);
            reg2.Close();

            Logger.Info("Internet Temp / CurrentUser - {0}", strCurrentUserInternetCache_Shell);         
        }

        /// <summary>
        /// GetInstance and GetConfigInstance share one field, so whichever runs first fixes the
        /// base directory for the whole process.
        /// </summary>
        public static InternetTempFileMgr GetInstance()
        {
            if (internetTmepFileMgr == null)
            {
                internetTmepFileMgr = new InternetTempFileMgr();
            }

            return internetTmepFileMgr;
        }

        public static InternetTempFileMgr GetConfigInstance()
        {
            if (internetTmepFileMgr == null)
            {
                // Parent.FullName has no trailing separator, so INTERNET_TEMP_DIR must start with
                // one to form a child of the parent folder.
                string choicePath = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.FullName + UserEnvironment.INTERNET_TEMP_DIR;
                if (!Directory.Exists(choicePath))
                {
                    Directory.CreateDirectory(choicePath);
                }
                internetTmepFileMgr = new InternetTempFileMgr(choicePath);
            }

            return internetTmepFileMgr;
        }

        /// <summary>
        /// Registers "&lt;base&gt;\&lt;TEMP_DIR_PRV&gt;&lt;TempID&gt;", for example TempID 3 gives
        /// "&lt;base&gt;\Argos3". Only the base is created here, not the subfolder, and the log
        /// shows the base path.
        /// </summary>
        public void SetPrivateTempDir(int TempID)
        {            
            try
            {
                if (!Directory.Exists(strCurrentUserInternetCache_Shell))
                {
                    Directory.CreateDirectory(strCurrentUserInternetCache_Shell);
                }                
            } catch
            {

            }

            RegistryKey reg = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\User Shell Folders", true);
            reg.SetValue("Cache", string.Format("{0}\\{1}{2}", strCurrentUserInternetCache_Shell, TEMP_DIR_PRV, TempID));
            reg.Close();
            RegistryKey reg2 = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", true);
            reg2.SetValue("Cache", string.Format("{0}\\{1}{2}", strCurrentUserInternetCache_Shell, TEMP_DIR_PRV, TempID));
            reg2.Close();

            Logger.Info("SetPrivateTempDir : {0}", strCurrentUserInternetCache_Shell);
        }

        /// <summary>
        /// Picks one more than the highest number found on subfolders whose name contains
        /// TEMP_DIR_PRV. Argos2, Argos7 and ArgosX give 8, and no numbered folder gives 1. Names
        /// whose remainder after removing every TEMP_DIR_PRV is not an integer are ignored.
        /// </summary>
        public void SetPrivateTempNextTempDir()
        {
            try
            {
                if (!Directory.Exists(strCurrentUserInternetCache_Shell))
                {
                    Directory.CreateDirectory(strCurrentUserInternetCache_Shell);
                }
            }
            catch
            {

            }

            string[] subDirs = Directory.GetDirectories(strCurrentUserInternetCache_Shell);
            int tempIndex = 0;
            try
            {
                foreach (string subDir in subDirs)
                {
                    DirectoryInfo directoryInfo = new DirectoryInfo(subDir);
                    if (directoryInfo != null && directoryInfo.Name.IndexOf(TEMP_DIR_PRV) >= 0)
                    {
                        int tmp = 0;
                        if (int.TryParse(directoryInfo.Name.Replace(TEMP_DIR_PRV, ""), out tmp))
                        {
                            if (tmp > tempIndex)
                            {
                                tempIndex = tmp;
                            }
                        }
                    }
                }
            }
            catch
            {

            }

            tempIndex++;
            RegistryKey reg = null;
            try
            {
                reg = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\User Shell Folders", true);
                reg.SetValue("Cache", string.Format("{0}\\{1}{2}", strCurrentUserInternetCache_Shell, TEMP_DIR_PRV, tempIndex));
            }
            catch { }
            finally
            {
                reg.Close();
            }
            try
            {
                reg = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", true);
                reg.SetValue("Cache", string.Format("{0}\\{1}{2}", strCurrentUserInternetCache_Shell, TEMP_DIR_PRV, tempIndex));
            }
            catch { }
            finally
            {
                reg.Close();
            }

            Logger.Info("SetPrivateTempNextTempDir : {0}", strCurrentUserInternetCache_Shell);
        }

        /// <summary>
        /// Restores the base path in both keys. Unlike Init, this neither creates the folder nor
        /// logs.
        /// </summary>
        public void SetDefaultTempDir()
        {
            RegistryKey reg = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\User Shell Folders", true);
            reg.SetValue("Cache", strCurrentUserInternetCache_Shell);
            reg.Close();
            RegistryKey reg2 = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", true);
            reg2.SetValue("Cache", strCurrentUserInternetCache_Shell);
            reg2.Close();
        }

        /// <summary>
        /// Does nothing but log when the base directory does not exist.
        /// </summary>
        public void DeleteSubDir(System.DateTime deleteDay)
        {
            if (currentUserInternetCache_Shell != null && Directory.Exists(strCurrentUserInternetCache_Shell))
            {
                FileManager.DeleteFolderSub(currentUserInternetCache_Shell, true, deleteDay);
            }

            Logger.Info("DeleteSubDir, {0}", currentUserInternetCache_Shell);
        }

        /// <summary>
        /// Thread start of the manager: removes the temp subfolders left from earlier days.
        /// </summary>
        public static void DelOldTempSubFolder()
        {
            try
            {
                GetConfigInstance().DeleteSubDir(DateTime.Today);
            }
            catch (Exception e)
            {
                Logger.Warning("DelOldTempSubFolder Exception : {0}", e.ToString());
            }
        }

        public void DeleteSubDir()
        {
            if (currentUserInternetCache_Shell != null && Directory.Exists(strCurrentUserInternetCache_Shell))
            {
                FileManager.DeleteFolderSub(currentUserInternetCache_Shell, true);
            }

            Logger.Info("DeleteSubDir, {0}", currentUserInternetCache_Shell);
        }
    }
}
