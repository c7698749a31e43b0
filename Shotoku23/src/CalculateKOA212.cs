/*
 * Recomputes the derived cells of the KOA212 sheet from values already held in D: fixed-range sums
 * for each total row, an amount at 0.055 per unit with an optional cap in row 2_1_4, and rows that
 * add two earlier rows cell by cell. Statements run top to bottom and several read totals written
 * just above them, so moving a total below its reader would leave that reader with the previous
 * value. Any exception inside Calculate is rethrown as LambdaException with the original as the
 * inner exception.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
	/// <summary>
	/// 送信制御票
	/// </summary>
	public class CalculateKOA212 : ICalculate
	{
		/// <summary>
		/// 画面ＩＤを取得する。
		/// </summary>
		public string FormName
		{
			// Every key that Calculate reads or writes begins with this same "KOA212" prefix.
			get { return "KOA212"; }
		}

		/// <summary>
		/// 保存時再計算部。
		/// </summary>
		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			// A failure on any cell stops the remaining statements, while cells assigned before it
			// keep their new values.
			try
			{
				// 住民税計
				D["KOA212_T_1_1_15"].C =
					D["KOA212_T_1_1_1"].C +
					D["KOA212_T_1_1_2"].C +
					D["KOA212_T_1_1_3"].C +
					D["KOA212_T_1_1_4"].C +
					D["KOA212_T_1_1_5"].C +
					D["KOA212_T_1_1_6"].C +
					D["KOA212_T_1_1_7"].C +
					D["KOA212_T_1_1_8"].C +
					D["KOA212_T_1_1_9"].C +
					D["KOA212_T_1_1_10"].C +
					D["KOA212_T_1_1_11"].C +
					D["KOA212_T_1_1_12"].C +
					D["KOA212_T_1_1_13"].C +
					D["KOA212_T_1_1_14"].C;
				// 事業税計
				D["KOA212_T_1_2_15"].C =
					D["KOA212_T_1_2_1"].C +
					D["KOA212_T_1_2_2"].C +
					D["KOA212_T_1_2_3"].C +
					D["KOA212_T_1_2_4"].C +
					D["KOA212_T_1_2_5"].C +
					D["KOA212_T_1_2_6"].C +
					D["KOA212_T_1_2_7"].C +
					D["KOA212_T_1_2_8"].C +
					D["KOA212_T_1_2_9"].C +
					D["KOA212_T_1_2_10"].C +
					D["KOA212_T_1_2_11"].C +
					D["KOA212_T_1_2_12"].C;

				// 事務所数の均等割の額
				D["KOA212_T_2_1_3"].C = Utility.RoundDown(D["KOA212_T_2_1_2"].C * (decimal)0.055 , 0 );
				// Row 2_1_4 is a copy of 2_1_3 unless a limit was entered by hand; the minimum
				// taken below then caps the amount at that limit.
				if (Utility.DataFieldInputCheck(D, "KOA212_T_2_1_4"))
				{
					D["KOA212_T_2_1_4"].C = D["KOA212_T_2_1_3"].C;
				}
				// Example: 2_1_2 = 250 gives 13.75, which goes to Utility.RoundDown with 0 places
				// for 2_1_3; a hand-entered 2_1_4 of 10 makes 2_1_5 equal 2_1_1 + 10, and an
				// overwritten 2_1_4 makes the minimum 2_1_3 itself.
				D["KOA212_T_2_1_5"].C = D["KOA212_T_2_1_1"].C + System.Math.Min(D["KOA212_T_2_1_3"].C , D["KOA212_T_2_1_4"].C);
				// 道府県民税計
				D["KOA212_T_3_3_7"].C =
					D["KOA212_T_3_3_1"].C +
					D["KOA212_T_3_3_2"].C +
					D["KOA212_T_3_3_3"].C +
					D["KOA212_T_3_3_4"].C +
					D["KOA212_T_3_3_5"].C +
					D["KOA212_T_3_3_6"].C;
				// 道府県へ納付した額
				D["KOA212_T_3_4_7"].C =
					D["KOA212_T_3_4_1"].C +
					D["KOA212_T_3_4_2"].C +
					D["KOA212_T_3_4_3"].C +
					D["KOA212_T_3_4_4"].C +
					D["KOA212_T_3_4_5"].C +
					D["KOA212_T_3_4_6"].C;
				// 道府県から交付を受けた額
				D["KOA212_T_3_5_7"].C =
					D["KOA212_T_3_5_1"].C +
					D["KOA212_T_3_5_2"].C +
					D["KOA212_T_3_5_3"].C +
					D["KOA212_T_3_5_4"].C +
					D["KOA212_T_3_5_5"].C +
					D["KOA212_T_3_5_6"].C;
				// 納付した額と交付を受けた額の計
				D["KOA212_T_3_6_1"].C = D["KOA212_T_3_4_1"].C + D["KOA212_T_3_5_1"].C;
				D["KOA212_T_3_6_2"].C = D["KOA212_T_3_4_2"].C + D["KOA212_T_3_5_2"].C;
				D["KOA212_T_3_6_3"].C = D["KOA212_T_3_4_3"].C + D["KOA212_T_3_5_3"].C;
				D["KOA212_T_3_6_4"].C = D["KOA212_T_3_4_4"].C + D["KOA212_T_3_5_4"].C;
				D["KOA212_T_3_6_5"].C = D["KOA212_T_3_4_5"].C + D["KOA212_T_3_5_5"].C;
				D["KOA212_T_3_6_6"].C = D["KOA212_T_3_4_6"].C + D["KOA212_T_3_5_6"].C;
				// 3_4_7 and 3_5_7 are the sums computed above, so this cell matches the sum of
				// 3_6_1 to 3_6_6 only while those totals run first.
				D["KOA212_T_3_6_7"].C = D["KOA212_T_3_4_7"].C + D["KOA212_T_3_5_7"].C;
				// 道府県民税納入額計
				D["KOA212_T_3_7_7"].C =
					D["KOA212_T_3_7_1"].C +
					D["KOA212_T_3_7_2"].C +
					D["KOA212_T_3_7_3"].C +
					D["KOA212_T_3_7_4"].C +
					D["KOA212_T_3_7_5"].C +
					D["KOA212_T_3_7_6"].C;

				// 事業税 所得割控除 差引所得税額計
				D["KOA212_T_4_4_6"].C =
					D["KOA212_T_4_4_1"].C +
					D["KOA212_T_4_4_2"].C +
					D["KOA212_T_4_4_3"].C +
					D["KOA212_T_4_4_4"].C +
					D["KOA212_T_4_4_5"].C;
				// 事業税 所得割控除 控除税額計
				D["KOA212_T_4_5_6"].C =
					D["KOA212_T_4_5_1"].C +
					D["KOA212_T_4_5_2"].C +
					D["KOA212_T_4_5_3"].C +
					D["KOA212_T_4_5_4"].C +
					D["KOA212_T_4_5_5"].C;
				// 事業税 特別法人税控除 同上計
				D["KOA212_T_4_6_6"].C =
					D["KOA212_T_4_6_1"].C +
					D["KOA212_T_4_6_2"].C +
					D["KOA212_T_4_6_3"].C +
					D["KOA212_T_4_6_4"].C +
					D["KOA212_T_4_6_5"].C;
				D["KOA212_T_4_7_1"].C = D["KOA212_T_4_5_1"].C + D["KOA212_T_4_6_1"].C;
				D["KOA212_T_4_7_2"].C = D["KOA212_T_4_5_2"].C + D["KOA212_T_4_6_2"].C;
				D["KOA212_T_4_7_3"].C = D["KOA212_T_4_5_3"].C + D["KOA212_T_4_6_3"].C;
				D["KOA212_T_4_7_4"].C = D["KOA212_T_4_5_4"].C + D["KOA212_T_4_6_4"].C;
				D["KOA212_T_4_7_5"].C = D["KOA212_T_4_5_5"].C + D["KOA212_T_4_6_5"].C;
				// This reads the totals 4_5_6 and 4_6_6 written above; row 4_4 is not added into
				// row 4_7.
				D["KOA212_T_4_7_6"].C = D["KOA212_T_4_5_6"].C + D["KOA212_T_4_6_6"].C;
				// 事業税納入額計
				D["KOA212_T_4_8_6"].C =
					D["KOA212_T_4_8_1"].C +
					D["KOA212_T_4_8_2"].C +
					D["KOA212_T_4_8_3"].C +
					D["KOA212_T_4_8_4"].C +
					D["KOA212_T_4_8_5"].C;
			}
			catch (Exception e)
			{
				throw new LambdaException("KOA212 Calc Error", e);
			}
		}

	}
}
