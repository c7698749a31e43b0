namespace Hand.Fendevio.Lambda
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinDock;
    using Infragistics.Win.UltraWinTabbedMdi;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinToolTip;
    using Infragistics.Win.UltraWinTree;

    public partial class FormMainBase
    {
        /// <summary>メニューバーのポップアップと、その中のツール（キー、表示名）です。"-" で始まるキーはポップアップの中のポップアップです</summary>
        private static readonly string[][] MenuLayout =
        {
            new[] { "ファイル", "ファイル(&F)", "新規作成", "新規作成(&N)", "開く", "開く(&O)", "上書き", "上書き保存(&S)", "バックアップ", "バックアップ", "リストア", "リストア", "削除", "削除", "ステータス変更", "ステータス変更" },
            new[] { "編集", "編集(&E)", "切り取り", "切り取り(&T)", "コピー", "コピー(&C)", "貼り付け", "貼り付け(&P)", "項目の編集", "項目の編集" },
            new[] { "データ", "データ(&D)", "データ繰越B", "データ繰越(&K)", "データ変換", "準備入力データ読込(&D)", "修正申告データ作成", "修正申告データ作成", "-翌年度準備処理", "翌年度準備処理" },
            new[] { "翌年度準備処理", "翌年度準備処理", "準備データ作成", "準備データ作成", "準備入力", "準備入力データを開く" },
            new[] { "印刷", "印刷(&P)", "白紙印刷", "白紙印刷", "申告書印刷", "申告書印刷", "A3印刷", "A3印刷", "A4印刷", "A4印刷", "青色決算書印刷", "青色決算書印刷", "収支内訳書印刷", "収支内訳書印刷", "住宅借入金計算書印刷", "住宅借入金計算書印刷", "印刷プレビュー", "印刷プレビュー(&V)", "印字設定", "印字設定" },
            new[] { "ツール", "ツール(&T)", "帳票メニューの設定", "帳票メニューの設定", "税理士基本情報一括変更", "税理士基本情報一括変更", "設定", "設定(&O)", "-所得税デバッグ画面", "デバッグ画面" },
            new[] { "所得税デバッグ画面", "デバッグ画面", "青色決算書_一般_三頁(KOA213)", "", "青色決算書_農業_三頁(KOA243)", "", "青色決算書_不動産_三頁(KOA223)", "", "収支内訳書_一般_二頁(KOA112)", "", "収支内訳書_農業_二頁(KOA122)", "", "収支内訳書_不動産_二頁(KOA132)", "", "損益通算のワークシート(KODE01)", "", "繰越損失控除(KODE02)", "", "所得の内訳書(KODE03)", "", "第二表(KODE04)", "", "第三表(KODE05)", "", "事業専従者(KODE06)", "", "送信票(KODE07)", "", "修正申告データ作成(KODE08)", "", "E_tax用特殊番号(KODE91)", "", "RowDataMonitor", "", "ＤＢデータ作成", "" },
            new[] { "ヘルプ", "ヘルプ(&H)", "目次", "目次(&C)", "バージョン情報", "バージョン情報(&A)", "SystemInfo", "システム情報" },
        };

        /// <summary>情報バー（メニューバーの右）のツールです</summary>
        private static readonly string[] JohoBarTools = { "申告の種類", "青白区分", "翌年度準備" };

        private void InitializeComponent()
        {
            _dataManager = new DataManager();
            configManager = ConfigManager.GetInstance();
            lambdaStorage = new LambdaStorage();
            messageManagerKobetu = new MessageManager();
            messageManagerLambda = new MessageManager();
            mainMenuDataSet = new MainMenuDataSet();
            ultraToolbarsManager1 = new UltraToolbarsManager();
            ultraTreeTyohyoMenu = new UltraTree();
            ultraToolTipManager1 = new UltraToolTipManager();
            ultraButtonMenuSet = new UltraButton();
            ultraGroupBox1 = new UltraGroupBox();
            ultraTabbedMdiManager1 = new UltraTabbedMdiManager();
            ultraDockManager1 = new UltraDockManager();
            windowDockingArea2 = new WindowDockingArea();
            dockableWindow2 = new DockableWindow();
            _FormMainBaseAutoHideControl = new AutoHideControl();
            _FormMainBaseUnpinnedTabAreaTop = new UnpinnedTabArea();
            _FormMainBaseUnpinnedTabAreaBottom = new UnpinnedTabArea();
            _FormMainBaseUnpinnedTabAreaRight = new UnpinnedTabArea();
            _FormMainBaseUnpinnedTabAreaLeft = new UnpinnedTabArea();
            UCDataListRecentOpen = new UserControlDataList();
            contextMenuStrip1 = new ContextMenuStrip();
            SuspendLayout();

            // メニュー
            ultraToolbarsManager1.BeginUpdate();
            foreach (string[] popup in MenuLayout)
            {
                AddTool(new PopupMenuTool(popup[0]), popup[1]);
            }
            foreach (string[] popup in MenuLayout)
            {
                PopupMenuTool tool = (PopupMenuTool)ultraToolbarsManager1.Tools[popup[0]];
                for (int i = 2; i < popup.Length; i += 2)
                {
                    string key = popup[i].TrimStart('-');
                    if (!popup[i].StartsWith("-"))
                    {
                        AddTool(new ButtonTool(key), popup[i + 1]);
                    }
                    tool.Tools.AddTool(key);
                }
                if (popup[0] != "翌年度準備処理" && popup[0] != "所得税デバッグ画面")
                {
                    ultraToolbarsManager1.MenuBarTools.AddTool(popup[0]);
                }
            }
            foreach (string key in JohoBarTools)
            {
                AddTool(new ButtonTool(key), key).SharedProps.Visible = false;
                ultraToolbarsManager1.MenuBarTools.AddTool(key);
            }
            ultraToolbarsManager1.Tools["所得税デバッグ画面"].SharedProps.Visible = false;
            ultraToolbarsManager1.EndUpdate();
            ultraToolbarsManager1.DockWithinContainer = this;

            // 右クリックメニュー（アクティブな入力画面の編集）
            foreach (string key in new[] { "切り取り", "コピー", "貼り付け" })
            {
                ToolStripItem item = contextMenuStrip1.Items.Add(key);
                item.Click += (s, e) => ultraToolbarsManager1_ToolClick(this, new ToolClickEventArgs(ultraToolbarsManager1.Tools[key], null));
            }

            // 帳票メニュー（左のペイン：ツリーと「メニュー設定」ボタン）
            ultraTreeTyohyoMenu.Dock = DockStyle.Fill;
            ultraTreeTyohyoMenu.NodeClick += UltraTreeTyohyoMenu_NodeClick;
            ultraButtonMenuSet.Text = "メニュー設定";
            ultraButtonMenuSet.Dock = DockStyle.Fill;
            ultraButtonMenuSet.Visible = false;
            ultraGroupBox1.Dock = DockStyle.Bottom;
            ultraGroupBox1.Height = 48;
            ultraGroupBox1.Controls.Add(ultraButtonMenuSet);
            dockableWindow2.Controls.Add(ultraTreeTyohyoMenu);
            dockableWindow2.Controls.Add(ultraGroupBox1);
            windowDockingArea2.Width = 205;
            windowDockingArea2.Controls.Add(dockableWindow2);

            // 最近使用したファイル（データがない時、下に表示）
            UCDataListRecentOpen.Dock = DockStyle.Bottom;
            UCDataListRecentOpen.Height = 160;
            UCDataListRecentOpen.FileOpen += p => FileOpenProc(p);

            messageManagerLambda.MessageButtons.AddRange(new[]
            {
                new MessageButton { ID = "LambdaOK", Text = "&OK" },
                new MessageButton { ID = "LambdaYes", Text = "はい(&Y)" },
                new MessageButton { ID = "LambdaNo", Text = "いいえ(&N)" },
                new MessageButton { ID = "LambdaCancel", Text = "キャンセル" },
            });
            messageManagerLambda.MessageSettings.AddRange(new[]
            {
                new MessageSetting { ID = "M01", Title = "起動", MessageMain = "使用しているプログラムのバージョンが違います。", MessageDetail = "{0}", IconType = MessageIconType.Error, Button = new List<string> { "LambdaOK" }, AcceptButton = "LambdaOK", CancelButton = "LambdaOK" },
                new MessageSetting { ID = "M02", Title = "保存", MessageMain = "データが変更されています。\r\n保存しますか？", MessageDetail = "", IconType = MessageIconType.Question, Button = new List<string> { "LambdaYes", "LambdaNo", "LambdaCancel" }, AcceptButton = "LambdaYes", CancelButton = "LambdaCancel" },
                new MessageSetting { ID = "M03", Title = "e-Tax送信ファイル", MessageMain = "e-Tax送信ファイルを作成しました。", MessageDetail = "{0}", IconType = MessageIconType.Infomation, Button = new List<string> { "LambdaOK" }, AcceptButton = "LambdaOK", CancelButton = "LambdaOK" },
                new MessageSetting { ID = "M10", Title = "削除", MessageMain = "選択したファイルを削除します。\r\nよろしいですか？", MessageDetail = "{0}", IconType = MessageIconType.Question, Button = new List<string> { "LambdaYes", "LambdaNo" }, AcceptButton = "LambdaYes", CancelButton = "LambdaNo" },
                new MessageSetting { ID = "M11", Title = "確認", MessageMain = "開いているデータのファイルは処理できません。", MessageDetail = "{0}", IconType = MessageIconType.Warning, Button = new List<string> { "LambdaOK" }, AcceptButton = "LambdaOK", CancelButton = "LambdaOK" },
                new MessageSetting { ID = "M13", Title = "上書きの確認", MessageMain = "同じ名前のファイルがあります。\r\n上書きしますか？", MessageDetail = "{0}", IconType = MessageIconType.Question, Button = new List<string> { "LambdaYes", "LambdaNo" }, AcceptButton = "LambdaYes", CancelButton = "LambdaNo" },
                new MessageSetting { ID = "M14", Title = "完了", MessageMain = "処理が終わりました。", MessageDetail = "{0}", IconType = MessageIconType.Infomation, Button = new List<string> { "LambdaOK" }, AcceptButton = "LambdaOK", CancelButton = "LambdaOK" },
                new MessageSetting { ID = "M79", Title = "エラー", MessageMain = "処理中にエラーが発生しました。\r\n{0}", MessageDetail = "{1}", IconType = MessageIconType.Error, Button = new List<string> { "LambdaOK" }, AcceptButton = "LambdaOK", CancelButton = "LambdaOK" },
            });

            IsMdiContainer = true;
            foreach (Control control in Controls)
            {
                if (control is MdiClient)
                {
                    control.ControlRemoved += MdiClient_ControlRemoved;
                }
            }
            ClientSize = new Size(764, 543);
            Controls.Add(windowDockingArea2);
            Controls.Add(UCDataListRecentOpen);
            Controls.Add(_FormMainBaseAutoHideControl);
            Controls.Add(_FormMainBaseUnpinnedTabAreaTop);
            Controls.Add(_FormMainBaseUnpinnedTabAreaBottom);
            Controls.Add(_FormMainBaseUnpinnedTabAreaRight);
            Controls.Add(_FormMainBaseUnpinnedTabAreaLeft);
            ResumeLayout(false);
        }

        private ToolBase AddTool(ToolBase tool_, string caption_)
        {
            tool_.SharedProps.Caption = caption_.Length > 0 ? caption_ : tool_.Key;
            ultraToolbarsManager1.Tools.Add(tool_);
            return tool_;
        }
    }
}
