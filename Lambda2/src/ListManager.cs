namespace Hand.Fendevio.Lambda
{
    using System.Collections.Generic;

    /// <summary>入力履歴のリスト（リスト名ごと）です</summary>
    public static partial class ListManager
    {
        private static readonly Dictionary<string, string[,]> _lists = new Dictionary<string, string[,]>();

        /// <summary>リストを取得します（ない時は1行1列の空のリスト）</summary>
        public static string[,] GetList(DataManager D, string listName_, string key_)
        {
            string[,] list;
            return _lists.TryGetValue(listName_, out list) ? (string[,])list.Clone() : new string[1, 1] { { string.Empty } };
        }

        /// <summary>リストを設定します</summary>
        public static void SetList(DataManager D, string listName_, string key_, string[,] list_)
        {
            _lists[listName_] = (string[,])list_.Clone();
        }

        /// <summary>リストの情報を新しい版に合わせます</summary>
        public static void UpdateListInfo()
        {
        }
    }
}
