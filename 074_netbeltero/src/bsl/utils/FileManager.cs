/*
 * Removes aged files and folders under a base directory by several policies: an age limit measured
 * from creation or modification time, a sweep of empty folders, a creation-time cutoff, and
 * pruning of numerically named year/month/day/hour folder trees against a reference date.
 * DeleteOldFolder works depth-first and reports upward whether anything was kept, so a parent
 * folder goes only after all its children have gone. Two more helpers report whether a drive has
 * enough free space and find the entry assembly's folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;


namespace net.beltero.bsl.utils
{
	public class FileManager
	{
		/// <summary>
		/// Applies DeleteOldFolder to each immediate child, so baseDir itself is never deleted. A
		/// missing base folder is ignored.
		/// </summary>
		public static void DeleteSubOldFolder(DirectoryInfo baseDir, int RetentionDays, DeleteFileAttribute attribute)
		{
			if (!baseDir.Exists)
			{
				return;
			}
            
			DirectoryInfo[] dirInfos = baseDir.GetDirectories();
			foreach (DirectoryInfo dirInfo in dirInfos)
			{
				DeleteOldFolder(dirInfo, RetentionDays, attribute);
			}
		}

		/// <summary>
		/// Returns true when the folder is missing or everything in it was old enough to delete,
		/// and false when anything was kept. Children are processed first, and a false from any
		/// subfolder returns before the files are examined, so files beside a kept subfolder stay
		/// even if they are old. Example with RetentionDays 7: a folder holding one 10-day-old file
		/// and one 3-day-old file loses the first file, keeps the second and returns false.
		/// </summary>
		public static bool DeleteOldFolder(DirectoryInfo baseDir, int RetentionDays, DeleteFileAttribute attribute)
		{
			if (!baseDir.Exists)
			{
				return true;
			}
			DirectoryInfo[] subdirInfo = baseDir.GetDirectories();
			if (subdirInfo.Length > 0)
			{
				bool hasSubFolder = false;
				for (int j = 0; j < subdirInfo.Length; j++)
				{
					if (!DeleteOldFolder(subdirInfo[j], RetentionDays, attribute))
					{
						hasSubFolder = true;
					}
				}
				// Every subfolder has already been visited at this point, so old sibling folders
				// are cleaned even when one of them is kept.
				if (hasSubFolder)
				{
					return false;
				}
			}

			FileInfo[] fileInfos = baseDir.GetFiles();
			if (fileInfos.Length > 0)
			{
				bool hasFileinfo = false;
				for (int j = 0; j < fileInfos.Length; j++)
				{
					if (!DeleteFile(fileInfos[j], RetentionDays, attribute))
					{
						hasFileinfo = true;
					}
				}
				if (hasFileinfo)
				{
					return false;
				}
			}

			// Reached only after all contents are gone. The folder is then deleted only if its own
			// timestamp passes the same age test.
			DeleteDirectory(baseDir, RetentionDays, attribute);
			return true;
		}
		/// <summary>
		/// Works depth-first, emptying children before it checks them, so a chain of nested empty
		/// folders collapses in one call. A folder is deleted only when it has no subfolders and no
		/// files and its LastWriteTime is more than RetentionHour hours ago. baseDir itself is
		/// never removed, and attribute is not consulted.
		/// </summary>
		public static void DeleteEmptyFolder(DirectoryInfo baseDir, int RetentionHour, DeleteFileAttribute attribute)
		{
			if (!baseDir.Exists)
			{
				return;
			}

			DirectoryInfo[] subDirInfo = baseDir.GetDirectories();

			foreach (DirectoryInfo d in subDirInfo)
			{
				DeleteEmptyFolder(d, RetentionHour, attribute);
				if (d.GetDirectories().Length == 0 && d.GetFiles().Length == 0)
				{
					// With RetentionHour 0, as DeleteFolderByDate passes it, any empty folder
					// whose last write lies in the past qualifies.
					if(d.LastWriteTime.AddHours(RetentionHour) < DateTime.Now)
						d.Delete();
				}
			}
		}

		private static bool DeleteFile(FileInfo file, int RetentionDays, DeleteFileAttribute attribute)
		{
			if (!file.Exists)
			{
				return true;
			}

			// An attribute other than CREATETIME or MODIFYTIME leaves baseTime at the current
			// time, so with a non-negative retention such a file is kept.
			DateTime baseTime = DateTime.Now;
			if (attribute == DeleteFileAttribute.CREATETIME)
			{
				baseTime = file.CreationTime;
			}
			else if (attribute == DeleteFileAttribute.MODIFYTIME)
			{
				baseTime = file.LastWriteTime;
			}

			// The test is strictly after: with RetentionDays 7, a file created at 09:00 becomes
			// deletable only once more than seven days have passed since that moment.
			if (DateTime.Now > baseTime.AddDays(RetentionDays))
			{
				file.Delete();
				// true means the file no longer exists, so the caller may go on to remove the
				// folder that held it.
				return true;
			}

			return false;
		}

		private static bool DeleteDirectory(DirectoryInfo baseDir, int RetentionDays, DeleteFileAttribute attribute)
		{
			if (!baseDir.Exists)
			{
				return true;
			}

			DateTime baseTime = DateTime.Now;
			if (attribute == DeleteFileAttribute.CREATETIME)
			{
				baseTime = baseDir.CreationTime;
			}
			else if (attribute == DeleteFileAttribute.MODIFYTIME)
			{
				baseTime = baseDir.LastWriteTime;
			}

			if (DateTime.Now > baseTime.AddDays(RetentionDays))
			{
				// The delete is recursive, so anything still inside the folder goes with it.
				baseDir.Delete(true);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Walks down three levels of numerically named folders, at each level choosing the
		/// smallest number below 10000, and then deletes the folder it reached, including the
		/// folder itself. Names that don't parse, or numbers of 10000 or more, are never chosen.
		/// Example: children 15 and 12 give 12, then 3 is chosen over 11, then 5 over 17, so 12/3/5
		/// is removed. Any exception is logged and the method returns false.
		/// </summary>
		public static bool DeleteOldestFolder(DirectoryInfo baseDir)
		{
			try
			{
				DirectoryInfo delDir= null;
				int curValue = 10000;
				foreach (var info in baseDir.GetDirectories())
				{
					int tmp = 0;
					if (int.TryParse(info.Name, out tmp))
					{
						if (curValue > tmp)
						{
							delDir = info;
							curValue = tmp;
						}
					}
				}

				// The limit is reset so each level is compared on its own. delDir now points at
				// the child chosen one level up.
				curValue = 10000;
				foreach (var info in delDir.GetDirectories())
				{
					int tmp = 0;
					if (int.TryParse(info.Name, out tmp))
					{
						if (curValue > tmp)
						{
							delDir = info;
							curValue = tmp;
						}
					}
				}

				curValue = 10000;
				foreach (var info in delDir.GetDirectories())
				{
					int tmp = 0;
					if (int.TryParse(info.Name, out tmp))
					{
						if (curValue > tmp)
						{
							delDir = info;
							curValue = tmp;
						}
					}
				}

				// Passing false for RecursiveOnly makes the chosen folder itself be deleted as
				// well.
				return DeleteFolderSub(delDir, false);
			}
			catch (Exception e)
			{
				Logger.Error(e.ToString());
			}
			return false;
		}

		/// <summary>
		/// Children are listed in GetDirectories order. With Recursive, each child is followed at
		/// once by all of its descendants.
		/// </summary>
		public static List<DirectoryInfo> GetSubDirs(DirectoryInfo BaseDir, bool Recursive)
		{
			List<DirectoryInfo> dirList = new List<DirectoryInfo>();
			foreach (DirectoryInfo subdir in BaseDir.GetDirectories())
			{
				dirList.Add(subdir);
				
				if (Recursive)
				{
					dirList.AddRange(GetSubDirs(subdir, Recursive));
				}
			}
			
			return dirList;
		}
		 
		/// <summary>
		/// Empties BaseUrl but keeps the folder itself.
		/// </summary>
		public static bool DeleteFolderSub(DirectoryInfo BaseUrl)
		{
			return DeleteFolderSub(BaseUrl, true);
		}

		/// <summary>
		/// Clears subfolders bottom-up. With RecursiveOnly false it also deletes BaseUrl, and then
		/// it deletes any remaining files. Every deletion error is swallowed, and the method always
		/// returns true.
		/// </summary>
		public static bool DeleteFolderSub(DirectoryInfo BaseUrl, bool RecursiveOnly)
		{

			foreach (var BaseUrlSub in BaseUrl.GetDirectories())
			{
				// The one-argument overload empties the child before the child is deleted, so one
				// failing item deep in the tree doesn't stop its siblings from being removed.
				DeleteFolderSub(BaseUrlSub);
				try
				{
					BaseUrlSub.Delete(true);
				}
				catch (Exception)
				{
				}
			}

			if (!RecursiveOnly)
			{
				try
				{
					BaseUrl.Delete(true);
				}
				catch (Exception)
				{
				}
			}

			try
			{
				foreach (var file in BaseUrl.GetFiles())
				{
					try
					{
						file.Delete();
					}
					catch (Exception)
					{
					}
				}
			}
			catch (Exception)
			{
				//이 함수로 진입할 때 폴더가 이미 삭제된 경우 일어날 수 있는 에러
			}

			return true;
		}

		/// <summary>
		/// Does the same walk as the overload above, but each folder and file is removed only if
		/// its CreationTime is earlier than deleteTime. RecursiveOnly is passed down to every
		/// level.
		/// </summary>
		public static bool DeleteFolderSub(DirectoryInfo BaseUrl, bool RecursiveOnly, DateTime deleteTime)
		{

			foreach (var BaseUrlSub in BaseUrl.GetDirectories())
			{
				DeleteFolderSub(BaseUrlSub, RecursiveOnly, deleteTime);
				try
				{
					// A folder newer than deleteTime is kept, but the recursive call above has
					// already removed its older contents.
					if (BaseUrlSub.CreationTime < deleteTime)
					{
						BaseUrlSub.Delete(true);
					}
				}
				catch (Exception)
				{
				}
			}

			if (!RecursiveOnly)
			{
				try
				{
					if (BaseUrl.CreationTime < deleteTime)
					{
						BaseUrl.Delete(true);
					}
				}
				catch (Exception)
				{
				}
			}

			try
			{
				foreach (var file in BaseUrl.GetFiles())
				{
					try
					{
						if(file.CreationTime < deleteTime)
							file.Delete();
					}
					catch (Exception)
					{
					}
				}
			}
			catch (Exception)
			{
				//이 함수로 진입할 때 폴더가 이미 삭제된 경우 일어날 수 있는 에러
			}

			return true;
		}

		/// <summary>
		/// BaseDir이하 폴더 중 ToDeleteTime.Year(), MONTH, DAY, HOUR 가 남아 있지 않은 폴더를 보다 오래되었다는 가정하에 재귀적으로 삭제한다.
		/// </summary>
		/// <param name="BaseUrl"></param>
		/// <param name="ToDeleteTime"></param>
		/// <param name="Type"></param>
		/// <param name="Recursive"></param>
		/// <returns></returns>
		public static bool DeleteFolderByDate(DirectoryInfo BaseUrl, DateTime ToDeleteTime, DeleteType Type, bool Recursive)
		{
			// WhenEmpty starts at the year level like YEAR and then also removes the date folders left empty.
			bool whenEmpty = Type == DeleteType.WhenEmpty;
			if (whenEmpty) Type = DeleteType.YEAR;

			DirectoryInfo[] subdirInfo = BaseUrl.GetDirectories();

			int delNum = 0;
			int fileNum = 0;

			// delNum is the part of ToDeleteTime for the current level. The top call compares
			// folder names against the year, and each recursion moves one level down.
			if (Type == DeleteType.YEAR)
			{
				delNum = ToDeleteTime.Year;
			}
			else if (Type == DeleteType.MONTH)
			{
				delNum = ToDeleteTime.Month;
			}
			else if (Type == DeleteType.DAY)
			{
				delNum = ToDeleteTime.Day;
			}
			else if (Type == DeleteType.HOUR)
			{
				delNum = ToDeleteTime.Hour;
			}

			// Numeric names below delNum are older and are removed whole, a name equal to delNum
			// is searched one level down, and larger names are kept. Example: for a ToDeleteTime
			// with month 6 and day 14, inside the matching year folder, month folders 4 and 5 are
			// deleted, 6 is searched at DAY level (13 goes and 14 is searched), and 7 stays.
			for (int i = 0; subdirInfo != null && i < subdirInfo.Length; i++)
			{
				// 숫자로 변경되지 지 않는 폴더는 Delete해준다.
				if (!int.TryParse(subdirInfo[i].Name, out fileNum))
				{
					try
					{
						subdirInfo[i].Delete(true);
					}
					catch (Exception e)
					{
						Logger.Warning("DELETE FAIL 1 ; {0} / {1}", subdirInfo[i].FullName, e.ToString());
					}
				}
				else if (delNum > fileNum)
				{
					try
					{
						subdirInfo[i].Delete(true);

					}
					catch (Exception e)
					{
						Logger.Warning("DELETE FAIL 2 ; {0} / {1}", subdirInfo[i].FullName, e.ToString());
					}
				}
				else if (delNum == fileNum)
				{
					// Without Recursive, only the current level is pruned.
					if (Recursive)
					{
						FileManager.DeleteType attr = DeleteType.YEAR;
						if (Type == DeleteType.YEAR)
						{
							attr = DeleteType.MONTH;
						}
						else if (Type == DeleteType.MONTH)
						{
							attr = DeleteType.DAY;
						}
						else if (Type == DeleteType.DAY)
						{
							attr = DeleteType.HOUR;
						}

						// The same ToDeleteTime is passed down, so every level compares against
						// one moment.
						DeleteFolderByDate(subdirInfo[i], ToDeleteTime, attr, Recursive);
					}
				}
			}
			// Only a call made with WhenEmpty reaches this, because recursion passes concrete
			// levels. It then removes the date folders left empty by the pruning.
			if (whenEmpty) DeleteEmptyFolder(BaseUrl, 0, DeleteFileAttribute.CREATETIME);
			return true;
		}
		
		/// <summary>
		/// Checks the free space on the drive that holds directoryName's root. The comparison is
		/// strictly greater, so exactly wantAvailableSpace bytes free gives false.
		/// </summary>
		public static bool AvailableFreeSpace(string directoryName, long wantAvailableSpace)
		{
			DirectoryInfo di = new DirectoryInfo(directoryName);
			DriveInfo d = new DriveInfo(di.Root.Name);

			if (d.AvailableFreeSpace > wantAvailableSpace)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public enum DeleteFileAttribute
		{
			CREATETIME = 0,
			MODIFYTIME = 1
		}

		public enum DeleteType
		{
			YEAR = 0,
			MONTH=1,
			DAY=2,
			HOUR=3,
			WhenEmpty=4
		};


		/// <summary>
		/// 실행 파일이 있는 폴더를 반환한다.
		/// </summary>
		/// <returns></returns>
		public static DirectoryInfo GetApplicationDirectory()
		{
			// CodeBase is a URI, so it is turned into a local path before the executable's
			// directory is taken.
			return new FileInfo(new Uri(Assembly.GetEntryAssembly().CodeBase).LocalPath).Directory;
		}
	}
}
