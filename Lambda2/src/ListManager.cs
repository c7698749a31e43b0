namespace Hand.Fendevio.Lambda
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// 入力履歴のリスト（リスト名ごと）です。
    /// 共通設定ファイルの要素 Lists に &lt;List Name="…"&gt;&lt;Row&gt;&lt;Cell&gt;…&lt;/Cell&gt;&lt;/Row&gt;&lt;/List&gt; の形で持ちます。
    /// </summary>
    public static class ListManager
    {
        private const string Section = "Lists";

        /// <summary>リストを取得します（ない時は1行1列の空のリスト）</summary>
        public static string[,] GetList(DataManager D, string listName_, string key_)
        {
            XElement list = FindList(CommonConfigFile.Read(Section), ListName(D, listName_));
            if (list == null)
            {
                return new string[1, 1] { { string.Empty } };
            }
            List<XElement> rows = list.Elements("Row").ToList();
            int columns = rows.Count == 0 ? 1 : rows.Max(r => r.Elements("Cell").Count());
            string[,] result = new string[rows.Count, columns];
            for (int i = 0; i < rows.Count; i++)
            {
                List<XElement> cells = rows[i].Elements("Cell").ToList();
                for (int j = 0; j < columns; j++)
                {
                    result[i, j] = j < cells.Count ? cells[j].Value : string.Empty;
                }
            }
            return result;
        }

        /// <summary>リストを設定して保存します</summary>
        public static void SetList(DataManager D, string listName_, string key_, string[,] list_)
        {
            XElement section = CommonConfigFile.Read(Section);
            string name = ListName(D, listName_);
            FindList(section, name)?.Remove();
            XElement list = new XElement("List", new XAttribute("Name", name));
            for (int i = 0; i < list_.GetLength(0); i++)
            {
                XElement row = new XElement("Row");
                for (int j = 0; j < list_.GetLength(1); j++)
                {
                    row.Add(new XElement("Cell", list_[i, j] ?? string.Empty));
                }
                list.Add(row);
            }
            section.Add(list);
            CommonConfigFile.Write(section);
        }

        /// <summary>リストの情報を新しい版に合わせます（リストの版が変わった時：すべてのリストを空にします）</summary>
        public static void UpdateListInfo()
        {
            CommonConfigFile.Write(new XElement(Section));
        }

        /// <summary>項目のリスト名（getListNameProc のある時はその名前）</summary>
        private static string ListName(DataManager D, string listName_)
        {
            string name = D?.getListNameProc?.Invoke(listName_);
            return string.IsNullOrEmpty(name) ? listName_ : name;
        }

        private static XElement FindList(XElement section_, string name_)
        {
            return section_.Elements("List").FirstOrDefault(l => (string)l.Attribute("Name") == name_);
        }
    }
}
