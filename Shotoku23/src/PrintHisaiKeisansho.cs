/*
 * Builds the print job for the disaster reduction calculation sheet. The constructor always queues
 * a KOS011 drawer, and adds a KOS012 drawer only when the C value of KOS012_T_1_9_31 is nonzero.
 * Each drawer registers its own Zero callback on onJyokenZero. The KOS011 callback answers true
 * for paired fields when their companion field is nonzero. The KOS012 callback answers false for
 * every field.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Shotoku23
{
	/// <summary>
	/// 被災減免額の計算書
	/// </summary>
	class PrintHisaiKeisansho : PrintClass
	{
		public PrintHisaiKeisansho(string id_, DataManager dm_)
			: base(id_, dm_)
		{
			//作成する様式と様式ごとの記載内容を指定する
			drawClasses.Add(new DrawKOS011("KOS011", "ShotokuPrn23.dll", dm_));
			if (dm_["KOS012_T_1_9_31"].C != 0) {
				drawClasses.Add(new DrawKOS012("KOS012", "ShotokuPrn23.dll", dm_));
			}
		}

		public class DrawKOS011 : DrawClass
		{
			public DrawKOS011(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				onJyokenZero += new JyokenZero(Zero);
			}

			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
				switch (fieldname_.ToString())
				{
					// Each pair shares one test. For example, KOS011_T_2_1_14 and KOS011_T_2_1_15
					// both get true when KOS011_T_2_1_13 is nonzero.
					case "KOS011_T_2_1_14":
					case "KOS011_T_2_1_15":
						return dm_["KOS011_T_2_1_13"].C != 0 ? true : false;
					case "KOS011_T_2_2_14":
					case "KOS011_T_2_2_15":
						return dm_["KOS011_T_2_2_13"].C != 0 ? true : false;
					case "KOS011_T_3_1_15":
					case "KOS011_T_3_1_16":
						return dm_["KOS011_T_3_1_14"].C != 0 ? true : false;
					case "KOS011_T_4_1_13":
					case "KOS011_T_4_1_14":
						return dm_["KOS011_T_4_1_12"].C != 0 ? true : false;
					case "KOS011_T_4_2_13":
					case "KOS011_T_4_2_14":
						return dm_["KOS011_T_4_2_12"].C != 0 ? true : false;

				}
				return false;
			}
		}

		public class DrawKOS012 : DrawClass
		{
			public DrawKOS012(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				onJyokenZero += new JyokenZero(Zero);
			}

			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
				return false;

			}
		}

	}
}
