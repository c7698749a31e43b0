namespace Hand.Fendevio.Lambda
{
    using System;
    using System.Data;
    using System.IO;

    /// <summary>
    /// データファイルの保存と読み込みを受け持ちます。
    /// ファイルは DataSet の XML（スキーマ付き）で、T の全テーブル（ATTR、MainMenu を含む）に、
    /// 1行のテーブル HEADER（EDITION, BAN, VERSION, STATUS, JUNBI）を加えたものです。
    /// </summary>
    public class LambdaStorage
    {
        /// <summary>データファイルの拡張子</summary>
        public const string Extension = ".lmd";

        /// <summary>ファイルの版などを記録するテーブルの名前</summary>
        public const string HeaderTable = "HEADER";

        /// <summary>データフォルダ（Personal/魔法陣/魔法陣データ、ない時は作成します）</summary>
        public string DataFolder
        {
            get
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "魔法陣", "魔法陣データ");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>フォルダのないファイル名はデータフォルダに置き、拡張子のない時は付けたパスを返します</summary>
        public string GetFullPath(string path_)
        {
            string path = string.IsNullOrEmpty(Path.GetDirectoryName(path_)) ? Path.Combine(DataFolder, path_) : path_;
            if (!Path.HasExtension(path))
            {
                path += Extension;
            }
            return Path.GetFullPath(path);
        }

        /// <summary>データ（T）とヘッダーをファイルに書きます</summary>
        public void Save(DataManager D, string path_)
        {
            DataSet data = D.T.Copy();
            DataTable header = data.Tables.Add(HeaderTable);
            header.Columns.Add("EDITION", typeof(string));
            header.Columns.Add("BAN", typeof(string));
            header.Columns.Add("VERSION", typeof(string));
            header.Columns.Add("STATUS", typeof(string));
            header.Columns.Add("JUNBI", typeof(string));
            header.Rows.Add(D.Edition.ToString(), D.Ban, D.Version, D["X_STATUS"].S, D["X_JUNBI"].S);
            data.WriteXml(path_, XmlWriteMode.WriteSchema);
        }

        /// <summary>ファイルを読みます。ヘッダーの行は header_ に返し、データからは除きます</summary>
        public DataSet Load(string path_, out DataRow header_)
        {
            DataSet data = new DataSet();
            data.ReadXml(path_, XmlReadMode.ReadSchema);
            DataTable header = data.Tables[HeaderTable];
            if (header == null || header.Rows.Count == 0)
            {
                throw new LambdaException("データファイルではありません：" + path_);
            }
            header_ = header.Rows[0];
            data.Tables.Remove(header);
            return data;
        }
    }
}
