/*
 * Prepares folders and access rights after installation on Windows NT-family systems. Main first
 * tests whether the Windows Temp folder is writable. It then creates a shared folder under common
 * application data with two empty settings files, plus two subfolders under a documents folder,
 * and retries with granted rights if creating the subfolders throws. Next it runs cacls.exe
 * through the SetACL helpers. Finally it rewrites the first matching .exe.config in the program
 * folder through ApplicationConfigWrite. Most failures are caught and ignored.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Security.Principal;
using System.Text.RegularExpressions;

namespace AfterInstSetACL
{
	static class Program
	{
		/// <summary>
		/// Win32 shell call that writes the special folder chosen by nFolder into lpszPath, so the
		/// caller must pass a StringBuilder with enough capacity.
		/// </summary>
		[DllImport("shell32.dll", CharSet=CharSet.Auto)]
		public extern static bool SHGetSpecialFolderPath(IntPtr hwndOwner, StringBuilder lpszPath, int nFolder, bool fCreate);

		 /// <summary>
		 /// Grants "Authenticated Users" the cacls right letter in Right_ on Path_; callers pass
		 /// "C" or "R". /T walks all subfolders and files, /E edits the existing list instead of
		 /// replacing it, and /G adds a grant. It returns at once on non-NT platforms. It waits for
		 /// cacls to exit so later steps run after the rights change. Launch failures are ignored
		 /// and the exit code is not read.
		 /// </summary>
		 private static void SetACL(string Path_, string Right_)
		{
			//Windows系以下なら
			OperatingSystem osInfo = System.Environment.OSVersion;
			if (osInfo.Platform != PlatformID.Win32NT)
			{
				return;
			}
			try
			{
				System.Diagnostics.ProcessStartInfo psInfo = new System.Diagnostics.ProcessStartInfo();
				psInfo.FileName = "cacls.exe";
				psInfo.CreateNoWindow = true;
				psInfo.UseShellExecute = false;
				psInfo.WindowStyle = ProcessWindowStyle.Hidden;
				// Quoting keeps paths with spaces as one argument; for example, C:\Data with "C"
				// gives "C:\Data" /T /E /G "Authenticated Users":C.
				psInfo.Arguments = "\"" + Path_ + "\" /T /E /G \"Authenticated Users\":" + Right_;
				System.Diagnostics.Process p = new System.Diagnostics.Process();
				p.StartInfo = psInfo;
				p.Start();
				p.WaitForExit();
				p.Close();
			}
			catch (System.Exception)
			{
				//fin
			}
		}

		 /// <summary>
		 /// Same cacls call as SetACL, but grants full control (F) to the account this process runs
		 /// as.
		 /// </summary>
		 private static void SetACLCurrentUser(string Path_)
		{
			//Windows系以下なら
			OperatingSystem osInfo = System.Environment.OSVersion;
			if (osInfo.Platform != PlatformID.Win32NT)
			{
				return;
			}
			try
			{
				System.Diagnostics.ProcessStartInfo psInfo = new System.Diagnostics.ProcessStartInfo();
				psInfo.FileName = "cacls.exe";
				psInfo.CreateNoWindow = true;
				psInfo.UseShellExecute = false;
				psInfo.WindowStyle = ProcessWindowStyle.Hidden;
				psInfo.Arguments = "\"" + Path_ + "\" /T /E /G \"" + WindowsIdentity.GetCurrent().Name + "\":F";
				System.Diagnostics.Process p = new System.Diagnostics.Process();
				p.StartInfo = psInfo;
				p.Start();
				p.WaitForExit();
				p.Close();
			}
			catch (System.Exception)
			{
				//fin
			}
		}

		 /// <summary>
		 /// Same cacls call again, granting full control (F) to Everyone.
		 /// </summary>
		 private static void SetACLEveryOne(string Path_)
		{
			//Windows系以下なら
			OperatingSystem osInfo = System.Environment.OSVersion;
			if (osInfo.Platform != PlatformID.Win32NT)
			{
				return;
			}
			try
			{
				System.Diagnostics.ProcessStartInfo psInfo = new System.Diagnostics.ProcessStartInfo();
				psInfo.FileName = "cacls.exe";
				psInfo.CreateNoWindow = true;
				psInfo.UseShellExecute = false;
				psInfo.WindowStyle = ProcessWindowStyle.Hidden;
				psInfo.Arguments = "\"" + Path_ + "\" /T /E /G \"Everyone\":F";
				System.Diagnostics.Process p = new System.Diagnostics.Process();
				p.StartInfo = psInfo;
				p.Start();
				p.WaitForExit();
				p.Close();
			}
			catch (System.Exception)
			{
				//fin
			}
		}

		/// <summary>
		/// Deletes a file and ignores any exception the delete throws.
		/// </summary>
		private static void DeleteFile(string file_)
		{
			try
			{
				System.IO.File.Delete(file_);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Overwrites file_ in the program folder with a fixed config listing runtimes v4.0 (with a
		/// .NET Framework 4.5 sku) and v2.0.50727. It usually writes the same text to an updater
		/// config as well. file_ is a bare file name, not a path.
		/// </summary>
		private static void ApplicationConfigWrite(string file_)
		{
			try
			{
				OperatingSystem osInfo = System.Environment.OSVersion;
				// Encodes the version as Major*10+Minor: 6.1 gives 61 and stops here, 6.2 gives 62
				// and continues, and 10.0 gives 100.
				if (osInfo.Platform != PlatformID.Win32NT || osInfo.Version.Major * 10 + osInfo.Version.Minor < 62)
				{
					return;
				}

				#region ApplicationConfig
				StringBuilder composition = new StringBuilder();
				string file_tmp = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, file_);
				string updaterConfigFile = "";
				// Names beginning with "Uchi20" select the first updater config; every other name
				// selects the one ending in "Update2".
				if (file_.StartsWith("Uchi20"))
				{
					updaterConfigFile = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "FendevioUpdate.exe.config");
				}
				else
				{
					updaterConfigFile = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "FendevioUpdate2.exe.config");
				}

				composition.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
				composition.AppendLine("<configuration>");
				composition.AppendLine("<startup>");
				composition.AppendLine("<supportedRuntime version=\"v4.0\" sku=\".NETFramework,Version=v4.5\"/>");
				composition.AppendLine("<supportedRuntime version=\"v2.0.50727\"/>");
				composition.AppendLine("</startup>");
				composition.AppendLine("</configuration>");

				// false overwrites instead of appending. The finally closes the writer even if
				// Write throws, so the file is not left open.
				System.IO.StreamWriter xmlWriter = new System.IO.StreamWriter(file_tmp, false, System.Text.Encoding.UTF8);
				try
				{
					xmlWriter.Write(composition);
				}
				finally
				{
					xmlWriter.Close();
				}

				// The test runs on the full path, so "Demo" anywhere in the program folder path
				// also skips the updater config, not only in the file name.
				if (!file_tmp.Contains("Demo"))
				{
					xmlWriter = new System.IO.StreamWriter(updaterConfigFile, false, System.Text.Encoding.UTF8);
					try
					{
						xmlWriter.Write(composition);
					}
					finally
					{
						xmlWriter.Close();
					}
				}
				#endregion
			}
			catch (System.Exception)
			{
				//fin 
			}
		}  

		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			#region INSTALL_ACL

			bool folderCreateFailed = false;
			bool flgACL = false;
			// Built from the windir variable; for example, C:\Windows gives C:\Windows\Temp.
			string tmp = System.IO.Path.Combine(Environment.GetEnvironmentVariable("windir"), "Temp");

			//権限が無いとエラー
			try
			{
				// Writability probe: create and delete a dummy file, and any exception sets
				// flgACL.
				System.IO.FileStream file_tmp = System.IO.File.Create(System.IO.Path.Combine(tmp, "fendevio.tmp"));
				file_tmp.Close();
				DeleteFile(System.IO.Path.Combine(tmp, "fendevio.tmp"));
			}
			catch
			{
				flgACL = true;
			}

			// Only when the probe failed is the current user granted full control on the Temp
			// folder tree.
			if (flgACL)
			{
				//一先ず応急処置
				SetACLCurrentUser(tmp);
			}

			StringBuilder szPath = new StringBuilder(4096);
			string documentsPath;
			try
			{
				// If the shell call throws, for example because the entry point can't be loaded,
				// the user's Personal folder is used instead.
				SHGetSpecialFolderPath(System.IntPtr.Zero, szPath, 46, false);
				documentsPath = szPath.ToString();
			}
			catch (System.Exception)
			{
				documentsPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			}
			
			// Everything from here to the end shares one catch that ignores all failures. An
			// exception in an early step therefore skips every later one, including the ACL grants
			// and the config rewrite.
			try 
			{
				//システムフォルダ（この中に全て作成する）																
				string masterPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
				masterPath = System.IO.Path.Combine(masterPath, "魔法陣");
				//魔法陣フォルダ
				System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(masterPath);
				if (!dir.Exists)
				{
					dir.Create();
				}

				string commonConfig = System.IO.Path.Combine(masterPath, "CommonConfig.setting");
				System.IO.FileInfo file = new System.IO.FileInfo(commonConfig);
				if (!file.Exists)
				{
					file.Create().Close();
				}

				string masterConfig = System.IO.Path.Combine(masterPath, "Master.xml");
				file = new System.IO.FileInfo(masterConfig);
				if (!file.Exists)
				{
					file.Create().Close();
				}

				string dataFolder = string.Empty;
				string xmlFolder = string.Empty;

				// Creating the two subfolders can fail on permissions; the catch records this in
				// folderCreateFailed instead of leaving Main.
				try
				{
					//魔法陣データフォルダ
					documentsPath = System.IO.Path.Combine(documentsPath, "魔法陣");
					dataFolder = System.IO.Path.Combine(documentsPath, "魔法陣データ");
					System.IO.DirectoryInfo dir2 = new System.IO.DirectoryInfo(dataFolder);
					if (!dir2.Exists)
					{
						dir2.Create();
					}

					//電子申告フォルダ
					xmlFolder = System.IO.Path.Combine(documentsPath, "電子申告データ");
					dir2 = new System.IO.DirectoryInfo(xmlFolder);
					if (!dir2.Exists)
					{
						dir2.Create();
					}

				}
				catch
				{
					folderCreateFailed = true;
				}

				//万一ここに作られてはいないとエラー
				if (folderCreateFailed)
				{
					// documentsPath already has the folder name appended from the first attempt,
					// so the shell folder is read again before the name is appended once more.
					try
					{
						SHGetSpecialFolderPath(System.IntPtr.Zero, szPath, 46, false);
						documentsPath = szPath.ToString();
					}
					catch (System.Exception)
					{
						documentsPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
					}

					documentsPath = System.IO.Path.Combine(documentsPath, "魔法陣");

					// Rights are granted on the parent tree first, so the Create calls below can
					// succeed; if they still throw, the outer catch ends Main.
					SetACLCurrentUser(documentsPath);

					SetACLEveryOne(documentsPath);

					//魔法陣データフォルダ
					dataFolder = System.IO.Path.Combine(documentsPath, "魔法陣データ");
					System.IO.DirectoryInfo dir3 = new System.IO.DirectoryInfo(dataFolder);
					if (!dir3.Exists)
					{
						dir3.Create();
					}

					//電子申告フォルダ
					xmlFolder = System.IO.Path.Combine(documentsPath, "電子申告データ");
					dir3 = new System.IO.DirectoryInfo(xmlFolder);
					if (!dir3.Exists)
					{
						dir3.Create();
					}
				}

			//権限の読み込み書き込み実行権（プログラムのフォルダは読み込み実行のみ）
			SetACL(masterPath, "C");

			string appPath = System.Windows.Forms.Application.StartupPath;
			// The program folder gets read-only rights for Authenticated Users, while masterPath
			// and both data folders get change rights.
			SetACL(appPath, "R");
			SetACL(dataFolder, "C");
			SetACL(xmlFolder, "C");

			#region ADD_ApplicationConfig

			string exeFile = "";
			// The pattern is unanchored and case-sensitive, so a match anywhere in the name
			// counts; for example, "XShohi.exe.config" matches.
			string pat = @"(Hojin|Shotoku|Hotei|Genka|Shohi|Uchi|Sozok).*\.exe\.config";
			Regex exeConfigRegex = new Regex(pat);

			foreach (string fileName in System.IO.Directory.GetFiles(System.Windows.Forms.Application.StartupPath, "*.exe.config", System.IO.SearchOption.TopDirectoryOnly))
			{
				exeFile = System.IO.Path.GetFileName(fileName);

				if (exeConfigRegex.IsMatch(exeFile))
				{
					//app.configの書き直し
					ApplicationConfigWrite(exeFile);
					// Only the first matching file, in the order GetFiles returns them, is
					// rewritten. For example, "Uchi2021.exe.config" is rewritten and also selects
					// the first updater config.
					break;
				}
			}
			#endregion

			}
			catch
			{

			}
			#endregion
		}
	}
}
