// One test a job, each run through the program as a user would run it.
using System.IO;
using System.Linq;
using Xunit;
using static Session;

/// <summary>
/// Each test starts a fresh Session, so files and state never carry over between tests. Of joins
/// command groups such as Load or EditRome in the order given before the single run.
/// </summary>
public class JobTests
{
	/// <summary>
	/// Two shows of Earth3 with no input between them must differ, so the globe turns on its own.
	/// Yomibtn goes from hidden to shown on a left press (down 0), while rtitle stays shown and
	/// SpText hidden. The second session shows that hovering Arawaru also brings Yomibtn up.
	/// </summary>
	[Fact]
	public void TitleTurnsTheGlobeUntilAClickShowsTheLoadButton()
	{
		string output = new Session().Run("show Earth3", "show Earth3", "show Yomibtn", "show rtitle", "show SpText", "down 0", "show Yomibtn");
		string[] globe = Lines(output, "show Earth3");
		Assert.NotEqual(globe[0], globe[1]);
		Assert.Equal(new[] { "False", "True" }, Active(output, "Yomibtn"));
		Assert.Contains("show rtitle: active=True", output);
		Assert.Contains("show SpText: active=False", output);
		Assert.Contains("show Yomibtn: active=True", new Session().Run("enter Arawaru", "show Yomibtn"));
	}

	[Fact]
	public void LoadReadsTheDataAndShowsTheNamesOfNow()
	{
		string output = Of(new[] { "enter Arawaru", "enter Yomibtn", "click Yomibtn", "show KsDropdown", "show NcDropdown", "tag Dekcp", "show SubText2", "show Earthcp1", "show Earthcp2", "show Main Camera" });
		Assert.Contains("StmText: データ読み込み\n", output);
		Assert.Contains("TopText: " + Now + "年\nNenText: " + Now + "\n", output);
		Assert.Contains("SpText: ・マウス左ボタン ドラッグ--> 地球儀 回転\\n", output);
		// After its 名前検索 heading, KsDropdown lists the names that have a position row. The
		// bracketed number is that row's start year, so 16世紀 reads 1550 and BC3世紀初 reads -290.
		Assert.Contains("options=[名前検索 | ムガル帝国 (1550) | New York (1624) | アレクサンドリア (-290) | ローマ (-753) | 関ヶ原 (1600)]", output);
		// NcDropdown marks with O each name that has a position row and with X the one without,
		// 東京.
		Assert.Contains("options=[名前選択 | O ローマ (-753) | O ムガル帝国 (1550) | O アレクサンドリア (-290) | O 関ヶ原 (1600) | O New York (1624) | X 東京 (1875)]", output);
		// At the current year only rows 1, 3 and 5 are in their span. Row 2 ends at 1875 and row 4
		// covers 1600 alone, which leaves Dkgt1, Dkgt3 and Dkgt5.
		Assert.Contains("tag Dekcp: Dkgt1, Dkgt3, Dkgt5\n", output);
		// アレクサンドリア's row has color 2, and template SubText2 holds its text while parked at x
		// -1000.
		Assert.Contains("show SubText2: active=True position=(-1000.00, 0.00, 0.00) angles=(0.00, 0.00, 0.00) text=\"アレクサンドリア\"", output);
		Assert.Contains("show Earthcp1: active=True position=(0.00, 0.00, 0.00)", output);
		Assert.DoesNotContain("show Earthcp2: active=True position=(0.00, 0.00, 0.00)", output);
		Assert.Contains("show Main Camera: active=True position=(0.00, 0.00, -220.00)", output);
	}

	[Fact]
	public void StepsMoveTheYearAndTheBars()
	{
		string output = Of(Load, new[] { "click Modoru1", "click Modoru1", "click Susumu1", "show Jidaiobi", "show CJidaiobi" });
		Assert.Equal(new[] { "NenText: " + Now, "NenText: " + (Now - 1), "NenText: " + (Now - 2), "NenText: " + (Now - 1) }, Lines(output, "NenText"));
		Assert.Contains("TopText: " + (Now - 2) + "年", output);
		Assert.Contains("show Jidaiobi: active=True " + BarAt(Now - 1), output);
		Assert.Contains("show CJidaiobi: active=False " + BarAt(Now - 1), output);
	}

