namespace Hand.Fendevio.Lambda
{
    using System;

    /// <summary>帳票1つの計算です</summary>
    public interface ICalculate
    {
        /// <summary>帳票ID（明細テーブルの計算ではテーブル名）</summary>
        string FormName { get; }

        void Calculate(DataManager D, EventArgs eventArgs_);
    }
}
