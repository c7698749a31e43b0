/*
 * Drives the backup, restore, delete, status, conversion, bulk accountant edit, menu edit and
 * option dialogs by calling their Execute methods with file paths directly. Each test instance
 * gets its own temporary folder, made in the constructor and deleted with its contents in Dispose.
 * SaveFile and Open round-trip data through DataManager, so results are checked on what reached
 * disk. FormMenuEdit is shown modally, so CloseWith queues its answer on a timer before ShowDialog
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Hand.Fendevio.Shotoku23;
using Xunit;

namespace Tests
{
    /// <summary>The file, menu and option dialogs, driven through their own methods as FormMainBase's procedures call them.</summary>
    public class DialogTests : IDisposable
    {
        /// <summary>
        /// A GUID in the name keeps the folders of repeated or parallel runs apart.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "DialogTests_" + Guid.NewGuid().ToString("N"));

        public DialogTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>Saves new data with the taxpayer's name into the test folder and closes it.</summary>
        private string SaveFile(string name, string nozeishaName)
        {
            DataManager D = TestData.NewData();
            D.NewData();
            D["X_NOZEISHANM"].SS = nozeishaName;
            // The name gets LambdaStorage's data-file suffix; the backup test relies on it being
            // .lmd.
            string path = Path.Combine(_folder, name + LambdaStorage.Extension);
            D.Save(path);
            return path;
        }

        private static DataManager Open(string path)
        {
            DataManager D = TestData.NewData();
            D.Open(path);
            return D;
        }

        [Fact]
        public void BackupThenRestoreGivesBackTheSameFile()
        {
            string path = SaveFile("backup", "山田太郎");
            byte[] saved = File.ReadAllBytes(path);
            string backupFolder = Path.Combine(_folder, "backup");
            DataManager D = TestData.NewData();

            // The third constructor argument true backs the file up into backupFolder, and false
            // restores into _folder. Deleting the original in between means the restore must
            // recreate it byte for byte.
            new FormBackup(D, new MessageManager(), true).Execute(new[] { path }, backupFolder);
            File.Delete(path);
            new FormBackup(D, new MessageManager(), false).Execute(new[] { Path.Combine(backupFolder, "backup.lmd") }, _folder);

            Assert.Equal(saved, File.ReadAllBytes(path));
        }

        [Fact]
        public void RestoreDoesNotOverwriteTheOpenFile()
        {
            string path = SaveFile("open", "山田太郎");
            string other = Path.Combine(_folder, "other");
            Directory.CreateDirectory(other);
            File.WriteAllText(Path.Combine(other, "open.lmd"), "other");
            DataManager D = Open(path);

            // The restore source has the same name as the file open in D. The restore must skip
            // that file and report it in the first log line.
            List<string> log = new FormBackup(D, new MessageManager(), false).Execute(new[] { Path.Combine(other, "open.lmd") }, _folder);

            Assert.Equal("山田太郎", Open(path)["X_NOZEISHANM"].S);
            Assert.Contains("開いているデータ", log[0]);
        }

        [Fact]
        public void DeleteRemovesTheFile()
        {
            string path = SaveFile("delete", "山田太郎");

            new FormDelete().Execute(new[] { path });

            Assert.False(File.Exists(path));
        }

        [Fact]
        public void StatusChangeWritesXStatusIntoTheFile()
        {
            string path = SaveFile("status", "山田太郎");

            // The status goes in as the enum's name. It must land both in the X_STATUS field and
            // in the STATUS column of the stored header row.
            new FormStatusEdit().Execute(TestData.NewData(), new[] { path }, DataStatusType.完了.ToString());

            Assert.Equal("完了", Open(path)["X_STATUS"].S);
            DataRow header;
            new LambdaStorage().Load(path, out header);
            Assert.Equal("完了", header["STATUS"]);
        }

        [Fact]
        public void ConversionMakesNewDataFromTheChosenFile()
        {
            string source = SaveFile("source", "山田太郎");
            string target = Path.Combine(_folder, "junbi" + LambdaStorage.Extension);

            // The conversion procedure is passed in as a delegate. The target gets 準備 and keeps
            // the taxpayer name, while the source file stays unmarked.
            new FormJunbiSakusei().Execute(TestData.NewData(), new DataManager.ConvertProc(ConvertMain.JunbiSakusei), source, target);

            DataManager converted = Open(target);
            Assert.Equal("準備", converted["X_JUNBI"].S);
            Assert.Equal("山田太郎", converted["X_NOZEISHANM"].S);
            Assert.Equal("", Open(source)["X_JUNBI"].S);
        }

        [Fact]
        public void BulkChangeWritesTheAccountantFieldsIntoTwoFiles()
        {
            string a = SaveFile("a", "山田太郎");
            string b = SaveFile("b", "鈴木一郎");
            using (FormZeirishiIkkatu f = new FormZeirishiIkkatu(TestData.NewData(), new FormSearch(), FormOpen.DataColumnInitialize))
            {
                // The form's text boxes are found by field name and filled in; Execute then writes
                // them into every listed file.
                f.Controls.Find("X_ZEIRISHINM", true)[0].Text = "税理士花子";
                f.Controls.Find("X_ZEIRISHIADR", true)[0].Text = "東京都千代田区";

                f.Execute(TestData.NewData(), new[] { a, b });
            }

            foreach (string path in new[] { a, b })
            {
                DataManager D = Open(path);
                Assert.Equal("税理士花子", D["X_ZEIRISHINM"].S);
                Assert.Equal("東京都千代田区", D["X_ZEIRISHIADR"].S);
            }
        }

        [Fact]
        public void MenuEditHidingAFormHidesItsRows()
        {
            using (FormMenuEdit f = new FormMenuEdit(TestData.NewData().T) { IsAoiro = true })
            {
                // In the dialog: hide 一般用 (KOA210) and show 農業所得用 (KOA240).
                CloseWith(f, () =>
                {
                    MenuEditPanel panel = (MenuEditPanel)f.Controls.Find("menuEditPanelKessan", true)[0];
                    // After this, only KOA240 and its four child rows stay visible under KESSAN,
                    // so hiding a form takes its rows with it.
                    panel.SetVisible(0, false);
                    panel.SetVisible(1, true);
                    f.DialogResult = DialogResult.OK;
                });
                Assert.Equal(DialogResult.OK, f.ShowDialog());
                Assert.True(f.IsKESSANChange);
                // Only the KESSAN side changed, so the KEISAN flag stays false.
                Assert.False(f.IsKEISANChange);
                Assert.Equal(new[] { "KOA240", "KOA241", "KOA242", "KOA243", "KOA244" },
                    f.dataSet.Tables["MainMenu"].Select("KUBUN = 'KESSAN' AND VISIBLE = true", "SORT").Select(r => (string)r["ID"]));
            }
        }

        [Fact]
        public void RebuildWithFixedRowsKeepsThemOnTop()
        {
            DataManager D = TestData.NewData();
            MainMenuDataSet original = new MainMenuDataSet();
            original.ReadXml(TestData.Resource("MenuData.xml"));
            DataRow[] denshi = D.T.Tables["MainMenu"].Select("KUBUN = 'DENSHI'", "SORT");
            // The first DENSHI row is pushed out to SORT 20. RebuildingMenuSort with 2 fixed rows
            // must still put KOE000 and DKIHON in front, followed by TEA060.
            denshi[0]["SORT"] = 20;

            MenuUtility.RebuildingMenuSort(D, original, "DENSHI", 2);

            DataRow[] sorted = D.T.Tables["MainMenu"].Select("KUBUN = 'DENSHI'", "SORT");
            Assert.Equal(new[] { "KOE000", "DKIHON", "TEA060" }, sorted.Take(3).Select(r => (string)r["ID"]));
        }

        [Fact]
        public void OptionsSurviveARestartOfConfigManager()
        {
            using (new ConfigRestore())
            {
                bool startPage = ConfigManager.GetInstance().Setting.IsStartPageShow;
                using (FormOptionSetting f = new FormOptionSetting())
                {
                    ((CheckBox)f.Controls.Find("checkBoxStartPage", true)[0]).Checked = !startPage;
                    ((ComboBox)f.Controls.Find("comboBoxColor", true)[0]).SelectedIndex = (int)LaColorIndex.LightBlue;

                    f.Execute();
                }

                // A separately built ConfigManager is used, so the asserts read what Execute
                // stored and not the shared GetInstance object the dialog changed.
                ConfigSetting restarted = new ConfigManager().Setting;
                Assert.Equal(!startPage, restarted.IsStartPageShow);
                Assert.Equal(LaColorIndex.LightBlue, restarted.ColorIndex);
            }
        }

        /// <summary>Runs action on the dialog once it is shown (a modal dialog blocks the test).</summary>
        private static void CloseWith(Form form, Action action)
        {
            // A Windows Forms Timer ticks on the UI thread, and ShowDialog's modal loop keeps
            // pumping those ticks, so action runs while the dialog is up.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Ticks before the form appears do nothing. The timer is disposed before action,
                // so action runs only once.
                if (form.Visible)
                {
                    timer.Dispose();
                    action();
                }
            };
            timer.Start();
        }
    }
}
