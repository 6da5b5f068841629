/*
 * Exercises the more-functions logic end to end. Each test gets a reset database, a cloud server
 * on a free port, a logged-in and synced till, and one sale not yet uploaded. Upload sends that
 * sale and reads back the code it received. OrderLines finds the order again as the return screen
 * does, and ReturnOne returns one of its two boxes. The shift, day report, settings, ads and
 * backup checks build on that shared state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using Cash.Configuration;
using Cash.Core.Sales;
using Cash.Core.User;
using Cash.Entity;
using Cash.Entity.Enum;
using Cash.Forms.ViewForm.MoreFunctions;
using Cash.Forms.ViewForm.SellReturn;
using Cash.Support.Data;
using Cash.Support.Tools;
using Xunit;

namespace Cash.Tests
{
    /// <summary>
    /// The more-functions dialogs of 009 (upload, shift change, day report, returns, backup) through their logic,
    /// against the stand-in cloud server: the till logs in as sy01 and syncs, then holds one un-uploaded sale of
    /// two boxes of 阿莫西林 (50 元: 30 cash, 20 bank card).
    /// </summary>
    [Collection("db")]
    public class MoreFunctionsTests : IDisposable
    {
        /// <summary>
        /// A free port per instance, since xUnit builds the class anew for each test.
        /// </summary>
        private readonly int _port = TestDb.FreePort();
        /// <summary>
        /// The query window runs from two hours back to five minutes ahead, so a sale stamped one
        /// hour ago falls inside it.
        /// </summary>
        private readonly DateTime _from = DateTime.Now.AddHours(-2), _to = DateTime.Now.AddMinutes(5);

        public MoreFunctionsTests()
        {
            TestDb.Reset();
            CloudServer.Server.Start(_port);
            AppConfig.CurrentServer = "127.0.0.1:" + _port;
            GlobalState.Clear();
            TestDb.LoginAndSync();
            // Rebuilt after login and sync because the shift summary test reads its PayTypes.
            Singleton<PaymentService>.ReBuildInstance();
            var at = DateTime.Now.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss");
            // Sale 1 has an empty code and upState 0, so it counts as not uploaded. Its line is 2
            // × 25 = 50, paid 30 by payType 1 and 20 by payType 2.
            SqliteQueryRunner.SaveOrUpdate(string.Format(@"
INSERT INTO t_sales(id,pharmacyId,code,salesType,salesModel,posNum,casher,casherName,allOff,round,total,createDate,upState,tieshu,timeStamp,orderDAte,orderOff,rowCount,isDelete)
 VALUES (1,1001,'','销售','常规模式','01',101,'张敏',0,0,50,'{0}',0,1,{1},'{0}',1,1,0);
INSERT INTO t_sales_item(id,pharmacyId,salesId,matId,matCode,matName,manufName,spec,unitId,unitName,batchNum,amount,price,off,total,saler,credit,shelfId,validateDate,pricingId)
 VALUES (1,1001,1,301,'Y0001','阿莫西林胶囊','示例制药有限公司','0.25g*24粒',1,'盒','B20250101',2,25,1,50,101,0,21,'2028-12-31 00:00:00',0);
INSERT INTO t_sales_payment(pharmacyId,salesId,payType,payment) VALUES (1001,1,1,30),(1001,1,2,20);", at, DateTime.Now.Ticks));
        }

        /// <summary>
        /// Runs after each test, so every test starts and stops its own server.
        /// </summary>
        public void Dispose() => CloudServer.Server.Stop();

        private string Upload()
        {
            // Exactly one sale must go up. The code is then read from t_sales, which was empty
            // before the upload.
            Assert.Equal(1, UploadData.Upload(UploadData.GetUnUploadSales(_from, _to)));
            return Convert.ToString(SqliteQueryRunner.QueryForScalar<object>("select code from t_sales where id=1"));
        }

        /// <summary>The sale's lines as the return screen lists them after finding the order on the server.</summary>
        private static List<ReturnSalesItem> OrderLines(string code)
        {
            // Empty dates leave the search to the code alone, and Assert.Single requires exactly
            // one match. Field 0 is the order id; field 1 is passed on as a string.
            var order = Assert.Single(SalesService.GetReturnOrder(new Dictionary<string, string> { { "saleCode", code }, { "startDate", "" }, { "endDate", "" } }));
            return SalesService.GetReturnItemByOrder(Convert.ToInt32(order[0]), Convert.ToString(order[1])).Select(SaleReturnQueryItem.ToReturnItem).ToList();
        }

        private static string ReturnOne(string code)
        {
            var lines = OrderLines(code);
            // Returning 1 of the 2 boxes at 25 each gives the 25 GetReturnMoney must report. A
            // null from CheckReturn means the choice is accepted.
            lines[0].IsChecked = true;
            lines[0].ReturnAmount = 1;
            Assert.Null(SaleReturn.CheckReturn(lines));
            Assert.Equal(25M, SaleReturn.GetReturnMoney(lines));
            return SalesService.SaveReturn(SaleReturn.GetReturnParameters(lines));
        }

        [Fact]
        public void UploadSendsThePendingSaleAndLeavesNoneBehind()
        {
            Assert.Single(UploadData.GetUnUploadSales(_from, _to)[SalesUploadService.SALESORDER]);
            var code = Upload();
            Assert.StartsWith("XS", code);
            Assert.Empty(UploadData.GetUnUploadSales(_from, _to)[SalesUploadService.SALESORDER]);
            Assert.Single(CloudServer.Server.Store.Db["sales"]);
        }

        [Fact]
        public void ReturnOfOneItemOfAnUploadedSaleIsSavedOnTheServer()
        {
            var code = Upload();
            Assert.StartsWith("TH", ReturnOne(code));
            // With one of the two boxes returned, 1 stays returnable on the server.
            Assert.Equal(1M, Assert.Single(OrderLines(code)).ReturnableAmount);
        }

        [Fact]
        public void ReturnRefusesNoItemChosenAndMoreThanReturnable()
        {
            var lines = OrderLines(Upload());
            // First nothing is checked; then 3 exceeds the 2 bought, and 0 returns nothing. Both
            // quantities are refused with a quantity message.
            Assert.Equal("请选择退货的药品！", SaleReturn.CheckReturn(lines));
            lines[0].IsChecked = true;
            lines[0].ReturnAmount = 3;
            Assert.Contains("退货数量", SaleReturn.CheckReturn(lines));
            lines[0].ReturnAmount = 0;
            Assert.Contains("退货数量", SaleReturn.CheckReturn(lines));
        }

        [Fact]
        public void ShiftSummaryCountsTakingsByPayTypeLessTheServersReturns()
        {
            // 40 in cash for the 30 due, 10 given back as change (payType 0)
            SqliteQueryRunner.SaveOrUpdate("UPDATE t_sales_payment SET payment=40 WHERE payType=1; INSERT INTO t_sales_payment(pharmacyId,salesId,payType,payment) VALUES (1001,1,0,10);");
            // After the payment change, cash nets to 40 − 10 = 30 and card stays 20. Sales total
            // 50, and the 25 return leaves 50 − 25 = 25 due.
            ReturnOne(Upload());
            // Rows are keyed by their Name column, so each figure is looked up by its label.
            var rows = ShiftsWork.GetShiftSummary(1001, 101, _from, _to, Singleton<PaymentService>.GetInstance().PayTypes)
                .Rows.Cast<DataRow>().ToDictionary(r => (string)r["Name"], r => (decimal)r["Value"]);
            Assert.Equal(50M, rows["销售总额"]);
            Assert.Equal(30M, rows["现金"]);
            Assert.Equal(20M, rows["银行卡"]);
            Assert.Equal(0M, rows["储值卡"]);
            Assert.Equal(-25M, rows["退货金额"]);
            Assert.Equal(25M, rows["应交金额"]);
        }

        [Fact]
        public void DayReportShowsSalesLocallyAndSalesAndReturnsOnline()
        {
            // true reports from the local database before anything is uploaded. false reports from
            // the server, which after the upload holds both the sale and its return.
            var local = ReportDay.GetReport(true, 101, "销售", _from, _to, "", out var message);
            Assert.Equal("", message);
            Assert.Equal("阿莫西林胶囊", Assert.Single(local).MatCommon);
            Assert.Equal(50M, ReportDay.SumTotal(local));
            ReturnOne(Upload());
            Assert.Equal(50M, ReportDay.SumTotal(ReportDay.GetReport(false, 101, "销售", _from, _to, "", out message)));
            Assert.Equal(-25M, ReportDay.SumTotal(ReportDay.GetReport(false, 101, "退货", _from, _to, "", out message)));
            Assert.Equal("", message);
        }

        [Fact]
        public void DayReportTakesOffTheRoundingOfEachLocalSale()
        {
            // A second sale like the first, both not uploaded and each rounded by 0.30
            SqliteQueryRunner.SaveOrUpdate(@"UPDATE t_sales SET round=0.3;
CREATE TEMP TABLE s AS SELECT * FROM t_sales; UPDATE s SET id=2; INSERT INTO t_sales SELECT * FROM s;
CREATE TEMP TABLE i AS SELECT * FROM t_sales_item; UPDATE i SET id=2, salesId=2; INSERT INTO t_sales_item SELECT * FROM i;");
            var local = ReportDay.GetReport(true, 101, "销售", _from, _to, "", out _);
            // Each of the two sales is rounded by 0.30, so the single rounding line carries −0.30
            // × 2 = −0.60.
            Assert.Equal(-0.6M, local.Single(x => x.MatName == "整单抹零").Total);
        }

        [Fact]
        public void SystemSettingsAreSavedAndReadBackAtTheNextStart()
        {
            using (var form = new Cash.Forms.ViewForm.SystemSetting.SystemSettings())
            {
                form.Show();
                // The form is shown and messages pumped once, as in use, before the field is
                // edited and saved.
                System.Windows.Forms.Application.DoEvents();
                form.Controls.Find("txt_PosNum", true)[0].Text = "07";
                ((System.Windows.Forms.Button)form.Controls.Find("btn_Sub", true)[0]).PerformClick();
            }
            // Reset in memory so that a 07 afterwards can only come from the saved configuration.
            AppConfig.PosNum = "01";
            ConfigurationService.InitAppConfig();
            Assert.Equal("07", AppConfig.PosNum);
        }

        [Fact]
        public void AdsListAndImagesComeFromTheServerIntoThePicFolder()
        {
            Assert.Equal(new[] { "ad1.png", "ad2.png" }, AdvertisingService.CreateInstance().Paths.Keys.OrderBy(k => k));
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pic", "ad2.png");
            // The images arrive after the list returns, so the test polls for up to 100 × 100 ms =
            // 10 s.
            for (var i = 0; i < 100 && !File.Exists(file); i++) Thread.Sleep(100);
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void RestoreRefusesABackupOfAnotherVersion()
        {
            var db = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test.sqlite");
            using (var form = new BackupAndRestore())
            {
                // The backup file passes while the versions match. Once the version row in
                // t_system changes, the same file is refused.
                Assert.True(form.SetVersion());
                Assert.True(form.CheckVersion(db));
                SqliteQueryRunner.SaveOrUpdate("update t_system set value='0.0.0.1' where id='version' and pharmacyId=0");
                Assert.False(form.CheckVersion(db));
            }
        }
    }
}
