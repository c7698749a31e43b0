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
            D.InvokeEvent = false;
            fill_();
            D.InvokeEvent = true;
            CalcCommon.CalculateKIHONStart(D);
        }

        private static DataRow AddRow(DataManager D, string table_)
        {
            DataTable table = D.T.Tables[table_];
            DataRow row = table.NewRow();
            row["VIEWIDX"] = table.Rows.Count;
            table.Rows.Add(row);
            return row;
        }

        [Fact]
        public void KOE060_Item16IsTheSumOfItems1To15UnlessTypedByHand()
        {
            DataManager D = TestData.NewData();
            for (int i = 1; i <= 15; i++)
            {
                D["KOE060_T_1_6_" + i].S = (i * 1000).ToString();
            }
            Assert.Equal(120000m, D["KOE060_T_1_6_16"].C);

            D["KOE060_T_1_6_16"].A = FieldAttribute.HandInput;
            D["KOE060_T_1_6_16"].S = "5,000";
            D["KOE060_T_1_6_1"].S = "9000";
            Assert.Equal(5000m, D["KOE060_T_1_6_16"].C);
        }

        [Fact]
        public void KOS021_InsuranceLinesAndTotal_KOS022TakesTenPercentOfTotalIncome()
        {
            DataManager D = TestData.NewData();
            D["KOS021_T_1_9_1"].S = "1000000";
            D["KOS021_T_1_10_1"].S = "200000";
            D["KOS021_T_1_11_1"].S = "100000";
            D["KOS021_T_1_9_2"].S = "1001";

            Assert.Equal(700000m, D["KOS021_T_1_12_1"].C);   // 1,000,000 - 200,000 - 100,000
            Assert.Equal(410000m, D["KOS021_T_1_13_1"].C);   // 200,000 + 700,000 × 0.3
            Assert.Equal(301m, D["KOS021_T_1_13_2"].C);      // 1,001 × 0.3 = 300.3 → 301
            Assert.Equal(701001m, D["KOS021_T_1_12_9"].C);
            Assert.Equal(410301m, D["KOS021_T_1_13_9"].C);

            // 総所得金額等：第四表(一)の 3,000,000 と分離の 800,000 - 300,000
            D["KOA027_T_2_7_8"].S = "3000000";
            D["KOA027_T_1_5_18"].S = "800000";
            D["KOA026_T_2_5_3"].S = "300000";
            Assert.Equal(3500000m, D["KOS022_T_2_2_4"].C);
            Assert.Equal(350000m, D["KOS022_T_2_2_5"].C);
        }

        [Fact]
        public void KKIHON_DependantCategoriesAndDeductions()
        {
            DataManager D = TestData.NewData();
            FillAndCalculate(D, () =>
            {
                string[,] births =
                {
                    { "昭和", "17", "1", "1" },   // 3：昭和17年1月1日（以前）同居 → 老親等
                    { "昭和", "17", "1", "2" },   // 4：1日後 → 一般
                    { "平成", "2", "5", "5" },    // 5：特定
                    { "平成", "10", "1", "1" },   // 6：年少
                    { "昭和", "10", "3", "3" },   // 7：同居でない → 老人
                };
                for (int r = 0; r < 5; r++)
                {
                    for (int c = 0; c < 4; c++)
                    {
                        D["KKIHON_T_2_" + (c + 3) + "_" + (r + 3)].S = births[r, c];
                    }
                }
                D["KKIHON_T_2_7_3"].S = "1";
            });

            Assert.Equal(FieldAttribute.Source, D["KKIHON_T_2_8_3"].A);
            Assert.Equal("老親等", D["KKIHON_T_2_8_3"].S);   // 「一般」の S 書込みは Source で残らない
            Assert.Equal(FieldAttribute.Edit, D["KKIHON_T_2_8_4"].A);
            Assert.Equal("一般", D["KKIHON_T_2_8_4"].S);
            Assert.Equal("特定", D["KKIHON_T_2_8_5"].S);
            Assert.Equal("年少", D["KKIHON_T_2_8_6"].S);
            Assert.Equal("老人", D["KKIHON_T_2_8_7"].S);
            Assert.Equal(new[] { 580000m, 380000m, 630000m, 0m, 480000m },
                new[] { D["KKIHON_T_2_10_3"].C, D["KKIHON_T_2_10_4"].C, D["KKIHON_T_2_10_5"].C, D["KKIHON_T_2_10_6"].C, D["KKIHON_T_2_10_7"].C });
            Assert.Equal(2070000m, D["KKIHON_T_2_10_13"].C);
        }

        [Fact]
        public void KOB550_RowSubtotalsAndColumnTotals()
        {
            DataManager D = TestData.NewData();
            FillAndCalculate(D, () =>
            {
                DataRow r1 = AddRow(D, "KOB5501");
                r1["C8"] = 100m; r1["C9"] = 200m; r1["C10"] = 300m;
                r1["C12"] = 5m; r1["C13"] = 7m; r1["C14"] = 10m; r1["C15"] = 20m; r1["C16"] = 30m;
                r1["C3"] = 1;
                DataRow r2 = AddRow(D, "KOB5501");
                r2["C8"] = 1000m; r2["C14"] = 2000m;
            });
            DataRow[] rows = D.T.Tables["KOB5501"].Select("", "VIEWIDX");

            Assert.Equal(new object[] { 600m, 60m, 72m, 528m, 4 }, new[] { rows[0]["C11"], rows[0]["C17"], rows[0]["C18"], rows[0]["C19"], rows[0]["C2"] });
            Assert.Equal(new object[] { -1000m, 0 }, new[] { rows[1]["C19"], rows[1]["C2"] });
            Assert.Equal(1600m, D["KOB550_T_2_2_4"].C);
            Assert.Equal(2060m, D["KOB550_T_2_2_10"].C);
            Assert.Equal(2072m, D["KOB550_T_2_2_11"].C);
            Assert.Equal(-472m, D["KOB550_T_2_2_12"].C);
        }

        [Fact]
        public void KOF020_PrepaymentsAndSpecialCollectionInstalments()
        {
            DataManager D = TestData.NewData();
            D["KOF010_T_1_1_10"].S = "400000";
            D["KOA021_T_2_1_6"].S = "1";
            D["KODE09_T_3_8_1"].S = "100000";

            Assert.Equal(133300m, D["KOF020_T_1_1_2"].C);   // 400,000 / 3 の百円未満切捨て
            Assert.Equal(133300m, D["KOF020_T_1_1_3"].C);
            Assert.Equal("特別徴収", D["KOF020_T_2_1_1"].S);
            Assert.Equal(8300m, D["KOF020_T_2_3_2"].C);     // 100,000 / 12 の百円未満切捨て
            Assert.Equal(8700m, D["KOF020_T_2_3_1"].C);     // 100,000 - 8,300 × 11
            Assert.Equal(100000m, D["KOF020_T_4_4_16"].C);
        }

        [Fact]
        public void KOA2131_DecliningBalanceRowBeforeAndAfterTheRevisedRate()
        {
            DataManager D = TestData.NewData();
            DataRow before = null;
            DataRow revised = null;
            FillAndCalculate(D, () =>
            {
                foreach (DataRow row in new[] { before = AddRow(D, "KOA2131"), revised = AddRow(D, "KOA2131") })
                {
                    row["C12"] = "定率法"; row["C13"] = 10; row["C7"] = 1000000m; row["C15"] = 12; row["C21"] = 100m;
                }
                before["C10"] = 1000000m;
                revised["C10"] = 150000m;
                revised["C9"] = 177978m;
            });

            // 耐用年数10年：償却率0.250、改定償却率0.334、保証率0.04448
            Assert.Equal(44480m, (decimal)before["C8"]);
            Assert.Equal("", before["C27"]);
            Assert.Equal(250000m, (decimal)before["C18"]);
            Assert.Equal(250000m, (decimal)before["C22"]);
            Assert.Equal(750000m, (decimal)before["C23"]);
            Assert.Equal(187500m, (decimal)before["C25"]);
            Assert.Equal("定率法", before["C26"]);
            // 150,000 × 0.25 = 37,500 が償却保証額 44,480 に満たないので改定償却率で改定取得価額から
            Assert.Equal("改定", revised["C27"]);
            Assert.Equal(0.334m, (decimal)revised["C14"]);
            Assert.Equal(59444m, (decimal)revised["C18"]);  // 177,978 × 0.334 = 59,444.652
        }

        [Fact]
        public void Kurikoshi_CarriesTheDataIntoANewYear()
        {
            DataManager D = TestData.NewData();
            DataRow row = null;
            FillAndCalculate(D, () =>
            {
                row = AddRow(D, "KOA2131");
                row["C12"] = "定率法"; row["C13"] = 10; row["C7"] = 1000000m; row["C10"] = 1000000m; row["C15"] = 6; row["C19"] = 5000m;
                D["KKIHON_T_1_21_1"].S = "修正";
            });
            Assert.Equal(2, D["X_SHINKOKUKBNkubunCD"].I);
            // 前年のファイルを開いた所：税理士情報は帳票にあり、作業用項目にはまだない
            D.InvokeEvent = false;
            D["KZKIHO_T_1_1_5"].SS = "税理士　太郎";

            ConvertMain.Kurikoshi(D);

            Assert.Equal("2011", D["X_Nendo"].S);
            Assert.Equal("確定", D["KKIHON_T_1_21_1"].S);
            Assert.Equal(1, D["X_SHINKOKUKBNkubunCD"].I);
            Assert.Equal("税理士　太郎", D["X_ZEIRISHINM"].S);
            Assert.Equal("税理士　太郎", D["KZKIHO_T_1_1_5"].S);
            // 前年：1,000,000 × 0.25 × 6/12 = 125,000 と特別償却 5,000 → 翌期首 870,000
            Assert.Equal(870000m, (decimal)row["C10"]);
            Assert.Equal(870000m, (decimal)row["C9"]);
            Assert.Equal(0m, (decimal)row["C19"]);
            Assert.Equal(217500m, (decimal)row["C18"]);     // 870,000 × 0.25 × 12/12
        }

        [Fact]
        public void Syusei_MakesAnAmendedReturnWithTheFiledTaxAsBefore()
        {
            DataManager D = TestData.NewData();
            D["KOA029_T_3_3_7"].S = "512345";
            Assert.Equal(512300m, D["KOA029_T_3_3_17"].C);

            ConvertMain.Syusei(D);

            Assert.Equal("修正", D["KKIHON_T_1_21_1"].S);
            Assert.Equal(ShinkokuKubunCD.修正申告, Table_KKIHON.GetShinkokuKubun(D));
            Assert.Equal(512300m, D["KOA029_T_3_3_18"].C);
            Assert.Equal(0m, D["KOA029_T_3_3_19"].C);

            D["KOA029_T_3_3_7"].S = "600000";
            Assert.Equal(87700m, D["KOA029_T_3_3_19"].C);   // 600,000 - 512,300
        }

        [Fact]
        public void AllExecute_OnePassFollowsTheOrderOfDependentForms()
        {
            DataManager D = TestData.NewData();
            D.InvokeEvent = false;
            D["KOS021_T_1_9_1"].S = "1000";                 // KOS021 → KOS022
            D["KOA026_T_2_1_3"].S = "500000";               // KOA026 → KOA050 → KODE07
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
        }

        [Fact]
        public void ZeirishiCalcExecute_RunsOnlyTheAccountantForms()
        {
            DataManager D = TestData.NewData();
            D.AllCalculate = false;
            D["X_ZEIRISHINM"].S = "税理士　花子";
            D["KOE060_T_1_6_1"].S = "1000";

            Assert.Equal("税理士　花子", D["KZKIHO_T_1_1_5"].S);
            Assert.Equal("税理士　花子", D["KZDAIR_T_1_1_6"].S);
            Assert.Equal(0m, D["KOE060_T_1_6_16"].C);
        }

        [Fact]
        public void ListsAndDenshiForms()
        {
            DataManager D = TestData.NewData();
            foreach (DataRow menu in D.T.Tables["MainMenu"].Rows)
            {
                if ((string)menu["KUBUN"] == "DENSHI")
                {
                    menu["VISIBLE"] = (string)menu["ID"] == "KOE020" || (string)menu["ID"] == "KOE010";
                }
            }

            Assert.Equal(new[] { "KOE010", "KOE020" }, CalculateMain.GetDenshiList(D));
            Assert.Equal(new[] { "給与所得の源泉徴収票", "退職所得の源泉徴収票" }, CalculateMain.GetDenshiListView(D));
            Assert.Equal("X_ZEIRISHIADR", CalculateMain.GetListName("KZKIHO_T_1_1_2"));
            Assert.Equal("X_ZEIRISHIADR", CalculateMain.GetListName("X_ZEIRISHIADR"));
            Assert.Equal("KZKIHO_T_1_1_3", CalculateMain.GetListName("KZKIHO_T_1_1_3"));
        }

        [Fact]
        public void AllExecute_LetsACalculatorsLambdaExceptionThrough()
        {
            DataManager D = TestData.NewData();
            D.InvokeEvent = false;
            AddRow(D, "KOB5501")["C8"] = DBNull.Value;

            LambdaException ex = Assert.Throws<LambdaException>(() => CalculateMain.AllExecute(D, EventArgs.Empty));
            Assert.Equal("KOB550 Calc Error", ex.Message);
        }

        [Theory]
        [InlineData("4,000", 4000)]
        [InlineData("", 0)]
        [InlineData("-1,234", -1234)]
        public void C_ReadsSeparatedNumbersAndEmptyAsZero(string text_, int expected_)
        {
            DataManager D = TestData.NewData();
            D["KOA025_T_6_1_8"].SS = text_;
            Assert.Equal(expected_, D["KOA025_T_6_1_8"].C);
        }

        [Theory]
        [InlineData("425000.5", 3, "425000")]      // 千円未満切捨て
        [InlineData("8333.33", 2, "8300")]        // 百円未満切捨て
        [InlineData("70.5", 0, "70")]
        [InlineData("33.33333", -3, "33.333")]    // 小数3桁まで
        [InlineData("-1999", 3, "-1000")]
        public void RoundDown_TruncatesToTheDigits(string value_, int digits_, string expected_)
        {
            Assert.Equal(decimal.Parse(expected_), Utility.RoundDown(decimal.Parse(value_), digits_));
        }

        [Theory]
        [InlineData("300.3", 0, "301")]
        [InlineData("300", 0, "300")]
        [InlineData("8301", 2, "8400")]
        public void RoundUp_RaisesToTheDigits(string value_, int digits_, string expected_)
        {
            Assert.Equal(decimal.Parse(expected_), Utility.RoundUp(decimal.Parse(value_), digits_));
        }

        [Theory]
        [InlineData("平", "23", "3", "11", "2011-03-11")]
        [InlineData("平成", "1", "1", "8", "1989-01-08")]
        [InlineData("昭和", "64", "1", "7", "1989-01-07")]
        [InlineData("昭和", "17", "1", "1", "1942-01-01")]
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
