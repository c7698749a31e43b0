/*
 * Static entry points that prepare the shared DataManager and hand conversion work to other
 * classes. Henkan and Kurikoshi stamp edition, Ban and version into the X_ header fields, clear
 * X_JUNBI and set X_STATUS to Start before converting. JunbiSakusei marks X_JUNBI and the status
 * but leaves the edition fields alone. Both carry-over paths then check three city fields against
 * the master and show one message if any fail. Open runs version matching, which migrates old
 * tables, reapplies the embedded menu for 2010 files and sets a field attribute for early 2011
 * files.
 */
namespace Hand.Fendevio.Shotoku23
{
    using System.Data;
    using Hand.Fendevio.Lambda;

    /// <summary>
    /// ConvertMainクラスです。
    /// </summary>
    public static class ConvertMain
    {
        /// <summary>
        /// Henkanメソッドです。
        /// </summary>
        /// <param name="D">
        /// Dです。
        /// </param>
        public static void Henkan(Hand.Fendevio.Lambda.DataManager D)
        {
            try
            {
                // The header stamps are set before ConvertYomikomi.Execute is called, so the
                // conversion starts with X_STATUS at Start and X_JUNBI empty.
                D["X_Nendo"].SS = D.Edition.ToString();
                D["X_Ban"].SS = D.Ban.ToString();
                D["X_Version"].SS = D.Version.ToString();
                D["X_JUNBI"].S = string.Empty;
                D["X_STATUS"].SS = DataStatusType.Start.ToString();
                ConvertYomikomi.Execute(D);  // DB変換
            }
            catch
            {
                // The bare throw rethrows the same exception with its stack trace; every method in
                // this class uses this pattern.
                throw;
            }
        }

