/*
 * Runs the till's services end to end against an in-process cloud server and a SQLite database
 * that is reset for every test. Each instance starts the server on a free port, points
 * AppConfig.CurrentServer at it and clears GlobalState. Stopping the server partway through a test
 * makes later calls take the offline path. Most tests begin with TestDb.LoginAndSync to fill the
 * local tables, then call the sales, upload, user, material and member services and check their
 * results as well as the rows left locally or in the server's store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cash.Configuration;
using Cash.Core.Sales;
using Cash.Core.Vip;
using Cash.Support.Tools;
using Cash.Core.User;
using Cash.Entity;
using Cash.Entity.Enum;
using Cash.Support.Data;
using Cash.Util;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Cash.Tests
{
    /// <summary>
    /// 001's services as the till joins them, against the stand-in cloud server (stubs/CloudServer, in-process).
    /// </summary>
    [Collection("db")]
    public class CoreTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own port and server
        /// start.
        /// </summary>
        private readonly int _port = TestDb.FreePort();

        public CoreTests()
        {
            // The order matters: the database is reset before the server starts, and GlobalState
            // is cleared so that no user or pharmacy from an earlier test leaks in.
            TestDb.Reset();
            CloudServer.Server.Start(_port);
            AppConfig.CurrentServer = "127.0.0.1:" + _port;
            GlobalState.Clear();
        }

        public void Dispose()
        {
            CloudServer.Server.Stop();
            // SellToMember turns on the static AutoRound; resetting it here keeps rounding out of
            // the tests that follow.
            AppConfig.AutoRound = false;
        }

        /// <summary>
        /// The scalar arrives as an object, and Convert.ToInt64 accepts whichever numeric type the
        /// runner boxes.
        /// </summary>
        private static long Count(string table) => Convert.ToInt64(SqliteQueryRunner.QueryForScalar<object>("select count(*) from " + table));

        [Fact]
        public void OnlineLoginTakesTheServersVerdict()
        {
            // With the server reachable, a wrong password, a locked account and an unknown user
            // each map to a distinct result, and a success marks the network online.
            Assert.Equal(LoginResult.Success, AuthService.Login("sy01", "123456", false));
            Assert.True(Cash.Net.NetworkService.IsOnline);
            Assert.Equal(LoginResult.UserPwdError, AuthService.Login("sy01", "654321", false));
            Assert.Equal(LoginResult.UserLocked, AuthService.Login("sy02", "123456", false));
            Assert.Equal(LoginResult.UserInfoError, AuthService.Login("nobody", "123456", false));
        }

        [Fact]
        public void OfflineLoginChecksTheLocalUserPasswordLockAndCashierRole()
        {
            // The test pins the stored hash format to lowercase hex; gj01 below is seeded with the
            // upper-case form of the same hash.
            var md5 = Md5Until.EncryptPassword("123456");
            Assert.Equal("e10adc3949ba59abbe56e057f20f883e", md5);
            TestDb.Reset(TestDb.Schema + string.Format(@"
INSERT INTO t_pharmacy(id,name,status,chainType) VALUES (1,'测试药店',3,1);
INSERT INTO t_user(id,pharmacyId,username,fullName,[lock],password) VALUES
 (1,1,'sy01','收银员',0,'{0}'),(2,1,'sy02','锁定',1,'{0}'),(3,1,'clerk','营业员',0,'{0}'),(4,1,'gj01','高级',0,'{1}');
INSERT INTO t_auth_userRole(id,pharmacyId,userId,roleId) VALUES ('a',1,1,'52'),('b',1,2,'52'),('c',1,3,'12'),('d',1,4,'53');", md5, md5.ToUpper()));
            CloudServer.Server.Stop();
            // SY01 in upper case still logs in, so the local user lookup ignores case, and with
            // the server stopped IsOnline is false.
            Assert.Equal(LoginResult.Success, AuthService.Login("SY01", "123456", false));
            Assert.False(Cash.Net.NetworkService.IsOnline);
            // gj01's stored hash is upper case, so the local password check ignores case too; its
            // role 53 is accepted as well as 52.
            Assert.Equal(LoginResult.Success, AuthService.Login("gj01", "123456", false));
            Assert.Equal(LoginResult.UserPwdError, AuthService.Login("sy01", "12345", false));
            Assert.Equal(LoginResult.UserLocked, AuthService.Login("sy02", "123456", false));
            // clerk has the right password but only role 12, which yields UserNoAuth rather than
            // Success.
            Assert.Equal(LoginResult.UserNoAuth, AuthService.Login("clerk", "123456", false));
            Assert.Equal(LoginResult.UserInfoError, AuthService.Login("nobody", "123456", false));
        }

        [Fact]
        public void SyncFillsTheTillTablesPageByPage()
        {
            // 3100 more batches make the storage answer two pages of 3000.
            var storage = (JArray)CloudServer.Server.Store.Db["storage"];
            for (var i = 0; i < 3100; i++)
            {
                storage.Add(new JObject { ["id"] = 10000 + i, ["shelfId"] = 21, ["matId"] = 303, ["amount"] = 1, ["unitId"] = 2, ["batchNum"] = "P" + i,
                    ["validateDate"] = "2029-01-01 00:00:00", ["shelfName"] = "A01西药架", ["isInventory"] = 0, ["disabled"] = 0, ["cost"] = 3 });
            }
            TestDb.LoginAndSync();

            Assert.Equal(1001, GlobalState.CurrentPharmacy.Id);
            // 3106 is the 3100 added batches plus 6 already in the store, so this count passes
            // only if the second page was fetched.
            Assert.Equal(3106, Count("t_storage"));
            Assert.Equal(6, Count("t_material"));
            Assert.Equal(6, Count("t_material_sales"));
            Assert.Equal(8, Count("t_user"));
            Assert.Equal(2, Count("t_vip"));
            Assert.Equal(2, Count("t_viptype"));
            Assert.Equal(2, Count("t_promotionItem"));
            Assert.Equal(5, Count("t_payment_type"));
            Assert.Equal(2, Count("t_mat_warn"));
            Assert.Equal(1, Count("t_material_piats"));
            Assert.Equal(16, Count("t_auth_userRole"));
            // The synced users log in offline with the server's password hash and roles.
            CloudServer.Server.Stop();
            Assert.Equal(LoginResult.Success, AuthService.Login("sy01", "123456", false));
            Assert.Equal(LoginResult.UserLocked, AuthService.Login("sy02", "123456", false));
            // gj01's synced roles make IsGjsk true, while IsDa stays false for the synced
            // pharmacy.
            Assert.True(Cash.Extension.UserExtension.IsGjsk(UserService.GetUser("gj01")));
            Assert.False(GlobalState.IsDa);
        }
    
        private static SalesItem Line(string matCode, decimal amount)
        {
            // The first sellable row for the code is added to SalesService.CurrentOrder, so
            // callers must set CurrentOrder beforehand.
            var item = Singleton<StorageAndSalesService>.GetInstance().GetSalesItems(matCode).First();
            item.Amount = amount;
            SalesService.AddRow(item);
            return item;
        }

        /// <summary>Sells Vitamin C (promotion: 20% off) and ibuprofen (member discount 0.95) to member V0001 and saves the sale.</summary>
        private static SalesOrder SellToMember()
        {
            // Each cached singleton is rebuilt so that it reads the tables as this test synced
            // them.
            foreach (var s in new Action[] { Singleton<PromotionService>.ReBuildInstance, Singleton<VipService>.ReBuildInstance,
                Singleton<StorageAndSalesService>.ReBuildInstance, Singleton<PaymentService>.ReBuildInstance }) s();
            AppConfig.AutoRound = true;
            AppConfig.RoundOption = "0";
            SalesService.CurrentOrder = new SalesOrder { SalesModel = "常规模式" };
            SalesService.CurrentOrder.Member = Singleton<VipService>.GetInstance().GetMemberByVipCode("V0001");
            var vitaminC = Line("Y0003", 2);
            var ibuprofen = Line("Y0002", 1);
            var order = SalesService.CurrentOrder;

            // The two lines add to 10.88 + 17.58 = 28.46. The order total is rounded down to 28.4
            // with Round 0.06, while credit is earned on the unrounded 28.46.
            Assert.Equal(64, vitaminC.PromState);
            Assert.Equal(10.88M, vitaminC.Total);
            Assert.Equal(4, ibuprofen.PromState);
            Assert.Equal(17.58M, ibuprofen.Total);
            Assert.Equal(28.4M, order.Total);
            Assert.Equal(0.06M, order.Round);
            Assert.Equal(28.46M, vitaminC.Credit + ibuprofen.Credit);

            order.SalesType = "销售";
            order.Casher = GlobalState.CurrentUser.Id;
            order.PosNum = AppConfig.PosNum;
            order.RowCount = order.Items.Count;
            order.CreateDate = ServiceTime.Now;
            order.VipCode = order.Member.CardCode;
            // The two payments, 20 + 8.4, cover the rounded 28.4; the PayType.Member part is the
            // one drawn from the member's stored value.
            order.Payments.Add(new SalesPayment { PayType = 1, Payment = 20M });
            order.Payments.Add(new SalesPayment { PayType = PayType.Member, Payment = 8.4M });
            // GetMatAmount later queries by this CardCode, adding up what was sold under it.
            var rx = new Rx { PatientName = "孙丽", Doctor = "周医生", PrescriptionCode = "CF001", CardCode = "110101199001011234", PharmacyId = GlobalState.CurrentPharmacy.Id.ToString() };
            rx.RegisterItems.AddRange(order.Items.Select(CopyHelp.SalesItemToRegisterItem));
            order.Rxes.Add(rx);
            Singleton<StorageAndSalesService>.GetInstance().SaveSalesData(order);
            return order;
        }

        private static object Scalar(string sql) => SqliteQueryRunner.QueryForScalar<object>(sql);

        [Fact]
        public void SellingPricesTheLinesAndSavesTheSaleStockAndMemberTogether()
        {
            TestDb.LoginAndSync();
            var order = SellToMember();

            Assert.Equal(1, Count("t_sales"));
            Assert.Equal(2, Count("t_sales_item"));
            Assert.Equal(2, Count("t_sales_payment"));
            Assert.Equal(1, Count("t_sales_promotions"));
            // The seed's chain store keeps its prescriptions where upload and the daily limit read them.
            Assert.Equal(1, Count("t_prescriptionnew"));
            Assert.Equal(2, Count("t_prescription_itemnew"));
            // Material 303 is the batch drug of Y0003, and the two boxes sold are recorded against
            // the prescription's card.
            Assert.Equal(2M, Singleton<StorageAndSalesService>.GetInstance().GetMatAmount(303, "110101199001011234"));
            Assert.Equal(198M, Convert.ToDecimal(Scalar("select amount from t_storage where batchNum = 'B20250401'")));
            Assert.Equal(59M, Convert.ToDecimal(Scalar("select amount from t_storage where batchNum = 'B20250301'")));
            Assert.Equal(148.46M, Convert.ToDecimal(Scalar("select credit from t_vip where cardCode = 'V0001'")));
            Assert.Equal(491.6M, Convert.ToDecimal(Scalar("select value from t_vip where cardCode = 'V0001'")));

            // A failing step leaves nothing behind: here the member's credit can't be written.
            var stock = Convert.ToDecimal(Scalar("select amount from t_storage where batchNum = 'B20250401'"));
            SalesService.CurrentOrder = new SalesOrder { SalesModel = "常规模式" };
            SalesService.CurrentOrder.Member = Singleton<VipService>.GetInstance().GetMemberByVipCode("V0001");
            Line("Y0003", 1);
            // Dropping t_vip makes the member update inside SaveSalesData fail; the unchanged sale
            // count and batch stock then show that the whole save was rolled back.
            SqliteQueryRunner.SaveOrUpdate("drop table t_vip");
            Assert.ThrowsAny<Exception>(() => Singleton<StorageAndSalesService>.GetInstance().SaveSalesData(SalesService.CurrentOrder));
            Assert.Equal(1, Count("t_sales"));
            Assert.Equal(stock, Convert.ToDecimal(Scalar("select amount from t_storage where batchNum = 'B20250401'")));
        }

        [Fact]
        public void BuyingTheGiftPromotionsBaselineOffersItsGift()
        {
            TestDb.LoginAndSync();
            Singleton<PromotionService>.ReBuildInstance();
            Singleton<StorageAndSalesService>.ReBuildInstance();
            SalesService.CurrentOrder = new SalesOrder { SalesModel = "常规模式" };
            Line("Y0002", 2);
            // Two boxes stay below the gift threshold and return no gift; three reach it and offer
            // exactly one Y0003.
            Assert.Empty(Singleton<StorageAndSalesService>.GetInstance().GetPromotionGifts(SalesService.CurrentOrder));
            SalesService.CurrentOrder = new SalesOrder { SalesModel = "常规模式" };
            Line("Y0002", 3);
            var gift = Assert.Single(Singleton<StorageAndSalesService>.GetInstance().GetPromotionGifts(SalesService.CurrentOrder));
            Assert.Equal("Y0003", gift.MatCode);
            Assert.Equal(1, SalesService.GetBuyGivingOffer(gift));
        }

        [Fact]
        public void AFullReductionIsSharedOverTheLinesOfItsDrug()
        {
            TestDb.LoginAndSync();
            // Vitamin C's promotion made a full reduction of 2 元 from one box on.
            SqliteQueryRunner.SaveOrUpdate("update t_promotionItem set promotionType = 2, lessenAmount = 2 where matCode = 'Y0003'");
            Singleton<PromotionService>.ReBuildInstance();
            Singleton<StorageAndSalesService>.ReBuildInstance();
            SalesService.CurrentOrder = new SalesOrder { SalesModel = "常规模式" };
            Line("Y0003", 1);
            Line("Y0003", 1);
            // The sale above priced two boxes of Y0003 at 20% off as 10.88, which puts a box at
            // 6.8. Two one-box lines come to 13.6, and a single 2 元 reduction shared across both
            // gives 11.6, where a reduction on each line would give 9.6.
            Assert.Equal(11.6M, SalesService.CurrentOrder.Total);
        }

        [Fact]
        public void UploadSendsUnuploadedSalesAndMarksThemWithTheServersCode()
        {
            TestDb.LoginAndSync();
            var order = SellToMember();
            // A back-dated (补单) sale is sent by the day it was made.
            SqliteQueryRunner.SaveOrUpdate("update t_sales set orderDAte = '2020-01-01 00:00:00'");
            // The back-dated order falls outside this seven-day window and is still returned for
            // upload.
            var sales = SalesUploadService.GetSales(DateTime.Today.AddDays(-7), DateTime.Today.AddDays(1), false, GlobalState.IsDa, true);
            Assert.Equal(1, SalesUploadService.UploadSalesOrder(sales));

            // After upload, the code the server issued replaces the local code on both the sale
            // and its items, and upState is set.
            var code = (string)Scalar("select code from t_sales");
            Assert.StartsWith("XS", code);
            Assert.True(Convert.ToBoolean(Scalar("select upState from t_sales")));
            Assert.Equal(code, (string)Scalar("select distinct code from t_sales_item"));
            // The server took the stock and the member's credit and stored value.
            var server = CloudServer.Server.Store.Db;
            // The server's store now shows the same stock and credit figures as the local tables
            // in the sale test.
            Assert.Equal(198M, (decimal)server["storage"].First(x => (string)x["batchNum"] == "B20250401")["amount"]);
            Assert.Equal(148.46M, (decimal)server["vips"].First(x => (string)x["cardCode"] == "V0001")["credit"]);
            var rx = Assert.Single(server["sales"].Last()["rxlogs"]);
            Assert.Equal("CF001", (string)rx["prescriptionCode"]);
            Assert.Equal(2, rx["registerItems"].Count());
            // Nothing is left to upload; a refused sale keeps upState 0.
            Assert.Equal(0, SalesUploadService.UploadSalesOrder(SalesUploadService.GetSales(DateTime.Today.AddDays(-7), DateTime.Today.AddDays(1), false, GlobalState.IsDa, true)));
            // The server refuses a sale with an unknown vipCode, so the upload count is 0 and
            // upState stays 0.
            SqliteQueryRunner.SaveOrUpdate("update t_sales set upState = 0, vipCode = 'NOPE', timeStamp = timeStamp + 1");
            Assert.Equal(0, SalesUploadService.UploadSalesOrder(SalesUploadService.GetSales(DateTime.Today.AddDays(-7), DateTime.Today.AddDays(1), false, GlobalState.IsDa, true)));
            Assert.False(Convert.ToBoolean(Scalar("select upState from t_sales")));
        }
    
        [Fact]
        public void ReturnsAndTheDayReportWorkOnTheUploadedSale()
        {
            TestDb.LoginAndSync();
            SellToMember();
            SalesUploadService.UploadSalesOrder(SalesUploadService.GetSales(DateTime.Today.AddDays(-7), DateTime.Today.AddDays(1), false, GlobalState.IsDa, true));
            var code = (string)Scalar("select code from t_sales");
            var from = DateTime.Today.ToString("yyyy-MM-dd");

            // Result rows are positional: index 0 is the item id that SaveReturn takes, 1 the sale
            // code, 2 the drug code, and 21 holds 2 for the two boxes of Y0003.
            var found = SalesService.GetReturnItem(new Dictionary<string, string> { ["saleCode"] = code, ["currentPage"] = "1", ["pageSize"] = "10" });
            Assert.Equal(2, found.totalCount);
            var line = found.list.First(x => (string)x[2] == "Y0003");
            Assert.Equal(code, line[1]);
            Assert.Equal(2M, Convert.ToDecimal(line[21]));
            Assert.Single(SalesService.GetReturnOrder(new Dictionary<string, string> { ["startDate"] = from, ["endDate"] = from }));

            var returnCode = SalesService.SaveReturn(new Dictionary<string, string> { ["items"] = "[{\"id\":" + line[0] + ",\"returnAmount\":1}]" });
            Assert.StartsWith("TH", returnCode);
            // Of the two boxes, one is already returned, so asking to return 5 throws.
            Assert.Throws<Exception>(() => SalesService.SaveReturn(new Dictionary<string, string> { ["items"] = "[{\"id\":" + line[0] + ",\"returnAmount\":5}]" }));
            Assert.True(SalesService.GetSalesReturnTotalMoney(GlobalState.CurrentUser.Id, DateTime.Today, DateTime.Today.AddDays(1)) != 0M);

            // The two report calls differ only in the first flag, and both must list the uploaded
            // sale.
            var report = ReportDayService.GetSalesForReportDay(false, GlobalState.CurrentUser.Id, "销售", DateTime.Today, DateTime.Today.AddDays(1), null, out var message);
            Assert.Contains(report, x => x.Code == code && x.MatCode == "Y0002");
            var local = ReportDayService.GetSalesForReportDay(true, GlobalState.CurrentUser.Id, "销售", DateTime.Today, DateTime.Today.AddDays(1), null, out message);
            Assert.Contains(local, x => x.Code == code && x.MatCode == "Y0003");
        }

        [Fact]
        public void PrescriptionsAndPricingSlipsComeFromTheServer()
        {
            TestDb.LoginAndSync();
            SalesService.SalesModel = "常规模式";
            var rx = Assert.Single(SalesService.GetPrescriptions());
            Assert.Equal("CF20251201001", rx.PrescriptionCode);
            // For prescriptions fetched from the server, PreId carries the same value as Id.
            Assert.Equal(rx.Id, rx.PreId);
            var drug = Assert.Single(Singleton<StorageAndSalesService>.GetInstance().GetPrescriptionItems(rx));
            Assert.Equal("Y0001", drug.MatCode);
            Assert.Equal(2M, drug.Amount);

            var pricing = Assert.Single(SalesService.GetAllPricing());
            Assert.Equal(801, pricing.Id);
            var herb = Assert.Single(pricing.Items);
            Assert.Equal(3, herb.Repeat);
            Assert.Equal(10M, herb.Amount);
            Assert.Equal(801, herb.PricingId);
            // The slip's herbs are taken from the local stock for the till's lines.
            var lines = Singleton<StorageAndSalesService>.GetInstance().GetPricingStorage(pricing);
            Assert.Equal("Z20250301", Assert.Single(lines).BatchNum);

            var community = SalesService.GetCommunityPrescriptions(new Dictionary<string, string> { ["patientName"] = "吴刚" });
            Assert.Equal("SQ20251201001", Assert.Single(community).PrescriptionCode);
        }

        [Fact]
        public void SyncedRolesAndDrugRulesReachTheTillsChecks()
        {
            TestDb.LoginAndSync();
            SalesService.SalesModel = "常规模式";
            // An empty search lists the two users this query accepts, ids 106 and 107, and a
            // one-character name search narrows the list to one.
            Assert.Equal(new[] { 106, 107 }, UserService.GetSYYYY("").Select(u => u.Id).OrderBy(i => i));
            Assert.Equal("吴婷", Assert.Single(UserService.GetSYYYY("吴")).FullName);
            // The role checks follow the synced user roles: gj01 passes GetCFSF and sy01 does not.
            Assert.True(UserService.GetCFSF(UserService.GetUser("gj01").Id));
            Assert.False(UserService.GetCFSF(UserService.GetUser("sy01").Id));
            Assert.True(UserService.GetZLFZ(UserService.GetUser("zl01").Id));
            Assert.Single(UserService.GetZYYPCFFH());

            Singleton<MaterialService>.ReBuildInstance();
            var materials = Singleton<MaterialService>.GetInstance();
            var ibuprofen = Singleton<StorageAndSalesService>.GetInstance().GetSalesItems("Y0002").First();
            // For ibuprofen, Y0003 is the one recommended drug, and material 306 conflicts with
            // the ibuprofen line, so HaveForbiden returns that line's drug name.
            Assert.Equal("Y0003", Assert.Single(materials.GetRecommend(ibuprofen.MatId, new List<SalesItem> { ibuprofen })).MatCode);
            Assert.Equal("布洛芬缓释胶囊", materials.HaveForbiden(306, new List<SalesItem> { ibuprofen }));
            Assert.Equal(WarnType.Forbid, Assert.Single(materials.GetMaterialWarn(306)).WarnType);
        }

        [Fact]
        public void MembersAreFoundLocallyAndEMembersBindThroughTheServer()
        {
            TestDb.LoginAndSync();
            var vips = Singleton<VipService>.GetInstance();
            // The search text matches both synced members.
            Assert.Equal(2, vips.GetMemberForPaging("V000", 10, 1).DataCount);
            var member = vips.GetMemberByVipCode("V0002");
            Assert.Equal("刘洋", member.FullName);
            Assert.Equal("金卡会员", member.MemberType.Name);
            Assert.Equal(2M, member.MemberType.CreditRate);

            Assert.True(EvipService.GetPharmacyInfo(out var message));
            // The phone search returns one e-member, which EVip2Member turns into a Member flagged
            // IsEvip with a 0.95 discount.
            var evip = Assert.Single(EvipService.GetEvip("13900000009", out message));
            var asMember = EvipService.EVip2Member(evip);
            Assert.Equal("小孙", asMember.FullName);
            Assert.Equal(Sex.Male, asMember.Sex);
            Assert.True(asMember.IsEvip);
            Assert.Equal(0.95M, asMember.MemberType.OffValue);

            // Binding needs both the server call and the local BindEvip; after both, GetEvip also
            // finds the e-member by card code.
            Assert.True(EvipService.BindVip("E10002", member.Id.ToString(), out message));
            vips.BindEvip(member.Id, "E10002");
            Assert.Equal("E10002", vips.GetMemberByVipCode("V0002").EvipId);
            Assert.Single(EvipService.GetEvip("V0002", out message));
            // A second e-member cannot be bound to the same member, but its binding tip can still
            // be closed.
            Assert.False(EvipService.BindVip("E10001", member.Id.ToString(), out message));
            Assert.True(EvipService.CloseBindingTip("E10001", out message));
        }
    }
}
