// The rules, branches and error paths that the jobs rest on, each run through the program.
using System.IO;
using System.Linq;
using Xunit;
using static Session;

/// <summary>
/// The tests share Session's data. Those that need other data pass their own CSV text, or null for
/// a missing file.
/// </summary>
public class RuleTests
{
	/// <summary>
	/// Repeat returns the same command the given number of times, so a button can be pressed past
	/// its limit.
	/// </summary>
	private static string[] Repeat(string command, int times)
	{
		return Enumerable.Repeat(command, times).ToArray();
	}

	[Fact]
	public void EachMissingOrShortFileStopsTheLoadWithItsMessage()
	{
		Assert.Contains("StmText: 名前データ読み込エラー!! ", new Session(names: null).Run(Load));
		string shortRow = new Session(positions: PositionHeader + "1,0,0,0\n").Run(Load);
		Assert.Contains("StmText: 位置データ読み込エラー!!\\n\nSpText: 位置データ読み込エラー!!\\n\n", shortRow);
		string noMaps = new Session(maps: null).Run(Load.Concat(new[] { "show SpText" }).ToArray());
		Assert.Contains("StmText: 地図読み込エラー!!\\n\n", noMaps);
		Assert.Contains("show SpText: active=True", noMaps);
	}

	[Fact]
	public void StepsSkipYearZeroAndStopAtNow()
	{
		string output = Of(Load, new[] { "click Susumu1", "show Jidaiobi", "click Modoru500", "click Modoru500", "click Modoru1", "click Susumu1" });
		Assert.Contains(BarAt(Now), output);
		Assert.Equal(new[] { "NenText: " + Now, "NenText: 1500", "NenText: 1", "NenText: BC1", "NenText: 1" }, Lines(output, "NenText"));
	}

	[Fact]
	public void TimeBarMovesWhereItIsReleasedAndSwapsOnARightClick()
	{
		string output = Of(Load, new[] { "enter Jidaiobi", "mouse 300 20", "down 0", "up 0", "show Jidaiobi", "down 1",
			"enter CJidaiobi", "down 0", "drag CJidaiobi 400 20", "up 0", "down 1", "show Jidaiobi" });
		Assert.Equal(new[] { "buttonText: 日本", "buttonText: 中国" }, Lines(output, "buttonText"));
		Assert.Equal(new[] { "NenText: " + Now, "NenText: " + (Now - 200), "NenText: " + (Now - 400) }, Lines(output, "NenText"));
		Assert.Equal(new[] { "show Jidaiobi: active=True " + BarAt(Now - 200), "show Jidaiobi: active=True " + BarAt(Now - 400) },
			Lines(output, "show Jidaiobi").Select(l => l.Substring(0, l.IndexOf(" angles"))));
	}

	[Fact]
	public void GlobeDoesNotTurnWhileThePointerIsOnATimeBar()
	{
		string output = Of(LoadAndSearchRome, new[] { "enter Jidaiobi", "mouse 400 300", "down 0", "mouse 450 330", "up 0", "show Earth3" });
		Assert.Contains("show Earth3: active=True position=(0.00, 0.00, 0.00) angles=(10.00, 30.00, 0.00)", output);
	}

	[Fact]
	public void ALabelOnTheFarSideIsNotTaken()
	{
		string names = Header + "1,ローマ,BC753,now,1,-,-,-,-,-,-,-,-,-\n2,ABCDEFGHIJKLMNOPQRSTUVWXYZABCDEFGHIJ,BC753,now,1,-,-,-,-,-,-,-,-,-\n";
		string positions = PositionHeader + "1,0,0,0,0,-90,50,-25,-753,3000\n2,1,0,180,0,-90,150,0,-753,3000\n";
		// Zoomed out, the far label's long box reaches past the globe at pixel 105; ローマ's near one lies at 409.
		string output = new Session(names, positions).Run(Load.Concat(new[] { "enter Arawaru", "select KsDropdown 2", "click Esyuku", "mouse 105 300", "down 0", "up 0", "mouse 409 300", "down 0" }).ToArray());
		Assert.Equal(new[] { "clipboard: 1", "clipboard: ローマ" }, Lines(output, "clipboard"));
	}

