namespace Hand.Fendevio.Athena.DenshiMaster2.MasterDBTableAdapters {
    public class DataSet1 {
        public DataSet1() {
            
        }
    }
}
