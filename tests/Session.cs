// Runs the program as a user would: Example.exe under mono, in a fresh folder holding the test's own Maindata.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

internal sealed class Session
{
	public const string Header = "番号,名前,始年,終年,分類,備考1,備考2,備考3,備考4,備考5,備考6,備考7,備考8,備考9\n";
	public const string Names = Header
		+ "1,ローマ,BC753,now,1,七つの丘,-,-,-,-,-,-,-,-\n"
		+ "2,ムガル帝国,16世紀,19世紀後半,0,-,-,-,-,-,-,-,-,-\n"
		+ "3,アレクサンドリア,BC3世紀初,now,1,-,-,-,-,-,-,-,-,-\n"
		+ "4,関ヶ原,1600,-,2,-,-,-,-,-,-,-,-,-\n"
		+ "5,New York,1624,now,1,-,-,-,-,-,-,-,-,-\n"
		+ "6,東京,19世紀後半,now,1,-,-,-,-,-,-,-,-,-\n";
	public const string PositionHeader = "番号,色,X座標,Y座標,Z座標,角度,サイズ,幅,始年,終年\n";
	public const string Positions = PositionHeader
		+ "1,7,10,30,0,-90,50,-25,-753,3000\n"
		+ "2,1,0,90,0,-90,50,-25,1550,1875\n"
		+ "3,2,0,180,0,45,50,-25,-290,3000\n"
		+ "4,3,0,270,0,-90,50,-25,1600,1600\n"
		+ "5,4,0,90,0,-90,50,-25,1624,3000\n";
	public const string Maps = "地図名,始年,終年\nbc,-500,-1\nad,1,1499\nmodern,1500,3000\n";

	/// <summary>Loads the data and puts ローマ's label in front of the camera by searching it.</summary>
	public static readonly string[] LoadAndSearchRome = { "enter Arawaru", "click Yomibtn", "enter Arawaru", "enter KsDropdown", "select KsDropdown 4" };

	public static readonly string[] Load = { "enter Arawaru", "click Yomibtn" };

	/// <summary>A click on the pixel over ローマ's label once it is searched.</summary>
	public static readonly string[] PointAtRome = { "mouse 441 300", "down 0", "up 0" };

	public static readonly string[] EditRome = LoadAndSearchRome.Concat(PointAtRome).Concat(new[] { "enter Tshyoji", "enter Syuseibtn", "click Syuseibtn" }).ToArray();

	public static readonly long Now = DateTime.Now.Year;

	public readonly string Folder;

	public Session(string names = Names, string positions = Positions, string maps = Maps)
	{
		Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		string data = Directory.CreateDirectory(Path.Combine(Folder, "Maindata")).FullName;
		if (names != null) { File.WriteAllText(Path.Combine(data, "namedata.csv"), names); }
		if (positions != null) { File.WriteAllText(Path.Combine(data, "positiondata.csv"), positions); }
		if (maps != null) { File.WriteAllText(Path.Combine(data, "gazodata.csv"), maps); }
	}

	public static string Of(params string[][] commands)
	{
		return new Session().Run(commands.SelectMany(c => c).ToArray());
	}

	public string Run(params string[] commands)
	{
		ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Example.exe") + "\"")
		{
			WorkingDirectory = Folder,
			UseShellExecute = false,
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			StandardOutputEncoding = Encoding.UTF8,
		};
		using (Process process = Process.Start(start))
		{
			byte[] input = new UTF8Encoding(false).GetBytes(string.Join("\n", commands) + "\n");
			process.StandardInput.BaseStream.Write(input, 0, input.Length);
			process.StandardInput.Close();
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			return output.Replace("\r\n", "\n");
		}
	}

	/// <summary>The lines that start so, in order.</summary>
	public static string[] Lines(string output, string start)
	{
		return output.Split('\n').Where(l => l.StartsWith(start, StringComparison.Ordinal)).ToArray();
	}

	/// <summary>The active flags that the show commands printed for the object, in order.</summary>
	public static string[] Active(string output, string name)
	{
		return Lines(output, "show " + name + ": active=").Select(l => l.Split('=')[1].Split(' ')[0]).ToArray();
	}

	/// <summary>How the time bar's position reads for a year.</summary>
	public static string BarAt(long year)
	{
		return string.Format(CultureInfo.InvariantCulture, "position=({0:F2}, -288.00, 0.00)", -year / 2f - 300f);
	}
}
