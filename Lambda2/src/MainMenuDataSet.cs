namespace Hand.Fendevio.Lambda
{
    using System.Data;

    /// <summary>帳票メニュー（テーブル MainMenu）の DataSet です</summary>
    public class MainMenuDataSet : DataSet
    {
        public MainMenuDataSet()
        {
            DataSetName = "MainMenuDataSet";
            DataTable table = Tables.Add("MainMenu");
            table.Columns.Add("ID", typeof(string));
            table.Columns.Add("KUBUN", typeof(string));
            table.Columns.Add("SORT", typeof(int));
            table.Columns.Add("VISIBLE", typeof(bool));
            table.Columns.Add("NAME", typeof(string));
            table.Columns.Add("PARENT", typeof(string));
        }
    }
}
