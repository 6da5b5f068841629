/*
 * Drives the sales screen's dialogs through their internal methods, without showing them, against
 * a SQLite test database that is rebuilt from Seed before each test. The methods under test mostly
 * return null when the input is taken and a message string when it is refused, so each Assert.Null
 * means "accepted" and each Assert.NotNull or Assert.Equal on text means "refused". The dialogs
 * read and change static state such as SalesService.CurrentOrder, SalesService.PendingOrders,
 * GlobalState and service singletons, and the constructor resets all of it. The "db" collection
 * keeps these tests from running in parallel with others that use the same database and statics.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cash.Configuration;
using Cash.Core.Sales;
using Cash.Core.User;
using Cash.Entity;
using Cash.Entity.Enum;
using Cash.Forms.ViewForm;
using Cash.Forms.ViewForm.Sell;
using Cash.Forms.ViewForm.Sell.HoyKeyResponse;
using Cash.Support.Tools;
using Cash.Util;
using Xunit;

namespace Cash.Tests
{
    /// <summary>
    /// The sales screen's dialogs (009 ViewForm.Sell), driven through their logic without showing them.
    /// </summary>
    [Collection("db")]
    public class SellTests
    {
        // Drug 1 has a near batch (5), a far batch (10) and an expired one; drug 2 one batch. User 2 audits
        // prescriptions (role 4) and is quality manager (13), user 3 is a salesperson (12), user 4 an auditor who
        // has left. Password "123" for all.
        private const string Seed = @"
INSERT INTO t_pharmacy(id,name,status,chainType) VALUES (1,'测试药店',3,1);
INSERT INTO t_unit(id,pharmacyId,name) VALUES (1,1,'盒');
INSERT INTO t_material(id,pharmacyId,matCode,name,pinyin,barcode,commonName,manufName,unitId,spec,isSubmit,diabled,isRx,isDelete,purchasePrice,postStatus,typeNum) VALUES
 (1,1,'M001','阿莫西林胶囊','amxljn','6901001','阿莫西林','甲药厂',1,'0.25g*24','1',0,0,0,5,1,'X'),
 (2,1,'M002','维C片','vcp','6901002','维生素C','乙药厂',1,'100片','1',0,0,0,2,1,'X');
INSERT INTO t_material_sales(id,pharmacyId,retail,wholeSale,vipPrice,isCredit,isOffer) VALUES (1,1,12.5,10,11,1,0),(2,1,3,2,2.5,1,0);
INSERT INTO t_storage(id,pharmacyId,shelfId,matId,amount,unitId,batchNum,storeDate,validateDate,shelfName,isInventory,disabled,cost) VALUES
 (1,1,1,1,5,1,'B-NEAR','2024-01-01',date('now','+1 year'),'A1',0,0,5),
 (2,1,1,1,10,1,'B-FAR','2024-01-01',date('now','+2 year'),'A1',0,0,5),
 (3,1,1,1,50,1,'B-OLD','2020-01-01','2021-01-01','A1',0,0,5),
 (4,1,1,2,100,1,'V1','2024-01-01',date('now','+1 year'),'A2',0,0,1);
INSERT INTO t_user(id,pharmacyId,username,fullName,[lock],password,usercode) VALUES
 (1,1,'cashier','收银员',0,'{0}','001'),(2,1,'auditor','审方员',0,'{0}','002'),(3,1,'clerk','营业员甲',0,'{0}','003');
INSERT INTO t_user(id,pharmacyId,username,fullName,[lock],password,usercode,leaveDate) VALUES (4,1,'left','离职员',0,'{0}','004','2025-06-30 00:00:00');
INSERT INTO t_auth_userRole(id,pharmacyId,userId,roleId) VALUES ('a',1,2,'4'),('b',1,2,'13'),('c',1,3,'12'),('d',1,4,'4');
INSERT INTO t_vip(id,pharmacyId,cardCode,fullName,mobile,status,send,value,credit) VALUES (1,1,'V0001','李四','13800000001',1,1,50,120);
INSERT INTO t_payment_type(id,pharmacyId,name,hide,[system],[delete]) VALUES (1,1,'现金',0,1,0),(3,1,'储值卡',0,1,0);";

        /// <summary>
        /// xUnit creates a new instance for each test, so this reset runs before every test method.
        /// </summary>
        public SellTests()
        {
            // The '{0}' placeholders in Seed are the user passwords, filled here with the hash of
            // "123". Seed has no other braces, so string.Format leaves the rest of the SQL
            // unchanged.
            TestDb.Reset(TestDb.Schema + string.Format(Seed, Md5Until.EncryptPassword("123")));
            GlobalState.CurrentPharmacy = new Pharmacy { Id = 1, Name = "测试药店", ChainType = PharmacyChainType.Chainstores };
            GlobalState.CurrentUser = new User { Id = 1, UserName = "cashier", FullName = "收银员" };
            GlobalState.IsComplement = false;
            // The singletons are rebuilt so that no instance created against an earlier test's
            // data is reused here.
            Singleton<StorageAndSalesService>.ReBuildInstance();
            Singleton<MaterialService>.ReBuildInstance();
            Singleton<PromotionService>.ReBuildInstance();
            Singleton<PaymentService>.ReBuildInstance();
            SalesService.PendingOrders.Clear();
            SalesService.SalesModel = "常规模式";
            // A fresh order in the same mode as SalesService.SalesModel. Line and many dialogs
            // work directly on CurrentOrder.
            SalesService.CurrentOrder = new SalesOrder { SalesModel = "常规模式" };
        }

        /// <summary>
        /// Puts a line straight into CurrentOrder.Items with Head set, bypassing
        /// SalesService.AddRow, so the order is not recalculated and stock is not checked. MatName
        /// is always the name of drug 1, and the default price is drug 1's seeded retail price.
        /// </summary>
        private static SalesItem Line(int matId, string batch, decimal amount, decimal price = 12.5M)
        {
            var item = new SalesItem { MatId = matId, MatCode = "M00" + matId, MatName = "阿莫西林胶囊", BatchNum = batch, BatchAmount = 10M, Amount = amount, Price = price, Retail = price };
            item.Head = SalesService.CurrentOrder;
            SalesService.CurrentOrder.Items.Add(item);
            return item;
        }

        [Fact]
        public void StockSelectFindsByBarcodeAndOffersLiveBatchesNearestFirst()
        {
            using (var form = new MaterialStockSelect("6901001"))
            {
                // The barcode 6901001 belongs only to drug 1.
                var row = Assert.Single(form.Query().Rows.Cast<System.Data.DataRow>());
                var item = Cash.Support.ORM.ClassMapProvider.MapClass<SalesItem>(row);
                Assert.Equal("M001", item.MatCode);
                // 15 is the sum of the two unexpired batches (5 + 10); the expired 50 in B-OLD is
                // not counted.
                Assert.Equal(15M, item.Amount);
                var storages = form.LoadStorages(item);
                // B-OLD is expired and is not offered; the live batches are ordered by validity
                // date, nearest first.
                Assert.Equal(new[] { "B-NEAR", "B-FAR" }, storages.Select(s => s.BatchNum));
                // Confirming with no batch chosen is refused; choosing the far batch is accepted
                // and fills SelStorage and SelSalesItem.
                Assert.NotNull(form.SetSelected(item, null));
                Assert.Null(form.SetSelected(item, storages[1]));
                Assert.Equal("B-FAR", form.SelStorage.BatchNum);
                Assert.Same(item, form.SelSalesItem);
            }
        }

        [Fact]
        public void BatchSelectTakesTheNearestBatchUntilTheOrderUsesItUp()
        {
            // No material has id 99.
            using (var none = new MaterialBatchSelect("99"))
            {
                Assert.False(none.HasStorage);
            }
            using (var form = new MaterialBatchSelect("1"))
            {
                Assert.True(form.HasStorage);
                // ShowBeforValidate deducts what the order already holds. With an empty order
                // B-NEAR (5) comes first; once a line takes all 5 of it, B-FAR (10) is next; once
                // 10 of B-FAR are taken, nothing is left.
                Assert.Equal("B-NEAR", form.ShowBeforValidate().BatchNum);
                Line(1, "B-NEAR", 5M);
                Assert.Equal("B-FAR", form.ShowBeforValidate().BatchNum);
                Line(1, "B-FAR", 10M);
                Assert.Null(form.ShowBeforValidate());
            }
        }

        [Fact]
        public void EditingALineChangesItsAmountAndTheTotalOrRefuses()
        {
            // A one-unit line on B-FAR (stock 10), saved so the order's totals are current before
            // editing.
            var item = Line(1, "B-FAR", 1M);
            SalesService.SaveChanges(true);
            using (var form = new ModifyOnSellMaterial(item))
            {
                // Zero and text that is not a number are both refused, and the line keeps its
                // amount of 1.
                Assert.Equal("药品数量必须大于0！", form.SetAmount("0"));
                Assert.Equal("药品数据输入不正确！", form.SetAmount("x"));
                Assert.Equal(1M, item.Amount);
                // 3 is within B-FAR's stock of 10, so SetAmount saves the order. Its total becomes
                // 3 × 12.5 = 37.5.
                Assert.Null(form.SetAmount("3"));
            }
            Assert.Equal(3M, item.Amount);
            Assert.Equal(37.5M, SalesService.CurrentOrder.Total);
        }

        [Fact]
        public void PriceDiscountAndRoundOverridesKeepTheSalesScreensRanges()
        {
            using (var price = new ModifyPrice(12.5M))
            {
                // A negative price is refused. 9.9 is accepted and exposed through Price for the
                // caller to apply.
                Assert.NotNull(price.SetPrice("-1"));
                Assert.Null(price.SetPrice("9.9"));
                Assert.Equal(9.9M, price.Price);
            }
            using (var line = new ModifyOff(true, 1M))
            using (var order = new ModifyOff(false, 1M))
            {
                // Line discounts allow 0 < rate ≤ 1, so 0.1 passes. Order discounts need a rate
                // above 0.1, so 0.1 and 1.2 are refused and 0.85 is kept in Off.
                Assert.Equal("行折扣率必须大于0小于等于1!", line.SetOff("0"));
                Assert.Null(line.SetOff("0.1"));
                Assert.Equal("整单折扣值只能为大于0.1且小于等于1的数！", order.SetOff("0.1"));
                Assert.NotNull(order.SetOff("1.2"));
                Assert.Null(order.SetOff("0.85"));
                Assert.Equal(0.85M, order.Off);
            }
            using (var round = new ModifyRound())
            {
                // Text that is not a number is refused as a round-off amount; 0.5 is accepted.
                Assert.Equal("抹零金额输入有误", round.SetRound("a"));
                Assert.Null(round.SetRound("0.5"));
                Assert.Equal(0.5M, round.Round);
            }
        }

        [Fact]
        public void SettlingInCashRecordsChangeAndTheMemberCardIsCappedByTheBalance()
        {
            // RealPay is set directly to 95.5 rather than taken from the line's 25. The cash
            // amounts below are measured against it.
            Line(1, "B-FAR", 2M);
            SalesService.CurrentOrder.RealPay = 95.5M;
            // The default member card is read only while Settlement is constructed. Turning
            // DefaultVip off right after construction still leaves V0001 on the order, and keeps
            // the setting out of later tests.
            AppConfig.DefaultVip = true;
            AppConfig.VipCode = "V0001";
            using (var form = new Settlement())
            {
                AppConfig.DefaultVip = false;
                Assert.Equal("V0001", SalesService.CurrentOrder.MemberCardCode);
                // The order carries a card code but no Member, so a stored-value payment is
                // refused.
                Assert.Equal("未选择会员，不能使用储值卡支付！", form.AddPayment(PayType.Member, 10M));
                Assert.Null(form.AddPayment(1, 50M));
                // 50 in cash is less than 95.5. A second 50 brings it to 100, which is enough.
                Assert.Equal("实收金额不足！", form.Submit());
                Assert.Null(form.AddPayment(1, 50M));
                Assert.Null(form.Submit());
            }
            var order = SalesService.CurrentOrder;
            // The two cash entries are recorded as one payment of 100. The change, 100 − 95.5 =
            // 4.5, is recorded as a payment of type 0.
            Assert.Equal(4.5M, order.PayBack);
            Assert.Equal(new[] { "1:100", "0:4.5" }, order.Payments.Select(p => p.PayType + ":" + p.Payment.ToString("0.##")));

            // With a Member whose balance is 50, stored-value payments are capped at that balance.
            order.Member = new Member { CardCode = "V0001", Value = 50 };
            using (var form = new Settlement())
            {
                // 60 exceeds the balance of 50 and is refused. 45.5 from the card plus 50 in cash
                // covers exactly 95.5, so no change is due.
                Assert.Equal("会员储值余额不足！", form.AddPayment(PayType.Member, 60M));
                Assert.Null(form.AddPayment(PayType.Member, 45.5M));
                Assert.Null(form.AddPayment(1, 50M));
                Assert.Null(form.Submit());
            }
            Assert.Equal(0M, order.PayBack);
            // Only this settlement's payments remain; the member card is recorded as type 3, the
            // seeded 储值卡.
            Assert.Equal(new[] { "3:45.5", "1:50" }, order.Payments.Select(p => p.PayType + ":" + p.Payment.ToString("0.##")));
        }

        [Fact]
        public void ASettledSaleIsSavedWithItsPaymentsAndUploaded()
        {
            // Logged in and synced from the stand-in server, as the till does at its login screen.
            TestDb.Reset();
            var port = TestDb.FreePort();
            CloudServer.Server.Start(port);
            try
            {
                AppConfig.CurrentServer = "127.0.0.1:" + port;
                TestDb.LoginAndSync();
                // Rebuilt after the sync so that the payment service sees the synced payment
                // types.
                Singleton<PaymentService>.ReBuildInstance();

                // The stock of this synced batch is remembered to check the deduction after
                // settling.
                var item = Singleton<StorageAndSalesService>.GetInstance().GetSalesItems("Y0001").First(s => s.BatchNum == "B20250101");
                var stock = item.BatchAmount;
                item.Amount = 2M;
                item.Price = item.Retail;
                SalesService.AddRow(item, true);
                // The e-member's coupon (满50减5) pays part; the server writes it off on settling.
                string message;
                SalesService.CurrentOrder.EvipInfo = EvipService.GetEvip("EV0001", out message).Single();
                var coupon = Settlement.GetCoupons(SalesService.CurrentOrder.EvipInfo).Single();
                using (var form = new Settlement())
                {
                    // A coupon the server does not know is accepted locally. Submit then fails
                    // when the server is asked to write it off.
                    Assert.Null(form.UseCoupon(new CouponInfo(5M) { Id = "NONE" }));
                    Assert.Null(form.AddPayment(1, 100M));
                    Assert.StartsWith("优惠券核销失败", form.Submit());
                }
                using (var form = new Settlement())
                {
                    Assert.Null(form.UseCoupon(coupon));
                    // The same coupon cannot be used twice in one settlement.
                    Assert.NotNull(form.UseCoupon(coupon));
                    Assert.Null(form.AddPayment(1, 100M));
                    Assert.Null(form.Submit());
                }
                // The payments come to 5 (coupon) + 100 (cash) = 105, so the change is whatever
                // exceeds the amount due.
                var change = 105M - SalesService.CurrentOrder.RealPay;
                SalesService.Settle();

                Func<string, object> scalar = sql => Cash.Support.Data.SqliteQueryRunner.QueryForScalar<object>(sql);
                // The saved payment rows are the coupon as type 4, the cash, and the change as
                // type 0, in the order they were saved.
                Assert.Equal(new[] { "4:5", "1:100", "0:" + change.ToString("0.##") }, Cash.Support.Data.SqliteQueryRunner.QueryForDataTable("select payType, payment from t_sales_payment order by id").Rows
                    .Cast<System.Data.DataRow>().Select(r => r[0] + ":" + Convert.ToDecimal(r[1]).ToString("0.##")));
                // Settling deducts the two units sold from the batch and clears the current order.
                Assert.Equal(stock - 2M, Convert.ToDecimal(scalar("select amount from t_storage where batchNum = 'B20250101'")));
                Assert.Empty(SalesService.CurrentOrder.Items);
                // Settling uploads in the background; the server's code marks the sale.
                for (int i = 0; i < 300 && !Convert.ToBoolean(scalar("select upState from t_sales")); i++)
                {
                    System.Threading.Thread.Sleep(100);
                }
                // The loop above polls at most 300 times, 100 ms apart (30 s), for the upload to
                // set upState. The server-assigned sale code should start with XS.
                Assert.StartsWith("XS", (string)scalar("select code from t_sales"));
            }
            finally
            {
                // Stopped in finally so that the port and server are released even when an
                // assertion fails.
                CloudServer.Server.Stop();
            }
        }

        [Fact]
        public void AHeldOrderIsRestoredByItsName()
        {
            Line(1, "B-FAR", 2M);
            var held = SalesService.CurrentOrder;
            using (var form = new PendingOrder())
            {
                // A blank name is refused. Holding "张三" moves the order to the pending list and
                // leaves an empty current order.
                Assert.Equal("请输入挂单名称！", form.Hold(" "));
                Assert.Null(form.Hold("张三"));
                Assert.Empty(SalesService.CurrentOrder.Items);
                // A second hold with the same name is refused.
                Assert.NotNull(form.Hold("张三"));
            }
            using (var form = new AccountingRestart())
            {
                Assert.NotNull(form.Restore("李四"));
                // An unknown name is refused. Restoring "张三" brings back the held order object
                // itself and removes it from the pending list.
                Assert.Null(form.Restore("张三"));
            }
            Assert.Same(held, SalesService.CurrentOrder);
            Assert.Empty(SalesService.PendingOrders);
        }

        [Fact]
        public void ASecondUserAuthorisesOnlyWithPasswordAndRole()
        {
            using (var rx = new UserAuth("处方审核人"))
            using (var quality = new UserAuth(""))
            {
                // A wrong password is reported with LoginResult's description for that case.
                Assert.Equal(LoginResult.UserPwdError.FindDescription(), rx.Authorize("auditor", "x"));
                // clerk's password is right, but clerk lacks the role that prescription auditing
                // needs.
                Assert.NotNull(rx.Authorize("clerk", "123"));
                // A user with a leaveDate is refused with UserLeave's description, even with the
                // right password.
                Assert.Equal(LoginResult.UserLeave.FindDescription(), rx.Authorize("left", "123"));
                // Refused attempts do not set the auditor on the order.
                Assert.Null(SalesService.CurrentOrder.AuditUserId);
                Assert.Null(rx.Authorize("auditor", "123"));
                // An empty title asks for the quality manager; auditor holds both roles, so both
                // dialogs accept.
                Assert.Null(quality.Authorize("auditor", "123"));
            }
            Assert.Equal("2", SalesService.CurrentOrder.AuditUserId);
            Assert.Equal("审方员", SalesService.CurrentOrder.QualityUserName);
        }

        [Fact]
        public void ControlledDrugBuyerIsRegisteredOnThePrescription()
        {
            Line(1, "B-FAR", 1M);
            using (var form = new MaterialWarnRegister(SalesService.CurrentOrder))
            {
                // A four-digit ID number is refused and nothing is registered. A full 18-digit ID
                // with a phone number registers the order's M001 line.
                Assert.NotNull(form.Register("王五", "1234", "", ""));
                Assert.Empty(SalesService.CurrentOrder.Rxes);
                Assert.Null(form.Register("王五", "110101199001011234", "13900000000", ""));
            }
            var rx = Assert.Single(SalesService.CurrentOrder.Rxes);
            Assert.Equal("110101199001011234", rx.CardCode);
            Assert.Equal("M001", Assert.Single(rx.RegisterItems).MatCode);
        }

        [Fact]
        public void AReopenedPrescriptionRegisterKeepsItsPayTypeAndDosing()
        {
            Line(1, "B-FAR", 1M);
            var saved = new Rx { PayType = 2, Liver = 0, Renal = 0, Sex = 1 };
            saved.RegisterItems.Add(new RegisterItem { MatCode = "M001", DailyFrequency = 2 });
            SalesService.CurrentOrder.Rxes.Add(saved);
            using (var form = new PrescriptionRegister(SalesService.CurrentOrder))
            {
                // GetValue starts from the Rx already on the order, so its pay type and dosing
                // come back unchanged.
                var rx = form.GetValue();
                Assert.Equal(2, rx.PayType);
                Assert.Equal(2, Assert.Single(rx.RegisterItems).DailyFrequency);
            }
        }

        [Fact]
        public void ACloudPrescriptionAndAPricingSlipBecomeOrderLines()
        {
            var rx = new Rx { Id = "RX1", Repeat = 1, VipCode = "V0001" };
            rx.RegisterItems.Add(new RegisterItem { MatCode = "M002", MatName = "维C片", Amount = 2M });
            using (var form = new PrescriptionSelect(new List<Rx> { rx }))
            {
                // The prescription's VipCode selects member 李四. Its item becomes a line of amount
                // 2, and the Rx object itself is attached to the order.
                form.AddPrescription(rx);
                Assert.Equal("李四", form.SelMember.FullName);
            }
            var line = Assert.Single(SalesService.CurrentOrder.Items);
            Assert.Equal(2M, line.Amount);
            Assert.Same(rx, Assert.Single(SalesService.CurrentOrder.Rxes));

            var missing = new Rx();
            missing.RegisterItems.Add(new RegisterItem { MatCode = "NONE", MatName = "无此药", Amount = 1M });
            using (var form = new PrescriptionSelect(new List<Rx> { missing }))
            {
                // A prescription item that matches no material throws, naming that item.
                Assert.Contains("无此药", Assert.ThrowsAny<Exception>(() => form.AddPrescription(missing)).Message);
            }

            SalesService.CurrentOrder = new SalesOrder { SalesModel = "中药模式" };
            // A pricing slip in 中药模式: its lines keep the slip's id, and Pnum "3" becomes the
            // order's Repeat of 3.
            var pricing = new Pricing { Id = 7, Pnum = "3" };
            pricing.Items.Add(new SalesItem { MatCode = "M002", MatName = "维C片", Amount = 2M });
            using (var form = new PricingSelect(new List<Pricing> { pricing }))
            {
                form.AddPricing(pricing);
            }
            line = Assert.Single(SalesService.CurrentOrder.Items);
            Assert.Equal(7, line.PricingId);
            Assert.Equal(3, SalesService.CurrentOrder.Repeat);
        }

        [Fact]
        public void RecommendedItemsJoinAsOneAtRetail()
        {
            var recommended = new SalesItem { MatId = 2, MatCode = "M002", MatName = "维C片", BatchNum = "V1", BatchAmount = 100M, Retail = 3M };
            using (var form = new MaterialRecommend(new List<SalesItem> { recommended }))
            {
                // AddItems sets amount 1 and price to Retail, so the line's total is 1 × 3 = 3,
                // and marks it IsRecommed.
                form.AddItems(new[] { recommended });
            }
            var line = Assert.Single(SalesService.CurrentOrder.Items);
            Assert.True(line.IsRecommed);
            Assert.Equal(3M, line.Total);
        }

        [Fact]
        public void MemberSalespersonModeAndLock()
        {
            using (var form = new VipSelect("138", null))
            {
                // Only the member's mobile contains "138".
                Assert.Equal("V0001", Assert.Single(form.Query()).CardCode);
            }
            using (var form = new UserSelect(""))
            {
                // An empty search lists only clerk, the one user with the salesperson role.
                Assert.Equal("营业员甲", Assert.Single(form.Query()).FullName);
            }
            // The first order of a session (none yet) starts in the current mode, as later ones do.
            SalesService.CurrentOrder = null;
            // Reading CurrentOrder after setting it to null yields a new order in the current
            // mode.
            Assert.Equal("常规模式", SalesService.CurrentOrder.SalesModel);
            using (var form = new ModeChange())
            {
                // A complement date in the future is refused; yesterday switches to 中药补单 and sets
                // IsComplement. Switching both off returns to 常规模式 and clears it.
                Assert.NotNull(form.ChangeMode(true, true, DateTime.Today.AddDays(1)));
                Assert.Null(form.ChangeMode(true, true, DateTime.Today.AddDays(-1)));
                Assert.Equal("中药补单", SalesService.SalesModel);
                Assert.True(GlobalState.IsComplement);
                Assert.Null(form.ChangeMode(false, false, DateTime.Today));
                Assert.Equal("常规模式", SalesService.CurrentOrder.SalesModel);
                Assert.False(GlobalState.IsComplement);
            }
            // Screensaver.Instance returns one shared form. It unlocks with the current user's
            // password, "123".
            var lockForm = Screensaver.Instance();
            Assert.Same(lockForm, Screensaver.Instance());
            Assert.False(lockForm.Unlock("x"));
            Assert.True(lockForm.Unlock("123"));
        }
    }
}
