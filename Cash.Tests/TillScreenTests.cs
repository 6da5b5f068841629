using Cash.Configuration;
using Cash.Core.Sales;
using Cash.Entity;
using Cash.Entity.Enum;
using Cash.Support.Tools;
using Xunit;

namespace Cash.Tests
{
    /// <summary>
    /// Jobs of the sales screen that broke only when run as a user: reprinting the last receipt (F5).
    /// </summary>
    [Collection("db")]
    public class TillScreenTests
    {
        [Fact]
        public void ReprintFindsTheLastSaleWithItsCashier()
        {
            // The till's own schema, so the cashier's code is read from the column it really has.
            TestDb.Reset(TestDb.Schema + @"
INSERT INTO t_pharmacy(id,name,status,chainType) VALUES (1,'测试药店',3,1);
INSERT INTO t_user(id,pharmacyId,username,fullName,[lock],password,userCode) VALUES (1,1,'cashier','收银员',0,'','001');");
            GlobalState.CurrentPharmacy = new Pharmacy { Id = 1, Name = "测试药店", ChainType = PharmacyChainType.Chainstores };
            GlobalState.CurrentUser = new User { Id = 1, UserName = "cashier", FullName = "收银员" };
            GlobalState.IsComplement = false;
            Singleton<StorageAndSalesService>.ReBuildInstance();
            Singleton<MaterialService>.ReBuildInstance();
            Singleton<PromotionService>.ReBuildInstance();
            SalesService.CurrentOrder = new SalesOrder { SalesModel = "常规模式" };
            for (int i = 1; i <= 2; i++)
            {
                SalesService.AddRow(new SalesItem { MatId = i, MatCode = "M" + i, MatName = "药" + i, BatchNum = "B", Amount = 1M, Price = i, Retail = i });
                SalesService.CurrentOrder.Payments.Add(new SalesPayment { PharmacyId = 1, PayType = 1, Payment = i });
                SalesService.Settle();
            }

            // MainForm's F5 prints PreviousOrder.TimeStamp.
            var data = SalesService.GetSalesPrintDataByCode(SalesService.PreviousOrder.TimeStamp.ToString());
            Assert.Equal(SalesService.PreviousOrder.Id, data.Id);
            Assert.Equal("001", data.CashierCode);

            // Each Settle uploads in the background (no server here, so each try is logged as failed, one log row a sale);
            // wait until those threads are done, so they don't meet the next test's fresh database.
            string logged = null, now;
            while ((now = string.Join("|", Cash.Support.Data.SqliteQueryRunner.QueryForObjectList<string>("select salesId || upTime from t_sales_upLog order by salesId"))) != logged || logged.Split('|').Length < 2)
            {
                logged = now;
                System.Threading.Thread.Sleep(1000);
            }
        }
    }
}
