/*
 * Fills in derived fields of the KKIHON form held in a DataManager. Dependents born on or before
 * 昭和17年1月1日 get Source-attributed 老親等 rows, and rows with incomplete birth dates have their
 * KKIHON_T_2_7_ and KKIHON_T_2_9_ fields cleared. It then copies the declaration type, municipal
 * codes and one address block, labels taxpayer, spouse and dependents by birth date, and turns
 * each dependent label into a deduction amount summed into KKIHON_T_2_10_13. The steps in
 * Calculate depend on order, because later steps read fields that earlier steps write, such as the
 * _4 municipal codes and the KKIHON_T_2_8_ labels.
 */
using System;
using Hand.Fendevio.Lambda;
namespace Hand.Fendevio.Shotoku23
{
	public class CalculateKKIHON : ICalculate
	{
		public string FormName
		{
			get
			{
				return "KKIHON";
			}
		}

		public void Calculate(DataManager D, EventArgs eventArgs_)
		{
			FieldAttribute fieldAttribute = FieldAttribute.Source; //変数宣言
			try
			{
				DateTime rojinBaseDay = Utility.WarekiToDateTime("昭和", "17", "1", "1");
				// Dependent rows run from 3 to 2 + KKIHON_FUYOSINZOKU_COUNT; row 1 is filled below
				// as the taxpayer and row 2 as the spouse.
				for (int i = 3; i < 3 + Table_KKIHON.KKIHON_FUYOSINZOKU_COUNT; i++) //扶養親族欄
				{
					string era = D["KKIHON_T_2_3_" + Convert.ToString(i)].S; //変数宣言
					string yy = D["KKIHON_T_2_4_" + Convert.ToString(i)].S; //変数宣言
					string mm = D["KKIHON_T_2_5_" + Convert.ToString(i)].S; //変数宣言
					string dd = D["KKIHON_T_2_6_" + Convert.ToString(i)].S; //変数宣言
					fieldAttribute = FieldAttribute.Edit;
					// A blank part or a "0" leaves the row Edit; only a parsable date on or before
					// rojinBaseDay makes it Source, e.g. 昭和16年5月3日 gives Source and 昭和17年1月2日
					// gives Edit.
					if (string.IsNullOrEmpty(era) || string.IsNullOrEmpty(yy) || string.IsNullOrEmpty(mm) || string.IsNullOrEmpty(dd) || yy == "0" || mm == "0" || dd == "0") //昭和17年1月1日以前判定　明確でない場合
					{
						fieldAttribute = FieldAttribute.Edit;
					}
					else //計算可能な場合
					{
						try
						{
							DateTime dt = Utility.WarekiToDateTime(era, yy, mm, dd); //変数宣言
							fieldAttribute = (dt <= rojinBaseDay) ? FieldAttribute.Source : FieldAttribute.Edit;
						}
						catch (Exception) //日付選択エラーの場合
						{
							fieldAttribute = FieldAttribute.Edit;
						}
					}
					D["KKIHON_T_2_8_" + Convert.ToString(i)].A = fieldAttribute;
					if (fieldAttribute == FieldAttribute.Source)
					{
						// An existing 老人 label is kept; any other text on a Source row becomes
						// 老親等.
						if (D["KKIHON_T_2_8_" + Convert.ToString(i)].S != @"老人")
						{
							D["KKIHON_T_2_8_" + Convert.ToString(i)].SS = @"老親等";
						}
					}
				}
				// The test is strict, so exactly 380000 keeps KKIHON_T_2_9_2 and 380001 clears it.
				if (D["KKIHON_T_2_10_2"].I > 380000) //所得金額が38万円を超える場合
				{
					D["KKIHON_T_2_9_2"].SS = string.Empty;
				}
				// SetKubun must run first, because SetHuyouKubun acts only on rows whose
				// KKIHON_T_2_7_ field is empty, which SetKubun produces for incomplete dates.
				SetKubun(D);
				SetHuyouKubun(D);
				// A value of 4 is stored as "3"; any other value, empty included, is copied
				// unchanged.
				if (D["X_KKIHON_T_1_22_1"].I == 4) //申告の種類が「４」の場合
				{
					D["KKIHON_T_1_22_1"].SS = @"3";
				}
				else
				{
					D["KKIHON_T_1_22_1"].SS = D["X_KKIHON_T_1_22_1"].S;
				}
				D["KKIHON_T_1_23_1"].SS = D["X_KKIHON_T_1_23_1"].S;
				// Split returns at least one element for a non-null string, so this keeps the text
				// before the first full-width colon, e.g. "abc：def" gives "abc" and text without a
				// colon is kept whole; the _4 codes must exist before the address block below
				// copies them.
				string[] cityParts = D["KKIHON_T_1_5_3"].S.Split(new char[]
				{
					'：' //「：」で分割
				}); //変数宣言
				D["KKIHON_T_1_5_4"].SS = (cityParts.Length > 0) ? cityParts[0] : "";
				cityParts = D["KKIHON_T_1_9_3"].S.Split(new char[]
				{
					'：' //「：」で分割
				});
				D["KKIHON_T_1_9_4"].SS = (cityParts.Length > 0) ? cityParts[0] : "";
				cityParts = D["KKIHON_T_1_12_3"].S.Split(new char[]
				{
					'：' //「：」で分割
				});
				D["KKIHON_T_1_12_4"].SS = (cityParts.Length > 0) ? cityParts[0] : "";
				// Any value other than exactly 住所地で申告 selects the second address group, fields _8,
				// _9 and _11.
				if (D["KKIHON_T_1_2_2"].S == @"住所地で申告")
				{
					D["X_NOZEISHAZIPzip1"].SS = D["KKIHON_T_1_4_1"].S;
					D["X_NOZEISHAZIPzip2"].SS = D["KKIHON_T_1_4_2"].S;
					D["X_NOZEISHAADR"].SS = D["KKIHON_T_1_5_1"].S;
					D["X_NOZEISHAADRCODE"].SS = D["KKIHON_T_1_5_4"].S;
					D["X_NOZEISHATELtel1"].SS = D["KKIHON_T_1_7_1"].S;
					D["X_NOZEISHATELtel2"].SS = D["KKIHON_T_1_7_2"].S;
					D["X_NOZEISHATELtel3"].SS = D["KKIHON_T_1_7_3"].S;
				}
				else
				{
					D["X_NOZEISHAZIPzip1"].SS = D["KKIHON_T_1_8_1"].S;
					D["X_NOZEISHAZIPzip2"].SS = D["KKIHON_T_1_8_2"].S;
					D["X_NOZEISHAADR"].SS = D["KKIHON_T_1_9_1"].S;
					D["X_NOZEISHAADRCODE"].SS = D["KKIHON_T_1_9_4"].S;
					D["X_NOZEISHATELtel1"].SS = D["KKIHON_T_1_11_1"].S;
					D["X_NOZEISHATELtel2"].SS = D["KKIHON_T_1_11_2"].S;
					D["X_NOZEISHATELtel3"].SS = D["KKIHON_T_1_11_3"].S;
				}
				D["X_ICHIGATSUIPPIADR"].SS = D["KKIHON_T_1_12_1"].S;
				D["X_ICHIGATSUIPPIADRCODE"].SS = D["KKIHON_T_1_12_4"].S;
				D["X_SHINKOKUKBNkubunCD"].I = LambdaMainProperty.ShinkokuKubunNo(D["KKIHON_T_1_21_1"].S);
				// Only the exact text 確定 gives "1"; anything else, empty included, gives "2".
				D["KKIHON_T_1_21_2"].SS = ((D["KKIHON_T_1_21_1"].S == @"確定") ? @"1" : @"2");
				D["KKIHON_T_2_1_1"].SS = D["X_NOZEISHANM"].S;
				D["KKIHON_T_2_3_1"].SS = D["X_BIRTHDAYera"].S;
				D["KKIHON_T_2_4_1"].SS = D["X_BIRTHDAYyy"].S;
				D["KKIHON_T_2_5_1"].SS = D["X_BIRTHDAYmm"].S;
				D["KKIHON_T_2_6_1"].SS = D["X_BIRTHDAYdd"].S;
				// Row 1 is read back from the X_BIRTHDAY copies just written, so the taxpayer's
				// class always follows those fields.
				string birthEra = D["KKIHON_T_2_3_1"].S; //変数宣言
				string birthYy = D["KKIHON_T_2_4_1"].S; //変数宣言
				string birthMm = D["KKIHON_T_2_5_1"].S; //変数宣言
				string birthDd = D["KKIHON_T_2_6_1"].S; //変数宣言
				//■納税者
				if (string.IsNullOrEmpty(birthEra) || string.IsNullOrEmpty(birthYy) || string.IsNullOrEmpty(birthMm) || string.IsNullOrEmpty(birthDd) || birthYy == @"0" || birthMm == @"0" || birthDd == @"0") //昭和22年4月2日以降判定　明確でない場合
				{
					D["KKIHON_T_2_7_1"].SS = @"0";
				}
				else //計算可能な場合
				{
					try
					{
						DateTime dt = Utility.WarekiToDateTime(birthEra, birthYy, birthMm, birthDd); //変数宣言
						// The bound is inclusive: 昭和22年4月2日 itself gives "1", the next day "2";
						// incomplete or unparsable dates give "0".
						if (dt <= Utility.WarekiToDateTime(@"昭和", @"22", @"4", @"2"))
						{
							D["KKIHON_T_2_7_1"].SS = @"1";
						}
						else
						{
							D["KKIHON_T_2_7_1"].SS = @"2";
						}
					}
					catch (Exception) //日付選択エラーの場合
					{
						D["KKIHON_T_2_7_1"].SS = @"0";
					}
				}
				//■配偶者
				birthEra = D["KKIHON_T_2_3_2"].S;
				birthYy = D["KKIHON_T_2_4_2"].S;
				birthMm = D["KKIHON_T_2_5_2"].S;
				birthDd = D["KKIHON_T_2_6_2"].S;
				if (string.IsNullOrEmpty(birthEra) || string.IsNullOrEmpty(birthYy) || string.IsNullOrEmpty(birthMm) || string.IsNullOrEmpty(birthDd) || birthYy == @"0" || birthMm == @"0" || birthDd == @"0") //昭和17年1月1日以前判定　明確でない場合
				{
					D["KKIHON_T_2_8_2"].SS = "";
				}
				else //計算可能な場合
				{
					try
					{
						DateTime dt = Utility.WarekiToDateTime(birthEra, birthYy, birthMm, birthDd); //変数宣言
						// Inclusive like the dependent check, so a spouse born exactly on
						// rojinBaseDay is 老人; incomplete or unparsable dates leave the label
						// empty.
						if (dt <= rojinBaseDay)
						{
							D["KKIHON_T_2_8_2"].SS = @"老人";
						}
						else
						{
							D["KKIHON_T_2_8_2"].SS = @"一般";
						}
					}
					catch (Exception) //日付選択エラーの場合
					{
						D["KKIHON_T_2_8_2"].SS = "";
					}
				}
				DateTime tokuteiFrom = Utility.WarekiToDateTime(@"昭和", @"64", @"1", @"2"); //変数宣言
				DateTime tokuteiTo = Utility.WarekiToDateTime(@"平成", @"5", @"1", @"1"); //変数宣言
				DateTime nenshoFrom = Utility.WarekiToDateTime(@"平成", @"8", @"1", @"2"); //変数宣言
				// nenshoFrom is inclusive and the tokutei range is inclusive at both ends; every
				// other parsable date becomes 一般, e.g. 平成6年 falls between tokuteiTo and nenshoFrom
				// and gives 一般.
				for (int j = 3; j < 3 + Table_KKIHON.KKIHON_FUYOSINZOKU_COUNT; j++)
				{
					string era = D["KKIHON_T_2_3_" + Convert.ToString(j)].S; //変数宣言
					string yy = D["KKIHON_T_2_4_" + Convert.ToString(j)].S; //変数宣言
					string mm = D["KKIHON_T_2_5_" + Convert.ToString(j)].S; //変数宣言
					string dd = D["KKIHON_T_2_6_" + Convert.ToString(j)].S; //変数宣言
					if (string.IsNullOrEmpty(era) || string.IsNullOrEmpty(yy) || string.IsNullOrEmpty(mm) || string.IsNullOrEmpty(dd) || yy == @"0" || mm == @"0" || dd == @"0") //年少（1996/1/2）以降、特定（1993/1/1 ～　1989/1/2）判定　明確でない場合
					{
						D["KKIHON_T_2_8_" + Convert.ToString(j)].SS = "";
					}
					else //計算可能な場合
					{
						try
						{
							DateTime dt = Utility.WarekiToDateTime(era, yy, mm, dd); //変数宣言
							if (dt >= nenshoFrom)
							{
								D["KKIHON_T_2_8_" + Convert.ToString(j)].S = @"年少";
							}
							else if (tokuteiTo >= dt && dt >= tokuteiFrom)
							{
								D["KKIHON_T_2_8_" + Convert.ToString(j)].S = @"特定";
							}
							else
							{
								D["KKIHON_T_2_8_" + Convert.ToString(j)].S = @"一般";
							}
						}
						catch (Exception) //日付選択エラーの場合
						{
							D["KKIHON_T_2_8_" + Convert.ToString(j)].SS = "";
						}
					}
				}
				//■所得金額
				for (int k = 0; k < Table_KKIHON.KKIHON_FUYOSINZOKU_COUNT; k++)
				{
					decimal fuyoKojogaku = 0m; //変数宣言
					string s;
					// Labels map to 一般 380000, 特定 630000, 老人 480000, 老親等 580000 and 年少 0; a null,
					// empty or unknown label leaves the amount 0.
					if ((s = D["KKIHON_T_2_8_" + Convert.ToString(3 + k)].S) != null)
					{
						if (!(s == @"一般"))
						{
							if (!(s == @"特定"))
							{
								if (!(s == @"老人"))
								{
									if (!(s == @"老親等"))
									{
										if (s == @"年少")
										{
											fuyoKojogaku = 0m;
										}
									}
									else
									{
										fuyoKojogaku = 580000m;
									}
								}
								else
								{
									fuyoKojogaku = 480000m;
								}
							}
							else
							{
								fuyoKojogaku = 630000m;
							}
						}
						else
						{
							fuyoKojogaku = 380000m;
						}
					}
					D["KKIHON_T_2_10_" + Convert.ToString(3 + k)].C = fuyoKojogaku;
				}
				// The total is reset before accumulating so that rerunning Calculate does not add
				// to a stale sum, e.g. rows 一般 and 特定 give 1010000.
				D["KKIHON_T_2_10_13"].C = 0m;
				for (int j = 3; j < 3 + Table_KKIHON.KKIHON_FUYOSINZOKU_COUNT; j++)
				{
					D["KKIHON_T_2_10_13"].C += D["KKIHON_T_2_10_" + Convert.ToString(j)].C;
				}

			}
			catch (Exception ex)
			{
				// Any failure in the steps above, including one from a DataManager lookup,
				// surfaces as a LambdaException with the original as inner exception.
				throw new LambdaException("KKIHON Calc Error", ex);
			}
		}

