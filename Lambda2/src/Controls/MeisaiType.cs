namespace Hand.Fendevio.Lambda.Controls
{
    /// <summary>明細の種類</summary>
    public enum MeisaiType
    {
        /// <summary>1件を1行で表示するデータの明細</summary>
        Data1,
    }
}
