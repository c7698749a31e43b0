/*
 * Builds the test fixtures. NewData wires a DataManager with product values, calculation and load
 * delegates, storage and messages, then loads the schema and menu from resources embedded beside
 * CalculateMain and hooks change events. ConfigRestore snapshots the common settings file and two
 * ConfigManager options when constructed and puts them back in Dispose.
 */
using System;
using System.IO;
using System.Text;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Hand.Fendevio.Shotoku23;
using Xunit;

// The tests open windows, print and share the settings files: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>A DataManager joined the way FormMain's constructor and FormMain_Load join it.</summary>
    public static class TestData
    {
        public static DataManager NewData()
        {
            DataManager D = new DataManager();
            D.Product = ProductType.Shotoku23;
            D.Edition = 2011;
            D.Ban = "23";
            D.Version = "1.1";
            // These delegates are what recalculation and loading call into.
            D.calculateAllExecute = new DataManager.CalculateAllExecute(CalculateMain.AllExecute);
            D.calculatePartExecute = new DataManager.CalculatePartExecute(CalculateMain.ZeirishiCalcExecute);
            D.afterLoadProc = new DataManager.AfterLoadProc(ConvertMain.Open);
            D.StorageForSave = new LambdaStorage();
            // One storage object serves both save and load.
            D.StorageForLoad = D.StorageForSave;
            D.MessageManKobetu = new MessageManager();
            D.T.ReadXmlSchema(Resource("Shotoku2011.xsd"));
            // Change events are entered after the schema is read, so they are hooked on the loaded
            // tables.
            D.DBChangeEventEntry();
            MainMenuDataSet menu = new MainMenuDataSet();
            menu.ReadXml(Resource("MenuData.xml"));
            // A copy is added because a DataTable can belong to only one DataSet.
            D.T.Tables.Add(menu.Tables["MainMenu"].Copy());
            return D;
        }

        public static StreamReader Resource(string name)
        {
            // Resource names are the namespace prefix plus the file name. A wrong name gives a
            // null stream, and the StreamReader constructor then throws.
            Stream stream = typeof(CalculateMain).Assembly.GetManifestResourceStream("Hand.Fendevio.Shotoku23." + name);
            return new StreamReader(stream, Encoding.UTF8);
        }
    }

    /// <summary>Puts back the common settings file (CommonConfig.setting) byte for byte and the options ConfigManager holds.</summary>
    public sealed class ConfigRestore : IDisposable
    {
        /// <summary>
        /// Null records that the file did not exist, so Dispose deletes any file a test created
        /// instead of writing bytes back.
        /// </summary>
        private readonly byte[] _file = File.Exists(CommonConfigFile.FilePath) ? File.ReadAllBytes(CommonConfigFile.FilePath) : null;
        private readonly bool _startPage = ConfigManager.GetInstance().Setting.IsStartPageShow;
        private readonly LaColorIndex _color = ConfigManager.GetInstance().Setting.ColorIndex;

        public void Dispose()
        {
            ConfigManager.GetInstance().Setting.IsStartPageShow = _startPage;
            ConfigManager.GetInstance().Setting.ColorIndex = _color;
            if (_file == null)
            {
                File.Delete(CommonConfigFile.FilePath);
            }
            else
            {
                File.WriteAllBytes(CommonConfigFile.FilePath, _file);
            }
        }
    }
}
