/*
 * Checks the city-code lookup and the version read against a temporary Master.xml. WithMasterFile
 * points the static MasterFileLibrary.MasterFilePath at a fresh file, runs the check, and in
 * finally restores the old path and deletes the folder. A master with one city code finds only
 * that code and reports its MASTER version. An empty file finds no code and yields an empty
 * version.
 */
namespace Tests
{
    using System.IO;
    using Hand.Fendevio.Athena.DenshiMaster2;
    using Xunit;

    public class DenshiMaster2Tests
    {
        /// <summary>A master holding one city code (131016) and its version.</summary>
        internal const string MasterXml =
            "<?xml version=\"1.0\" standalone=\"yes\"?>\n" +
            "<MasterDB xmlns=\"http://tempuri.org/MasterDB.xsd\">\n" +
            "  <VERSION_TABLE><MASTER>2011.12.01</MASTER><TM_ORG1>2011-12-01T00:00:00+09:00</TM_ORG1></VERSION_TABLE>\n" +
            "  <TM_ORG1><ORG1_CD>131016</ORG1_CD><SDATE>20000401</SDATE><ORG1_NAME>千代田区</ORG1_NAME></TM_ORG1>\n" +
            "</MasterDB>\n";

        /// <summary>Runs the check against a Master.xml holding the given text.</summary>
        internal static void WithMasterFile(string content, System.Action check)
        {
            // The path is static and shared with other tests, so it is kept here and put back
            // whatever the check does.
            string saved = MasterFileLibrary.MasterFilePath;
            string dir = Path.Combine(Path.GetTempPath(), "DenshiMaster2Tests_" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                MasterFileLibrary.MasterFilePath = Path.Combine(dir, "Master.xml");
                // The file is written before check runs, so each MasterFileLibrary created inside
                // the callback sees the given text.
                File.WriteAllText(MasterFileLibrary.MasterFilePath, content);
                check();
            }
            finally
            {
                MasterFileLibrary.MasterFilePath = saved;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void MasterFile_CityCodesAndVersion()
        {
            WithMasterFile(MasterXml, () =>
            {
                MasterFileLibrary master = new MasterFileLibrary();
                Assert.True(master.IsExistCityCode("131016"));
                Assert.False(master.IsExistCityCode("999999"));
                Assert.Equal("2011.12.01", MasterFileLibrary.GetMasterFileVersion());
            });
        }

        [Fact]
        public void EmptyMasterFile_MeansNoMaster()
        {
            // CheckCityCodeAndName: "false:マスター媒体なし" — with no master no code is found.
            WithMasterFile("", () =>
            {
                Assert.False(new MasterFileLibrary().IsExistCityCode("131016"));
                // With no master content, the static version read yields an empty string instead
                // of throwing.
                Assert.Equal("", MasterFileLibrary.GetMasterFileVersion());
            });
        }
    }
}