	/// <summary>
	/// Maps holds bc -500..-1, ad 1..1499 and modern 1500..3000, so each back jump lands on the
	/// start of the map before it: from Now to 1500, then 1, then BC500. Seven clicks give six
	/// years because the fourth back jump has no earlier map and the third forward jump has no
	/// later one.
	/// </summary>
	[Fact]
	public void JumpsGoToTheNearestMapYear()
	{
		string output = Of(Load, new[] { "click Modoru500", "click Modoru500", "click Modoru500", "click Modoru500", "click Susumu500", "click Susumu500", "click Susumu500" });
		Assert.Equal(new[] { "NenText: " + Now, "NenText: 1500", "NenText: 1", "NenText: BC500", "NenText: 1", "NenText: 1500" }, Lines(output, "NenText"));
		// SpText names the map of the year reached, here bc and modern.
		Assert.Contains("SpText: bc\\n", output);
		Assert.Contains("SpText: modern\\n", output);
	}

	[Fact]
	public void BackToNowHidesItsButtonAndOffersTheLastYear()
	{
		string output = Of(Load, new[] { "click Modoru1", "show Mdrnenbtn", "click Susumumax", "show Susumumax", "show Mdrnenbtn" });
		Assert.Equal(new[] { "NenText: " + Now, "NenText: " + (Now - 1), "NenText: " + Now }, Lines(output, "NenText"));
		Assert.Contains("show Susumumax: active=False", output);
		Assert.Equal(new[] { "False", "True" }, Active(output, "Mdrnenbtn"));
	}

	[Fact]
	public void DraggingTheTimeBarSetsTheYearAndRedrawsOnRelease()
	{
		string output = Of(Load, new[] { "enter Jidaiobi", "mouse 400 20", "down 0", "drag Jidaiobi 500 20", "tag Dekcp", "up 0", "tag Dekcp", "show Jidaiobi" });
		Assert.Contains("TopText: " + (Now - 200) + "年\nNenText: " + (Now - 200) + "\n", output);
		Assert.Equal(new[] { "tag Dekcp: Dkgt1, Dkgt3, Dkgt5", "tag Dekcp: Dkgt1, Dkgt2, Dkgt3, Dkgt5" }, Lines(output, "tag Dekcp"));
		Assert.Contains(BarAt(Now - 200), output);
	}

	[Fact]
	public void ClickingANameShowsItsNotesAndSelectsIt()
	{
		string output = Of(LoadAndSearchRome, new[] { "down 1", "show Syuseibtn" }, PointAtRome, new[] { "enter Tshyoji", "show Syuseibtn", "down 1", "tag Bton" });
		Assert.Equal(2, Lines(output, "SpText: ローマ (BC753～ )\\n・七つの丘\\n").Length);
		Assert.EndsWith("clipboard: ローマ", Lines(output, "clipboard").Last());
		Assert.Equal(new[] { "False", "True" }, Active(output, "Syuseibtn"));
		Assert.EndsWith("SpText: \ntag Bton: \n", output);
	}

	[Fact]
	public void DraggingTheGlobeTurnsItAndHidesTheFarLabels()
	{
		string output = Of(Load, new[] { "enter Arawaru", "enter KsDropdown", "select KsDropdown 3", "show Earth3", "mouse 400 300", "down 0", "mouse 420 330", "up 0", "show Earth3", "show Dkgt1", "show Dkgt3" });
		string[] globe = Lines(output, "show Earth3");
		Assert.Contains("angles=(0.00, 180.00, 0.00)", globe[0]);
		Assert.Contains("angles=(0.37, 174.25, 0.22)", globe[1]);
		Assert.EndsWith("alpha=0", Lines(output, "show Dkgt1")[0]);
		Assert.EndsWith("alpha=1", Lines(output, "show Dkgt3")[0]);
	}

	[Fact]
	public void WheelButtonDragsTheGlobeWithoutLabelsUntilTheRedraw()
	{
		string output = Of(Load, new[] { "mouse 400 300", "down 2", "mouse 500 300", "up 2", "show Earth3", "tag Dekcp", "click Hyojiname", "show Earth3", "tag Dekcp" });
		string[] globe = Lines(output, "show Earth3");
		Assert.DoesNotContain("position=(0.00, 0.00, 0.00)", globe[0]);
		Assert.Contains("position=(0.00, 0.00, 0.00)", globe[1]);
		Assert.Equal(new[] { "tag Dekcp: ", "tag Dekcp: Dkgt1, Dkgt3, Dkgt5" }, Lines(output, "tag Dekcp"));
	}

