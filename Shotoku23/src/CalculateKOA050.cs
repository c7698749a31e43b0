/*
 * Computes form KOA050 from cells of other forms held in D. It first sets the field attribute of
 * the nine per-year cells in section 3 from KKIHON_T_1_22_1. It then derives the loss amount,
 * passes it down three salary columns, and fills the business, forest and transfer blocks. Finally
 * it splits the result into the section 4 carry-forward lines. Each block reads cells written by
 * earlier blocks, so their order must be kept, and any exception is rethrown wrapped in a
 * LambdaException.
 */
using System;
using System.Linq;

using Hand.Fendevio.Lambda;
using System.Management;

namespace Hand.Fendevio.Shotoku23
{
  /// <summary>
  /// 損失の繰越控除額の計算を行います
  /// </summary>
  internal class CalculateKOA050 : ICalculate
  {

    #region ICalculate メンバ

    /// <summary>
    /// 計算対象のフォーム名を取得します
    /// </summary>
    public string FormName
    {
      get { return "KOA050"; }
    }

    public void Calculate(DataManager D, System.EventArgs eventArgs_)
    {
      try
      {
        var atr = FieldAttribute.読取;
        // Only the value 3 switches the attribute to 移動; 0, 1, 2 and any other value leave it at
        // the initial 読取.
        switch (D["KKIHON_T_1_22_1"].I) //障害者区分
        {
          case 0:
          case 1:
          case 2:
            atr = FieldAttribute.読取;
            break;
          case 3:
            atr = FieldAttribute.移動;
            break;
        }
        CalcCommon.SetAtrEx(D["KOA050_T_3_1_1"], atr);
        CalcCommon.SetAtrEx(D["KOA050_T_3_1_2"], atr);
        CalcCommon.SetAtrEx(D["KOA050_T_3_1_3"], atr);
        CalcCommon.SetAtrEx(D["KOA050_T_3_2_1"], atr);
        CalcCommon.SetAtrEx(D["KOA050_T_3_2_2"], atr);
        CalcCommon.SetAtrEx(D["KOA050_T_3_2_3"], atr);
        CalcCommon.SetAtrEx(D["KOA050_T_3_3_1"], atr);
        CalcCommon.SetAtrEx(D["KOA050_T_3_3_2"], atr);
        CalcCommon.SetAtrEx(D["KOA050_T_3_3_3"], atr);


        //（１）損失額
        D["KOA050_T_1_1_1"].C = D["KOA026_T_2_1_3"].C - D["KOA026_T_2_2_3"].C;

        //（２）給与
        D["KOA050_T_2_2_1"].C = Utility.NegativeToZero(Math.Min(D["KOA050_T_1_1_1"].C, D["KOA050_T_2_1_1"].C));
        // Each salary column takes the smaller of the remaining loss and its own amount, floored
        // at zero, and passes the rest on. Example: loss 500 with columns 200 and 400 gives
        // 2_2_1=200, 2_4_1=300, 2_2_2=300, 2_3_2=100 and 2_4_2=0. With a negative loss every take
        // is zero, so each 2_3_x equals its column amount.
        D["KOA050_T_2_4_1"].C = D["KOA050_T_1_1_1"].C - D["KOA050_T_2_2_1"].C;
        D["KOA050_T_2_2_2"].C = Utility.NegativeToZero(Math.Min(D["KOA050_T_2_4_1"].C, D["KOA050_T_2_1_2"].C));
        D["KOA050_T_2_3_2"].C = D["KOA050_T_2_1_2"].C - D["KOA050_T_2_2_2"].C;
        D["KOA050_T_2_4_2"].C = D["KOA050_T_2_4_1"].C - D["KOA050_T_2_2_2"].C;
        D["KOA050_T_2_2_3"].C = Utility.NegativeToZero(Math.Min(D["KOA050_T_2_4_2"].C, D["KOA050_T_2_1_3"].C));
        D["KOA050_T_2_3_3"].C = D["KOA050_T_2_1_3"].C - D["KOA050_T_2_2_3"].C;
        D["KOA050_T_2_4_3"].C = D["KOA050_T_2_4_2"].C - D["KOA050_T_2_2_3"].C;

        //（３）事業・不動産
        if (D["KKIHON_T_1_22_1"].I == 3)
        {
          D["KOA050_T_3_1_1"].C = D["KOA028_T_2_1_7"].C;
          D["KOA050_T_3_1_2"].C = D["KOA028_T_2_1_14"].C;
        }
        else
        {
          D["KOA050_T_3_1_1"].C = 0;
          D["KOA050_T_3_1_2"].C = 0;
        }
        // 損失震災 adds KOA128_T_3_1_43 to KOA028_T_2_1_21, 損失 uses KOA028_T_2_1_21 alone, and any
        // other filing kind gives zero.
        switch (Table_KKIHON.GetSinkokuKind(D))
        {
          case Table_KKIHON.SinkokuKind.損失震災:
            D["KOA050_T_3_1_3"].C = D["KOA028_T_2_1_21"].C + D["KOA128_T_3_1_43"].C;
            break;
          case Table_KKIHON.SinkokuKind.損失:
            D["KOA050_T_3_1_3"].C = D["KOA028_T_2_1_21"].C;
            break;
          default:
            D["KOA050_T_3_1_3"].C = 0;
            break;
        }
        // Totals and balances are kept when the value is 2 or 3; the per-year figures are filled
        // in only for 3, so for 2 the totals stay zero.
        D["KOA050_T_3_1_4"].C = (D["KKIHON_T_1_22_1"].I >= 2 ? D["KOA050_T_3_1_1"].C + D["KOA050_T_3_1_2"].C + D["KOA050_T_3_1_3"].C : 0);
        // The balance subtracts the block total from KKIHON_T_3_1_4; when the value is below 2 it
        // stays zero.
        D["KOA050_T_3_1_5"].C = (D["KKIHON_T_1_22_1"].I >= 2 ? D["KKIHON_T_3_1_4"].C - D["KOA050_T_3_1_4"].C : 0);

        //（４）山林
        if (D["KKIHON_T_1_22_1"].I == 3)
        {
          D["KOA050_T_3_2_1"].C = D["KOA028_T_2_3_7"].C + D["KOA028_T_2_4_7"].C + D["KOA028_T_2_5_7"].C + D["KOA028_T_2_6_7"].C + D["KOA028_T_2_9_7"].C;
          D["KOA050_T_3_2_2"].C = D["KOA028_T_2_3_14"].C + D["KOA028_T_2_4_14"].C + D["KOA028_T_2_5_14"].C + D["KOA028_T_2_6_14"].C + D["KOA028_T_2_9_14"].C;
          D["KOA050_T_3_2_3"].C = D["KOA028_T_2_3_21"].C + D["KOA028_T_2_4_21"].C + D["KOA028_T_2_5_21"].C + D["KOA028_T_2_6_21"].C + D["KOA028_T_2_9_21"].C;
        }
        else
        {
          D["KOA050_T_3_2_1"].C = 0;
          D["KOA050_T_3_2_2"].C = 0;
          D["KOA050_T_3_2_3"].C = 0;
        }
        D["KOA050_T_3_2_4"].C = (D["KKIHON_T_1_22_1"].I >= 2 ? D["KOA050_T_3_2_1"].C + D["KOA050_T_3_2_2"].C + D["KOA050_T_3_2_3"].C : 0);

        // Items 1 to 11 of KODE02_T_1_4 are summed except item 8, which is used by itself for the
        // transfer balance in 3_3_5.
        decimal s配当譲渡 = D["KODE02_T_1_4_1"].C + D["KODE02_T_1_4_2"].C + D["KODE02_T_1_4_3"].C + D["KODE02_T_1_4_4"].C + D["KODE02_T_1_4_5"].C + D["KODE02_T_1_4_6"].C +
          D["KODE02_T_1_4_7"].C + D["KODE02_T_1_4_9"].C + D["KODE02_T_1_4_10"].C + D["KODE02_T_1_4_11"].C;
        D["KOA050_T_3_2_5"].C = (D["KKIHON_T_1_22_1"].I >= 2 ? s配当譲渡 -  D["KOA050_T_3_2_4"].C : 0);

        //（５）譲渡
        if (D["KKIHON_T_1_22_1"].I == 3)
        {
          D["KOA050_T_3_3_1"].C = D["KOA028_T_2_7_7"].C;
          D["KOA050_T_3_3_2"].C = D["KOA028_T_2_7_14"].C;
          D["KOA050_T_3_3_3"].C = D["KOA028_T_2_7_21"].C;
        }
        else
        {
          D["KOA050_T_3_3_1"].C = 0;
          D["KOA050_T_3_3_2"].C = 0;
          D["KOA050_T_3_3_3"].C = 0;
        }
        D["KOA050_T_3_3_4"].C = (D["KKIHON_T_1_22_1"].I >= 2 ? D["KOA050_T_3_3_1"].C + D["KOA050_T_3_3_2"].C + D["KOA050_T_3_3_3"].C : 0);
        D["KOA050_T_3_3_5"].C = (D["KKIHON_T_1_22_1"].I >= 2 ? D["KODE02_T_1_4_8"].C - D["KOA050_T_3_3_4"].C : 0);

        //4-1　繰越損失額の計算
        if (D["KOA050_T_1_1_1"].C < 0)
        {
          D["KOA050_T_4_1_1"].C = D["KOA050_T_1_1_1"].C * -1M;
          D["KOA050_T_4_1_2"].C = 0;
          D["KOA050_T_4_1_3"].C = 0;
          D["KOA050_T_4_1_4"].C = 0;
          D["KOA050_T_4_1_5"].C = D["KOA050_T_4_1_1"].C + D["KOA050_T_2_3_2"].C + D["KOA050_T_2_3_3"].C;
        }
        else
        {
          // For a zero or positive loss, 4_1_1 comes from KOA028_T_2_7_22 when the value is 3,
          // from KOA026_T_2_8_3 when it is 2, and is zero otherwise. 4_1_3 is then what remains of
          // the loss after it.
          D["KOA050_T_4_1_1"].C = D["KKIHON_T_1_22_1"].I == 3 ? D["KOA028_T_2_7_22"].C : (D["KKIHON_T_1_22_1"].I == 2 ? D["KOA026_T_2_8_3"].C : 0);
          D["KOA050_T_4_1_2"].C = D["KOA050_T_1_1_1"].C;
          D["KOA050_T_4_1_3"].C = D["KOA050_T_1_1_1"].C - D["KOA050_T_4_1_1"].C;
          D["KOA050_T_4_1_4"].C = D["KOA050_T_2_3_2"].C + D["KOA050_T_2_3_3"].C;
          D["KOA050_T_4_1_5"].C = 0;
          
        }
      }
      catch (Exception ex_)
      {
        // The original exception is kept as the inner exception, so its detail is still reachable
        // by the caller.
        throw new LambdaException("KOA050 Calc Error", ex_);
      }
    }

    #endregion
  }
}
