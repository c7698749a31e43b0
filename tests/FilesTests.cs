/*
 * Saves and reopens data through DataManager and checks what the open-time upgrades and the
 * conversion procedures do to it. NewData stamps a document with an edition, a Ban string and a
 * version, so a file can look as though it came from an older release. Open reads the file back
 * into a 2011, 1.1 manager. Menu finds a form's KEISAN row by ID. CloseMessages closes each
 * message box a conversion shows and returns their titles.
 */
namespace Tests
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.Shotoku23;
    using Xunit;

    /// <summary>Save/open through LambdaStorage and the conversion procedures on opened files.</summary>
    public class FilesTests : IDisposable
    {
        /// <summary>
        /// The folder is created in the field initializer, so each test instance has its own, and
        /// Dispose removes it with all its contents.
        /// </summary>
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "FilesTests_" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>New data of the given edition and version.</summary>
        private static DataManager NewData(int edition = 2011, string version = "1.1")
        {
            DataManager D = TestData.NewData();
            D.Edition = edition;
            // Ban follows the edition: "23" for 2011 and "22" for any other value.
            D.Ban = edition == 2011 ? "23" : "22";
            D.Version = version;
            D.NewData();
            return D;
        }

        private static DataManager Open(string path)
        {
            DataManager D = NewData();
            D.Open(path);
            return D;
        }

        private static DataRow Menu(DataManager D, string id)
        {
            foreach (DataRow row in D.T.Tables["MainMenu"].Rows)
            {
                if ((string)row["ID"] == id && (string)row["KUBUN"] == "KEISAN")
                {
                    return row;
                }
            }
            // Returns the first matching row, or null when the ID has no KEISAN row.
            return null;
        }

        /// <summary>Runs the action and closes each MessageForm it shows; returns their titles (the message IDs).</summary>
        private static List<string> CloseMessages(Action action)
        {
            List<Form> seen = new List<Form>();
            // The timer ticks on the UI thread while action runs modal boxes. Each form is
            // recorded once, so a box that takes more than one tick to close is not counted twice.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The open forms are copied with ToList first, because closing one changes
                    // Application.OpenForms during the loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form.Name == "MessageForm" && !seen.Contains(form))
                        {
                            seen.Add(form);
                            form.Close();
                        }
                    }
                };
                timer.Start();
                action();
            }
            return seen.Select(f => f.Text).ToList();
        }

        [Fact]
        public void SaveThenOpen_GivesBackFieldsAndAttributes()
        {
            DataManager D = NewData();
            D["KKIHON_T_1_3_1"].SS = "山田太郎";
            D["KKIHON_T_1_3_1"].A = FieldAttribute.HandInput;
            D.CreateInitDBRows("KOC1141", 2);
            DataRow row = D.T.Tables["KOC1141"].Rows[1];
            // The indexer with a row addresses a cell of that detail row. The second row is used,
            // so the round trip must keep the row position as well as the value and its HandInput
            // attribute.
            D["KOC114_D_1_C3", row].SS = "4,000";
            D["KOC114_D_1_C3", row].A = FieldAttribute.HandInput;
            D.Save(Path.Combine(_dir, "a"));

            DataManager opened = Open(D.FilePath);
            Assert.Equal("山田太郎", opened["KKIHON_T_1_3_1"].S);
            Assert.Equal(FieldAttribute.HandInput, opened["KKIHON_T_1_3_1"].A);
            DataRow openedRow = opened.T.Tables["KOC1141"].Rows[1];
            Assert.Equal(4000m, opened["KOC114_D_1_C3", openedRow].C);
            Assert.Equal(FieldAttribute.HandInput, opened["KOC114_D_1_C3", openedRow].A);
        }

        [Fact]
        public void Open_2011BeforeVersion11_FixesKOA024Attribute()
        {
            DataManager D = NewData(2011, "1.0");
            D["KOA024_T_7_2_2"].SS = "5000";
            D.Save(Path.Combine(_dir, "old11"));

            // A 2011 file marked version 1.0 is older than 1.1, so opening it must set SakiSitei
            // on this field.
            Assert.Equal(FieldAttribute.SakiSitei, Open(D.FilePath)["KOA024_T_7_2_2"].A);
        }

        [Fact]
        public void Open_2010Edition_UpgradesTheMenu()
        {
            DataManager D = NewData(2010, "1.0");
            Menu(D, "KOB130")["VISIBLE"] = true;
            // KOB133 is removed and AcceptChanges makes the removal final, so the saved 2010 menu
            // lacks the row.
            Menu(D, "KOB133").Delete();
            D.T.Tables["MainMenu"].AcceptChanges();
            int kob132 = (int)Menu(D, "KOB132")["SORT"];
            D.Save(Path.Combine(_dir, "last"));

            DataManager opened = Open(D.FilePath);
            // KOB133 is added and takes KOB132's slot with KOB130's visibility; KOB132 and the rows after it move down one.
            Assert.Equal(kob132, (int)Menu(opened, "KOB133")["SORT"]);
            Assert.True((bool)Menu(opened, "KOB133")["VISIBLE"]);
            Assert.Equal(kob132 + 1, (int)Menu(opened, "KOB132")["SORT"]);
            int[] sorts = opened.T.Tables["MainMenu"].Select("KUBUN = 'KEISAN'").Select(r => (int)r["SORT"]).ToArray();
            // After the insert, no two KEISAN rows may share a SORT value.
            Assert.Equal(sorts.Length, sorts.Distinct().Count());
        }

        [Fact]
        public void Kurikoshi_ClearsTheCitiesNotInTheMasterAndWarnsOnce()
        {
            DenshiMaster2Tests.WithMasterFile(DenshiMaster2Tests.MasterXml, () =>
            {
                DataManager D = NewData(2010, "1.0");
                // Of the three municipality entries, only the first code is in the test master.
                D["KKIHON_T_1_5_3"].SS = "131016：千代田区";
                D["KKIHON_T_1_9_3"].SS = "999999：架空市";
                D["KKIHON_T_1_12_3"].SS = "888888：架空町";
                D.Save(Path.Combine(_dir, "last"));

                DataManager opened = Open(D.FilePath);
                // Exactly one message, SHOTOKU008, is shown for both unknown codes together.
                Assert.Equal(new[] { "SHOTOKU008" }, CloseMessages(() => ConvertMain.Kurikoshi(opened)));
                Assert.Equal("131016：千代田区", opened["KKIHON_T_1_5_3"].S);
                Assert.Equal(string.Empty, opened["KKIHON_T_1_9_3"].S);
                Assert.Equal(string.Empty, opened["KKIHON_T_1_12_3"].S);
            });
        }

        [Fact]
        public void Henkan_LeavesTheDataRecalculated()
        {
            DataManager D = NewData();
            // Events are off, so setting the tax office name recalculates nothing; the assert
            // shows that Henkan leaves the derived heading filled in.
            D.InvokeEvent = false;
            D["X_ZEIMUSHOzeimushoNM"].SS = "麹町";

            ConvertMain.Henkan(D);

            Assert.Equal("麹町税務署長", D["KZTMP1_T_1_1_39"].S);
        }
    }
}
