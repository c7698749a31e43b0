namespace Hand.Fendevio.Lambda
{
    /// <summary>製品全体の設定です</summary>
    public static class LambdaMainProperty
    {
        /// <summary>起動している製品</summary>
        public static ProductType ProductType { get; set; }

        /// <summary>申告の区分（確定・修正・更正の請求）の文字から申告区分の番号を返します</summary>
        public static int ShinkokuKubunNo(string kubun_)
        {
            if (kubun_ != null && kubun_.Contains("修正"))
            {
                return (int)ShinkokuKubunCD.修正申告;
            }
            if (kubun_ != null && kubun_.Contains("更正"))
            {
                return (int)ShinkokuKubunCD.更正の請求;
            }
            return (int)ShinkokuKubunCD.通常;
        }
    }
}
