using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 修正申告データ作成のデータ変換クラス
    /// </summary>
    public static class ConvertSyusei
    {
        /// <summary>
        /// 修正用の結果画面集計：申告区分を修正にし、修正申告書（KOA029）の修正前の第３期分の税額
        /// （KOA029_T_3_3_18）に、このデータの申告納税額（KOA029_T_3_3_17）を写して再計算します。
        /// 写した直後は修正前と修正後が同じなので、増加額（3_3_19）・減少額（3_3_20）は0から始まります。
        /// </summary>
        public static void Execute(DataManager D)
        {
            bool invoke = D.InvokeEvent;
            D.InvokeEvent = false;
            try
            {
                D["KKIHON_T_1_21_1"].SS = "修正";
                // The first pass brings 3_3_17 up to date in 修正 mode before it is copied.
                CalculateMain.AllExecute(D, new EventArgs());

                D["KOA029_T_3_3_18"].SS = D["KOA029_T_3_3_17"].S;
                // The second pass derives the increase and decrease from the copied base.
                CalculateMain.AllExecute(D, new EventArgs());
            }
            catch (Exception eX)
            {
                throw new LambdaException("データ変換エラー <ConvertSyusei>", eX);
            }
            finally
            {
                D.InvokeEvent = invoke;
            }
        }
    }
}
