/*
 * Builds the print job for the casualty loss calculation sheet. It sets the document name and
 * always queues the KOS021 drawer, then the KOS022 drawer. Each drawer registers a Zero callback
 * on onJyokenZero. The KOS021 callback returns false for every field. The KOS022 callback maps a
 * field name to a test of whether a companion field's C value is nonzero.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Shotoku23
{
	/// <summary>
	/// 雑損失の金額の計算書クラスです。
	/// </summary>
	class PrintZatsusonshitsuKeisansho : PrintClass
	{
		public PrintZatsusonshitsuKeisansho(string id_, DataManager dm_)
			: base(id_, dm_)
		{
			DocumentName = "雑損失の金額の計算書";

			//作成する様式と様式ごとの記載内容を指定する
			drawClasses.Add(new DrawKOS021("KOS021", "ShotokuPrn23.dll", dm_));
			drawClasses.Add(new DrawKOS022("KOS022", "ShotokuPrn23.dll", dm_));
		}

		public class DrawKOS021 : DrawClass
		{
			public DrawKOS021(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				onJyokenZero += new JyokenZero(Zero);
			}

			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
				return false;

			}
		}

		public class DrawKOS022 : DrawClass
		{
			public DrawKOS022(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				onJyokenZero += new JyokenZero(Zero);
			}

			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
				switch (fieldname_.ToString())
				{
					// For the KOS022_T_1_n group (n from 1 to 6), names ending _5 and _6 depend on
					// the matching _3 name, and names ending _10 and _11 depend on _8. For
					// example, KOS022_T_1_4_10 is true when KOS022_T_1_4_8 is nonzero.
					case "KOS022_T_1_1_5":
					case "KOS022_T_1_1_6":
						return dm_["KOS022_T_1_1_3"].C != 0 ? true : false;
					case "KOS022_T_1_2_5":
					case "KOS022_T_1_2_6":
						return dm_["KOS022_T_1_2_3"].C != 0 ? true : false;
					case "KOS022_T_1_3_5":
					case "KOS022_T_1_3_6":
						return dm_["KOS022_T_1_3_3"].C != 0 ? true : false;
					case "KOS022_T_1_4_5":
					case "KOS022_T_1_4_6":
						return dm_["KOS022_T_1_4_3"].C != 0 ? true : false;
					case "KOS022_T_1_5_5":
					case "KOS022_T_1_5_6":
						return dm_["KOS022_T_1_5_3"].C != 0 ? true : false;
					case "KOS022_T_1_6_5":
					case "KOS022_T_1_6_6":
						return dm_["KOS022_T_1_6_3"].C != 0 ? true : false;
					case "KOS022_T_1_1_10":
					case "KOS022_T_1_1_11":
						return dm_["KOS022_T_1_1_8"].C != 0 ? true : false;
					case "KOS022_T_1_2_10":
					case "KOS022_T_1_2_11":
						return dm_["KOS022_T_1_2_8"].C != 0 ? true : false;
					case "KOS022_T_1_3_10":
					case "KOS022_T_1_3_11":
						return dm_["KOS022_T_1_3_8"].C != 0 ? true : false;
					case "KOS022_T_1_4_10":
					case "KOS022_T_1_4_11":
						return dm_["KOS022_T_1_4_8"].C != 0 ? true : false;
					case "KOS022_T_1_5_10":
					case "KOS022_T_1_5_11":
						return dm_["KOS022_T_1_5_8"].C != 0 ? true : false;
					case "KOS022_T_1_6_10":
					case "KOS022_T_1_6_11":
						return dm_["KOS022_T_1_6_8"].C != 0 ? true : false;
					case "KOS022_T_2_1_2":
					case "KOS022_T_2_1_3":
						return dm_["KOS022_T_2_1_1"].C != 0 ? true : false;
					case "KOS022_T_2_2_2":
					case "KOS022_T_2_2_3":
						return dm_["KOS022_T_2_2_1"].C != 0 ? true : false;
					// Only KOS022_T_2_2_11 is tied to a _9 name. KOS022_T_2_1_11 has no case, so
					// it gets false.
					case "KOS022_T_2_2_11":
						return dm_["KOS022_T_2_2_9"].C != 0 ? true : false;
				}
				// Every name not listed gets false, including any name from another form.
				return false;
			}
		}
	}
}
