/*
 * Lists the data files of one folder in a ListView whose columns come from the keys given to
 * AddColumn. ShowFolder records the folder and the preparation-data filter. ReadFolder reads each
 * file's header into a DataFileInfo, newest first; it runs at once when the control is visible, or
 * later from OnVisibleChanged. Filter rebuilds the shown rows from that cached list and puts each
 * DataFileInfo in its item's Tag, which the double-click handler and SelectedFiles read back to
 * get paths.
 */
namespace Hand.Fendevio.Lambda
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// データファイルの一覧です。列は FormOpenBase.DataColumnInitialize で設定し、ファイルの情報
    /// （ファイル名、納税者の氏名、ステータス、年分、更新日時）を表示します。
    /// </summary>
    public class UserControlDataList : UserControl
    {
        /// <summary>一覧のファイルをダブルクリックした時の処理</summary>
        public delegate void InvokeFileOpen(string path_);

        private readonly ListView _listView;
        private readonly List<string> _keys = new List<string>();
        private List<DataFileInfo> _files = new List<DataFileInfo>();
        private string _folder;
        private bool? _junbi;

        public UserControlDataList()
        {
            _listView = new ListView { Name = "listViewData", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
            // Only the first selected item is opened; MultiSelect is off, so at most one item is
            // ever selected.
            _listView.DoubleClick += (s, e) =>
            {
                if (FileOpen != null && _listView.SelectedItems.Count > 0)
                {
                    FileOpen(((DataFileInfo)_listView.SelectedItems[0].Tag).Path);
                }
            };
            Controls.Add(_listView);
        }

        /// <summary>一覧のファイルをダブルクリックした時</summary>
        public event InvokeFileOpen FileOpen;

        /// <summary>データ（データフォルダはそのストレージのもの）</summary>
        public DataManager DataManager { get; set; }

        /// <summary>チェックボックスで複数のファイルを選ぶか</summary>
        public bool CheckUse
        {
            get { return _listView.CheckBoxes; }
            set { _listView.CheckBoxes = value; }
        }

        /// <summary>選んだファイル（チェックボックスを使う時はチェックしたファイル）</summary>
        public List<string> SelectedFiles
        {
            get
            {
                // When check boxes are on, the checked items are used and the highlighted
                // selection is ignored.
                IEnumerable<ListViewItem> items = CheckUse ? _listView.CheckedItems.Cast<ListViewItem>() : _listView.SelectedItems.Cast<ListViewItem>();
                return items.Select(i => ((DataFileInfo)i.Tag).Path).ToList();
            }
        }

        /// <summary>列をすべて消します</summary>
        public void ClearColumns()
        {
            // _keys and the columns are cleared together because Filter builds each item's
            // sub-items from _keys in column order.
            _keys.Clear();
            _listView.Columns.Clear();
        }

        /// <summary>
        /// 列を加えます。key_ は FileName（ファイル名）、Name（納税者の氏名）、Status（ステータス）、
        /// Edition（年分）、UpdateTime（更新日時）のどれかです。
        /// </summary>
        public void AddColumn(string key_, string text_, int width_)
        {
            _keys.Add(key_);
            _listView.Columns.Add(text_, width_);
        }

        /// <summary>
        /// フォルダ（null の時はデータフォルダ）のデータファイルを、更新日時の新しい順に表示します。
        /// junbi_ が null でない時は、準備データか（true）通常のデータか（false）で絞ります。
        /// 表示されていない時は、表示された時に読みます。
        /// </summary>
        public void ShowFolder(string folder_, bool? junbi_)
        {
            _folder = folder_;
            _junbi = junbi_;
            // While the control is hidden the values only wait in the fields, and OnVisibleChanged
            // reads the folder once it is shown.
            if (Visible)
            {
                ReadFolder();
            }
        }

        private void ReadFolder()
        {
            // A null folder falls back to the storage's data folder, which Storage resolves again
            // on every read.
            string folder = _folder ?? Storage().DataFolder;
            // The list is replaced rather than cleared, so a folder that does not exist leaves it
            // empty and Filter then empties the view.
            _files = new List<DataFileInfo>();
            if (Directory.Exists(folder))
            {
                // Files are sorted by last write time, newest first, before they are read, so
                // _files and the view keep that order.
                foreach (string path in Directory.GetFiles(folder, "*" + LambdaStorage.Extension).OrderByDescending(File.GetLastWriteTime))
                {
                    DataFileInfo info = DataFileInfo.Read(Storage(), path);
                    // A file that cannot be read keeps IsJunbi false, so it shows when junbi_ is
                    // false or null but not when it is true.
                    if (_junbi == null || info.IsJunbi == _junbi.Value)
                    {
                        _files.Add(info);
                    }
                }
            }
            // An empty filter text shows every file just read.
            Filter(string.Empty);
        }

        /// <summary>ファイル名か氏名に text_ を含むファイルだけを表示します（空の時はすべて）</summary>
        public void Filter(string text_)
        {
            // BeginUpdate and EndUpdate hold off redraws while the items are rebuilt; the finally
            // block makes EndUpdate run even if building an item throws.
            _listView.BeginUpdate();
            try
            {
                _listView.Items.Clear();
                foreach (DataFileInfo info in _files)
                {
                    // string.Contains is a case-sensitive match, tried on both the file name and
                    // the taxpayer name.
                    if (text_.Length > 0 && !info.FileName.Contains(text_) && !info.Name.Contains(text_))
                    {
                        continue;
                    }
                    // Each key becomes one sub-item through Text, so an item has one text for each
                    // column.
                    ListViewItem item = new ListViewItem(_keys.Select(info.Text).ToArray()) { Tag = info };
                    _listView.Items.Add(item);
                }
            }
            finally
            {
                _listView.EndUpdate();
            }
        }

        private LambdaStorage Storage()
        {
            // Uses the load storage first, then the save storage, and a new default LambdaStorage
            // when DataManager is null or has neither.
            return DataManager?.StorageForLoad ?? DataManager?.StorageForSave ?? new LambdaStorage();
        }

        /// <summary>表示された時に一覧を読み直します</summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Before any column is added there is nothing to show, so the read is skipped.
            if (Visible && _keys.Count > 0)
            {
                ReadFolder();
            }
        }

        /// <summary>一覧に表示するデータファイルの情報です</summary>
        private class DataFileInfo
        {
            public string Path;
            public string FileName;
            public string Name;
            public string Status;
            public string Edition;
            public bool IsJunbi;
            public DateTime UpdateTime;

            /// <summary>ファイルのヘッダーと作業用項目を読みます（読めないファイルは名前と日時だけ）</summary>
            public static DataFileInfo Read(LambdaStorage storage_, string path_)
            {
                // The defaults are set first, so a file that fails to load still lists with its
                // name and write time.
                DataFileInfo info = new DataFileInfo
                {
                    Path = path_,
                    FileName = System.IO.Path.GetFileNameWithoutExtension(path_),
                    Name = string.Empty,
                    Status = string.Empty,
                    Edition = string.Empty,
                    UpdateTime = File.GetLastWriteTime(path_),
                };
                try
                {
                    DataRow header;
                    DataSet data = storage_.Load(path_, out header);
                    info.Status = Convert.ToString(header["STATUS"]);
                    info.Edition = Convert.ToString(header["EDITION"]);
                    // Only the exact header text "準備" marks a file as preparation data.
                    info.IsJunbi = Convert.ToString(header["JUNBI"]) == "準備";
                    DataTable x = data.Tables["X"];
                    // The taxpayer name comes from the first row of table X, and only when that
                    // table and its column exist.
                    if (x != null && x.Rows.Count > 0 && x.Columns.Contains("X_NOZEISHANM"))
                    {
                        info.Name = Convert.ToString(x.Rows[0]["X_NOZEISHANM"]);
                    }
                }
                catch (Exception)
                {
                }
                return info;
            }

            /// <summary>列のキーの文字</summary>
            public string Text(string key_)
            {
                switch (key_)
                {
                    case "FileName":
                        return FileName;
                    case "Name":
                        return Name;
                    case "Status":
                        return Status;
                    case "Edition":
                        return Edition;
                    // Any key not matched above, not just UpdateTime, shows the write time to the
                    // minute.
                    default: // UpdateTime
                        return UpdateTime.ToString("yyyy/MM/dd HH:mm");
                }
            }
        }
    }
}
