namespace Hand.Fendevio.Lambda
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinDock;
    using Infragistics.Win.UltraWinTabbedMdi;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinToolTip;
    using Infragistics.Win.UltraWinTree;

    /// <summary>
    /// メイン画面の基本クラスです。メニュー（ツールバー）、帳票メニューのツリー、入力画面（MDI 子画面）と
    /// データの新規作成・保存を受け持ち、製品のメイン画面が継承して帳票を加えます。
    /// </summary>
    public partial class FormMainBase : Form
    {
        protected DataManager _dataManager;
        protected ConfigManager configManager;
        protected MessageManager messageManagerKobetu;
        protected MessageManager messageManagerLambda;
        protected LambdaStorage lambdaStorage;
        protected bool _isStartCheckOK;
        protected MainMenuDataSet mainMenuDataSet;
        protected ContextMenuStrip contextMenuStrip1;
        protected UserControlDataList UCDataListRecentOpen;
        protected UltraToolbarsManager ultraToolbarsManager1;
        protected UltraTree ultraTreeTyohyoMenu;
        protected UltraToolTipManager ultraToolTipManager1;
        protected UltraButton ultraButtonMenuSet;
        protected UltraGroupBox ultraGroupBox1;
        protected UltraTabbedMdiManager ultraTabbedMdiManager1;
        protected UltraDockManager ultraDockManager1;
        protected WindowDockingArea windowDockingArea2;
        protected DockableWindow dockableWindow2;
        protected AutoHideControl _FormMainBaseAutoHideControl;
        protected UnpinnedTabArea _FormMainBaseUnpinnedTabAreaTop;
        protected UnpinnedTabArea _FormMainBaseUnpinnedTabAreaBottom;
        protected UnpinnedTabArea _FormMainBaseUnpinnedTabAreaRight;
        protected UnpinnedTabArea _FormMainBaseUnpinnedTabAreaLeft;

        public FormMainBase()
        {
            InitializeComponent();
            // _dataManager must already be assigned by InitializeComponent; otherwise these
            // subscriptions throw NullReferenceException.
            _dataManager.DataChanged += ReDraw;
            _dataManager.DataChanged += JohoBarChange;
        }

        /// <summary>製品の計算クラス</summary>
        protected object InstanceOfCalcManager { get; set; }

        /// <summary>メニュー（ツールバー）</summary>
        protected UltraToolbarsManager Toolbars => ultraToolbarsManager1;

        /// <summary>帳票メニューのツリー</summary>
        protected UltraTree TreeTyohyo => ultraTreeTyohyoMenu;

        #region 製品が上書きするメソッド

        /// <summary>新規作成時の初期値を設定します</summary>
        protected virtual void DefaultValueSet()
        {
        }

        /// <summary>使用している dll のバージョンを調べます（空ならすべて一致）</summary>
        protected virtual string DLLVersionCheck()
        {
            return string.Empty;
        }

        /// <summary>前のバージョンになかったツールを加えます</summary>
        protected virtual void ToolBarVersionUp()
        {
        }

        /// <summary>データが変わった時の製品の再描画（入力画面は DataChanged で自分を表示し直すので、ここでは何もしない）</summary>
        protected virtual void ReDraw(object sender_, EventArgs eventArgs_)
        {
        }

        /// <summary>帳票メニューを消します</summary>
        protected virtual void MenuInitialize()
        {
        }

        /// <summary>帳票メニューを作ります</summary>
        protected virtual void LoadMenu()
        {
        }

        /// <summary>区分の帳票メニュー（ツールと、ツリーのノード）を MainMenu の表示する行から作り直します</summary>
        public virtual void SetMenuList(string kubun_, string ParentKey_)
        {
            // A missing key, or a tool that is not a PopupMenuTool, gives null, and nothing is
            // rebuilt.
            PopupMenuTool popup = ultraToolbarsManager1.Tools.IndexOf(ParentKey_) >= 0 ? ultraToolbarsManager1.Tools[ParentKey_] as PopupMenuTool : null;
            if (popup == null)
            {
                return;
            }
            RemoveGroupTools(popup, kubun_);
            UltraTreeNode group = TreeGroupNode(ParentKey_);
            group.Nodes.Clear();
            // An empty filter selects every row, sorted by SORT, so parents and children both
            // appear in SORT order.
            DataRow[] rows = _dataManager.T.Tables["MainMenu"].Select(string.Empty, "SORT");
            foreach (DataRow row in rows)
            {
                // Only visible top-level rows of this kubun are handled here. Rows with a
                // non-empty PARENT are added under their parent below, so a child whose parent is
                // hidden is never shown.
                if ((string)row["KUBUN"] != kubun_ || !(bool)row["VISIBLE"] || !string.IsNullOrEmpty(row["PARENT"] as string))
                {
                    continue;
                }
                // The tool and node key is ID + "_" + kubun, for example "A01" in "KIHON" gives
                // "A01_KIHON". RemoveGroupTools and MakeDenshiFile depend on this form.
                string key = row["ID"] + "_" + kubun_;
                // A row becomes a popup only when it has at least one visible child.
                ToolBase tool = AddMenuTool(popup, key, (string)row["NAME"], ChildRows(rows, kubun_, (string)row["ID"]).Length > 0);
                UltraTreeNode node = group.Nodes.Add(key, (string)row["NAME"]);
                foreach (DataRow child in ChildRows(rows, kubun_, (string)row["ID"]))
                {
                    string childKey = child["ID"] + "_" + kubun_;
                    AddMenuTool((PopupMenuTool)tool, childKey, (string)child["NAME"], false);
                    node.Nodes.Add(childKey, (string)child["NAME"]);
                }
            }
        }

        /// <summary>キー（ID_KUBUN）の帳票を開きます</summary>
        protected virtual void TyouhyouShow(string Key_, string Text_)
        {
        }

        /// <summary>基本情報を開きます</summary>
        protected virtual void ShowKihonJohoTable()
        {
        }

        /// <summary>入力画面を作ります</summary>
        protected virtual void MakeMdiChild(string id_, string kubun_, string text_)
        {
        }

        /// <summary>データの有無などでメニューの使用可否を設定し、データがあれば情報バーを表示します</summary>
        public virtual void MenuEnableSet()
        {
            // The save tool is enabled only when data is loaded and is not read-only. The
            // recent-files list is shown only while no data is loaded.
            bool alive = _dataManager.IsDataAlive;
            MenuEnableSetSub("上書き", alive && !_dataManager.IsReadOnly);
            ultraButtonMenuSet.Enabled = alive;
            ultraTreeTyohyoMenu.Enabled = alive;
            UCDataListRecentOpen.Visible = !alive;
            if (alive)
            {
                JohoBarChange(this, EventArgs.Empty);
            }
        }

        /// <summary>印字設定・印刷プレビューが帳票で使えるか</summary>
        protected virtual bool GetProcessSelectToolEnable(string processType_, string formName_)
        {
            return false;
        }

        /// <summary>メニューの配置を初期状態に戻します（保存していないので常に成功）</summary>
        protected virtual bool UltraSettingReset()
        {
            return true;
        }

        /// <summary>起動時に古い入力履歴リストを移します</summary>
        protected virtual void OldListMove()
        {
        }

        /// <summary>データが変わった時に情報バーを更新します</summary>
        protected virtual void JohoBarChange(object sender_, EventArgs eventArgs_)
        {
        }

        /// <summary>開いた時に変更日時の画面を出すか</summary>
        protected virtual bool IsAddOpenLog()
        {
            return true;
        }

        #endregion

        #region 起動

        /// <summary>起動時のチェック（dll のバージョン）をしてから Load を起こし、メニューを作ります</summary>
        protected override void OnLoad(EventArgs e)
        {
            string error = DLLVersionCheck();
            // An empty string means every dll version matched. Any other text is shown with M01.
            _isStartCheckOK = error.Length == 0;
            if (!_isStartCheckOK)
            {
                messageManagerLambda.MessageShow("M01", error);
            }
            // base.OnLoad runs even when the check failed, so Load handlers still fire before the
            // window closes.
            base.OnLoad(e);
            if (!_isStartCheckOK)
            {
                Close();
                return;
            }
            // These steps run only after a passing check. LoadMenu comes before MenuEnableSet,
            // which sets state on the tools it built.
            ToolBarVersionUp();
            OldListMove();
            LoadMenu();
            MenuEnableSet();
        }

        /// <summary>変更があれば保存するか尋ねてから閉じます</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Cancel is set before base.OnFormClosing, so FormClosing handlers see the result of
            // the save prompt. Settings are saved only when closing goes ahead.
            e.Cancel = !ConfirmSave();
            base.OnFormClosing(e);
            if (!e.Cancel)
            {
                configManager.Save();
            }
        }

        #endregion

        #region メニュー

        /// <summary>ツールの表示を設定します（ないツールは何もしない）</summary>
        protected void MenuVisibleSet(string toolKey_, bool visible_)
        {
            if (ultraToolbarsManager1.Tools.IndexOf(toolKey_) >= 0)
            {
                ultraToolbarsManager1.Tools[toolKey_].SharedProps.Visible = visible_;
            }
        }

        /// <summary>ツールがメニューに表示されているか（帳票のツールなら、その帳票がメニューで選ばれ、表示する条件に合うか）</summary>
        public bool IsToolVisible(string toolKey_)
        {
            return ultraToolbarsManager1.Tools.IndexOf(toolKey_) >= 0 && ultraToolbarsManager1.Tools[toolKey_].SharedProps.Visible;
        }

        /// <summary>ツールの使用可否を設定します</summary>
        protected void MenuEnableSetSub(string toolKey_, bool enabled_)
        {
            if (ultraToolbarsManager1.Tools.IndexOf(toolKey_) >= 0)
            {
                ultraToolbarsManager1.Tools[toolKey_].SharedProps.Enabled = enabled_;
            }
        }

        /// <summary>帳票グループのポップアップをメニューバーの位置に加えます</summary>
        protected void AddToolPopup(int position_, string key_, string caption_, bool visible_)
        {
            if (ultraToolbarsManager1.Tools.IndexOf(key_) < 0)
            {
                PopupMenuTool popup = new PopupMenuTool(key_);
                popup.SharedProps.Caption = caption_;
                ultraToolbarsManager1.Tools.Add(popup);
            }
            ultraToolbarsManager1.Tools[key_].SharedProps.Visible = visible_;
            if (ultraToolbarsManager1.MenuBarTools.IndexOf(key_) < 0)
            {
                // The position is clamped to the bar length. For example, position 10 on a bar
                // with 4 tools inserts at 4, the end.
                ultraToolbarsManager1.MenuBarTools.InsertTool(Math.Min(position_, ultraToolbarsManager1.MenuBarTools.Count), key_);
            }
        }

        /// <summary>帳票グループのポップアップとツリーのグループを除きます</summary>
        protected void RemoveToolPopup(string key_)
        {
            if (ultraToolbarsManager1.Tools.IndexOf(key_) >= 0)
            {
                ultraToolbarsManager1.Tools.Remove(ultraToolbarsManager1.Tools[key_]);
            }
            if (ultraTreeTyohyoMenu.Nodes.IndexOf(key_) >= 0)
            {
                ultraTreeTyohyoMenu.Nodes.RemoveAt(ultraTreeTyohyoMenu.Nodes.IndexOf(key_));
            }
        }

        /// <summary>区分の帳票メニューを消します（グループがなければ例外）</summary>
        protected void MenuClear(string kubun_, string ParentKey_)
        {
            RemoveGroupTools((PopupMenuTool)ultraToolbarsManager1.Tools[ParentKey_], kubun_);
            if (ultraTreeTyohyoMenu.Nodes.IndexOf(ParentKey_) >= 0)
            {
                ultraTreeTyohyoMenu.Nodes[ParentKey_].Nodes.Clear();
            }
        }

        /// <summary>情報バーの表示を初期状態にします</summary>
        protected void MenuTextInitialize(string key_, string caption_, bool enabled_)
        {
            if (ultraToolbarsManager1.Tools.IndexOf(key_) >= 0)
            {
                ultraToolbarsManager1.Tools[key_].SharedProps.Caption = caption_;
                ultraToolbarsManager1.Tools[key_].SharedProps.Enabled = enabled_;
            }
        }

        /// <summary>情報バーに「項目：値」を表示します</summary>
        protected void SetHojinJohoBarCaption(string key_, string caption_, string value_)
        {
            if (ultraToolbarsManager1.Tools.IndexOf(key_) >= 0)
            {
                ultraToolbarsManager1.Tools[key_].SharedProps.Caption = caption_ + "：" + value_;
            }
        }

        private static DataRow[] ChildRows(DataRow[] rows_, string kubun_, string parent_)
        {
            // PARENT is read with "as string", so a DBNull parent becomes null and never matches a
            // parent ID.
            return Array.FindAll(rows_, r => (string)r["KUBUN"] == kubun_ && (bool)r["VISIBLE"] && (r["PARENT"] as string) == parent_);
        }

        private ToolBase AddMenuTool(PopupMenuTool popup_, string key_, string caption_, bool isPopup_)
        {
            // An existing tool with this key is removed first, so it is re-created with the
            // current kind (popup or button) and caption.
            if (ultraToolbarsManager1.Tools.IndexOf(key_) >= 0)
            {
                ultraToolbarsManager1.Tools.Remove(ultraToolbarsManager1.Tools[key_]);
            }
            ToolBase tool = isPopup_ ? (ToolBase)new PopupMenuTool(key_) : new ButtonTool(key_);
            tool.SharedProps.Caption = caption_;
            ultraToolbarsManager1.Tools.Add(tool);
            popup_.Tools.AddTool(key_);
            return tool;
        }

        private void RemoveGroupTools(PopupMenuTool popup_, string kubun_)
        {
            // The loop runs backwards, so RemoveAt does not shift entries not yet checked. Only
            // tools whose key ends in "_" + kubun are removed.
            for (int i = popup_.Tools.Count - 1; i >= 0; i--)
            {
                if (popup_.Tools[i].Key.EndsWith("_" + kubun_))
                {
                    popup_.Tools.RemoveAt(i);
                }
            }
        }

        private UltraTreeNode TreeGroupNode(string key_)
        {
            if (ultraTreeTyohyoMenu.Nodes.IndexOf(key_) < 0)
            {
                // The new group goes before the first existing group whose menu bar position is
                // not lower than its own, so tree order follows menu bar order.
                UltraTreeNode node = new UltraTreeNode(key_, key_);
                int index = 0;
                int position = ultraToolbarsManager1.MenuBarTools.IndexOf(key_);
                while (index < ultraTreeTyohyoMenu.Nodes.Count && ultraToolbarsManager1.MenuBarTools.IndexOf(ultraTreeTyohyoMenu.Nodes[index].Key) < position)
                {
                    index++;
                }
                ultraTreeTyohyoMenu.Nodes.Insert(index, node);
                node.Expanded = true;
            }
            return ultraTreeTyohyoMenu.Nodes[key_];
        }

        /// <summary>ツリーの帳票を押した時：メニューの同じキーのツールと同じに処理します（帳票を開く、e-Tax送信ファイル）</summary>
        private void UltraTreeTyohyoMenu_NodeClick(object sender, NodeEventArgs e)
        {
            // Only report nodes act. Group nodes have no Parent and are ignored. Tree keys equal
            // tool keys, so the tool indexer finds the same tool.
            if (e.TreeNode.Parent != null)
            {
                ultraToolbarsManager1_ToolClick(this, new ToolClickEventArgs(ultraToolbarsManager1.Tools[e.TreeNode.Key], null));
            }
        }

        #endregion

        #region 子画面

        /// <summary>名前（ID_KUBUN）の子画面があるか</summary>
        protected bool IsMdiChildExistence(string name_)
        {
            return SearchChildForm(name_) != null;
        }

        /// <summary>名前の子画面をアクティブにします</summary>
        protected void ActivateMdi(string name_)
        {
            SearchChildForm(name_)?.Activate();
        }

        /// <summary>名前の子画面があれば閉じます</summary>
        protected void ChildFormClose(string name_)
        {
            SearchChildForm(name_)?.Close();
        }

        /// <summary>名前の子画面を探します（なければ null）</summary>
        protected FormMDIBase SearchChildForm(string name_)
        {
            foreach (Form child in MdiChildren)
            {
                // A match needs both the name and the FormMDIBase type.
                if (child.Name == name_ && child is FormMDIBase)
                {
                    return (FormMDIBase)child;
                }
            }
            return null;
        }

        /// <summary>すべての子画面を再描画します</summary>
        public void RedrawMDIChildren()
        {
            foreach (Form child in MdiChildren)
            {
                (child as FormMDIBase)?.DBReDraw();
            }
        }

        /// <summary>アクティブな子画面の帳票をツリーで選択します</summary>
        protected void TreeActive()
        {
            if (ActiveMdiChild == null)
            {
                return;
            }
            foreach (UltraTreeNode group in ultraTreeTyohyoMenu.Nodes)
            {
                UltraTreeNode node = FindNode(group, ActiveMdiChild.Name);
                if (node != null)
                {
                    ultraTreeTyohyoMenu.ActiveNode = node;
                    return;
                }
            }
        }

        private static UltraTreeNode FindNode(UltraTreeNode parent_, string key_)
        {
            foreach (UltraTreeNode node in parent_.Nodes)
            {
                UltraTreeNode found = node.Key == key_ ? node : FindNode(node, key_);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// 子画面が閉じた時：Mono は最後の子画面が閉じても MdiChildActivate を起こさないので、
        /// 閉じ終わった後に起こして、子画面で決まるメニューの可否を設定し直させます。
        /// </summary>
        private void MdiClient_ControlRemoved(object sender, ControlEventArgs e)
        {
            // BeginInvoke needs a live handle, so nothing is posted while the form is disposing.
            // The deferred call runs after the removal has finished.
            if (IsHandleCreated && !IsDisposed && !Disposing)
            {
                BeginInvoke((Action)(() =>
                {
                    // Checked again because the form can be disposed between posting and running.
                    if (!IsDisposed)
                    {
                        OnMdiChildActivate(EventArgs.Empty);
                    }
                }));
            }
        }

        /// <summary>すべての子画面を閉じます</summary>
        protected void CloseAllChildren()
        {
            // MdiChildren returns a new array, so closing children inside the loop does not
            // disturb the iteration.
            foreach (Form child in MdiChildren)
            {
                child.Close();
            }
        }

        #endregion

        #region 子画面の状態

        /// <summary>セルが入力できるか（項目の編集）</summary>
        protected void ChangeOverWeiteState(bool state_)
        {
            MenuEnableSetSub("項目の編集", state_);
        }

        /// <summary>選択項目の状態（選択項目のセルはないので何もしない）</summary>
        protected void ChangeSelectComboBox(bool state_)
        {
        }

        /// <summary>明細の行の編集（行の編集のツールはないので何もしない）</summary>
        protected void ChangeRowEditState(bool canEditRows_)
        {
        }

        /// <summary>セルの切り取り・コピー・貼り付け</summary>
        protected void ChangeCellEditState(bool canCut_, bool canCopy_, bool canPaste_)
        {
            MenuEnableSetSub("切り取り", canCut_);
            MenuEnableSetSub("コピー", canCopy_);
            MenuEnableSetSub("貼り付け", canPaste_);
        }

        /// <summary>データの変更（上書き）</summary>
        protected void ChangeSaveState(bool modified_)
        {
            MenuEnableSetSub("上書き", _dataManager.IsDataAlive && !_dataManager.IsReadOnly);
        }

        /// <summary>タブ（頁）が変わった時：印字設定・印刷プレビューの可否を設定し直します</summary>
        protected void ChangePageState(int pageIndex_)
        {
            // Recomputes every menu state rather than only the page-dependent tools.
            MenuEnableSet();
        }

        #endregion

        #region ツール

        /// <summary>製品が処理しないツールの処理です（製品のツール処理が最初に呼びます）</summary>
        protected void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                FormMDIBase active = ActiveMdiChild as FormMDIBase;
                // メニューを押してもセルからフォーカスは移らないので、入力中の文字をここで書き込む
                active?.CommitActiveCell();
                switch (e.Tool.Key)
                {
                    case "新規作成":
                        NewData();
                        break;
                    case "上書き":
                        SaveData();
                        break;
                    case "項目の編集":
                        active?.EditField();
                        break;
                    case "切り取り":
                        active?.Cut();
                        break;
                    case "コピー":
                        active?.Copy();
                        break;
                    case "貼り付け":
                        active?.Paste();
                        break;
                    case "KOE000_DENSHI":
                        MakeDenshiFile();
                        break;
                    default:
                        // Any key not listed above is taken as a report key of the form ID_KUBUN.
                        TyouhyouShow(e.Tool.Key, e.Tool.SharedProps.Caption);
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>変更があれば保存するか尋ね、続けてよければ true を返します</summary>
        protected bool ConfirmSave()
        {
            (ActiveMdiChild as FormMDIBase)?.CommitActiveCell();
            // This check comes after the active cell is committed, so a value still being typed
            // counts as a change.
            if (_dataManager == null || !_dataManager.IsDataAlive || !_dataManager.Modified)
            {
                return true;
            }
            // Yes continues only if the save succeeds. No continues without saving. Any other
            // answer stops the caller.
            switch (messageManagerLambda.MessageShow("M02"))
            {
                case "LambdaYes":
                    return SaveData();
                case "LambdaNo":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>新規作成：変更の保存を尋ね、子画面を閉じて、初期値を設定して計算したデータを作ります</summary>
        private void NewData()
        {
            if (!ConfirmSave())
            {
                return;
            }
            CloseAllChildren();
            // Events stay off while the new data is built and defaults are set. The finally block
            // turns them back on even if a step throws.
            _dataManager.InvokeEvent = false;
            try
            {
                _dataManager.NewData();
                ResetMainMenu();
                DefaultValueSet();
                _dataManager.calculateAllExecute?.Invoke(_dataManager, EventArgs.Empty);
            }
            finally
            {
                _dataManager.InvokeEvent = true;
            }
            // Cleared after defaults and calculation, so brand-new data is not reported as
            // modified.
            _dataManager.Modified = false;
            DataLoaded();
        }

        /// <summary>T の MainMenu を製品の帳票メニューに戻します</summary>
        private void ResetMainMenu()
        {
            // Clear followed by Merge replaces every menu row with the product's own menu rows.
            _dataManager.T.Tables["MainMenu"].Clear();
            _dataManager.T.Tables["MainMenu"].Merge(mainMenuDataSet.Tables["MainMenu"]);
        }

        /// <summary>新規作成・開いた後にメニューと情報バーを作り直します</summary>
        protected void DataLoaded()
        {
            LoadMenu();
            MenuEnableSet();
        }

        /// <summary>上書き保存します。新規のデータと読み取り専用のデータは、データフォルダに保存するファイル名を尋ねます</summary>
        private bool SaveData()
        {
            string path = _dataManager.FilePath;
            // New data has no path, and read-only data cannot be written back, so both ask for a
            // name in the data folder.
            if (string.IsNullOrEmpty(path) || _dataManager.IsReadOnly)
            {
                using (DialogPropertyEdit dialog = new DialogPropertyEdit())
                {
                    dialog.Text = "上書き保存";
                    dialog.IsFileNameEdit = true;
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }
                    path = lambdaStorage.GetFullPath(dialog.FileName);
                }
                if (File.Exists(path) && messageManagerLambda.MessageShow("M13", Path.GetFileName(path)) != "LambdaYes")
                {
                    return false;
                }
            }
            // Save exceptions are not caught here. The tool click handler reports them.
            _dataManager.Save(path);
            MenuEnableSet();
            return true;
        }

        /// <summary>
        /// 申告の帳票（メニューで選択され、表示されている基本情報・申告書・決算書・収支内訳書・計算書）と電子申告の帳票のデータを、
        /// 電子申告データのフォルダに送信ファイルとして書きます
        /// </summary>
        private void MakeDenshiFile()
        {
            DataSet denshi = new DataSet("DENSHI");
            List<string> ids = new List<string>();
            foreach (DataRow row in _dataManager.T.Tables["MainMenu"].Rows)
            {
                string kubun = (string)row["KUBUN"];
                // A report is included only when its kubun is in the list, it is selected, and its
                // menu tool is visible.
                if (Array.IndexOf(new string[] { "KIHON", "SINKOKU", "KESSAN", "SYUSHI", "KEISAN" }, kubun) >= 0 && MenuUtility.IsFormSelected(_dataManager, (string)row["ID"], kubun) && IsToolVisible(row["ID"] + "_" + kubun))
                {
                    ids.Add((string)row["ID"]);
                }
            }
            ids.AddRange(_dataManager.getDenshiListProc(_dataManager));
            foreach (string id in ids)
            {
                foreach (DataTable table in _dataManager.T.Tables)
                {
                    // A table matches when its name is the ID itself or the ID plus one character.
                    // For ID "A1", "A1" and "A1B" match but "A1BC" does not.
                    if (table.TableName.StartsWith(id) && table.TableName.Length <= id.Length + 1 && table.Rows.Count > 0)
                    {
                        denshi.Tables.Add(table.Copy());
                    }
                }
            }
            // Personal is the user's documents folder. CreateDirectory does nothing when the
            // folder already exists.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "魔法陣", "電子申告データ");
            Directory.CreateDirectory(folder);
            string name = string.IsNullOrEmpty(_dataManager.FilePath) ? "新規データ" : Path.GetFileNameWithoutExtension(_dataManager.FilePath);
            string path = Path.Combine(folder, name + ".xml");
            // The schema is written with the data so the column types can be read back from the
            // file alone.
            denshi.WriteXml(path, XmlWriteMode.WriteSchema);
            messageManagerLambda.MessageShow("M03", path);
        }

        #endregion
    }
}
