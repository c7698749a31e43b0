namespace Tests
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Hand.Fendevio.Athena.DenshiMaster2;
    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.Shotoku23;
    using Xunit;

    /// <summary>Save/open through LambdaStorage and the conversion procedures on opened files.</summary>
    [Collection("MasterFile")]
    public class FilesTests : IDisposable
    {
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "FilesTests_" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>New data of a DataManager joined like FormMain's (one LambdaStorage for save and load).</summary>
        private static DataManager NewData(int edition = 2011, string version = "1.1")
        {
            DataManager D = TestData.NewData();
            D.Edition = edition;
            D.Ban = edition == 2011 ? "23" : "22";
            D.Version = version;
            D.StorageForSave = new LambdaStorage();
            D.StorageForLoad = D.StorageForSave;
            D.MessageManKobetu = new MessageManager();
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
            return null;
        }

        /// <summary>Runs the action and closes each MessageForm it shows; returns how many were shown.</summary>
        private static int CloseMessages(Action action)
        {
            HashSet<Form> seen = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
                    {
                        if (form.Name == "MessageForm" && seen.Add(form))
                        {
                            form.Close();
                        }
                    }
                };
                timer.Start();
                action();
            }
            return seen.Count;
        }

        [Fact]
        public void SaveThenOpen_GivesBackFieldsAndAttributes()
        {
            DataManager D = NewData();
            D["KKIHON_T_1_3_1"].SS = "山田太郎";
            D["KKIHON_T_1_3_1"].A = FieldAttribute.HandInput;
            D.CreateInitDBRows("KOC1141", 2);
            DataRow row = D.T.Tables["KOC1141"].Rows[1];
            D["KOC114_D_1_C3", row].SS = "4,000";
            D["KOC114_D_1_C3", row].A = FieldAttribute.HandInput;
            D.Save(Path.Combine(_dir, "a"));

            Assert.Equal(Path.Combine(_dir, "a.lmd"), D.FilePath);
            Assert.False(D.Modified);
            DataManager opened = Open(D.FilePath);
            Assert.Equal("2011", opened.FileEdition);
            Assert.Equal("1.1", opened.FileVersion);
            Assert.Equal(D.FilePath, opened.FilePath);
            Assert.True(opened.IsDataAlive);
            Assert.False(opened.Modified);
            Assert.Empty(opened.OldT.Tables);
            Assert.Equal("山田太郎", opened["KKIHON_T_1_3_1"].S);
            Assert.Equal(FieldAttribute.HandInput, opened["KKIHON_T_1_3_1"].A);
            DataRow openedRow = opened.T.Tables["KOC1141"].Rows[1];
            Assert.Equal(4000m, opened["KOC114_D_1_C3", openedRow].C);
            Assert.Equal(FieldAttribute.HandInput, opened["KOC114_D_1_C3", openedRow].A);
            Assert.Equal(D.T.Tables["MainMenu"].Rows.Count, opened.T.Tables["MainMenu"].Rows.Count);
        }

        [Fact]
        public void Open_2011BeforeVersion11_FixesKOA024Attribute()
        {
            DataManager D = NewData(2011, "1.0");
            D["KOA024_T_7_2_2"].SS = "5000";
            D.Save(Path.Combine(_dir, "old11"));

            Assert.Equal(FieldAttribute.SakiSitei, Open(D.FilePath)["KOA024_T_7_2_2"].A);
        }

        [Fact]
        public void Open_2010Edition_MovesOldDataAndUpgradesTheMenu()
        {
            DataManager D = NewData(2010, "1.0");
            D["KKIHON_T_1_3_1"].SS = "山田太郎";
            Menu(D, "KOB130")["VISIBLE"] = true;
            Menu(D, "KOB133").Delete();
            D.T.Tables["MainMenu"].AcceptChanges();
            int kob132 = (int)Menu(D, "KOB132")["SORT"];
            D.Save(Path.Combine(_dir, "last"));

            DataManager opened = Open(D.FilePath);
            Assert.Equal("2010", opened.FileEdition);
            Assert.Empty(opened.OldT.Tables);
            Assert.Equal("山田太郎", opened["KKIHON_T_1_3_1"].S);
            // KOB133 is added and takes KOB132's slot with KOB130's visibility; KOB132 moves down.
            Assert.Equal(kob132, (int)Menu(opened, "KOB133")["SORT"]);
            Assert.True((bool)Menu(opened, "KOB133")["VISIBLE"]);
            Assert.Equal(kob132 + 2, (int)Menu(opened, "KOB132")["SORT"]);
            Assert.Equal("1", opened["KOF001_T_1_1_15"].S);
        }

        [Fact]
        public void Kurikoshi_ClearsTheCityNotInTheMasterAndWarnsOnce()
        {
            string saved = MasterFileLibrary.MasterFilePath;
            MasterFileLibrary.MasterFilePath = Path.Combine(_dir, "Master.xml");
            try
            {
                File.WriteAllText(MasterFileLibrary.MasterFilePath,
                    "<?xml version=\"1.0\" standalone=\"yes\"?>\n<MasterDB xmlns=\"http://tempuri.org/MasterDB.xsd\">\n" +
                    "  <TM_ORG1><ORG1_CD>131016</ORG1_CD><SDATE>20000401</SDATE><ORG1_NAME>千代田区</ORG1_NAME></TM_ORG1>\n</MasterDB>\n");
                DataManager D = NewData(2010, "1.0");
                D["KKIHON_T_1_5_3"].SS = "131016：千代田区";
                D["KKIHON_T_1_9_3"].SS = "999999：架空市";
                D.Save(Path.Combine(_dir, "last"));

                DataManager opened = Open(D.FilePath);
                Assert.Equal(1, CloseMessages(() => ConvertMain.Kurikoshi(opened)));
                Assert.Equal("131016：千代田区", opened["KKIHON_T_1_5_3"].S);
                Assert.Equal(string.Empty, opened["KKIHON_T_1_9_3"].S);
                Assert.Equal("2011", opened["X_Nendo"].S);
            }
            finally
            {
                MasterFileLibrary.MasterFilePath = saved;
            }
        }

        [Fact]
        public void Henkan_LeavesTheDataRecalculated()
        {
            DataManager D = NewData();
            D.InvokeEvent = false;
            D["X_ZEIMUSHOzeimushoNM"].SS = "麹町";
            D.InvokeEvent = true;
            D.Save(Path.Combine(_dir, "junbi"));

            DataManager opened = Open(D.FilePath);
            Assert.Equal(string.Empty, opened["KZTMP1_T_1_1_39"].S);
            Assert.Equal(0, CloseMessages(() => ConvertMain.Henkan(opened)));
            Assert.Equal("麹町税務署長", opened["KZTMP1_T_1_1_39"].S);
        }

        [Fact]
        public void JunbiSakusei_SavesDataMarkedJunbi()
        {
            DataManager D = NewData();
            D["X_STATUS"].SS = DataStatusType.完了.ToString();
            D.Save(Path.Combine(_dir, "this"));

            DataManager opened = Open(D.FilePath);
            ConvertMain.JunbiSakusei(opened);
            opened.Save(Path.Combine(_dir, "next"));
            DataManager next = Open(opened.FilePath);
            Assert.Equal("準備", next["X_JUNBI"].S);
            Assert.Equal(DataStatusType.Start.ToString(), next["X_STATUS"].S);
        }
    }

    /// <summary>Tests that write the common settings file (CommonConfig.setting) share this collection; the file is restored after each.</summary>
    [Collection("CommonConfig")]
    public class FilesConfigTests : IDisposable
    {
        private readonly byte[] _saved = File.Exists(CommonConfigFile.FilePath) ? File.ReadAllBytes(CommonConfigFile.FilePath) : null;

        public void Dispose()
        {
            if (_saved == null)
            {
                File.Delete(CommonConfigFile.FilePath);
            }
            else
            {
                File.WriteAllBytes(CommonConfigFile.FilePath, _saved);
            }
        }

        [Fact]
        public void NewData_ClearsTheDataAndTakesTheZeirishiMaster()
        {
            CommonConfigFile.Write(new System.Xml.Linq.XElement("ZeirishiMaster",
                new System.Xml.Linq.XElement("X_ZEIRISHINM", "税理士花子"),
                new System.Xml.Linq.XElement("X_ZEIRISHIADR", "東京都千代田区")));
            DataManager D = TestData.NewData();
            D["KKIHON_T_1_3_1"].SS = "山田太郎";
            int menu = D.T.Tables["MainMenu"].Rows.Count;

            D.NewData();
            FormZeirishiMaster.DefaultZeirishiSet(D);
            Assert.True(D.IsDataAlive);
            Assert.Equal("2011", D.FileEdition);
            Assert.Equal(string.Empty, D["KKIHON_T_1_3_1"].S);
            Assert.Equal(menu, D.T.Tables["MainMenu"].Rows.Count);
            Assert.Equal("税理士花子", D["X_ZEIRISHINM"].S);
            Assert.Equal("東京都千代田区", D["X_ZEIRISHIADR"].S);
            Assert.Equal("税理士花子", D["KZKIHO_T_1_1_5"].S);
        }

        [Fact]
        public void Lists_AreKeptByListNameUntilTheListVersionChanges()
        {
            DataManager D = TestData.NewData();
            D.getListNameProc = field => field == "KZKIHO_T_1_1_5" ? "X_ZEIRISHINM" : string.Empty;
            string[,] list = { { "税理士花子", "" }, { "税理士次郎", "" } };
            ListManager.SetList(D, "KZKIHO_T_1_1_5", string.Empty, list);
            list[0, 0] = "changed";

            string[,] read = ListManager.GetList(D, "X_ZEIRISHINM", string.Empty);
            Assert.Equal(new[,] { { "税理士花子", "" }, { "税理士次郎", "" } }, read);
            read[0, 0] = "changed";
            Assert.Equal("税理士花子", D["KZKIHO_T_1_1_5"].L[(DataRow)null][0, 0]);
            ListManager.UpdateListInfo();
            Assert.Equal(new[,] { { "" } }, ListManager.GetList(D, "X_ZEIRISHINM", string.Empty));
        }
    }
}
