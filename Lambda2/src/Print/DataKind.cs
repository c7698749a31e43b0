namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>印刷する項目の種類</summary>
    public enum DataKind
    {
        /// <summary>固定項目（FFFFFF_T_a_b_c）</summary>
        テーブル,

        /// <summary>明細項目（FFFFFF_D_n_Ck）。値は DrawClass.DataRows[0] の行から読みます</summary>
        データリスト,

        /// <summary>データリストの別名</summary>
        データ = データリスト,

        /// <summary>データリストの別名</summary>
        Data = データリスト,

        /// <summary>作業用項目（X_…）と印刷で埋める項目（PRINT_…）</summary>
        作業,
    }
}
