/*
 * Creates, saves and opens the data held in the DataManager's DataSet T. NewData and Open both
 * start from ClearData, which empties every table except MainMenu. Open also empties MainMenu,
 * then copies the file's rows into T when the edition matches and the schema fits; otherwise it
 * keeps the loaded set as OldT. Events are suspended for the whole load and restored afterwards. A
 * failed load leaves the manager cleared and marked as not open.
 */
namespace Hand.Fendevio.Lambda
{
    using System;
    using System.Data;
    using System.IO;

    /// <summary>
    /// DataManager のデータの新規作成・保存・読み込みです。
    /// </summary>
    public partial class DataManager
    {
        /// <summary>保存に使うストレージ</summary>
        public LambdaStorage StorageForSave { get; set; }

        /// <summary>読み込みに使うストレージ（ない時は保存用を使います）</summary>
        public LambdaStorage StorageForLoad { get; set; }

        /// <summary>データを開いているか（新規作成を含む）</summary>
        public bool IsDataAlive { get; private set; }

        /// <summary>
        /// 新しいデータにします。MainMenu 以外のテーブルの行を消します（MainMenu は呼び出し側が設定します）。
        /// </summary>
        public void NewData()
        {
            ClearData();
            FileEdition = Edition.ToString();
            FileVersion = Version;
            IsDataAlive = true;
        }

        /// <summary>データをファイルに保存します（フォルダのない名前はデータフォルダへ）</summary>
        public void Save(string path_)
        {
            // The path and version fields change only after the storage save returns, so a failed
            // save leaves them as they were.
            string path = StorageForSave.GetFullPath(path_);
            StorageForSave.Save(this, path);
            FilePath = path;
            FileEdition = Edition.ToString();
            FileVersion = Version;
            IsReadOnly = false;
            Modified = false;
        }

        /// <summary>
        /// ファイルを開きます。同じ版でスキーマの合うデータは T に、旧版（またはスキーマの合わない）データは
        /// OldT に読み込み、その後 afterLoadProc を実行します。失敗した時はデータを開いていない状態にして例外を返します。
        /// </summary>
        public void Open(string path_)
        {
            // Loading falls back to the save storage when no load storage is set.
            LambdaStorage storage = StorageForLoad ?? StorageForSave;
            string path = storage.GetFullPath(path_);
            DataRow header;
            DataSet data = storage.Load(path, out header);
            bool invoke = InvokeEvent;
            // Events stay off while rows are copied and afterLoadProc runs; the finally block puts
            // back the previous setting.
            InvokeEvent = false;
            try
            {
                ClearData();
                T.Tables["MainMenu"]?.Clear();
                FileEdition = Convert.ToString(header["EDITION"]);
                FileVersion = Convert.ToString(header["VERSION"]);
                if (FileEdition == Edition.ToString() && FitsT(data))
                {
                    foreach (DataTable table in data.Tables)
                    {
                        DataTable target = T.Tables[table.TableName];
                        foreach (DataRow row in table.Rows)
                        {
                            DataRow newRow = target.NewRow();
                            foreach (DataColumn column in table.Columns)
                            {
                                // Columns are copied by name, so columns that exist only in T keep
                                // the defaults that NewRow gives them.
                                newRow[column.ColumnName] = row[column];
                            }
                            target.Rows.Add(newRow);
                        }
                    }
                    // AcceptChanges marks the copied rows as unchanged.
                    T.AcceptChanges();
                }
                else
                {
                    // Data from another edition or schema is kept as loaded in OldT, and T stays
                    // empty.
                    OldT = data;
                }
                // Read-only comes from the file's own attribute.
                IsReadOnly = new FileInfo(path).IsReadOnly;
                afterLoadProc?.Invoke(this);
                // FilePath is set only once afterLoadProc has finished without an exception.
                FilePath = path;
            }
            catch
            {
                // 読み込みの途中で失敗したデータは残さない（開いていない状態にする）
                ClearData();
                T.Tables["MainMenu"]?.Clear();
                IsDataAlive = false;
                throw;
            }
            finally
            {
                InvokeEvent = invoke;
            }
            // Modified is cleared after the load, so changes made by afterLoadProc do not count as
            // edits.
            Modified = false;
            IsDataAlive = true;
        }

        /// <summary>ファイルのテーブルと列（型を含む）がすべて T にあるか</summary>
        private bool FitsT(DataSet data_)
        {
            foreach (DataTable table in data_.Tables)
            {
                DataTable target = T.Tables[table.TableName];
                if (target == null)
                {
                    return false;
                }
                foreach (DataColumn column in table.Columns)
                {
                    // A column with the same name but another type counts as a mismatch; tables
                    // and columns that exist only in T are allowed.
                    if (!target.Columns.Contains(column.ColumnName) || target.Columns[column.ColumnName].DataType != column.DataType)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>MainMenu 以外のテーブルの行と OldT を消し、ファイルの情報を空にします</summary>
        private void ClearData()
        {
            foreach (DataTable table in T.Tables)
            {
                if (table.TableName != "MainMenu")
                {
                    table.Clear();
                }
            }
            // OldT is replaced with an empty set, so old-version data from a previous file does
            // not carry over.
            OldT = new DataSet();
            FilePath = string.Empty;
            IsReadOnly = false;
            Modified = false;
        }
    }
}
