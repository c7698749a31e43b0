/*
 * Fills the computed columns of the KOS021 form from its entered ones. For each of eight rows,
 * column 12 is column 9 minus columns 10 and 11, and column 13 adds column 10 to 30% of column 12
 * passed through RoundUp. Row 9 of columns 10 to 13 holds the totals, and the second table sums
 * entries 1 to 9 into entry 10. Any exception is rethrown as a LambdaException with the original
 * as its inner exception.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
    class CalculateKOS021 : ICalculate
    {

        #region ICalculate メンバ

        public string FormName
        {
            get { return "KOS021"; }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                decimal sum_jigyokyuyo1 = 0;
                decimal sum_sonogai1 = 0;
                decimal sum_kyuyoshotoku1 = 0;
                decimal sum_kyuyoshunyu1 = 0;

                for (int i = 1; i < 9; i++) // ①～⑧まで計算する
                {
                    D["KOS021_T_1_12_" + Convert.ToString(i)].C =
                        D["KOS021_T_1_9_" + Convert.ToString(i)].C -
                        D["KOS021_T_1_10_" + Convert.ToString(i)].C -
                        D["KOS021_T_1_11_" + Convert.ToString(i)].C;

                    // Column 12 must be written first because this line reads it. Example:
                    // 1,000,000, 200,000 and 100,000 in columns 9 to 11 give 700,000 in column 12
                    // and 200,000 + 210,000 = 410,000 in column 13.
                    D["KOS021_T_1_13_" + Convert.ToString(i)].C =
                        D["KOS021_T_1_10_" + Convert.ToString(i)].C +
                        Utility.RoundUp(D["KOS021_T_1_12_" + Convert.ToString(i)].C * (decimal)0.3, 0);

                    sum_jigyokyuyo1 += D["KOS021_T_1_10_" + Convert.ToString(i)].C;
                    sum_sonogai1 += D["KOS021_T_1_11_" + Convert.ToString(i)].C;
                    sum_kyuyoshotoku1 += D["KOS021_T_1_12_" + Convert.ToString(i)].C;
                    sum_kyuyoshunyu1 += D["KOS021_T_1_13_" + Convert.ToString(i)].C;
                }
                D["KOS021_T_1_10_9"].C = sum_jigyokyuyo1;
                D["KOS021_T_1_11_9"].C = sum_sonogai1;
                D["KOS021_T_1_12_9"].C = sum_kyuyoshotoku1;
                D["KOS021_T_1_13_9"].C = sum_kyuyoshunyu1;

                //第二表
                decimal sum_1 = 0;
                for (int i = 1; i < 10; i++) // ①～⑨まで計算する
                {
                    sum_1 += D["KOS021_T_2_9_" + Convert.ToString(i)].C;
                }
                D["KOS021_T_2_9_10"].C = sum_1;

            }
            catch (Exception E)
            {
                throw new LambdaException("KOS021 Calc Error", E);
            }

        }
        
        #endregion
    }
}
