/*
 * Recomputes six parallel detail tables (KOE0701 to KOE0706) and posts their totals to form
 * fields. Each table is walked in VIEWIDX order: every row gets C1 set from C2, every row's C7
 * goes into a full total, and only the first three non-blank rows go into a second total. After
 * all six loops, each table n gets four fields. T_n_1_1 is the full total and T_n_1_2 is the
 * first-three total. T_n_2_2 is their difference, and T_n_2_1 is a label shown only when that
 * difference is positive. Any failure is rethrown as a LambdaException.
 */
using System;
using System.Data;
using Hand.Fendevio;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shotoku23
{
	/// <summary>
	/// 計算クラス
	/// </summary>
	public class CalculateKOE070 : ICalculate
	{
		/// <summary>
		/// フォームの名称を返す
		/// </summary>
		public string FormName
		{
			get
			{
				return "KOE070";
			}
		}
		/// <summary>
		/// 入力チェック後の再計算処理
		/// </summary>
		/// <param name="eventArgs_"></param>
		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			try
			{
				// For table n, T_n_1_1 sums C7 over all rows and T_n_1_2 sums C7 over at most the
				// first three non-blank rows.
				decimal T_1_1_1=0;
				decimal T_1_1_2=0;
				decimal T_2_1_1=0;
				decimal T_2_1_2=0;
				decimal T_3_1_1=0;
				decimal T_3_1_2=0;
				decimal T_4_1_1=0;
				decimal T_4_1_2=0;
				decimal T_5_1_1=0;
				decimal T_5_1_2=0;
				decimal T_6_1_1=0;
				decimal T_6_1_2=0;
				// Counts non-blank rows already added to the first-three total of the current
				// table; it is reset to zero before each later table.
				int mainSheetRows=0;

				DataRow[] Rows;
				// An empty filter selects every row, and the VIEWIDX sort decides which rows count
				// as the first three.
				Rows=D.T.Tables["KOE0701"].Select("","VIEWIDX");
				foreach(DataRow Row in Rows)
				{
					Row.BeginEdit();
					try
					{
						// C1 is 4 when C2 is nonzero and 0 otherwise, the same 0/4 pattern used
						// for flag fields in this program.
						Row["C1"]=((int)Row["C2"]==0)?0:4;
						T_1_1_1+=(decimal)Row["C7"];
						// A row is blank only when C2, C3 and C4 are zero, C5 and C6 are empty and
						// C7 is zero. Blank rows do not use up one of the three slots, so a blank
						// row between filled rows is skipped.
						if(mainSheetRows<3)
						{
							// 2019.11 適格請求対応
							if((int)Row["C2"]!=0 || (int)Row["C3"]!=0 || (int)Row["C4"]!=0 || (string)Row["C5"]!="" || (string)Row["C6"]!="" || (decimal)Row["C7"]!=0)
							{
								T_1_1_2+=(decimal)Row["C7"];
								mainSheetRows++;
							}
						}
					}
					catch(Exception err)
					{
						throw err;
					}
					Row.EndEdit();
				}
				mainSheetRows=0;
				Rows=D.T.Tables["KOE0702"].Select("","VIEWIDX");
				foreach(DataRow Row in Rows)
				{
					Row.BeginEdit();
					try
					{
						Row["C1"]=((int)Row["C2"]==0)?0:4;
						T_2_1_1+=(decimal)Row["C7"];
						if(mainSheetRows<3)
						{
							// 2019.11 適格請求対応
							if((int)Row["C2"]!=0 || (int)Row["C3"]!=0 || (int)Row["C4"]!=0 || (string)Row["C5"]!="" || (string)Row["C6"]!="" || (decimal)Row["C7"]!=0)
							{
								T_2_1_2+=(decimal)Row["C7"];
								mainSheetRows++;
							}
						}
					}
					catch(Exception err)
					{
						throw err;
					}
					Row.EndEdit();
				}
				mainSheetRows=0;
				Rows=D.T.Tables["KOE0703"].Select("","VIEWIDX");
				foreach(DataRow Row in Rows)
				{
					Row.BeginEdit();
					try
					{
						Row["C1"]=((int)Row["C2"]==0)?0:4;
						T_3_1_1+=(decimal)Row["C7"];
						if(mainSheetRows<3)
						{
							// 2019.11 適格請求対応
							if((int)Row["C2"]!=0 || (int)Row["C3"]!=0 || (int)Row["C4"]!=0 || (string)Row["C5"]!="" || (string)Row["C6"]!="" || (decimal)Row["C7"]!=0)
							{
								T_3_1_2+=(decimal)Row["C7"];
								mainSheetRows++;
							}
						}
					}
					catch(Exception err)
					{
						throw err;
					}
					Row.EndEdit();
				}
				mainSheetRows=0;
				Rows=D.T.Tables["KOE0704"].Select("","VIEWIDX");
				foreach(DataRow Row in Rows)
				{
					Row.BeginEdit();
					try
					{
						Row["C1"]=((int)Row["C2"]==0)?0:4;
						T_4_1_1+=(decimal)Row["C7"];
						if(mainSheetRows<3)
						{
							// 2019.11 適格請求対応
							if((int)Row["C2"]!=0 || (int)Row["C3"]!=0 || (int)Row["C4"]!=0 || (string)Row["C5"]!="" || (string)Row["C6"]!="" || (decimal)Row["C7"]!=0)
							{
								T_4_1_2+=(decimal)Row["C7"];
								mainSheetRows++;
							}
						}
					}
					catch(Exception err)
					{
						throw err;
					}
					Row.EndEdit();
				}
				mainSheetRows=0;
				Rows=D.T.Tables["KOE0705"].Select("","VIEWIDX");
				foreach(DataRow Row in Rows)
				{
					Row.BeginEdit();
					try
					{
						Row["C1"]=((int)Row["C2"]==0)?0:4;
						T_5_1_1+=(decimal)Row["C7"];
						if(mainSheetRows<3)
						{
							// 2019.11 適格請求対応
							if((int)Row["C2"]!=0 || (int)Row["C3"]!=0 || (int)Row["C4"]!=0 || (string)Row["C5"]!="" || (string)Row["C6"]!="" || (decimal)Row["C7"]!=0)
							{
								T_5_1_2+=(decimal)Row["C7"];
								mainSheetRows++;
							}
						}
					}
					catch(Exception err)
					{
						throw err;
					}
					Row.EndEdit();
				}
				mainSheetRows=0;
				Rows=D.T.Tables["KOE0706"].Select("","VIEWIDX");
				foreach(DataRow Row in Rows)
				{
					Row.BeginEdit();
					try
					{
						Row["C1"]=((int)Row["C2"]==0)?0:4;
						T_6_1_1+=(decimal)Row["C7"];
						if(mainSheetRows<3)
						{
							// 2019.11 適格請求対応
							if((int)Row["C2"]!=0 || (int)Row["C3"]!=0 || (int)Row["C4"]!=0 || (string)Row["C5"]!="" || (string)Row["C6"]!="" || (decimal)Row["C7"]!=0)
							{
								T_6_1_2+=(decimal)Row["C7"];
								mainSheetRows++;
							}
						}
					}
					catch(Exception err)
					{
						throw err;
					}
					Row.EndEdit();
				}
				//次葉計
				D["KOE070_T_1_1_1"].C=T_1_1_1;
				D["KOE070_T_1_1_2"].C=T_1_1_2;
				// This is the amount beyond the first three rows. For example, C7 values of 100, a
				// blank row, 200, 300 and 400 give a full total of 1000 and a first-three total of
				// 600, so this field becomes 400.
				D["KOE070_T_1_2_2"].C=D["KOE070_T_1_1_1"].C-D["KOE070_T_1_1_2"].C;
				// The label is set only for a positive remainder; zero or a negative remainder
				// leaves it empty.
				D["KOE070_T_1_2_1"].S=((D["KOE070_T_1_2_2"].C>0)?"次葉合計":"");
				D["KOE070_T_2_1_1"].C=T_2_1_1;
				D["KOE070_T_2_1_2"].C=T_2_1_2;
				D["KOE070_T_2_2_2"].C=D["KOE070_T_2_1_1"].C-D["KOE070_T_2_1_2"].C;
				D["KOE070_T_2_2_1"].S=((D["KOE070_T_2_2_2"].C>0)?"次葉合計":"");
				D["KOE070_T_3_1_1"].C=T_3_1_1;
				D["KOE070_T_3_1_2"].C=T_3_1_2;
				D["KOE070_T_3_2_2"].C=D["KOE070_T_3_1_1"].C-D["KOE070_T_3_1_2"].C;
				D["KOE070_T_3_2_1"].S=((D["KOE070_T_3_2_2"].C>0)?"次葉合計":"");
				D["KOE070_T_4_1_1"].C=T_4_1_1;
				D["KOE070_T_4_1_2"].C=T_4_1_2;
				D["KOE070_T_4_2_2"].C=D["KOE070_T_4_1_1"].C-D["KOE070_T_4_1_2"].C;
				D["KOE070_T_4_2_1"].S=((D["KOE070_T_4_2_2"].C>0)?"次葉合計":"");
				D["KOE070_T_5_1_1"].C=T_5_1_1;
				D["KOE070_T_5_1_2"].C=T_5_1_2;
				D["KOE070_T_5_2_2"].C=D["KOE070_T_5_1_1"].C-D["KOE070_T_5_1_2"].C;
				D["KOE070_T_5_2_1"].S=((D["KOE070_T_5_2_2"].C>0)?"次葉合計":"");
				D["KOE070_T_6_1_1"].C=T_6_1_1;
				D["KOE070_T_6_1_2"].C=T_6_1_2;
				D["KOE070_T_6_2_2"].C=D["KOE070_T_6_1_1"].C-D["KOE070_T_6_1_2"].C;
				D["KOE070_T_6_2_1"].S=((D["KOE070_T_6_2_2"].C>0)?"次葉合計":"");
			}
			catch(Exception err)
			{
				// Any error is wrapped here, including a missing table, a DBNull or wrong-typed
				// column hitting a cast, or a missing D key.
				throw new LambdaException("KOE070 Calc Error",err);
			}
		}
	}
}
