/*
 * Computes form KOF020 from cells of other forms held in D. It splits an amount taken from KOF010
 * into two parts and labels the payment method 普通徴収 or 特別徴収 by testing KOA021_T_2_1_6. It then
 * divides the yearly tax into first, second and third period amounts and splits a contribution
 * into two shares. All these results are laid into the section 4 grid, and its row and column
 * totals are built last. Later lines read cells written by earlier ones, so the order of steps
 * must be kept.
 */
using System;

using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
  internal class CalculateKOF020 : ICalculate
  {

    #region ICalculate メンバ

    /// <summary>
    /// 計算対象のフォーム名を取得します
    /// </summary>
    public string FormName
    {
      get { return "KOF020"; }
    }

    public void Calculate(DataManager D, System.EventArgs eventArgs_)
    {
      try
      {
        // Both values steer most branches below: s身障 picks sources and the halving rule, and s未成年
        // equal to 2 selects the alternate period rules.
        int s身障 = D["KKIHON_T_1_22_1"].I;
        int s未成年 = D["KKIHON_T_2_7_1"].I;
        

        //１
        D["KOF020_T_1_1_1"].C = D["KOF010_T_1_1_10"].C;

        //２
        D["KOF020_T_1_1_2"].C = (D["KOF020_T_1_1_1"].C < 150000M || (s身障 != 0 && D["KKIHON_T_1_24_1"].I == 0) ? 0 : Utility.RoundDown(D["KOF020_T_1_1_1"].C / 3M, 2));

        //３
        if (D["KOF020_T_1_1_1"].C < 150000M)
        {
          // Under 150000 both 1_1_2 and 1_1_3 are zero. At or above it, when s身障 is nonzero and
          // KKIHON_T_1_24_1 is 0, 1_1_2 stays zero and 1_1_3 takes half; otherwise both take a
          // third. Example: 300000 gives 100000 and 100000, or 0 and 150000 under the halving
          // rule.
          D["KOF020_T_1_1_3"].C = 0;
        }
        else if (s身障 != 0 && D["KKIHON_T_1_24_1"].I == 0)
        {
          D["KOF020_T_1_1_3"].C = Utility.RoundDown(D["KOF020_T_1_1_1"].C / 2M, 2);
        }
        else
        {
          D["KOF020_T_1_1_3"].C = Utility.RoundDown(D["KOF020_T_1_1_1"].C / 3M, 2); 
        }
        


        //納付方法
        D["KOF020_T_2_1_1"].S = D["KOA021_T_2_1_6"].C == 0 ? "普通徴収" : "特別徴収";

        //第１期と第２期以降の名称
        switch (D["KOF020_T_2_1_1"].S)
        {
          // KOF020_T_2_1_1 is set just above to 普通徴収 when KOA021_T_2_1_6 is zero and to 特別徴収
          // otherwise, and the labels below follow that test.
          case "特別徴収":
            D["KOF020_T_2_2_1"].S = "第１期"; break;
          case "普通徴収":
            D["KOF020_T_2_2_1"].S = "普通徴収税額"; break;
          default:
            D["KOF020_T_2_2_1"].S = ""; break;
        }

        D["KOF020_T_2_2_2"].S = D["KOF020_T_2_1_1"].S == "特別徴収" ? "第２期以降" : "";
        // For 特別徴収 the text comes from KOA025_T_4_2_1 when that cell is not empty, otherwise it is
        // the literal 特別徴収. s年税額 then tests this text, not KOF020_T_2_1_1.
        D["KOF020_T_2_2_5"].S = D["KOF020_T_2_1_1"].S == "特別徴収" ?
          (D["KOA025_T_4_2_1"].S != "" ? D["KOA025_T_4_2_1"].S : "特別徴収") : "普通徴収";

        //年税額
        var s年税額 = D["KOF020_T_2_2_5"].S == "普通徴収" ? D["KODE09_T_3_8_1"].C : (s未成年 == 2 ? D["KODE09_T_3_8_0"].C : D["KODE09_T_3_8_1"].C + D["KODE09_T_3_8_3"].C);

        //第１期は
        switch (D["KOF020_T_2_1_1"].S)
        {
          // For 特別徴収 the yearly tax is split twelve ways: eleven equal rounded-down shares go in
          // 2_3_2 and the remainder in 2_3_1, so 2_3_1 plus eleven times 2_3_2 always equals s年税額.
          case "特別徴収":
            D["KOF020_T_2_3_2"].C = Utility.RoundDown(s年税額 / 12M, 2);
            D["KOF020_T_2_3_1"].C = s年税額 - D["KOF020_T_2_3_2"].C * 11M;
            break;
          case "普通徴収":
            D["KOF020_T_2_3_1"].C = D["KODE09_T_3_8_1"].C;
            D["KOF020_T_2_3_2"].C = 0;
            break;
          default:
            D["KOF020_T_2_3_1"].C = 0;
            D["KOF020_T_2_3_2"].C = 0;
            break;
        }

        //第２期は
        if (s未成年 == 2)
        {
          // When s未成年 is 2 the second-period cells are zero, and KODE09_T_3_8_2 is instead added
          // to the third-period amount when the method text is 普通徴収.
          D["KOF020_T_2_3_3"].C = 0;
          D["KOF020_T_2_3_4"].C = 0;
        }
        else
        {
          // 2_3_4 holds two rounded-down quarters of KODE09_T_3_8_2 and 2_3_3 the rest, so the two
          // always add back to it.
          D["KOF020_T_2_3_4"].C = Utility.RoundDown(D["KODE09_T_3_8_2"].C / 4M, 2) * 2M;
          D["KOF020_T_2_3_3"].C = D["KODE09_T_3_8_2"].C - D["KOF020_T_2_3_4"].C;
        }

        //第３期は
        D["KOF020_T_2_3_5"].C = D["KOF020_T_2_2_5"].S == "普通徴収" ? (s未成年 == 2 ? D["KODE09_T_3_8_2"].C + D["KODE09_T_3_8_3"].C : D["KODE09_T_3_8_3"].C) : 0;
        // Under 普通徴収 the first amount 2_3_1 is folded into the base that is split into quarters
        // below.
        var s第３期納付方法 = D["KOF020_T_2_1_1"].S == "普通徴収" ? D["KOF020_T_2_3_5"].C + D["KOF020_T_2_3_1"].C : D["KOF020_T_2_3_5"].C;
        // s金額 plus three times s端数 equals KODE09_T_3_8_2; both are added only in the 普通徴収 branches
        // below.
        var s金額 = D["KODE09_T_3_8_2"].C - Utility.RoundDown(D["KODE09_T_3_8_2"].C / 4M, 2) * 3M;
        var s端数 = Utility.RoundDown(D["KODE09_T_3_8_2"].C / 4M, 2);

        // Each branch puts one rounded-down quarter of the base in 2_3_7 and the rest after three
        // quarters in 2_3_6. The middle branch is chosen by KOF020_T_2_2_3, which this method
        // reads but never sets, and it also adds s金額 and s端数.
        if (s未成年 == 2)
        {
          D["KOF020_T_2_3_6"].C = s第３期納付方法 - Utility.RoundDown(s第３期納付方法 / 4M, 3) * 3M;
          D["KOF020_T_2_3_7"].C = Utility.RoundDown(s第３期納付方法 / 4M, 3);
        }
        else if (D["KOF020_T_2_2_3"].S == "普通徴収")
        {
          D["KOF020_T_2_3_6"].C = s第３期納付方法 - Utility.RoundDown(s第３期納付方法 / 4M, 3) * 3M + s金額;
          D["KOF020_T_2_3_7"].C = Utility.RoundDown(s第３期納付方法 / 4M, 3) + s端数;

        }
        else
        {
          D["KOF020_T_2_3_6"].C = s第３期納付方法 - Utility.RoundDown(s第３期納付方法 / 4M, 3) * 3M;
          D["KOF020_T_2_3_7"].C = Utility.RoundDown(s第３期納付方法 / 4M, 3);

        }

        // 2_3_8 is the same quarter, plus s端数 when s未成年 is not 2 and KOF020_T_2_2_4 reads 普通徴収;
        // 2_3_9 repeats it.
        D["KOF020_T_2_3_8"].C = (s未成年 == 2 ? Utility.RoundDown(s第３期納付方法 / 4M, 3) :
          (D["KOF020_T_2_2_4"].S == "普通徴収" ? Utility.RoundDown(s第３期納付方法 / 4M, 3) + s端数 : Utility.RoundDown(s第３期納付方法 / 4M, 3)));

        D["KOF020_T_2_3_9"].C = D["KOF020_T_2_3_8"].C;

        D["KOF020_T_3_1_1"].C = D["KOF010_T_2_3_14"].C;
        // s共済掛金 is 3_1_1 times the rate in 3_1_2 over 100. Up to 10000 it all goes to 3_1_3; above
        // that, 3_1_4 takes a rounded-down half and 3_1_3 the rest. Example: 400000 at rate 5
        // gives 20000, split into 10000 and 10000.
        var s共済掛金 = Utility.RoundDown(D["KOF020_T_3_1_1"].C * D["KOF020_T_3_1_2"].C / 100M, 2);
        D["KOF020_T_3_1_4"].C = s共済掛金 <= 10000 ? 0 : Utility.RoundDown(s共済掛金 / 2M, 3);
        D["KOF020_T_3_1_3"].C = s共済掛金 - D["KOF020_T_3_1_4"].C;


        // 4_2_1 is zero whenever 4_2_2 holds an amount. Otherwise s身障 picks KOA013 cells when zero
        // and KOA025 cells when not, and whether KOA025_T_6_3_2 is zero picks between the two
        // cells.
        D["KOF020_T_4_2_1"].C = (D["KOF020_T_4_2_2"].C == 0 ? (D["KOA025_T_6_3_2"].C == 0 ? (s身障 == 0 ? D["KOA013_T_1_1_13"].C : D["KOA025_T_6_1_16"].C) : (s身障 == 0 ? D["KOA013_T_3_1_1"].C : D["KOA025_T_6_3_1"].C)) : 0);
        D["KOF020_T_4_2_3"].C = s身障 == 0 ? D["KOA013_T_3_1_2"].C : D["KOA025_T_6_3_2"].C;
        D["KOF020_T_4_2_5"].C = D["KOF020_T_1_1_2"].C;
        D["KOF020_T_4_2_9"].C = D["KOF020_T_1_1_3"].C;

        // Row 4_3 takes the third-period amounts in columns 4, 6, 8 and 11; row 4_4 takes the
        // first amount in column 4 only under 特別徴収.
        D["KOF020_T_4_3_4"].C = D["KOF020_T_2_3_6"].C;
        D["KOF020_T_4_3_6"].C = D["KOF020_T_2_3_7"].C;
        D["KOF020_T_4_3_8"].C = D["KOF020_T_2_3_8"].C;
        D["KOF020_T_4_3_11"].C = D["KOF020_T_2_3_9"].C;

        D["KOF020_T_4_4_4"].C = (D["KOF020_T_2_1_1"].S == "特別徴収" ? D["KOF020_T_2_3_1"].C : 0);

        // i from 0 to 10 writes columns 5 through 15 of row 4_4, each with the equal share 2_3_2.
        for (int i = 0; i < 11; i++)
        {
          D["KOF020_T_4_4_" + Convert.ToString(i + 5)].C = D["KOF020_T_2_3_2"].C;
        }
        
        
        D["KOF020_T_4_5_6"].C = D["KOF020_T_3_1_3"].C;
        D["KOF020_T_4_5_9"].C = D["KOF020_T_3_1_4"].C;


        //行合計
        D["KOF020_T_4_2_16"].C = D["KOF020_T_4_2_1"].C + D["KOF020_T_4_2_2"].C + D["KOF020_T_4_2_3"].C + D["KOF020_T_4_2_5"].C + D["KOF020_T_4_2_9"].C;
        // Row totals go in column 16; rows 4_6 and 4_7 and the cell 4_2_2 are summed as already
        // held, since this method does not write them.
        D["KOF020_T_4_3_16"].C = D["KOF020_T_4_3_4"].C + D["KOF020_T_4_3_6"].C + D["KOF020_T_4_3_8"].C + D["KOF020_T_4_3_11"].C;
        D["KOF020_T_4_4_16"].C = D["KOF020_T_4_4_4"].C + D["KOF020_T_4_4_5"].C + D["KOF020_T_4_4_6"].C + D["KOF020_T_4_4_7"].C +
                                 D["KOF020_T_4_4_8"].C + D["KOF020_T_4_4_9"].C + D["KOF020_T_4_4_10"].C + D["KOF020_T_4_4_11"].C +
                                 D["KOF020_T_4_4_12"].C + D["KOF020_T_4_4_13"].C + D["KOF020_T_4_4_14"].C + D["KOF020_T_4_4_15"].C;
        D["KOF020_T_4_5_16"].C = D["KOF020_T_4_5_6"].C + D["KOF020_T_4_5_9"].C;
        D["KOF020_T_4_6_16"].C = D["KOF020_T_4_6_1"].C + D["KOF020_T_4_6_2"].C + D["KOF020_T_4_6_3"].C + D["KOF020_T_4_6_4"].C +
                                 D["KOF020_T_4_6_5"].C + D["KOF020_T_4_6_6"].C + D["KOF020_T_4_6_7"].C + D["KOF020_T_4_6_8"].C + D["KOF020_T_4_6_9"].C +
                                 D["KOF020_T_4_6_10"].C + D["KOF020_T_4_6_11"].C + D["KOF020_T_4_6_12"].C + D["KOF020_T_4_6_13"].C + D["KOF020_T_4_6_14"].C +
                                 D["KOF020_T_4_6_15"].C;
        D["KOF020_T_4_7_16"].C = D["KOF020_T_4_7_1"].C + D["KOF020_T_4_7_2"].C + D["KOF020_T_4_7_3"].C + D["KOF020_T_4_7_4"].C +
                                 D["KOF020_T_4_7_5"].C + D["KOF020_T_4_7_6"].C + D["KOF020_T_4_7_7"].C + D["KOF020_T_4_7_8"].C + D["KOF020_T_4_7_9"].C +
                                 D["KOF020_T_4_7_10"].C + D["KOF020_T_4_7_11"].C + D["KOF020_T_4_7_12"].C + D["KOF020_T_4_7_13"].C + D["KOF020_T_4_7_14"].C +
                                 D["KOF020_T_4_7_15"].C;

        //列合計
        D["KOF020_T_4_1_1"].C = D["KOF020_T_4_2_1"].C + D["KOF020_T_4_6_1"].C + D["KOF020_T_4_7_1"].C;
        // Each column total adds only the rows this method fills in that column, plus rows 4_6 and
        // 4_7. A cell newly written above must also be added to its column line.
        D["KOF020_T_4_1_2"].C = D["KOF020_T_4_2_2"].C + D["KOF020_T_4_6_2"].C + D["KOF020_T_4_7_2"].C;
        D["KOF020_T_4_1_3"].C = D["KOF020_T_4_2_3"].C + D["KOF020_T_4_6_3"].C + D["KOF020_T_4_7_3"].C;
        D["KOF020_T_4_1_4"].C = D["KOF020_T_4_3_4"].C + D["KOF020_T_4_4_4"].C + D["KOF020_T_4_6_4"].C + D["KOF020_T_4_7_4"].C;
        D["KOF020_T_4_1_5"].C = D["KOF020_T_4_2_5"].C + D["KOF020_T_4_4_5"].C + D["KOF020_T_4_6_5"].C + D["KOF020_T_4_7_5"].C;
        D["KOF020_T_4_1_6"].C = D["KOF020_T_4_3_6"].C + D["KOF020_T_4_4_6"].C + D["KOF020_T_4_5_6"].C + D["KOF020_T_4_6_6"].C + D["KOF020_T_4_7_6"].C;
        D["KOF020_T_4_1_7"].C = D["KOF020_T_4_4_7"].C + D["KOF020_T_4_6_7"].C + D["KOF020_T_4_7_7"].C;
        D["KOF020_T_4_1_8"].C = D["KOF020_T_4_3_8"].C + D["KOF020_T_4_4_8"].C + D["KOF020_T_4_6_8"].C + D["KOF020_T_4_7_8"].C;
        D["KOF020_T_4_1_9"].C = D["KOF020_T_4_2_9"].C + D["KOF020_T_4_4_9"].C + D["KOF020_T_4_5_9"].C + D["KOF020_T_4_6_9"].C + D["KOF020_T_4_7_9"].C;
        D["KOF020_T_4_1_10"].C = D["KOF020_T_4_4_10"].C + D["KOF020_T_4_6_10"].C + D["KOF020_T_4_7_10"].C;
        D["KOF020_T_4_1_11"].C = D["KOF020_T_4_3_11"].C + D["KOF020_T_4_4_11"].C + D["KOF020_T_4_6_11"].C + D["KOF020_T_4_7_11"].C;
        D["KOF020_T_4_1_12"].C = D["KOF020_T_4_4_12"].C + D["KOF020_T_4_6_12"].C + D["KOF020_T_4_7_12"].C;
        D["KOF020_T_4_1_13"].C = D["KOF020_T_4_4_13"].C + D["KOF020_T_4_6_13"].C + D["KOF020_T_4_7_13"].C;
        D["KOF020_T_4_1_14"].C = D["KOF020_T_4_4_14"].C + D["KOF020_T_4_6_14"].C + D["KOF020_T_4_7_14"].C;
        D["KOF020_T_4_1_15"].C = D["KOF020_T_4_4_15"].C + D["KOF020_T_4_6_15"].C + D["KOF020_T_4_7_15"].C;
        // The grand total sums the fifteen column totals, so it must run after every line above.
        D["KOF020_T_4_1_16"].C = D["KOF020_T_4_1_1"].C + D["KOF020_T_4_1_2"].C + D["KOF020_T_4_1_3"].C + D["KOF020_T_4_1_4"].C +
                                 D["KOF020_T_4_1_5"].C + D["KOF020_T_4_1_6"].C + D["KOF020_T_4_1_7"].C + D["KOF020_T_4_1_8"].C + D["KOF020_T_4_1_9"].C +
                                 D["KOF020_T_4_1_10"].C + D["KOF020_T_4_1_11"].C + D["KOF020_T_4_1_12"].C + D["KOF020_T_4_1_13"].C + D["KOF020_T_4_1_14"].C +
                                 D["KOF020_T_4_1_15"].C;
      }
      catch (Exception ex_)
      {
        // The original exception is kept as the inner exception.
        throw new LambdaException("KOF020 Calc Error", ex_);
      }
    }

    #endregion
  }
}
