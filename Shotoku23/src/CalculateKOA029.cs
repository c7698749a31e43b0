/*
 * Fills the computed items of the KOA029 form's three tables from other items of the same form
 * held in the DataManager. Each write happens only when Utility.DataFieldInputCheck accepts the
 * target field. The steps run in dependency order, so later totals read values assigned earlier in
 * the same call. Any exception is rethrown as LambdaException.
 */
using Hand.Fendevio.Lambda;
using System;

namespace Hand.Fendevio.Shotoku23
{
    public class CalculateKOA029 : Hand.Fendevio.Lambda.ICalculate
    {

        public string FormName => "KOA029";

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {

                // 第１表
                if (Utility.DataFieldInputCheck(D, "KOA029_T_1_2_9")) D["KOA029_T_1_2_9"].C = D["KOA029_T_1_2_1"].C + D["KOA029_T_1_2_2"].C + D["KOA029_T_1_2_3"].C + D["KOA029_T_1_2_4"].C + D["KOA029_T_1_2_5"].C + D["KOA029_T_1_2_6"].C + D["KOA029_T_1_2_7"].C + D["KOA029_T_1_2_8"].C;

                // 第２表
                if (Utility.DataFieldInputCheck(D, "KOA029_T_2_1_13")) D["KOA029_T_2_1_13"].C = 380000;
                if (Utility.DataFieldInputCheck(D, "KOA029_T_2_1_14"))
                {
                    // T_2_1_13 is assigned just above, so this sum of items 1 to 13 includes that
                    // fixed amount. If the assignment moved below this block, the sum would use
                    // the value left from an earlier call.
                    decimal value = 0;
                    for (int i = 1; i <= 13; i++)
                    {
                        value += D["KOA029_T_2_1_" + Convert.ToString(i)].C;
                    }
                    D["KOA029_T_2_1_14"].C = value;
                }

                // 第３表
                if (Utility.DataFieldInputCheck(D, "KOA029_T_3_1_9")) D["KOA029_T_3_1_9"].S = (D["KOA029_T_3_3_9"].C > 0) ? "投資税額等" : "";
                if (Utility.DataFieldInputCheck(D, "KOA029_T_3_2_9")) D["KOA029_T_3_2_9"].C = (D["KOA029_T_3_3_9"].C > 0) ? 1 : 0;

                if (Utility.DataFieldInputCheck(D, "KOA029_T_3_3_23")) D["KOA029_T_3_3_23"].C = D["KOA029_T_3_3_12"].C + D["KOA029_T_3_3_21"].C + D["KOA029_T_3_3_22"].C;

                // T_3_3_23 is computed first because it is one of the amounts subtracted here.
                if (Utility.DataFieldInputCheck(D, "KOA029_T_3_3_14")) D["KOA029_T_3_3_14"].C = Utility.NegativeToZero(D["KOA029_T_3_3_7"].C - D["KOA029_T_3_3_8"].C - D["KOA029_T_3_3_9"].C - D["KOA029_T_3_3_10"].C - D["KOA029_T_3_3_11"].C - D["KOA029_T_3_3_23"].C - D["KOA029_T_3_3_13"].C);
                if (Utility.DataFieldInputCheck(D, "KOA029_T_3_3_15")) D["KOA029_T_3_3_15"].C = D["KOA029_T_3_3_24"].C + D["KOA029_T_3_3_25"].C;

                if (Utility.DataFieldInputCheck(D, "KOA029_T_3_3_17"))
                {
                    // Only a positive difference goes through Utility.RoundDown. For example,
                    // 14=100, 15=200 and 16=0 give -100, which is stored unchanged.
                    var sashihiki = D["KOA029_T_3_3_14"].C - D["KOA029_T_3_3_15"].C - D["KOA029_T_3_3_16"].C;
                    D["KOA029_T_3_3_17"].C = (sashihiki > 0) ? Utility.RoundDown(sashihiki, 2) : sashihiki;
                }
                if (Utility.DataFieldInputCheck(D, "KOA029_T_3_3_19")) D["KOA029_T_3_3_19"].C = Utility.NegativeToZero(D["KOA029_T_3_3_17"].C - D["KOA029_T_3_3_18"].C);

                // Items 19 and 20 take the two opposite differences of items 17 and 18, so both
                // need item 17 assigned first.
                if (Utility.DataFieldInputCheck(D, "KOA029_T_3_3_20")) D["KOA029_T_3_3_20"].C = Utility.NegativeToZero(D["KOA029_T_3_3_18"].C - D["KOA029_T_3_3_17"].C);
            }
            catch (Exception e)
            {
                throw new LambdaException("KOA029 Calc Error", e);
            }
        }
    }
}
