/*
 * Moves a firmware program hex file and a matching data hex file into a new, versioned output
 * folder, and writes a FW_Info.txt summary beside them. Main builds a Main_Function_Class on the
 * application's base directory and calls ReadAndParsingFile. That method reads a key=value config
 * file, then scans a source data file for the header prefixes the config names and for the DC8
 * lines under them. assignedValues turns those lines into the project name, the data file name and
 * four version bytes, which then name the folder and the renamed program file. All state passes
 * through the class's fields, so ListConversion must run before getParsingFileData and
 * assignedValues, and those must run before the file moves.
 */
using System;
using System.IO;
using System.Text;

namespace DallaNex
{
	class Program
	{
		/// <summary>
		/// Returns 0 when ReadAndParsingFile reports success and -1 otherwise; the matching message
		/// is printed after the pause call in both cases.
		/// </summary>
		static int Main(string[] args)
		{
			bool result;
			
			// ReadAndParsingFile later makes this directory the current directory, so every
			// relative source and output path resolves under it.
			Main_Function_Class ChangeNameAndVerClass = new Main_Function_Class(AppDomain.CurrentDomain.BaseDirectory);
			result = ChangeNameAndVerClass.ReadAndParsingFile();
			Pause_CMD();
			if (result)
			{
				System.Console.WriteLine("整合正常  ");
				return 0;
			}
			else
			{
				System.Console.WriteLine("整合錯誤  ");
				return -1;
			}
		}
		
		static void Pause_CMD()
		{
		}
	}
	
	class Main_Function_Class
	{
		/// <summary>
		/// Base directory from Main; the config and data file paths are combined with it.
		/// </summary>
		private string gCurrentProjectDirectory;
		/// <summary>
		/// Name of the config file read from the base directory; its lines are "Key = value" pairs,
		/// and lines starting with # are skipped.
		/// </summary>
		private string sDefVersionOffsetFileName = "CyderioPasingFileCfg.ini";
		private string gParsingFileName = "";
		private string gParsingUserDefineFileName = "";
		private string gParsingProjectName = "";
		
		/// <summary>
		/// Filled by ListConversion from the config. The Parsing*Str fields are header prefixes
		/// searched for in the source data file; the others are file names and directories used to
		/// build paths.
		/// </summary>
		private string SourceDataFileName;
		private string FileNameHeadString;
		
		private string ParsingFileNameStr;
		private string ParsingMajorVerStr;
		private string ParsingMinorVerStr;
		private string ParsingReservedVerStr;
		private string ParsingProjectNameStr;
		
		private string SourceHexPRGName;
		private string SourceHexEepromDirectory;
		private string SourceHexEepromHeadString;
		private string DestSaveHexDirectory;

		/// <summary>
		/// Version bytes set by assignedValues; gParsingEEPROMVer comes from the data file name
		/// rather than from a DC8 line, and Convert.ToByte limits each to 0-255.
		/// </summary>
		private byte gParsingMajorVer;
		private byte gParsingMinorVer;
		private byte gParsingReservedVer;
		private byte gParsingEEPROMVer;
		/// <summary>
		/// Output names built in assignedValues and ReadAndParsingFile; they start empty so the
		/// first concatenation works.
		/// </summary>
		private string gParsingFullyVersionStr = "";
		private string gCurrentDateTimeStr = "";
		private string gPrgHexFileName = "";
		private string gPrgUserDefineHexFileName = "";
		private string gPrgHexBaseName = "";
		
		public Main_Function_Class(string currentProjectDirectory)
		{
			gCurrentProjectDirectory = currentProjectDirectory;
		}

