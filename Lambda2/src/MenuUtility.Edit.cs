namespace Hand.Fendevio.Lambda
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    /// <summary>帳票メニューの設定（FormMenuEdit）の後の処理です</summary>
    public static partial class MenuUtility
    {
        /// <summary>
        /// 区分の帳票の並び順（SORT）を付け直します（RebuildingMenuSort(D, original_, kubun_, 0)）。
        /// </summary>
        public static void RebuildingMenuSort(DataManager D, DataSet original_, string kubun_)
        {
            RebuildingMenuSort(D, original_, kubun_, 0);
        }

        /// <summary>
        /// 区分の帳票の並び順（SORT）を付け直します。親のない帳票を編集後の順に並べ、それぞれの後に
        /// 子の帳票を製品のメニュー（original_）の順に続けます。番号は製品のメニューでの区分の最初の番号から振ります。
        /// </summary>
        /// <param name="fixedCount_">製品のメニューの順で先頭から何件の帳票を先頭に固定するか</param>
        public static void RebuildingMenuSort(DataManager D, DataSet original_, string kubun_, int fixedCount_)
        {
            List<DataRow> originalRows = KubunRows(original_.Tables["MainMenu"], kubun_);
            List<string> originalIds = originalRows.Select(r => (string)r["ID"]).ToList();
            // With fixedCount_ 0 this list is empty, so top rows keep their current order.
            List<string> fixedIds = originalRows.Where(r => Parent(r) == string.Empty).Take(fixedCount_).Select(r => (string)r["ID"]).ToList();
            List<DataRow> rows = KubunRows(D.T.Tables["MainMenu"], kubun_);

            // Numbering starts at the kubun's first SORT in the product menu. For example, product
            // rows numbered 200, 201, … start the new numbers at 200. If the kubun is absent from
            // the product menu, numbering starts at 1.
            int sort = originalRows.Count > 0 ? (int)originalRows[0]["SORT"] : 1;
            // OrderBy is stable. Fixed rows come first in their product order, keyed by their
            // index in fixedIds. The other rows follow with key fixedIds.Count, so they keep their
            // current SORT order.
            IEnumerable<DataRow> tops = rows.Where(r => Parent(r) == string.Empty)
                .OrderBy(r => fixedIds.Contains((string)r["ID"]) ? fixedIds.IndexOf((string)r["ID"]) : fixedIds.Count)
                .ToList();
            foreach (DataRow top in tops)
            {
                sort = Number(top, rows, originalIds, sort);
            }
        }

        /// <summary>
        /// 編集前のメニュー（preMenu_）で表示していて、今の T の MainMenu で表示しなくなった帳票の名前（"ID_KUBUN"）を deleteList_ に加えます。
        /// </summary>
        public static void GetDeleteFormList(DataManager D, DataTable preMenu_, List<string> deleteList_)
        {
            DataTable menu = D.T.Tables["MainMenu"];
            foreach (DataRow pre in preMenu_.Rows)
            {
                // Only rows shown before the edit can become newly hidden.
                if (!(bool)pre["VISIBLE"])
                {
                    continue;
                }
                // A row that is missing from the current menu counts as hidden and is listed.
                bool visible = false;
                foreach (DataRow row in menu.Rows)
                {
                    if ((string)row["ID"] == (string)pre["ID"] && (string)row["KUBUN"] == (string)pre["KUBUN"])
                    {
                        visible = (bool)row["VISIBLE"];
                        break;
                    }
                }
                if (!visible)
                {
                    deleteList_.Add((string)pre["ID"] + "_" + (string)pre["KUBUN"]);
                }
            }
        }

        /// <summary>帳票に番号を振り、その子の帳票を製品のメニューの順（ない時は今の順）で続けます。次の番号を返します</summary>
        private static int Number(DataRow row_, List<DataRow> rows_, List<string> originalIds_, int sort_)
        {
            // Assigns the number and then increments, so the value returned is the next free
            // number.
            row_["SORT"] = sort_++;
            string id = (string)row_["ID"];
            // A row that names itself as its parent is left out, so the recursion stops. Children
            // missing from the product menu follow the others in their current order.
            IEnumerable<DataRow> children = rows_.Where(r => Parent(r) == id && (string)r["ID"] != id)
                .OrderBy(r => originalIds_.Contains((string)r["ID"]) ? originalIds_.IndexOf((string)r["ID"]) : originalIds_.Count)
                .ToList();
            foreach (DataRow child in children)
            {
                sort_ = Number(child, rows_, originalIds_, sort_);
            }
            return sort_;
        }

        /// <summary>区分の行を並び順（SORT）で返します</summary>
        private static List<DataRow> KubunRows(DataTable menu_, string kubun_)
        {
            return menu_.Rows.Cast<DataRow>().Where(r => (string)r["KUBUN"] == kubun_).OrderBy(r => (int)r["SORT"]).ToList();
        }

        private static string Parent(DataRow row_)
        {
            // Convert.ToString turns null or DBNull into an empty string, so a row without a
            // PARENT counts as a top row.
            return Convert.ToString(row_["PARENT"]);
        }
    }
}