	[Fact]
	public void ZoomButtonsAndTheCornerMoveTheCamera()
	{
		string output = Of(Load, new[] { "enter Arawaru", "click Kdbtn", "show Main Camera", "click Skbtn", "click Skbtn", "show Main Camera", "click Esyuku", "show Main Camera",
			"click Esyuku", "show Main Camera", "enter Etsmall", "frames 20", "show Main Camera", "exit Etsmall", "frames 20", "show Main Camera" });
		// The z value is the last word before the first closing bracket of each camera line.
		Assert.Equal(new[] { "-200.00", "-240.00", "-360.00", "-240.00", "-320.00", "-240.00" }, Lines(output, "show Main Camera").Select(l => l.Split(')')[0].Split(' ').Last()));
	}

	[Fact]
	public void SearchTurnsTheGlobeToTheNameOfItsYear()
	{
		string output = Of(LoadAndSearchRome, new[] { "show Earth3", "show Main Camera", "show KsDropdown", "tag Bton", "tag Dekcp", "show Jidaiobi" });
		Assert.Contains("SpText: ローマ (BC753～ )\\n・七つの丘\\n\nTopText: BC753年\nNenText: BC753\nclipboard: 1\n", output);
		Assert.Contains("show Earth3: active=True position=(0.00, 0.00, 0.00) angles=(10.00, 30.00, 0.00)", output);
		Assert.Contains("show Main Camera: active=True position=(0.00, 0.00, -160.00)", output);
		Assert.Contains(" value=0 options=[名前検索 |", output);
		Assert.Contains("tag Bton: \ntag Dekcp: Dkgt1\n", output);
		Assert.Contains(BarAt(-753), output);
	}

	[Fact]
	public void DeleteRemovesTheNameAndRewritesThePositions()
	{
		Session session = new Session();
		string output = session.Run(LoadAndSearchRome.Concat(PointAtRome).Concat(new[] { "enter Tshyoji", "enter Cancel2", "click Cancel2", "tag Dekcp", "show KsDropdown", "show NcDropdown" }).ToArray());
		Assert.Contains("StmText: (ローマ)を削除\nStmText: 削除しました。\nSpText: 削除しました。\\n\n", output);
		Assert.Contains("tag Dekcp: \n", output);
		Assert.Contains("options=[名前検索 | ムガル帝国 (1550) | New York (1624) | アレクサンドリア (-290) | 関ヶ原 (1600)]", output);
		Assert.Contains("options=[名前選択 | X ローマ (-753) | O ムガル帝国 (1550)", output);
		// The split puts the header at index 0 and ローマ's row at index 1, so skipping two leaves
		// rows 2 to 5, the text the delete must write.
		string[] rows = Positions.Split('\n');
		Assert.Equal(PositionHeader + string.Join("\n", rows.Skip(2)), File.ReadAllText(Path.Combine(session.Folder, "Maindata", "positiondata.csv")));
	}

	[Fact]
	public void EditPutsTheSelectedNameOnTheEditPanel()
	{
		string output = Of(EditRome, new[] { "show Paneln", "show Dekigoto7", "show MainText7", "show Janru", "show Hjsnen", "show Hjenen", "tag Dekcp" });
		Assert.Contains("StmText: (ローマ)を変更\n", output);
		Assert.Contains("SpText: <変更>\\n・名前の位置の変更は、地球を動かして決める。", output);
		Assert.Contains("show Paneln: active=True", output);
		Assert.Contains("show Dekigoto7: active=True position=(0.00, 0.00, -98.70)", output);
		Assert.Contains("text=\"ローマ\" fontSize=50 spacing=-25", output);
		Assert.Contains("show Janru: active=True position=(0.00, 0.00, 0.00) angles=(0.00, 0.00, 0.00) value=7", output);
		Assert.Contains("text=\"-753\"", Lines(output, "show Hjsnen")[0]);
		Assert.Contains("text=\"3000\"", Lines(output, "show Hjenen")[0]);
		Assert.Contains("tag Dekcp: \n", output);
	}

