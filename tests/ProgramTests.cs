/*
 * Tests the packaging program end to end: it must read the settings and the version source, then
 * move the built hex files into a new release folder with a version file. xUnit makes a new
 * instance for each test, so each test gets its own folder in dir, and Dispose removes it. LayOut
 * must run before Run, and ReleaseFolder only after a run that succeeded.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace DallaNex.Tests
{
	// Each test lays out a firmware folder, copies the built Program.exe in and runs it under mono,
	// as a user runs it after a firmware build.
	public class ProgramTests : IDisposable
	{
		/// <summary>
		/// The Parsing keys name the labels in the version source to read, and the paths use
		/// backslashes as a Windows user would write them.
		/// </summary>
		const string Settings =
			"# test settings\n" +
			"SourceDataFileName = FW_Version.asm\n" +
			"FileNameHeadString = ABC_\n" +
			"ParsingFileNameStr = FW_FILE_NAME\n" +
			"ParsingMajorVerStr = FW_MAJOR\n" +
			"ParsingMinorVerStr = FW_MINOR\n" +
			"ParsingReservedVerStr = FW_RESERVED\n" +
			"ParsingProjectNameStr = FW_PROJECT\n" +
			"SourceHexPRGName = Debug\\Exe\\main.hex\n" +
			"SourceHexEepromDirectory = Debug\\Exe\n" +
			"SourceHexEepromHeadString = ABC_\n" +
			"DestSaveHexDirectory = Release\n";

		/// <summary>
		/// The spacing after DC8 varies, and an unrelated label sits between the wanted ones. The
		/// project name is hex bytes split over two DC8 lines, which the tests expect to read as
		/// MYP.
		/// </summary>
		const string QuotedNameSource =
			"// firmware version\n" +
			"FW_FILE_NAME:\n\tDC8\t\"ABC_PRJ_V3.h\"\n" +
			"FW_MAJOR:\n\tDC8   1\n" +
			"FW_MINOR:\n    DC8 12\n" +
			"OTHER_DATA:\n\tDC8 99\n" +
			"FW_RESERVED:\n\tDC8 0\n" +
			"FW_PROJECT:\n\tDC8 4DH, 59H\n\tDC8 50H\n";

		/// <summary>
		/// A GUID name keeps parallel tests from sharing a folder.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), "fw_" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			// The delete is recursive, so it also removes the release folder the program created.
			Directory.Delete(dir, true);
		}

		void LayOut(string source, string eepromHexName)
		{
			Directory.CreateDirectory(Path.Combine(dir, "Debug", "Exe"));
			// Program.exe must be built into the test output folder.
			File.Copy(Path.Combine(AppContext.BaseDirectory, "Program.exe"), Path.Combine(dir, "Program.exe"));
			File.WriteAllText(Path.Combine(dir, "CyderioPasingFileCfg.ini"), Settings);
			File.WriteAllText(Path.Combine(dir, "FW_Version.asm"), source);
			// The marker contents let the tests check that each file reached the right place.
			File.WriteAllText(Path.Combine(dir, "Debug", "Exe", "main.hex"), ":PRG\n");
			File.WriteAllText(Path.Combine(dir, "Debug", "Exe", eepromHexName), ":EEP\n");
		}

		(int exitCode, string output) Run()
		{
			// The working directory is the laid-out folder, so the relative paths in the settings
			// resolve against it.
			ProcessStartInfo startInfo = new ProcessStartInfo("mono", "Program.exe")
			{
				WorkingDirectory = dir,
				RedirectStandardOutput = true,
				StandardOutputEncoding = Encoding.UTF8,
			};
			// MONO_IOMAP=all lets mono resolve the backslash paths and ignore case in them.
			startInfo.Environment["MONO_IOMAP"] = "all";
			// The program prints Chinese status text, so both the child's locale and the pipe
			// decoding use UTF-8.
			startInfo.Environment["LANG"] = "C.UTF-8";
			using (Process process = Process.Start(startInfo))
			{
				// Reading to the end before WaitForExit keeps a full output pipe from blocking the
				// child forever.
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				return (process.ExitCode, output);
			}
		}

		string ReleaseFolder(string project, string version)
		{
			string[] folders = Directory.GetDirectories(Path.Combine(dir, "Release"));
			Assert.Single(folders);
			// The suffix changes with each run, so only its shape of eight digits, underscore, six
			// digits is checked.
			Assert.Matches("^" + Regex.Escape(project + "_" + version) + "_\\d{8}_\\d{6}$", Path.GetFileName(folders[0]));
			return folders[0];
		}

		[Fact]
		public void PackagesRelease()
		{
			LayOut(QuotedNameSource, "_ABC_PRJ_V3.hex");

			(int exitCode, string output) = Run();

			Assert.Equal(0, exitCode);
			Assert.Contains("整合正常", output);
			string folder = ReleaseFolder("MYP", "V1.12.3.0");
			string info = File.ReadAllText(Path.Combine(folder, "FW_Info.txt"));
			Assert.Contains("[Project Name]\n        MYP\n", info);
			// Unlike the project line, the header lines after it end in a space, and the match is
			// exact.
			Assert.Contains("[FW Version] \n        V1.12.3.0\n", info);
			Assert.Contains("[Program File Name] \n        PRJ_V1.12.3.0.hex\n", info);
			Assert.Contains("[Data File Name] \n        _ABC_PRJ_V3.hex\n", info);
			Assert.Equal(":PRG\n", File.ReadAllText(Path.Combine(folder, "PRJ_V1.12.3.0.hex")));
			Assert.Equal(":EEP\n", File.ReadAllText(Path.Combine(folder, "_ABC_PRJ_V3.hex")));
			// The hex files are moved, not copied, so the build folder ends up empty.
			Assert.Empty(Directory.GetFiles(Path.Combine(dir, "Debug", "Exe")));
		}

		[Fact]
		public void HexFileNameAndQuotedProjectName()
		{
			// "ABC_DRV_V2_B.h" as hex bytes over two lines: the V part is taken out of the middle.
			LayOut(
				"FW_FILE_NAME:\n\tDC8 41H, 42H, 43H, 5FH, 44H, 52H, 56H,\n\tDC8 5fh, 56H, 32H, 5FH, 42H, 2EH, 68H\n" +
				"FW_MAJOR:\n\tDC8 1\nFW_MINOR:\n\tDC8 12\nFW_RESERVED:\n\tDC8 0\n" +
				"FW_PROJECT:\n\tDC8 \"Demo\"\n",
				"_ABC_DRV_V2_B.hex");

			(int exitCode, string output) = Run();

			Assert.Equal(0, exitCode);
			string folder = ReleaseFolder("Demo", "V1.12.2.0");
			// The V part is dropped from the name, and the part after it is kept.
			Assert.True(File.Exists(Path.Combine(folder, "DRV_B_V1.12.2.0.hex")));
			Assert.True(File.Exists(Path.Combine(folder, "_ABC_DRV_V2_B.hex")));
		}

		// A failed step: the file is edited (from → to) or, where from is null, deleted.
		[Theory]
		[InlineData("CyderioPasingFileCfg.ini", null, null, "檔案開啟錯誤")]
		[InlineData("CyderioPasingFileCfg.ini", "DestSaveHexDirectory = Release", "DestSaveHexDirectory =", "Parsing Config File Error")]
		[InlineData("FW_Version.asm", "DC8   1", "DC8 0CH", "Conversion Fail")]
		[InlineData("FW_Version.asm", "ABC_PRJ_V3.h", "ABC_PRJ.h", "Conversion Fail")]
		[InlineData("Debug/Exe/main.hex", null, null, "Could not find File_")]
		[InlineData("Debug/Exe/_ABC_PRJ_V3.hex", null, null, "Could not find File :")]
		[InlineData("CyderioPasingFileCfg.ini", "DestSaveHexDirectory = Release", "DestSaveHexDirectory = FW_Version.asm", "Move File ERROR")]
		public void FailedStepExitsWithError(string file, string from, string to, string message)
		{
			// Each case starts from the passing layout and breaks one thing, so the message shows
			// which step failed.
			LayOut(QuotedNameSource, "_ABC_PRJ_V3.hex");
			string path = Path.Combine(dir, file);
			if (from == null)
			{
				File.Delete(path);
			}
			else
			{
				// For example, the last case points the destination at an existing file, so the
				// move fails.
				File.WriteAllText(path, File.ReadAllText(path).Replace(from, to));
			}

			(int exitCode, string output) = Run();

			Assert.Equal(255, exitCode);
			Assert.Contains(message, output);
			Assert.Contains("整合錯誤", output);
		}
	}
}
