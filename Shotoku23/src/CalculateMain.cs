/*
 * Runs the income-tax calculations as fixed, ordered lists of ICalculate instances, and answers
 * DataManager's requests for history-list names and e-filing forms. AllExecute and
 * ZeirishiCalcExecute call each instance's Calculate in array order on the same DataManager, so
 * later steps read what earlier steps wrote. Both e-filing lists come from DenshiRows, which reads
 * the MainMenu table sorted by SORT and keeps the DENSHI rows that are selected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 所得税の計算をまとめて行います。DataManager に渡す再計算・リスト名・電子申告帳票の処理を持ちます。
    /// </summary>
    public class CalculateMain
    {
        /// <summary>
        /// 全体の再計算で実行する計算（この順に実行する）。
        /// KKIHON は申告の種類・青白区分・作業用項目を作るので最初。KOS011・KOS021 は KOS022 より前、
        /// KOS022 は KOA028 より前、KOA028 は KOA050 より前、KODE07 は KOA028・KOA050 の結果を読むので最後の方。
        /// </summary>
        private static readonly ICalculate[] _allCalculates =
        {
            new CalculateKKIHON(),
            new CalculateKZKIHO(),
            new CalculateKZDAIR(),
            new CalculateKZTMP1(),
            new CalculateKZTMP2(),
            new CalculateKOE020(),
            new CalculateKOE060(),
            new CalculateKOE070(),
            new CalculateKOA212(),
            new CalculateKOA213D1(),
            new CalculateKOA223D1(),
            new CalculateKOB132(),
            new CalculateKOB550(),
            new CalculateKOS011(),
            new CalculateKOS021(),
            new CalculateKOS022(),
            new CalculateKOA028(),
            new CalculateKOA029(),
            new CalculateKOA050(),
            new CalculateKODE07(),
            new CalculateKOF020(),
        };

        /// <summary>
        /// 部分計算（税理士情報の作業用項目 X_ZEIRISHI*・X_ を写す帳票）で実行する計算
        /// </summary>
        private static readonly ICalculate[] _zeirishiCalculates =
        {
            new CalculateKZKIHO(),
            new CalculateKZDAIR(),
            new CalculateKZTMP1(),
            new CalculateKZTMP2(),
        };

        /// <summary>
        /// 税理士の項目と作業用項目で共有する入力履歴リスト（項目名、リスト名）
        /// </summary>
        private static readonly Dictionary<string, string> _sharedLists = new Dictionary<string, string>
        {
            { "KZKIHO_T_1_1_2", "X_ZEIRISHIADR" },
            { "KZKIHO_T_1_1_4", "X_ZEIRISHIKATAGAKI" },
            { "KZKIHO_T_1_1_5", "X_ZEIRISHINM" },
        };

        /// <summary>
        /// FormMain が作ります（計算は static で、データは引数で受け取ります）。
        /// </summary>
        public CalculateMain(DataManager D_)
        {
        }

        /// <summary>
        /// 全体の再計算を行います。計算で起きた LambdaException はそのまま呼出し側へ渡します。
        /// </summary>
        public static void AllExecute(DataManager D, EventArgs e)
        {
            // An exception from any step ends the loop, so the later steps do not run for that
            // pass.
            foreach (ICalculate calculate in _allCalculates)
            {
                calculate.Calculate(D, e);
            }
        }

        /// <summary>
        /// 部分計算（税理士関係の帳票）を行います
        /// </summary>
        public static void ZeirishiCalcExecute(DataManager D, EventArgs e)
        {
            // Runs only the four steps in _zeirishiCalculates, in the same order they hold in the
            // full list.
            foreach (ICalculate calculate in _zeirishiCalculates)
            {
                calculate.Calculate(D, e);
            }
        }

        /// <summary>
        /// 項目の入力履歴リストの名前を返します。税理士の住所・肩書・氏名は作業用項目（X_ZEIRISHI*）と
        /// 同じリストを使い、それ以外は項目名がリスト名です。
        /// </summary>
        public static string GetListName(string fieldName_)
        {
            string listName;
            // Example: "KZKIHO_T_1_1_5" maps to "X_ZEIRISHINM". Any other name, including
            // "X_ZEIRISHINM" itself, comes back unchanged, so both fields share one list.
            return _sharedLists.TryGetValue(fieldName_, out listName) ? listName : fieldName_;
        }

        /// <summary>
        /// 電子申告メニューで選択されている帳票のIDを、メニューの順に返します
        /// </summary>
        public static List<string> GetDenshiList(DataManager D)
        {
            List<string> ids = new List<string>();
            foreach (DataRow row in DenshiRows(D))
            {
                // The ID is cast straight to string, unlike NAME below, which goes through
                // Convert.ToString.
                ids.Add((string)row["ID"]);
            }
            return ids;
        }

        /// <summary>
        /// 電子申告メニューで選択されている帳票の名称を、メニューの順に返します
        /// </summary>
        public static List<string> GetDenshiListView(DataManager D)
        {
            List<string> names = new List<string>();
            foreach (DataRow row in DenshiRows(D))
            {
                // Convert.ToString turns a DBNull name into an empty string.
                names.Add(Convert.ToString(row["NAME"]));
            }
            return names;
        }

        /// <summary>
        /// 入力履歴リストの削除の後の処理です。共有するリストは GetListName で1つになっているので、
        /// この製品ではほかにすることはありません。
        /// </summary>
        public static void ListDeleteClickAfter(DataManager D, string listName_)
        {
        }

        /// <summary>電子申告メニュー（DENSHI）で選択されている行（SORT順）</summary>
        private static List<DataRow> DenshiRows(DataManager D)
        {
            List<DataRow> rows = new List<DataRow>();
            // The empty filter selects every row, and sorting by SORT gives both lists their menu
            // order.
            foreach (DataRow row in D.T.Tables["MainMenu"].Select("", "SORT"))
            {
                // A row is kept only when its kind is DENSHI and MenuUtility reports it as
                // selected for DENSHI.
                if ((string)row["KUBUN"] == "DENSHI" && MenuUtility.IsFormSelected(D, (string)row["ID"], "DENSHI"))
                {
                    rows.Add(row);
                }
            }
            return rows;
        }
    }
}
