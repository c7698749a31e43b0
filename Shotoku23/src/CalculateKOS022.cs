/*
 * Fills the KOS022 fire-insurance schedule in D from KOS011 and KOS021 values, then works out the
 * section 2 gift and inheritance amounts. Section 1 is a grid of rows 1 to 6 by columns 1 to 13.
 * For rows 1 to 3, columns 1, 2, 4 and 8 come from the source forms, each later column is built
 * from earlier columns of the same row, and row 6 sums rows 1 to 5. Section 2 reads the row 6
 * totals and KOA024_T_1_0_1, so it must follow section 1. Any exception is rethrown as a
 * LambdaException.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Management;
using Hand.Fendevio;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Athena.DenshiMaster2;

namespace Hand.Fendevio.Shotoku23
{
    class CalculateKOS022 : ICalculate
    {
        #region "ICalculate メンバ"

        public string FormName
        {
            get
            {
                return "KOS022";
            }
        }

        /// <summary>
        /// 書面添付の明細書(火災保険)の計算処理を行います
        /// </summary>
        /// <param name="D"></param>
        /// <param name="eventArgs_"></param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                //１　保険金の受取金額
                //保険金額
                D["KOS022_T_1_1_1"].C = D["KOS011_T_2_1_13"].C + D["KOS011_T_2_2_13"].C;
                D["KOS022_T_1_2_1"].C = D["KOS011_T_3_1_14"].C;
                D["KOS022_T_1_3_1"].C = D["KOS011_T_4_1_12"].C + D["KOS011_T_4_2_12"].C;

                //合計金額
                decimal KaokuKeiGaku = 0;
                decimal KazaiKeiGaku = 0;
                decimal SyarKeiGaku = 0;


                // Sums column 13 of KOS021 section 1 entries 1 to 8 into three totals chosen by
                // the type text in column 1. An entry whose text is empty or matches none of the
                // three cases adds to no total.
                for (int i = 1; i < 9; i++)
                {
                    switch (D["KOS021_T_1_1_" + Convert.ToString(i)].S)
                    {
                        case "住宅":
                            KaokuKeiGaku = KaokuKeiGaku + D["KOS021_T_1_13_" + Convert.ToString(i)].C;
                            break;
                        case "家財":
                            KazaiKeiGaku = KazaiKeiGaku + D["KOS021_T_1_13_" + Convert.ToString(i)].C;
                            break;
                        case "車両":
                            SyarKeiGaku = SyarKeiGaku + D["KOS021_T_1_13_" + Convert.ToString(i)].C;
                            break;
                    }
                }

                D["KOS022_T_1_1_2"].C = KaokuKeiGaku;
                D["KOS022_T_1_2_2"].C = KazaiKeiGaku;
                D["KOS022_T_1_3_2"].C = SyarKeiGaku;

                for (int i = 1; i < 6; i++)
                {
                    // Column 3 is the larger of columns 1 and 2. Rows 4 and 5 are not given
                    // columns 1 and 2 in this method, so they use whatever D already holds.
                    D["KOS022_T_1_" + Convert.ToString(i) + "_3"].C = Math.Max(D["KOS022_T_1_" + Convert.ToString(i) + "_1"].C, D["KOS022_T_1_" + Convert.ToString(i) + "_2"].C);
                }

                //損害額等
                //保険金額
                D["KOS022_T_1_1_4"].C = D["KOS011_T_2_1_14"].C + D["KOS011_T_2_2_14"].C;
                D["KOS022_T_1_2_4"].C = D["KOS011_T_3_1_15"].C;
                D["KOS022_T_1_3_4"].C = D["KOS011_T_4_1_13"].C + D["KOS011_T_4_2_13"].C;

                for (int i = 1; i < 6; i++)
                {
                    // Column 5 is the smaller of columns 3 and 4, and column 6 is column 3 above
                    // column 5. Column 7 is column 6 capped at column 2 minus column 1, or 0 when
                    // column 1 is not below column 2. Example: columns 1 = 100, 2 = 300 and 4 =
                    // 250 give 3 = 300, 5 = 250 and 6 = 50; since 300 - 100 = 200 is at least 50,
                    // 7 = 50.
                    if (D["KOS022_T_1_" + Convert.ToString(i) + "_3"].C < D["KOS022_T_1_" + Convert.ToString(i) + "_4"].C)
                    {
                        D["KOS022_T_1_" + Convert.ToString(i) + "_5"].C = D["KOS022_T_1_" + Convert.ToString(i) + "_3"].C;
                    }
                    else
                    {
                        D["KOS022_T_1_" + Convert.ToString(i) + "_5"].C = D["KOS022_T_1_" + Convert.ToString(i) + "_4"].C;
                    }

                    D["KOS022_T_1_" + Convert.ToString(i) + "_6"].C = Utility.NegativeToZero(D["KOS022_T_1_" + Convert.ToString(i) + "_3"].C - D["KOS022_T_1_" + Convert.ToString(i) + "_5"].C);

                    if (D["KOS022_T_1_" + Convert.ToString(i) + "_1"].C < D["KOS022_T_1_" + Convert.ToString(i) + "_2"].C)
                    {
                        if (D["KOS022_T_1_" + Convert.ToString(i) + "_2"].C - D["KOS022_T_1_" + Convert.ToString(i) + "_1"].C >= D["KOS022_T_1_" + Convert.ToString(i) + "_6"].C)
                        {
                            D["KOS022_T_1_" + Convert.ToString(i) + "_7"].C = D["KOS022_T_1_" + Convert.ToString(i) + "_6"].C;
                        }
                        else
                        {
                            D["KOS022_T_1_" + Convert.ToString(i) + "_7"].C = D["KOS022_T_1_" + Convert.ToString(i) + "_2"].C - D["KOS022_T_1_" + Convert.ToString(i) + "_1"].C;
                        }
                    }
                    else
                    {
                        D["KOS022_T_1_" + Convert.ToString(i) + "_7"].C = 0;
                    }
                }

                //見舞金
                KaokuKeiGaku = 0;
                KazaiKeiGaku = 0;
                SyarKeiGaku = 0;

                // The totals are reset and refilled from column 9 of KOS021 section 2, which is
                // read for entries 1 to 9, one more than section 1.
                for (int i = 1; i < 10; i++)
                {
                    switch (D["KOS021_T_2_1_" + Convert.ToString(i)].S)
                    {
                        case "住宅":
                            KaokuKeiGaku = KaokuKeiGaku + D["KOS021_T_2_9_" + Convert.ToString(i)].C;
                            break;
                        case "家財":
                            KazaiKeiGaku = KazaiKeiGaku + D["KOS021_T_2_9_" + Convert.ToString(i)].C;
                            break;
                        case "車両":
                            SyarKeiGaku = SyarKeiGaku + D["KOS021_T_2_9_" + Convert.ToString(i)].C;
                            break;
                    }
                }

                D["KOS022_T_1_1_8"].C = KaokuKeiGaku;
                D["KOS022_T_1_2_8"].C = KazaiKeiGaku;
                D["KOS022_T_1_3_8"].C = SyarKeiGaku;

                for (int i = 1; i < 6; i++)
                {
                    // Column 10 is the smaller of columns 8 and 9, and column 11 is the excess of
                    // column 8 over it; column 9 is never written in this method. Column 12 adds
                    // columns 7 and 11, and column 13 adds column 12 to column 1.
                    if (D["KOS022_T_1_" + Convert.ToString(i) + "_8"].C < D["KOS022_T_1_" + Convert.ToString(i) + "_9"].C)
                    {
                        D["KOS022_T_1_" + Convert.ToString(i) + "_10"].C = D["KOS022_T_1_" + Convert.ToString(i) + "_8"].C;
                    }
                    else
                    {
                        D["KOS022_T_1_" + Convert.ToString(i) + "_10"].C = D["KOS022_T_1_" + Convert.ToString(i) + "_9"].C;
                    }

                    D["KOS022_T_1_" + Convert.ToString(i) + "_11"].C = Utility.NegativeToZero(D["KOS022_T_1_" + Convert.ToString(i) + "_8"].C - D["KOS022_T_1_" + Convert.ToString(i) + "_10"].C);
                    D["KOS022_T_1_" + Convert.ToString(i) + "_12"].C = D["KOS022_T_1_" + Convert.ToString(i) + "_7"].C + D["KOS022_T_1_" + Convert.ToString(i) + "_11"].C;
                    D["KOS022_T_1_" + Convert.ToString(i) + "_13"].C = D["KOS022_T_1_" + Convert.ToString(i) + "_1"].C + D["KOS022_T_1_" + Convert.ToString(i) + "_12"].C;
                }


                //合計ライン
                for (int i = 1; i < 14; i++)
                {
                    // Row 6 totals rows 1 to 5 in every column, so it has to come after the
                    // per-row loops that fill columns 3 to 13.
                    D["KOS022_T_1_6_" + Convert.ToString(i)].C = D["KOS022_T_1_1_" + Convert.ToString(i)].C + D["KOS022_T_1_2_" + Convert.ToString(i)].C + D["KOS022_T_1_3_" + Convert.ToString(i)].C + D["KOS022_T_1_4_" + Convert.ToString(i)].C + D["KOS022_T_1_5_" + Convert.ToString(i)].C;
                }

                // Row 7 takes fields beyond the entries the summing loops read and subtracts the
                // row 6 totals of columns 2 and 8 from them, with no floor at zero.
                D["KOS022_T_1_7_1"].C = D["KOS021_T_1_13_9"].C - D["KOS022_T_1_6_2"].C;
                D["KOS022_T_1_7_2"].C = D["KOS021_T_2_9_10"].C - D["KOS022_T_1_6_8"].C;

                //２　保険金額の贈与税・相続税
                //贈与税合計額
                D["KOS022_T_2_1_1"].C = D["KOS022_T_1_6_3"].C + D["KOS022_T_1_6_8"].C;
                // Item 1 adds row 6 columns 3 and 8, item 2 adds row 6 columns 5 and 10, and item
                // 3 is item 1 minus item 2 passed through NegativeToZero.
                D["KOS022_T_2_1_2"].C = D["KOS022_T_1_6_5"].C + D["KOS022_T_1_6_10"].C;
                D["KOS022_T_2_1_3"].C = Utility.NegativeToZero(D["KOS022_T_2_1_1"].C - D["KOS022_T_2_1_2"].C);

                //贈与－贈与なし
                D["KOS022_T_2_2_3"].C = Utility.NegativeToZero(D["KOS022_T_2_2_1"].C - D["KOS022_T_2_2_2"].C);

                //２－贈与あり
                //相続税課税価格(合計額)
                CalculateKOA024.SoshotokuGokei(D);
                // SoshotokuGokei runs just before KOA024_T_1_0_1 is read, so any value that call
                // writes to that field is the one copied here.
                D["KOS022_T_2_2_4"].C = D["KOA024_T_1_0_1"].C;

                //控除額
                D["KOS022_T_2_2_5"].C = Utility.NegativeToZero(Utility.RoundDown(D["KOS022_T_2_2_4"].C * (decimal)0.1, 0));

                //相続税-贈与あり
                D["KOS022_T_2_2_6"].C = Utility.NegativeToZero(D["KOS022_T_2_1_3"].C - D["KOS022_T_2_2_5"].C);

                //死亡保険金の非課税限度
                D["KOS022_T_2_2_7"].C = D["KOS022_T_1_6_12"].C;
                // Item 8 is item 7 (row 6 column 12) less 50000: 80,000 gives 30,000. Items 10 and
                // 11 below split item 9 into the part up to item 4 and the part above it.
                D["KOS022_T_2_2_8"].C = Utility.NegativeToZero(D["KOS022_T_2_2_7"].C - 50000);

                //贈与税額1
                D["KOS022_T_2_2_9"].C = Math.Max(D["KOS022_T_2_2_6"].C, D["KOS022_T_2_2_8"].C);

                //贈与税額2
                D["KOS022_T_2_2_10"].C = Math.Min(D["KOS022_T_2_2_4"].C, D["KOS022_T_2_2_9"].C);

                //相続税額加算額
                D["KOS022_T_2_2_11"].C = Utility.NegativeToZero(D["KOS022_T_2_2_9"].C - D["KOS022_T_2_2_4"].C);

                //相続税相当額
                D["KOS022_T_2_2_12"].C = Utility.NegativeToZero(D["KOS022_T_2_1_3"].C - D["KOS022_T_2_2_3"].C);
                
                //贈与なし＝小さい方
                D["KOS022_T_2_2_13"].C = Math.Min(D["KOS022_T_2_2_11"].C, D["KOS022_T_2_2_12"].C);


            }
            catch (Exception ex)
            {
                // Fields assigned before the failing step keep their new values, because nothing
                // here restores them.
                throw new LambdaException("KOS022 Calc Error", ex);
            }
        }

        #endregion
    }
}