		/// <summary>
		/// Returns true only after both files have been moved; an empty config, a parse failure, a
		/// missing source file or an IO exception is printed and yields false.
		/// </summary>
		public bool ReadAndParsingFile()
		{
			bool result = false;
			System.Collections.Generic.List<string> valid_Line_String_List;
			
			// 1. 解Ver 定義檔 InFile 的值存放到資料區中
			string pathFileString = Path.Combine(gCurrentProjectDirectory,sDefVersionOffsetFileName);
			valid_Line_String_List = getValid_Lines_From_infoFile(pathFileString);
			// An empty list means the config file was absent or held only comments and blank
			// lines; nothing else can be resolved without it.
			if(valid_Line_String_List.Count == 0)
			{
				return false;
			}
			ListConversion(valid_Line_String_List);
			valid_Line_String_List.Clear();
			
			
			// A missing or unreadable data file yields an empty list rather than an error, so
			// assignedValues then has no DC8 lines to use.
			pathFileString = Path.Combine(gCurrentProjectDirectory,SourceDataFileName);
			valid_Line_String_List = getParsingFileData(pathFileString);
		
			
			// 2. 解 字串陣列, 把值帶到相對應敘述內
			result = assignedValues(valid_Line_String_List);
			if (result == false)
			{
				return false;
			}
			
			// 3. Check Values Validates
            if (((ParsingFileNameStr == string.Empty) ||
                 (ParsingMajorVerStr == string.Empty) ||
                 (ParsingMinorVerStr == string.Empty) ||
                 (ParsingReservedVerStr == string.Empty) ||
                 (SourceHexPRGName == string.Empty) ||
                 (SourceHexEepromDirectory == string.Empty) ||
                 (SourceHexEepromHeadString == string.Empty) ||
                 (DestSaveHexDirectory == string.Empty) ||
                 (ParsingProjectNameStr == string.Empty)))
			{
					// Reached when any of the nine config values is the empty string; this check
					// runs after assignedValues has already used the header prefixes.
					Console.WriteLine("Parsing Config File Error: ");
					return false;
			}
			
			// 4. 接下來開始 拆解 路徑存檔
			string parentDir;
			string Source_Path;
			string Dest_Path;
			string FW_Info_Path;
			bool bExistDirectory;
			
			this.gParsingFullyVersionStr = "V" + gParsingMajorVer + "." + gParsingMinorVer + "." + gParsingEEPROMVer + "." + gParsingReservedVer;
			// The second-resolution stamp gives runs in different seconds different folder names.
			gCurrentDateTimeStr = System.DateTime.Now.ToString("yyyyMMdd_HHmmss");
			
			parentDir = Path.Combine(".\\" , DestSaveHexDirectory);
			// Folder shape: .\<DestSaveHexDirectory>\<project>_<version>_<stamp>.
			parentDir = Path.Combine(parentDir , gParsingProjectName + "_"+ gParsingFullyVersionStr + "_" + gCurrentDateTimeStr);
			Source_Path = Path.Combine(".\\" , SourceHexPRGName);
			Dest_Path = Path.Combine(parentDir , gPrgHexFileName);
			
			// The paths above are relative to ".\", so the current directory is switched before
			// any existence check, directory creation or move resolves them.
			Directory.SetCurrentDirectory(gCurrentProjectDirectory);
			try
			{
				// The program hex is checked before anything is created, so a missing source
				// leaves no new folder behind.
				if (File.Exists(Source_Path) == false)
				{
					Console.WriteLine("Could not find File_ : " + Source_Path);
					return false;
				}
				
				bExistDirectory = Directory.Exists(parentDir);

			    if (!bExistDirectory)
			    {
			    	Console.WriteLine("Creat Folder :" +parentDir);
			        Directory.CreateDirectory(parentDir);
			    }

				FW_Info_Path = Path.Combine(parentDir , "FW_Info.txt");
				// FW_Info.txt is overwritten if it exists; each label line is followed by its
				// value indented by eight spaces. Its date and time come from a fresh clock read,
				// so they can differ by a second from the folder stamp.
				using (StreamWriter outfile = new StreamWriter(FW_Info_Path))
				{
					outfile.WriteLine("[Building Date] ");
					outfile.WriteLine("        "+ System.DateTime.Now.ToString("yyyy/MM/dd"));
					outfile.WriteLine("[Building Time] ");
					outfile.WriteLine("        "+ System.DateTime.Now.ToString("HH:mm:ss"));
					outfile.WriteLine("[Project Name]");
					outfile.WriteLine("        "+ gParsingProjectName);
					outfile.WriteLine("[FW Version] ");
					outfile.WriteLine("        "+ gParsingFullyVersionStr);
					outfile.WriteLine("[Program File Name] ");
					outfile.WriteLine("        "+ gPrgHexFileName);
					outfile.WriteLine("[Data File Name] ");
					outfile.WriteLine("        "+ gPrgUserDefineHexFileName);
				}

				// File.Move with two arguments throws when the destination exists, so a stale copy
				// is deleted first.
				if (File.Exists(Dest_Path))
				{
					Console.WriteLine("Del Org file :" + Dest_Path);
					File.Delete(Dest_Path);
				}
			    Console.WriteLine("Remove file From :" + Source_Path);
			    Console.WriteLine("To Dest :" + Dest_Path);
			    // To move a file or folder to a new location:
			    File.Move(Source_Path, Dest_Path);
			    
			    // The data file keeps the "_<name>ex" form built in assignedValues; it is looked
			    // up under SourceHexEepromDirectory and keeps that name in the output folder.
			    Source_Path = Path.Combine(".\\" , SourceHexEepromDirectory);
				Source_Path = Path.Combine(Source_Path , gPrgUserDefineHexFileName);
				Dest_Path = Path.Combine(parentDir , gPrgUserDefineHexFileName);				
				// If this file is missing, the program hex has already been moved and FW_Info.txt
				// written; both stay in the new folder while false is returned.
				if (File.Exists(Source_Path) == false)
				{
					Console.WriteLine("Could not find File : " + Source_Path);
					return false;
				}
				if (File.Exists(Dest_Path))
				{
					Console.WriteLine("Del Org file :" + Dest_Path);
					File.Delete(Dest_Path);
				}
			    Console.WriteLine("Remove file From :" + Source_Path);
			    Console.WriteLine("To Dest Folder:" + parentDir);
			    // To move a file or folder to a new location:
			    File.Move(Source_Path,Dest_Path);
			}
			catch(Exception e)
			{
				Console.WriteLine("Move File ERROR :" + e);
				return false;
			}
			// result still holds the true returned by assignedValues.
			return result;
		}
		
