/*
 * Keeps a client's program files in step with a MySQL server and a web server, and gathers the
 * machine's address for that client. Data2SysFile reads file rows from the database and compares
 * each target file's MD5 with the stored value. It hands changed files to downSysFile, which
 * stages the bytes under the tmp subfolder before copying them into place. Web2SysFile and
 * GetWebSuccess fetch files over HTTP through downFileByWeb, which stages each download as a "_1"
 * copy first. The database path keeps targets inside the application folder with IsInFolder, and
 * both paths record progress through WriteLog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
namespace DalneTo
{
	/// <summary>
	/// Mixes static helpers with instance methods; no instance fields exist, so every instance
	/// behaves the same and serves only to reach the non-static members.
	/// </summary>
	internal class GallaroSNormal
	{
		/// <summary>
		/// Null becomes an empty string and other values are trimmed, so callers reading database
		/// columns can measure lengths without null checks; a DBNull column also yields an empty
		/// string.
		/// </summary>
		public static string ObjectToString(object txtStr)
		{
			string b;
			if (txtStr == null)
			{
				b = "";
			}
			else
			{
				string a = txtStr.ToString().Trim();
				b = a;
			}
			return b;
		}
		/// <summary>
		/// Returns 0 for null and for any text IsInteger rejects: "12a" or "" gives 0, while "-7"
		/// gives -7.
		/// </summary>
		public static int ObjectToInt(object txtStr)
		{
			bool isNull = object.ReferenceEquals(txtStr, null);
			checked
			{
				int result;
				if (isNull)
				{
					result = 0;
				}
				else
				{
					string text = txtStr.ToString();
					int num = 0;
					if (GallaroSNormal.IsInteger(text))
					{
						num = Convert.ToInt32(text);
					}
					result = num;
				}
				return result;
			}
		}
		/// <summary>
		/// Strips one leading minus only when the text is longer than one character, so "-" alone
		/// stays and fails; the pattern then demands digits only, so "+5", " 5" and "1.0" are
		/// rejected.
		/// </summary>
		private static bool IsInteger(string txt0)
		{
			string text = txt0;
			checked
			{
				if (txt0.Length > 1)
				{
					bool flag = txt0.Substring(0, 1) == "-";
					if (flag)
					{
						text = txt0.Substring(1);
					}
				}
				bool result = new Regex("^[0-9]\\d*$").IsMatch(text);
				return result;
			}
		}
		/// <summary>
		/// Returns what follows the first occurrence of split, e.g. ("a,b,c", ",") gives "b,c";
		/// with no match the whole text comes back, not an empty string.
		/// </summary>
		public static string GetRightStr(string txt, string split)
		{
			string result;
			checked
			{
				if (txt == null)
				{
					result = "";
				}
				else
				{
					int num = txt.IndexOf(split);
					bool flag = num >= 0;
					string text;
					if (flag)
					{
						text = txt.Substring(num + split.Length);
					}
					else
					{
						text = txt;
					}
					result = text;
				}
				return result;
			}
		}
		/// <summary>
		/// Mirror of GetRightStr: ("a,b,c", ",") gives "a", and no match returns the whole text.
		/// </summary>
		public static string GetLeftStr(string txt, string split)
		{
			string result;
			checked
			{
				if (txt == null)
				{
					result = "";
				}
				else
				{
					int num = txt.IndexOf(split);
					bool flag = num >= 0;
					string text;
					if (flag)
					{
						text = txt.Substring(0, num);
					}
					else
					{
						text = txt;
					}
					result = text;
				}
				return result;
			}
		}
		/// <summary>
		/// Trims every trailing copy of rightChar by scanning backwards for the last other
		/// character, e.g. ("a,b,,", ',') gives "a,b".
		/// </summary>
		public static string DelRightChar(string oString, char rightChar)
		{
			bool flag = oString == null;
			string result;
			if (flag)
			{
				result = "";
			}
			else
			{
				checked
				{
					int length = oString.Length;
					bool flag2 = true;
					int i = oString.Length - 1;
					while (i >= 0)
					{
						bool flag3 = oString[i] != rightChar;
						if (flag3)
						{
							flag2 = false;
							length = i + 1;
							// Setting i to -1 makes the decrement below end the loop, leaving
							// length just past the last kept character.
							i = -1;
						}
						i--;
					}
					// flag2 still true means every character equalled rightChar or the string was
					// empty, so the result is empty.
					bool flag4 = flag2;
					if (flag4)
					{
						length = 0;
					}
					result = oString.Substring(0, length);
				}
			}
			return result;
		}
		/// <summary>
		/// Returns only the first line, decoded with the system default code page; a missing or
		/// empty file yields "".
		/// </summary>
		public static string ReadSingleFile(string fileName)
		{
			string text = "";
			bool flag = !File.Exists(fileName);
			checked
			{
				string result;
				if (flag)
				{
					result = text;
				}
				else
				{
					FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
					StreamReader streamReader = new StreamReader(fileStream, Encoding.Default);
					long position = streamReader.BaseStream.Seek(0L, SeekOrigin.Begin);
					string text2 = streamReader.ReadLine();
					bool flag2 = text2 != null;
					if (flag2)
					{
						text = text2;
					}
					streamReader.Close();
					fileStream.Close();
					result = text;
				}
				return result;
			}
		}
		public static void WriteFile(string fileName, string fileTxt)
		{
			// Running the replacement twice collapses four backslashes to one: the first pass
			// leaves two, the second leaves one.
			fileName = fileName.Replace("\\\\", "\\");
			fileName = fileName.Replace("\\\\", "\\");
			FileInfo fileInfo = new FileInfo(fileName);
			string directoryName = fileInfo.DirectoryName;
			// Any failure, including directory creation, is swallowed, so callers cannot tell
			// whether the write happened.
			try
			{
				bool flag = !Directory.Exists(directoryName);
				if (flag)
				{
					Directory.CreateDirectory(directoryName);
				}
				Encoding @default = Encoding.Default;
				File.WriteAllText(fileName, fileTxt, @default);
			}
			catch
			{
			}
		}
		/// <summary>
		/// Tries the path as a file first, then as a directory deleted with all its contents; a
		/// missing path does nothing, and errors are swallowed.
		/// </summary>
		public static void DeleteFile(string path)
		{
			try
			{
				bool flag = File.Exists(path);
				if (flag)
				{
					File.Delete(path);
				}
				else
				{
					checked
					{
						bool flag2 = Directory.Exists(path);
						if (flag2)
						{
							Directory.Delete(path, true);
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Size in bytes as text, "0" when the file is missing; downSysFile parses it back through
		/// ObjectToInt.
		/// </summary>
		public string GetFileSize(string path)
		{
			bool flag = !File.Exists(path);
			string result;
			if (flag)
			{
				result = "0";
			}
			else
			{
				result = new FileInfo(path).Length.ToString();
			}
			return result;
		}
		/// <summary>
		/// Age since last write, in whole seconds when secorday is 0 and whole days otherwise,
		/// truncated toward zero.
		/// </summary>
		private int getFileModiSpanTime(string file, int secorday = 0)
		{
			DateTime fileModiTime = this.getFileModiTime(file);
			TimeSpan timeSpan = DateTime.Now.Subtract(fileModiTime);
			bool flag = secorday == 0;
			checked
			{
				int result;
				if (flag)
				{
					result = (int)timeSpan.TotalSeconds;
				}
				else
				{
					result = (int)timeSpan.TotalDays;
				}
				return result;
			}
		}
		private DateTime getFileModiTime(string file)
		{
			bool flag = !File.Exists(file);
			DateTime result;
			if (flag)
			{
				// A missing file is dated 365 days back, so the days mode reports 365 and the
				// seconds mode about 31,536,000.
				result = DateTime.Now.AddDays(-365.0);
			}
			else
			{
				FileInfo fileInfo = new FileInfo(file);
				result = fileInfo.LastWriteTime;
			}
			return result;
		}
		/// <summary>
		/// True only when the file exists and cannot be opened exclusively; a missing file counts
		/// as not in use.
		/// </summary>
		public static bool IsFileInUse(string fileName)
		{
			bool flag = true;
			bool flag2 = File.Exists(fileName);
			bool result;
			if (flag2)
			{
				FileStream fileStream = null;
				try
				{
					// FileShare.None fails if any other handle is open on the file; any exception,
					// including lack of permission, leaves flag true.
					fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None);
					flag = false;
				}
				catch
				{
				}
				finally
				{
					bool flag3 = fileStream != null;
					if (flag3)
					{
						fileStream.Close();
					}
				}
				result = flag;
			}
			else
			{
				result = false;
			}
			return result;
		}
		/// <summary>
		/// Hashes a copy under the tmp subfolder rather than the file itself, then deletes the
		/// copy; the result is 32 uppercase hex characters.
		/// </summary>
		private string GetMD5HashFromFile(string fileName0)
		{
			bool flag = !File.Exists(fileName0);
			string result;
			checked
			{
				if (flag)
				{
					// A fixed string containing non-hex letters, so it cannot equal a real digest
					// and makes Data2SysFile rewrite the file.
					result = "NONE66LANGKAO863951666TL89945166";
				}
				else
				{
					try
					{
						string value = Guid.NewGuid().ToString("N") + "e0a953c3ee6040eaa9fae2b667060e09";
						// A GUID in "N" form is already 32 hex characters, so the cut keeps just
						// the GUID and drops the appended constant.
						value = value.Substring(0, 32);
						string text2 = Application.StartupPath + "\\tmp\\" + value + ".tmp";
						// The tmp folder must already exist; otherwise the copy throws and the
						// catch returns the failure marker.
						File.Copy(fileName0, text2, true);
						FileStream fileStream = new FileStream(text2, FileMode.Open);
						MD5 mD = new MD5CryptoServiceProvider();
						byte[] value2 = mD.ComputeHash(fileStream);
						fileStream.Close();
						StringBuilder stringBuilder = new StringBuilder();
						int num = value2.Length - 1;
						int i = 0;
						while (i <= num)
						{
							// "X2" gives uppercase hex, and the comparison in Data2SysFile is
							// case-sensitive, so stored values must be uppercase to match.
							stringBuilder.Append(value2[i].ToString("X2"));
							i++;
						}
						File.Delete(text2);
						result = stringBuilder.ToString();
					}
					catch
					{
						// Differs from the missing-file marker, but is likewise not hex, so a
						// hashing failure also forces a download.
						result = "GALLARO66LANGKAO863170666TL89945166";
					}
				}
				return result;
			}
		}
		/// <summary>
		/// Returns 1 after a successful copy, and 0 when the source is missing or the copy throws.
		/// </summary>
		public static int FileCopy(string sourceFile, string destFile, bool overWrite = true)
		{
			checked
			{
				int result = 0;
				bool flag = !File.Exists(sourceFile);
				int result2;
				if (flag)
				{
					result2 = result;
				}
				else
				{
					try
					{
						File.Copy(sourceFile, destFile, overWrite);
						result = 1;
					}
					catch
					{
					}
					result2 = result;
				}
				return result2;
			}
		}
		/// <summary>
		/// Copies files, then recurses into subfolders, overwriting existing files; a failure on
		/// one file is skipped so the rest still copy.
		/// </summary>
		public static void CopyFolder(string sourcePath, string destPath)
		{
			bool flag = Directory.Exists(sourcePath);
			checked
			{
				if (flag)
				{
					bool flag2 = !Directory.Exists(destPath);
					if (flag2)
					{
						try
						{
							Directory.CreateDirectory(destPath);
						}
						catch (Exception)
						{
						}
					}
					try
					{
						List<string> list = new List<string>(Directory.GetFiles(sourcePath));
						using (List<string>.Enumerator enumerator = list.GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								string current = enumerator.Current;
								try
								{
									File.Copy(current, destPath + "\\" + Path.GetFileName(current), true);
								}
								catch
								{
								}
							}
						}
						List<string> list2 = new List<string>(Directory.GetDirectories(sourcePath));
						using (List<string>.Enumerator enumerator2 = list2.GetEnumerator())
						{
							while (enumerator2.MoveNext())
							{
								string current2 = enumerator2.Current;
								GallaroSNormal.CopyFolder(current2, destPath + "\\" + Path.GetFileName(current2));
							}
						}
					}
					catch
					{
					}
				}
			}
		}
		/// <summary>
		/// Prefers the routing-table or outbound-socket address, and falls back to DNS lookup of
		/// the host name only when GetLANIP returns null.
		/// </summary>
		public string GetPcIP()
		{
			string text = this.GetLANIP();
			bool flag = text == null;
			if (flag)
			{
				text = this.GetLocalIPList(Dns.GetHostName());
			}
			return text;
		}
		/// <summary>
		/// Joins every IPv4 address of the host that IsLocalAddr accepts with commas; when none
		/// pass, the result is an empty string.
		/// </summary>
		private string GetLocalIPList(string hostName)
		{
			string text = "1.1.1.1";
			checked
			{
				string result;
				try
				{
					StringBuilder stringBuilder = new StringBuilder();
					IPHostEntry hostEntry = Dns.GetHostEntry(hostName);
					int num = hostEntry.AddressList.Length - 1;
					for (int i = 0; i <= num; i++)
					{
						bool flag = hostEntry.AddressList[i].AddressFamily == AddressFamily.InterNetwork;
						if (flag)
						{
							text = hostEntry.AddressList[i].ToString();
							bool flag2 = this.IsLocalAddr(text);
							if (flag2)
							{
								stringBuilder.Append(text);
								stringBuilder.Append(",");
							}
						}
					}
					text = stringBuilder.ToString();
					bool flag3 = text != null && text.Length > 2;
					if (flag3)
					{
						text = GallaroSNormal.DelRightChar(text, ',');
					}
				}
				catch (Exception)
				{
					// Next(0, 255) yields 0 to 254, so a failed lookup returns a "0.x.y.z" text
					// that never comes from a real interface.
					Random random = new Random();
					text = "0." + random.Next(0, 255).ToString() + "." + random.Next(0, 255).ToString() + "." + random.Next(0, 255).ToString();
				}
				result = text;
				return result;
			}
		}
		private bool IsLocalAddr(string ipStr0)
		{
			string text = ipStr0.Trim();
			// For a comma list only the part after the first comma is tested against the host
			// suffixes; a plain address is tested whole. IndexOf > 0 means a suffix at position 0
			// does not count.
			string rightStr = GallaroSNormal.GetRightStr(text, ",");
			bool flag = rightStr.ToUpper().IndexOf(".CAMPUS.EXAMPLE") > 0 || rightStr.ToUpper().IndexOf(".TESTHOST.EXAMPLE") > 0;
			bool result;
			checked
			{
				if (flag)
				{
					result = true;
				}
				else
				{
					bool flag2 = !this.IsIPV4(text);
					if (flag2)
					{
						result = false;
					}
					else
					{
						bool flag3 = text.Trim() == "127.0.0.1";
						if (flag3)
						{
							result = true;
						}
						else
						{
							long num = this.IP2Long(text);
							long num2 = this.IP2Long("192.0.0.0");
							long num3 = this.IP2Long("192.255.255.255");
							bool flag4 = num >= num2 && num <= num3;
							if (flag4)
							{
								result = true;
							}
							else
							{
								num2 = this.IP2Long("10.0.0.0");
								num3 = this.IP2Long("10.255.255.255");
								bool flag5 = num >= num2 && num <= num3;
								if (flag5)
								{
									result = true;
								}
								else
								{
									num2 = this.IP2Long("172.0.0.0");
									num3 = this.IP2Long("172.255.255.255");
									bool flag6 = num >= num2 && num <= num3;
									if (flag6)
									{
										result = true;
									}
									else
									{
										num2 = this.IP2Long("169.0.0.0");
										num3 = this.IP2Long("169.255.255.255");
										bool flag7 = num >= num2 && num <= num3;
										result = flag7;
									}
								}
							}
						}
					}
				}
				return result;
			}
		}
		private long IP2Long(string ip)
		{
			checked
			{
				double num = 0.0;
				bool flag = !string.IsNullOrEmpty(ip);
				if (flag)
				{
					string[] array = ip.Split(new char[]
					{
						'.'
					});
					int num2 = array.Length - 1;
					for (int i = num2; i >= 0; i += -1)
					{
						num += unchecked((double)int.Parse(array[i]) % 256.0 * Math.Pow(256.0, (double)(3 - i)));
					}
				}
				long result = (long)num;
				return result;
			}
		}
		/// <summary>
		/// Accepts any text IPAddress.TryParse accepts, after trimming.
		/// </summary>
		private bool IsIPV4(string ipStr0)
		{
			string ipString = ipStr0.Trim();
			bool result;
			IPAddress iPAddress;
			if (IPAddress.TryParse(ipString, out iPAddress))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}
		private string GetLANIP()
		{
			string text = this.RunApp("route", "print", true);
			Match match = Regex.Match(text, "0.0.0.0\\s+0.0.0.0\\s+(\\d+.\\d+.\\d+.\\d+)\\s+(\\d+.\\d+.\\d+.\\d+)");
			string text2;
			checked
			{
				string result;
				if (match.Success)
				{
					result = match.Groups[2].Value;
				}
				else
				{
					try
					{
						// Fallback: opening a TCP connection to a public web host makes the OS
						// choose a local address, which is read from the socket's endpoint.
						TcpClient tcpClient = new TcpClient();
						tcpClient.Connect("www.baidu.com", 80);
						string address = ((IPEndPoint)tcpClient.Client.LocalEndPoint).Address.ToString();
						tcpClient.Close();
						result = address;
						return result;
					}
					catch (Exception)
					{
						// Null, not an empty string, signals failure so GetPcIP moves on to the
						// DNS lookup.
						text2 = null;
					}
					result = text2;
				}
				return result;
			}
		}
		/// <summary>
		/// Runs a console program hidden and returns its captured output, or the exception message
		/// if starting it fails.
		/// </summary>
		private string RunApp(string filename, string arguments, bool recordLog)
		{
			string result;
			try
			{
				bool flag = recordLog;
				if (flag)
				{
					Trace.WriteLine(filename + " " + arguments);
				}
				Process process = new Process();
				process.StartInfo.FileName = filename;
				process.StartInfo.CreateNoWindow = true;
				process.StartInfo.Arguments = arguments;
				process.StartInfo.RedirectStandardOutput = true;
				process.StartInfo.UseShellExecute = false;
				checked
				{
					process.Start();
					using (StreamReader streamReader = new StreamReader(process.StandardOutput.BaseStream, Encoding.Default))
					{
						// Waits 200 ms, then kills the process if it is still running, so only
						// output written by then is returned.
						Thread.Sleep(200);
						bool flag2 = !process.HasExited;
						if (flag2)
						{
							process.Kill();
						}
						string text = streamReader.ReadToEnd();
						streamReader.Close();
						bool flag3 = recordLog;
						if (flag3)
						{
							Trace.WriteLine(text);
						}
						result = text;
						return result;
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				// An error text here simply fails the route regex in GetLANIP, which then tries
				// the socket fallback.
				result = ex.Message;
			}
			return result;
		}
		/// <summary>
		/// Calls stored procedure getConStat with an output parameter and returns its my_con
		/// column; "nocon" remains when no reader or no row comes back. Connect Timeout=5 bounds
		/// the wait at five seconds.
		/// </summary>
		public string GetConSuccess(string serIP, string dataPort)
		{
			string text = "nocon";
			string text2 = string.Concat(new string[]
			{
				"server=",
				serIP,
				";port=",
				dataPort,
				";Database=zxrdtser;User Id=root;password=pass;Connect Timeout=5"
			});
			MySqlParameter[] array = new MySqlParameter[]
			{
				new MySqlParameter("@my_con", text)
			};
			array[0].Direction = ParameterDirection.Output;
			checked
			{
				MySqlDataReader readerByProcedure = MySqlLight.GetReaderByProcedure(text2, "getConStat", array);
				bool flag = readerByProcedure == null;
				string result;
				if (flag)
				{
					result = text;
				}
				else
				{
					bool flag2 = readerByProcedure.Read();
					if (flag2)
					{
						text = readerByProcedure["my_con"].ToString();
					}
					readerByProcedure.Close();
					result = text;
				}
				return result;
			}
		}
		/// <summary>
		/// Downloads urltest.txt and returns its first line, or "noweb" if the download fails.
		/// </summary>
		public string GetWebSuccess(string serIP)
		{
			string text = "noweb";
			string text2 = serIP;
			bool flag = serIP.IndexOf("http") < 0;
			checked
			{
				if (flag)
				{
					text2 = "http://" + serIP + "/";
				}
				text2 += "urltest.txt";
				string text3 = Application.StartupPath + "\\urltest.txt";
				int num = GallaroSNormal.downFileByWeb(text2, text3);
				bool flag2 = num > 0;
				if (flag2)
				{
					text = GallaroSNormal.ReadSingleFile(text3);
				}
				// When the text lacks "success", the same URL is fetched again directly, and
				// whatever it returns, even an error message, becomes the result.
				bool flag3 = text.IndexOf("success") < 0;
				if (flag3)
				{
					text = GallaroSNormal.GetTxtFromUri(text2, "GB2312");
				}
				return text;
			}
		}
		/// <summary>
		/// Fetches two fixed-named files into the application folder; the return reflects only the
		/// second download.
		/// </summary>
		public int Web2SysFile(string serIP)
		{
			string text = serIP;
			bool flag = serIP.IndexOf("http") < 0;
			checked
			{
				if (flag)
				{
					// A full URL is used as given, with file names appended directly, so it must
					// end with "/".
					text = "http://" + serIP + "/sysdll/";
				}
				string text2 = text + "zalnevik.exe";
				string text3 = Application.StartupPath + "\\zalnevik.exe";
				int num = GallaroSNormal.downFileByWeb(text2, text3);
				text2 = text + "ValriNo.dll";
				text3 = Application.StartupPath + "\\ValriNo.dll";
				num = GallaroSNormal.downFileByWeb(text2, text3);
				return num;
			}
		}
		/// <summary>
		/// A non-empty sysPath selects the second table and supplies a folder for rows whose
		/// filePath is shorter than two characters.
		/// </summary>
		public int Data2SysFile(string serIP, string dataPort, string sysPath = "")
		{
			string text = "1";
			int result;
			checked
			{
				try
				{
					string timeFile = Application.StartupPath + "\\sysexefiletime.txt";
					string text2 = "SELECT DISTINCT fileName,filePath,fileBin,md5 FROM datafile_sysdll WHERE fileBk ='S'";
					bool flag = sysPath != "";
					if (flag)
					{
						text2 = "SELECT DISTINCT fileName,filePath,fileBin,md5 FROM datafile_sysdll1 WHERE fileBk ='S'";
					}
					string myConnectionString = "server=" + serIP + ";port=" + dataPort + ";Database=zxrdtser;User Id=root;password=pass";
					MySqlDataReader reader = MySqlLight.GetReader(myConnectionString, text2, null);
					bool flag2 = reader == null;
					int num;
					if (flag2)
					{
						GallaroSNormal.WriteLog("Data2SysFileNull");
						result = 0;
					}
					else
					{
						while (reader.Read())
						{
							text = GallaroSNormal.ObjectToString(reader["fileName"]);
							string text3 = "";
							try
							{
								text3 = GallaroSNormal.ObjectToString(reader["filePath"]);
							}
							catch (Exception ex)
							{
								GallaroSNormal.WriteLog("Data2SysFile0 " + text3 + ex.Message);
							}
							bool flag3 = text3.Length < 2 && sysPath != "";
							if (flag3)
							{
								text3 = sysPath;
							}
							string text4 = Application.StartupPath + "\\" + text3 + "\\" + text;
							// Rows whose combined path resolves outside the application folder
							// (for example through "..") are logged and skipped.
							if (!GallaroSNormal.IsInFolder(text4, Application.StartupPath))
							{
								GallaroSNormal.WriteLog("Data2SysFile " + text + "_skip");
								continue;
							}
							// num2 = 1 means the file must be written; it drops to 0 only when the
							// file exists and its hash equals the stored md5.
							int num2 = 1;
							GallaroSNormal.WriteLog("Data2SysFile " + text + "_read");
							bool flag4 = File.Exists(text4);
							if (flag4)
							{
								string mD5HashFromFile = this.GetMD5HashFromFile(text4);
								string b = GallaroSNormal.ObjectToString(reader["md5"]);
								bool flag5 = mD5HashFromFile == b;
								if (flag5)
								{
									num2 = 0;
								}
								GallaroSNormal.WriteLog("Data2SysFile " + text + num2.ToString());
							}
							bool flag6 = num2 == 1;
							if (flag6)
							{
								object value = reader["fileBin"];
								this.downSysFile((byte[])value, text4, text);
							}
						}
						reader.Close();
						// The timestamp and "isuped" marker are written only after every row is
						// processed; a null reader returns 0 without them.
						GallaroSNormal.WriteFile(timeFile, DateTime.Now.ToString());
						string fileName = Application.StartupPath + "\\setup1.txt";
						GallaroSNormal.WriteFile(fileName, "isuped");
						num = 1;
						result = num;
					}
				}
				catch (Exception ex2)
				{
					GallaroSNormal.WriteLog("Data2SysFile " + text + ex2.Message);
					result = 0;
				}
				return result;
			}
		}
		/// <summary>
		/// Leaves a target held by another handle untouched, so that file stays stale until a later
		/// run.
		/// </summary>
		private void downSysFile(byte[] fileBytes, string o2Path, string fileName)
		{
			try
			{
				bool targetInUse = File.Exists(o2Path) && GallaroSNormal.IsFileInUse(o2Path);
				checked
				{
					if (!targetInUse)
					{
						string text = Application.StartupPath + "\\tmp\\" + fileName + "_d.zip";
						if (!GallaroSNormal.IsInFolder(text, Application.StartupPath + "\\tmp"))
						{
							GallaroSNormal.WriteLog("downSysFile skip " + fileName);
							return;
						}
						// Removes any leftover staging file from an earlier run before writing the
						// new bytes.
						GallaroSNormal.DeleteFile(text);
						FileStream fileStream = new FileStream(text, FileMode.OpenOrCreate, FileAccess.Write);
						fileStream.Write(fileBytes, 0, fileBytes.Length);
						fileStream.Close();
						bool flag = File.Exists(text);
						if (flag)
						{
							int num = GallaroSNormal.ObjectToInt(this.GetFileSize(text));
							// Only staged files larger than 10 bytes are copied over the target;
							// smaller ones are discarded.
							bool flag2 = num > 10;
							if (flag2)
							{
								File.Copy(text, o2Path, true);
								GallaroSNormal.WriteLog("DownEnd" + fileName);
							}
							bool tempInUse = GallaroSNormal.IsFileInUse(text);
							if (!tempInUse)
							{
								GallaroSNormal.DeleteFile(text);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				GallaroSNormal.WriteLog("downSysFile" + ex.Message);
			}
		}
		/// <summary>
		/// Streams the response to filename0 + "_1" in 1 KB chunks, then copies it over filename0.
		/// Returns 1 when streaming completes, or 0 when the request or stream throws.
		/// </summary>
		public static int downFileByWeb(string URL, string filename0)
		{
			string tempFile = filename0 + "_1";
			GallaroSNormal.DeleteFile(tempFile);
			int result;
			checked
			{
				try
				{
					HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(URL);
					HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
					long num = httpWebResponse.ContentLength;
					Stream responseStream = httpWebResponse.GetResponseStream();
					Stream stream = new FileStream(tempFile, FileMode.Create);
					long num2 = 0L;
					byte[] array = new byte[1024];
					int num3 = responseStream.Read(array, 0, array.Length);
					while (num3 > 0)
					{
						num2 = num3 + num2;
						// DoEvents lets a Windows Forms UI keep handling messages while a large
						// download runs on its thread.
						Application.DoEvents();
						stream.Write(array, 0, num3);
						num3 = responseStream.Read(array, 0, array.Length);
					}
					stream.Close();
					responseStream.Close();
					GallaroSNormal.WriteLog(URL + tempFile + "_sucWeb");
					GallaroSNormal.FileCopy(tempFile, filename0, true);
				}
				catch (Exception ex)
				{
					GallaroSNormal.WriteLog(URL + ex.Message);
					result = 0;
					return result;
				}
				result = 1;
				return result;
			}
		}
		/// <summary>
		/// Decodes the response with the system default code page and returns the exception message
		/// on failure, so callers must inspect the text itself.
		/// </summary>
		public static string GetTxtFromUri(string uri, string enCoding = "GB2312")
		{
			string result;
			try
			{
				Encoding @default = Encoding.Default;
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(uri);
				Stream responseStream = httpWebRequest.GetResponse().GetResponseStream();
				StreamReader streamReader = new StreamReader(responseStream, @default);
				result = streamReader.ReadToEnd();
			}
			catch (Exception ex)
			{
				result = ex.Message;
			}
			return result;
		}
		private static bool IsInFolder(string path, string baseFolder)
		{
			try
			{
				string full = Path.GetFullPath(path);
				// Adding a trailing separator stops "C:\app2\x" from counting as inside "C:\app".
				string root = Path.GetFullPath(baseFolder).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
				return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// The log name is relative, so lines go to sysfiled0.ini in the current working directory,
		/// which may differ from the startup folder; write errors are swallowed.
		/// </summary>
		private static void WriteLog(string log)
		{
			try
			{
				FileStream fileStream = new FileStream("sysfiled0.ini", FileMode.Append);
				StreamWriter streamWriter = new StreamWriter(fileStream);
				streamWriter.WriteLine(DateTime.Now.ToString() + " " + log);
				streamWriter.Close();
				fileStream.Close();
			}
			catch
			{
			}
		}
	}
}
