/*
 * Builds file and folder paths by gluing a caller's directory, a fixed name prefix and a caller's
 * file name or subfolder with plain string concatenation. It then creates folders, checks for
 * files, overwrites or appends single lines, and reads whole files back into one string. All
 * methods apart from the empty constructor are static and share no state except the process-wide
 * current directory, which the many directory getters return and the ancestor helpers climb from.
 * Readers return null when their guard predicate fails, and several guards test a different file
 * than the one read, so whatever creates the guarded file has to run first.
 */
using System;
using System.IO;
using System.Collections;
public class FileSystemHelper
{
	/// <summary>
	/// Takes the parent of the current directory, then climbs up to levels more parents, stopping
	/// early at the filesystem root. With current directory /a/b/c/d/e and the default 3, GetParent
	/// gives /a/b/c/d and three climbs give /a. A levels of zero or less skips the loop and returns
	/// /a/b/c/d.
	/// </summary>
	public static string GetAncestorDirectory(int levels = 3)
	{
		// GetParent returns null when the current directory is itself a root, and the loop's first
		// fi.Parent access then throws NullReferenceException.
		DirectoryInfo fi = System.IO.Directory.GetParent(GetCurrentFolder());
		// ftp only holds the next parent so the iterator can move fi and count levels down in one
		// step. The fi.Parent != null test keeps fi on the root instead of letting it become null,
		// so from /a/b with levels 3 the result is /.
		for (DirectoryInfo ftp; levels > 0 && fi.Parent != null; fi = ftp, levels--)
		{
			ftp = fi.Parent;
		}
		return fi.FullName;
	}
	/// <summary>
	/// Creates the folder, including any absent intermediate folders, only when it does not exist,
	/// and returns the same string so the call can sit inside a path expression. A null or empty
	/// directory makes CreateDirectory throw, so such input never returns.
	/// </summary>
	public static string EnsureDirectory(string directory)
	{
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		return directory;
	}
	/// <summary>
	/// Returns true when either the directory or the file directory +
	/// UI_Prefabs/CreateUIItem/Btn_User + fileName is absent. No separator is added after
	/// directory, so directory must end in one: /res/ and .prefab give
	/// /res/UI_Prefabs/CreateUIItem/Btn_User.prefab.
	/// </summary>
	public static bool IsUserPrefabMissing(string directory, string fileName)
	{
		if (!Directory.Exists(directory))
		{
			return true;
		}
		if (!File.Exists(directory + "UI_Prefabs" + "/" + "CreateUIItem" + "/" + "Btn_User" + fileName))
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Adds content plus a line terminator to directory + A008 + fileName, creating the file on
	/// first use. With /log/ and .txt, two calls leave two lines in /log/A008.txt.
	/// </summary>
	public static void AppendA008Record(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "A008" + fileName);
		// The folder must exist before CreateText or AppendText, which do not create directories.
		// A null directory concatenates as empty in the path above, but it makes CreateDirectory
		// throw ArgumentNullException.
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		// AppendText keeps the existing lines and CreateText starts a new file. Both write UTF-8.
		StreamWriter writer = file.Exists ? file.AppendText() : file.CreateText();
		writer.WriteLine(content);
		// Close flushes the buffered line and releases the file handle, so the file is complete
		// once the method returns. The Dispose that follows has nothing left to release.
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Same climb as GetAncestorDirectory, starting from the parent of GetAppDirectory. That is
	/// also the current directory, so both return the same path for equal levels.
	/// </summary>
	public static string GetUpperDirectory(int levels = 3)
	{
		DirectoryInfo fi = System.IO.Directory.GetParent(GetAppDirectory());
		for (DirectoryInfo ftp; levels > 0 && fi.Parent != null; fi = ftp, levels--)
		{
			ftp = fi.Parent;
		}
		return fi.FullName;
	}
	/// <summary>
	/// Same create-if-absent behaviour as EnsureDirectory. When the path names an existing file,
	/// Directory.Exists is false and CreateDirectory throws IOException.
	/// </summary>
	public static string EnsureFolder(string directory)
	{
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		return directory;
	}
	/// <summary>
	/// Environment.CurrentDirectory is read on every call and is process-wide. A change made
	/// anywhere in the process shows up in this getter and in every other directory getter here.
	/// </summary>
	public static string GetWorkingDirectory()
	{
		return System.Environment.CurrentDirectory;
	}
	/// <summary>
	/// Replaces directory + Btn_User(Clone) + fileName with content and one line terminator.
	/// IsUserCloneMissing and IsUserCloneFileAbsent test this file, so it has to exist before
	/// ReadBattleSaFile, ReadA004File or ReadCreatedObjectCountFile return anything but null.
	/// </summary>
	public static void WriteUserCloneFile(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "Btn_User(Clone)" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		// Deleting first means none of the old content survives, whatever its length.
		if (file.Exists)
		{
			file.Delete();
		}
		StreamWriter writer = file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Joins directory, Civilian_Monitor_02 and subFolder with no separators, creates every absent
	/// folder on that path and returns it. For example, /ui/ and /logs give
	/// /ui/Civilian_Monitor_02/logs.
	/// </summary>
	public static string GetCivilianMonitorDirectory(string directory, string subFolder)
	{
		string path = directory + "Civilian_Monitor_02" + subFolder;
		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
		return path;
	}
	/// <summary>
	/// Same pattern as GetCivilianMonitorDirectory with the Btn_SwLgn prefix. An empty subFolder
	/// makes the prefix itself the final folder.
	/// </summary>
	public static string GetSwitchLoginDirectory(string directory, string subFolder)
	{
		string path = directory + "Btn_SwLgn" + subFolder;
		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
		return path;
	}
	/// <summary>
	/// The prefix holds a slash, so the file lands inside directory + Btn_Quit. Only directory is
	/// created here, and CreateText throws DirectoryNotFoundException when that Btn_Quit folder
	/// does not exist.
	/// </summary>
	public static void WriteQuitTextFile(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "Btn_Quit/Text" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		if (file.Exists)
		{
			file.Delete();
		}
		StreamWriter writer = file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Identical to EnsureDirectory. It returns its argument unchanged after making sure the folder
	/// exists.
	/// </summary>
	public static string EnsurePathExists(string directory)
	{
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		return directory;
	}
	/// <summary>
	/// Overwrites directory + Btn_Identificate + fileName with exactly one line of content.
	/// </summary>
	public static void WriteIdentifyFile(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "Btn_Identificate" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		if (file.Exists)
		{
			file.Delete();
		}
		StreamWriter writer = file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// The file sits in directory + Result, and only directory is created here, so the Result
	/// folder must already exist.
	/// </summary>
	public static void WriteResultWaitFile(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "Result/Wait" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		if (file.Exists)
		{
			file.Delete();
		}
		StreamWriter writer = file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Starts from GetLaunchDirectory. For equal levels it gives the same result as
	/// GetEnclosingDirectory and GetAncestorDirectory.
	/// </summary>
	public static string GetOuterDirectory(int levels = 3)
	{
		DirectoryInfo fi = System.IO.Directory.GetParent(GetLaunchDirectory());
		for (DirectoryInfo ftp; levels > 0 && fi.Parent != null; fi = ftp, levels--)
		{
			ftp = fi.Parent;
		}
		return fi.FullName;
	}
	/// <summary>
	/// Appends one line to directory + Pl/Btn_Vampire + fileName. The Pl folder must already exist,
	/// since only directory is created.
	/// </summary>
	public static void AppendVampireButtonLog(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "Pl/" + "Btn_Vampire" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		StreamWriter writer = file.Exists ? file.AppendText() : file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Creates and returns directory + Text + subFolder. Because directory gets no separator, it
	/// should end in one.
	/// </summary>
	public static string GetTextDirectory(string directory, string subFolder)
	{
		string path = directory + "Text" + subFolder;
		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
		return path;
	}
	/// <summary>
	/// Positive form of the Tx_Num check: true only when both the directory and directory + Tx_Num
	/// + fileName exist. IsTxNumMissing is its exact negation. ReadD002File, ReadLastGetDsYearFile
	/// and ReadB007File all use it as their first gate.
	/// </summary>
	public static bool TxNumExists(string directory, string fileName)
	{
		if (!Directory.Exists(directory))
		{
			return false;
		}
		if (!File.Exists(directory + "Tx_Num" + fileName))
		{
			return false;
		}
		return true;
	}
	/// <summary>
	/// True when the directory or directory + TotalNum + fileName is absent. ReadColonFile,
	/// ReadColonSpaceFile and ReadA014File return null in that case, without checking the file they
	/// open.
	/// </summary>
	public static bool IsTotalNumMissing(string directory, string fileName)
	{
		if (!Directory.Exists(directory))
		{
			return true;
		}
		if (!File.Exists(directory + "TotalNum" + fileName))
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Creates and returns the Pl_ActNotice folder chain under directory.
	/// </summary>
	public static string GetActNoticeDirectory(string directory, string subFolder)
	{
		string path = directory + "Pl_ActNotice" + subFolder;
		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
		return path;
	}
	/// <summary>
	/// Same create-and-return pattern with the StoryPage7GameWinStar prefix.
	/// </summary>
	public static string GetGameWinStarDirectory(string directory, string subFolder)
	{
		string path = directory + "StoryPage7GameWinStar" + subFolder;
		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
		return path;
	}
	/// <summary>
	/// Returns null unless both the image file under Im_Identification/Im_WolfMan and directory +
	/// 1990 + fileName exist. Otherwise it returns the file's lines joined together.
	/// </summary>
	public static string ReadYear1990File(string directory, string fileName)
	{
		if (!HasWolfManIdentityImage(directory, fileName) || !File.Exists(directory + "1990" + fileName))
		{
			return null;
		}
		// File.OpenText reads the file as UTF-8. The guard above has confirmed the file exists.
		StreamReader reader = File.OpenText(directory + "1990" + fileName);
		// Lines are collected first and concatenated afterwards. ReadLine strips both \n and \r\n,
		// so a file holding ab and cd on two lines returns abcd, and an empty file returns an
		// empty string rather than null.
		ArrayList lines = new ArrayList();
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			lines.Add(line);
		}
		string content = string.Empty;
		string part;
		foreach (object item in lines)
		{
			part = (string)item;
			content += part;
		}
		reader.Close();
		reader.Dispose();
		return content;
	}
	/// <summary>
	/// Same create-if-absent helper as EnsureDirectory. Calling it on an existing folder changes
	/// nothing.
	/// </summary>
	public static string CreateDirectoryIfMissing(string directory)
	{
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		return directory;
	}
	/// <summary>
	/// Returns the current directory at the moment of the call, like the other parameterless
	/// getters.
	/// </summary>
	public static string GetBaseDirectory()
	{
		return System.Environment.CurrentDirectory;
	}
	/// <summary>
	/// Creates the folder when absent and returns the argument unchanged.
	/// </summary>
	public static string EnsureLogDirectory(string directory)
	{
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		return directory;
	}
	/// <summary>
	/// Reads "D002" only when both the "Tx_Num" file and the "D002" file exist, and returns null
	/// otherwise.
	/// </summary>
	public static string ReadD002File(string directory, string fileName)
	{
		if (!TxNumExists(directory, fileName) || !File.Exists(directory + "D002" + fileName))
		{
			return null;
		}
		StreamReader reader = File.OpenText(directory + "D002" + fileName);
		ArrayList lines = new ArrayList();
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			lines.Add(line);
		}
		// The result carries no line breaks, so callers cannot recover the file's line structure
		// from it.
		string content = string.Empty;
		string part;
		foreach (object item in lines)
		{
			part = (string)item;
			content += part;
		}
		reader.Close();
		reader.Dispose();
		return content;
	}
	/// <summary>
	/// Expects directory to end in a separator. Compare GetImageSubDirectory, which inserts one
	/// before Image.
	/// </summary>
	public static string GetImageDirectory(string directory, string subFolder)
	{
		string path = directory + "Image" + subFolder;
		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
		return path;
	}
	/// <summary>
	/// Returns the same value as GetWorkingDirectory.
	/// </summary>
	public static string GetProcessDirectory()
	{
		return System.Environment.CurrentDirectory;
	}
	/// <summary>
	/// Overwrites directory + SWinNum + fileName with content and one line terminator.
	/// </summary>
	public static void WriteSWinNumFile(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "SWinNum" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		if (file.Exists)
		{
			file.Delete();
		}
		StreamWriter writer = file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Reads and flattens "Text_Details" only when the guard returns false. Otherwise it returns
	/// null.
	/// </summary>
	public static string ReadTextDetailsFile(string directory, string fileName)
	{
		// A null result here means only that the Btn_User prefab file under
		// UI_Prefabs/CreateUIItem is absent. An absent Text_Details file instead surfaces as
		// FileNotFoundException from File.OpenText.
		if (IsUserPrefabMissing(directory, fileName))
		{
			return null;
		}
		StreamReader reader = File.OpenText(directory + "Text_Details" + fileName);
		ArrayList lines = new ArrayList();
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			lines.Add(line);
		}
		string content = string.Empty;
		string part;
		foreach (object item in lines)
		{
			part = (string)item;
			content += part;
		}
		reader.Close();
		reader.Dispose();
		return content;
	}

	/// <summary>
	/// Another current-directory getter with the same process-wide value.
	/// </summary>
	public static string GetRuntimeDirectory()
	{
		return System.Environment.CurrentDirectory;
	}
	/// <summary>
	/// Appends to the Im_IfCheck file whose presence IsIfCheckMissing tests. At least one call must
	/// happen before ReadNightOrDayFile returns content.
	/// </summary>
	public static void AppendIfCheckLog(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "Im_IfCheck" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		StreamWriter writer = file.Exists ? file.AppendText() : file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Used as the starting point by GetOuterDirectory, GetEnclosingDirectory and GetDeepDirectory.
	/// </summary>
	public static string GetLaunchDirectory()
	{
		return System.Environment.CurrentDirectory;
	}
	/// <summary>
	/// Gated on the TotalNum file, then opens directory + ':' + fileName and returns its lines
	/// joined.
	/// </summary>
	public static string ReadColonFile(string directory, string fileName)
	{
		if (IsTotalNumMissing(directory, fileName))
		{
			return null;
		}
		StreamReader reader = File.OpenText(directory + ":" + fileName);
		ArrayList lines = new ArrayList();
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			lines.Add(line);
		}
		string content = string.Empty;
		string part;
		foreach (object item in lines)
		{
			part = (string)item;
			content += part;
		}
		reader.Close();
		reader.Dispose();
		return content;
	}
	/// <summary>
	/// Overwrites directory + Text_ItemNum + fileName, so only the latest content is kept.
	/// </summary>
	public static void WriteItemNumFile(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "Text_ItemNum" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		if (file.Exists)
		{
			file.Delete();
		}
		StreamWriter writer = file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Climbs up to levels parents above the parent of the launch directory. With /a/b/c/d/e and 3
	/// the result is /a.
	/// </summary>
	public static string GetEnclosingDirectory(int levels = 3)
	{
		DirectoryInfo fi = System.IO.Directory.GetParent(GetLaunchDirectory());
		for (DirectoryInfo ftp; levels > 0 && fi.Parent != null; fi = ftp, levels--)
		{
			ftp = fi.Parent;
		}
		return fi.FullName;
	}
	/// <summary>
	/// Gated on the Coin file rather than the Civilian file it opens. A null return therefore
	/// reflects only the Coin check.
	/// </summary>
	public static string ReadCivilianFile(string directory, string fileName)
	{
		if (IsCoinMissing(directory, fileName))
		{
			return null;
		}
		StreamReader reader = File.OpenText(directory + "Civilian" + fileName);
		ArrayList lines = new ArrayList();
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			lines.Add(line);
		}
		string content = string.Empty;
		string part;
		foreach (object item in lines)
		{
			part = (string)item;
			content += part;
		}
		reader.Close();
		reader.Dispose();
		return content;
	}
	/// <summary>
	/// Joins directory and fileName with a literal // between them, so /d and x.txt give /d//x.txt.
	/// WriteSlashFile and AppendSlashLog build the same string, so a file either of them creates
	/// makes this return true.
	/// </summary>
	public static bool SlashFileExists(string directory, string fileName)
	{
		if (!Directory.Exists(directory))
		{
			return false;
		}
		if (!File.Exists(directory + "//" + fileName))
		{
			return false;
		}
		return true;
	}
	/// <summary>
	/// One CreateDirectory call creates the whole nested chain Im_Page_01/Im_WolfManWinNum/Tx_Tt +
	/// subFolder.
	/// </summary>
	public static string GetWolfManWinNumDirectory(string directory, string subFolder)
	{
		string path = directory + "Im_Page_01/Im_WolfManWinNum/Tx_Tt" + subFolder;
		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
		return path;
	}
	/// <summary>
	/// Appends to directory + Pl/Btn_Civilian + fileName. As with the other Pl writers, the Pl
	/// folder must already exist.
	/// </summary>
	public static void AppendCivilianButtonLog(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "Pl/Btn_Civilian" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		StreamWriter writer = file.Exists ? file.AppendText() : file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// True when the directory or the file whose name starts with the literal ?tag=sceneObjectCount
	/// is absent. File.Exists reports false rather than throwing for a path it cannot use, so this
	/// then returns true.
	/// </summary>
	public static bool SceneObjectCountMissing(string directory, string fileName)
	{
		if (!Directory.Exists(directory))
		{
			return true;
		}
		if (!File.Exists(directory + @"?tag=sceneObjectCount" + fileName))
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Same create-and-return pattern, with 2015-2025 used literally as the prefix.
	/// </summary>
	public static string GetYearRangeDirectory(string directory, string subFolder)
	{
		string path = directory + "2015-2025" + subFolder;
		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
		return path;
	}
	/// <summary>
	/// Starts from GetStartupDirectory2 and climbs up to levels parents, giving the same result as
	/// GetBaseAncestorDirectory for equal levels.
	/// </summary>
	public static string GetHigherDirectory(int levels = 3)
	{
		DirectoryInfo fi = System.IO.Directory.GetParent(GetStartupDirectory2());
		for (DirectoryInfo ftp; levels > 0 && fi.Parent != null; fi = ftp, levels--)
		{
			ftp = fi.Parent;
		}
		return fi.FullName;
	}
	/// <summary>
	/// Creates and returns directory + cc + subFolder.
	/// </summary>
	public static string GetCcDirectory(string directory, string subFolder)
	{
		string path = directory + "cc" + subFolder;
		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
		return path;
	}
	/// <summary>
	/// Current-directory getter, identical in result to GetHostDirectory's siblings.
	/// </summary>
	public static string GetHostDirectory()
	{
		return System.Environment.CurrentDirectory;
	}
	/// <summary>
	/// Same check as IsUserCloneFileAbsent, written with an if instead of a negated return.
	/// ReadBattleSaFile uses this one.
	/// </summary>
	public static bool IsUserCloneMissing(string directory, string fileName)
	{
		if (!Directory.Exists(directory))
		{
			return true;
		}
		if (!File.Exists(directory + "Btn_User(Clone)" + fileName))
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Creates the folder when absent and returns the argument.
	/// </summary>
	public static string EnsureOutputDirectory(string directory)
	{
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		return directory;
	}
	/// <summary>
	/// The loop condition is levels &gt; 1, so it climbs one parent fewer than
	/// GetAncestorDirectory. From /a/b/c/d/e with the default 3, GetParent gives /a/b/c/d and two
	/// climbs give /a/b. A levels of 1 returns the parent of the current directory.
	/// </summary>
	public static string GetTopmostDirectory(int levels = 3)
	{
		DirectoryInfo fi = System.IO.Directory.GetParent(GetStartupDirectory());
		for (DirectoryInfo ftp; levels > 1 && fi.Parent != null; fi = ftp, levels--)
		{
			ftp = fi.Parent;
		}
		return fi.FullName;
	}
	/// <summary>
	/// Writes into directory + Role, which must already exist, since only directory is created.
	/// </summary>
	public static void WriteGuardRoleFile(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "Role/Guard" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		if (file.Exists)
		{
			file.Delete();
		}
		StreamWriter writer = file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Creates the folder when absent and returns the argument.
	/// </summary>
	public static string EnsureCacheDirectory(string directory)
	{
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		return directory;
	}
	/// <summary>
	/// Appends to directory + Im_Hdp + fileName, creating it on the first call.
	/// </summary>
	public static void AppendHdpLog(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "Im_Hdp" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		StreamWriter writer = file.Exists ? file.AppendText() : file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// True when directory + Tx_Ctt + fileName is absent. ReadCttFile reads that same file but is
	/// gated on HasA004File instead.
	/// </summary>
	public static bool TxCttMissing(string directory, string fileName)
	{
		if (!Directory.Exists(directory))
		{
			return true;
		}
		if (!File.Exists(directory + "Tx_Ctt" + fileName))
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Differs from ReadColonFile only by the space after the colon in the name it opens.
	/// </summary>
	public static string ReadColonSpaceFile(string directory, string fileName)
	{
		if (IsTotalNumMissing(directory, fileName))
		{
			return null;
		}
		StreamReader reader = File.OpenText(directory + ": " + fileName);
		ArrayList lines = new ArrayList();
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			lines.Add(line);
		}
		string content = string.Empty;
		string part;
		foreach (object item in lines)
		{
			part = (string)item;
			content += part;
		}
		reader.Close();
		reader.Dispose();
		return content;
	}
	/// <summary>
	/// Creates the folder when absent and returns the argument.
	/// </summary>
	public static string EnsureSaveDirectory(string directory)
	{
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		return directory;
	}
	/// <summary>
	/// Gated on the directory//fileName file, then reads directory + Left/Tx_Target + fileName,
	/// whose Left folder sits directly under directory.
	/// </summary>
	public static string ReadLeftTargetFile(string directory, string fileName)
	{
		if (!SlashFileExists(directory, fileName))
		{
			return null;
		}
		StreamReader reader = File.OpenText(directory + @"Left/Tx_Target" + fileName);
		ArrayList lines = new ArrayList();
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			lines.Add(line);
		}
		string content = string.Empty;
		string part;
		foreach (object item in lines)
		{
			part = (string)item;
			content += part;
		}
		reader.Close();
		reader.Dispose();
		return content;
	}
	/// <summary>
	/// Current-directory getter with the shared process-wide value.
	/// </summary>
	public static string GetSessionDirectory()
	{
		return System.Environment.CurrentDirectory;
	}
	/// <summary>
	/// The Im_Page_01/Im_GuardNum folders must already exist, because only directory itself is
	/// created before CreateText.
	/// </summary>
	public static void WriteGuardNumFile(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "Im_Page_01/Im_GuardNum/Tx_Tt" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		if (file.Exists)
		{
			file.Delete();
		}
		StreamWriter writer = file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// The prefix ends in a slash, so fileName is an entry inside Pics/UI/Icon/User/Hd.
	/// ReadGameRulesFile uses this check as its gate.
	/// </summary>
	public static bool IsHdIconMissing(string directory, string fileName)
	{
		if (!Directory.Exists(directory))
		{
			return true;
		}
		if (!File.Exists(directory + @"Pics/UI/Icon/User/Hd/" + fileName))
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Creates the folder when absent and returns the argument.
	/// </summary>
	public static string EnsureDataDirectory(string directory)
	{
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		return directory;
	}
	/// <summary>
	/// Creates the folder when absent and returns the argument.
	/// </summary>
	public static string EnsureConfigDirectory(string directory)
	{
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		return directory;
	}
	/// <summary>
	/// Appends to directory + Im_Ach + fileName, creating it on the first call.
	/// </summary>
	public static void AppendAchLog(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "Im_Ach" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		StreamWriter writer = file.Exists ? file.AppendText() : file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Gated on IsPlayerRootMissing rather than on the Tx_Num file it opens. TxNumExists and
	/// IsTxNumMissing are the checks that test that file.
	/// </summary>
	public static string ReadTxNumFile(string directory, string fileName)
	{
		if (IsPlayerRootMissing(directory, fileName))
		{
			return null;
		}
		StreamReader reader = File.OpenText(directory + "Tx_Num" + fileName);
		ArrayList lines = new ArrayList();
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			lines.Add(line);
		}
		string content = string.Empty;
		string part;
		foreach (object item in lines)
		{
			part = (string)item;
			content += part;
		}
		reader.Close();
		reader.Dispose();
		return content;
	}
	/// <summary>
	/// Each call adds one line to directory + Progress + fileName.
	/// </summary>
	public static void AppendProgressLog(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "Progress" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		StreamWriter writer = file.Exists ? file.AppendText() : file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Returns null until AppendIfCheckLog or another writer has created the Im_IfCheck file. After
	/// that it reads the NightOrDay file, which must exist.
	/// </summary>
	public static string ReadNightOrDayFile(string directory, string fileName)
	{
		if (IsIfCheckMissing(directory, fileName))
		{
			return null;
		}
		StreamReader reader = File.OpenText(directory + "NightOrDay" + fileName);
		ArrayList lines = new ArrayList();
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			lines.Add(line);
		}
		string content = string.Empty;
		string part;
		foreach (object item in lines)
		{
			part = (string)item;
			content += part;
		}
		reader.Close();
		reader.Dispose();
		return content;
	}
	/// <summary>
	/// True when both directory and directory + A004 + fileName exist. ReadCttFile uses it, while
	/// ReadA004File, which reads this file, is gated on the Btn_User(Clone) file.
	/// </summary>
	public static bool HasA004File(string directory, string fileName)
	{
		if (!Directory.Exists(directory))
		{
			return false;
		}
		if (!File.Exists(directory + "A004" + fileName))
		{
			return false;
		}
		return true;
	}
	/// <summary>
	/// Appends inside directory + Im_Title, which must already exist.
	/// </summary>
	public static void AppendTitleTextLog(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "Im_Title/Tx_Title" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		StreamWriter writer = file.Exists ? file.AppendText() : file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Creates and returns directory + IdRCoNum + subFolder.
	/// </summary>
	public static string GetIdRCoNumDirectory(string directory, string subFolder)
	{
		string path = directory + "IdRCoNum" + subFolder;
		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
		return path;
	}
	/// <summary>
	/// Inserts a slash before Image, so it suits a directory without a trailing separator: /save
	/// and /a give /save/Image/a. With /save/ the path holds a doubled slash.
	/// </summary>
	public static string GetImageSubDirectory(string directory, string subFolder)
	{
		string path = directory + @"/Image" + subFolder;
		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
		return path;
	}
	/// <summary>
	/// Creates the folder when absent and returns the argument.
	/// </summary>
	public static string EnsureTempDirectory(string directory)
	{
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		return directory;
	}
	/// <summary>
	/// True when the directory or directory + Image + fileName is absent.
	/// </summary>
	public static bool IsImageMissing(string directory, string fileName)
	{
		if (!Directory.Exists(directory))
		{
			return true;
		}
		if (!File.Exists(directory + "Image" + fileName))
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Returns File.Exists directly once the directory is known to exist.
	/// Im_Page_02/Im_HdpNum/Tx_Tt is a file-name prefix inside Im_Page_02/Im_HdpNum.
	/// </summary>
	public static bool HasHdpNumFile(string directory, string fileName)
	{
		if (!Directory.Exists(directory))
		{
			return false;
		}
		return File.Exists(directory + "Im_Page_02/Im_HdpNum/Tx_Tt" + fileName);
	}
	/// <summary>
	/// Adds one line per call to directory + Collapse + fileName.
	/// </summary>
	public static void AppendCollapseLog(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "Collapse" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		StreamWriter writer = file.Exists ? file.AppendText() : file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Overwrites directory + Im_Cnnt + fileName with a single line.
	/// </summary>
	public static void WriteCnntFile(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "Im_Cnnt" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		if (file.Exists)
		{
			file.Delete();
		}
		StreamWriter writer = file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Appends to a file whose name starts with a fixed non-ASCII prefix, which is passed to the
	/// filesystem exactly as written.
	/// </summary>
	public static void AppendGameStatsErrorLog(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "游戏结果统计错误" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		StreamWriter writer = file.Exists ? file.AppendText() : file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Adds one line per call to directory + Btn_GetReward + fileName.
	/// </summary>
	public static void AppendGetRewardLog(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "Btn_GetReward" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		StreamWriter writer = file.Exists ? file.AppendText() : file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Current-directory getter.
	/// </summary>
	public static string GetExecutionDirectory()
	{
		return System.Environment.CurrentDirectory;
	}
	/// <summary>
	/// Starting point for GetUpperDirectory. It returns the current directory.
	/// </summary>
	public static string GetAppDirectory()
	{
		return System.Environment.CurrentDirectory;
	}
	/// <summary>
	/// True when the directory or directory + Coin + fileName is absent. It is the gate for
	/// ReadCivilianFile.
	/// </summary>
	public static bool IsCoinMissing(string directory, string fileName)
	{
		if (!Directory.Exists(directory))
		{
			return true;
		}
		if (!File.Exists(directory + "Coin" + fileName))
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Uses levels &gt; 1 from GetRootDirectory, so the default climbs two parents above the parent
	/// of the current directory.
	/// </summary>
	public static string GetSecondAncestorDirectory(int levels = 3)
	{
		DirectoryInfo fi = System.IO.Directory.GetParent(GetRootDirectory());
		for (DirectoryInfo ftp; levels > 1 && fi.Parent != null; fi = ftp, levels--)
		{
			ftp = fi.Parent;
		}
		return fi.FullName;
	}
	/// <summary>
	/// Gated on the TotalNum file, like ReadColonFile, then reads directory + A014 + fileName.
	/// </summary>
	public static string ReadA014File(string directory, string fileName)
	{
		if (IsTotalNumMissing(directory, fileName))
		{
			return null;
		}
		StreamReader reader = File.OpenText(directory + "A014" + fileName);
		ArrayList lines = new ArrayList();
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			lines.Add(line);
		}
		string content = string.Empty;
		string part;
		foreach (object item in lines)
		{
			part = (string)item;
			content += part;
		}
		reader.Close();
		reader.Dispose();
		return content;
	}
	/// <summary>
	/// True only when the file with the fixed non-ASCII prefix exists. It is the gate for
	/// ReadIdentifyNumFile and ReadAudioFile.
	/// </summary>
	public static bool HasButtonNameFile(string directory, string fileName)
	{
		if (!Directory.Exists(directory))
		{
			return false;
		}
		return File.Exists(directory + "要找的按钮名称是" + fileName);
	}
	/// <summary>
	/// Creates and returns directory + Request + subFolder.
	/// </summary>
	public static string GetRequestDirectory(string directory, string subFolder)
	{
		string path = directory + "Request" + subFolder;
		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
		return path;
	}
	/// <summary>
	/// Starts from GetDataDirectory and uses levels &gt; 0, so the default climbs three parents.
	/// </summary>
	public static string GetRootwardDirectory(int levels = 3)
	{
		DirectoryInfo fi = System.IO.Directory.GetParent(GetDataDirectory());
		for (DirectoryInfo ftp; levels > 0 && fi.Parent != null; fi = ftp, levels--)
		{
			ftp = fi.Parent;
		}
		return fi.FullName;
	}
	/// <summary>
	/// Appends inside directory + system, which must already exist.
	/// </summary>
	public static void AppendHintLogPanelLog(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "system/HintLogPanel" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		StreamWriter writer = file.Exists ? file.AppendText() : file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Uses levels &gt; 1 from the launch directory. /a/b/c/d/e with 3 gives /a/b.
	/// </summary>
	public static string GetDeepDirectory(int levels = 3)
	{
		DirectoryInfo fi = System.IO.Directory.GetParent(GetLaunchDirectory());
		for (DirectoryInfo ftp; levels > 1 && fi.Parent != null; fi = ftp, levels--)
		{
			ftp = fi.Parent;
		}
		return fi.FullName;
	}
	/// <summary>
	/// Same climb as GetSecondAncestorDirectory, from the same start.
	/// </summary>
	public static string GetDeepParentDirectory(int levels = 3)
	{
		DirectoryInfo fi = System.IO.Directory.GetParent(GetRootDirectory());
		for (DirectoryInfo ftp; levels > 1 && fi.Parent != null; fi = ftp, levels--)
		{
			ftp = fi.Parent;
		}
		return fi.FullName;
	}
	/// <summary>
	/// levels &gt; 1 climb from GetDefaultDirectory, matching GetNearestDirectory.
	/// </summary>
	public static string GetDeepestDirectory(int levels = 3)
	{
		DirectoryInfo fi = System.IO.Directory.GetParent(GetDefaultDirectory());
		for (DirectoryInfo ftp; levels > 1 && fi.Parent != null; fi = ftp, levels--)
		{
			ftp = fi.Parent;
		}
		return fi.FullName;
	}
	/// <summary>
	/// Start point for GetDeepestDirectory, GetNearestDirectory and GetParentDirectoryPath.
	/// </summary>
	public static string GetDefaultDirectory()
	{
		return System.Environment.CurrentDirectory;
	}
	/// <summary>
	/// Returns the same path as GetDeepestDirectory for equal levels.
	/// </summary>
	public static string GetNearestDirectory(int levels = 3)
	{
		DirectoryInfo fi = System.IO.Directory.GetParent(GetDefaultDirectory());
		for (DirectoryInfo ftp; levels > 1 && fi.Parent != null; fi = ftp, levels--)
		{
			ftp = fi.Parent;
		}
		return fi.FullName;
	}
	/// <summary>
	/// Gate for ReadA004File and ReadCreatedObjectCountFile. It is true until WriteUserCloneFile
	/// has created the Btn_User(Clone) file.
	/// </summary>
	public static bool IsUserCloneFileAbsent(string directory, string fileName)
	{
		if (!Directory.Exists(directory))
		{
			return true;
		}
		return !File.Exists(directory + "Btn_User(Clone)" + fileName);
	}
	/// <summary>
	/// Has no body and sets no state. Every method is static, so an instance adds nothing.
	/// </summary>
	public FileSystemHelper()
	{
	}
	/// <summary>
	/// Overwrites directory + Text + fileName, which GetTextDirectory would instead create as a
	/// folder when given the same name.
	/// </summary>
	public static void WriteTextFile(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "Text" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		if (file.Exists)
		{
			file.Delete();
		}
		StreamWriter writer = file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Creates the folder when absent and returns the argument.
	/// </summary>
	public static string EnsureReportDirectory(string directory)
	{
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		return directory;
	}
	/// <summary>
	/// Gated on the Hd icon entry. It then reads directory + Im_GameRules + fileName, which must
	/// exist once the gate passes.
	/// </summary>
	public static string ReadGameRulesFile(string directory, string fileName)
	{
		if (IsHdIconMissing(directory, fileName))
		{
			return null;
		}
		StreamReader reader = File.OpenText(directory + "Im_GameRules" + fileName);
		ArrayList lines = new ArrayList();
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			lines.Add(line);
		}
		string content = string.Empty;
		string part;
		foreach (object item in lines)
		{
			part = (string)item;
			content += part;
		}
		reader.Close();
		reader.Dispose();
		return content;
	}
	/// <summary>
	/// levels &gt; 0 climb from GetDefaultDirectory. /a/b/c/d/e with 3 gives /a.
	/// </summary>
	public static string GetParentDirectoryPath(int levels = 3)
	{
		DirectoryInfo fi = System.IO.Directory.GetParent(GetDefaultDirectory());
		for (DirectoryInfo ftp; levels > 0 && fi.Parent != null; fi = ftp, levels--)
		{
			ftp = fi.Parent;
		}
		return fi.FullName;
	}
	/// <summary>
	/// Start point for GetHigherDirectory and GetBaseAncestorDirectory.
	/// </summary>
	public static string GetStartupDirectory2()
	{
		return System.Environment.CurrentDirectory;
	}
	/// <summary>
	/// Overwrites a file whose name starts with a fixed non-ASCII prefix, keeping only the latest
	/// content.
	/// </summary>
	public static void WriteCancelledEnglishFile(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "取消了英文" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		if (file.Exists)
		{
			file.Delete();
		}
		StreamWriter writer = file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Exact negation of TxNumExists.
	/// </summary>
	public static bool IsTxNumMissing(string directory, string fileName)
	{
		if (!Directory.Exists(directory))
		{
			return true;
		}
		if (!File.Exists(directory + "Tx_Num" + fileName))
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Creates and returns the nested Im_AchFrame/Im_Ach + subFolder chain in one call.
	/// </summary>
	public static string GetAchFrameDirectory(string directory, string subFolder)
	{
		string path = directory + "Im_AchFrame/Im_Ach" + subFolder;
		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
		return path;
	}
	/// <summary>
	/// Current-directory getter.
	/// </summary>
	public static string GetContextDirectory()
	{
		return System.Environment.CurrentDirectory;
	}
	/// <summary>
	/// Returns null until the file with the non-ASCII prefix exists. It then reads directory +
	/// IdentifyNum + fileName.
	/// </summary>
	public static string ReadIdentifyNumFile(string directory, string fileName)
	{
		if (!HasButtonNameFile(directory, fileName))
		{
			return null;
		}
		StreamReader reader = File.OpenText(directory + "IdentifyNum" + fileName);
		ArrayList lines = new ArrayList();
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			lines.Add(line);
		}
		string content = string.Empty;
		string part;
		foreach (object item in lines)
		{
			part = (string)item;
			content += part;
		}
		reader.Close();
		reader.Dispose();
		return content;
	}
	/// <summary>
	/// Creates and returns directory + Tx_Notice + subFolder.
	/// </summary>
	public static string GetNoticeTextDirectory(string directory, string subFolder)
	{
		string path = directory + "Tx_Notice" + subFolder;
		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
		return path;
	}
	/// <summary>
	/// Gated on the Btn_User(Clone) file that WriteUserCloneFile writes. It then reads San_BattleSA
	/// + fileName.
	/// </summary>
	public static string ReadBattleSaFile(string directory, string fileName)
	{
		if (IsUserCloneMissing(directory, fileName))
		{
			return null;
		}
		StreamReader reader = File.OpenText(directory + "San_BattleSA" + fileName);
		ArrayList lines = new ArrayList();
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			lines.Add(line);
		}
		string content = string.Empty;
		string part;
		foreach (object item in lines)
		{
			part = (string)item;
			content += part;
		}
		reader.Close();
		reader.Dispose();
		return content;
	}
	/// <summary>
	/// Current-directory getter.
	/// </summary>
	public static string GetInvocationDirectory()
	{
		return System.Environment.CurrentDirectory;
	}
	/// <summary>
	/// Creates the folder when absent and returns the argument.
	/// </summary>
	public static string EnsureExportDirectory(string directory)
	{
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		return directory;
	}
	/// <summary>
	/// Identical in path and behaviour to AppendPlEntry. Both append to directory + Pl + fileName.
	/// </summary>
	public static void AppendPlLog(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "Pl" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		StreamWriter writer = file.Exists ? file.AppendText() : file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// levels &gt; 0 climb from GetStartupDirectory2, matching GetHigherDirectory.
	/// </summary>
	public static string GetBaseAncestorDirectory(int levels = 3)
	{
		DirectoryInfo fi = System.IO.Directory.GetParent(GetStartupDirectory2());
		for (DirectoryInfo ftp; levels > 0 && fi.Parent != null; fi = ftp, levels--)
		{
			ftp = fi.Parent;
		}
		return fi.FullName;
	}
	/// <summary>
	/// Targets directory + Audio/ + fileName, the same file WriteAudioFile overwrites and
	/// ReadAudioFile reads, so appends after a write follow its content. The Audio folder must
	/// already exist.
	/// </summary>
	public static void AppendAudioLog(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "Audio/" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		StreamWriter writer = file.Exists ? file.AppendText() : file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Puts a literal // between directory and subFolder, the same joining used by SlashFileExists
	/// and the slash read and write methods.
	/// </summary>
	public static string GetSubDirectory(string directory, string subFolder)
	{
		string path = directory + "//" + subFolder;
		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
		return path;
	}
	/// <summary>
	/// Creates the folder when absent and returns the argument.
	/// </summary>
	public static string EnsureStateDirectory(string directory)
	{
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		return directory;
	}
	/// <summary>
	/// Overwrites directory + nick + fileName with a single line.
	/// </summary>
	public static void WriteNickFile(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "nick" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		if (file.Exists)
		{
			file.Delete();
		}
		StreamWriter writer = file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Creates Im_IdentificationLossStar/Text + subFolder under directory, with every intermediate
	/// folder.
	/// </summary>
	public static string GetIdentificationLossDirectory(string directory, string subFolder)
	{
		string path = directory + "Im_IdentificationLossStar/" + "Text" + subFolder;
		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
		return path;
	}
	/// <summary>
	/// Gated on the non-ASCII-prefixed file, as ReadIdentifyNumFile is.
	/// </summary>
	public static string ReadAudioFile(string directory, string fileName)
	{
		if (!HasButtonNameFile(directory, fileName))
		{
			return null;
		}
		// Opens the Audio entry written by WriteAudioFile, AppendAudioLog and AppendAudioEntry.
		StreamReader reader = File.OpenText(directory + "Audio/" + fileName);
		ArrayList lines = new ArrayList();
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			lines.Add(line);
		}
		string content = string.Empty;
		string part;
		foreach (object item in lines)
		{
			part = (string)item;
			content += part;
		}
		reader.Close();
		reader.Dispose();
		return content;
	}
	/// <summary>
	/// Creates the folder when absent and returns the argument.
	/// </summary>
	public static string EnsureResourceDirectory(string directory)
	{
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		return directory;
	}
	/// <summary>
	/// Overwrites the directory//fileName file that SlashFileExists tests. One call lets both
	/// ReadSlashFile and ReadLeftTargetFile pass their gate.
	/// </summary>
	public static void WriteSlashFile(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "//" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		if (file.Exists)
		{
			file.Delete();
		}
		StreamWriter writer = file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Current-directory getter.
	/// </summary>
	public static string GetEnvironmentDirectory()
	{
		return System.Environment.CurrentDirectory;
	}
	/// <summary>
	/// Same path and behaviour as AppendAudioLog.
	/// </summary>
	public static void AppendAudioEntry(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "Audio/" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		StreamWriter writer = file.Exists ? file.AppendText() : file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Start point for GetRootwardDirectory.
	/// </summary>
	public static string GetDataDirectory()
	{
		return System.Environment.CurrentDirectory;
	}
	/// <summary>
	/// Creates the folder when absent and returns the argument.
	/// </summary>
	public static string EnsureImageDirectory(string directory)
	{
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		return directory;
	}
	/// <summary>
	/// Creates the folder when absent and returns the argument.
	/// </summary>
	public static string EnsureAssetDirectory(string directory)
	{
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		return directory;
	}
	/// <summary>
	/// Creates and returns directory + B004 + subFolder.
	/// </summary>
	public static string GetB004Directory(string directory, string subFolder)
	{
		string path = directory + "B004" + subFolder;
		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
		return path;
	}
	/// <summary>
	/// Appends to the same directory//fileName file that WriteSlashFile overwrites.
	/// </summary>
	public static void AppendSlashLog(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "//" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		StreamWriter writer = file.Exists ? file.AppendText() : file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Creates and returns directory + E008 + subFolder.
	/// </summary>
	public static string GetE008Directory(string directory, string subFolder)
	{
		string path = directory + "E008" + subFolder;
		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
		return path;
	}
	/// <summary>
	/// Creates the folder when absent and returns the argument.
	/// </summary>
	public static string EnsureBackupDirectory(string directory)
	{
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		return directory;
	}
	/// <summary>
	/// Gated on the A004 file, then reads the Tx_Ctt file that TxCttMissing tests.
	/// </summary>
	public static string ReadCttFile(string directory, string fileName)
	{
		if (!HasA004File(directory, fileName))
		{
			return null;
		}
		StreamReader reader = File.OpenText(directory + "Tx_Ctt" + fileName);
		ArrayList lines = new ArrayList();
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			lines.Add(line);
		}
		string content = string.Empty;
		string part;
		foreach (object item in lines)
		{
			part = (string)item;
			content += part;
		}
		reader.Close();
		reader.Dispose();
		return content;
	}
	/// <summary>
	/// Start point for GetTopmostDirectory.
	/// </summary>
	public static string GetStartupDirectory()
	{
		return System.Environment.CurrentDirectory;
	}
	/// <summary>
	/// Creates and returns directory + Tx_Cnnt + subFolder.
	/// </summary>
	public static string GetCnntTextDirectory(string directory, string subFolder)
	{
		string path = directory + "Tx_Cnnt" + subFolder;
		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
		return path;
	}
	/// <summary>
	/// Returns the current directory, not a filesystem root. GetSecondAncestorDirectory and
	/// GetDeepParentDirectory start from it.
	/// </summary>
	public static string GetRootDirectory()
	{
		return System.Environment.CurrentDirectory;
	}
	/// <summary>
	/// Start point for GetAncestorDirectory.
	/// </summary>
	public static string GetCurrentFolder()
	{
		return System.Environment.CurrentDirectory;
	}
	/// <summary>
	/// Two-part gate. The second File.Exists check tests the opened path, so a null return also
	/// covers an absent LastGetDSYear file.
	/// </summary>
	public static string ReadLastGetDsYearFile(string directory, string fileName)
	{
		if (!TxNumExists(directory, fileName) || !File.Exists(directory + "LastGetDSYear" + fileName))
		{
			return null;
		}
		StreamReader reader = File.OpenText(directory + "LastGetDSYear" + fileName);
		ArrayList lines = new ArrayList();
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			lines.Add(line);
		}
		string content = string.Empty;
		string part;
		foreach (object item in lines)
		{
			part = (string)item;
			content += part;
		}
		reader.Close();
		reader.Dispose();
		return content;
	}
	/// <summary>
	/// True when the image file under Im_Identification/Im_WolfMan exists. It is the first gate of
	/// ReadYear1990File.
	/// </summary>
	public static bool HasWolfManIdentityImage(string directory, string fileName)
	{
		if (!Directory.Exists(directory))
		{
			return false;
		}
		if (!File.Exists(directory + "Im_Identification/Im_WolfMan/Image" + fileName))
		{
			return false;
		}
		return true;
	}
	/// <summary>
	/// Same two-part gate as ReadD002File, with the B007 prefix.
	/// </summary>
	public static string ReadB007File(string directory, string fileName)
	{
		if (!TxNumExists(directory, fileName) || !File.Exists(directory + "B007" + fileName))
		{
			return null;
		}
		StreamReader reader = File.OpenText(directory + "B007" + fileName);
		ArrayList lines = new ArrayList();
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			lines.Add(line);
		}
		string content = string.Empty;
		string part;
		foreach (object item in lines)
		{
			part = (string)item;
			content += part;
		}
		reader.Close();
		reader.Dispose();
		return content;
	}
	/// <summary>
	/// True when the file with the non-ASCII prefix is absent. It is the gate for ReadTxNumFile.
	/// </summary>
	public static bool IsPlayerRootMissing(string directory, string fileName)
	{
		if (!Directory.Exists(directory))
		{
			return true;
		}
		return !File.Exists(directory + "号玩家对应根节点的名称是" + fileName);
	}
	/// <summary>
	/// Adds one line per call to directory + AchNum + fileName.
	/// </summary>
	public static void AppendAchNumLog(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "AchNum" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		StreamWriter writer = file.Exists ? file.AppendText() : file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// True until the Im_IfCheck file written by AppendIfCheckLog exists. It is the gate for
	/// ReadNightOrDayFile.
	/// </summary>
	public static bool IsIfCheckMissing(string directory, string fileName)
	{
		if (!Directory.Exists(directory))
		{
			return true;
		}
		if (!File.Exists(directory + "Im_IfCheck" + fileName))
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Gated on the Btn_User(Clone) file, not on the A004 file it opens, which HasA004File tests
	/// separately.
	/// </summary>
	public static string ReadA004File(string directory, string fileName)
	{
		if (IsUserCloneFileAbsent(directory, fileName))
		{
			return null;
		}
		StreamReader reader = File.OpenText(directory + "A004" + fileName);
		ArrayList lines = new ArrayList();
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			lines.Add(line);
		}
		string content = string.Empty;
		string part;
		foreach (object item in lines)
		{
			part = (string)item;
			content += part;
		}
		reader.Close();
		reader.Dispose();
		return content;
	}
	/// <summary>
	/// Current-directory getter.
	/// </summary>
	public static string GetScratchDirectory()
	{
		return System.Environment.CurrentDirectory;
	}
	/// <summary>
	/// Overwrites the Audio entry that the two Audio append methods extend.
	/// </summary>
	public static void WriteAudioFile(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "Audio/" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		if (file.Exists)
		{
			file.Delete();
		}
		StreamWriter writer = file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Shares the Btn_User(Clone) gate with ReadA004File. It then opens the file whose name begins
	/// with the literal ?tag=createdObjectCount.
	/// </summary>
	public static string ReadCreatedObjectCountFile(string directory, string fileName)
	{
		if (IsUserCloneFileAbsent(directory, fileName))
		{
			return null;
		}
		StreamReader reader = File.OpenText(directory + "?tag=createdObjectCount" + fileName);
		ArrayList lines = new ArrayList();
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			lines.Add(line);
		}
		string content = string.Empty;
		string part;
		foreach (object item in lines)
		{
			part = (string)item;
			content += part;
		}
		reader.Close();
		reader.Dispose();
		return content;
	}
	/// <summary>
	/// Appends inside directory + Json, which must already exist. The file-name prefix is used
	/// exactly as spelled.
	/// </summary>
	public static void AppendLanguageConfigLog(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "Json/" + "LauguageJSONConfig_FCN" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		StreamWriter writer = file.Exists ? file.AppendText() : file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Same path and behaviour as AppendPlLog.
	/// </summary>
	public static void AppendPlEntry(string directory, string fileName, string content)
	{
		FileInfo file = new FileInfo(directory + "Pl" + fileName);
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		StreamWriter writer = file.Exists ? file.AppendText() : file.CreateText();
		writer.WriteLine(content);
		writer.Close();
		writer.Dispose();
	}
	/// <summary>
	/// Its gate checks the same path it opens, so a null return means exactly that the directory or
	/// the directory//fileName file is absent.
	/// </summary>
	public static string ReadSlashFile(string directory, string fileName)
	{
		if (!SlashFileExists(directory, fileName))
		{
			return null;
		}
		StreamReader reader = File.OpenText(directory + "//" + fileName);
		ArrayList lines = new ArrayList();
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			lines.Add(line);
		}
		string content = string.Empty;
		string part;
		foreach (object item in lines)
		{
			part = (string)item;
			content += part;
		}
		reader.Close();
		reader.Dispose();
		return content;
	}
}
