/*
 * Drives the real main window. Each test gets a shown FormMain with the start page turned off,
 * clicks menu items found by Name anywhere in the menu tree, and checks the MDI child that opens
 * and its DataManager. Modal dialogs block the click, so Answer starts a UI-thread timer that
 * finds the dialog and answers it while the click is still running. Dispose clears Modified on
 * every child, disposes the form, and then disposes the ConfigRestore made first.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Hand.Fendevio.Shotoku23;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace Tests
{
    /// <summary>The main window as a user drives it: menu items, the form tree and the dialogs they open.</summary>
    public class MainTests : IDisposable
    {
        /// <summary>
        /// As a field initializer, this runs before the constructor changes IsStartPageShow, and
        /// Dispose disposes it after the form.
        /// </summary>
        private readonly ConfigRestore config = new ConfigRestore();
        private readonly FormMain form;

        public MainTests()
        {
            // Set before FormMain is created, so the window starts without the start page.
            ConfigManager.GetInstance().Setting.IsStartPageShow = false;
            form = new FormMain();
            form.Show();
            // DoEvents lets the pending show and layout messages run before any test clicks.
            Application.DoEvents();
        }

        public void Dispose()
        {
            foreach (Form child in form.MdiChildren)
            {
                ((FormMDIBase)child).D.Modified = false;
            }
            form.Dispose();
            config.Dispose();
        }

        private ToolStripMenuItem Item(string key)
        {
            // First throws if no item has the key; tests that expect an item to be absent search
            // Items directly instead.
            return Items(form.MainMenuStrip.Items).First(i => i.Name == key);
        }

        private static System.Collections.Generic.IEnumerable<ToolStripMenuItem> Items(ToolStripItemCollection items)
        {
            // OfType skips separators and other non-menu items, and the recursion flattens every
            // level depth-first, each parent before its children.
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                yield return item;
                foreach (ToolStripMenuItem child in Items(item.DropDownItems))
                {
                    yield return child;
                }
            }
        }

        private void Click(string key)
        {
            Item(key).PerformClick();
            // DoEvents processes what the click posted before the test goes on to check the
            // result.
            Application.DoEvents();
        }

        /// <summary>Runs answer on the next modal form of type T that opens while action runs.</summary>
        private static void Answer<T>(Action action, Action<T> answer) where T : Form
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only a visible modal form counts, so an open non-modal form of the same type is
                // never answered.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (dialog != null)
                {
                    // The timer is stopped before answer so it cannot answer twice. It is disposed
                    // once action returns, which happens after the dialog closes.
                    timer.Stop();
                    answer(dialog);
                }
            };
            timer.Start();
            action();
            timer.Dispose();
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Find searches all descendants, and indexing [0] throws if the name is absent.
            return (T)parent.Controls.Find(name, true)[0];
        }

        private UltraTree Tree()
        {
            // Single throws unless the window holds exactly one tree.
            return AllControls(form).OfType<UltraTree>().Single();
        }

        private static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in AllControls(child))
                {
                    yield return grandchild;
                }
            }
        }

        [Fact]
        public void LoadBuildsTheTreeGroupsAndNewDataOpensKihonWithTheAccountantMaster()
        {
            // The shared config is given an accountant master, which the new data must pick up
            // into X_ZEIRISHINM.
            CommonConfigFile.Write(new XElement("ZeirishiMaster", new XElement("X_ZEIRISHINM", "税理士花子")));

            Click("新規作成");

            Assert.Equal(new[] { "基本情報", "申告書", "青色決算書", "計算書・明細書", "電子申告", "納付額管理表" },
                ((TreeView)Tree()).Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.IsType<Table_KKIHON>(form.ActiveMdiChild);
            DataManager D = ((FormMDIBase)form.ActiveMdiChild).D;
            Assert.NotEmpty(D.T.Tables["MainMenu"].Rows);
            Assert.Equal("税理士花子", D["X_ZEIRISHINM"].S);
        }

        [Fact]
        public void AKindOfReturnTypedOnKihonRebuildsTheReturnMenu()
        {
            Click("新規作成");
            Assert.False(Item("KOA011_SINKOKU").Available);

            // Typing 0 and pressing Tab commits the return kind as a user would. The menu then
            // offers the KOA011 set instead of KOA021, and the kind shows as 一般A.
            ScreenTests.Type(ScreenTests.Cell(form.ActiveMdiChild, "X_KKIHON_T_1_22_1", 0), "0", Keys.Tab);

            Assert.True(Item("KOA011_SINKOKU").Available);
            Assert.False(Item("KOA021_SINKOKU").Available);
            Assert.Equal("申告の種類：一般A", Item("申告の種類").Text);
        }

        [Fact]
        public void CopyAndPasteMoveTextBetweenCellsOfTheActiveScreen()
        {
            Click("新規作成");
            Control kihon = form.ActiveMdiChild;
            laTextBox name = ScreenTests.Cell(kihon, "X_NOZEISHANM", 0);
            ScreenTests.Type(name, "山田太郎", Keys.Tab);
            name.Focus();
            name.SelectAll();
            Click("コピー");
            laTextBox daihyo = ScreenTests.Cell(kihon, "X_DAIHYONM", 0);
            daihyo.Focus();
            Click("貼り付け");
            // Typing nothing and pressing Tab commits the pasted text, so it reaches the data.
            ScreenTests.Type(daihyo, "", Keys.Tab);

            Assert.Equal("山田太郎", ((FormMDIBase)kihon).D["X_DAIHYONM"].S);
        }

        [Fact]
        public void ETaxFileHoldsTheDataOfTheSelectedEFilingForms()
        {
            Click("新規作成");
            DataManager D = ((FormMDIBase)form.ActiveMdiChild).D;
            // KOE070 is made visible so its detail table is among the chosen e-filing forms; the
            // tables of KOA111 and KOA029 must stay out of the file.
            D.T.Tables["MainMenu"].Select("ID = 'KOE070'")[0]["VISIBLE"] = true;
            D.CreateInitDBRows("KOE0701", 1);
            D.T.Tables["KOE0701"].Rows[0]["C7"] = 5000m;
            D["X_NOZEISHANM"].S = "山田太郎";
            D["KOA021_T_2_4_9"].S = "5,000,000";
            // The file lands under the personal folder, named after the new data, and is deleted
            // in finally whatever the asserts do.
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "魔法陣", "電子申告データ", "新規データ.xml");
            try
            {
                // Answer<Form> takes the first visible modal form that appears during the click
                // and closes it.
                Answer<Form>(() => Click("KOE000_DENSHI"), message => message.Close());

                DataSet written = new DataSet();
                written.ReadXml(path);
                Assert.Equal(5000m, written.Tables["KOE0701"].Rows[0]["C7"]);
                Assert.Equal("山田太郎", written.Tables["KKIHON"].Rows[0]["KKIHON_T_2_1_1"]);
                Assert.Equal("5,000,000", written.Tables["KOA021"].Rows[0]["KOA021_T_2_4_9"]);
                Assert.False(written.Tables.Contains("KOA111") || written.Tables.Contains("KOA029"));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ATreeNodeOpensItsScreen()
        {
            Click("新規作成");
            TreeView tree = Tree();
            TreeNode node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "申告書").Nodes.Cast<TreeNode>().Single(n => n.Text == Item("KOA024_SINKOKU").Text);
            Point center = new Point(node.Bounds.X + node.Bounds.Width / 2, node.Bounds.Y + node.Bounds.Height / 2);
            // OnNodeMouseClick is protected, so it is called through reflection with the node's
            // center as the click point, raising the same event as a real click.
            typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, center.X, center.Y) });
            Assert.Equal("KOA024_SINKOKU", form.ActiveMdiChild.Name);
        }

        [Fact]
        public void SaveAsksForANameAndOpenReadsTheFileBack()
        {
            string name = "MainTests" + Guid.NewGuid().ToString("N");
            // GetFullPath gives where a save under that name lands, so the test can check the file
            // and then remove it.
            string path = new LambdaStorage().GetFullPath(name);
            try
            {
                Click("新規作成");
                DataManager D = ((FormMDIBase)form.ActiveMdiChild).D;
                D["X_NOZEISHANM"].S = "山田太郎";
                // Saving data that has never been saved opens the property dialog to ask for a
                // name.
                Answer<DialogPropertyEdit>(() => Click("上書き"), dialog =>
                {
                    dialog.FileName = name;
                    Find<Button>(dialog, "buttonOK").PerformClick();
                });
                Assert.True(File.Exists(path));
                Assert.False(D.Modified);

                Click("新規作成");
                // After 新規作成 the same DataManager shows empty data, which is why D can be reused
                // to check the reopened values.
                Assert.Equal("", D["X_NOZEISHANM"].S);
                Answer<FormOpen>(() => Click("開く"), dialog =>
                {
                    ListView list = Find<ListView>(dialog, "listViewData");
                    list.Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true;
                    Find<Button>(dialog, "buttonOK").PerformClick();
                });
                Assert.Equal(path, D.FilePath);
                Assert.Equal("山田太郎", D["X_NOZEISHANM"].S);
                Assert.Equal("KKIHON_KIHON", form.ActiveMdiChild.Name);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void AFormShownThroughTheMenuSettingReachesTheMenuInItsRebuiltOrder()
        {
            Click("新規作成");
            Assert.DoesNotContain(Items(form.MainMenuStrip.Items), i => i.Name == "KOB060_KEISAN");

            Answer<FormMenuEdit>(() => Click("帳票メニューの設定"), dialog =>
            {
                MenuEditPanel panel = Find<MenuEditPanel>(dialog, "menuEditPanelKEISAN");
                // Index 0 of the KEISAN panel is the hidden KOB060, which this makes visible.
                panel.SetVisible(0, true);
                panel.MoveItem(5, -1);  // 株式等（KOC080）を住宅借入金等（KOB130）の上へ
                Find<Button>(dialog, "buttonOK").PerformClick();
            });

            Assert.True(Item("KOB060_KEISAN").Available);
            DataManager D = ((FormMDIBase)form.ActiveMdiChild).D;
            // Changing the menu marks the data as modified.
            Assert.True(D.Modified);
            // RebuildingMenuSort: each moved form keeps its child forms right after it and SORT runs 1..n.
            DataRow[] keisan = D.T.Tables["MainMenu"].Select("KUBUN = 'KEISAN'", "SORT");
            Assert.Equal(new[] { "KOB060", "KOB560", "KOB050", "KOB010", "KOC080", "KOC081", "KOC082", "KOB130", "KOB131", "KOB133", "KOB132", "KOC110" },
                keisan.Take(12).Select(r => (string)r["ID"]));
            Assert.Equal(Enumerable.Range(1, keisan.Length), keisan.Select(r => (int)r["SORT"]));
        }
    }
}
