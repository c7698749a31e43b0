/*
 * Sets the total in field 16 of form KOE060 to the sum of its fields 1 through 15. The sum is
 * written only when Utility.DataFieldInputCheck returns true for field 16. Any exception raised
 * while checking, reading or summing is wrapped in a LambdaException tagged with the form name.
 */
using System;
using Hand.Fendevio.Lambda;
namespace Hand.Fendevio.Shotoku23
{
    /// <summary>
    /// 事業所得の内訳書　加算項目
    /// </summary>
    public class CalculateKOE060 : ICalculate
    {
        #region ICalculate メンバ

        /// <summary>
        /// フォーム名。
        /// </summary>
        public String FormName
        {
            // プロパティ値を返します。
            get { return "KOE060"; }
        }

        /// <summary>
        /// 計算を行います。
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                if (Utility.DataFieldInputCheck(D, "KOE060_T_1_6_16"))
                {
                    // The values are added through their numeric C form. For example, if fields 1
                    // and 2 hold 100 and 250 and the other thirteen hold 0, field 16 becomes 350.
                    D["KOE060_T_1_6_16"].C = D["KOE060_T_1_6_1"].C + D["KOE060_T_1_6_2"].C + D["KOE060_T_1_6_3"].C + D["KOE060_T_1_6_4"].C + D["KOE060_T_1_6_5"].C + D["KOE060_T_1_6_6"].C + D["KOE060_T_1_6_7"].C + D["KOE060_T_1_6_8"].C + D["KOE060_T_1_6_9"].C + D["KOE060_T_1_6_10"].C + D["KOE060_T_1_6_11"].C + D["KOE060_T_1_6_12"].C + D["KOE060_T_1_6_13"].C + D["KOE060_T_1_6_14"].C + D["KOE060_T_1_6_15"].C;
                }
            }
            catch (Exception e)
            {
                // The original exception is kept as the inner exception, so its cause is not lost.
                throw new LambdaException("KOE060 Calc Error", e);
            }
        }

        #endregion
    }

}
