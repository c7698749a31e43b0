namespace Hand.Fendevio.Lambda
{
    using System.Data;

    /// <summary>保存されていた帳票メニューを、製品の帳票メニューに合わせます</summary>
    public static class MenuManager
    {
        /// <summary>製品のメニューにない行を削除します</summary>
        public static void DeleteMenuData(DataTable reference_, DataTable target_)
        {
            // Select() returns a copy of the rows, so deleting rows inside the loop does not
            // change the collection being walked.
            foreach (DataRow row in target_.Select())
            {
                if (Find(reference_, row) == null)
                {
                    row.Delete();
                }
            }
            // Commits the deletions, so deleted rows leave target_ rather than staying in the
            // Deleted state.
            target_.AcceptChanges();
        }

        /// <summary>表示と並び順（利用者の設定）以外の列を製品のメニューに合わせます</summary>
        public static void UpdateMenuData(DataTable reference_, DataTable target_)
        {
            foreach (DataRow row in target_.Rows)
            {
                DataRow source = Find(reference_, row);
                foreach (DataColumn column in reference_.Columns)
                {
                    // SORT and VISIBLE keep the saved values. Reference columns that target_ does
                    // not have are skipped.
                    if (source != null && column.ColumnName != "SORT" && column.ColumnName != "VISIBLE" && target_.Columns.Contains(column.ColumnName))
                    {
                        row[column.ColumnName] = source[column];
                    }
                }
            }
        }

        /// <summary>製品のメニューにあって保存されていない行を追加します</summary>
        public static void AddMenuData(DataTable reference_, DataTable target_)
        {
            foreach (DataRow source in reference_.Rows)
            {
                if (Find(target_, source) == null)
                {
                    target_.ImportRow(source);
                }
            }
        }

        private static DataRow Find(DataTable table_, DataRow row_)
        {
            foreach (DataRow row in table_.Rows)
            {
                // Rows match on both ID and KUBUN, and the first match wins. A DBNull ID or KUBUN
                // throws on the string cast.
                if ((string)row["ID"] == (string)row_["ID"] && (string)row["KUBUN"] == (string)row_["KUBUN"])
                {
                    return row;
                }
            }
            return null;
        }
    }
}
