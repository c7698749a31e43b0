/*
 * Builds the print job for the futures trading income calculation sheet by choosing one drawer
 * from the form id: KOB550 or KOA050. Any other id queues no drawer. DrawKOB550 loads every row of
 * a detail table, sorted by VIEWIDX, into DataRows, and derives the page count from three rows per
 * page. Its Zero callback reads those rows by record number. DrawKOA050 registers a judgeJyoken
 * callback that can replace the text of the address field. It also registers a Zero callback whose
 * tests chain through other field values.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Shotoku23
{
	/// <summary>
	/// 先物取引に係る雑所得等の金額の計算書クラスです。
	/// </summary>
	class PrintSakimonoTorihiki : PrintClass
	{
		public PrintSakimonoTorihiki(string id_, DataManager dm_)
			: base(id_, dm_)
		{
			switch (id_)
			{
				case "KOB550":
					drawClasses.Add(new DrawKOB550(id_, "ShotokuPrn23.dll", dm_));
					break;
				case "KOA050":
					drawClasses.Add(new DrawKOA050(id_, "ShotokuPrn23.dll", dm_));
					break;
			}
		}

		public class DrawKOB550 : DrawClass
		{

			/// <summary>
			/// Detail rows per page, used only for the page count.
			/// </summary>
			private int _row = 3;
			private int _RowsCount;

			public DrawKOB550(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				onJyokenZero += new JyokenZero(Zero);

				// The detail table name is the first six characters of the id plus "1", so
				// "KOB550" gives "KOB5501". An id shorter than six characters makes Substring
				// throw.
				string tableDetail = id_.Substring(0, 6) + "1";
				//明細を印刷するためのテーブルから全データを取得
				base.DataRows = new DataRow[1][];
				base.DataRows[0] = dm_.T.Tables[tableDetail].Select(string.Empty, "VIEWIDX");
				_RowsCount = PrintUtility.RecordCount(dm_.T.Tables[tableDetail], string.Empty);

				//ページ数決定
				if (_RowsCount > 0)
				{
					// This is ceiling division: 7 rows gives (7 + 2) / 3 = 3 pages. With no rows,
					// MaxPageNo keeps its base value.
					base.MaxPageNo = (_RowsCount + (_row - 1)) / _row;
				}
			}

			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
				if (fieldname_._データ種類.Equals(DataKind.Data))
				{
					switch (fieldname_.Column)
					{
						case "C19":
							// The test uses the row at recno_ of the sorted detail rows. The casts
							// need C11 and C18 to hold boxed decimals, so any other value throws
							// InvalidCastException.
							return ((decimal)base.DataRows[0][recno_]["C11"] + (decimal)base.DataRows[0][recno_]["C18"]) != 0 ? true : false;
					}
				}
				else
				{
					switch (fieldname_.ToString())
					{
						case "KOB550_T_2_2_12":
							return (dm_["KOB550_T_2_2_4"].C + dm_["KOB550_T_2_2_11"].C) != 0 ? true : false;
					}
				}
				return false;

			}

		}

		public class DrawKOA050 : DrawClass
		{
			public DrawKOA050(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				onJudgeJyoken += new judgeJyoken(JyokenPrint);
				onJyokenZero += new JyokenZero(Zero);
			}

			private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
			{
				switch (outrec_.FieldName.ToString())
				{
					case "X_NOZEISHAADR":
						// When the two strings differ, both are written as two text entries and
						// the second is justified. Equal strings leave outrec_ untouched.
						if (dm_["X_NOZEISHAADR"].S != dm_["KKIHON_T_1_5_1"].S)
						{
							outrec_.Text = new string[2];
							outrec_.Text[0] = dm_["X_NOZEISHAADR"].S;
							outrec_.Text[1] = dm_["KKIHON_T_1_5_1"].S;
							outrec_.IsJustify[1] = true;
						}
						break;
				}
			}

			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
				switch (fieldname_.ToString())
				{
					// The break falls through to the final false. So KOA050_T_2_2_1 is true only
					// when both KOA050_T_1_1_1 and KOA050_T_2_1_1 are nonzero.
					case "KOA050_T_2_2_1":
						if (dm_["KOA050_T_1_1_1"].C != 0)
						{
							return dm_["KOA050_T_2_1_1"].C != 0 ? true : false;
						}
						break;
					case "KOA050_T_2_4_1":
						return dm_["KOA050_T_1_1_1"].C != 0 ? true : false;
					case "KOA050_T_2_2_2":
						if (dm_["KOA050_T_2_4_1"].C != 0)
						{
							return dm_["KOA050_T_2_1_2"].C != 0 ? true : false;
						}
						break;
					case "KOA050_T_2_3_2":
						return dm_["KOA050_T_2_1_2"].C != 0 ? true : false;
					case "KOA050_T_2_4_2":
						return dm_["KOA050_T_2_4_1"].C != 0 ? true : false;
					case "KOA050_T_2_2_3":
						if (dm_["KOA050_T_2_4_2"].C != 0)
						{
							return dm_["KOA050_T_2_1_3"].C != 0 ? true : false;
						}
						break;
					case "KOA050_T_2_3_3":
						return dm_["KOA050_T_2_1_3"].C != 0 ? true : false;
					case "KOA050_T_2_4_3":
					case "KOA050_T_4_1_1":
						return dm_["KOA050_T_2_4_2"].C != 0 ? true : false;
					case "KOA050_T_3_3_1":
						return dm_["KOA050_T_3_1_1"].C != 0 ? true : false;
					case "KOA050_T_3_3_2":
						return dm_["KOA050_T_3_1_2"].C != 0 ? true : false;
					case "KOA050_T_3_3_3":
						return dm_["KOA050_T_3_1_3"].C != 0 ? true : false;
					// Unlike the other cases, this test is >= 0. These fields are true when
					// KOA050_T_1_1_1 is zero too, and false only when it is negative.
					case "KOA050_T_4_1_3":
					case "KOA050_T_4_1_4":
						return dm_["KOA050_T_1_1_1"].C >= 0 ? true : false;
				}
				return false;
			}
		}
	}
}
