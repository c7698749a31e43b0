/*
 * Exercises the tax calculation through DataManager fields, which are read as decimal through C or
 * as text through S. The attribute A decides whether a calculated value may overwrite a field.
 * Writing a field with InvokeEvent on recalculates its dependants at once; FillAndCalculate
 * instead batches inputs with events off and then runs one CalculateKIHONStart pass. Later tests
 * drive the carry-over and amended-return conversions, the whole-document AllExecute pass, and the
 * rounding and era-date helpers in Utility.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Shotoku23;
using Xunit;

namespace Tests
{
    /// <summary>計算（CalculateMain が順に呼ぶ各帳票の計算）と、その元になる規則のテストです。</summary>
    public class CalculationTests
    {
        /// <summary>再計算を止めて明細行などを入れ、印刷前と同じ更新処理（CalculateKIHONStart）で計算します</summary>
        private static void FillAndCalculate(DataManager D, Action fill_)
        {
            // With InvokeEvent false, the writes in fill_ set off no per-field recalculation, so
            // all the inputs land first and one pass computes from the complete set.
            D.InvokeEvent = false;
            fill_();
            D.InvokeEvent = true;
            // InvokeEvent is restored before the pass, so the pass runs with events as in normal
            // use.
            CalcCommon.CalculateKIHONStart(D);
        }

        /// <summary>明細テーブルに入力画面と同じく空の行を作り、表示順で返します</summary>
        private static DataRow[] Rows(DataManager D, string table_, int count_)
        {
            // The rows start empty, as on the input screen; an empty filter sorted by VIEWIDX
            // returns them in display order, so index 0 is the first line shown.
            D.CreateInitDBRows(table_, count_);
            return D.T.Tables[table_].Select("", "VIEWIDX");
        }

        [Fact]
        public void KOE060_Item16IsTheSumOfItems1To15UnlessTypedByHand()
        {
            DataManager D = TestData.NewData();
            for (int i = 1; i <= 15; i++)
            {
                D["KOE060_T_1_6_" + i].S = (i * 1000).ToString();
            }
            // Items 1 to 15 hold 1000 × i, so the total is 1000 × (1 + … + 15) = 1000 × 120 =
            // 120,000.
            Assert.Equal(120000m, D["KOE060_T_1_6_16"].C);

            // Marking the total HandInput makes it keep the typed 5,000, read without its comma.
            // Otherwise changing item 1 from 1,000 to 9,000 would raise the sum to 128,000.
            D["KOE060_T_1_6_16"].A = FieldAttribute.HandInput;
            D["KOE060_T_1_6_16"].S = "5,000";
            D["KOE060_T_1_6_1"].S = "9000";
            Assert.Equal(5000m, D["KOE060_T_1_6_16"].C);
        }

        [Fact]
        public void KOS021_InsuranceLinesAndTotal()
        {
            DataManager D = TestData.NewData();
            D["KOS021_T_1_9_1"].S = "1000000";
            D["KOS021_T_1_10_1"].S = "200000";
            D["KOS021_T_1_11_1"].S = "100000";
            D["KOS021_T_1_9_2"].S = "1000";

            Assert.Equal(700000m, D["KOS021_T_1_12_1"].C);   // 1,000,000 - 200,000 - 100,000
            Assert.Equal(410000m, D["KOS021_T_1_13_1"].C);   // 200,000 + 700,000 × 0.3
            Assert.Equal(701000m, D["KOS021_T_1_12_9"].C);
            Assert.Equal(410300m, D["KOS021_T_1_13_9"].C);
        }

        [Fact]
        public void KKIHON_DependantOnOrBefore_S17_1_1_IsKeptAsRoushinByItsSourceAttribute()
        {
            DataManager D = TestData.NewData();
            FillAndCalculate(D, () =>
            {
                string[,] births =
                {
                    { "昭和", "17", "1", "1" },   // 3：昭和17年1月1日、同居 → 老親等
                    { "昭和", "17", "1", "2" },   // 4：1日後 → 一般
                };
                for (int r = 0; r < 2; r++)
                {
                    for (int c = 0; c < 4; c++)
                    {
                        // Columns 3 to 6 of rows 3 and 4 take era, year, month and day; the field
                        // names run KKIHON_T_2_{column}_{row}.
                        D["KKIHON_T_2_" + (c + 3) + "_" + (r + 3)].S = births[r, c];
                    }
                }
                // Only row 3 gets the column 7 flag; row 4 is left without it.
                D["KKIHON_T_2_7_3"].S = "1";
            });

            Assert.Equal(FieldAttribute.Source, D["KKIHON_T_2_8_3"].A);
            Assert.Equal("老親等", D["KKIHON_T_2_8_3"].S);   // 「一般」の S 書込みは Source で残らない
            // Row 4, born one day after the cutoff, stays under Edit and takes the calculated
            // value.
            Assert.Equal(FieldAttribute.Edit, D["KKIHON_T_2_8_4"].A);
            Assert.Equal("一般", D["KKIHON_T_2_8_4"].S);
        }

        [Fact]
        public void KOB550_RowSubtotalsAndColumnTotals()
        {
            DataManager D = TestData.NewData();
            DataRow[] rows = Rows(D, "KOB5501", 2);
            FillAndCalculate(D, () =>
            {
                DataRow r1 = rows[0];
                r1["C8"] = 100m; r1["C9"] = 200m; r1["C10"] = 300m;
                r1["C12"] = 5m; r1["C13"] = 7m; r1["C14"] = 10m; r1["C15"] = 20m; r1["C16"] = 30m;
                r1["C3"] = 1;
                rows[1]["C8"] = 1000m; rows[1]["C14"] = 2000m;
            });

            // Row 1 gives C11 = 100 + 200 + 300 = 600, C17 = 10 + 20 + 30 = 60, C18 = 60 + 5 + 7 =
            // 72 and C19 = 600 − 72 = 528. C2 becomes 4 with C3 set to 1.
            Assert.Equal(new object[] { 600m, 60m, 72m, 528m, 4 }, new[] { rows[0]["C11"], rows[0]["C17"], rows[0]["C18"], rows[0]["C19"], rows[0]["C2"] });
            // Row 2 has only C8 = 1,000 and C14 = 2,000, so C19 = 1,000 − 2,000 = −1,000; with C3
            // empty, C2 stays 0.
            Assert.Equal(new object[] { -1000m, 0 }, new[] { rows[1]["C19"], rows[1]["C2"] });
            // The column totals add the two rows: 600 + 1,000 = 1,600, 60 + 2,000 = 2,060, 72 +
            // 2,000 = 2,072 and 528 − 1,000 = −472.
            Assert.Equal(1600m, D["KOB550_T_2_2_4"].C);
            Assert.Equal(2060m, D["KOB550_T_2_2_10"].C);
            Assert.Equal(2072m, D["KOB550_T_2_2_11"].C);
            Assert.Equal(-472m, D["KOB550_T_2_2_12"].C);
        }

        [Fact]
        public void KOF020_PrepaymentsAndSpecialOrOrdinaryCollectionInstalments()
        {
            DataManager D = TestData.NewData();
            D["KOF010_T_1_1_10"].S = "400000";
            // With the collection flag at 1, the 100,000 tax is split into twelve; the first
            // instalment takes what the hundred-yen truncation drops from the other eleven.
            D["KOA021_T_2_1_6"].S = "1";
            D["KODE09_T_3_8_1"].S = "100000";

            Assert.Equal(133300m, D["KOF020_T_1_1_2"].C);   // 400,000 / 3 の百円未満切捨て
            Assert.Equal(8300m, D["KOF020_T_2_3_2"].C);     // 100,000 / 12 の百円未満切捨て
            Assert.Equal(8700m, D["KOF020_T_2_3_1"].C);     // 100,000 - 8,300 × 11

            D["KOA021_T_2_1_6"].S = "0";                    // 普通徴収：税額は4回の納期へ
            Assert.Equal("普通徴収", D["KOF020_T_2_1_1"].S);
            Assert.Equal(100000m, D["KOF020_T_2_3_1"].C);
            // Under ordinary collection, T_2_3_1 holds the whole 100,000 and each of the three
            // later slots checked gets a quarter, 25,000.
            Assert.Equal(new[] { 25000m, 25000m, 25000m }, new[] { D["KOF020_T_2_3_6"].C, D["KOF020_T_2_3_7"].C, D["KOF020_T_2_3_8"].C });
        }

        [Fact]
        public void KOA050_ALossReturnTotalsTheLossesCarriedIn()
        {
            DataManager D = TestData.NewData();
            FillAndCalculate(D, () =>
            {
                D["X_KKIHON_T_1_22_1"].S = "3";             // 損失申告
                D["KOA028_T_2_1_7"].S = "100000";
                D["KOA028_T_2_1_14"].S = "200000";
            });

            Assert.Equal(300000m, D["KOA050_T_3_1_4"].C);
        }

        [Fact]
        public void KOA212_AHandEnteredLimitCapsTheEqualShare()
        {
            DataManager D = TestData.NewData();
            FillAndCalculate(D, () =>
            {
                D["KOA212_T_2_1_1"].S = "100";
                D["KOA212_T_2_1_2"].S = "1000";             // 1,000 × 0.055 = 55
                D["KOA212_T_2_1_4"].A = FieldAttribute.HandInput;
                D["KOA212_T_2_1_4"].S = "40";
            });

            Assert.Equal(55m, D["KOA212_T_2_1_3"].C);
            // The total uses the hand-entered 40 in place of the computed 55: 100 + 40 = 140.
            Assert.Equal(140m, D["KOA212_T_2_1_5"].C);
        }

        [Fact]
        public void KOS011_TheDetailColumnTakesInputOnlyForOther()
        {
            DataManager D = TestData.NewData();
            FillAndCalculate(D, () =>
            {
                D["KOS011_T_1_1_1"].S = "その他";
                D["KOS011_T_1_2_1"].S = "住宅";
                foreach (string field in new[] { "KOS011_T_1_1_2", "KOS011_T_1_2_2" })
                {
                    D[field].A = FieldAttribute.HandInput;  // 画面での入力と同じ
                    D[field].S = "倉庫";
                }
            });

            // Only the row whose kind is その他 keeps the typed detail and is left editable. The 住宅
            // row is made read-only and its text cleared, despite HandInput.
            Assert.Equal(FieldAttribute.入力可能, D["KOS011_T_1_1_2"].A);
            Assert.Equal("倉庫", D["KOS011_T_1_1_2"].S);
            Assert.Equal(FieldAttribute.読出専用, D["KOS011_T_1_2_2"].A);
            Assert.Equal("", D["KOS011_T_1_2_2"].S);
        }

        [Fact]
        public void KOA2131_DecliningBalanceRowBeforeAndAfterTheRevisedRate()
        {
            DataManager D = TestData.NewData();
            DataRow[] rows = Rows(D, "KOA2131", 2);
            DataRow before = rows[0];
            DataRow revised = rows[1];
            FillAndCalculate(D, () =>
            {
                foreach (DataRow row in rows)
                {
                    // Both rows use the declining-balance method with a life of 10, a cost of
                    // 1,000,000 and 12 months in use.
                    row["C12"] = "定率法"; row["C13"] = 10; row["C7"] = 1000000m; row["C15"] = 12; row["C21"] = 100m;
                }
                before["C10"] = 1000000m;
                revised["C10"] = 150000m;
                revised["C9"] = 177978m;
            });

            // 耐用年数10年：償却率0.250、改定償却率0.334、保証率0.04448
            Assert.Equal(44480m, (decimal)before["C8"]);
            Assert.Equal(250000m, (decimal)before["C18"]);
            // 150,000 × 0.25 = 37,500 が償却保証額 44,480 に満たないので改定償却率で改定取得価額から
            Assert.Equal("改定", revised["C27"]);
            Assert.Equal(0.334m, (decimal)revised["C14"]);
            Assert.Equal(59444m, (decimal)revised["C18"]);  // 177,978 × 0.334 = 59,444.652
        }

        [Fact]
        public void Kurikoshi_CarriesTheDataIntoANewYear()
        {
            DataManager D = TestData.NewData();
            DataRow[] rows = Rows(D, "KOA2131", 2);
            DataRow row = rows[0];
            FillAndCalculate(D, () =>
            {
                // In the first year the asset is used for 6 months and carries 5,000 of special
                // depreciation in C19.
                row["C12"] = "定率法"; row["C13"] = 10; row["C7"] = 1000000m; row["C10"] = 1000000m; row["C15"] = 6; row["C19"] = 5000m;
                D["KKIHON_T_1_21_1"].S = "修正";
            });
            // 前年のファイルを開いた所：税理士情報は帳票にあり、作業用項目にはまだない
            D.InvokeEvent = false;
            D["KZKIHO_T_1_1_5"].SS = "税理士　太郎";

            // The test expects Kurikoshi to turn 修正 back to 確定, copy the accountant name into the
            // work item, roll each filled asset row into the next year and recalculate.
            ConvertMain.Kurikoshi(D);

            Assert.Equal("確定", D["KKIHON_T_1_21_1"].S);
            Assert.Equal("税理士　太郎", D["X_ZEIRISHINM"].S);
            // 前年：1,000,000 × 0.25 × 6/12 = 125,000 と特別償却 5,000 → 翌期首 870,000
            Assert.Equal(870000m, (decimal)row["C10"]);
            // C9 takes the new opening balance too, special depreciation goes back to 0 and the
            // months reset to a full 12.
            Assert.Equal(870000m, (decimal)row["C9"]);
            Assert.Equal(0m, (decimal)row["C19"]);
            Assert.Equal(12, (int)row["C15"]);
            Assert.Equal(0, (int)rows[1]["C15"]);            // 空の行は空のまま
            Assert.Equal(217500m, (decimal)row["C18"]);     // 870,000 × 0.25 × 12/12
        }

        [Fact]
        public void Syusei_MakesAnAmendedReturnWithTheFiledTaxAsBefore()
        {
            DataManager D = TestData.NewData();
            // 512,345 truncated below one hundred yen gives the 512,300 asserted below.
            D["KOA029_T_3_3_7"].S = "512345";

            ConvertMain.Syusei(D);

            Assert.Equal("修正", D["KKIHON_T_1_21_1"].S);
            Assert.Equal(512300m, D["KOA029_T_3_3_18"].C);  // 申告納税額（百円未満切捨て）が修正前の税額に
        }

        [Fact]
        public void AllExecute_OnePassFollowsTheOrderOfDependentForms()
        {
            DataManager D = TestData.NewData();
            // With events off, nothing recalculates while the inputs are set. The single
            // AllExecute pass must then compute the forms in dependency order for the downstream
            // values to come out right.
            D.InvokeEvent = false;
            D["KOS021_T_1_9_1"].S = "1000";                 // KOS021 → KOS022
            D["KOA026_T_2_1_3"].S = "500000";               // KOA026 → KOA050 → KODE07
            D["KOA080_T_1_1_1"].S = "-1";                   // 損益の通算の計算書（KODE07 の4行目）
            D["KOA080_T_2_1_1"].S = "-1";
            D["KOA027_T_2_7_8"].S = "-500000";              // KOA028 の特定損失額 → 雑損失等の金額
            D["KOA027_T_2_7_3"].S = "-300000";
            D["KOA021_T_2_6_1"].S = "-200000";
            // KOA050 is made visible in the KEISAN menu so that it is among the forms the pass
            // handles.
            foreach (DataRow menu in D.T.Tables["MainMenu"].Rows)
            {
                if ((string)menu["ID"] == "KOA050" && (string)menu["KUBUN"] == "KEISAN")
                {
                    menu["VISIBLE"] = true;
                }
            }

            CalculateMain.AllExecute(D, EventArgs.Empty);

            Assert.Equal(300m, D["KOS022_T_1_7_1"].C);
            Assert.Equal(500000m, D["KOA050_T_4_1_2"].C);
            Assert.Equal("先物取引に係る譲渡損失の繰越用", D["KODE07_T_1_3_3"].S);
            Assert.Equal("損益の通算の計算書・先物取引に係る雑所得等の金額の計算明細書", D["KODE07_T_1_7_4"].S);
            Assert.Equal(200000m, D["KOA028_T_1_6_2"].C);
            Assert.Equal(500000m, D["KOA028_T_1_6_1"].C);
        }

        [Fact]
        public void AllExecute_LetsACalculatorsLambdaExceptionThrough()
        {
            DataManager D = TestData.NewData();
            D.InvokeEvent = false;
            // A detail row whose C8 is DBNull makes the KOB550 calculation fail; AllExecute lets
            // the LambdaException through with its message unchanged.
            Rows(D, "KOB5501", 1)[0]["C8"] = DBNull.Value;

            LambdaException ex = Assert.Throws<LambdaException>(() => CalculateMain.AllExecute(D, EventArgs.Empty));
            Assert.Equal("KOB550 Calc Error", ex.Message);
        }

        [Theory]
        [InlineData("4,000", 4000)]
        [InlineData("", 0)]
        public void C_ReadsSeparatedNumbersAndEmptyAsZero(string text_, int expected_)
        {
            DataManager D = TestData.NewData();
            // The text is stored through SS and read back through C, which drops the thousands
            // separator and gives 0 for empty text.
            D["KOA025_T_6_1_8"].SS = text_;
            Assert.Equal(expected_, D["KOA025_T_6_1_8"].C);
        }

        [Theory]
        [InlineData("425000.5", 3, "425000")]      // 千円未満切捨て
        [InlineData("8333.33", 2, "8300")]        // 百円未満切捨て
        [InlineData("70.5", 0, "70")]
        [InlineData("33.33333", -3, "33.333")]    // 小数3桁まで
        public void RoundDown_TruncatesToTheDigits(string value_, int digits_, string expected_)
        {
            Assert.Equal(decimal.Parse(expected_), Utility.RoundDown(decimal.Parse(value_), digits_));
        }

        [Theory]
        [InlineData("300.3", 0, "301")]
        [InlineData("300", 0, "300")]
        public void RoundUp_RaisesToTheDigits(string value_, int digits_, string expected_)
        {
            Assert.Equal(decimal.Parse(expected_), Utility.RoundUp(decimal.Parse(value_), digits_));
        }

        [Theory]
        [InlineData("平", "23", "3", "11", "2011-03-11")]
        [InlineData("平成", "1", "1", "8", "1989-01-08")]
        [InlineData("昭和", "64", "1", "7", "1989-01-07")]
        public void WarekiToDateTime_ConvertsEras(string era_, string yy_, string mm_, string dd_, string expected_)
        {
            Assert.Equal(DateTime.Parse(expected_), Utility.WarekiToDateTime(era_, yy_, mm_, dd_));
        }

        [Theory]
        [InlineData("平成", "23", "2", "30")]
        [InlineData("", "23", "1", "1")]
        public void WarekiToDateTime_ThrowsOnAnImpossibleDate(string era_, string yy_, string mm_, string dd_)
        {
            Assert.ThrowsAny<Exception>(() => Utility.WarekiToDateTime(era_, yy_, mm_, dd_));
        }
    }
}