		/// <summary>
		/// Walks the lines from getParsingFileData: a header line ending in ':' selects one of five
		/// targets by prefix, and each following DC8 line feeds that target until the next header.
		/// Returns false when a version value or the EEPROM version taken from the file name cannot
		/// be converted to a byte.
		/// </summary>
		private bool assignedValues(System.Collections.Generic.List<string> ValuesList)
		{
			string[] value_string;
			string value_String;
			bool bFileName = false;
			bool bVerMajor = false;
			bool bVerMinor = false;
			bool bVerReserved = false;
			bool bProjectName = false;
			
			foreach (string command_string in ValuesList)
			{
				// Prefixes are tested in a fixed order, so if one configured prefix also begins
				// another header, the earlier branch wins.
				if (command_string.EndsWith(":"))
				{
					if (command_string.StartsWith(ParsingFileNameStr) == true)
					{
						bFileName = true;
						bVerMajor = false;
						bVerMinor = false;
						bVerReserved = false;
						bProjectName = false;
					}
					else if (command_string.StartsWith(ParsingMajorVerStr) == true)
					{
						bFileName = false;
						bVerMajor = true;
						bVerMinor = false;
						bVerReserved = false;
						bProjectName = false;
					}
					else if (command_string.StartsWith(ParsingMinorVerStr) == true)
					{
						bFileName = false;
						bVerMajor = false;
						bVerMinor = true;
						bVerReserved = false;
						bProjectName = false;
					}
					else if (command_string.StartsWith(ParsingReservedVerStr) == true)
					{
						bFileName = false;
						bVerMajor = false;
						bVerMinor = false;
						bVerReserved = true;
						bProjectName = false;
					}
					else if (command_string.StartsWith(ParsingProjectNameStr) == true)
					{
						bFileName = false;
						bVerMajor = false;
						bVerMinor = false;
						bVerReserved = false;
						bProjectName = true;
					}
				}
				else
				{
					if ((bFileName == true)	&& command_string.StartsWith("DC8"))
					{
						// Every "DC8" in the line becomes a space and a comma is appended, so
						// several DC8 lines join into one comma-separated string that is decoded
						// after the loop.
						gParsingFileName = gParsingFileName + command_string.Replace("DC8", " ") + ",";
					}
					if ((bProjectName == true)	&& command_string.StartsWith("DC8"))
					{
						gParsingProjectName = gParsingProjectName + command_string.Replace("DC8", " ") + ",";
					}
					try
					{
						if ((bVerMajor == true)	&& command_string.StartsWith("DC8"))
						{
							// Only the second space-separated token is used; for example, a line
							// that comes back as "DC8 12" sets 12. A later DC8 line under the same
							// header overwrites it, and non-numeric text or values above 255 throw
							// into the catch.
							value_String = HM_Utilitys.StringTrim_Replace_EnterAndTab_CombineMultiSpaceToOne(command_string);
							value_string = value_String.Split(' ');
							gParsingMajorVer = Convert.ToByte(value_string[1]);
						}
						if ((bVerMinor == true) && command_string.StartsWith("DC8"))
						{
							value_String = HM_Utilitys.StringTrim_Replace_EnterAndTab_CombineMultiSpaceToOne(command_string);
							value_string = value_String.Split(' ');
							gParsingMinorVer = Convert.ToByte(value_string[1]);
						}
						if ((bVerReserved == true) && command_string.StartsWith("DC8"))
						{
							value_String = HM_Utilitys.StringTrim_Replace_EnterAndTab_CombineMultiSpaceToOne(command_string);
							value_string = value_String.Split(' ');
							gParsingReservedVer = Convert.ToByte(value_string[1]);
						}
					}
					catch (Exception e)
					{
						Console.WriteLine("Conversion Fail : " + e);
						return false;
					}
				}
			}
			
			// Two encodings are accepted. A quoted string has its quotes and commas turned into
			// spaces, so DC8 "ABC" yields ABC. Otherwise the text is read as a list of hex bytes
			// with an H suffix.
			value_String = gParsingProjectName.Trim();
			if (value_String.StartsWith("\"") == true)
			{
				value_String = value_String.Replace('\"', ' ');
				value_String = value_String.Replace(',', ' ');
				gParsingProjectName = value_String.Trim();
			}
			else
			{
				value_String = HM_Utilitys.StringTrim_Replace_EnterAndTab_CombineMultiSpaceToOne(gParsingProjectName).ToUpper();
				string[] nameAryStrArr = value_String.Split(',');
				value_String = "";
				foreach (string nameStr in nameAryStrArr)
				{
					// Keeps tokens whose first 'H' is past position 0, such as "41H"; tokens with
					// no H, or starting with H, are dropped. The text was uppercased, so "41h"
					// counts too.
					if (nameStr.IndexOf('H') > 0)
					{
						value_String = value_String + nameStr.Trim();
					}
				}
				// Example: tokens 41H and 42H join to "41H42H", which becomes "41 42 " before the
				// hex conversion.
				value_String = value_String.Replace('H', ' ');
				byte[] nameByteArr = HM_Utilitys.HexStringToByteArray(value_String);
				gParsingProjectName = HM_Utilitys.ByteArrayToString(nameByteArr);
			}
			
			// The file name accepts the same two encodings as the project name.
			value_String = gParsingFileName.Trim();
			if (value_String.StartsWith("\"") == true)
			{
				value_String = value_String.Replace('\"', ' ');
				value_String = value_String.Replace(',', ' ');
				gParsingFileName = value_String.Trim();
			}
			else
			{
				value_String = HM_Utilitys.StringTrim_Replace_EnterAndTab_CombineMultiSpaceToOne(gParsingFileName).ToUpper();
				string[] nameAryStrArr = value_String.Split(',');
				value_String = "";
				foreach (string nameStr in nameAryStrArr)
				{
					if (nameStr.IndexOf('H') > 0)
					{
						value_String = value_String + nameStr.Trim();
					}
				}
				value_String = value_String.Replace('H', ' ');
				byte[] nameByteArr = HM_Utilitys.HexStringToByteArray(value_String);
				gParsingFileName = HM_Utilitys.ByteArrayToString(nameByteArr);
			}
			
			gParsingUserDefineFileName = gParsingFileName;
			// Example: a parsed name "Foo_V3.h" gives "_Foo_V3.hex", the data file's name both at
			// its source and in the output folder.
			gPrgUserDefineHexFileName = "_" + gParsingFileName + "ex";
			// The configured head string is removed wherever it occurs, and only the text before
			// the first '.' is kept as the base name.
			gParsingFileName = gParsingFileName.Replace(SourceHexEepromHeadString, "");
			string[] FileAryStrArr = gParsingFileName.Split('.');
			gPrgHexBaseName = FileAryStrArr[0];
			
			try
			{
				value_String = "";
				// Parts are scanned from the end, so the last part starting with V in either case
				// carries the EEPROM version; every V in it is removed before conversion. If no
				// part starts with V, the index runs past the array and the catch returns false.
				string[] NamePartArr = gPrgHexBaseName.Split('_', '.');
				Array.Reverse(NamePartArr);
				int index = 0;
				foreach (string NamePart in NamePartArr)
				{
					value_String = NamePart.ToUpper().Trim();
					if(value_String.StartsWith("V"))
					{
						value_String = value_String.Replace("V","");
						break;
					}
					index += 1;
				}
				gParsingEEPROMVer = Convert.ToByte(value_String);
				// Blanking the version part and skipping empty parts drops it, along with any
				// empties from doubled separators, when the name is rebuilt. Example: "Foo_Bar_V3"
				// with major 1, minor 2, reserved 0 becomes "Foo_Bar_V1.2.3.0.hex".
				NamePartArr[index] = "";
				Array.Reverse(NamePartArr);
				gPrgHexBaseName = "";
				foreach (string NamePart in NamePartArr)
				{
					value_String = NamePart;
					if (value_String == string.Empty)
						continue;
					gPrgHexBaseName = gPrgHexBaseName + value_String + "_";
				}
				gPrgHexBaseName = gPrgHexBaseName + "V" + gParsingMajorVer + "." + gParsingMinorVer + "." + gParsingEEPROMVer + "." + gParsingReservedVer;
				gPrgHexFileName = gPrgHexBaseName + ".hex";
			}
			catch (Exception e)
			{
				Console.WriteLine("Conversion Fail : " + e);
				return false;
			}
			
			return true;
		}
		
		
		
		
		/// <summary>
		/// Keeps from the data file only header lines that end in ':' and start with one of the
		/// five configured prefixes, plus the DC8 lines that follow them. // comment lines and
		/// blank lines are dropped.
		/// </summary>
		private System.Collections.Generic.List<string> getParsingFileData(string pathFileString)
		{
			System.Collections.Generic.List<string> valid_Line_String_List = new System.Collections.Generic.List<string>();
			// This only logs; a missing file then fails in the FileStream constructor, and the
			// catch returns an empty list.
			if((File.Exists(pathFileString)) == false)
			{
				Console.WriteLine("檔案開啟錯誤 : " + pathFileString);
			}
			else
			{
				Console.WriteLine("檔案開啟: " + pathFileString);
			}
			
			try
			{
				FileStream aFile = new FileStream(pathFileString, FileMode.Open );
				StreamReader Infile = new StreamReader(aFile,System.Text.Encoding.Default);
				string Info_Line_String;
				bool bValueParsing   = false;
				
				while((Infile.Peek() >= 0))
				{
					Info_Line_String = Infile.ReadLine();
					Info_Line_String = HM_Utilitys.StringTrim_Replace_EnterAndTab_CombineMultiSpaceToOne(Info_Line_String);
					if (Info_Line_String.StartsWith("//") || Info_Line_String == string.Empty) 
					{
						continue;
					}
					
					// A ':' line that matches no prefix ends collection, so DC8 lines under
					// unrelated headers are ignored until a wanted header appears.
					if(Info_Line_String.EndsWith(":"))
					{
						if((Info_Line_String.StartsWith(this.ParsingFileNameStr) == true) || 
						   (Info_Line_String.StartsWith(this.ParsingMajorVerStr) == true) ||
						   (Info_Line_String.StartsWith(this.ParsingMinorVerStr) == true) ||
						   (Info_Line_String.StartsWith(this.ParsingReservedVerStr) == true) ||
						   (Info_Line_String.StartsWith(this.ParsingProjectNameStr) == true))
						{
							bValueParsing= true;
							valid_Line_String_List.Add(Info_Line_String);
							continue;
						}
						else
						{
							bValueParsing = false;
						}
					}
					
					// Non-DC8 lines inside a wanted section are skipped without ending the
					// section.
					if(bValueParsing == true)
					{
						if (Info_Line_String.StartsWith("DC8"))
						{
							valid_Line_String_List.Add(Info_Line_String);
						}
					}
				}
			    Infile.Close();
				aFile.Close();
			}			
			catch (Exception)
			{
				Console.WriteLine("檔案開啟/讀取錯誤 : " + pathFileString);
			}
			
			return valid_Line_String_List;
		}
		
		
		/// <summary>
		/// Reads the config into trimmed lines, skipping blank lines and those starting with #. A
		/// missing file gives an empty list, and a read error returns the lines read so far.
		/// </summary>
		private System.Collections.Generic.List<string> getValid_Lines_From_infoFile(string pathFileString)
		{
			System.Collections.Generic.List<string> valid_Line_String_List = new System.Collections.Generic.List<string>();
			if((File.Exists(pathFileString)) == false)
			{
				Console.WriteLine("檔案開啟錯誤 : " + pathFileString);
				return (new System.Collections.Generic.List<string>());
			}
			else
			{
				Console.WriteLine("檔案開啟: " + pathFileString);
			}
			
			try
			{
				FileStream aFile = new FileStream(pathFileString, FileMode.Open );
				StreamReader Infile = new StreamReader(aFile,System.Text.Encoding.Default);
				
				while((Infile.Peek() >= 0))
				{
					string Info_Line_String = Infile.ReadLine();

					// 整理東西
					Info_Line_String = HM_Utilitys.StringTrim_Replace_EnterAndTab_CombineMultiSpaceToOne(Info_Line_String);
					
					if (Info_Line_String.StartsWith("#") || Info_Line_String == string.Empty) 
					{
						continue;
					}
					
					valid_Line_String_List.Add(Info_Line_String);
				}
			    Infile.Close();
				aFile.Close();
			}			
			catch (Exception)
			{
				Console.WriteLine("檔案開啟/讀取錯誤 : " + pathFileString);
			}
			
			return valid_Line_String_List;
		}
				
