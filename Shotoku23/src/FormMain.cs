/*
 * Runs the main window of an income tax program. The constructor wires the shared _dataManager to
 * calculation, conversion and list callbacks, and the Load handler reads the embedded menu XML and
 * schema into its DataSet. The MainMenu table in that DataSet, with ID, KUBUN and VISIBLE columns,
 * is the shared state behind the toolbar popups and the form tree. SetMenuList, MenuKessanFix and
 * the menu-edit handler rewrite that table, and MenuEnableSet then enables tools from the current
 * data. One toolbar handler dispatches dialogs, printing and child windows, each named ID_KUBUN so
 * later lookups can find it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Data;
using System.IO;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Shotoku23.Properties;
using System.Management;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 魔法陣 所得税 平成23年度版のメイン画面です
    /// </summary>
    public class FormMain : FormMainBase
    {
        /// <summary>
        /// Designer container. Dispose releases it only when it is not null; InitializeComponent as
        /// shown never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The ten buttons get IDs such as SHOTOKUOK and SHOTOKU005Yes in InitializeComponent and
        /// are registered with messageManagerKobetu. MessageShow returns the ID of the pressed
        /// button, and the menu-edit handler compares that ID against SHOTOKU005Yes.
        /// </summary>
        private Hand.Fendevio.Lambda.MessageButton messageButton1;
        private Hand.Fendevio.Lambda.MessageButton messageButton2;
        private Hand.Fendevio.Lambda.MessageButton messageButton3;
        private Hand.Fendevio.Lambda.MessageButton messageButton4;
        private Hand.Fendevio.Lambda.MessageButton messageButton5;
        private Hand.Fendevio.Lambda.MessageButton messageButton6;
        private Hand.Fendevio.Lambda.MessageButton messageButton7;
        private Hand.Fendevio.Lambda.MessageButton messageButton8;
        private Hand.Fendevio.Lambda.MessageButton messageButton9;
        private Hand.Fendevio.Lambda.MessageButton messageButton10;
        /// <summary>
        /// The eight settings define the messages SHOTOKU001 to SHOTOKU008. Every non-empty accept
        /// or cancel ID they name is one of the button IDs registered alongside them. Messages with
        /// a single OK button leave CancelButton empty.
        /// </summary>
        private Hand.Fendevio.Lambda.MessageSetting messageSetting1;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting2;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting3;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting4;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting5;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting6;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting7;
        private Hand.Fendevio.Lambda.MessageSetting messageSetting8;

        /// <summary>
        /// FormMain の新しいインスタンスを初期化します
        /// </summary>
        public FormMain()
        {
            // Designerの初期化
            InitializeComponent();
            this.Text = "魔法陣 所得税 平成23年度版";
            // The base toolbar's ToolClick is routed to this form's handler, which forwards each
            // click to the base handler before its own switch. The menu-setting button and the
            // opening page also call this handler directly, passing a ToolClickEventArgs built for
            // a named tool.
            base.Toolbars.ToolClick += new ToolClickEventHandler(ultraToolbarsManager1_ToolClick);

            //Lambda Product 設定
            LambdaMainProperty.ProductType = ProductType.Shotoku23;

            //DataManagerの設定
            _dataManager.Product = ProductType.Shotoku23;
            _dataManager.Edition = 2011;
            // FormMain_Load later compares Version with the stored ListVersion, and a mismatch
            // triggers the list refresh there.
            _dataManager.Version = FormVersionInfo.ProgramVersion;
            _dataManager.Ban = "23";
            // Through these delegates the data manager calls back into CalculateMain and
            // ConvertMain for the three list procs, the delete hook, full and partial calculation
            // and the after-load step. This lets the data manager run product code without
            // referring to it directly.
            _dataManager.getListNameProc = new DataManager.GetListNameProc(CalculateMain.GetListName);
            _dataManager.getDenshiListProc = new DataManager.GetDenshiListProc(CalculateMain.GetDenshiList);
            _dataManager.getDenshiListViewProc = new DataManager.GetDenshiListViewProc(CalculateMain.GetDenshiListView);
            // NotDeleteListItems returns a new empty list for any field name it is given.
            _dataManager.notDeleteListItems = NotDeleteListItems;
            _dataManager.listDeleteClickAfter = new DataManager.ListDeleteClickAfter(CalculateMain.ListDeleteClickAfter);
            _dataManager.calculateAllExecute = new DataManager.CalculateAllExecute(CalculateMain.AllExecute);
            _dataManager.calculatePartExecute = new DataManager.CalculatePartExecute(CalculateMain.ZeirishiCalcExecute);
            _dataManager.afterLoadProc = new DataManager.AfterLoadProc(ConvertMain.Open);
            _dataManager.OldTSetVersionUpType = OldTSetVersionUpType.確認しない;

            // One LambdaStorage instance is the save storage here, and OpeningPageShow later hands
            // the same instance to the data manager as its load storage, so both paths share it.
            lambdaStorage = new LambdaStorage();
            _dataManager.StorageForSave = lambdaStorage;
            _dataManager.MessageManKobetu = messageManagerKobetu;

            //FormOpenBaseのメソッドを使いたいのでUCDataListRecentOpenを渡している
            FormOpen.DataColumnInitialize(this.UCDataListRecentOpen, false);
        }

        /// <summary>
        /// Form_Loadです
        /// </summary>
        /// <remarks>
        /// バージョン、区分チェック後起動時に実行するメソッドです
        /// </remarks>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // When _isStartCheckOK is false, all setup below is skipped. That leaves the
            // configuration, menu data, schema and calculation manager untouched for this run.
            if (!_isStartCheckOK)
            {
                return;
            }
            //古いconfigから設定を継承
            FendevioCommon2.FendevioCommonConfigManager.GetInstance().Setting.OldConfigTransfar(ProductType.Shotoku23, "23", "22");
            // Settings carried over from the Ban 22 configuration are saved at once, before this
            // product's own configuration manager is adjusted below.
            FendevioCommon2.FendevioCommonConfigManager.GetInstance().Save();

            // OldConfigFix runs only when the stored Ban differs from "23", for example a stored
            // "22". Ban is then set to "23", so later starts skip the fix.
            if (configManager.Setting.Ban != "23")
            {
                configManager.Setting.OldConfigFix();
            }
            configManager.ProductType = ProductType.Shotoku23;
            configManager.Ban = "23";

            // The calculation manager is built on the same _dataManager that the delegates wired
            // in the constructor act on.
            InstanceOfCalcManager = new CalculateMain(_dataManager);

            // Toolbar and tree updates are batched. EndUpdate sits in finally, so an exception in
            // ToolBarInitialize cannot leave either control frozen.
            this.Toolbars.BeginUpdate();
            this.TreeTyohyo.BeginUpdate();
            try
            {
                ToolBarInitialize();
            }
            finally
            {
                this.Toolbars.EndUpdate();
                this.TreeTyohyo.EndUpdate();
            }

            //メニューデータの読込
            Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            // The menu definition is an embedded resource. With a wrong resource name
            // GetManifestResourceStream returns null, and the StreamReader constructor then
            // throws.
            Stream st = asm.GetManifestResourceStream("Hand.Fendevio.Shotoku23.MenuData.xml");
            StreamReader sr = new StreamReader(st, System.Text.Encoding.GetEncoding("UTF-8"));
            mainMenuDataSet.ReadXml(sr);
            sr.Close();

            //スキーマの読込
            st = asm.GetManifestResourceStream("Hand.Fendevio.Shotoku23.Shotoku2011.xsd");
            sr = new StreamReader(st, System.Text.Encoding.GetEncoding("UTF-8"));
            // The schema defines T's tables before DBChangeEventEntry runs and before the MainMenu
            // table is added next to them.
            _dataManager.T.ReadXmlSchema(sr);
            sr.Close();

            _dataManager.DBChangeEventEntry();
            // Copy is needed because a DataTable can belong to only one DataSet, and adding
            // mainMenuDataSet's own table would throw. With a copy, T's menu can be edited while
            // mainMenuDataSet keeps the loaded definition, which RebuildingMenuSort receives
            // later.
            _dataManager.T.Tables.Add(mainMenuDataSet.Tables["MainMenu"].Copy());

            // The help file name follows Ban, so Ban "23" gives Shotoku23.pdf.
            Lambda.ShowHelp.pdfName = "Shotoku" + _dataManager.Ban + ".pdf";

            //リストバージョンが違っていた場合には、リスト情報を更新する
            if (configManager.Setting.ListVersion != _dataManager.Version.ToString())
            {
                // Any exception during the refresh is swallowed. The finally block still records
                // the new version, so a failed refresh is not tried again on the next start.
                try
                {
                    // The three KZKIHO lists are read before UpdateListInfo replaces the list
                    // information, then written back under the X_ZEIRISHI keys. The entries
                    // collected so far therefore carry over into the new keys.
                    string[,] adr = ListManager.GetList(_dataManager, "KZKIHO_T_1_1_2", string.Empty);
                    string[,] katagaki = ListManager.GetList(_dataManager, "KZKIHO_T_1_1_4", string.Empty);
                    string[,] nm = ListManager.GetList(_dataManager, "KZKIHO_T_1_1_5", string.Empty);

                    ListManager.UpdateListInfo();

                    ListManager.SetList(_dataManager, "X_ZEIRISHIADR", string.Empty, adr);
                    // Length counts every element of the two-dimensional array, so this list is
                    // copied only when it has more than two cells. A 1 by 2 array (Length 2) is
                    // skipped; a 2 by 2 array (Length 4) is copied.
                    if (katagaki.Length > 2)
                    {
                        ListManager.SetList(_dataManager, "X_ZEIRISHIKATAGAKI", string.Empty, katagaki);
                    }
                    ListManager.SetList(_dataManager, "X_ZEIRISHINM", string.Empty, nm);
                }
                catch
                {
                }
                finally
                {
                    //リストバージョンのみ更新とするため
                    configManager.Setting.ListVersion = _dataManager.Version.ToString();
                }
            }
        }

        /// <summary>
        /// デフォルトの値を表示します
        /// </summary>
        /// <remarks>
        /// 新規作成時に入力欄に表示する初期値の設定を行います
        /// </remarks>
        protected override void DefaultValueSet()
        {
            // Base defaults come first. DefaultValueSetProc is then called with a null old table,
            // so every form visible in MainMenu counts as newly shown and the KOF001 to KOF003
            // flags are also set.
            base.DefaultValueSet();

            DefaultValueSetProc(_dataManager.T.Tables["MainMenu"], null);

            // The SINKOKU group is rebuilt after the defaults are written, so its visibility rules
            // read the return kind and kubun values just set.
            this.SetMenuList("SINKOKU", "申告書");
            // X_ZEIRISHIKBN is set to "0" before FormZeirishiMaster fills in its own defaults from
            // the data manager.
            _dataManager["X_ZEIRISHIKBN"].SS = "0";
            FormZeirishiMaster.DefaultZeirishiSet(_dataManager);
        }

        /// <summary>
        /// FormMainが表示された時のイベントです
        /// </summary>
        /// <remarks>
        /// メインフォーム表示後、初期プロジェクトを作成、または前回終了時のプロジェクトを開く処理を実行します
        /// </remarks>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            // The toolbar is made visible only once the form is shown. The opening page then
            // appears over the visible main window, and only when the start-page setting is on.
            this.Toolbars.Visible = true;

            //メインフォームが表示されてから起動画面を表示する
            if (configManager.Setting.IsStartPageShow)
            {
                OpeningPageShow();
            }
        }

        /// <summary>
        /// 起動時に表示する【開く】画面です
        /// </summary>
        /// <remarks>
        /// オプション説定画面で「起動時最近使用したファイルを開く画面を使用する」にチェックが入っている時のみ表示されます
        /// 前回開いたファイルを残そうとしたら、今から開くとき前のファイルがあるときはそのままにする
        /// </remarks>
        private void OpeningPageShow()
        {
            //起動時以外は行わない
            if (!string.IsNullOrEmpty(_dataManager.FilePath))
            {
                // A non-empty FilePath means data is already loaded, so the opening page is not
                // shown over it.
                return;
            }
            try
            {
                using (var formOpening = new FormOpening())
                {
                    // The data manager is given lambdaStorage as load storage before FormOpening
                    // can load anything through it.
                    _dataManager.StorageForLoad = lambdaStorage;
                    formOpening.DataManager = _dataManager;
                    formOpening.ShowDialog();

                    // "New" marks a request for new data and goes through the same tool-click path
                    // as the 新規作成 menu item. An empty FileName does nothing; any other value is
                    // opened as a file path.
                    if (formOpening.FileName == "New")
                    {
                        //新規作成
                        ultraToolbarsManager1_ToolClick(this, new ToolClickEventArgs(Toolbars.Tools["新規作成"], null));
                    }
                    else if (formOpening.FileName != "")
                    {
                        FileOpenProc(formOpening.FileName);
                    }


                }
            }
            catch (System.Exception)
            {
                //同時運用の際、存在しないFileStreamの情報を渡すなどの処理が起こる場合があるようで、
                //その際に同じファイルを使っているかの比較ができないで落ちるので、その場合には処理を行わない。
            }

        }

        /// <summary>
        /// 使用している国税連製dllのバージョンチェック
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// dllをバージョンアップしたら更新しなければいけません
        /// </remarks>
        protected override string DLLVersionCheck()
        {
            string errMsg = "";
            try
            {
                // Each version is compared as an exact string, so any build number other than the
                // listed one counts as a mismatch.
                if (Lambda2.VersionClass.GetVersion() != "1.0.2.1")
                {
                    errMsg += "Lambda2.dll , ";
                }
                if (FendevioCommon2.VersionClass.GetVersion() != "1.0.0.1")
                {
                    errMsg += "FendevioCommon2.dll , ";
                }
                if (FendevioShared23.VersionClass.GetVersion() != "1.0.4.0")
                {
                    errMsg += "FendevioShared23.dll , ";
                }
                if (Athena.DenshiMaster2.VersionClass.GetVersion() != "1.0.2.0")
                {
                    errMsg += "DenshiMaster2.dll , ";
                }
                // Each mismatch adds "name , ". The trailing separator is then cut, so two
                // mismatches give "Lambda2.dll , FendevioCommon2.dll". An empty result means every
                // version matched.
                if (errMsg.EndsWith(" , "))
                {
                    errMsg = errMsg.Remove(errMsg.Length - 3);
                }
            }
            catch (Exception)
            {
                // Any exception replaces the partial list with the fixed failure text, so callers
                // also get a non-empty string in that case.
                errMsg = "バージョンチェック失敗";
            }
            return errMsg;
        }

        /// <summary>
        /// ツールバーを初期化します
        /// </summary>
        private void ToolBarInitialize()
        {
            // Base toolbar tools that this product does not use are hidden first, and the
            // product's own tools are shown after them.
            MenuVisibleSet("予定申告データ作成", false);
            MenuVisibleSet("納付書伝送ファイル作成", false);
            MenuVisibleSet("データ変換", false);
            MenuVisibleSet("OCR印刷", false);
            MenuVisibleSet("あて名印刷", false);
            MenuVisibleSet("帳票名の編集", false);
            MenuVisibleSet("小計の設定", false);
            MenuVisibleSet("テキストファイルの読込・出力", false);
            MenuVisibleSet("処理選択", false);

            // These tools are shown unconditionally here; MenuEnableSet and JohoBarChange later
            // decide whether they are enabled, and for some of them whether they are visible.
            MenuVisibleSet("申告の種類", true);
            MenuVisibleSet("青白区分", true);
            MenuVisibleSet("翌年度準備", true);
            MenuVisibleSet("申告書印刷", true);
            MenuVisibleSet("青色決算書印刷", true);
            MenuVisibleSet("収支内訳書印刷", true);
            MenuVisibleSet("住宅借入金計算書印刷", true);
            MenuVisibleSet("帳票メニューの設定", true);

            // The tree menu's tooltip is set in code: a title plus a multi-line text with \r\n
            // breaks.
            UltraToolTipInfo tInfo = this.ultraToolTipManager1.GetUltraToolTip(this.ultraTreeTyohyoMenu);
            tInfo.ToolTipTitle = "帳票メニュー";
            tInfo.ToolTipText = "編集したい帳票名をクリックして下さい。\r\n入力画面が開きます。\r\n\r\nここに表示されていない帳票を追加したい場合は\r\n下の「メニュー設定」ボタン、\r\nあるいはメニューの「帳票メニューの設定」\r\nを押して下さい。";

            // In debug mode the generic debug popup is hidden and the 所得税デバッグ画面 popup is shown.
            // Outside debug mode neither call runs, and both keep their loaded state.
            if (ConfigManager.GetInstance().Setting.IsDebugMode)
            {
                //デバッグ画面制御
                MenuVisibleSet("デバッグ画面", false);
                MenuVisibleSet("所得税デバッグ画面", true);
            }
            // Of the carry-over tools only データ繰越B stays visible; its click runs
            // ConvertMain.Kurikoshi.
            this.ultraButtonMenuSet.Visible = true;
            MenuVisibleSet("データ繰越Old", false);
            MenuVisibleSet("データ繰越New", false);
            MenuVisibleSet("データ繰越B", true);
            MenuVisibleSet("データ繰越", false);
            // データ変換 was hidden above and is shown again here with a new caption and tooltip. The
            // later call wins, so the order of the two MenuVisibleSet calls decides its final
            // state.
            MenuVisibleSet("データ変換", true);
            this.Toolbars.Tools["データ変換"].SharedProps.Caption = "準備入力データ読込(&D)";
            this.Toolbars.Tools["データ変換"].SharedProps.ToolTipText = "前年度版で作成した準備データを読込みます";
            MenuVisibleSet("翌年度準備処理", true);
            // 印字設定 is enabled here at start; MenuEnableSet later ties it to whether the active
            // child window supports print settings.
            this.Toolbars.Tools["印字設定"].SharedProps.Enabled = true;

            // AddToolPopup takes a position, a key and a caption. The & in each caption marks the
            // keyboard access key, giving Alt+1 to Alt+4, Alt+6 and Alt+7.
            AddToolPopup(2, "基本情報", "(&1)基本情報", true);
            AddToolPopup(3, "申告書", "(&2)申告書", true);
            // Only one statement popup may exist. The popup not matching KessanCaption is removed
            // before the matching one is added at position 4, the same swap KessanChange performs
            // later when the status changes.
            this.RemoveToolPopup(KessanCaption == "収支内訳書" ? "青色決算書" : "収支内訳書");
            AddToolPopup(4, KessanCaption, "(&3)" + KessanCaption, true);
            AddToolPopup(5, "計算書・明細書", "(&4)計算書・明細書", true);
            AddToolPopup(9, "電子申告", "(&6)電子申告", true);
            AddToolPopup(10, "納付額管理表", "(&7)納付額管理表", true);

            // The overwrite, item-edit and clipboard tools start disabled.
            this.MenuEnableSetSub("上書き", false);
            this.MenuEnableSetSub("項目の編集", false);
            this.MenuEnableSetSub("切り取り", false);
            this.MenuEnableSetSub("コピー", false);
            this.MenuEnableSetSub("貼り付け", false);

        }

        /// <summary>
        /// ツールバーの更新です
        /// </summary>
        /// <remarks>
        /// ツールバーのメニューが他のビルドバージョンにあって、最新バージョンに無い場合は無条件で添加されてしまいます
        /// その場合はこのメソッドで添加メソッドを処理して添加を防止する事が必要です
        /// </remarks>
        protected override void ToolBarVersionUp()
        {
            // The 住民税(KODE09) button is added only when the toolbar lacks it and debug mode is on.
            // It is inserted at the current position of the KODE91 tool, so it lands just before
            // that tool in the debug popup.
            if (this.ultraToolbarsManager1.Tools.IndexOf("住民税(KODE09)") < 0 && ConfigManager.GetInstance().Setting.IsDebugMode)
            {
                ButtonTool btn = new ButtonTool("住民税(KODE09)");
                btn.SharedProps.Caption = "住民税(KODE09)";
                this.ultraToolbarsManager1.Tools.Add(btn);
                (this.ultraToolbarsManager1.Tools["所得税デバッグ画面"] as PopupMenuTool).Tools.InsertTool((this.ultraToolbarsManager1.Tools["所得税デバッグ画面"] as PopupMenuTool).Tools.IndexOf("E_tax用特殊番号(KODE91)"), "住民税(KODE09)");
            }
        }

        /// <summary>
        /// 再描画処理
        /// </summary>
        protected override void ReDraw(object sender_, EventArgs eventArgs_)
        {
            base.ReDraw(sender_, eventArgs_);
        }

        /// <summary>
        /// メニューの初期化
        /// </summary>
        protected override void MenuInitialize()
        {
            try
            {
                // Both the KESSAN and the SYUSHI groups are cleared whatever the status, so the
                // group belonging to the other status cannot remain. Any exception while clearing
                // is ignored.
                this.MenuClear("KIHON", "基本情報");
                this.MenuClear("SINKOKU", "申告書");
                this.MenuClear("KESSAN", "青色決算書");
                this.MenuClear("SYUSHI", "収支内訳書");
                this.MenuClear("KEISAN", "計算書・明細書");
                this.MenuClear("DENSHI", "電子申告");
                this.MenuClear("NOUFUK", "納付額管理表");
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// メニューを読み込む
        /// </summary>
        protected override void LoadMenu()
        {
            // The base load runs first. All groups are then cleared and rebuilt inside one
            // BeginUpdate/EndUpdate pair, closed in finally.
            base.LoadMenu();

            this.Toolbars.BeginUpdate();
            this.TreeTyohyo.BeginUpdate();
            try
            {
                //メニューを削除
                MenuInitialize();

                SetMenuList("KIHON", "基本情報");
                SetMenuList("SINKOKU", "申告書");
                // Only the statement group matching the current status is built: KESSAN with 青色決算書
                // for blue status, SYUSHI with 収支内訳書 otherwise.
                SetMenuList(KessanID, KessanCaption);
                SetMenuList("KEISAN", "計算書・明細書");
                SetMenuList("DENSHI", "電子申告");
                SetMenuList("NOUFUK", "納付額管理表");
            }
            finally
            {
                this.Toolbars.EndUpdate();
                this.TreeTyohyo.EndUpdate();
            }
        }

        /// <summary>
        /// ChangeメニューListのサブルーチンです
        /// </summary>
        /// <param name="ParentKey_"></param>
        private void SetMenuListSub(string ParentKey_, string TyohyoID_, bool _value)
        {
            // Sets one form's visibility in two places: the toolbar tool keyed by the full ID,
            // such as KOA011_SINKOKU, and the tree node with that key under ParentKey_. A missing
            // tool, parent or node is skipped, and any other exception is ignored.
            try
            {
                //toolsに存在するかどうかの比較
                if (this.Toolbars.Tools.IndexOf(TyohyoID_) >= 0)
                {
                    // Setting SharedProps changes every instance of the tool, so one call covers
                    // the tool in every menu that contains it.
                    this.Toolbars.Tools[TyohyoID_].SharedProps.Visible = _value;
                }

                //treeTyohyoに存在するかどうかの比較
                if (this.TreeTyohyo.Nodes.IndexOf(ParentKey_) >= 0)
                {
                    if (this.TreeTyohyo.Nodes[ParentKey_].Nodes.IndexOf(TyohyoID_) >= 0)
                    {
                        this.TreeTyohyo.Nodes[ParentKey_].Nodes[TyohyoID_].Visible = _value;
                    }
                }
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// 青色白色区分変更時の決算書、収支内訳書選択に対する処理
        /// </summary>
        /// <param name="DeleteParentKey_"></param>
        /// <param name="DeleteID_"></param>
        /// <param name="AddParentKey_"></param>
        /// <param name="AddID_"></param>
        private void MenuKessanFix(string DeleteParentKey_, string DeleteID_, string AddParentKey_, string AddID_)
        {
            // IDs have the form ID_KUBUN. "KOA110_SYUSHI" splits into ID KOA110 and KUBUN SYUSHI,
            // which together select the MainMenu row. An ID without an underscore makes index 1
            // throw, and the exception reaches the caller.
            string[] deleteIDSplits = DeleteID_.Split('_');
            DataRow[] dr = _dataManager.T.Tables["MainMenu"].Select("KUBUN = '" + deleteIDSplits[1] + "' AND ID = '" + deleteIDSplits[0] + "'");
            if (dr.Length > 0)
            {
                //非表示にする
                if (!((bool)dr[0]["VISIBLE"]))
                {
                    // If the row to hide is already hidden, the method returns before any rebuild
                    // and before the add side. Calling it again after a completed swap therefore
                    // changes nothing.
                    return;
                }
                dr[0]["VISIBLE"] = false;
                MenuEditPanel.ChildMenuSet(_dataManager.T, deleteIDSplits[1], deleteIDSplits[0], false);
            }
            // base.SetMenuList is called rather than this class's override. The override calls
            // MenuKessanFix for KESSAN and SYUSHI and would recurse.
            base.SetMenuList(deleteIDSplits[1], DeleteParentKey_);

            string[] addIDSplits = AddID_.Split('_');
            // The add side looks up its row the same way. A missing row is skipped, but its group
            // is still rebuilt.
            dr = _dataManager.T.Tables["MainMenu"].Select("KUBUN = '" + addIDSplits[1] + "' AND ID = '" + addIDSplits[0] + "'");
            if (dr.Length > 0)
            {
                //表示にする
                dr[0]["VISIBLE"] = true;
                MenuEditPanel.ChildMenuSet(_dataManager.T, addIDSplits[1], addIDSplits[0], true);
            }
            base.SetMenuList(addIDSplits[1], AddParentKey_);

            // After both groups are rebuilt from the table, the tools and nodes themselves are
            // set: the old form is hidden and its counterpart shown.
            SetMenuListSub(DeleteParentKey_, DeleteID_, false);
            SetMenuListSub(AddParentKey_, AddID_, true);
        }

        /// <summary>
        /// 納付書表示を作成
        /// </summary>
        public override void SetMenuList(string kubun_, string ParentKey_)
        {
            // Builds the group from MainMenu through the base, then applies product rules: SINKOKU
            // visibility from the return kind, statement swaps for KESSAN and SYUSHI, and the
            // NOUFUK rebuild. Any exception in the rules is swallowed, leaving the base result.
            base.SetMenuList(kubun_, ParentKey_);

            //所得税要 納付書関連
            try
            {
                // inputState is true only for the 通常 kubun. Both values are read from the data on
                // each call, so a later rebuild picks up any change.
                bool inputState = Table_KKIHON.GetShinkokuKubun(_dataManager) == ShinkokuKubunCD.通常;
                Table_KKIHON.SinkokuKind sinkokuKind = Table_KKIHON.GetSinkokuKind(_dataManager);

                if (kubun_ == "SINKOKU" && ParentKey_ == "申告書")
                {
                    // Worked case: kind 分離 with the 通常 kubun shows KOA022, KOA080, KOA024, KOA025
                    // and KOA026. It hides KOA011 to KOA013, KOA021, KOA023, KOA027, KOA028 and
                    // KOA128, and hides KOA029 because inputState is true.
                    this.SetMenuListSub(ParentKey_, "KOA011_SINKOKU", inputState && sinkokuKind == Table_KKIHON.SinkokuKind.一般A);
                    this.SetMenuListSub(ParentKey_, "KOA012_SINKOKU", inputState && sinkokuKind == Table_KKIHON.SinkokuKind.一般A);
                    this.SetMenuListSub(ParentKey_, "KOA013_SINKOKU", inputState && sinkokuKind == Table_KKIHON.SinkokuKind.一般A);
                    this.SetMenuListSub(ParentKey_, "KOA021_SINKOKU", sinkokuKind == Table_KKIHON.SinkokuKind.一般B);
                    this.SetMenuListSub(ParentKey_, "KOA022_SINKOKU", sinkokuKind == Table_KKIHON.SinkokuKind.分離);
                    // KOA023 and KOA027 show for both 損失 kinds, while KOA028 shows only for 損失 and
                    // KOA128 only for 損失震災.
                    this.SetMenuListSub(ParentKey_, "KOA023_SINKOKU", sinkokuKind == Table_KKIHON.SinkokuKind.損失 || sinkokuKind == Table_KKIHON.SinkokuKind.損失震災);
                    this.SetMenuListSub(ParentKey_, "KOA080_SINKOKU", sinkokuKind == Table_KKIHON.SinkokuKind.分離);
                    this.SetMenuListSub(ParentKey_, "KOA024_SINKOKU", sinkokuKind != Table_KKIHON.SinkokuKind.一般A);    //一般A以外にする
                    this.SetMenuListSub(ParentKey_, "KOA025_SINKOKU", sinkokuKind != Table_KKIHON.SinkokuKind.一般A);    //一般A以外にする
                    this.SetMenuListSub(ParentKey_, "KOA026_SINKOKU", sinkokuKind == Table_KKIHON.SinkokuKind.分離);
                    this.SetMenuListSub(ParentKey_, "KOA027_SINKOKU", sinkokuKind == Table_KKIHON.SinkokuKind.損失 || sinkokuKind == Table_KKIHON.SinkokuKind.損失震災);
                    this.SetMenuListSub(ParentKey_, "KOA028_SINKOKU", sinkokuKind == Table_KKIHON.SinkokuKind.損失);
                    this.SetMenuListSub(ParentKey_, "KOA128_SINKOKU", sinkokuKind == Table_KKIHON.SinkokuKind.損失震災);
                    this.SetMenuListSub(ParentKey_, "KOA029_SINKOKU", !inputState);  //確定申告では出力しない
                }

                // Both statement kubun values trigger the swap, so rebuilding either group brings
                // the pair into line with the current status.
                if (kubun_ == "KESSAN" || kubun_ == "SYUSHI")
                {
                    // Blue status swaps the three SYUSHI forms for three KESSAN forms, pairing
                    // KOA110 with KOA210, KOA120 with KOA240 and KOA130 with KOA220. White status
                    // swaps them the other way.
                    if (this.IsAoiro)
                    {
                        this.MenuKessanFix("収支内訳書", "KOA110_SYUSHI", "青色決算書", "KOA210_KESSAN");
                        this.MenuKessanFix("収支内訳書", "KOA120_SYUSHI", "青色決算書", "KOA240_KESSAN");
                        this.MenuKessanFix("収支内訳書", "KOA130_SYUSHI", "青色決算書", "KOA220_KESSAN");
                    }
                    else
                    {
                        this.MenuKessanFix("青色決算書", "KOA210_KESSAN", "収支内訳書", "KOA110_SYUSHI");
                        this.MenuKessanFix("青色決算書", "KOA240_KESSAN", "収支内訳書", "KOA120_SYUSHI");
                        this.MenuKessanFix("青色決算書", "KOA220_KESSAN", "収支内訳書", "KOA130_SYUSHI");
                    }
                }

                //納付書はSetMenuList内では表示できないのでここで再度、表示設定
                if (kubun_ == "NOUFUK" && ParentKey_ == "納付額管理表")
                {
                    // _junbiState is true when X_JUNBI is empty. Together with inputState it means
                    // KOF010 and KOF020 show only for the 通常 kubun with an empty X_JUNBI; a value
                    // of "準備" hides both.
                    bool _junbiState = _dataManager["X_JUNBI"].S == "";

                    //テーブルの中に表示できるか入っているメニュー情報のテーブルを取得
                    DataRow[] dr = _dataManager.T.Tables["MainMenu"].Select("KUBUN = '" + kubun_ + "' AND ID = 'KOF010'");
                    if (dr.Length > 0)
                    {
                        // The VISIBLE column itself is written, not only the tool, because the
                        // base rebuild below reads it. The expression equals inputState &&
                        // _junbiState.
                        dr[0]["VISIBLE"] = !inputState ? false : _junbiState;
                    }
                    dr = _dataManager.T.Tables["MainMenu"].Select("KUBUN = '" + kubun_ + "' AND ID = 'KOF020'");
                    if (dr.Length > 0)
                    {
                        dr[0]["VISIBLE"] = !inputState ? false : _junbiState;
                    }

                    // The group is cleared and rebuilt through the base so the tree follows the
                    // new flags, then the two tools and nodes are set directly.
                    this.MenuClear(kubun_, ParentKey_);
                    base.SetMenuList(kubun_, ParentKey_);

                    //ここで表示設定
                    this.SetMenuListSub(ParentKey_, "KOF010_NOUFUK", !inputState ? false : _junbiState);       //確定申告では表示しない
                    this.SetMenuListSub(ParentKey_, "KOF020_NOUFUK", !inputState ? false : _junbiState);       //確定申告では表示しない
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// ツリーを再作成する
        /// </summary>
        /// <remarks>
        /// 一部項目を消えないフォームとして指定しているため、汎用メソッドでは添加処理ができないので再作成を行う
        /// </remarks>
        public void LoadMenuEx(bool isSINKOKUChange_, bool isKESSANChange_, bool isSYUSHIChange_, bool isKEISANChange_, bool isDENSHIChange_)
        {
            // Rebuilds only the flagged groups, each by MenuClear and then SetMenuList, so the
            // override's rules run again. KIHON and NOUFUK are not rebuilt here, and the menu-edit
            // handler passes false for SINKOKU.
            this.Toolbars.BeginUpdate();
            this.TreeTyohyo.BeginUpdate();
            try
            {
                if (isSINKOKUChange_)
                {
                    this.MenuClear("SINKOKU", "申告書");
                    SetMenuList("SINKOKU", "申告書");
                }
                if (isKESSANChange_)
                {
                    // Rebuilding KESSAN or SYUSHI goes through the override, which re-runs the
                    // MenuKessanFix swaps for the current status.
                    this.MenuClear("KESSAN", "青色決算書");
                    SetMenuList("KESSAN", "青色決算書");
                }
                if (isSYUSHIChange_)
                {
                    this.MenuClear("SYUSHI", "収支内訳書");
                    SetMenuList("SYUSHI", "収支内訳書");
                }
                if (isKEISANChange_)
                {
                    this.MenuClear("KEISAN", "計算書・明細書");
                    SetMenuList("KEISAN", "計算書・明細書");
                }
                if (isDENSHIChange_)
                {
                    this.MenuClear("DENSHI", "電子申告");
                    SetMenuList("DENSHI", "電子申告");
                }
            }
            finally
            {
                this.Toolbars.EndUpdate();
                this.TreeTyohyo.EndUpdate();
            }
        }

        /// <summary>
        /// ツールボタンのイベントです
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The wait cursor is reset in finally, so a dialog or print that throws still restores
            // the default cursor.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The base handler sees every click first. The cases below add product behaviour,
                // and keys not listed fall to default and do nothing more here.
                base.ultraToolbarsManager1_ToolClick(sender, e);

                switch (e.Tool.Key)
                {
                    // New and Open both end on the KKIHON window; Open does so only when
                    // FormOpenShowProc returns true.
                    case "新規作成"://新規作成
                        ShowKihonJohoTable();
                        break;
                    default:
                        break;
                    case "開く"://開く
                        using (FormOpen f1 = new FormOpen())
                        using (DialogPropertyEdit df = new DialogPropertyEdit())
                        {
                            // FormOpenShowProc receives the dialog title and a code string, which
                            // are passed through unchanged.
                            if (this.FormOpenShowProc(f1, "データを開く", "02", df))
                            {
                                ShowKihonJohoTable();
                            }
                        }
                        break;
                    case "バックアップ"://バックアップ
                        // Backup and restore both use FormBackup and differ only in the bool
                        // passed to it. The search and log forms attached to it are disposed
                        // together with it.
                        using (FormBackup f1 = new FormBackup(_dataManager, messageManagerLambda, true))
                        {
                            using (FormSearch fs = new FormSearch())
                            {
                                using (FormBackupLog fl = new FormBackupLog())
                                {
                                    f1.SearchForm = fs;
                                    f1.BackupLogForm = fl;
                                    this.FormBackUpShowProc(f1, "バックアップ");
                                }
                            }
                        }
                        break;
                    case "リストア"://リストア
                        using (FormBackup f1 = new FormBackup(_dataManager, messageManagerLambda, false))
                        {
                            using (FormSearch fs = new FormSearch())
                            {
                                using (FormBackupLog fl = new FormBackupLog())
                                {
                                    f1.SearchForm = fs;
                                    f1.BackupLogForm = fl;
                                    this.FormBackUpShowProc(f1, "リストア");
                                }
                            }
                        }
                        break;
                    case "削除"://削除
                        // Delete and status change share DeleteStatusFormShowProc; only the form
                        // type differs.
                        using (FormDelete f1 = new FormDelete())
                        {
                            using (DialogPropertyEdit df = new DialogPropertyEdit())
                            {
                                this.DeleteStatusFormShowProc(f1, df);
                            }
                        }
                        break;
                    case "ステータス変更"://ステータス変更
                        using (FormStatusEdit f1 = new FormStatusEdit())
                        {
                            using (DialogPropertyEdit df = new DialogPropertyEdit())
                            {
                                this.DeleteStatusFormShowProc(f1, df);
                            }
                        }
                        break;
                    case "税理士基本情報一括変更"://税理士基本情報一括変更
                        using (FormSearch fs = new FormSearch())
                        {
                            // The delegate lets the batch-change form set up its data-list columns
                            // through FormOpen.DataColumnInitialize.
                            this.ZeirishiIkkatuProc(fs, new FormZeirishiIkkatu.InvokeDataListColumnSet(formZeirishiIkkatu_DataListColumnSet));
                        }
                        break;
                    case "データ繰越B"://繰越し
                        using (FormConvert f1 = new FormConvert(ConvertType.繰越))
                        {
                            using (DialogPropertyEdit df = new DialogPropertyEdit())
                            {
                                // Carry-over, conversion, amendment and preparation-data creation
                                // all use FormKurikoshiShowProc. Each passes its own ConvertMain
                                // procedure, title and code string, and the code strings are
                                // passed through unchanged.
                                this.FormKurikoshiShowProc(f1, new DataManager.ConvertProc(ConvertMain.Kurikoshi), "データ繰越", "04-1", df);
                            }
                        }
                        break;
                    case "データ変換"://変換
                        using (FormConvert f1 = new FormConvert(ConvertType.変換))
                        {
                            using (DialogPropertyEdit df = new DialogPropertyEdit())
                            {
                                this.FormKurikoshiShowProc(f1, new DataManager.ConvertProc(ConvertMain.Henkan), "準備入力データ読込", "04-3", df);
                            }
                        }
                        break;
                    case "修正申告データ作成"://修正
                        using (FormSyusei f1 = new FormSyusei())
                        {
                            using (DialogPropertyEdit df = new DialogPropertyEdit())
                            {
                                this.FormKurikoshiShowProc(f1, new DataManager.ConvertProc(ConvertMain.Syusei), "修正申告データ作成", "04-3", df);
                            }
                        }
                        break;
                    case "準備入力"://準備
                        using (FormJunbiInput f1 = new FormJunbiInput())
                        {
                            using (DialogPropertyEdit df = new DialogPropertyEdit())
                            {
                                // The preparation-input variant passes an extra false. It opens
                                // the KKIHON window only when a file was opened.
                                if (this.FormOpenShowProc(f1, "準備入力データを開く", "13", df, false))
                                {
                                    ShowKihonJohoTable();
                                }
                            }
                        }
                        break;
                    case "準備データ作成"://準備データ作成
                        using (FormJunbiSakusei f1 = new FormJunbiSakusei())
                        {
                            using (DialogPropertyEdit df = new DialogPropertyEdit())
                            {
                                this.FormKurikoshiShowProc(f1, new DataManager.ConvertProc(ConvertMain.JunbiSakusei), "準備データ作成", "12", df, false);
                            }
                        }
                        break;
                    case "白紙印刷"://白紙印刷
                        //二重起動をさせないため判定
                        if (PrintShotoku.IsActived)
                        {
                            break;
                        }
                        // PrintShotoku.IsActived is a static flag. A second click while printing
                        // is running breaks out, and finally clears the flag even when printing
                        // throws.
                        PrintShotoku.IsActived = true;
                        try
                        {
                            //白紙印刷に[計算]→[更新]の処理をさせてみる
                            bool preModified = _dataManager.Modified;

                            // The base calculation runs before printing. Modified is saved before
                            // it and restored after it, so the calculation alone does not leave
                            // the data marked as changed.
                            CalcCommon.CalculateKIHONStart(_dataManager); //更新処理

                            _dataManager.Modified = preModified;

                            // Blank-form printing builds a fresh PrintShotoku for each click; the
                            // print path below does the same.
                            PrintShotoku p1 = new PrintShotoku(_dataManager);
                            p1.MainForm = this;
                            p1.Hakushi();
                        }
                        finally
                        {
                            PrintShotoku.IsActived = false;
                        }
                        break;
                    case "申告書印刷":
                    case "A3印刷":
                    case "A4印刷":
                    case "青色決算書印刷":
                    case "収支内訳書印刷":
                    case "住宅借入金計算書印刷":
                        //二重起動をさせないため判定
                        if (PrintShotoku.IsActived)
                        {
                            break;
                        }
                        // This guard and the same calculation step cover all six print keys in
                        // this case group.
                        PrintShotoku.IsActived = true;
                        try
                        {
                            //印刷前に[計算]→[更新]の処理をさせてみる
                            bool preModified = _dataManager.Modified;

                            CalcCommon.CalculateKIHONStart(_dataManager); //更新処理

                            _dataManager.Modified = preModified;

                            PrintShotoku p1 = new PrintShotoku(_dataManager);
                            p1.MainForm = this;
                            // The pressed tool's key (申告書印刷, A3印刷, A4印刷, 青色決算書印刷, 収支内訳書印刷 or 住宅借入金計算書印刷) is
                            // passed on unchanged as the print type.
                            p1.OCR(e.Tool.Key);
                        }
                        finally
                        {
                            PrintShotoku.IsActived = false;
                        }
                        break;
                    case "印刷プレビュー"://印刷プレビュー
                        //二重起動をさせないため判定
                        if (PrintShotoku.IsActived)
                        {
                            break;
                        }
                        PrintShotoku.IsActived = true;
                        try
                        {
                            //印刷前に[計算]→[更新]の処理をさせてみる
                            bool preModified = _dataManager.Modified;

                            CalcCommon.CalculateKIHONStart(_dataManager); //更新処理

                            _dataManager.Modified = preModified;

                            // IsOption2 tells the preview whether the active form supports 印字設定,
                            // using the same check as the toolbar.
                            PrintShotoku p1 = new PrintShotoku(_dataManager);
                            //印字設定関係により変更
                            p1.IsOption2 = GetProcessSelectToolEnable("印字設定", ActiveMdiChild.Name);
                            p1.MainForm = this;
                            // The active child name, for example KOC050_KEISAN, is split, and
                            // fn[0] holds the form ID passed to Preview.
                            string[] fn = base.ActiveMdiChild.Name.Split('_');
                            switch (fn[0])
                            {
                                case "KZTMP1":
                                case "KZTMP2":
                                case "KOC050":
                                case "KOC051":
                                case "KOC052":
                                    {
                                        // These forms hold a TabControl as their first control. A
                                        // selected tab beyond the first appends its index, so
                                        // KOC050 on tab 2 previews "KOC050_2" while tab 0 keeps
                                        // "KOC050".
                                        TabControl tabControl1 = ((TabControl)base.ActiveMdiChild.Controls[0]);
                                        if (tabControl1.SelectedIndex > 0)
                                        {
                                            fn[0] = string.Format("{0}_{1}", fn[0], tabControl1.SelectedIndex);
                                        }
                                    }
                                    break;
                            }
                            p1.Preview(fn[0], -1);
                        }
                        finally
                        {
                            PrintShotoku.IsActived = false;
                        }
                        break;
                    case "帳票メニューの設定"://帳票メニューの設定
                        // The menu editor works on _dataManager.T and returns the edited table in
                        // formMenu.dataSet. Nothing is applied on Cancel or when the data is
                        // read-only.
                        using (FormMenuEdit formMenu = new FormMenuEdit(_dataManager.T))
                        {
                            // In read-only mode the dialog still opens, but the block below is
                            // skipped.
                            formMenu.IsReadOnly = _dataManager.IsReadOnly;
                            formMenu.MessageMan = messageManagerKobetu;
                            formMenu.IsAoiro = this.IsAoiro;
                            if (formMenu.ShowDialog() == DialogResult.OK)
                            {
                                if (!_dataManager.IsReadOnly)
                                {
                                    try
                                    {
                                        //新しく添加された帳票の場合、規定値を入れる
                                        this.DefaultValueSetProc(formMenu.dataSet.Tables["MainMenu"], _dataManager.T.Tables["MainMenu"]);

                                        //呼んでから更新しないと添加された帳票が更新されない
                                        DataTable preMenu = _dataManager.T.Tables["MainMenu"];
                                        // The defaults step ran while the old table was still in
                                        // T, so old and new visibility could be compared. preMenu
                                        // keeps the old table for the KOB060 check, and the edited
                                        // table is copied in because it belongs to the dialog's
                                        // DataSet.
                                        _dataManager.T.Tables.Remove("MainMenu");
                                        _dataManager.T.Tables.Add(formMenu.dataSet.Tables["MainMenu"].Copy());

                                        // Only groups the dialog reports as changed are re-sorted
                                        // against mainMenuDataSet. DENSHI passes an extra 2
                                        // unchanged.
                                        if (formMenu.IsKESSANChange)
                                        {
                                            MenuUtility.RebuildingMenuSort(_dataManager, this.mainMenuDataSet, "KESSAN");
                                        }
                                        if (formMenu.IsSYUSHIChange)
                                        {
                                            MenuUtility.RebuildingMenuSort(_dataManager, this.mainMenuDataSet, "SYUSHI");
                                        }
                                        if (formMenu.IsKEISANChange)
                                        {
                                            MenuUtility.RebuildingMenuSort(_dataManager, this.mainMenuDataSet, "KEISAN");
                                        }
                                        if (formMenu.IsDENSHIChange)
                                        {
                                            MenuUtility.RebuildingMenuSort(_dataManager, this.mainMenuDataSet, "DENSHI", 2);
                                        }

                                        List<string> deleteList = new List<string>();
                                        MenuUtility.GetDeleteFormList(_dataManager, preMenu, deleteList);

                                        DataRow[] dr;

                                        // Every hidden form's window is closed by its ID_KUBUN
                                        // name, so no window stays open for a form removed from
                                        // the menu.
                                        dr = _dataManager.T.Tables["MainMenu"].Select("VISIBLE = false");
                                        foreach (DataRow r in dr)
                                        {
                                            base.ChildFormClose(r["ID"].ToString() + "_" + r["KUBUN"].ToString());
                                        }

                                        // Two form sets exclude each other. If KOC080 or KOA090 is
                                        // visible, the KOC111, KOC112 and KOA070 windows close; if
                                        // KOC110 or KOA070 is visible, the KOC081, KOC082 and
                                        // KOA090 windows close. When both sets are visible, both
                                        // groups close.
                                        dr = _dataManager.T.Tables["MainMenu"].Select("(ID = 'KOC080' OR ID = 'KOA090') AND VISIBLE = true");
                                        if (dr.Length > 0)
                                        {
                                            base.ChildFormClose("KOC111_KEISAN");
                                            base.ChildFormClose("KOC112_KEISAN");
                                            base.ChildFormClose("KOA070_KEISAN");
                                        }
                                        dr = _dataManager.T.Tables["MainMenu"].Select("(ID = 'KOC110' OR ID = 'KOA070') AND VISIBLE = true");
                                        if (dr.Length > 0)
                                        {
                                            base.ChildFormClose("KOC081_KEISAN");
                                            base.ChildFormClose("KOC082_KEISAN");
                                            base.ChildFormClose("KOA090_KEISAN");
                                        }

                                        // dr and drPre hold KOB060's visibility after and before
                                        // the edit. When KOB060 is now hidden, KOA025_T_1_0_1
                                        // becomes "2", the same value DefaultValueSetProc writes
                                        // when KOB060 is hidden.
                                        dr = _dataManager.T.Tables["MainMenu"].Select("ID = 'KOB060' AND VISIBLE = true");
                                        DataRow[] drPre = preMenu.Select("ID = 'KOB060' AND VISIBLE = true");
                                        if (dr.Length <= 0)
                                        {
                                            _dataManager["KOA025_T_1_0_1"].SS = "2";

                                        }
                                        // Open KOA025 and KOA013 windows get KOB060's visibility
                                        // for their radio buttons 0 and 1, so they update without
                                        // being reopened.
                                        FormMDIBase mdiB = base.SearchChildForm("KOA025_SINKOKU");
                                        if (mdiB != null)
                                        {
                                            ((Table_KOA025)mdiB).RadioButtonSet(0, (dr.Length > 0));
                                            ((Table_KOA025)mdiB).RadioButtonSet(1, (dr.Length > 0));
                                        }
                                        mdiB = base.SearchChildForm("KOA013_SINKOKU");
                                        if (mdiB != null)
                                        {
                                            ((Table_KOA013)mdiB).RadioButtonSet(0, (dr.Length > 0));
                                            ((Table_KOA013)mdiB).RadioButtonSet(1, (dr.Length > 0));
                                        }

                                        // Input is reset only when KOB060 has just become visible,
                                        // being visible now but not before.
                                        if (dr.Length > 0 && drPre.Length <= 0)
                                        {
                                            bool ShowMessageFlag = false;

                                            // Rows i = 1 to 6 are scanned. The loop stops at the
                                            // first row with text in field 1 or 2, or a non-zero
                                            // amount in field 3 or 4.
                                            for (int i = 1; i < 7; i++)
                                            {
                                                ShowMessageFlag =
                                                    (!string.IsNullOrEmpty(_dataManager["KOA025_T_1_1_" + System.Convert.ToString(i)].S)) ||
                                                    (!string.IsNullOrEmpty(_dataManager["KOA025_T_1_2_" + System.Convert.ToString(i)].S)) ||
                                                    (_dataManager["KOA025_T_1_3_" + System.Convert.ToString(i)].C != 0) ||
                                                    (_dataManager["KOA025_T_1_4_" + System.Convert.ToString(i)].C != 0);

                                                if (ShowMessageFlag)
                                                {
                                                    break;
                                                }
                                            }

                                            if (ShowMessageFlag)
                                            {
                                                // When entries exist, the user is asked.
                                                // SHOTOKU005Yes clears all six rows and sets the
                                                // mode to "0"; any other answer leaves both the
                                                // entries and the mode unchanged.
                                                if (messageManagerKobetu.MessageShow("SHOTOKU005") == "SHOTOKU005Yes")
                                                {
                                                    //入力値クリア
                                                    for (int i = 1; i < 7; i++)
                                                    {
                                                        _dataManager["KOA025_T_1_1_" + System.Convert.ToString(i)].SS = "";
                                                        _dataManager["KOA025_T_1_2_" + System.Convert.ToString(i)].SS = "";
                                                        _dataManager["KOA025_T_1_3_" + System.Convert.ToString(i)].SS = "0";
                                                        _dataManager["KOA025_T_1_4_" + System.Convert.ToString(i)].SS = "0";
                                                    }
                                                    _dataManager["KOA025_T_1_0_1"].SS = "0";    //自動計算にする
                                                }
                                            }
                                            else
                                            {
                                                // When there are no entries, the mode is set to "0"
                                                // without asking.
                                                _dataManager["KOA025_T_1_0_1"].SS = "0";    //自動計算にする
                                            }
                                        }

                                        //ツリーを読込み
                                        this.LoadMenuEx(false, formMenu.IsKESSANChange, formMenu.IsSYUSHIChange, formMenu.IsKEISANChange, formMenu.IsDENSHIChange);
                                        this.MenuEnableSet();

                                        // InvokeEvent is off during the full recalculation and
                                        // restored in finally. Modified is then set to true,
                                        // because the menu change is an edit to the data.
                                        _dataManager.InvokeEvent = false;
                                        try
                                        {
                                            CalculateMain.AllExecute(_dataManager, new EventArgs());
                                        }
                                        finally
                                        {
                                            _dataManager.InvokeEvent = true;
                                        }
                                        _dataManager.Modified = true;
                                        this.RedrawMDIChildren();
                                    }
                                    catch (System.Exception ex)
                                    {
                                        LambdaException _ex = new LambdaException("", ex);
                                        // Any failure while applying the edit is wrapped in a
                                        // LambdaException and shown as message M79 with its detail
                                        // string. Steps already done before the failure are not
                                        // undone.
                                        messageManagerLambda.MessageShow("M79", _ex.Message, _ex.GetExceptionDetailString());
                                    }
                                }
                            }
                        }
                        break;
                    case "設定"://設定
                        using (FormOptionSetting f2 = new FormOptionSetting())
                        {
                            OptionFormShowProc(f2);
                        }
                        break;
                    case "印字設定"://印字設定
                        string[] strFormName = base.ActiveMdiChild.Name.Split('_');
                        // The active child's ID chooses the dialog, and children are redrawn only
                        // when ProcessSelect returns true.
                        if (!this.ProcessSelect(strFormName[0], e.Tool.Key))
                        {
                            break;
                        }
                        this.ActiveChildRedraw();
                        break;
                    case "RowDataMonitor"://RowDataMonitor
                        // The row monitor works only on FormMDIBase children; otherwise the click
                        // is ignored.
                        if (base.ActiveMdiChild == null || !(base.ActiveMdiChild is FormMDIBase))
                        {
                            break;
                        }

                        using (var dial = new Lambda.Controls.RowDebugForm((FormMDIBase)base.ActiveMdiChild))
                        {
                            dial.ShowDialog();
                        }
                        break;
                    case "ＤＢデータ作成":
                        // After the debug data dialog closes, all child windows are redrawn to
                        // show any data it created.
                        using (var dial = new Lambda.Controls.DebugDataCreateForm(_dataManager))
                        {
                            dial.ShowDialog();
                            this.RedrawMDIChildren();
                        }
                        break;
                    case "バージョン情報": //バージョン確認
                        using (FormVersionInfo fVersionInfo = new FormVersionInfo())
                        {
                            fVersionInfo.ShowDialog();
                        }
                        break;
                    case "SystemInfo"://システム情報
                        // The report is built as name,value lines, so it pastes as comma-separated
                        // text.
                        string execute_info = "Shotoku23.exe," + FormVersionInfo.ProgramVersion + Environment.NewLine;
                        execute_info += "Lambda2.dll," + FormVersionInfo.LambdaDLLVersion + Environment.NewLine;
                        execute_info += "Print.dll," + FormVersionInfo.PrintDLLVersion + Environment.NewLine;
                        execute_info += "DenshiMaster2.dll," + FormVersionInfo.DenshiMaster2DLLVersion + Environment.NewLine;
                        execute_info += "FendevioCommon2.dll," + FormVersionInfo.FendevioCommon2DLLVersion + Environment.NewLine;
                        execute_info += "Master.xml," + Athena.DenshiMaster2.MasterFileLibrary.GetMasterFileVersion() + Environment.NewLine;
                        execute_info += Environment.NewLine;
                        execute_info += "Windows," + Environment.OSVersion.VersionString + Environment.NewLine;
                        execute_info += ".Net Framework," + Environment.Version.ToString() + Environment.NewLine;
                        execute_info += Environment.NewLine;

                        // WMI returns one Win32_Processor instance per processor, so machines with
                        // several processors list each one. Mono has no WMI: there the processor
                        // lines are left out.
                        try
                        {
                            using (ManagementClass mc = new ManagementClass("Win32_Processor"))
                            using (ManagementObjectCollection moc = mc.GetInstances())
                            {
                                foreach (ManagementObject mo in moc)
                                {
                                    execute_info += "Processor Name," + mo["Name"].ToString() + Environment.NewLine;
                                    execute_info += "Processor ClockSpeed," + mo["MaxClockSpeed"].ToString() + Environment.NewLine;
                                }
                            }
                        }
                        catch (NotImplementedException)
                        {
                        }
                        // A blank line separates the processor lines from the screen lines.
                        execute_info += Environment.NewLine;
                        execute_info += "Resolution,"
                                  + System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString()
                                  + "×" + System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height.ToString()
                                  + Environment.NewLine;
                        // DPI is read from a Graphics created for this form's window handle, and
                        // only the horizontal value is reported.
                        using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(this.Handle))
                        {
                            execute_info += "DPI," + graphics.DpiX.ToString();
                        }

                        // The clipboard copy replaces each line break with the "&br;" token, while
                        // the dialog shows the text with real line breaks.
                        string copy_text = execute_info.Replace(Environment.NewLine, "&br;");
                        Clipboard.SetText(copy_text);
                        Lambda.MessageManager.SimpleMessageShow("システム情報", "システム情報",
                                              execute_info, "", Lambda.MessageIconType.Infomation);
                        break;
                    case "目次"://目次(Pdfを開く)
                        Lambda.ShowHelp.ShowPDFHelp(0);
                        break;
                    // Debug cases pass the kubun "DEBUG", so their windows are named, for example,
                    // KOA213_DEBUG and can be open next to the normal KOA213_KESSAN window.
                    case "青色決算書_一般_三頁(KOA213)":
                        this.MakeMdiChildDebug("KOA213", "DEBUG", e.Tool.Key);
                        break;
                    case "青色決算書_農業_三頁(KOA243)":
                        this.MakeMdiChildDebug("KOA243", "DEBUG", e.Tool.Key);
                        break;
                    case "青色決算書_不動産_三頁(KOA223)":
                        this.MakeMdiChildDebug("KOA223", "DEBUG", e.Tool.Key);
                        break;
                    case "収支内訳書_一般_二頁(KOA112)":
                        this.MakeMdiChildDebug("KOA112", "DEBUG", e.Tool.Key);
                        break;
                    case "収支内訳書_農業_二頁(KOA122)":
                        this.MakeMdiChildDebug("KOA122", "DEBUG", e.Tool.Key);
                        break;
                    case "収支内訳書_不動産_二頁(KOA132)":
                        this.MakeMdiChildDebug("KOA132", "DEBUG", e.Tool.Key);
                        break;
                    case "損益通算のワークシート(KODE01)":
                        this.MakeMdiChildDebug("KODE01", "DEBUG", e.Tool.Key);
                        break;
                    case "繰越損失控除(KODE02)":
                        this.MakeMdiChildDebug("KODE02", "DEBUG", e.Tool.Key);
                        break;
                    case "所得の内訳書(KODE03)":
                        this.MakeMdiChildDebug("KODE03", "DEBUG", e.Tool.Key);
                        break;
                    case "第二表(KODE04)":
                        this.MakeMdiChildDebug("KODE04", "DEBUG", e.Tool.Key);
                        break;
                    case "第三表(KODE05)":
                        this.MakeMdiChildDebug("KODE05", "DEBUG", e.Tool.Key);
                        break;
                    case "事業専従者(KODE06)":
                        this.MakeMdiChildDebug("KODE06", "DEBUG", e.Tool.Key);
                        break;
                    case "送信票(KODE07)":
                        this.MakeMdiChildDebug("KODE07", "DEBUG", e.Tool.Key);
                        break;
                    case "修正申告データ作成(KODE08)":
                        this.MakeMdiChildDebug("KODE08", "DEBUG", e.Tool.Key);
                        break;
                    case "E_tax用特殊番号(KODE91)":
                        this.MakeMdiChildDebug("KODE91", "DEBUG", e.Tool.Key);
                        break;
                    case "住民税(KODE09)":
                        this.MakeMdiChildDebug("KODE09", "DEBUG", e.Tool.Key);
                        break;
                }
            }
            finally
            {
                // The cursor reset runs after every case, including the cases that break out
                // early.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 【税理士基本情報一括変更】フォーム作成時に、DataListのカラムの初期化を行います。
        /// </summary>
        /// <param name="dataList_">DataList</param>
        /// <remarks>
        /// <para>【税理士基本情報一括変更】フォームが作成される際に、指定のデータカラムが表示されるように制御しています</para>
        /// <para>FormOpenBase内のメソッドをこのメソッドからのみ呼び出しています。
        ///       リストカラムの初期化の相違によってFormOpenBaseを継承していないクラスのみでは呼び出された際に異常になることを防ぐためです。</para>
        /// </remarks>
        void formZeirishiIkkatu_DataListColumnSet(UserControlDataList dataList_, bool checkUse_)
        {
            // checkUse_ is ignored and the columns are always set up with true; the constructor
            // sets up the recent-files list with false.
            FormOpen.DataColumnInitialize(dataList_, true);
        }

        /// <summary>
        /// 現在アクティブの子画面を含む子画面の再描画を行います
        /// </summary>
        private void ActiveChildRedraw()
        {
            if (this.ActiveMdiChild is Lambda.FormMDIBase)
            {
                Lambda.FormMDIBase mdiB = (Lambda.FormMDIBase)this.ActiveMdiChild;
                // An MDI child's Parent is the MdiClient, and the MdiClient's Parent is the main
                // form. The call therefore redraws the children of the form that hosts the active
                // child.
                if (mdiB.Parent.Parent is Lambda.FormMainBase)
                {
                    (mdiB.Parent.Parent as Lambda.FormMainBase).RedrawMDIChildren();
                }
            }
        }

        /// <summary>
        /// 帳票表示
        /// </summary>
        /// <remarks>
        /// 帳票表示
        /// </remarks>
        protected override void TyouhyouShow(string Key_, string Text_)
        {
            // Keys without one of the seven group suffixes are ignored. IndexOf finds the suffix
            // anywhere in the key, not only at its end.
            if (Key_.IndexOf("_KIHON") >= 0
            || Key_.IndexOf("_SINKOKU") >= 0
            || Key_.IndexOf("_SYUSHI") >= 0
            || Key_.IndexOf("_KESSAN") >= 0
            || Key_.IndexOf("_KEISAN") >= 0
            || Key_.IndexOf("_DENSHI") >= 0
            || Key_.IndexOf("_NOUFUK") >= 0)
            {
                // A key such as "KOA011_SINKOKU" splits into the ID KOA011 and the kubun SINKOKU.
                string[] strFormName = Key_.Split('_');
                MakeMdiChild(strFormName[0], strFormName[1], Text_);
            }
        }

        /// <summary>
        /// 基本情報の表示
        /// </summary>
        /// <remarks>
        /// 新規作成と開くで使用
        /// </remarks>
        protected override void ShowKihonJohoTable()
        {
            // Both New and Open end on the KKIHON window in the KIHON group.
            MakeMdiChild("KKIHON", "KIHON", "基本情報");
        }

        /// <summary>
        /// 子画面を作成する
        /// </summary>
        /// <param name="id_">子画面IDとして使用する（例 KKIHON はKKIHONテーブル）</param>
        /// <param name="kubun_">区分（例 KIHON は 基本情報メニューを示す）</param>
        /// <param name="text_">新規画面のキャプションを指定する（指定しなくても可）</param>
        protected override void MakeMdiChild(string id_, string kubun_, string text_)
        {
            // An existing window named ID_KUBUN is activated instead of a second one being
            // created. An ID missing from the switch leaves mdi null, and nothing opens.
            FormMDIBase mdi = null;
            //子画面がすでに作成されていないか調べる
            if (!IsMdiChildExistence(id_ + "_" + kubun_))
            {
                switch (id_)
                {
                    case "KKIHON":
                        mdi = new Table_KKIHON(_dataManager);
                        break;
                    case "KZKIHO":
                        mdi = new Table_KZKIHO(_dataManager);
                        ((Table_KZKIHO)mdi).MessageManagerLambda = messageManagerLambda;
                        break;
                    case "KZDAIR":
                        mdi = new Table_KZDAIR(_dataManager);
                        break;
                    case "KZTMP1":
                        mdi = new Table_KZTMP1(_dataManager);
                        break;
                    case "KZTMP2":
                        mdi = new Table_KZTMP2(_dataManager);
                        break;
                    case "KOA011":
                        mdi = new Table_KOA011(_dataManager);
                        break;
                    case "KOA012":
                        mdi = new Table_KOA012(_dataManager);
                        break;
                    case "KOA013":
                        mdi = new Table_KOA013(_dataManager);
                        break;
                    case "KOA021":
                        mdi = new Table_KOA021(_dataManager);
                        break;
                    case "KOA022":
                        mdi = new Table_KOA022(_dataManager);
                        break;
                    case "KOA023":
                        mdi = new Table_KOA023(_dataManager);
                        break;
                    case "KOA024":
                        mdi = new Table_KOA024(_dataManager);
                        break;
                    case "KOA025":
                        mdi = new Table_KOA025(_dataManager);
                        break;
                    case "KOA026":
                        mdi = new Table_KOA026(_dataManager);
                        break;
                    case "KOA027":
                        mdi = new Table_KOA027(_dataManager);
                        break;
                    case "KOA028":
                        mdi = new Table_KOA028(_dataManager);
                        break;
                    case "KOA128":
                        mdi = new Table_KOA128(_dataManager);
                        break;
                    case "KOA029":
                        mdi = new Table_KOA029(_dataManager);
                        break;
                    case "KOA080":
                        mdi = new Table_KOA080(_dataManager);
                        break;
                    case "KOA211":
                        mdi = new Table_KOA211(_dataManager);
                        // Statement forms get a prefix naming their variant. KOA241 with text "X",
                        // for example, is captioned "農業所得用(X)".
                        text_ = "一般用(" + text_ + ")";
                        break;
                    case "KOA212":
                        mdi = new Table_KOA212(_dataManager);
                        text_ = "一般用(" + text_ + ")";
                        break;
                    case "KOA213":
                        mdi = new Table_KOA213(_dataManager);
                        text_ = "一般用(" + text_ + ")";
                        break;
                    case "KOA214":
                        mdi = new Table_KOA214(_dataManager);
                        text_ = "一般用(" + text_ + ")";
                        break;
                    case "KOA241":
                        mdi = new Table_KOA241(_dataManager);
                        text_ = "農業所得用(" + text_ + ")";
                        break;
                    case "KOA242":
                        mdi = new Table_KOA242(_dataManager);
                        text_ = "農業所得用(" + text_ + ")";
                        break;
                    case "KOA243":
                        mdi = new Table_KOA243(_dataManager);
                        text_ = "農業所得用(" + text_ + ")";
                        break;
                    case "KOA244":
                        mdi = new Table_KOA244(_dataManager);
                        text_ = "農業所得用(" + text_ + ")";
                        break;
                    case "KOA221":
                        mdi = new Table_KOA221(_dataManager);
                        text_ = "不動産所得用(" + text_ + ")";
                        break;
                    case "KOA222":
                        mdi = new Table_KOA222(_dataManager);
                        text_ = "不動産所得用(" + text_ + ")";
                        break;
                    case "KOA223":
                        mdi = new Table_KOA223(_dataManager);
                        text_ = "不動産所得用(" + text_ + ")";
                        break;
                    case "KOA224":
                        mdi = new Table_KOA224(_dataManager);
                        text_ = "不動産所得用(" + text_ + ")";
                        break;
                    case "KOA111":
                        mdi = new Table_KOA111(_dataManager);
                        text_ = "一般用(" + text_ + ")";
                        break;
                    case "KOA112":
                        mdi = new Table_KOA112(_dataManager);
                        text_ = "一般用(" + text_ + ")";
                        break;
                    case "KOA121":
                        mdi = new Table_KOA121(_dataManager);
                        text_ = "農業所得用(" + text_ + ")";
                        break;
                    case "KOA122":
                        mdi = new Table_KOA122(_dataManager);
                        text_ = "農業所得用(" + text_ + ")";
                        break;
                    case "KOA131":
                        mdi = new Table_KOA131(_dataManager);
                        text_ = "不動産所得用(" + text_ + ")";
                        break;
                    case "KOA132":
                        mdi = new Table_KOA132(_dataManager);
                        text_ = "不動産所得用(" + text_ + ")";
                        break;
                    case "KOB060":
                        mdi = new Table_KOB060(_dataManager);
                        break;
                    case "KOB560":
                        mdi = new Table_KOB560(_dataManager);
                        // KOB560 and KOE050 exclude each other: opening one closes the other's
                        // window first, by the name each gives.
                        base.ChildFormClose("KOE050_DENSHI");
                        break;
                    case "KOB050":
                        mdi = new Table_KOB050(_dataManager);
                        break;
                    case "KOB010":
                        mdi = new Table_KOB010(_dataManager);
                        break;
                    case "KOB131":
                        mdi = new Table_KOB131(_dataManager);
                        break;
                    case "KOB133":
                        mdi = new Table_KOB133(_dataManager);
                        break;
                    case "KOB132":
                        mdi = new Table_KOB132(_dataManager);
                        break;
                    case "KOC081":
                        mdi = new Table_KOC081(_dataManager);
                        break;
                    case "KOC082":
                        mdi = new Table_KOC082(_dataManager);
                        break;
                    case "KOC111":
                        mdi = new Table_KOC111(_dataManager);
                        break;
                    case "KOC112":
                        mdi = new Table_KOC112(_dataManager);
                        break;
                    case "KOA090":
                        mdi = new Table_KOA090(_dataManager);
                        break;
                    case "KOA070":
                        mdi = new Table_KOA070(_dataManager);
                        break;
                    case "KOC050":
                        mdi = new Table_KOC050(_dataManager);
                        break;
                    case "KOC051":
                        mdi = new Table_KOC051(_dataManager);
                        break;
                    case "KOC052":
                        mdi = new Table_KOC052(_dataManager);
                        break;
                    case "KOS011":
                        mdi = new Table_KOS011(_dataManager);
                        break;
                    case "KOS012":
                        mdi = new Table_KOS012(_dataManager);
                        break;
                    case "KOS021":
                        mdi = new Table_KOS021(_dataManager);
                        break;
                    case "KOS022":
                        mdi = new Table_KOS022(_dataManager);
                        break;
                    case "KOB550":
                        mdi = new Table_KOB550(_dataManager);
                        break;
                    case "KOA050":
                        mdi = new Table_KOA050(_dataManager);
                        break;
                    case "DKIHON":
                        mdi = new Table_DKIHON(_dataManager);
                        break;
                    case "TEA060":
                        mdi = new Table_TEA060(_dataManager);
                        break;
                    case "KOE010":
                        mdi = new Table_KOE010(_dataManager);
                        break;
                    case "KOE020":
                        mdi = new Table_KOE020(_dataManager);
                        break;
                    case "KOE030":
                        mdi = new Table_KOE030(_dataManager);
                        break;
                    case "KOE040":
                        mdi = new Table_KOE040(_dataManager);
                        break;
                    case "KOE050":
                        mdi = new Table_KOE050(_dataManager);
                        base.ChildFormClose("KOB560_KEISAN");
                        break;
                    case "KOE060":
                        mdi = new Table_KOE060(_dataManager);
                        break;
                    case "KOE070":
                        mdi = new Table_KOE070(_dataManager);
                        break;
                    case "KOE080":
                        mdi = new Table_KOE080(_dataManager);
                        break;
                    case "KOE090":
                        mdi = new Table_KOE090(_dataManager);
                        break;
                    case "KOE100":
                        mdi = new Table_KOE100(_dataManager);
                        break;
                    case "KOF010":
                        mdi = new Table_KOF010(_dataManager);
                        break;
                    case "KOF020":
                        mdi = new Table_KOF020(_dataManager);
                        break;
                }
                // Only a window actually built here is configured and shown.
                if (mdi != null)
                {
                    SettingMdi(mdi, id_, kubun_, text_);
                }
            }
            else
            {
                base.ActivateMdi(id_ + "_" + kubun_);
            }
        }

        /// <summary>
        /// debug用に特定の帳票を開く
        /// </summary>
        /// <param name="id_">子画面IDとして使用する（例 KKIHON はKKIHONテーブル）</param>
        /// <param name="kubun_">区分（例 KIHON は 基本情報メニューを示す）</param>
        /// <param name="text_">新規画面のキャプションを指定する（指定しなくても可）</param>
        protected void MakeMdiChildDebug(string id_, string kubun_, string text_)
        {
            // Same lookup and activation as MakeMdiChild, but building the debug windows. The
            // caller passes the tool key as the caption.
            FormMDIBase mdi = null;
            //子画面がすでに作成されていないか調べる
            if (!IsMdiChildExistence(id_ + "_" + kubun_))
            {
                switch (id_)
                {
                    case "KOA213":
                        mdi = new Table_KOA213Debug(_dataManager);
                        break;
                    case "KOA243":
                        mdi = new Table_KOA243Debug(_dataManager);
                        break;
                    case "KOA223":
                        mdi = new Table_KOA223Debug(_dataManager);
                        break;
                    case "KOA112":
                        mdi = new Table_KOA112Debug(_dataManager);
                        break;
                    case "KOA122":
                        mdi = new Table_KOA122Debug(_dataManager);
                        break;
                    case "KOA132":
                        mdi = new Table_KOA132Debug(_dataManager);
                        break;
                    case "KODE01":
                        mdi = new Table_KODE01(_dataManager);
                        break;
                    case "KODE02":
                        mdi = new Table_KODE02(_dataManager);
                        break;
                    case "KODE03":
                        mdi = new Table_KODE03(_dataManager);
                        break;
                    case "KODE04":
                        mdi = new Table_KODE04(_dataManager);
                        break;
                    case "KODE05":
                        mdi = new Table_KODE05(_dataManager);
                        break;
                    case "KODE06":
                        mdi = new Table_KODE06(_dataManager);
                        break;
                    case "KODE07":
                        mdi = new Table_KODE07(_dataManager);
                        break;
                    case "KODE08":
                        mdi = new Table_KODE08(_dataManager);
                        break;
                    case "KODE91":
                        mdi = new Table_KODE91(_dataManager);
                        break;
                    case "KODE09":
                        mdi = new Table_KODE09(_dataManager);
                        break;
                }
                if (mdi != null)
                {
                    SettingMdi(mdi, id_, kubun_, text_);
                }
            }
            else
            {
                base.ActivateMdi(id_ + "_" + kubun_);
            }
        }

        private void SettingMdi(FormMDIBase mdi_, string id_, string kubun_, string text_)
        {
            // Layout is suspended while the window is set up and resumed just before activation.
            mdi_.SuspendLayout();
            try
            {
                // At a DPI other than 96, the tab controls of these seven forms are undocked
                // before Show and set back to Fill afterwards. Errors in either step are ignored.
                if(Lambda.Controls.ControlsManager.GetInstance().DPI != 96F )
                {
                    switch (id_)
                    {
                        case "KKIHON":
                            ((Table_KKIHON)mdi_).tabControl1.Dock = DockStyle.None;
                            break;
                        case "KZTMP1":
                            ((Table_KZTMP1)mdi_).tabControl1.Dock = DockStyle.None;
                            break;
                        case "KZTMP2":
                            ((Table_KZTMP2)mdi_).tabControl1.Dock = DockStyle.None;
                            break;
                        case "KOC050":
                            ((Table_KOC050)mdi_).tabControl1.Dock = DockStyle.None;
                            break;
                        case "KOC051":
                            ((Table_KOC051)mdi_).tabControl1.Dock = DockStyle.None;
                            break;
                        case "KOC052":
                            ((Table_KOC052)mdi_).tabControl1.Dock = DockStyle.None;
                            break;
                        case "KOF010":
                            ((Table_KOF010)mdi_).tabControl1.Dock = DockStyle.None;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            {
            }

            mdi_.ControlScroll();

            // ID_KUBUN is the string passed to IsMdiChildExistence, ActivateMdi and
            // ChildFormClose, and the string matched by the F1 help and print code.
            mdi_.Name = id_ + "_" + kubun_;
            mdi_.Text = text_;
            mdi_.MdiParent = this;
            mdi_.MessageMan = messageManagerKobetu;
            // The base form's state handlers are hooked on every new window, so the toolbar
            // follows changes reported by the child.
            mdi_.ChangeOverWriteState += new Lambda.FormMDIBase.InvokeChangeState(ChangeOverWeiteState);
            mdi_.ChangeSelectComboBox += new Lambda.FormMDIBase.InvokeChangeState(ChangeSelectComboBox);
            mdi_.ChangeRowEditState += new Lambda.FormMDIBase.InvokeChangeRowsEditState(ChangeRowEditState);
            mdi_.ChangeCellEditState += new Lambda.FormMDIBase.InvokeChangeCellEditState(ChangeCellEditState);
            mdi_.ChangeSaveState += new Lambda.FormMDIBase.InvokeChangeSaveState(ChangeSaveState);
            mdi_.ChangePageState += new Lambda.FormMDIBase.InvokeChangePageState(ChangePageState);
            mdi_.KeyDown += new KeyEventHandler(mdi_KeyDown);

            // The icon follows the group. SYUSHI shares the Kessan icon, and any other kubun, such
            // as DEBUG, falls back to the Shinkoku icon.
            switch (kubun_)
            {
                case "KIHON":
                    mdi_.Icon = Resources.Kihon;
                    break;
                case "SINKOKU":
                    mdi_.Icon = Resources.Shinkoku;
                    break;
                case "KESSAN":
                    mdi_.Icon = Resources.Kessan;
                    break;
                case "SYUSHI":
                    mdi_.Icon = Resources.Kessan;
                    break;
                case "KEISAN":
                    mdi_.Icon = Resources.Keisan;
                    break;
                case "DENSHI":
                    mdi_.Icon = Resources.Denshi;
                    break;
                case "NOUFUK":
                    mdi_.Icon = Resources.Noufuk;
                    break;
                default:
                    mdi_.Icon = Resources.Shinkoku;
                    break;
            }

            // CalcColor and the context menu are applied after Show.
            mdi_.Show();
            mdi_.CalcColor = configManager.Setting.ColorIndex;
            mdi_.SetContextMenuStrip(contextMenuStrip1);
            try
            {
                // This second pass redocks the same seven forms to Fill once they are shown.
                if (Lambda.Controls.ControlsManager.GetInstance().DPI != 96F)
                {
                    switch (id_)
                    {
                        case "KKIHON":
                            ((Table_KKIHON)mdi_).tabControl1.Dock = DockStyle.Fill;
                            break;
                        case "KZTMP1":
                            ((Table_KZTMP1)mdi_).tabControl1.Dock = DockStyle.Fill;
                            break;
                        case "KZTMP2":
                            ((Table_KZTMP2)mdi_).tabControl1.Dock = DockStyle.Fill;
                            break;
                        case "KOC050":
                            ((Table_KOC050)mdi_).tabControl1.Dock = DockStyle.Fill;
                            break;
                        case "KOC051":
                            ((Table_KOC051)mdi_).tabControl1.Dock = DockStyle.Fill;
                            break;
                        case "KOC052":
                            ((Table_KOC052)mdi_).tabControl1.Dock = DockStyle.Fill;
                            break;
                        case "KOF010":
                            ((Table_KOF010)mdi_).tabControl1.Dock = DockStyle.Fill;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            {
            }
            // Layout resumes only after the redock, and the new window is activated last, which
            // raises MdiChildActivate.
            mdi_.ResumeLayout();
            mdi_.Activate();
        }


        /// <summary>
        /// 子画面作成時のKeyDownイベントです
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void mdi_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only F1 is handled, and only for FormMDIBase senders. Debug windows, whose names
                // end in _DEBUG, match no case, and any exception from opening help is swallowed.
                if (e.KeyCode == Keys.F1)
                {
                    if (sender is FormMDIBase)
                    {
                        FormMDIBase mdi_ = sender as FormMDIBase;
                        // Each window name maps to its help page constant in ShotokuHelp. Windows
                        // sharing a page open the same help spot.
                        switch (mdi_.Name)
                        {
                            case "KKIHON_KIHON":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KKIHON);
                                break;
                            case "KZKIHO_KIHON":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KZKIHO);
                                break;
                            case "KZDAIR_KIHON":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KZDAIR);
                                break;
                            case "KZTMP1_KIHON":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KZTMP1);
                                break;
                            case "KZTMP2_KIHON":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KZTMP2);
                                break;
                            case "KOA011_SINKOKU":
                            case "KOA012_SINKOKU":
                            case "KOA013_SINKOKU":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA011);
                                break;
                            case "KOA021_SINKOKU":
                            case "KOA022_SINKOKU":
                            case "KOA023_SINKOKU":
                            case "KOA024_SINKOKU":
                            case "KOA025_SINKOKU":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA021);
                                break;
                            case "KOA026_SINKOKU":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA026);
                                break;
                            case "KOA027_SINKOKU":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA027);
                                break;
                            case "KOA028_SINKOKU":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA028);
                                break;
                            case "KOA128_SINKOKU":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA128);
                                break;
                            case "KOA029_SINKOKU":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA029);
                                break;
                            case "KOA080_SINKOKU":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA080);
                                break;
                            case "KOA211_KESSAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA211);
                                break;
                            case "KOA212_KESSAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA212);
                                break;
                            case "KOA213_KESSAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA213);
                                break;
                            case "KOA214_KESSAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA214);
                                break;
                            case "KOA241_KESSAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA241);
                                break;
                            case "KOA242_KESSAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA242);
                                break;
                            case "KOA243_KESSAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA243);
                                break;
                            case "KOA244_KESSAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA244);
                                break;
                            case "KOA221_KESSAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA221);
                                break;
                            case "KOA222_KESSAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA222);
                                break;
                            case "KOA223_KESSAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA223);
                                break;
                            case "KOA224_KESSAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA224);
                                break;
                            case "KOA111_SYUSHI":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA111);
                                break;
                            case "KOA112_SYUSHI":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA112);
                                break;
                            case "KOA121_SYUSHI":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA121);
                                break;
                            case "KOA122_SYUSHI":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA122);
                                break;
                            case "KOA131_SYUSHI":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA131);
                                break;
                            case "KOA132_SYUSHI":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA132);
                                break;
                            case "KOB060_KEISAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOB060);
                                break;
                            case "KOB560_KEISAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOB560);
                                break;
                            case "KOB050_KEISAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOB050);
                                break;
                            case "KOB010_KEISAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOB010);
                                break;
                            case "KOB131_KEISAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOB131);
                                break;
                            case "KOB133_KEISAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOB133);
                                break;
                            case "KOB132_KEISAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOB132);
                                break;
                            case "KOC081_KEISAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOC081);
                                break;
                            case "KOC082_KEISAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOC082);
                                break;
                            case "KOC111_KEISAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOC111);
                                break;
                            case "KOC112_KEISAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOC112);
                                break;
                            case "KOA090_KEISAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA090);
                                break;
                            case "KOA070_KEISAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA070);
                                break;
                            case "KOB550_KEISAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOB550);
                                break;
                            case "KOA050_KEISAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOA050);
                                break;
                            case "KOS011_KEISAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOS011);
                                break;
                            case "KOS012_KEISAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOS012);
                                break;
                            case "KOS021_KEISAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOS021);
                                break;
                            case "KOS022_KEISAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOS022);
                                break;
                            case "KOC050_KEISAN":
                            case "KOC051_KEISAN":
                            case "KOC052_KEISAN":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOC050);
                                break;
                            case "DKIHON_DENSHI":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_DKIHON);
                                break;
                            case "TEA060_DENSHI":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_TEA060);
                                break;
                            case "KOE010_DENSHI":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOE010);
                                break;
                            case "KOE020_DENSHI":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOE020);
                                break;
                            case "KOE030_DENSHI":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOE030);
                                break;
                            case "KOE040_DENSHI":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOE040);
                                break;
                            case "KOE050_DENSHI":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOE050);
                                break;
                            case "KOE060_DENSHI":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOE060);
                                break;
                            case "KOE070_DENSHI":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOE070);
                                break;
                            case "KOE080_DENSHI":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOE080);
                                break;
                            case "KOE090_DENSHI":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOE090);
                                break;
                            case "KOE100_DENSHI":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOE100);
                                break;
                            case "KOF010_NOUFUK":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOF010);
                                break;
                            case "KOF020_NOUFUK":
                                Lambda.ShowHelp.ShowPDFHelp(ShotokuHelp.HP_TABLE_KOF020);
                                break;
                            default:
                                break;
                        }
                    }

                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// メニューの使用可否の設定
        /// </summary>
        /// <remarks>
        /// データが無い場合はほとんどのメニューを使用不可にします。
        /// </remarks>
        public override void MenuEnableSet()
        {
            // IsDataAlive gates most tools. Without loaded data the group popups, print tools and
            // info-bar items are disabled.
            bool _isActived = _dataManager.IsDataAlive;

            this.Toolbars.BeginUpdate();
            this.TreeTyohyo.BeginUpdate();
            try
            {
                // KessanChange runs first so that the popup named by KessanCaption exists before
                // it is enabled. Passing false keeps KessanChange from calling MenuEnableSet back.
                this.KessanChange(false);

                this.MenuEnableSetSub("基本情報", _isActived);
                this.MenuEnableSetSub("申告書", _isActived);
                this.MenuEnableSetSub(KessanCaption, _isActived);
                this.MenuEnableSetSub("計算書・明細書", _isActived);
                this.MenuEnableSetSub("電子申告", _isActived);
                this.MenuEnableSetSub("納付額管理表", _isActived);
                this.MenuEnableSetSub("KOE000_DENSHI", _isActived);//e-Tax送信ファイル

                this.MenuEnableSetSub("申告書印刷", _isActived);
                // Only the print tool for the current status is visible. It is enabled only when a
                // form of that group is selected in the menu.
                this.MenuVisibleSet("青色決算書印刷", IsAoiro);
                this.MenuEnableSetSub("青色決算書印刷", _isActived && MenuUtility.IsFormSelected(_dataManager, "KESSAN"));
                this.MenuVisibleSet("収支内訳書印刷", !IsAoiro);
                this.MenuEnableSetSub("収支内訳書印刷", _isActived && MenuUtility.IsFormSelected(_dataManager, "SYUSHI"));
                // The loan print tool depends on whether KOB130 is selected in the KEISAN group.
                this.MenuEnableSetSub("住宅借入金計算書印刷", _isActived && MenuUtility.IsFormSelected(_dataManager, "KOB130", "KEISAN"));
                this.MenuTextInitialize("青白区分", "青色･白色区分", _isActived);
                this.MenuTextInitialize("申告の種類", "申告の種類", _isActived);
                // 翌年度準備 is shown and enabled only when data is loaded and X_JUNBI equals "準備".
                this.MenuVisibleSet("翌年度準備", _isActived && _dataManager["X_JUNBI"].S == "準備");   //翌年度だった時用
                this.MenuEnableSetSub("翌年度準備", _isActived && _dataManager["X_JUNBI"].S == "準備");

                // _isActived is reused for the per-window tools, which need an active child whose
                // name GetProcessSelectToolEnable accepts.
                _isActived = this.ActiveMdiChild != null && this.GetProcessSelectToolEnable("印字設定", this.ActiveMdiChild.Name);
                this.MenuEnableSetSub("印字設定", _isActived);

                _isActived = this.ActiveMdiChild != null && this.GetProcessSelectToolEnable("印刷プレビュー", this.ActiveMdiChild.Name);
                this.MenuEnableSetSub("印刷プレビュー", _isActived);
            }
            finally
            {
                this.Toolbars.EndUpdate();
                this.TreeTyohyo.EndUpdate();
            }
            // The base update runs after EndUpdate, outside the batched block.
            base.MenuEnableSet();
        }

        /// <summary>
        /// 印字設定と印刷プレビューの設定を行う対象帳票の可否
        /// </summary>
        /// <param name="processType_">印字設定</param>
        /// <param name="formName_">KOA011_SINKOKU</param>
        protected override bool GetProcessSelectToolEnable(string processType_, string formName_)
        {
            // Returns false for an empty name and for any processType_ other than the two below.
            bool _ret = false;

            if (string.IsNullOrEmpty(formName_))
            {
                return _ret;
            }
            // For 印字設定 only the listed SINKOKU, statement and KOC forms return true.
            if (processType_ == "印字設定")
            {
                switch (this.ActiveMdiChild.Name)
                {
                    case "KOA011_SINKOKU":
                    case "KOA012_SINKOKU":
                    case "KOA013_SINKOKU":
                    case "KOA021_SINKOKU":
                    case "KOA022_SINKOKU":
                    case "KOA023_SINKOKU":
                    case "KOA080_SINKOKU":
                    case "KOA024_SINKOKU":
                    case "KOA025_SINKOKU":
                    case "KOA026_SINKOKU":
                    case "KOA027_SINKOKU":
                    case "KOA028_SINKOKU":
                    case "KOA128_SINKOKU":
                    case "KOA029_SINKOKU":
                    case "KOA211_KESSAN":
                    case "KOA212_KESSAN":
                    case "KOA213_KESSAN":
                    case "KOA214_KESSAN":
                    case "KOA241_KESSAN":
                    case "KOA242_KESSAN":
                    case "KOA243_KESSAN":
                    case "KOA244_KESSAN":
                    case "KOA221_KESSAN":
                    case "KOA222_KESSAN":
                    case "KOA223_KESSAN":
                    case "KOA224_KESSAN":
                    case "KOA111_SYUSHI":
                    case "KOA112_SYUSHI":
                    case "KOA121_SYUSHI":
                    case "KOA122_SYUSHI":
                    case "KOA131_SYUSHI":
                    case "KOA132_SYUSHI":
                    case "KOC081_KEISAN":
                    case "KOC082_KEISAN":
                    case "KOC111_KEISAN":
                    case "KOC112_KEISAN":
                    case "KOC050_KEISAN":
                    case "KOC051_KEISAN":
                    case "KOC052_KEISAN":
                        //印字設定可能メニュー
                        _ret = true;
                        break;
                }
            }
            else if (processType_ == "印刷プレビュー")
            {
                // For 印刷プレビュー every window returns true except KZKIHO_KIHON and DKIHON_DENSHI.
                _ret = true;
                switch (this.ActiveMdiChild.Name)
                {
                    case "KZKIHO_KIHON":  //基本情報-税務署選択
                    case "DKIHON_DENSHI": //特殊番号入力
                        _ret = false;
                        break;
                }
            }

            return _ret;
        }

        /// <summary>
        /// 選択により実行する処理を行う
        /// </summary>
        private bool ProcessSelect(string ID_, string processType_)
        {
            // Opens the print-setting dialog for the group of ID_ and returns true only on OK. IDs
            // outside the three lists return false, so the caller skips the redraw.
            bool _retValue = false;
            switch (ID_)
            {
                case "KOA011":
                case "KOA012":
                case "KOA013":
                case "KOA021":
                case "KOA022":
                case "KOA023":
                case "KOA080":
                case "KOA024":
                case "KOA025":
                case "KOA026":
                case "KOA027":
                case "KOA028":
                case "KOA128":
                case "KOA029":
                    using (var dial = new Dialog_SINKOKU(_dataManager))
                    {
                        dial.MainForm = this;
                        _retValue = (dial.ShowDialog() == DialogResult.OK);
                    }
                    break;
                case "KOA211":
                case "KOA212":
                case "KOA213":
                case "KOA214":
                case "KOA241":
                case "KOA242":
                case "KOA243":
                case "KOA244":
                case "KOA221":
                case "KOA222":
                case "KOA223":
                case "KOA224":
                case "KOA111":
                case "KOA112":
                case "KOA121":
                case "KOA122":
                case "KOA131":
                case "KOA132":
                    using (var dial = new Dialog_KESSAN(_dataManager))
                    {
                        // The statement dialog's caption follows the current status.
                        dial.Text = this.IsAoiro ? "青色決算書" : "収支内訳書";
                        _retValue = (dial.ShowDialog() == DialogResult.OK);
                    }
                    break;
                case "KOC081":
                case "KOC082":
                case "KOC111":
                case "KOC112":
                case "KOC050":
                case "KOC051":
                case "KOC052":
                    using (var dial = new Dialog_KEISAN(_dataManager))
                    {
                        _retValue = (dial.ShowDialog() == DialogResult.OK);
                    }
                    break;
            }
            return _retValue;
        }

        /// <summary>
        /// Mdiの子画面がアクティブになった場合に発生するイベントです
        /// </summary>
        private void FormMain_MdiChildActivate(object sender, EventArgs e)
        {
            // Every child activation refreshes tool enablement and then calls TreeActive.
            MenuEnableSet();
            TreeActive();
        }

        /// <summary>
        /// 可変格納モード削除
        /// </summary>
        /// <returns></returns>
        protected override bool UltraSettingReset()
        {
            // Menu enablement is reapplied only when the base reset reports success.
            bool _retValue = base.UltraSettingReset();
            if (_retValue)
            {
                this.MenuEnableSet();
            }
            return _retValue;
        }

        /// <summary>
        /// Handed to the data manager as notDeleteListItems. It returns a new empty list for any
        /// field name.
        /// </summary>
        private List<string> NotDeleteListItems(string fieldName_)
        {
            return new List<string>();
        }

        #region FormMain固有のメソッド
        /// <summary>
        /// 新しく作成した帳票のみデフォルト値を設定するメソッドです
        /// </summary>
        /// <param name="newTable_">新規帳票選択画面から取得したデータテーブル</param>
        /// <param name="oldTable_">帳票選択の変更により上書きされるデータテーブル　nullの場合には新規作成を行った場合のみ処理が行われます</param>
        private void DefaultValueSetProc(DataTable newTable_, DataTable oldTable_)
        {
            // Builds the list of newly shown forms as ID_KUBUN strings: visible in newTable_ minus
            // visible in oldTable_. If the old table shows KKIHON_KIHON and KOA011_SINKOKU and the
            // new one adds KOA025_SINKOKU, only KOA025_SINKOKU gets defaults.
            DataRow[] dr = newTable_.Select("VISIBLE = true");
            List<string> newCheckedForm = new List<string>();
            foreach (DataRow dataRow in dr)
            {
                //表示している項目をリストに入れる
                newCheckedForm.Add(dataRow["ID"] + "_" + dataRow["KUBUN"]);
            }
            List<string> checkForm;
            {
                checkForm = new List<string>();
                if (oldTable_ != null)
                {
                    DataRow[] preDr = oldTable_.Select("VISIBLE = true");
                    foreach (DataRow dataRow in preDr)
                    {
                        //表示している項目をリストに入れる
                        checkForm.Add(dataRow["ID"] + "_" + dataRow["KUBUN"]);
                    }
                }
                // Forms visible before are removed from the new list. The IndexOf check skips
                // forms that were visible only before.
                foreach (string form in checkForm)
                {
                    if (newCheckedForm.IndexOf(form) >= 0)
                    {
                        newCheckedForm.Remove(form);
                    }
                }
            }
            //KKIHON
            if (newCheckedForm.IndexOf("KKIHON_KIHON") >= 0)
            {
                // KKIHON defaults are written unconditionally, overwriting any values, while most
                // defaults below apply only to empty or zero fields.
                _dataManager["X_SHINKOKUKBNkubunCD"].I = (int)ShinkokuKubunCD.通常;    //通常
                _dataManager["KKIHON_T_1_15_1"].SS = "0"; //所得所得からチェックしない
                _dataManager["KKIHON_T_1_21_1"].SS = "確定";
                _dataManager["X_KKIHON_T_1_22_1"].SS = "1";
                _dataManager["X_KKIHON_T_1_23_1"].SS = "0";
                _dataManager["X_TEISYUTSUDAYyy"].SS = "24";
                _dataManager["KKIHON_T_1_24_1"].SS = "1";
                _dataManager["KKIHON_T_1_26_1"].SS = "1";
                _dataManager["KKIHON_T_1_2_2"].SS = "住所地で申告";
            }
            //KZTMP1_KIHON
            if (newCheckedForm.IndexOf("KZTMP1_KIHON") >= 0)
            {
                // KZTMP1 and KZTMP2 each get the same fixed text in their own field.
                _dataManager["KZTMP1_T_1_1_29"].SS = "所　得　税";
            }
            //KZTMP2_KIHON
            if (newCheckedForm.IndexOf("KZTMP2_KIHON") >= 0)
            {
                _dataManager["KZTMP2_T_1_1_29"].SS = "所　得　税";
            }

            {
                // When KOA013 or KOA025 is newly shown and KOB060 is not visible in T's MainMenu,
                // KOA025_T_1_0_1 is set to "2". Any error in this check is ignored.
                if (newCheckedForm.IndexOf("KOA013_SINKOKU") >= 0 || newCheckedForm.IndexOf("KOA025_SINKOKU") >= 0)
                {
                    try
                    {
                        DataRow[] dr0 = _dataManager.T.Tables["MainMenu"].Select("ID = 'KOB060' AND VISIBLE = true");
                        //新規作成時にも使用されているので対策
                        if (dr0.Length <= 0)
                        {
                            _dataManager["KOA025_T_1_0_1"].SS = "2";    //手入力
                        }
                    }
                    catch
                    {
                    }
                }
                if (newCheckedForm.IndexOf("KOA213_KESSAN") >= 0 || newCheckedForm.IndexOf("KOA112_SYUSHI") >= 0)
                {
                    // Each pair of forms shares one field. Showing KOA213 or KOA112 fills
                    // KOA213_T_1_3_5 with 含める only when it is empty, so a value already chosen is
                    // kept.
                    if (_dataManager["KOA213_T_1_3_5"].S == "")
                    {
                        _dataManager["KOA213_T_1_3_5"].SS = "含める";
                    }
                }
                if (newCheckedForm.IndexOf("KOA223_KESSAN") >= 0 || newCheckedForm.IndexOf("KOA132_SYUSHI") >= 0)
                {
                    if (_dataManager["KOA223_T_1_3_5"].S == "")
                    {
                        _dataManager["KOA223_T_1_3_5"].SS = "含める";
                    }
                }
                if (newCheckedForm.IndexOf("KOA243_KESSAN") >= 0 || newCheckedForm.IndexOf("KOA122_SYUSHI") >= 0)
                {
                    if (_dataManager["KOA243_T_1_3_5"].S == "")
                    {
                        _dataManager["KOA243_T_1_3_5"].SS = "含める";
                    }
                }
                if (newCheckedForm.IndexOf("KOA111_SYUSHI") >= 0 || newCheckedForm.IndexOf("KOA211_KESSAN") >= 0)
                {
                    // Both the SYUSHI field and the KESSAN field of the pair are filled, each only
                    // where .I is zero, so showing either form sets up both. Non-zero values
                    // already present are kept.
                    if (_dataManager["KOA111_T_2_0_4"].I == 0)
                    {
                        _dataManager["KOA111_T_2_0_4"].SS = "1";                //取得年月日1月
                    }
                    if (_dataManager["KOA111_T_2_0_5"].I == 0)
                    {
                        _dataManager["KOA111_T_2_0_5"].SS = "1";                //取得年月日1日
                    }
                    if (_dataManager["KOA111_T_2_0_6"].I == 0)
                    {
                        _dataManager["KOA111_T_2_0_6"].SS = "12";               //償却期間開始月
                    }
                    if (_dataManager["KOA111_T_2_0_7"].I == 0)
                    {
                        _dataManager["KOA111_T_2_0_7"].SS = "31";               //償却期間開始日
                    }
                    if (_dataManager["KOA211_T_2_0_4"].I == 0)
                    {
                        _dataManager["KOA211_T_2_0_4"].SS = "1";                //取得年月日1月
                    }
                    if (_dataManager["KOA211_T_2_0_5"].I == 0)
                    {
                        _dataManager["KOA211_T_2_0_5"].SS = "1";                //取得年月日1日
                    }
                    if (_dataManager["KOA211_T_2_0_6"].I == 0)
                    {
                        _dataManager["KOA211_T_2_0_6"].SS = "12";               //償却期間開始月
                    }
                    if (_dataManager["KOA211_T_2_0_7"].I == 0)
                    {
                        _dataManager["KOA211_T_2_0_7"].SS = "31";               //償却期間開始日
                    }

                }
                // Same rule for the KOA121 and KOA241 pair.
                if (newCheckedForm.IndexOf("KOA121_SYUSHI") >= 0 || newCheckedForm.IndexOf("KOA241_KESSAN") >= 0)
                {
                    if (_dataManager["KOA121_T_2_0_4"].I == 0)
                    {
                        _dataManager["KOA121_T_2_0_4"].SS = "1";                //取得年月日1月
                    }
                    if (_dataManager["KOA121_T_2_0_5"].I == 0)
                    {
                        _dataManager["KOA121_T_2_0_5"].SS = "1";                //取得年月日1日
                    }
                    if (_dataManager["KOA121_T_2_0_6"].I == 0)
                    {
                        _dataManager["KOA121_T_2_0_6"].SS = "12";               //償却期間開始月
                    }
                    if (_dataManager["KOA121_T_2_0_7"].I == 0)
                    {
                        _dataManager["KOA121_T_2_0_7"].SS = "31";               //償却期間開始日
                    }
                    if (_dataManager["KOA241_T_2_0_4"].I == 0)
                    {
                        _dataManager["KOA241_T_2_0_4"].SS = "1";                //取得年月日1月
                    }
                    if (_dataManager["KOA241_T_2_0_5"].I == 0)
                    {
                        _dataManager["KOA241_T_2_0_5"].SS = "1";                //取得年月日1日
                    }
                    if (_dataManager["KOA241_T_2_0_6"].I == 0)
                    {
                        _dataManager["KOA241_T_2_0_6"].SS = "12";               //償却期間開始月
                    }
                    if (_dataManager["KOA241_T_2_0_7"].I == 0)
                    {
                        _dataManager["KOA241_T_2_0_7"].SS = "31";               //償却期間開始日
                    }
                }
                // Same rule for the KOA131 and KOA221 pair.
                if (newCheckedForm.IndexOf("KOA131_SYUSHI") >= 0 || newCheckedForm.IndexOf("KOA221_KESSAN") >= 0)
                {
                    if (_dataManager["KOA131_T_2_0_4"].I == 0)
                    {
                        _dataManager["KOA131_T_2_0_4"].SS = "1";                //取得年月日1月
                    }
                    if (_dataManager["KOA131_T_2_0_5"].I == 0)
                    {
                        _dataManager["KOA131_T_2_0_5"].SS = "1";                //取得年月日1日
                    }
                    if (_dataManager["KOA131_T_2_0_6"].I == 0)
                    {
                        _dataManager["KOA131_T_2_0_6"].SS = "12";               //償却期間開始月
                    }
                    if (_dataManager["KOA131_T_2_0_7"].I == 0)
                    {
                        _dataManager["KOA131_T_2_0_7"].SS = "31";               //償却期間開始日
                    }
                    if (_dataManager["KOA221_T_2_0_4"].I == 0)
                    {
                        _dataManager["KOA221_T_2_0_4"].SS = "1";                //取得年月日1月
                    }
                    if (_dataManager["KOA221_T_2_0_5"].I == 0)
                    {
                        _dataManager["KOA221_T_2_0_5"].SS = "1";                //取得年月日1日
                    }
                    if (_dataManager["KOA221_T_2_0_6"].I == 0)
                    {
                        _dataManager["KOA221_T_2_0_6"].SS = "12";               //償却期間開始月
                    }
                    if (_dataManager["KOA221_T_2_0_7"].I == 0)
                    {
                        _dataManager["KOA221_T_2_0_7"].SS = "31";               //償却期間開始日
                    }
                }
                if (newCheckedForm.IndexOf("KOS011_KEISAN") >= 0)
                {
                    // The three date fields are filled only when their amounts sum to zero, and
                    // the text field only when it is empty.
                    if (_dataManager["KOS011_T_0_1_1"].C + _dataManager["KOS011_T_0_1_2"].C + _dataManager["KOS011_T_0_1_3"].C == 0)
                    {
                        _dataManager["KOS011_T_0_1_1"].SS = "23";       //年
                        _dataManager["KOS011_T_0_1_2"].SS = "3";        //月
                        _dataManager["KOS011_T_0_1_3"].SS = "11";       //日
                    }
                    if (_dataManager["KOS011_T_0_1_4"].S == "")
                    {
                        _dataManager["KOS011_T_0_1_4"].SS = "東日本大震災";    //災害の種類
                    }
                }
                // Within this class only DefaultValueSet passes a null old table, which is the
                // only case where the KOF001 to KOF003 flags are reset.
                if (oldTable_ == null)
                {
                    _dataManager["KOF001_T_1_1_1"].SS = "1";   //国民年金保険料
                    _dataManager["KOF001_T_1_1_2"].SS = "1";   //国民年金基金等
                    _dataManager["KOF001_T_1_1_3"].SS = "1";   //確定給付企業年金等掛金
                    _dataManager["KOF001_T_1_1_4"].SS = "1";   //旧国民年金保険料等
                    _dataManager["KOF001_T_1_1_5"].SS = "1";   //遺族年金等
                    _dataManager["KOF001_T_1_1_6"].SS = "1";   //一時払養老保険※
                    _dataManager["KOF001_T_1_1_7"].SS = "1";   //解約返戻金等
                    _dataManager["KOF001_T_1_1_8"].SS = "1";   //満期返戻金等
                    _dataManager["KOF001_T_1_1_9"].SS = "1";   //旧長期
                    _dataManager["KOF001_T_1_1_10"].SS = "1";  //経過措置
                    _dataManager["KOF001_T_1_1_11"].SS = "0";  //一時払※
                    _dataManager["KOF001_T_1_1_12"].SS = "1";  //確定拠出
                    _dataManager["KOF001_T_1_1_13"].SS = "1";  //その他短期※
                    _dataManager["KOF001_T_1_1_14"].SS = "1";  //損害保険満期返戻金等
                    _dataManager["KOF001_T_1_1_15"].SS = "1";  //雑所得（満期返戻金等）
                    _dataManager["KOF002_T_1_1_1"].SS = "1";   //配当所得
                    _dataManager["KOF002_T_1_1_2"].SS = "1";   //株式等
                    _dataManager["KOF002_T_1_1_3"].SS = "1";   //金地金等
                    _dataManager["KOF002_T_1_1_4"].SS = "1";   //先物取引
                    _dataManager["KOF003_T_1_1_1"].SS = "1";   //入学金
                    _dataManager["KOF003_T_1_1_2"].SS = "1";   //授業料
                    _dataManager["KOF003_T_1_1_3"].SS = "1";   //入学検定料
                }
            }
        }

        /// <summary>
        /// 起動時に行う旧リストファイル移行処理
        /// </summary>
        protected override void OldListMove()
        {
            // Reads a list file next to the executable, if present, into the three KZKIHO lists
            // and then deletes it. The file is deleted only after all three lists are written; any
            // exception skips the rest and leaves the file in place.
            string file_name = "STKZEI.LST";

            if (!File.Exists(Path.Combine(System.Windows.Forms.Application.StartupPath, file_name)))
            {
                return;
            }

            try
            {
                //Office1の行
                List<string> office1Lines = new List<string>();
                //Nameの行
                List<string> nameLines = new List<string>();
                //Office3の行
                List<string> office3Lines = new List<string>();
                // The file is read with code page 932 (Shift_JIS).
                using (StreamReader sr = new StreamReader(Application.StartupPath + "\\" + file_name,
                                                          System.Text.Encoding.GetEncoding(932)))
                {
                    // Marker lines switch which list receives the lines that follow them. Lines
                    // before the first marker are dropped.
                    bool isOffice1 = default(bool);
                    bool isName = default(bool);
                    bool isOffice3 = default(bool);
                    while (!sr.EndOfStream)
                    {
                        string lineStr = sr.ReadLine();
                        switch (lineStr)
                        {
                            case "***Name***":
                                isOffice1 = false;
                                isName = true;
                                isOffice3 = false;
                                continue;
                            case "***Office1***":
                                isOffice1 = true;
                                isName = false;
                                isOffice3 = false;
                                continue;
                            // ***Office2*** clears all three flags, so the lines in its section
                            // are dropped.
                            case "***Office2***":
                                isOffice1 = false;
                                isName = false;
                                isOffice3 = false;
                                continue;
                            case "***Office3***":
                                isOffice1 = false;
                                isName = false;
                                isOffice3 = true;
                                continue;
                        }

                        if (isOffice1)
                        {
                            office1Lines.Add(lineStr);
                        }
                        else if (isName)
                        {
                            nameLines.Add(lineStr);
                        }
                        else if (isOffice3)
                        {
                            office3Lines.Add(lineStr);
                        }
                    }
                }



                //(1)
                if (office1Lines.Count > 0)
                {
                    // Each list is walked from its last line to its first. Every non-empty line is
                    // written into cell [0,0] of the array read from the list, and the array is
                    // assigned back, once per line.
                    for (var i = office1Lines.Count - 1; 0 <= i; i += -1)
                    {
                        string adr = office1Lines[i];

                        if (adr != string.Empty)
                        {
                            string[,] adrs = _dataManager["KZKIHO_T_1_1_2"].L[(DataRow)null];
                            adrs[0, 0] = adr;
                            _dataManager["KZKIHO_T_1_1_2"].L[(DataRow)null] = adrs;
                        }
                    }
                }

                //(2)
                if (office3Lines.Count > 0)
                {
                    for (var i = office3Lines.Count - 1; 0 <= i; i += -1)
                    {
                        string katagaki = office3Lines[i];
                        if (katagaki != string.Empty)
                        {
                            string[,] katagakis = _dataManager["KZKIHO_T_1_1_4"].L[(DataRow)null];
                            katagakis[0, 0] = katagaki;
                            _dataManager["KZKIHO_T_1_1_4"].L[(DataRow)null] = katagakis;
                        }
                    }
                }

                //(3)
                if (nameLines.Count > 0)
                {
                    for (var i = nameLines.Count - 1; 0 <= i; i += -1)
                    {
                        string nm = nameLines[i];
                        if (nm != string.Empty)
                        {
                            string[,] nms = _dataManager["KZKIHO_T_1_1_5"].L[(DataRow)null];
                            nms[0, 0] = nm;
                            _dataManager["KZKIHO_T_1_1_5"].L[(DataRow)null] = nms;
                        }
                    }
                }

                //ファイルの削除
                File.Delete(Path.Combine(System.Windows.Forms.Application.StartupPath, file_name));

            }
            catch (Exception)
            {
                //エラーの時は未処理
            }
        }

        /// <summary>
        /// JohoBarChangeのオーバーライド
        /// </summary>
        protected override void JohoBarChange(object sender_, EventArgs eventArgs_)
        {
            // After the base update, the info bar shows the return kind as its enum name and the
            // status as 青色 or 白色.
            base.JohoBarChange(sender_, eventArgs_);
            this.SetHojinJohoBarCaption("申告の種類", "申告の種類", Table_KKIHON.GetSinkokuKind(_dataManager).ToString());
            this.SetHojinJohoBarCaption("青白区分", "青色･白色区分", IsAoiro ? "青色" : "白色");
            // 翌年度準備 follows X_JUNBI here without the data-loaded check that MenuEnableSet adds.
            this.MenuVisibleSet("翌年度準備", _dataManager["X_JUNBI"].S == "準備"); //翌年度だった時用
            this.MenuEnableSetSub("翌年度準備", _dataManager["X_JUNBI"].S == "準備");   //翌年度だった時用
        }
        #endregion

        /// <summary>
        /// メインフォーム終了時のイベントです
        /// </summary>
        /// <param name="e"></param>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// 帳票メニューの設定ボタンが押された場合の処理を行います
        /// </summary>
        private void ultraButtonMenuSet_Click(object sender, EventArgs e)
        {
            // The menu button reuses the toolbar handler with the 帳票メニューの設定 tool, so the button
            // and the menu item run the same code.
            ultraToolbarsManager1_ToolClick(sender, new ToolClickEventArgs(Toolbars.Tools["帳票メニューの設定"], null));
        }

        /// <summary>
        /// 青色白色判定
        /// </summary>
        public bool IsAoiro
        {
            get
            {
                // Computed from the data on every access, so it follows the KKIHON value at once,
                // and KessanCaption and KessanID follow it.
                return Table_KKIHON.GetAoSiroKubun(_dataManager) == Table_KKIHON.AoSiro.青色;
            }
        }

        /// <summary>
        /// 収支内訳書決算書表示文字
        /// </summary>
        public string KessanCaption
        {
            get
            {
                // For blue status the caption is 青色決算書, otherwise 収支内訳書; it is also the key of the
                // statement popup.
                return IsAoiro ? "青色決算書" : "収支内訳書";
            }
        }

        public string KessanID
        {
            get
            {
                // Kubun of the statement group: KESSAN for blue status, SYUSHI for white.
                return IsAoiro ? "KESSAN" : "SYUSHI";
            }
        }

        /// <summary>
        /// When the toolbar has no popup captioned KessanCaption, as after a status change, the
        /// other popup is removed, the matching one is added at position 4 and its group is
        /// rebuilt. Pass true to refresh menu enablement afterwards; errors are ignored.
        /// </summary>
        public void KessanChange(bool isSetMenuEnable_)
        {
            try
            {
                if (!Lambda.UtilityToolbar.IsContainTool(ultraToolbarsManager1, KessanCaption))
                {
                    this.RemoveToolPopup(IsAoiro ? "収支内訳書" : "青色決算書");
                    AddToolPopup(4, KessanCaption, "(&3)" + KessanCaption, true);
                    this.MenuClear(KessanID, KessanCaption);
                    this.SetMenuList(KessanID, KessanCaption);
                }
                if (isSetMenuEnable_)
                {
                    this.MenuEnableSet();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 変更日時を表示する画面を表示する判定
        /// </summary>
        protected override bool IsAddOpenLog()
        {
            // Returns false only when X_JUNBI is "準備".
            return _dataManager["X_JUNBI"].S != "準備";
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose and only when it is not null. The
            // base cleanup runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Designer setup: a separate DataManager for the recent-files list, tab and dock
        /// appearance, and the SHOTOKU message settings and buttons registered with
        /// messageManagerKobetu. It also hooks the Load, Shown, FormClosed and MdiChildActivate
        /// handlers and the menu-setting button's Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            Hand.Fendevio.Lambda.DataManager dataManager1 = new Hand.Fendevio.Lambda.DataManager();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("帳票の追加・削除・並び替え\r\nなどを行う画面を開きます", Infragistics.Win.ToolTipImage.Default, "帳票メニューの設定", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.messageSetting1 = new Hand.Fendevio.Lambda.MessageSetting();
            this.messageSetting2 = new Hand.Fendevio.Lambda.MessageSetting();
            this.messageSetting3 = new Hand.Fendevio.Lambda.MessageSetting();
            this.messageSetting4 = new Hand.Fendevio.Lambda.MessageSetting();
            this.messageSetting5 = new Hand.Fendevio.Lambda.MessageSetting();
            this.messageSetting6 = new Hand.Fendevio.Lambda.MessageSetting();
            this.messageSetting7 = new Hand.Fendevio.Lambda.MessageSetting();
            this.messageSetting8 = new Hand.Fendevio.Lambda.MessageSetting();
            this.messageButton1 = new Hand.Fendevio.Lambda.MessageButton();
            this.messageButton2 = new Hand.Fendevio.Lambda.MessageButton();
            this.messageButton3 = new Hand.Fendevio.Lambda.MessageButton();
            this.messageButton4 = new Hand.Fendevio.Lambda.MessageButton();
            this.messageButton5 = new Hand.Fendevio.Lambda.MessageButton();
            this.messageButton6 = new Hand.Fendevio.Lambda.MessageButton();
            this.messageButton7 = new Hand.Fendevio.Lambda.MessageButton();
            this.messageButton8 = new Hand.Fendevio.Lambda.MessageButton();
            this.messageButton9 = new Hand.Fendevio.Lambda.MessageButton();
            this.messageButton10 = new Hand.Fendevio.Lambda.MessageButton();
            ((System.ComponentModel.ISupportInitialize)(this.mainMenuDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
            this.windowDockingArea2.SuspendLayout();
            this.SuspendLayout();
            // 
            // UCDataListRecentOpen
            // 
            dataManager1.AllCalculate = true;
            dataManager1.Ban = "";
            dataManager1.CheckSaveFileDBList = null;
            dataManager1.CheckSaveFileTreeList = null;
            dataManager1.DataFile = null;
            dataManager1.Edition = 0;
            dataManager1.ExcludeReCalcChange = false;
            dataManager1.FileEdition = "";
            dataManager1.FilePath = "";
            dataManager1.FileVersion = "";
            dataManager1.InitialShinkokuKubun = "";
            dataManager1.InvokeEvent = true;
            dataManager1.IsCompress = true;
            dataManager1.IsHenkanMode = false;
            dataManager1.IsInUse = false;
            dataManager1.IsOldEdition = false;
            dataManager1.IsReadOnly = false;
            dataManager1.IsSaveSameDirectory = 0;
            dataManager1.LoadDBType = (Hand.Fendevio.Lambda.DBType)1;
            dataManager1.MessageMan = this.messageManagerLambda;
            dataManager1.MessageManKobetu = null;
            dataManager1.Modified = false;
            dataManager1.OldTSetVersionUpType = (Hand.Fendevio.Lambda.OldTSetVersionUpType)3;
            dataManager1.Product = 0;
            dataManager1.ProgressDialog2 = null;
            dataManager1.ReadOnlyErrorMode = 0;
            dataManager1.RecalculateFlag = false;
            dataManager1.SaveDBType = (Hand.Fendevio.Lambda.DBType)3;
            dataManager1.StorageForLoad = null;
            dataManager1.StorageForSave = null;
            dataManager1.Version = "";
            this.UCDataListRecentOpen.DataManager = dataManager1;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 227);
            // 
            // messageManagerKobetu
            // 
            this.messageManagerKobetu.MessageButtons.AddRange(new Hand.Fendevio.Lambda.MessageButton[] {
            this.messageButton1,
            this.messageButton2,
            this.messageButton3,
            this.messageButton4,
            this.messageButton5,
            this.messageButton6,
            this.messageButton7,
            this.messageButton8,
            this.messageButton9,
            this.messageButton10});
            this.messageManagerKobetu.MessageSettings.AddRange(new Hand.Fendevio.Lambda.MessageSetting[] {
            this.messageSetting1,
            this.messageSetting2,
            this.messageSetting3,
            this.messageSetting4,
            this.messageSetting5,
            this.messageSetting6,
            this.messageSetting7,
            this.messageSetting8});
            // 
            // ultraButtonMenuSet
            // 
            ultraToolTipInfo1.ToolTipText = "帳票の追加・削除・並び替え\r\nなどを行う画面を開きます";
            ultraToolTipInfo1.ToolTipTitle = "帳票メニューの設定";
            this.ultraToolTipManager1.SetUltraToolTip(this.ultraButtonMenuSet, ultraToolTipInfo1);
            this.ultraButtonMenuSet.Click += new System.EventHandler(this.ultraButtonMenuSet_Click);
            // 
            // ultraTabbedMdiManager1
            // 
            this.ultraTabbedMdiManager1.TabGroupSettings.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)15;
            this.ultraTabbedMdiManager1.TabGroupSettings.CloseButtonLocation = (Infragistics.Win.UltraWinTabs.TabCloseButtonLocation)2;
            this.ultraTabbedMdiManager1.TabGroupSettings.TabButtonStyle = (Infragistics.Win.UIElementButtonStyle)15;
            this.ultraTabbedMdiManager1.TabGroupSettings.TabStyle = (Infragistics.Win.UltraWinTabs.TabStyle)9;
            appearance1.BackColor = System.Drawing.Color.AliceBlue;
            appearance1.BackColor2 = System.Drawing.Color.LightBlue;
            appearance1.BackGradientStyle = (Infragistics.Win.GradientStyle)25;
            appearance1.FontData.BoldAsString = "True";
            this.ultraTabbedMdiManager1.TabSettings.ActiveTabAppearance = appearance1;
            this.ultraTabbedMdiManager1.TabSettings.AllowClose = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTabbedMdiManager1.TabSettings.DisplayFormIcon = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTabbedMdiManager1.TabSettings.HotTrack = Infragistics.Win.DefaultableBoolean.True;
            appearance2.FontData.BoldAsString = "True";
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraTabbedMdiManager1.TabSettings.HotTrackTabAppearance = appearance2;
            // 
            // ultraDockManager1
            // 
            this.ultraDockManager1.DefaultGroupSettings.ForceSerialization = true;
            this.ultraDockManager1.DefaultPaneSettings.ForceSerialization = true;
            appearance3.BackColor = System.Drawing.Color.White;
            this.ultraDockManager1.NavigatorSettings.ItemDescriptionAreaAppearance = appearance3;
            this.ultraDockManager1.NavigatorSettings.MdiListCaption = "帳票一覧";
            appearance4.BackColor = System.Drawing.Color.MidnightBlue;
            appearance4.BackColor2 = System.Drawing.Color.SteelBlue;
            appearance4.BackGradientStyle = (Infragistics.Win.GradientStyle)11;
            appearance4.FontData.SizeInPoints = 12F;
            appearance4.ForeColor = System.Drawing.Color.White;
            this.ultraDockManager1.NavigatorSettings.SelectedItemAppearance = appearance4;
            this.ultraDockManager1.Visible = true;
            // 
            // _FormMainBaseAutoHideControl
            // 
            this._FormMainBaseAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._FormMainBaseAutoHideControl.Size = new System.Drawing.Size(334, 846);
            // 
            // _FormMainBaseUnpinnedTabAreaTop
            // 
            this._FormMainBaseUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 0);
            this._FormMainBaseUnpinnedTabAreaTop.Size = new System.Drawing.Size(1496, 0);
            // 
            // _FormMainBaseUnpinnedTabAreaBottom
            // 
            this._FormMainBaseUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 846);
            this._FormMainBaseUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1496, 0);
            // 
            // _FormMainBaseUnpinnedTabAreaRight
            // 
            this._FormMainBaseUnpinnedTabAreaRight.Location = new System.Drawing.Point(1496, 0);
            this._FormMainBaseUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 846);
            // 
            // _FormMainBaseUnpinnedTabAreaLeft
            // 
            this._FormMainBaseUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
            this._FormMainBaseUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 846);
            // 
            // windowDockingArea2
            // 
            this.windowDockingArea2.Location = new System.Drawing.Point(0, 202);
            this.windowDockingArea2.Size = new System.Drawing.Size(205, 308);
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Size = new System.Drawing.Size(200, 308);
            this.dockableWindow2.TabIndex = 36;
            // 
            // messageSetting1
            // 
            this.messageSetting1.AcceptButton = "SHOTOKU001Yes";
            this.messageSetting1.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting1.Button")));
            this.messageSetting1.CancelButton = "SHOTOKU001No";
            this.messageSetting1.CheckBoxText = "";
            this.messageSetting1.IconType = Hand.Fendevio.Lambda.MessageIconType.Question;
            this.messageSetting1.ID = "SHOTOKU001";
            this.messageSetting1.MessageDetail = "";
            this.messageSetting1.MessageMain = "金融機関の入力内容はクリアされます\r\nよろしいですか？";
            this.messageSetting1.Title = "還付金融機関";
            // 
            // messageSetting2
            // 
            this.messageSetting2.AcceptButton = "SHOTOKU002Yes";
            this.messageSetting2.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting2.Button")));
            this.messageSetting2.CancelButton = "SHOTOKU002No";
            this.messageSetting2.CheckBoxText = "";
            this.messageSetting2.IconType = Hand.Fendevio.Lambda.MessageIconType.Question;
            this.messageSetting2.ID = "SHOTOKU002";
            this.messageSetting2.MessageDetail = "";
            this.messageSetting2.MessageMain = "郵便局の入力内容はクリアされます\r\nよろしいですか？";
            this.messageSetting2.Title = "還付金融機関";
            // 
            // messageSetting3
            // 
            this.messageSetting3.AcceptButton = "SHOTOKUOK";
            this.messageSetting3.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting3.Button")));
            this.messageSetting3.CancelButton = "";
            this.messageSetting3.CheckBoxText = "";
            this.messageSetting3.IconType = Hand.Fendevio.Lambda.MessageIconType.Infomation;
            this.messageSetting3.ID = "SHOTOKU003";
            this.messageSetting3.MessageDetail = "";
            this.messageSetting3.MessageMain = "基本情報の繰越損失、申告書税額計算他の\r\n予定納税額に金額が入力されています\r\n一般Aでは対応できませんのでご注意下さい";
            this.messageSetting3.Title = "確認";
            // 
            // messageSetting4
            // 
            this.messageSetting4.AcceptButton = "SHOTOKUOK";
            this.messageSetting4.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting4.Button")));
            this.messageSetting4.CancelButton = "";
            this.messageSetting4.CheckBoxText = "";
            this.messageSetting4.IconType = Hand.Fendevio.Lambda.MessageIconType.Infomation;
            this.messageSetting4.ID = "SHOTOKU004";
            this.messageSetting4.MessageDetail = "";
            this.messageSetting4.MessageMain = "基本情報の申告の種類が一般Aになっています\r\n前年からの繰越損失額を本年分から差し引く場合は、\r\n一般Bを選択してください";
            this.messageSetting4.Title = "確認";
            // 
            // messageSetting5
            // 
            this.messageSetting5.AcceptButton = "SHOTOKU005Yes";
            this.messageSetting5.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting5.Button")));
            this.messageSetting5.CancelButton = "SHOTOKU005No";
            this.messageSetting5.CheckBoxText = "";
            this.messageSetting5.IconType = Hand.Fendevio.Lambda.MessageIconType.Infomation;
            this.messageSetting5.ID = "SHOTOKU005";
            this.messageSetting5.MessageDetail = "";
            this.messageSetting5.MessageMain = "申告書税額計算他の所得の内訳(源泉徴収税額)の\r\n入力値をクリアして、入力方法の選択を手入力から\r\n自動計算に変更します";
            this.messageSetting5.Title = "確認";
            // 
            // messageSetting6
            // 
            this.messageSetting6.AcceptButton = "SHOTOKU006Yes";
            this.messageSetting6.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting6.Button")));
            this.messageSetting6.CancelButton = "SHOTOKU006No";
            this.messageSetting6.CheckBoxText = "";
            this.messageSetting6.IconType = Hand.Fendevio.Lambda.MessageIconType.Infomation;
            this.messageSetting6.ID = "SHOTOKU006";
            this.messageSetting6.MessageDetail = "";
            this.messageSetting6.MessageMain = "送信票の入力内容をすべてクリアし、\r\n帳票選択の内容を読込みます";
            this.messageSetting6.Title = "内容転記の確認";
            // 
            // messageSetting7
            // 
            this.messageSetting7.AcceptButton = "SHOTOKUOK";
            this.messageSetting7.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting7.Button")));
            this.messageSetting7.CancelButton = "";
            this.messageSetting7.CheckBoxText = "";
            this.messageSetting7.IconType = Hand.Fendevio.Lambda.MessageIconType.Infomation;
            this.messageSetting7.ID = "SHOTOKU007";
            this.messageSetting7.MessageDetail = "";
            this.messageSetting7.MessageMain = "分離課税の所得が3種類以上あるため\r\n第五表に転記することができません\r\n処理終了後、第五表の(10)、(11)、(29)、(30)、\r\n(32)、(33)欄をご確認下さい";
            this.messageSetting7.Title = "確認";
            // 
            // messageSetting8
            // 
            this.messageSetting8.AcceptButton = "SHOTOKUOK";
            this.messageSetting8.Button = ((System.Collections.Generic.List<string>)(resources.GetObject("messageSetting8.Button")));
            this.messageSetting8.CancelButton = "";
            this.messageSetting8.CheckBoxText = "";
            this.messageSetting8.IconType = Hand.Fendevio.Lambda.MessageIconType.Infomation;
            this.messageSetting8.ID = "SHOTOKU008";
            this.messageSetting8.MessageDetail = "";
            this.messageSetting8.MessageMain = "地方公共団体コードがマスターファイルと\r\n一致しませんでしたので、地方公共団体\r\nコードをクリアしました。\r\n基本情報の地方公共団体コードの各欄を\r\nご確認下さい。";
            this.messageSetting8.Title = "地方公共団体コードチェック";
            // 
            // messageButton1
            // 
            this.messageButton1.Enable = false;
            this.messageButton1.ID = "SHOTOKUOK";
            this.messageButton1.Text = "&OK";
            this.messageButton1.Tooltip = "";
            // 
            // messageButton2
            // 
            this.messageButton2.Enable = false;
            this.messageButton2.ID = "HOJINHelp";
            this.messageButton2.Text = "ヘルプ(&H)";
            this.messageButton2.Tooltip = "ヘルプを表示します";
            // 
            // messageButton3
            // 
            this.messageButton3.Enable = false;
            this.messageButton3.ID = "SHOTOKU001Yes";
            this.messageButton3.Text = "はい(&Y)";
            this.messageButton3.Tooltip = "金融機関の入力内容をクリアします";
            // 
            // messageButton4
            // 
            this.messageButton4.Enable = false;
            this.messageButton4.ID = "SHOTOKU001No";
            this.messageButton4.Text = "いいえ(&N)";
            this.messageButton4.Tooltip = "還付金融機関を「金融機関」に戻します";
            // 
            // messageButton5
            // 
            this.messageButton5.Enable = false;
            this.messageButton5.ID = "SHOTOKU002Yes";
            this.messageButton5.Text = "はい(&Y)";
            this.messageButton5.Tooltip = "郵便局の入力内容をクリアします";
            // 
            // messageButton6
            // 
            this.messageButton6.Enable = false;
            this.messageButton6.ID = "SHOTOKU002No";
            this.messageButton6.Text = "いいえ(&N)";
            this.messageButton6.Tooltip = "還付金融機関を「郵便局」に戻します";
            // 
            // messageButton7
            // 
            this.messageButton7.Enable = false;
            this.messageButton7.ID = "SHOTOKU005Yes";
            this.messageButton7.Text = "はい(&Y)";
            this.messageButton7.Tooltip = "入力値をクリアして、自動計算に変更します";
            // 
            // messageButton8
            // 
            this.messageButton8.Enable = false;
            this.messageButton8.ID = "SHOTOKU005No";
            this.messageButton8.Text = "いいえ(&N)";
            this.messageButton8.Tooltip = "変更しません";
            // 
            // messageButton9
            // 
            this.messageButton9.Enable = false;
            this.messageButton9.ID = "SHOTOKU006Yes";
            this.messageButton9.Text = "はい(&Y)";
            this.messageButton9.Tooltip = "送信表の入力内容をすべてクリアし、\r\n帳票選択の内容を読込みます";
            // 
            // messageButton10
            // 
            this.messageButton10.Enable = false;
            this.messageButton10.ID = "SHOTOKU006No";
            this.messageButton10.Text = "いいえ(&N)";
            this.messageButton10.Tooltip = "内容転記を中断します";
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(764, 543);
            this.Margin = new System.Windows.Forms.Padding(36, 24, 36, 24);
            this.Name = "FormMain";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.MdiChildActivate += new System.EventHandler(this.FormMain_MdiChildActivate);
            this.Controls.SetChildIndex(this.windowDockingArea2, 0);
            this.Controls.SetChildIndex(this._FormMainBaseUnpinnedTabAreaRight, 0);
            this.Controls.SetChildIndex(this._FormMainBaseUnpinnedTabAreaBottom, 0);
            this.Controls.SetChildIndex(this._FormMainBaseUnpinnedTabAreaTop, 0);
            this.Controls.SetChildIndex(this._FormMainBaseUnpinnedTabAreaLeft, 0);
            this.Controls.SetChildIndex(this.UCDataListRecentOpen, 0);
            this.Controls.SetChildIndex(this._FormMainBaseAutoHideControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mainMenuDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
            this.windowDockingArea2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
