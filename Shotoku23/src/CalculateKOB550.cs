/*
 * Totals the detail rows of the KOB5501 table. Each row first gets its own subtotals, then its
 * amounts are added into running totals. After the loop, those totals are written to the
 * KOB550_T_2_2 display fields. The locals C8 to C19 mirror the row columns of the same names. Any
 * failure is rethrown as a LambdaException tagged KOB550, with the original as inner exception.
 */
namespace Hand.Fendevio.Shotoku23
{
    using System;
    using System.Data;
    using Hand.Fendevio.Lambda;

    /// <summary>
    /// CalculateKOB550クラスです。
    /// </summary>
    internal class CalculateKOB550 : Hand.Fendevio.Lambda.ICalculate
    {
        #region ////// プロパティ ///////////////////////////////////////////////////////////////////////////////////
        #region プロパティ

        /// <summary>
        /// FormNameプロパティです。
        /// </summary>
        public string FormName
        {
            get
            {
                return "KOB550";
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
        public void Calculate(Hand.Fendevio.Lambda.DataManager D, System.EventArgs eventArgs_)
        {
            try
            {
                #region 明細の入力及び計算を行う変数の初期化
                // The running totals start at zero, so an empty table writes 0 to all twelve
                // display fields.
                decimal C8 = 0;        //「土地譲渡益」の合計
                decimal C9 = 0;        //「建物等譲渡益」の合計
                decimal C10 = 0;       //「株式譲渡益」の合計
                decimal C11 = 0;       //「譲渡益計」の合計
                decimal C12 = 0;       //「土地譲渡損」の合計
                decimal C13 = 0;       //「建物等譲渡損」の合計
                decimal C14 = 0;       //「株式譲渡損」の合計
                decimal C15 = 0;       //「ゴルフ会員権等譲渡損」の合計
                decimal C16 = 0;       //「その他会員権等譲渡損」の合計
                decimal C17 = 0;       //「譲渡損計」の合計
                decimal C18 = 0;       //「差引計」の合計
                decimal C19 = 0;       //「差引計」の差額の合計
                #endregion

                #region 明細の入力及び計算を行う
                foreach (System.Data.DataRow Rw in D.T.Tables["KOB5501"].Rows)
                {
                    // BeginEdit holds the row's changes as proposed values until EndEdit, so
                    // change events are raised per row rather than per column.
                    Rw.BeginEdit();
                    try
                    {
                        // The unboxing casts need each column to hold exactly a decimal (C3 an
                        // int); a DBNull or any other type throws. Example: C8 to C10 = 100, 50, 0
                        // give C11 = 150. C12 = 20, C13 = 0 and C14 to C16 = 10, 5, 0 give C17 =
                        // 15, C18 = 35 and C19 = 115. C17 must be set before C18 reads it.
                        Rw["C11"] = (decimal)Rw["C8"] + (decimal)Rw["C9"] + (decimal)Rw["C10"];
                        Rw["C17"] = (decimal)Rw["C14"] + (decimal)Rw["C15"] + (decimal)Rw["C16"];
                        Rw["C18"] = (decimal)Rw["C12"] + (decimal)Rw["C13"] + (decimal)Rw["C17"];
                        Rw["C19"] = (decimal)Rw["C11"] - (decimal)Rw["C18"];
                        Rw["C2"] = ((int)Rw["C3"] != 0) ? 4 : 0;
                        // Accumulation comes after the row formulas, so the C11 and C17 to C19
                        // totals include the values just computed.
                        C8 += (decimal)Rw["C8"];
                        C9 += (decimal)Rw["C9"];
                        C10 += (decimal)Rw["C10"];
                        C11 += (decimal)Rw["C11"];
                        C12 += (decimal)Rw["C12"];
                        C13 += (decimal)Rw["C13"];
                        C14 += (decimal)Rw["C14"];
                        C15 += (decimal)Rw["C15"];
                        C16 += (decimal)Rw["C16"];
                        C17 += (decimal)Rw["C17"];
                        C18 += (decimal)Rw["C18"];
                        C19 += (decimal)Rw["C19"];
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }

                    Rw.EndEdit();
                }
                #endregion

                #region 表示部の入力を行う
                D["KOB550_T_2_2_1"].C = C8;
                D["KOB550_T_2_2_2"].C = C9;
                D["KOB550_T_2_2_3"].C = C10;
                D["KOB550_T_2_2_4"].C = C11;
                D["KOB550_T_2_2_5"].C = C12;
                D["KOB550_T_2_2_6"].C = C13;
                D["KOB550_T_2_2_7"].C = C14;
                D["KOB550_T_2_2_8"].C = C15;
                D["KOB550_T_2_2_9"].C = C16;
                D["KOB550_T_2_2_10"].C = C17;
                D["KOB550_T_2_2_11"].C = C18;
                D["KOB550_T_2_2_12"].C = C19;
                #endregion
            }
            catch (Exception Ex)
            {
                throw new Hand.Fendevio.Lambda.LambdaException("KOB550 Calc Error", Ex);
            }
        }
        #endregion
        #endregion
    }
}
