/*
 * Fills the KOB132 form from KOB131 values and from its own entries: three parallel rows and a
 * totals row, then a second table derived row by row. Every computed field is written only when
 * Utility.DataFieldInputCheck passes for that field, while the three row names are copied on every
 * call. Steps read fields that earlier steps wrote, so statement order matters: rows 2 and 3 reuse
 * row 1's denominators, and the second table reads the row totals computed above. Any exception is
 * rethrown as a LambdaException tagged with the form name, keeping the original as its inner
 * exception.
 */
namespace Hand.Fendevio.Shotoku23
{
    using System;
    using Hand.Fendevio.Lambda;

    /// <summary>
    /// CalculateKOB132クラスです。
    /// </summary>
    public class CalculateKOB132 : ICalculate
    {
        #region ////// プロパティ ///////////////////////////////////////////////////////////////////////////////////
        #region プロパティ

        /// <summary>
        /// FormNameプロパティです。
        /// </summary>
        public string FormName
        {
            // Fixed key naming the form this calculator serves; it matches the KOB132 prefix of
            // every field written below.
            get
            {
                return "KOB132";
            }
        }
        #endregion
        #endregion
        #region ////// メソッド//////////////////////////////////////////////////////////////////////////////////////
        #region メソッド
        /// <summary>
        /// Calculateメソッドです。
        /// </summary>
        /// <param name="D">
        /// Dです。
        /// </param>
        /// <param name="eventArgs_">
        /// eventArgs_です。
        /// </param>
        public void Calculate(Hand.Fendevio.Lambda.DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // 名称
                D["KOB132_T_1_1_1"].S = D["KOB131_T_1_1_5"].S;
                // Row 1 copies its numerator and denominator pairs from KOB131: T_1_1_3 and
                // T_1_1_4 here, and T_1_1_7 and T_1_1_8 further down.
                if (Utility.DataFieldInputCheck(D, "KOB132_T_1_1_3"))
                {
                    D["KOB132_T_1_1_3"].C = D["KOB131_T_4_1_1"].C;
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_1_1_4"))
                {
                    D["KOB132_T_1_1_4"].C = D["KOB131_T_4_2_1"].C;
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_1_1_5"))
                {
                    // Pro-rates T_1_4_2 by T_1_1_3 over T_1_1_4, multiplying before dividing; a
                    // zero denominator yields 0 instead of dividing. Example: T_1_4_2 = 1000,
                    // T_1_1_3 = 3 and T_1_1_4 = 4 give 1000 * 3 / 4 = 750 before RoundDown at 0
                    // digits. T_1_1_4 must already be set, which is why this step follows the copy
                    // above.
                    D["KOB132_T_1_1_5"].C = D["KOB132_T_1_1_4"].C == 0 ? 0 :
                        Utility.RoundDown(D["KOB132_T_1_4_2"].C * D["KOB132_T_1_1_3"].C / D["KOB132_T_1_1_4"].C, 0);
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_1_1_7"))
                {
                    D["KOB132_T_1_1_7"].C = D["KOB131_T_4_3_1"].C;
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_1_1_8"))
                {
                    D["KOB132_T_1_1_8"].C = D["KOB131_T_4_4_1"].C;
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_1_1_9"))
                {
                    // Same pro-rating for the second pair, with T_1_4_6 as the base and T_1_1_7
                    // over T_1_1_8; the result is 0 when T_1_1_8 is 0.
                    D["KOB132_T_1_1_9"].C = D["KOB132_T_1_1_8"].C == 0 ? 0 :
                        Utility.RoundDown(D["KOB132_T_1_4_6"].C * D["KOB132_T_1_1_7"].C / D["KOB132_T_1_1_8"].C, 0);
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_1_1_10"))
                {
                    // Row total. A part whose check failed was not recomputed above, so it
                    // contributes whatever value it already held.
                    D["KOB132_T_1_1_10"].C = D["KOB132_T_1_1_5"].C + D["KOB132_T_1_1_9"].C;
                }

                // Like the row 1 and row 3 names, this copy has no input check, so it is
                // overwritten on every call.
                D["KOB132_T_1_2_1"].S = D["KOB131_T_1_4_3"].S;
                if (Utility.DataFieldInputCheck(D, "KOB132_T_1_2_4"))
                {
                    // Rows 2 and 3 share row 1's denominators. Row 1 must be computed first, or
                    // these steps copy stale values.
                    D["KOB132_T_1_2_4"].C = D["KOB132_T_1_1_4"].C;
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_1_2_5"))
                {
                    // Numerators T_1_2_3 and T_1_2_7 are never assigned in this method, so they
                    // keep what the form holds. The bases T_1_4_2 and T_1_4_6 are the same as row
                    // 1's.
                    D["KOB132_T_1_2_5"].C = D["KOB132_T_1_2_4"].C == 0 ? 0 :
                        Utility.RoundDown(D["KOB132_T_1_4_2"].C * D["KOB132_T_1_2_3"].C / D["KOB132_T_1_2_4"].C, 0);
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_1_2_8"))
                {
                    D["KOB132_T_1_2_8"].C = D["KOB132_T_1_1_8"].C;
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_1_2_9"))
                {
                    D["KOB132_T_1_2_9"].C = D["KOB132_T_1_2_8"].C == 0 ? 0 :
                        Utility.RoundDown(D["KOB132_T_1_4_6"].C * D["KOB132_T_1_2_7"].C / D["KOB132_T_1_2_8"].C, 0);
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_1_2_10"))
                {
                    D["KOB132_T_1_2_10"].C = D["KOB132_T_1_2_5"].C + D["KOB132_T_1_2_9"].C;
                }

                D["KOB132_T_1_3_1"].S = D["KOB131_T_1_4_5"].S;
                // Row 3 repeats row 2's pattern with its own numerators, T_1_3_3 and T_1_3_7.
                if (Utility.DataFieldInputCheck(D, "KOB132_T_1_3_4"))
                {
                    D["KOB132_T_1_3_4"].C = D["KOB132_T_1_1_4"].C;
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_1_3_5"))
                {
                    D["KOB132_T_1_3_5"].C = D["KOB132_T_1_3_4"].C == 0 ? 0 :
                        Utility.RoundDown(D["KOB132_T_1_4_2"].C * D["KOB132_T_1_3_3"].C / D["KOB132_T_1_3_4"].C, 0);
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_1_3_8"))
                {
                    D["KOB132_T_1_3_8"].C = D["KOB132_T_1_1_8"].C;
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_1_3_9"))
                {
                    D["KOB132_T_1_3_9"].C = D["KOB132_T_1_3_8"].C == 0 ? 0 :
                        Utility.RoundDown(D["KOB132_T_1_4_6"].C * D["KOB132_T_1_3_7"].C / D["KOB132_T_1_3_8"].C, 0);
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_1_3_10"))
                {
                    D["KOB132_T_1_3_10"].C = D["KOB132_T_1_3_5"].C + D["KOB132_T_1_3_9"].C;
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_1_4_11"))
                {
                    // Totals row: sums the 11 and 12 fields of rows 1 to 3, which this method
                    // reads but never computes.
                    D["KOB132_T_1_4_11"].C = D["KOB132_T_1_1_11"].C + D["KOB132_T_1_2_11"].C + D["KOB132_T_1_3_11"].C;
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_1_4_12"))
                {
                    D["KOB132_T_1_4_12"].C = D["KOB132_T_1_1_12"].C + D["KOB132_T_1_2_12"].C + D["KOB132_T_1_3_12"].C;
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_2_1_1"))
                {
                    // The second table starts each row from that row's total (T_1_x_10) less its
                    // 11 and 12 fields, passed through Utility.NegativeToZero. It must follow the
                    // row totals above.
                    D["KOB132_T_2_1_1"].C = Utility.NegativeToZero(D["KOB132_T_1_1_10"].C - D["KOB132_T_1_1_11"].C - D["KOB132_T_1_1_12"].C);
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_2_1_2"))
                {
                    // Ratio of the row amount to T_1_4_14, scaled by 100 and rounded down with -3
                    // digits; 0 when T_1_4_14 is 0. Example: T_2_1_1 = 300 and T_1_4_14 = 1000
                    // give 300 / 1000 * 100 = 30 before rounding.
                    D["KOB132_T_2_1_2"].C = D["KOB132_T_1_4_14"].C == 0 ? 0 :
                        Utility.RoundDown(D["KOB132_T_2_1_1"].C / D["KOB132_T_1_4_14"].C * 100, -3);
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_2_1_3"))
                {
                    // The attribute of the ratio field chooses the formula. SakiSitei applies the
                    // ratio as a percentage of T_1_4_15: 500 * 30 / 100 = 150. NonSitei pro-rates
                    // T_1_4_15 directly: 500 * 300 / 1000 = 150. Any other attribute leaves
                    // T_2_1_3 unchanged.
                    if (D["KOB132_T_2_1_2"].A == FieldAttribute.SakiSitei)
                    {
                        D["KOB132_T_2_1_3"].C = Utility.RoundDown(D["KOB132_T_1_4_15"].C * D["KOB132_T_2_1_2"].C / 100, 0);
                    }
                    else if (D["KOB132_T_2_1_2"].A == FieldAttribute.NonSitei)
                    {
                        D["KOB132_T_2_1_3"].C = D["KOB132_T_1_4_14"].C == 0 ? 0 :
                            Utility.RoundDown(D["KOB132_T_1_4_15"].C * D["KOB132_T_2_1_1"].C / D["KOB132_T_1_4_14"].C, 0);
                    }
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_2_1_4"))
                {
                    // Adds row 1's 13 field, which is not computed here, to the share just
                    // derived.
                    D["KOB132_T_2_1_4"].C = D["KOB132_T_1_1_13"].C + D["KOB132_T_2_1_3"].C;
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_2_2_1"))
                {
                    // Rows 2 and 3 of the second table repeat row 1's four steps with their own
                    // row fields, but use the same T_1_4_14 and T_1_4_15.
                    D["KOB132_T_2_2_1"].C = Utility.NegativeToZero(D["KOB132_T_1_2_10"].C - D["KOB132_T_1_2_11"].C - D["KOB132_T_1_2_12"].C);
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_2_2_2"))
                {
                    D["KOB132_T_2_2_2"].C = D["KOB132_T_1_4_14"].C == 0 ? 0 :
                        Utility.RoundDown(D["KOB132_T_2_2_1"].C / D["KOB132_T_1_4_14"].C * 100, -3);
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_2_2_3"))
                {
                    if (D["KOB132_T_2_2_2"].A == FieldAttribute.SakiSitei)
                    {
                        D["KOB132_T_2_2_3"].C = Utility.RoundDown(D["KOB132_T_1_4_15"].C * D["KOB132_T_2_2_2"].C / 100, 0);
                    }
                    else if (D["KOB132_T_2_2_2"].A == FieldAttribute.NonSitei)
                    {
                        D["KOB132_T_2_2_3"].C = D["KOB132_T_1_4_14"].C == 0 ? 0 :
                            Utility.RoundDown(D["KOB132_T_1_4_15"].C * D["KOB132_T_2_2_1"].C / D["KOB132_T_1_4_14"].C, 0);
                    }
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_2_2_4"))
                {
                    D["KOB132_T_2_2_4"].C = D["KOB132_T_1_2_13"].C + D["KOB132_T_2_2_3"].C;
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_2_3_1"))
                {
                    D["KOB132_T_2_3_1"].C = Utility.NegativeToZero(D["KOB132_T_1_3_10"].C - D["KOB132_T_1_3_11"].C - D["KOB132_T_1_3_12"].C);
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_2_3_2"))
                {
                    D["KOB132_T_2_3_2"].C = D["KOB132_T_1_4_14"].C == 0 ? 0 :
                        Utility.RoundDown(D["KOB132_T_2_3_1"].C / D["KOB132_T_1_4_14"].C * 100, -3);
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_2_3_3"))
                {
                    if (D["KOB132_T_2_3_2"].A == FieldAttribute.SakiSitei)
                    {
                        D["KOB132_T_2_3_3"].C = Utility.RoundDown(D["KOB132_T_1_4_15"].C * D["KOB132_T_2_3_2"].C / 100, 0);
                    }
                    else if (D["KOB132_T_2_3_2"].A == FieldAttribute.NonSitei)
                    {
                        D["KOB132_T_2_3_3"].C = D["KOB132_T_1_4_14"].C == 0 ? 0 :
                            Utility.RoundDown(D["KOB132_T_1_4_15"].C * D["KOB132_T_2_3_1"].C / D["KOB132_T_1_4_14"].C, 0);
                    }
                }

                if (Utility.DataFieldInputCheck(D, "KOB132_T_2_3_4"))
                {
                    D["KOB132_T_2_3_4"].C = D["KOB132_T_1_3_13"].C + D["KOB132_T_2_3_3"].C;
                }
            }
            catch (Exception Ex)
            {
                throw new LambdaException("KOB132 Calc Error", Ex);
            }
        }
        #endregion
        #endregion
    }
}