	[Fact]
	public void EditToolsChangeTheLabelTemplates()
	{
		string output = Of(EditRome, new[] { "click Fontsps", "click Fontsms", "click Fontsms", "click Habakk", "click Habass", "click Habass", "show MainText7", "click Defort", "show MainText7",
			"select Janru 3", "show Dekigoto7", "show MainText3", "type Inpfld 名", "show SubText15", "click Ifclk2", "show Dropdownsk", "enter Hjsnen", "enter Hjenen", "click DDkesu",
			"type TNminp ロ", "show NcDropdown", "click TNminp", "show TNminp" });
		Assert.Equal(new[] { "fontSize=45 spacing=-30", "fontSize=50 spacing=-25" }, Lines(output, "show MainText7").Select(l => l.Substring(l.IndexOf("fontSize"))));
		Assert.Contains("SpText: 文字列の幅を狭める。文字間スペース -5\\n", output);
		Assert.Contains("show Dekigoto7: active=True position=(-1000.00, 0.00, 0.00)", output);
		Assert.Contains("text=\"ローマ\"", Lines(output, "show MainText3")[0]);
		Assert.Contains("text=\"名\"", Lines(output, "show SubText15")[0]);
		Assert.EndsWith("options=[ ― | BC | 世紀 | 世紀初 | 世紀末 | 世紀前半 | 世紀後半 | 世紀半 | 万年前 | 億年前 | ころ | ? | now]", Lines(output, "show Dropdownsk")[0]);
		Assert.Contains("SpText: 表示する始年を半角で入力。紀元前はーを付ける。\\n\n", output);
		Assert.Contains("SpText: 表示する終年を半角で入力。", output);
		// The traveller hint has five \n separators, counted as the split parts minus one.
		Assert.Equal(5, Lines(output, "SpText: <タイムトラベラー用データの入力>")[0].Split(new[] { "\\n" }, 0).Length - 1);
		// Typing ロ leaves only ローマ in the list, and a click on TNminp empties the field.
		Assert.EndsWith("options=[名前選択 | O ローマ (-753)]", Lines(output, "show NcDropdown")[0]);
		Assert.EndsWith("text=\"\"", Lines(output, "show TNminp")[0]);
		// With ローマ's row the only one, the filter still lists every matching name.
		string few = new Session(positions: PositionHeader + Positions.Split('\n')[1] + "\n").Run(EditRome.Select(c => c.Replace("KsDropdown 4", "KsDropdown 1"))
			.Concat(new[] { "type TNminp X", "show NcDropdown" }).ToArray());
		// With a single position row, ローマ is KsDropdown index 1 instead of 4. The filter X matches
		// the X mark, so every name without a position row is listed.
		Assert.EndsWith("options=[名前選択 | X New York (1624) | X アレクサンドリア (-290) | X ムガル帝国 (1550) | X 東京 (1875) | X 関ヶ原 (1600)]", Lines(few, "show NcDropdown")[0]);
	}

	[Fact]
	public void CancelEndsTheEditAndRedrawsTheYear()
	{
		string output = Of(EditRome, new[] { "click Susumu1", "enter Csnselbtn", "click Csnselbtn", "show Paneln", "show Dekigoto7", "tag Dekcp", "click Susumu1" });
		Assert.Contains("SpText: 変更をキャンセルする。\\n\n", output);
		Assert.Contains("TopText: BC753年\n", output);
		Assert.Contains("show Paneln: active=False", output);
		Assert.Contains("show Dekigoto7: active=True position=(-1000.00, 0.00, 0.00)", output);
		Assert.Contains("tag Dekcp: Dkgt1\n", output);
		Assert.Equal(new[] { "NenText: " + Now, "NenText: BC753", "NenText: BC752" }, Lines(output, "NenText"));
	}

	[Fact]
	public void TypedYearIsShownOnTheRedraw()
	{
		string output = Of(EditRome, new[] { "type InputFieldnen 1600", "tag Dekcp", "click Hyojiname", "tag Dekcp" });
		Assert.Equal(new[] { "tag Dekcp: ", "tag Dekcp: Dkgt1, Dkgt2, Dkgt3, Dkgt4" }, Lines(output, "tag Dekcp"));
	}

	[Fact]
	public void HoverAreasShowAndHideTheButtons()
	{
		string output = Of(Load, new[] { "enter Arawaru", "tag Bton", "show TopText", "enter Allkesu", "tag Bton", "show TopText", "enter Tshyoji", "tag Bton" });
		Assert.Equal(new[] { "tag Bton: Ksmoji, WtDropdown, Kdbtn, Skbtn, KsDropdown", "tag Bton: ", "tag Bton: Inpbtn" }, Lines(output, "tag Bton"));
		Assert.Equal(new[] { "False", "True" }, Active(output, "TopText"));
	}
}
