// Stand-in for the vendor's cloud server: its data store and the answers of every route the till,
// the launcher and the updater call (see Server.cs). Seeded from seed.json; optionally kept in a JSON file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public class Store
    {
        private const string Ok = "000000";          // e-member success code
        private const int IslandChainType = 2;        // PharmacyChainType.Island: saveData answers wrapped
        private const string Fmt = "yyyy-MM-dd HH:mm:ss";
        public readonly JObject Db;
        private readonly string _dataFile, _pub;
        private readonly Dictionary<string, string> _sessions = new Dictionary<string, string>();
        private string _lastUser;

        public Store(string seedFile, string dataFile, string pubDir)
        {
            _dataFile = dataFile; _pub = pubDir;
            Db = JObject.Parse(File.ReadAllText(dataFile != null && File.Exists(dataFile) ? dataFile : seedFile));
            foreach (var k in new[] { "sales", "returns", "rxUploads" }) if (Db[k] == null) Db[k] = new JArray();
        }

        public static string Md5(string s) =>
            BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(s ?? ""))).Replace("-", "").ToLower();

        private JObject Pharmacy => (JObject)Db["pharmacy"];
        private int PharmacyId => (int)Pharmacy["id"];
        private JArray A(string name) => (JArray)(Db[name] ?? (Db[name] = new JArray()));
        private IEnumerable<JObject> Rows(string name) => A(name).Cast<JObject>();
        private static string S(JToken o, string k) => o?[k]?.Type == JTokenType.Null ? null : (string)o?[k];
        private static decimal D(JToken o, string k) => o?[k] == null || o[k].Type == JTokenType.Null || (string)o[k] == "" ? 0m : (decimal)o[k];
        private static int I(JToken o, string k) => (int)D(o, k);
        private static string Now => DateTime.Now.ToString(Fmt);
        private static DateTime Date(string s) => DateTime.TryParse(s, out var d) ? d : DateTime.MinValue;
        private static void Touch(JObject o) => o["_mod"] = Now;
        private static JToken Json(object o) => o == null ? JValue.CreateNull() : JToken.FromObject(o);

        /// <summary>Copies for the wire: keys starting with "_" are the store's own bookkeeping.</summary>
        private static JToken Public(JToken t)
        {
            var c = t.DeepClone();
            foreach (var p in c.SelectTokens("$..*").OfType<JObject>().Concat(c is JObject o ? new[] { o } : new JObject[0]).ToList())
                foreach (var prop in p.Properties().Where(x => x.Name.StartsWith("_")).ToList()) prop.Remove();
            return c;
        }

        private Reply Text(string s) => new Reply { Text = s };
        private Reply JsonReply(JToken t) => new Reply { Text = t == null ? "null" : Public(t).ToString(Formatting.None), ContentType = "application/json; charset=utf-8" };
        private Reply Evip(string code, string message, JToken data) =>
            JsonReply(new JObject { ["code"] = code, ["message"] = message, ["data"] = data });

        public Reply Handle(Request r)
        {
            string p = r.Path;
            switch (p)
            {
                case "/": return Text("ok");   // reachability probe; the HTTP Date header gives the server's clock
                case "/gsp/pos/login.do": return Login(r);
                case "/gsp/pos/logout.do": return Logout(r);
                case "/gsp/pos/changePwd.do": return ChangePwd(r);
                case "/gsp/pos/getPharmacyByUserName.do":
                    var u = User(r["username"]);
                    return JsonReply(u != null && I(u, "pharmacyId") == PharmacyId ? Pharmacy : null);

                case "/gsp/sync/pharmacy.do": return JsonReply(new JArray(Pharmacy));
                case "/gsp/sync/departments.do": return JsonReply(A("departments"));
                case "/gsp/sync/units.do": return JsonReply(A("units"));
                case "/gsp/sync/shelves.do": return JsonReply(A("shelves"));
                case "/gsp/sync/users.do": return JsonReply(new JArray(Rows("users").Where(x => I(x, "pharmacyId") == PharmacyId)));
                case "/gsp/sync/userRoles.do":
                    return JsonReply(new JArray(Rows("userRoles").Select(x => new JObject { ["userId"] = x["userId"], ["roleId"] = x["roleId"] })));
                case "/gsp/sync/authUserRoles.do": return JsonReply(A("userRoles"));
                case "/gsp/sync/vipTypes.do": return JsonReply(A("vipTypes"));
                case "/gsp/sync/vips.do": return Paged(Changed("vips", r), r);
                case "/gsp/sync/materials.do": return Paged(Changed("materials", r), r);
                case "/gsp/sync/storage.do": return Paged(Rows("storage").ToList(), r);
                case "/gsp/sync/matWarn.do": return JsonReply(A("matWarn"));
                case "/gsp/sync/forbiden.do": return JsonReply(A("forbiden"));
                case "/gsp/sync/vipDay.do": return JsonReply(A("vipDay"));
                case "/gsp/sync/promotions.do": return JsonReply(A("promotions"));
                case "/gsp/sync/piats.do": return JsonReply(new JArray(Changed("piats", r)));
                case "/gsp/sync/bargainTypes.do": return JsonReply(A("bargainTypes"));
                case "/gsp/sync/bargainMaterials.do": return JsonReply(A("bargainMaterials"));
                case "/gsp/sync/payTypes.do": return JsonReply(new JArray(Changed("payTypes", r)));
                case "/gsp/sync/recommends.do": return JsonReply(new JArray(Changed("recommends", r)));

                case "/gsp/sales/upload.do": return Save(UploadSales(r));
                case "/gsp/sales/updatePricing.do": return Save(UpdatePricing(r));
                case "/gsp/sales/uploadRx.do": return Save(UploadRx(r));
                case "/gsp/sales/reportDay.do": return ReportDay(r);
                case "/gsp/sales/returnMoney.do": return ReturnMoney(r);
                case "/gsp/sales/printData.do": return PrintData(r);
                case "/gsp/pricing/list.do":
                    return JsonReply(new JArray(Rows("pricings").Where(x => S(x, "_salesCode") == null)
                        .Select(x => new JObject { ["id"] = x["id"], ["pnum"] = x["pnum"], ["items"] = new JArray() })));
                case "/gsp/pricing/items.do":
                    return JsonReply(Rows("pricings").FirstOrDefault(x => S(x, "id") == r["headId"])?["items"] ?? new JArray());
                case "/gsp/rx/list.do": return JsonReply(new JArray(Rows("prescriptions").Where(x => S(x, "_salesCode") == null)));
                case "/gsp/rx/community.do": return Community(r);

                case "/saleReturn/saleReturn/SaleReturnAction_queryData.do": return ReturnQuery(r);
                case "/saleReturn/saleReturn/SaleReturnAction_querySaleData.do": return ReturnOrders(r);
                case "/saleReturn/saleReturn/SaleReturnAction_findItemData.do":
                    var sale = Rows("sales").FirstOrDefault(x => S(x, "_sid") == r["id"] || (r["code"] ?? "") != "" && S(x, "_code") == r["code"]);
                    return JsonReply(JArray.FromObject(sale == null ? new object[0][] : Lines(sale).Where(l => Returnable(l) > 0).Select(l => ReturnRow(sale, l)).ToArray()));
                case "/saleReturn/saleReturn/SaleReturnAction_saveData.do": return Save(SaveReturn(r));

                case "/jaldatia-evipManager/getEpharmacyInfo": return Evip(Ok, "", (bool?)Db["evipEnabled"] ?? false);
                case "/jaldatia-evipManager/getEvipBindingInfo": return EvipLookup(r);
                case "/jaldatia-evipManager/closeBindingTip": return Save(CloseTip(r));
                case "/jaldatia-evipManager/completeBindingByPos": return Save(Bind(r));
                case "/jaldatia-evipManager/confirmConsumeController": return Save(Consume(r));

                case "/pub/prod/imgs.txt":
                    return Text(string.Join("|", Files("prod").Where(f => IsImage(f)).Select(f => "/pub/prod/" + f + "|http://" + r.Host + "/")));
                case "/sales/pub.api/version.xml": return VersionXml(r["channel"] ?? "release", null);
            }
            var m = System.Text.RegularExpressions.Regex.Match(p, "^/pub/([^/]+)/([^/]+)/(version\\.xml|([^/]+)/(.+))$");
            if (m.Success && m.Groups[3].Value == "version.xml") return VersionXml(m.Groups[2].Value, m.Groups[1].Value);
            if (m.Success && m.Groups[5].Value == "files.xml" && !File.Exists(PubPath(p))) return FilesXml(m.Groups[1].Value, m.Groups[2].Value, m.Groups[4].Value);
            if (p.StartsWith("/pub/") && File.Exists(PubPath(p)))
                return new Reply { Bytes = File.ReadAllBytes(PubPath(p)), ContentType = IsImage(p) ? "image/" + Path.GetExtension(p).Substring(1).ToLower().Replace("jpg", "jpeg") : "application/octet-stream" };
            Console.WriteLine("unmatched {0} {1}", p, r.Body);
            return new Reply { Status = 404, Text = "not found" };
        }

        private Reply Save(Reply reply)
        {
            if (_dataFile != null) File.WriteAllText(_dataFile, Db.ToString());
            return reply;
        }

        // ---- login ----
        private JObject User(string name) => Rows("users").FirstOrDefault(x => string.Equals(S(x, "userName"), name?.Trim(), StringComparison.OrdinalIgnoreCase));
        private string SessionUser(Request r) => r.Session != null && _sessions.TryGetValue(r.Session, out var u) ? u : _lastUser;
        private List<string> Roles(JObject u) => Rows("userRoles").Where(x => I(x, "userId") == I(u, "id")).Select(x => S(x, "roleId")).ToList();

        private Reply Login(Request r)
        {
            var u = User(r["userName"]);
            string code = u == null ? "80000001"
                : !string.Equals(S(u, "password"), r["password"], StringComparison.OrdinalIgnoreCase) ? "80000002"
                : (bool?)u["lock"] == true ? "80000003"
                : S(u, "leaveDate") != null ? "80000006"
                : I(u, "pharmacyId") != PharmacyId ? "80000004"
                : !Roles(u).Intersect(Db["loginRoles"].Values<string>()).Any() ? "80000005"
                : (r["isChanged"] ?? "").ToLower() != "true" && S(u, "_posNum") != null && (r["posNum"] ?? "") != "" && S(u, "_posNum") != r["posNum"] ? "80000007"
                : "success";
            if (code != "success") return Text(code);
            u["_posNum"] = r["posNum"] ?? "";
            string session = Guid.NewGuid().ToString("N");
            _sessions[session] = _lastUser = S(u, "userName");
            return new Reply { Text = code, Session = session };
        }

        private Reply Logout(Request r)
        {
            var u = User(r["userName"]);
            if (u == null) return Text("80000001");
            u.Remove("_posNum");
            foreach (var k in _sessions.Where(x => x.Value == S(u, "userName")).Select(x => x.Key).ToList()) _sessions.Remove(k);
            if (_lastUser == S(u, "userName")) _lastUser = null;
            return Text("success");
        }

        private Reply ChangePwd(Request r)
        {
            var u = User(SessionUser(r));
            if (u == null) return Text("80000001");
            if (!string.Equals(S(u, "password"), Md5(r["oldPwd"]), StringComparison.OrdinalIgnoreCase)) return Text("80000002");
            string pwd = r["newPwd"] ?? "";
            if (pwd.Length > 20) return Text("80000003");
            if (pwd.Length == 0 || pwd != r["newPwdRe"]) return Text("80000004");
            u["password"] = Md5(pwd);
            Touch(u);
            return Save(Text("0"));
        }

        // ---- sync ----
        /// <summary>Rows changed on or after synctime ("1970-1-1" or yyyyMMdd); rows never changed belong to the first sync.</summary>
        private List<JObject> Changed(string name, Request r)
        {
            string t = r["synctime"] ?? "1970-1-1";
            DateTime since = DateTime.TryParseExact(t, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d : Date(t);
            return Rows(name).Where(x => since <= new DateTime(1970, 1, 1) || Date(S(x, "_mod")) >= since).ToList();
        }

        private Reply Paged(List<JObject> rows, Request r)
        {
            int num = Math.Max(1, int.TryParse(r["pageNum"], out var n) ? n : 1);
            int size = Math.Max(1, int.TryParse(r["pageSize"], out var s) ? s : 3000);
            var page = new JArray(rows.Skip((num - 1) * size).Take(size));
            return JsonReply(new JObject
            {
                ["pageNum"] = num, ["pageSize"] = size, ["total"] = rows.Count, ["pages"] = (rows.Count + size - 1) / size,
                ["dataList"] = page, ["list"] = page
            });
        }

        // ---- sales ----
        private JObject Member(string cardCode) => string.IsNullOrEmpty(cardCode) ? null : Rows("vips").FirstOrDefault(x => S(x, "cardCode") == cardCode);
        private JObject Material(int id) => Rows("materials").FirstOrDefault(x => I(x, "id") == id);
        private JObject Stock(JToken item) => Rows("storage").FirstOrDefault(x => I(x, "matId") == I(item, "matId")
            && S(x, "batchNum") == S(item, "batchNum") && I(x, "shelfId") == I(item, "shelfId"));
        /// <summary>Lines of type "F" are sold without a stock batch (the till gives them a made-up one).</summary>
        private bool KeepsStock(JToken item) => (S(item, "typeNum") ?? S(Material(I(item, "matId")), "typeNum")) != "F";
        private string NextCode(string prefix)
        {
            int seq = ((int?)Db["_seq"] ?? 0) + 1;
            Db["_seq"] = seq;
            return string.Format("{0}{1:yyyyMMdd}{2:D5}", prefix, DateTime.Now, seq);
        }
        private static Reply Upload(int rsCode, string message) => new Reply
        { Text = new JObject { ["rsCode"] = rsCode.ToString(), ["message"] = message }.ToString(Formatting.None), ContentType = "application/json; charset=utf-8" };

        private Reply UploadSales(Request r)
        {
            JObject o;
            try { o = JObject.Parse(r["salesJson"] ?? ""); } catch { return Upload(0x8001, "销售单数据无效"); }
            string key = string.Join("|", S(o, "pharmacyId"), S(o, "posNum"), S(o, "id"), S(o, "timeStamp"));
            var old = Rows("sales").FirstOrDefault(x => S(x, "_key") == key);
            if (old != null) return Upload(0, S(old, "_code"));

            string type = S(o, "salesType");
            var items = (JArray)o["items"] ?? new JArray();
            if (type != "销售" && type != "退货") return Upload(0x8001, "无效的销售类型：" + type);
            if (I(o, "rowCount") != items.Count) return Upload(0x8006, "单据行数错误");
            var member = Member(S(o, "vipCode"));
            if (!string.IsNullOrEmpty(S(o, "vipCode")) && member == null) return Upload(0x8004, "会员不存在：" + S(o, "vipCode"));
            // A sale takes its amounts out of the batch; a return line puts them back.
            Func<JToken, decimal> taken = item => type == "退货" ? -Math.Abs(D(item, "amount")) : D(item, "amount");
            foreach (var item in items.Where(KeepsStock))
            {
                var st = Stock(item);
                if (st == null) return Upload(0x8002, "库存不存在：" + S(item, "matCode") + " " + S(item, "batchNum"));
                if (D(st, "amount") < taken(item)) return Upload(0x8005, "库存不足：" + S(item, "matCode"));
            }

            string code = NextCode(type == "退货" ? "TH" : "XS");
            foreach (var item in items.Where(KeepsStock)) { var st = Stock(item); st["amount"] = D(st, "amount") - taken(item); Touch(st); }
            if (member != null)
            {
                member["credit"] = D(member, "credit") + items.Sum(x => D(x, "credit"));
                member["value"] = D(member, "value") - (o["payments"] ?? new JArray()).Where(x => I(x, "payType") == 3).Sum(x => D(x, "payment"));
                Touch(member);
            }
            // A cloud prescription filled by this sale is no longer offered.
            foreach (var rx in o["rxlogs"] ?? new JArray())
                foreach (var cloud in Rows("prescriptions").Where(x => S(x, "id") == S(rx, "preId"))) cloud["_salesCode"] = code;
            int sid = A("sales").Count + A("returns").Count + 1;
            o["_key"] = key; o["_code"] = code; o["_sid"] = sid;
            int line = 0;
            foreach (JObject item in items) { item["_iid"] = sid * 1000 + ++line; item["_returned"] = 0; }
            A("sales").Add(o);
            return Upload(0, code);
        }

        private Reply UpdatePricing(Request r)
        {
            var slip = Rows("pricings").FirstOrDefault(x => S(x, "id") == r["pricingId"]);
            if (slip == null) return Text("0");
            slip["_salesCode"] = r["salesCode"];
            return Text("1");
        }

        private Reply UploadRx(Request r)
        {
            try { A("rxUploads").Add(JObject.Parse(r["data"] ?? "")); return Text("1"); }
            catch { return Text("-1"); }
        }

        /// <summary>Every sale line and return line (returns are documents shaped like sales, with negative amounts).</summary>
        private IEnumerable<JObject> Documents() => Rows("sales").Concat(Rows("returns"));
        private static IEnumerable<JObject> Lines(JObject sale) => ((JArray)sale["items"] ?? new JArray()).Cast<JObject>();
        private bool InWindow(JObject s, Request r, string from, string to)
        {
            var d = Date(OrderDate(s));
            return (string.IsNullOrEmpty(r[from]) || d >= Date(r[from])) && (string.IsNullOrEmpty(r[to]) || d <= Date(r[to]));
        }
        private static string OrderDate(JObject s) => S(s, "orderDate") ?? S(s, "createDate");
        private string UserName(int id) => S(Rows("users").FirstOrDefault(x => I(x, "id") == id), "fullName");

        private Reply ReportDay(Request r)
        {
            int casher = int.TryParse(r["casherId"], out var c) ? c : 0;
            var rows = new JArray();
            foreach (var s in Documents().Where(s => InWindow(s, r, "fromTime", "toTime")
                && (casher <= 0 || I(s, "casher") == casher)
                && (string.IsNullOrEmpty(r["salesType"]) || S(s, "salesType") == r["salesType"])
                && (string.IsNullOrEmpty(r["salesCode"]) || S(s, "_code") == r["salesCode"])))
                foreach (var i in Lines(s))
                    rows.Add(new JObject
                    {
                        ["Code"] = s["_code"], ["SalesType"] = s["salesType"], ["SalesModel"] = s["salesModel"], ["OrderDate"] = OrderDate(s),
                        ["MatCode"] = i["matCode"], ["MatName"] = i["matName"], ["MatCommon"] = S(Material(I(i, "matId")), "commonName"),
                        ["UnitName"] = i["unitName"], ["Spec"] = i["spec"], ["ManufName"] = i["manufName"], ["BatchNum"] = i["batchNum"],
                        ["Repeat"] = I(s, "repeat") == 0 ? 1 : I(s, "repeat"), ["Amount"] = i["amount"], ["Price"] = i["price"],
                        ["Total"] = D(i, "total") * (I(s, "repeat") == 0 ? 1 : I(s, "repeat")), ["IxbenexOff"] = 0, ["YunRebatePh"] = 0, ["IxbenexGift"] = "",
                        ["Saler"] = I(i, "saler"), ["SalerName"] = UserName(I(i, "saler")), ["OrderOff"] = s["orderOff"], ["off"] = i["off"],
                        ["Piats"] = i["piats"], ["Round"] = s["round"]
                    });
            return JsonReply(rows);
        }

        private Reply ReturnMoney(Request r)
        {
            var docs = Documents().Where(s => S(s, "salesType") == (r["salesType"] ?? "退货") && InWindow(s, r, "fromTime", "toTime")
                && (string.IsNullOrEmpty(r["casher"]) || S(s, "casher") == r["casher"])).ToList();
            return JsonReply(new JObject { ["total"] = docs.Sum(x => D(x, "total")).ToString(CultureInfo.InvariantCulture), ["round"] = docs.Sum(x => D(x, "round")).ToString(CultureInfo.InvariantCulture) });
        }

        private Reply PrintData(Request r)
        {
            var s = Documents().FirstOrDefault(x => S(x, "_code") == r["code"] || S(x, "timeStamp") == r["code"]);
            if (s == null) return Text("");
            var casher = Rows("users").FirstOrDefault(x => I(x, "id") == I(s, "casher"));
            var member = Member(S(s, "vipCode"));
            var payNames = Rows("payTypes").ToDictionary(x => I(x, "id"), x => S(x, "name"));
            return JsonReply(new JObject
            {
                ["Id"] = s["id"], ["Code"] = s["_code"], ["TimeStamp"] = s["timeStamp"], ["OrderTime"] = s["orderDate"], ["SalesModel"] = s["salesModel"],
                ["Cashier"] = I(s, "casher"), ["CashierName"] = S(casher, "fullName"), ["CashierCode"] = S(casher, "userCode"), ["VipCode"] = s["vipCode"],
                ["Discount"] = D(s, "orderOff") == 0 ? 1 : D(s, "orderOff"), ["Repeat"] = I(s, "repeat") == 0 ? 1 : I(s, "repeat"), ["Round"] = s["round"], ["Total"] = s["total"],
                ["SalesItems"] = new JArray(Lines(s).Select(i => new JObject
                {
                    ["MatCode"] = i["matCode"], ["Name"] = i["matName"], ["CommonName"] = S(Material(I(i, "matId")), "commonName"), ["ProductArea"] = i["manufName"],
                    ["Spec"] = i["spec"], ["BatchNum"] = i["batchNum"], ["ValidateDate"] = i["validateDate"], ["Price"] = i["price"], ["Amount"] = i["amount"],
                    ["Discount"] = i["off"] ?? 1, ["Total"] = i["total"], ["Credit"] = i["credit"], ["SalerId"] = I(i, "saler")
                })),
                ["SalesPayments"] = new JArray((s["payments"] ?? new JArray()).Select(x => new JObject
                { ["Name"] = payNames.TryGetValue(I(x, "payType"), out var n) ? n : "", ["Payment"] = x["payment"] })),
                ["Salers"] = new JArray(Lines(s).Select(i => I(i, "saler")).Distinct().Select(id => Rows("users").FirstOrDefault(x => I(x, "id") == id))
                    .Where(x => x != null).Select(x => new JObject { ["SalerCode"] = x["userCode"], ["SalerName"] = x["fullName"] })),
                ["Members"] = member == null ? new JArray() : new JArray(new JObject
                { ["Name"] = member["fullName"], ["IntegralCount"] = member["credit"], ["Value"] = member["value"], ["Code"] = member["cardCode"] })
            });
        }

        private Reply Community(Request r)
        {
            JObject q = null;
            try { q = JObject.Parse(r[""] ?? ""); } catch { }
            var list = Rows("communityPrescriptions").Where(x => q == null || q.Properties().All(p => string.IsNullOrEmpty((string)p.Value)
                || (S(x, p.Name) ?? "").Contains((string)p.Value)));
            return JsonReply(new JObject { ["code"] = q == null ? "1" : "0", ["message"] = q == null ? "参数错误" : "", ["data"] = new JObject { ["prescriptions"] = new JArray(list) } });
        }

        // ---- returns ----
        private static decimal Returnable(JObject line) => D(line, "amount") - D(line, "_returned");

        /// <summary>A sold line in the layout SaleReturnQueryItem reads (indices 0..31).</summary>
        private object[] ReturnRow(JObject s, JObject i)
        {
            decimal orderOff = D(s, "orderOff") == 0 ? 1 : D(s, "orderOff"), total = D(i, "total"), gross = D(i, "price") * D(i, "amount");
            decimal afterOrderOff = Math.Round(total * orderOff, 2);
            var row = new object[32];
            row[0] = I(i, "_iid"); row[1] = S(s, "_code"); row[2] = S(i, "matCode"); row[3] = S(i, "matName"); row[4] = S(i, "unitName");
            row[5] = S(i, "spec"); row[6] = S(i, "manufName"); row[7] = S(i, "batchNum"); row[8] = S(i, "validateDate"); row[9] = D(i, "amount");
            row[10] = D(i, "price"); row[12] = total; row[13] = I(i, "saler"); row[14] = UserName(I(i, "saler")); row[16] = S(i, "shelfName");
            row[17] = I(i, "shelfId"); row[19] = Stock(i) != null ? D(Stock(i), "cost") : D(Material(I(i, "matId")), "purchasePrice");
            row[21] = Returnable(i); row[23] = I(s, "repeat") == 0 ? 1 : I(s, "repeat"); row[24] = gross - total; row[25] = total;
            row[26] = total - afterOrderOff; row[27] = afterOrderOff; row[30] = i["off"] == null ? 1 : D(i, "off"); row[31] = orderOff;
            return row;
        }

        private bool SaleMatches(JObject s, Request r) => S(s, "salesType") == "销售"
            && (string.IsNullOrEmpty(r["saleCode"]) || S(s, "_code") == r["saleCode"])
            && (string.IsNullOrEmpty(r["startDate"]) || Date(OrderDate(s)).Date >= Date(r["startDate"]).Date)
            && (string.IsNullOrEmpty(r["endDate"]) || Date(OrderDate(s)).Date <= Date(r["endDate"]).Date);

        private Reply ReturnQuery(Request r)
        {
            int page = Math.Max(1, int.TryParse(r["currentPage"], out var p) ? p : 1), size = Math.Max(1, int.TryParse(r["pageSize"], out var z) ? z : 10);
            var rows = (from s in Rows("sales").Where(s => SaleMatches(s, r))
                        from i in Lines(s)
                        let m = Material(I(i, "matId"))
                        where Returnable(i) > 0
                           && (string.IsNullOrEmpty(r["matCode"]) || S(i, "matCode") == r["matCode"])
                           && (string.IsNullOrEmpty(r["matName"]) || (S(i, "matName") ?? "").Contains(r["matName"]))
                           && (string.IsNullOrEmpty(r["pinyin"]) || (S(m, "pinyin") ?? "").ToUpper().Contains(r["pinyin"].ToUpper()))
                        select ReturnRow(s, i)).ToList();
            return JsonReply(new JObject
            {
                ["list"] = JArray.FromObject(rows.Skip((page - 1) * size).Take(size)), ["totalCount"] = rows.Count,
                ["totalPage"] = (rows.Count + size - 1) / size, ["curPage"] = page
            });
        }

        /// <summary>Whole orders with something left to return: [id, code, orderDate, casherName, total, vipCode, salesModel, rowCount].</summary>
        private Reply ReturnOrders(Request r) => JsonReply(JArray.FromObject(Rows("sales").Where(s => SaleMatches(s, r) && Lines(s).Any(l => Returnable(l) > 0))
            .Select(s => new object[] { I(s, "_sid"), S(s, "_code"), OrderDate(s), S(s, "casherName"), D(s, "total"), S(s, "vipCode"), S(s, "salesModel"), Lines(s).Count() })));

        /// <summary>
        /// Saves a return: form "items" = JSON [{"id": line id (row[0]), "returnAmount": n}], plus pharmacyId and userId.
        /// Restocks, takes back the points and refunds the card's share, and answers the return code.
        /// </summary>
        private Reply SaveReturn(Request r)
        {
            bool island = I(Pharmacy, "chainType") == IslandChainType;
            Func<string, Reply> fail = msg => island ? JsonReply(new JObject { ["arg1"] = msg }) : Text("");
            JArray req;
            try { req = JArray.Parse(r["items"] ?? ""); } catch { return fail("退货明细无效"); }
            var lines = new List<Tuple<JObject, JObject, decimal>>();
            foreach (JObject x in req)
            {
                int id = (int?)x.GetValue("id", StringComparison.OrdinalIgnoreCase) ?? 0;
                decimal amount = (decimal?)x.GetValue("returnAmount", StringComparison.OrdinalIgnoreCase) ?? 0;
                var sale = Rows("sales").FirstOrDefault(s => Lines(s).Any(l => I(l, "_iid") == id));
                var line = sale == null ? null : Lines(sale).First(l => I(l, "_iid") == id);
                if (line == null) return fail("未找到销售明细：" + id);
                if (amount <= 0 || amount > Returnable(line) - lines.Where(t => t.Item2 == line).Sum(t => t.Item3)) return fail("退货数量超过可退数量：" + S(line, "matName"));
                lines.Add(Tuple.Create(sale, line, amount));
            }
            if (lines.Count == 0) return fail("没有退货明细");
            int userId = int.TryParse(r["userId"], out var u) ? u : 0;
            string code = NextCode("TH");
            var items = new JArray();
            decimal total = 0;
            foreach (var t in lines)
            {
                JObject sale = t.Item1, line = t.Item2; decimal ra = t.Item3, share = ra / D(line, "amount");
                decimal money = Math.Round((decimal)ReturnRow(sale, line)[27] * share, 2);
                line["_returned"] = D(line, "_returned") + ra;
                if (KeepsStock(line) && Stock(line) is JObject st) { st["amount"] = D(st, "amount") + ra; Touch(st); }
                if (Member(S(sale, "vipCode")) is JObject m)
                {
                    decimal paid = Lines(sale).Sum(l => (decimal)ReturnRow(sale, l)[27]);
                    decimal card = (sale["payments"] ?? new JArray()).Where(x => I(x, "payType") == 3).Sum(x => D(x, "payment"));
                    m["credit"] = D(m, "credit") - Math.Round(D(line, "credit") * share, 2);
                    if (paid > 0) m["value"] = D(m, "value") + Math.Round(card * money / paid, 2);
                    Touch(m);
                }
                total -= money;
                var item = (JObject)line.DeepClone();
                item["amount"] = -ra; item["total"] = -money; item["_source"] = S(sale, "_code");
                items.Add(item);
            }
            A("returns").Add(new JObject
            {
                ["_code"] = code, ["_sid"] = A("sales").Count + A("returns").Count + 1, ["salesType"] = "退货", ["salesModel"] = lines[0].Item1["salesModel"],
                ["casher"] = userId, ["casherName"] = UserName(userId), ["orderDate"] = Now, ["vipCode"] = lines[0].Item1["vipCode"],
                ["orderOff"] = 1, ["round"] = 0, ["total"] = total, ["items"] = items, ["remark"] = r["remark"]
            });
            return island ? JsonReply(new JObject { ["arg2"] = code }) : Text(code);
        }

        // ---- e-member ----
        private JObject Param(Request r) { try { return JObject.Parse(r[""] ?? r["param"] ?? "{}"); } catch { return new JObject(); } }
        private JObject EvipById(string id) => Rows("evips").FirstOrDefault(x => S(x["evipInfo"], "id") == id);

        private JToken EvipView(JObject e)
        {
            var v = (JObject)e.DeepClone();
            var m = Rows("vips").FirstOrDefault(x => I(x, "id") == I(e, "_vipId"));
            v["bindingStatus"] = m == null ? 0 : 1;
            v["pharmacyVipInfo"] = m == null ? null : new JObject
            {
                ["id"] = m["id"], ["pharmacyId"] = PharmacyId, ["cardCode"] = m["cardCode"], ["password"] = m["password"], ["value"] = m["value"],
                ["credit"] = m["credit"], ["fullName"] = m["fullName"], ["certNum"] = m["certNum"], ["status"] = m["status"], ["send"] = I(m, "send") == 1,
                ["vipuuid"] = m["vipUuid"], ["evipId"] = m["evipId"]
            };
            return v;
        }

        private Reply EvipLookup(Request r)
        {
            string code = S(Param(r), "barCode");
            if (string.IsNullOrEmpty(code)) return Evip("100001", "请输入会员卡号或手机号", null);
            var found = Rows("evips").Where(e =>
            {
                var m = Rows("vips").FirstOrDefault(x => I(x, "id") == I(e, "_vipId"));
                return new[] { S(e["evipInfo"], "id"), S(e["evipInfo"], "cardCode"), S(e["evipInfo"], "phone"), S(m, "cardCode"), S(m, "mobile") }.Contains(code);
            });
            return Evip(Ok, "", new JObject { ["evipBindingInfos"] = new JArray(found.Select(EvipView)) });
        }

        private Reply CloseTip(Request r)
        {
            var e = EvipById(S(Param(r), "evipId"));
            if (e == null) return Evip("100002", "e会员不存在", false);
            e["bindingTip"] = false;
            return Evip(Ok, "", true);
        }

        private Reply Bind(Request r)
        {
            var q = Param(r);
            var e = EvipById(S(q, "evipId"));
            var m = Rows("vips").FirstOrDefault(x => S(x, "id") == S(q, "vipId"));
            if (e == null) return Evip("100002", "e会员不存在", null);
            if (m == null) return Evip("100003", "会员不存在", null);
            if (I(e, "_vipId") != 0 && I(e, "_vipId") != I(m, "id")) return Evip("100004", "e会员已绑定其他会员", null);
            if (S(m, "evipId") != null && S(m, "evipId") != "" && S(m, "evipId") != S(q, "evipId")) return Evip("100004", "会员已绑定其他e会员", null);
            e["_vipId"] = I(m, "id"); e["bindingTip"] = false;
            m["isEvip"] = 1; m["evipId"] = S(q, "evipId"); Touch(m);
            return Evip(Ok, "", "绑定成功");
        }

        private Reply Consume(Request r)
        {
            var q = Param(r);
            var e = EvipById(S(q, "evipId"));
            if (e == null) return Evip("100002", "e会员不存在", null);
            string couponId = S(q, "couponId");
            JToken coupon = null;
            if (!string.IsNullOrEmpty(couponId))
            {
                coupon = (e["coupons"] ?? new JArray()).Concat(e["generalCouponList"] ?? new JArray()).FirstOrDefault(x => S(x, "id") == couponId);
                if (coupon == null) return Evip("100005", "优惠券不存在或已使用", null);
            }
            decimal credit = D(q, "credit"), value = D(q, "value");
            var m = Rows("vips").FirstOrDefault(x => I(x, "id") == I(e, "_vipId"));
            if (credit > 0 || value > 0)
            {
                if (m == null) return Evip("100003", "e会员未绑定会员卡", null);
                if (value > 0 && S(m, "password") != S(q, "password")) return Evip("100006", "会员密码错误", null);
                if (D(m, "credit") < credit || D(m, "value") < value) return Evip("100007", "会员积分或余额不足", null);
                m["credit"] = D(m, "credit") - credit; m["value"] = D(m, "value") - value; Touch(m);
            }
            if (coupon != null)
            {
                if (coupon["surplusAmount"] != null && I(coupon, "surplusAmount") > 1) coupon["surplusAmount"] = I(coupon, "surplusAmount") - 1;
                else coupon.Remove();
            }
            return Evip(Ok, "", "核销成功");
        }

        // ---- ads and updates (files under the pub folder) ----
        private string PubPath(string urlPath)
        {
            string f = Path.GetFullPath(Path.Combine(_pub, Uri.UnescapeDataString(urlPath.Substring("/pub/".Length)).Replace('/', Path.DirectorySeparatorChar)));
            return f.StartsWith(Path.GetFullPath(_pub)) ? f : "";   // nothing outside the pub folder
        }
        private static bool IsImage(string f) => new[] { ".png", ".jpg", ".jpeg", ".gif", ".bmp" }.Contains(Path.GetExtension(f).ToLower());
        private IEnumerable<string> Files(string dir)
        {
            string root = Path.Combine(_pub, dir.Replace('/', Path.DirectorySeparatorChar));
            return Directory.Exists(root)
                ? Directory.GetFiles(root, "*", SearchOption.AllDirectories).Select(f => f.Substring(root.Length + 1).Replace(Path.DirectorySeparatorChar, '/')).OrderBy(f => f, StringComparer.Ordinal)
                : new string[0];
        }

        /// <summary>The newest version folder of pub/{app}/{channel}/, or 0.0.0.0 when none is published.</summary>
        private string Latest(string app, string channel)
        {
            string root = Path.Combine(_pub, app, channel);
            return (Directory.Exists(root) ? Directory.GetDirectories(root).Select(Path.GetFileName) : new string[0])
                .Where(d => Version.TryParse(d, out _)).OrderByDescending(Version.Parse).FirstOrDefault() ?? "0.0.0.0";
        }

        private Reply VersionXml(string channel, string onlyApp)
        {
            var x = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<ArrayOfApp>\n");
            foreach (var a in Rows("apps").Where(a => onlyApp == null || S(a, "app") == onlyApp))
                x.AppendFormat("  <App><AppId>{0}</AppId><AppName>{1}</AppName><AppVer>{2}</AppVer><AppIcon>{3}</AppIcon><AppPath>{4}</AppPath></App>\n",
                    I(a, "AppId"), Esc(S(a, "AppName")), Latest(S(a, "app"), channel), Esc(S(a, "AppIcon")), Esc(S(a, "AppPath")));
            return new Reply { Text = x.Append("</ArrayOfApp>").ToString(), ContentType = "text/xml; charset=utf-8" };
        }

        private Reply FilesXml(string app, string channel, string ver)
        {
            string dir = app + "/" + channel + "/" + ver;
            if (!Directory.Exists(Path.Combine(_pub, app, channel, ver))) return new Reply { Status = 404, Text = "no such version" };
            int appId = I(Rows("apps").FirstOrDefault(a => S(a, "app") == app), "AppId");
            var x = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<ArrayOfFfFile>\n");
            using (var md5 = MD5.Create())
                foreach (var f in Files(dir).Where(f => f != "files.xml"))
                    x.AppendFormat("  <FfFile><AppId>{0}</AppId><FilePath>{1}</FilePath><Md5>{2}</Md5><RunOnce>false</RunOnce><DownOnce>false</DownOnce><Sort>0</Sort><Install>false</Install><Update>false</Update></FfFile>\n",
                        appId, Esc(f), BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(PubPath("/pub/" + dir + "/" + f)))).Replace("-", ""));
            return new Reply { Text = x.Append("</ArrayOfFfFile>").ToString(), ContentType = "text/xml; charset=utf-8" };
        }

        private static string Esc(string s) => System.Security.SecurityElement.Escape(s ?? "");
    }
}
