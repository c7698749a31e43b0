namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>値が0（または空）の項目に 0 を印刷するか（true で印刷）を決めます</summary>
    public delegate bool JyokenZero(FieldNameClass fieldname_, DataManager dm_, int recno_);

    /// <summary>項目ごとの印刷条件でレコード（文字・印刷するか・位置など）を直します</summary>
    public delegate void judgeJyoken(ref OutRecClass outrec_, DataManager dm_, int recno_);

    /// <summary>印刷の直前にレコードを直します（税理士名の詰め、印字設定など）</summary>
    public delegate void ProcessData(ref OutRecClass outrec_);
}