	[Fact]
	public void ZoomStopsAtItsLimits()
	{
		string output = Of(Load, new[] { "enter Arawaru" }, Repeat("click Kdbtn", 5), new[] { "show Main Camera", "enter Etsmall", "frames 20", "exit Etsmall", "frames 20", "show Main Camera" },
			Repeat("click Skbtn", 12), new[] { "show Main Camera" });
		Assert.Equal(new[] { "-140.00", "-180.00", "-360.00" }, Lines(output, "show Main Camera").Select(l => l.Split(')')[0].Split(' ').Last()));
	}

	[Fact]
	public void SearchIgnoresItsHeadingAndReportsAnUnknownName()
	{
		string output = Of(Load, new[] { "enter Arawaru", "enter KsDropdown", "select KsDropdown 0", "tag Bton", "select KsDropdown 2", "tag Bton" });
		Assert.Equal(new[] { "tag Bton: Ksmoji, WtDropdown, Kdbtn, Skbtn, KsDropdown", "tag Bton: " }, Lines(output, "tag Bton"));
		Assert.Contains("SpText:  名前データベースにNew York (1624)のデータなし\\n", output);
		Assert.Single(Lines(output, "NenText"));
	}

	[Fact]
	public void ANameEndingWithADashShowsOneYear()
	{
		string output = Of(Load, new[] { "enter Arawaru", "enter KsDropdown", "select KsDropdown 5", "down 1" }, PointAtRome);
		Assert.Contains("SpText: 関ヶ原 (1600)\\n\n", output);
	}

	[Fact]
	public void EditAndDeleteAskForASelectionFirst()
	{
		Session session = new Session();
		string output = session.Run(LoadAndSearchRome.Concat(PointAtRome).Concat(new[] { "enter Tshyoji", "click Susumu1", "enter Cancel2", "click Cancel2", "enter Syuseibtn", "click Syuseibtn", "show Paneln" }).ToArray());
		Assert.Contains("StmText: まず削除する名前をクリック\nStmText: まず変更する名前をクリック\n", output);
		Assert.Contains("show Paneln: active=False", output);
		Assert.Equal(Positions, File.ReadAllText(Path.Combine(session.Folder, "Maindata", "positiondata.csv")));
	}

	[Fact]
	public void SizeAndSpacingStopAtTheirLimits()
	{
		string output = Of(EditRome, Repeat("click Fontsps", 21), new[] { "show MainText7" }, Repeat("click Fontsms", 27), Repeat("click Habass", 10), new[] { "show MainText7" });
		Assert.Equal(new[] { "fontSize=150 spacing=-25", "fontSize=20 spacing=-70" }, Lines(output, "show MainText7").Select(l => l.Substring(l.IndexOf("fontSize"))));
		Assert.EndsWith("SpText: 文字列の幅を狭める。文字間スペース -45\\n", Lines(output, "SpText").Last());
	}

	[Fact]
	public void TypedYearMustBeANumberOfAtMostSevenCharactersAndTheHintShowsTwice()
	{
		string[] hover = { "enter InputFieldnen", "type InputFieldnen abc", "type InputFieldnen 1600" };
		string output = Of(EditRome, new[] { "type InputFieldnen 1600", "click Hyojiname" }, hover, hover, hover, new[] { "type InputFieldnen 12345678" });
		Assert.Equal(2, Lines(output, "StmText: クリックして年数を変更。").Length);
		Assert.Equal(3, Lines(output, "StmText: 半角数字で入力。").Length);
		Assert.EndsWith("StmText: 年は 7文字まで。", Lines(output, "StmText").Last());
	}
}