		public static void SetKubun(DataManager D)
		{
			// Starts at row 2 so the spouse is included; row 1, the taxpayer, is never cleared
			// here.
			for (int i = 2; i < 3 + Table_KKIHON.KKIHON_FUYOSINZOKU_COUNT; i++)
			{
				string era = D["KKIHON_T_2_3_" + Convert.ToString(i)].S; //変数宣言
				int yy = D["KKIHON_T_2_4_" + Convert.ToString(i)].I; //変数宣言
				int mm = D["KKIHON_T_2_5_" + Convert.ToString(i)].I; //変数宣言
				int dd = D["KKIHON_T_2_6_" + Convert.ToString(i)].I; //変数宣言
				// The product is zero when any of year, month or day is zero, so one missing part
				// clears both fields.
				if (string.IsNullOrEmpty(era) || (yy * mm * dd == 0)) //未入力の場合
				{
					D["KKIHON_T_2_7_" + Convert.ToString(i)].SS = "";
					D["KKIHON_T_2_9_" + Convert.ToString(i)].SS = "";
				}
			}
		}

		public static void SetHuyouKubun(DataManager D)
		{
			for (int i = 3; i < 3 + Table_KKIHON.KKIHON_FUYOSINZOKU_COUNT; i++)
			{
				// Only rows whose KKIHON_T_2_7_ field is empty, such as those cleared by SetKubun,
				// are relabelled from 老親等 to 老人.
				if (D["KKIHON_T_2_7_" + Convert.ToString(i)].S == string.Empty && D["KKIHON_T_2_8_" + Convert.ToString(i)].S == @"老親等")
				{
					D["KKIHON_T_2_8_" + Convert.ToString(i)].SS = @"老人";
				}
			}
		}
	}
}
