/*
 * Loads the atlas data when ClickTest runs. It reads namedata.csv, positiondata.csv and
 * gazodata.csv from Startmen.mainpass/Maindata into Startmen's shared arrays, turns start and end
 * year text into numbers, and orders the map images by year. LoadImagesAsync then clones the
 * "Earthcp" template once per image, loads the PNG textures in awaited batches of 50, fills the
 * two name dropdowns and re-enables input. Startmen.gt blocks a second load while one runs, and
 * Startmen.mvok (from ClickTest) and Startmen.st (during image loading) stay 0, so the drag and
 * rotate scripts ignore the mouse.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class Read : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Text StmText;
    public Text SpText;
    public Text NenText;
    public Text TopText;
    public Dropdown KsDropdown; //クイック選択ドロップダウンリスト
    public Dropdown NcDropdown; //クイック選択ドロップダウンリスト
    public static int ysu = 0;
    /// <summary>
    /// Display label per position row, indexed 1..bng; unused slots hold "?".
    /// </summary>
    public static string[] srname = new string[1001];
    /// <summary>
    /// Sort buffer for srname; "?" marks empty slots, which are skipped when the dropdown is
    /// filled.
    /// </summary>
    static string[] narabe = new string[1000];
    /// <summary>
    /// Marks image rows already placed in Startmen.etb while ordering them by year.
    /// </summary>
    static int[] msd = new int[1001];
    /// <summary>
    /// Needs Startmen.etsu, mflnm and etb already filled by ClickTest, which starts this without
    /// awaiting it.
    /// </summary>
    private async void LoadImagesAsync()
    {
        Startmen.st = 0; //ボタン押させない為0に
        // ato counts the batches still to load, for the status text: with etsu = 120 it starts at
        // 3 and falls to 0 after batches of 50, 50 and 20.
        int ato = 1 + Startmen.etsu / 50;
        StmText.text = "データ読込中・・・" + ato.ToString();
        try
        {
            // テンプレートオブジェクトを取得
            GameObject sampleObject = GameObject.Find("Earthcp");
            // テンプレートから複製を作成し、親オブジェクトとして targetet を指定
            for (int i = 1; i <= Startmen.etsu; i++)
            {
                GameObject instance = Instantiate(sampleObject);
                instance.transform.Translate(2.0f, 0, 0);  // ここでx=2に
                instance.transform.SetParent(Startmen.targetet.transform, false);
                instance.name = "Earthcp" + i.ToString();
                // The Etcp tag lets the next ClickTest find and remove these clones.
                instance.tag = "Etcp";
                instance.transform.localPosition = new Vector3(2000.0f, 2000.0f, 0.0f);
            }
            int batchSize = 50;  // バッチ処理数を50に調整
            List<System.Threading.Tasks.Task<Texture2D>> loadTasks = new List<System.Threading.Tasks.Task<Texture2D>>();
            // Clone index to object, filled by name lookup; an index whose clone isn't found is
            // skipped when textures are assigned.
            Dictionary<int, GameObject> earthObjects = new Dictionary<int, GameObject>();
            for (int i = 1; i <= Startmen.etsu; i++)
            {
                GameObject sampleObject2 = GameObject.Find("Earthcp" + i.ToString());
                if (sampleObject2 != null)
                {
                    earthObjects[i] = sampleObject2;
                }
            }
            for (int j = 1; j <= Startmen.etsu; j++)
            {
                string filePath = Startmen.mainpass + "/Maindata/" + Startmen.mflnm[Startmen.etb[j]] + ".png";
                loadTasks.Add(LoadTextureAsync(filePath));
                // A batch is awaited once 50 tasks are pending or the last image has been queued.
                if (loadTasks.Count >= batchSize || j == Startmen.etsu)
                {
                    try
                    {
                        // If any file in the batch fails, WhenAll throws, the empty catch skips
                        // the whole batch, those clones are left as cloned, and loading goes on
                        // with the next batch.
                        Texture2D[] loadedTextures = await Task.WhenAll(loadTasks);
                        for (int k = 0; k < loadedTextures.Length; k++)
                        {
                            // Maps a texture back to its clone: after j = 100 with 50 pending
                            // tasks, k = 0 gives clone 51 and k = 49 gives clone 100, so clone i
                            // shows image etb[i].
                            int earthIndex = j - loadTasks.Count + 1 + k;
                            if (earthObjects.TryGetValue(earthIndex, out GameObject earthObject))
                            {
                                earthObject.GetComponent<Renderer>().material.mainTexture = loadedTextures[k];
                            }
                        }
                    }
                    catch
                    {
                    }
                    loadTasks.Clear();
                    ato--;
                    StmText.text = "データ読込中・・・" + ato.ToString();
                    if (j == Startmen.etsu)
                    {
                        // The short delays hand control back between batches so the status text
                        // can update.
                        await Task.Delay(5);  // 短い遅延で負荷を分散
                    }
                    else
                    {
                        await Task.Delay(1);  // 短い遅延で負荷を分散
                    }
                }
            }
            Startmen.st = 1;
            for (int i = 0; i <= 1000; i++)
            {
                Read.srname[i] = "?";
                Startmen.bybk[i] = 0;
                Startmen.napr[i] = 0;
            }
            // Matches each position row to the name row with the same column-0 id; bybk keeps that
            // name row, and the label is "km" + name column 4 + name + " (" + position column 8 +
            // ")", so sorting groups labels by the column-4 value first.
            for (int i = 1; i <= Startmen.bng; i++)
            {
                for (int j = 1; j <= Startmen.nmdtsu; j++)
                {
                    if (Startmen.dbdata[0, i] == Startmen.nmdata[0, j])
                    {
                        Startmen.bybk[i] = j;
                        srname[i] = "km" + Startmen.nmdata[4, j] + Startmen.nmdata[1, j] + " (" + Startmen.dbdata[8, i] + ")";
                        break;
                    }
                }
            }
            for (int i = 0; i < 1000; i++)
            {
                narabe[i] = "?";
            }
            for (int i = 1; i <= Startmen.bng; i++)
            {
                narabe[i] = Read.srname[i];
            }
            System.Array.Sort<string>(narabe);
            KsDropdown.ClearOptions();
            // Item 0 is the "名前検索" prompt, so setting value to 0 shows the prompt without choosing
            // a name.
            KsDropdown.options.Add(new Dropdown.OptionData() { text = "名前検索" });
            for (int i = 0; i < 1000; i++)
            {
                if (narabe[i] != "?")
                {
                    // Strips the km0..km4 prefixes, which were kept only to order the list.
                    string shown = narabe[i].Replace("km0", "").Replace("km1", "").Replace("km2", "").Replace("km3", "").Replace("km4", "");
                    KsDropdown.options.Add(new Dropdown.OptionData() { text = shown });
                }
            }
            KsDropdown.RefreshShownValue();
            KsDropdown.value = 0;
            string[] namearr = new string[1001];
            for (int i = 0; i <= 1000; i++)
            {
                namearr[i] = "?";
            }
            for (int i = 1; i <= Startmen.nmdtsu; i++)
            {
                // Every name row starts as "X name (start year)" and becomes "O" when any position
                // row shares its id, so the list marks names that have position data.
                namearr[i] = "X " + Startmen.nmdata[1, i] + " (" + Startmen.hjmnen[i] + ")";
                for (int j = 1; j <= Startmen.bng; j++)
                {
                    if (Startmen.dbdata[0, j] == Startmen.nmdata[0, i])
                    {
                        namearr[i] = "O " + Startmen.nmdata[1, i] + " (" + Startmen.hjmnen[i] + ")";
                        break;
                    }
                }
            }
            NcDropdown.ClearOptions();
            NcDropdown.options.Add(new Dropdown.OptionData() { text = "名前選択" });
            for (int i = 0; i < 1000; i++)
            {
                if (namearr[i] != "?")
                {
                    NcDropdown.options.Add(new Dropdown.OptionData() { text = namearr[i] });
                }
            }
            NcDropdown.RefreshShownValue();
            NcDropdown.value = 0;
            Startmen.scnen = System.DateTime.Now.Year;
            NenText.text = Startmen.scnen.ToString();
            TopText.text = NenText.text + "年";
            Vector3 pos = Startmen.targetjob.transform.localPosition;
            // Slides the era bar so its x follows the year: for 2024, −2024 × 0.5 − 300 = −1312.
            pos.x = -1L * Startmen.scnen * 0.5f - 300f;
            Startmen.targetjob.transform.localPosition = pos;
            Startmen.targetcjob.transform.localPosition = pos;
            Startmen.nbr = 0;
            Startmen.Hyojinm();
            Startmen.bkupnen = 9999;
            Startmen.targetstp.gameObject.SetActive(true);
            Startmen.targetnnb.gameObject.SetActive(true);
            Startmen.targetjob.gameObject.SetActive(true);
            Startmen.targetcjob.gameObject.SetActive(false);
            Startmen.targettpt.gameObject.SetActive(true);
            Startmen.targetym.gameObject.SetActive(false);
            Startmen.targetkdd.gameObject.SetActive(false);
            // Loading is done: dragging and rotating are allowed again, and gt = 0 lets ClickTest
            // run again.
            Startmen.mvok = 1;
            Startmen.gt = 0;
            Startmen.nbr = 0;
            Startmen.inpon = 0;
            Startmen.targetc.transform.position = new Vector3(0.0f, 0.0f, -220.0f);
            Vector3 targetRotation = new Vector3(-19.532f, -23.128f, 8.127f);
            // ClickTest set the globe's angles close to zero beforehand, so this fixed world-space
            // turn gives about the same starting orientation on each load.
            Startmen.targetet.Rotate(targetRotation, Space.World);
            SpText.text = "・マウス左ボタン ドラッグ--> 地球儀 回転\r\n";
            SpText.text += "・マウスホイール回す--> 地球儀 拡大縮小\r\n";
            SpText.text += "・マウスホイール クリック--> 国名/都市名 消す\r\n";
            SpText.text += "\r\n";
            SpText.text += "・国名/都市名 クリック--> 説明 表示\r\n";
            SpText.text += "・マウス右ボタン クリック--> 説明 消す \r\n";
            SpText.text += "\r\n";
            SpText.text += "・▼時代バー▼ ドラッグ--> 年号変える";
            StmText.text = "";
        }
        catch
        {
            // Reached by any exception in cloning, texture setup or UI filling; shows the map-data
            // error and the start panel.
            StmText.text = "地図データ読み込エラー!!\r\n";
            SpText.text = "地図データ読み込エラー!!\r\n";
            Startmen.targetstp.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Reads the bytes on a worker thread; after the await Unity resumes on the main thread, where
    /// the Texture2D is created, and LoadImage resizes the 1×1 texture to the PNG's size. A missing
    /// or unreadable file makes the task fault.
    /// </summary>
    private async Task<Texture2D> LoadTextureAsync(string filePath)
    {
        // ファイルデータを非同期で読み込む
        byte[] fileData = await Task.Run(() => File.ReadAllBytes(filePath));
        Texture2D texture = new Texture2D(1, 1);
        await Task.Yield();  // ロード処理をここで一旦停止して他の処理に戻し、パフォーマンスを向上
        ImageConversion.LoadImage(texture, fileData);
        return texture;
    }


    public void OnPointerEnter(PointerEventData eventData)
    {
        // While a load runs (gt = 1) hovering does nothing; otherwise it moves the status panel
        // and shows the load prompt.
        if (Startmen.gt == 1) { return; }
        Startmen.targetstm.transform.localPosition = new Vector3(-220.0f, 230.0f, 0.0f);
        StmText.text = "データ読み込み";
        Startmen.targetstp.gameObject.SetActive(true);
    }
    public void OnPointerExit(PointerEventData eventData)
    {
    }

    /// <summary>
    /// Loads the three CSV files in order; each one's failure shows its own error and returns, and
    /// on success it orders the images and starts LoadImagesAsync.
    /// </summary>
    public void ClickTest()
    {
        if (Startmen.gt == 1) { return; }
        Startmen.mvok = 0;
        // gt = 1 blocks re-entry here and in OnPointerEnter; mvok = 0 stops the drag and rotate
        // scripts while the data changes.
        Startmen.gt = 1;
        Mawaru.dwn = 0;
        Startmen.targetstm.transform.localPosition = new Vector3(50.0f, -10.0f, 0.0f);
        StmText.text = "データ読込中・・・7";
        Startmen.targetstm.gameObject.SetActive(true);
        string file = Startmen.mainpass + "/Maindata/namedata.csv";
        int xr=0;
        try
        {
            using StreamReader sr = new StreamReader(file);
            string line = sr.ReadToEnd();
            StringSplitOptions op1 = StringSplitOptions.RemoveEmptyEntries;
            // Splitting on CR and LF with empties removed keeps blank lines from becoming rows.
            string[] nwk = line.Split(new char[] { '\r', '\n' }, op1);
            char[] cm1 = { ',' };
            xr = nwk.Length;
            // Counting from −1 puts the first line in row 0, and later loops run from 1, so row 0
            // is never used as a name; a row with fewer than 14 fields throws, and the catch
            // reports the row index reached.
            Startmen.nmdtsu = -1;
            for (int i = 0; i < xr; i++)
            {
                Startmen.nmdtsu++;
                string[] vs = nwk[i].Split(cm1);
                for (int j = 0; j <= 13; j++)
                {
                    Startmen.nmdata[j, Startmen.nmdtsu] = vs[j];
                }
            }
            sr.Close();
        }
        catch
        {
            StmText.text = "名前データ読み込エラー!! " + Startmen.nmdtsu + "\r\n";
            SpText.text = "名前データ読み込エラー!! " + Startmen.nmdtsu + "\r\n";
            Startmen.targetstp.gameObject.SetActive(true);
            Startmen.gt = 0;
            Startmen.bng = 0;
            return;
        }
        for (int i = 1; i <= Startmen.nmdtsu; i++)
        {
            // 9999 stays when the year text can't be read.
            Startmen.hjmnen[i] = 9999;
            Startmen.endnen[i] = 9999;
            string kyn = Startmen.nmdata[2, i];
            string syn = Startmen.nmdata[3, i];
            string knn = kyn.Replace(",", "");
            // Removes question marks, ごろ/ころ and commas, and turns BC into a minus sign, so
            // "BC500ごろ" parses as −500.
            string knn2 = knn.Replace("？", "").Replace("?", "").Replace("ごろ", "").Replace("ころ", "").Replace("BC", "-");
            string knn3 = knn2.Replace("世紀", "").Replace("初", "").Replace("末", "").Replace("前", "").Replace("後", "").Replace("半", "");
            if (long.TryParse(knn2, out long result) ) //アラビア数字のみ true
            {
                Startmen.hjmnen[i] = long.Parse(knn2);
            }
            else if (knn.Contains("世紀") && long.TryParse(knn3, out long chk)) //漢数字は世紀のみ true
            {
                // Century text: the number is read after removing 世紀 and 初/末/前/後/半, and the year
                // is a point inside that century set by the qualifier (50 by default, 10/90 for
                // 初/末, 25/75 for 前半/後半). "12世紀前半" gives (12 − 1) × 100 + 25 = 1125; "BC3世紀末" gives
                // chk = −3 and (−3 + 1) × 100 − 10 = −210.
                long cys = 50; long cys2 = 50;
                if (knn.Contains("初")) { cys = 10; cys2 = 90; }
                if (knn.Contains("末")) { cys = 90; cys2 = 10; }
                if (knn.Contains("前半")) { cys = 25; cys2 = 75; }
                if (knn.Contains("後半")) { cys = 75; cys2 = 25; }
                long ckl;
                if (knn.Contains("BC"))
                {
                    ckl=(chk+1)*100 - cys2;
                }
                else
                {
                    ckl=(chk-1)*100 + cys;
                }
                Startmen.hjmnen[i] = ckl;
            }
            string syn2 = syn.Replace(",", "");
            string syn3 = syn2.Replace("？", "").Replace("?", "").Replace("ごろ", "").Replace("ころ", "").Replace("BC", "-");
            string syn4 = syn3.Replace("世紀","").Replace("初", "").Replace("末", "").Replace("前", "").Replace("後", "").Replace("半", "").Replace("now","");
            long result2 = 0;
            // The end year uses the same rules, and only when it isn't a plain number do the extra
            // cases apply: exactly "now" gives 3000, exactly "-" copies the start year, and an end
            // before the start is raised to the start.
            if (long.TryParse(syn3, out result2)) //アラビア数字のみ true
            {
                Startmen.endnen[i] = long.Parse(syn3);
            }
            else
            {
                if (syn2.Contains("世紀") && long.TryParse(syn4, out long chk))
                {
                    long cys = 50; long cys2 = 50;
                    if (syn2.Contains("初")) { cys = 10; cys2 = 90; }
                    if (syn2.Contains("末")) { cys = 90; cys2 = 10; }
                    if (syn2.Contains("前半")) { cys = 25; cys2 = 75; }
                    if (syn2.Contains("後半")) { cys = 75; cys2 = 25; }
                    long ckl;
                    if (syn2.Contains("BC"))
                    {
                        ckl = (chk + 1) * 100 - cys2;
                    }
                    else
                    {
                        ckl = (chk - 1) * 100 + cys;
                    }
                    Startmen.endnen[i] = ckl;
                }
                if (syn2 == "now")
                {
                    Startmen.endnen[i] = 3000;
                }
                if (syn2 == "-")
                {
                    Startmen.endnen[i] = Startmen.hjmnen[i];
                }
                if (Startmen.endnen[i] < Startmen.hjmnen[i])
                {
                    Startmen.endnen[i] = Startmen.hjmnen[i];
                }
            }
        }
        Startmen.svName = Startmen.mainpass + "/Maindata/positiondata.csv";
        Startmen.targetstm.gameObject.SetActive(true);
        Startmen.targetttl.gameObject.SetActive(false);
        Startmen.targetet.transform.position = new Vector3(0.0f, 0.0f, 0.0f);
        // Sets the globe's angles close to zero before LoadImagesAsync applies its fixed turn.
        Startmen.targetet.transform.localEulerAngles = Vector3.up * Time.deltaTime;
        Startmen.btnc = 0;

        SpText.text = "・マウス左ボタン ドラッグ--> 地球儀 回転\r\n";
        SpText.text += "・マウスホイール回す--> 地球儀 拡大縮小";

        try
        {
            using StreamReader sr = new StreamReader(Startmen.svName);
            string line = sr.ReadToEnd();
            StringSplitOptions op1 = StringSplitOptions.RemoveEmptyEntries;
            string[] nwk = line.Split(new char[] { '\r', '\n' }, op1);
            char[] cm1 = { ',' };
            xr = nwk.Length;
            // Same −1 start as the name file, but empty fields are removed here, so an empty field
            // shifts later columns left and a row needs ten non-empty fields.
            Startmen.bng = -1;
            for (int i = 0; i < xr; i++)
            {
                Startmen.bng++;
                string[] vs = nwk[i].Split(cm1, op1);
                for (int j = 0; j <= 9; j++)
                {
                    Startmen.dbdata[j, Startmen.bng] = vs[j];
                }
            }
            sr.Close();
        }
        catch
        {
            StmText.text = "位置データ読み込エラー!!\r\n";
            SpText.text = "位置データ読み込エラー!!\r\n";
            Startmen.targetstp.gameObject.SetActive(true);
            Startmen.mvok = 1;
            Startmen.gt = 0;
            Startmen.bng = 0;
            return;
        }

        // DestroyImmediate because Destroy waits for the end of the frame, and LoadImagesAsync
        // looks up new clones by name in this same frame, so it could find old ones with the same
        // names.
        GameObject[] objectsToDelete = GameObject.FindGameObjectsWithTag("Etcp");
        foreach (GameObject obj in objectsToDelete)
        {
            DestroyImmediate(obj);
        }
        // 9999 fills unused year slots so they sort after real years and fail the < 9000 test
        // below.
        for (int i = 0; i <= 1000; i++)
        {
            Startmen.mpnen[i] = 9999;
            msd[i] = 0;
        }
        Startmen.etsu = 0;
        string file2 = Startmen.mainpass + "/Maindata/gazodata.csv";
        try
        {
            using StreamReader sr = new StreamReader(file2);
            string line = sr.ReadToEnd();
            StringSplitOptions op1 = StringSplitOptions.RemoveEmptyEntries;
            string[] nwk = line.Split(new char[] { '\r', '\n' }, op1);
            char[] cm1 = { ',' };
            xr = nwk.Length;
            Startmen.etsu = -1;
            for (int i = 0; i < xr; i++)
            {
                Startmen.etsu++;
                string[] vs = nwk[i].Split(cm1, op1);
                Startmen.mflnm[Startmen.etsu] = vs[0];
                Startmen.konen[Startmen.etsu] = vs[1];
                Startmen.bonen[Startmen.etsu] = vs[2];
            }
            sr.Close();
        }
        catch
        {
            StmText.text = "地図読み込エラー!!\r\n";
            SpText.text = "地図読み込エラー!!\r\n";
            Startmen.targetstp.gameObject.SetActive(true);
            Startmen.mvok = 1;
            Startmen.gt = 0;
            Startmen.bng = 0;
            return;
        }
        for (int i = 1; i <= Startmen.etsu; i++)
        {
            // long.Parse needs every year field in gazodata.csv to be an integer.
            Startmen.mpnen[i] = long.Parse(Startmen.konen[i]);
        }
        Array.Sort(Startmen.mpnen);
        int zk = 0;
        // Walks the sorted years downward and, for each one, takes the first unused image row with
        // that year, so etb[1], etb[2]… list image rows newest first and msd keeps equal years on
        // separate rows; rows 1–3 with years 1500, 800, 1500 give etb = 1, 3, 2.
        for (long i = Startmen.etsu + 1; i >= 0; i--)
        {
            for (int j = 1; j <= Startmen.etsu; j++)
            {
                if (Startmen.mpnen[i] < 9000 && msd[j] == 0 && Startmen.mpnen[i] == long.Parse(Startmen.konen[j]))
                {
                    zk++;
                    Startmen.etb[zk] = j;
                    msd[j] = 1;
                    break;
                }
            }
        }
        // Not awaited: ClickTest returns while textures load, with gt still 1 until loading ends.
        LoadImagesAsync();
    }
}
