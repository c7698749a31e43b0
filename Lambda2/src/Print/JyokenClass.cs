namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>レイアウトの欄が持つ印刷条件</summary>
    public class JyokenClass
    {
        /// <summary>欄を選ぶ値（同じ項目の欄が2つある時の "上" など）。無ければ空</summary>
        public string 個別判定要素 { get; set; } = string.Empty;

        /// <summary>選択項目（値に合う選択肢に印を付ける欄）か</summary>
        public bool 選択項目 { get; set; }
    }
}
