/*
 * Reads the master XML file into a MasterDB and answers lookups from it. The constructor loads the
 * file once and keeps it for IsExistCityCode, while GetMasterFileVersion reads the file again on
 * every call and uses no instance. Both go through ReadMaster, which reads from whatever path
 * MasterFilePath holds at that moment, so a new path must be set before constructing or calling.
 */
namespace Hand.Fendevio.Athena.DenshiMaster2
{
    using System;
    using System.IO;

    /// <summary>マスターファイル（Master.xml）を読むクラス</summary>
    public class MasterFileLibrary
    {
        /// <summary>Master.xml のパス（既定は共通アプリケーションデータの 魔法陣\Master.xml）</summary>
        public static string MasterFilePath { get; set; } = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "魔法陣"), "Master.xml");

        /// <summary>読み込んだマスター（マスターがなければ null）</summary>
        private readonly MasterDB master;

        /// <summary>Master.xml を読み込む</summary>
        public MasterFileLibrary()
        {
            // A missing or zero-length file leaves master null. A file that exists but cannot be
            // read is not caught here, so the exception from ReadXml reaches the caller.
            this.master = ReadMaster();
        }

        /// <summary>市町村コードが地方公共団体情報テーブル（TM_ORG1）にあるかどうか</summary>
        /// <param name="code">地方公共団体コード</param>
        /// <returns>true:マスターに存在  false:マスターに存在しない、またはマスターなし</returns>
        public bool IsExistCityCode(string code)
        {
            if (this.master == null)
            {
                return false;
            }
            // This is a linear scan using ordinal, case-sensitive string equality, so the code
            // must match exactly; for example, a trailing space makes it not found.
            foreach (MasterDB.TM_ORG1Row row in this.master.TM_ORG1)
            {
                if (row.ORG1_CD == code)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>マスターファイルのバージョン（VERSION_TABLE の MASTER）を取得</summary>
        /// <returns>バージョン（マスターがなければ空文字）</returns>
        public static string GetMasterFileVersion()
        {
            MasterDB db = ReadMaster();
            if (db == null || db.VERSION_TABLE.Count == 0)
            {
                return string.Empty;
            }
            // Only the first row of VERSION_TABLE is used.
            return db.VERSION_TABLE[0].MASTER;
        }

        /// <summary>Master.xml を読む。ファイルがないか空ならマスターなし（null）</summary>
        private static MasterDB ReadMaster()
        {
            FileInfo file = new FileInfo(MasterFilePath);
            if (!file.Exists || file.Length == 0)
            {
                return null;
            }
            MasterDB db = new MasterDB();
            db.ReadXml(file.FullName);
            return db;
        }
    }
}