        /// <summary>
        /// Kurikoshiメソッドです。
        /// </summary>
        /// <param name="D">
        /// Dです。
        /// </param>
        public static void Kurikoshi(Hand.Fendevio.Lambda.DataManager D)
        {
            try
            {
                D["X_Nendo"].SS = D.Edition.ToString();
                D["X_Ban"].SS = D.Ban.ToString();
                D["X_Version"].SS = D.Version.ToString();
                D["X_JUNBI"].S = string.Empty;
                D["X_STATUS"].SS = DataStatusType.Start.ToString();
                ConvertKurikoshi.Kurikoshi(D);

                // 市町村コードと市町村名のチェックを行う
                if (!CheckCityCodeAndName(D, "KKIHON_T_1_5_3") |
                    !CheckCityCodeAndName(D, "KKIHON_T_1_9_3") |
                    !CheckCityCodeAndName(D, "KKIHON_T_1_12_3"))
                {
                    // Reached when any of the three checks fails. The non-short-circuit | makes
                    // all three run, so each unregistered field has already been cleared, and the
                    // message is shown once however many failed.
                    D.MessageManKobetu.MessageShow("SHOTOKU008");
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// JunbiSakuseiメソッドです。
        /// </summary>
        /// <param name="D">
        /// Dです。
        /// </param>
        public static void JunbiSakusei(Hand.Fendevio.Lambda.DataManager D)
        {
            try
            {
                // Unlike Kurikoshi, this path does not restamp X_Nendo, X_Ban or X_Version; it
                // sets X_JUNBI to a non-empty value and resets the status before the same
                // carry-over.
                D["X_JUNBI"].S = "準備";
                D["X_STATUS"].SS = DataStatusType.Start.ToString();
                ConvertKurikoshi.Kurikoshi(D);

                // 市町村コードと市町村名のチェックを行う
                if (!CheckCityCodeAndName(D, "KKIHON_T_1_5_3") |
                    !CheckCityCodeAndName(D, "KKIHON_T_1_9_3") |
                    !CheckCityCodeAndName(D, "KKIHON_T_1_12_3"))
                {
                    // Same three checks and single message as in Kurikoshi.
                    D.MessageManKobetu.MessageShow("SHOTOKU008");
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Syuseiメソッドです。
        /// </summary>
        /// <param name="D">
        /// Dです。
        /// </param>
        public static void Syusei(Hand.Fendevio.Lambda.DataManager D)
        {
            try
            {
                // 修正用の結果画面集計を行う
                ConvertSyusei.Execute(D);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Openメソッドです。
        /// </summary>
        /// <param name="D">
        /// Dです。
        /// </param>
        public static void Open(Hand.Fendevio.Lambda.DataManager D)
        {
            // Open does nothing besides MatchingVersion, so every version adjustment made on
            // opening happens there.
            try
            {
                // バージョン差の処理
                MatchingVersion(D);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// MatchingVersionメソッドです。
        /// </summary>
        /// <param name="D">
        /// Dです。
        /// </param>
        private static void MatchingVersion(Hand.Fendevio.Lambda.DataManager D)
        {
            try
            {
                // 旧データの読み込みを行い、新データが存在しない場合はＤＢの作成を行う
                if (D.OldT.Tables.Count > 0)
                {
                    // MoveToNewDB empties D.T before migrating. It therefore runs before the menu
                    // and field adjustments below, which then act on the migrated tables.
                    MoveToNewDB(D);
                }

                if (D.FileEdition == "2010")
                {
                    // Loads the embedded MenuData.xml resource as UTF-8. If the resource is
                    // missing, GetManifestResourceStream returns null and the StreamReader
                    // constructor throws ArgumentNullException.
                    MainMenuDataSet MMD = new MainMenuDataSet();
                    System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
                    MMD.Clear();
                    System.IO.Stream inStream = asm.GetManifestResourceStream("Hand.Fendevio.Shotoku23.MenuData.xml");
                    System.IO.StreamReader sr = new System.IO.StreamReader(inStream,
                        System.Text.Encoding.GetEncoding("UTF-8"));
                    MMD.ReadXml(sr);
                    sr.Close();

                    // The embedded menu and the file's MainMenu table go through MenuManager's
                    // delete, update and add calls, in that order.
                    Hand.Fendevio.Lambda.MenuManager.DeleteMenuData(MMD.Tables["MainMenu"], D.T.Tables["MainMenu"]);
                    Hand.Fendevio.Lambda.MenuManager.UpdateMenuData(MMD.Tables["MainMenu"], D.T.Tables["MainMenu"]);
                    Hand.Fendevio.Lambda.MenuManager.AddMenuData(MMD.Tables["MainMenu"], D.T.Tables["MainMenu"]);

                    // 震災対策特例納税申告書を追加
                    MoveToNewInjiShinkoku(D);

                    // 法人町民税に「特定寄附金控除額等に係る所得控除超過額の還付に関する明細書」を追加
                    int ShotokukojogaiNewSort = -1;
                    // Walks the calculation menu rows in SORT order. KOB132 and every later row
                    // get +1, which leaves an empty slot at KOB132's old SORT. Example: SORT 5, 6,
                    // 7 with KOB132 at 5 become 6, 7, 8, and the slot at 5 is left open.
                    DataRow[] checkRows = D.T.Tables["MainMenu"].Select("KUBUN = 'KEISAN'", "SORT");
                    foreach (DataRow row in checkRows)
                    {
                        // 「所得控除」標準算定（個別事業以外）のソートを取得
                        if ((string)row["ID"] == "KOB132")
                        {
                            ShotokukojogaiNewSort = (int)row["SORT"];
                            row["SORT"] = (int)row["SORT"] + 1;
                        }

                        // 「所得控除」標準算定（個別事業以外）以降は1つ下へ移動
                        else if (ShotokukojogaiNewSort != -1)
                        {
                            row["SORT"] = (int)row["SORT"] + 1;
                        }
                    }

                    // 表示設定の変更
                    // [法人町民申告書・別表四（二）　計算]以降は1つ下へ移動
                    // [法人での特定寄附金による税額控除計算]は、「所得控除」標準算定（個別事業以外）と同じソートに更新
                    {
                        // KOB133 takes the SORT that KOB132 held before the shift, filling the
                        // open slot, and copies KOB130's VISIBLE flag. If there is no KOB130
                        // calculation row, visi stays false and KOB133 is hidden.
                        bool visi = false;
                        checkRows = D.T.Tables["MainMenu"].Select("ID = 'KOB130' AND KUBUN = 'KEISAN'");
                        if (checkRows.Length > 0)
                        {
                            visi = (bool)checkRows[0]["VISIBLE"];
                        }

                        checkRows = D.T.Tables["MainMenu"].Select("ID = 'KOB133' AND KUBUN = 'KEISAN'");
                        if (checkRows.Length > 0)
                        {
                            checkRows[0]["SORT"] = ShotokukojogaiNewSort;
                            checkRows[0]["VISIBLE"] = visi;
                        }
                    }
                }

                // Early 2011 files (FileVersion below 1.1) whose KOA024_T_7_2_2 attribute is
                // neither SakiSitei nor NonSitei get an attribute derived from the value: 5000
                // gives SakiSitei, 0 gives NonSitei. Because of the && order, the version string
                // is parsed only for 2011 files.
                if (D.FileEdition == "2011" && System.Convert.ToDouble(D.FileVersion) < 1.1 &&
                    D["KOA024_T_7_2_2"].A != FieldAttribute.NonSitei &&
                    D["KOA024_T_7_2_2"].A != FieldAttribute.SakiSitei)
                {
                    D["KOA024_T_7_2_2"].A = D["KOA024_T_7_2_2"].C != 0 ? FieldAttribute.SakiSitei : FieldAttribute.NonSitei;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// MoveToNewDBメソッドです。
        /// </summary>
        /// <param name="D">
        /// Dです。
        /// </param>
        private static void MoveToNewDB(Hand.Fendevio.Lambda.DataManager D)
        {
            try
            {
                // D.T is cleared first so Utility.MoveToNewDB starts from empty tables. A false
                // result becomes a LambdaException, which propagates to MatchingVersion.
                D.T.Clear();
                if (!Hand.Fendevio.Lambda.Utility.MoveToNewDB(D, null, true))
                {
                    throw new Hand.Fendevio.Lambda.LambdaException("ConvertMain : DB移行失敗");
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 震災対策特例納税申告書に更新するメソッドです。
        /// </summary>
        /// <param name="D">
        /// Dです。
        /// </param>
        private static void MoveToNewInjiShinkoku(Hand.Fendevio.Lambda.DataManager D)
        {
            try
            {
                // Sets five KOF fields to "1". MatchingVersion calls this method only in its 2010
                // branch.
                D["KOF001_T_1_1_15"].SS = "1";
                D["KOF002_T_1_1_4"].SS = "1";
                D["KOF003_T_1_1_1"].SS = "1";
                D["KOF003_T_1_1_2"].SS = "1";
                D["KOF003_T_1_1_3"].SS = "1";
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// このメソッドで市町村コードのチェック（マスターに存在するかどうか）を行う。
        /// 引数で受ける項目名には、:を含む履歴市町村コード＋履歴市町村名で構成されているファイ
        /// ルデータ名を渡すこと（例：KKIHON_T_1_5_3）
        /// </summary>
        /// <returns>true:マスター存在    false:マスター媒体なし</returns>
        public static bool CheckCityCodeAndName(Hand.Fendevio.Lambda.DataManager D, string fieldName_)
        {
            try
            {
                // 履歴市町村コードと履歴市町村名がドロップダウンリストから選択され、履歴市町村コードのアト
                // リビュートが非制御･数値の場合、履歴市町村コードが、デジタル申告書マスター（地方公共団体
                // 情報テーブル）に登録されているかどうかチェックする。市町村コードがデジタル申告書マスター
                // （地方公共団体情報テーブル）に登録されていない場合は、市町村名をクリアする。
                string[] codeAndName = D[fieldName_].S.Split('：');

                // Splits on the full-width colon '：', not ':'; text with no such colon is checked
                // whole as the code. An empty field yields a single empty element, so the method
                // returns true without a master lookup.
                if ((codeAndName.Length > 0) && (codeAndName[0] != string.Empty))
                {
                    Hand.Fendevio.Athena.DenshiMaster2.MasterFileLibrary master = new Hand.Fendevio.Athena.DenshiMaster2.MasterFileLibrary();
                    // A new MasterFileLibrary is created for each lookup. An unknown code clears
                    // the whole field, code and name together, and returns false so the caller
                    // shows its message.
                    if (!master.IsExistCityCode(codeAndName[0]))
                    {
                        D[fieldName_].SS = string.Empty;
                        return false;
                    }
                }

                // Registered codes and empty fields both count as valid.
                return true;
            }
            catch
            {
                throw;
            }
        }
    }
}