		/// <summary>
		/// Matches each line by its key prefix and stores the trimmed text between the first and
		/// second '='. Keys absent from the config leave their fields null.
		/// </summary>
		private void ListConversion(System.Collections.Generic.List<string> valid_Line_String_List)
		{
			try
			{
				string[] String_Array;
				string StringBuf;
				foreach (string Info_Line_String in valid_Line_String_List)
				{
					StringBuf = Info_Line_String.Trim();
					if (StringBuf.StartsWith("SourceDataFileName"))
					{
						// A line that starts with a key but has no '=' throws here; the catch sits
						// outside the loop, so later lines are not applied.
						String_Array = StringBuf.Split('=');
						SourceDataFileName = String_Array[1].Trim();
					}
					else if (StringBuf.StartsWith("FileNameHeadString"))
					{
						String_Array = StringBuf.Split('=');
						FileNameHeadString = String_Array[1].Trim();
					}
					else if (StringBuf.StartsWith("ParsingFileNameStr"))
					{
						String_Array = StringBuf.Split('=');
						ParsingFileNameStr = String_Array[1].Trim();
					}
					else if (StringBuf.StartsWith("ParsingMajorVerStr"))
					{
						String_Array = StringBuf.Split('=');
						ParsingMajorVerStr = String_Array[1].Trim();
					}
					else if (StringBuf.StartsWith("ParsingMinorVerStr"))
					{
						String_Array = StringBuf.Split('=');
						ParsingMinorVerStr = String_Array[1].Trim();
					}
					else if (StringBuf.StartsWith("ParsingReservedVerStr"))
					{
						String_Array = StringBuf.Split('=');
						ParsingReservedVerStr = String_Array[1].Trim();
					}
					else if (StringBuf.StartsWith("SourceHexPRGName"))
					{
						String_Array = StringBuf.Split('=');
						SourceHexPRGName = String_Array[1].Trim();
					}
					else if (StringBuf.StartsWith("SourceHexEepromDirectory"))
					{
						String_Array = StringBuf.Split('=');
						SourceHexEepromDirectory = String_Array[1].Trim();
					}
					else if (StringBuf.StartsWith("SourceHexEepromHeadString"))
					{
						String_Array = StringBuf.Split('=');
						SourceHexEepromHeadString = String_Array[1].Trim();
					}
					else if (StringBuf.StartsWith("DestSaveHexDirectory"))
					{
						String_Array = StringBuf.Split('=');
						DestSaveHexDirectory = String_Array[1].Trim();
					}
					else if (StringBuf.StartsWith("ParsingProjectNameStr"))
					{
						String_Array = StringBuf.Split('=');
						ParsingProjectNameStr = String_Array[1].Trim();
					}
				}
			}			
			catch (Exception)
			{
				Console.WriteLine("Conversion 錯誤 : ");
			}
		}
	}
}
