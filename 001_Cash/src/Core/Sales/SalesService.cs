/*
 * Holds the till's sales state in static members: the order being rung up, orders held under a
 * name, the last settled order and the current sales mode. AddRow and SaveChanges both run
 * CalculateSum, which reprices each line (optionally through PromotionService), works out member
 * points, rounds the order total, spreads the rounding over the lines and applies the first-order
 * discount before raising OrderCalculated. Settle stamps the order, saves it through
 * StorageAndSalesService, swaps in a fresh order and uploads recent sales on a background thread.
 * The other members read shift totals from local SQLite, build reprint data from SQLite or the
 * server, download pricing, prescription and return data filtered by sales mode, and run pre-sale
 * checks that ask the cashier through message boxes.
 */
using Cash.Configuration;
using Cash.Core.Event;
using Cash.Entity;
using Cash.Entity.Enum;
using Cash.Net;
using Cash.Resources;
using Cash.Support.Data;
using Cash.Support.Net;
using Cash.Support.Tools;
using Cash.Util;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Cash.Core.Sales
{
	public static class SalesService
	{
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Backing field of CurrentOrder. It is assigned only in the CurrentOrder setter, which
		/// moves the Items CollectionChanged handler from the old order to the new one.
		/// </summary>
		private static SalesOrder _currentOrder;

		/// <summary>
		/// The initial mode is one of the four values the SalesModel setter and the prescription
		/// filters test for; any other value skips the Repeat reset and the filtering.
		/// </summary>
		private static string _salesModel = "常规模式";

		/// <summary>
		/// Held orders keyed by the name the cashier gives them. SavePendingOrder refuses a name
		/// that is already present, and OnOrderChanged reads the count to decide the held-order
		/// state.
		/// </summary>
		public static Dictionary<string, SalesOrder> PendingOrders
		{
			get;
			set;
		} = new Dictionary<string, SalesOrder>();

		public static SalesOrder CurrentOrder
		{
			get
			{
				// A missing order is created through the setter, so the collection handler is
				// always attached; it starts in the current sales mode, as the other new orders do.
				SalesOrder result = _currentOrder;
				if (result == null)
				{
					result = new SalesOrder { SalesModel = SalesModel };
					CurrentOrder = result;
				}
				return result;
			}
			// Detaching before reassigning keeps the old order's Items from still calling
			// OnOrderChanged after the order has been replaced, settled or held.
			set
			{
				if (_currentOrder?.Items != null)
				{
					_currentOrder.Items.CollectionChanged -= OnOrderChanged;
				}
				_currentOrder = value;
				if (_currentOrder?.Items != null)
				{
					_currentOrder.Items.CollectionChanged += OnOrderChanged;
					// Raising the handler at once, with null sender and args, reports the new
					// order's state to listeners even though its collection has not changed yet.
					OnOrderChanged(null, null);
				}
			}
		}

		/// <summary>
		/// Reports false only when the current order is empty and at least one order is held.
		/// Example: no lines and two held orders gives false; one line gives true whatever is held.
		/// </summary>
		private static void OnOrderChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (CurrentOrder.Items.Count == 0)
			{
				if (PendingOrders.Count == 0)
				{
					PendingOrderStateChanged?.Invoke(obj: true);
				}
				else
				{
					PendingOrderStateChanged?.Invoke(obj: false);
				}
			}
			else
			{
				PendingOrderStateChanged?.Invoke(obj: true);
			}
		}

		/// <summary>
		/// The order most recently saved by Settle. PlayVoice reads its payments and change after
		/// the current order has already been replaced.
		/// </summary>
		public static SalesOrder PreviousOrder
		{
			get;
			set;
		}

		public static string SalesModel
		{
			get
			{
				return _salesModel;
			}
			// Repeat is reset from the mode the order had, not from _salesModel. Going from 中药模式
			// to 中药补单 keeps the order's Repeat, 中药模式 to 常规模式 sets it to 1, and leaving either 常规
			// mode always sets it to 1.
			set
			{
				// The old mode is taken before anything changes, so ModelChanged listeners get
				// both the previous mode (in the args) and the updated order (as sender).
				ModelChangedEventArg modelChangedEventArg = new ModelChangedEventArg(CurrentOrder.SalesModel);
				_salesModel = value;
				switch (CurrentOrder.SalesModel)
				{
				case "常规模式":
				case "常规补单":
					CurrentOrder.Repeat = 1;
					break;
				case "中药模式":
				case "中药补单":
					if (!(_salesModel == "中药模式") && !(_salesModel == "中药补单"))
					{
						CurrentOrder.Repeat = 1;
					}
					break;
				}
				CurrentOrder.SalesModel = value;
				ModelChanged?.Invoke(CurrentOrder, modelChangedEventArg);
			}
		}

		/// <summary>
		/// Raised with the item as sender before it joins the order; setting Cancel on the args
		/// stops the add, the Head link and the recalculation.
		/// </summary>
		public static event EventHandler<SalesItemEventArgs> RowAdding;

		public static event EventHandler<SalesItemEventArgs> RowAdded;

		public static event EventHandler OrderCalculated;

		/// <summary>
		/// Raised with the current order as sender; a handler that sets Cancel stops the save, the
		/// new order and the upload.
		/// </summary>
		public static event EventHandler<CancelEventArgs> Settling;

		public static event EventHandler Settled;

		public static event EventHandler ModelChanged;

		/// <summary>
		/// Carries true when there is something on the current order or nothing held, and false
		/// when the current order is empty while held orders exist.
		/// </summary>
		public static event Action<bool> PendingOrderStateChanged;

		/// <summary>
		/// Pass needCalculat as false to add several rows and recalculate once with SaveChanges
		/// afterwards.
		/// </summary>
		public static void AddRow(SalesItem item, bool needCalculat = true)
		{
			SalesItemEventArgs e = new SalesItemEventArgs(item);
			if (item.IsOffer)
			{
				// A null bargain-type lookup passes a null SellType to Bargain.GetBargain rather
				// than skipping the assignment.
				item.Bargain = Bargain.GetBargain(Singleton<PromotionService>.GetInstance().GetBargainTypesById(item.MatId)?.SellType);
			}
			RowAdding?.Invoke(item, e);
			if (!e.Cancel)
			{
				CurrentOrder.Items.Add(item);
				// Head is set only after the add, so CollectionChanged handlers run while Head is
				// still unset; CalculateSum needs it, since CalculateItem and CalculateCredit read
				// item.Head.
				item.Head = CurrentOrder;
				RowAdded?.Invoke(item, e);
				if (needCalculat)
				{
					CalculateSum();
				}
			}
		}

		/// <summary>
		/// With needCalculat false, existing promotion prices and the stored Round are kept and
		/// only the totals are rebuilt.
		/// </summary>
		public static void SaveChanges(bool needCalculat = true)
		{
			CalculateSum(needCalculat);
		}

		/// <summary>
		/// The order is stamped, saved, kept as PreviousOrder, replaced by a new order that carries
		/// over the cashier and mode, and only then are Settled, the upload and the voice started;
		/// PlayVoice depends on PreviousOrder being set first.
		/// </summary>
		public static void Settle()
		{
			CancelEventArgs cancelEventArgs = new CancelEventArgs();
			Settling?.Invoke(CurrentOrder, cancelEventArgs);
			if (!cancelEventArgs.Cancel)
			{
				try
				{
					CurrentOrder.Casher = GlobalState.CurrentUser.Id;
					CurrentOrder.CasherName = GlobalState.CurrentUser.FullName;
					CurrentOrder.PosNum = AppConfig.PosNum;
					CurrentOrder.RowCount = CurrentOrder.Items.Count;
					CurrentOrder.VipCode = CurrentOrder?.Member?.CardCode;
					CurrentOrder.EvipId = CurrentOrder?.EvipInfo?.evipInfo?.id;
					CurrentOrder.EvipCardCode = CurrentOrder?.EvipInfo?.evipInfo?.cardCode;
					CurrentOrder.CreateDate = ServiceTime.Now;
					// 重打小票按 timeStamp 找单，每单须不同
					CurrentOrder.TimeStamp = CurrentOrder.CreateDate.Ticks;
					if (GlobalState.IsComplement)
					{
						DateTime? complementDate = GlobalState.ComplementDate;
						// The stored complement day is joined with the current time of day as text
						// and parsed back, so a complement sale keeps the chosen date but a real
						// clock time.
						CurrentOrder.OrderDate = Convert.ToDateTime((complementDate.HasValue ? complementDate.GetValueOrDefault().Date.ToShortDateString() : null) + " " + ServiceTime.Now.ToLongTimeString());
					}
					else
					{
						CurrentOrder.OrderDate = ServiceTime.Now;
					}
					Singleton<StorageAndSalesService>.GetInstance().SaveSalesData(CurrentOrder);
					PreviousOrder = CurrentOrder;
					// The new order goes through the CurrentOrder setter, which moves the
					// collection handler and raises PendingOrderStateChanged for the empty order.
					CurrentOrder = new SalesOrder
					{
						CasherName = PreviousOrder.CasherName,
						Casher = PreviousOrder.Casher,
						IsOnline = NetworkService.IsOnline,
						SalesModel = SalesModel
					};
					Settled?.Invoke(CurrentOrder, EventArgs.Empty);
					// Uploading runs on a background thread so the cashier is not blocked; being a
					// background thread, it does not keep the process alive on exit.
					new Thread(UploadOrders)
					{
						IsBackground = true
					}.Start();
					PlayVoice(isReceivable: false);
				}
				catch (Exception ex)
				{
					// Every failure in the block, including the save, the event handlers and the
					// voice, surfaces as one new exception carrying only the original message.
					throw new Exception("销售数据保存失败，原因：" + ex.Message);
				}
			}
		}

		/// <summary>
		/// Turning complement mode off leaves the previous ComplementDate stored; it is overwritten
		/// only when the mode is turned on again.
		/// </summary>
		public static void SetComplement(DateTime complementDate, bool isComplement = false)
		{
			GlobalState.IsComplement = isComplement;
			if (isComplement)
			{
				GlobalState.ComplementDate = complementDate;
			}
		}

		/// <summary>
		/// Order of work: refresh dates, optionally clear promotions, price each line and its
		/// points, round the total, split the rounding over lines, build the order summary, then
		/// apply the first-order discount and raise OrderCalculated.
		/// </summary>
		private static void CalculateSum(bool needCalculat = true)
		{
			// Both dates are refreshed on every recalculation, and Settle stamps them again when
			// the order is saved.
			CurrentOrder.CreateDate = ServiceTime.Now;
			decimal total;
			decimal roundedTotal;
			if (GlobalState.IsComplement)
			{
				SalesOrder currentOrder = CurrentOrder;
				DateTime? complementDate = GlobalState.ComplementDate;
				currentOrder.OrderDate = ((!complementDate.HasValue) ? null : new DateTime?(complementDate.GetValueOrDefault().Date + ServiceTime.Now.TimeOfDay));
			}
			else
			{
				CurrentOrder.OrderDate = ServiceTime.Now;
			}
			if (needCalculat)
			{
				// ClearProm also zeroes Round, so a full recalculation rounds from scratch; with
				// needCalculat false the earlier Round is carried into the new rounding.
				ClearProm();
			}
			CurrentOrder.Total = decimal.Zero;
			foreach (SalesItem item in CurrentOrder.Items)
			{
				CurrentOrder.Total += CalculateItem(item, needCalculat);
				CalculateCredit(item);
			}
			// The rounding works on the item sum less the old Round; the newly removed amount is
			// added to Round, so Total plus Round always equals the item sum. Example: sum 12.37
			// with Round 0 and option "0" gives total 12.30 and Round 0.07.
			total = CurrentOrder.Total - CurrentOrder.Round;
			roundedTotal = AutoRound(total, CurrentOrder.Round);
			CurrentOrder.Round += total - roundedTotal;
			total = roundedTotal;
			if (CurrentOrder.Items.Any())
			{
				if (CurrentOrder.Items.Count == 1)
				{
					SalesItem singleItem = CurrentOrder.Items.First();
					singleItem.SalesItemVice.round = CurrentOrder.Round;
					CalcItemVice(singleItem);
				}
				else
				{
					foreach (SalesItem laterItem in CurrentOrder.Items.Skip(1))
					{
						laterItem.SalesItemVice.round = ((!(CurrentOrder.Total != decimal.Zero)) ? decimal.Zero : Math.Round(laterItem.SumTotal / CurrentOrder.Total * CurrentOrder.Round, 2, MidpointRounding.AwayFromZero));
						CalcItemVice(laterItem);
					}
					SalesItem firstItem = CurrentOrder.Items.First();
					// The first line takes what is left, so the line shares always add up exactly
					// to Round; in the example above it gets 0.03.
					firstItem.SalesItemVice.round = CurrentOrder.Round - CurrentOrder.Items.Skip(1).Sum((SalesItem i) => i.SalesItemVice.round);
					CalcItemVice(firstItem);
				}
			}
			// The summary is built from the per-line vice values and counts distinct materials, so
			// two lines of the same material count as one type.
			CurrentOrder.SalesOrderVice = new SalesOrderVice
			{
				id = CurrentOrder.Id,
				pharmacyId = CurrentOrder.PharmacyId,
				retailTotal = CurrentOrder.Items.Sum((SalesItem i) => i.SalesItemVice.retailTotal),
				retailDiscount = CurrentOrder.Items.Sum((SalesItem i) => i.SalesItemVice.retailDiscount),
				receivableTotal = CurrentOrder.Items.Sum((SalesItem i) => i.SalesItemVice.receivableTotal),
				receivableDiscount = CurrentOrder.Items.Sum((SalesItem i) => i.SalesItemVice.receivableDiscount),
				amountTotal = CurrentOrder.Items.Sum((SalesItem i) => i.SalesItemVice.totalAmount),
				typeTotal = (from i in CurrentOrder.Items
					select i.MatId).Distinct().Count(),
				createDate = CurrentOrder.CreateDate
			};
			// Total takes the rounded value only after the line shares were split from the
			// unrounded sum.
			CurrentOrder.Total = total;
			// The first-order fields are reset here because GetFirstOffValue leaves FirstOffValue
			// unchanged when the discount value is out of range.
			CurrentOrder.FirstOffValue = decimal.Zero;
			CurrentOrder.FirstOff = decimal.One;
			GetFirstOffValue();
			OrderCalculated?.Invoke(CurrentOrder, EventArgs.Empty);
		}

		private static void CalcItemVice(SalesItem item)
		{
			item.SalesItemVice.realTotal = item.SumTotal - item.SalesItemVice.round;
			// When the line's total amount is zero, the divisor falls back to Total times Repeat;
			// the price is kept to six decimals.
			item.SalesItemVice.realPrice = Math.Round(item.SalesItemVice.realTotal / ((item.SalesItemVice.totalAmount != decimal.Zero) ? item.SalesItemVice.totalAmount : (item.Total * (decimal)item.Repeat)), 6, MidpointRounding.AwayFromZero);
			// Both discounts measure the drop from a reference total to the real total after
			// rounding. Example: retail total 20.00 with real total 17.96 gives a retail discount
			// of 2.04.
			item.SalesItemVice.retailDiscount = item.SalesItemVice.retailTotal - item.SalesItemVice.realTotal;
			item.SalesItemVice.receivableDiscount = item.SalesItemVice.receivableTotal - item.SalesItemVice.realTotal;
		}

		/// <summary>
		/// Returns sum unchanged when auto rounding is off or RoundOption is neither "0" nor "1".
		/// The rounding uses the digits of sum plus round, less the matching digits of round, so a
		/// Round carried over is not removed twice.
		/// </summary>
		public static decimal AutoRound(decimal sum, decimal round)
		{
			decimal result = sum;
			if (!AppConfig.AutoRound)
			{
				return result;
			}
			if (AppConfig.RoundOption == "0")
			{
				// Option "0" drops the last cent digit. Example: sum 12.32 with round 0.05 gives
				// 12.37, digit 7 less 5 is 2, so the result is 12.30.
				result = sum + round;
				decimal cents = result * 100m % 10m;
				decimal roundCents = round * 100m % 10m;
				cents -= roundCents;
				result = sum - cents / 100m;
			}
			else if (AppConfig.RoundOption == "1")
			{
				// Option "1" drops all cents in the same way. Example: sum 12.37 with round 0
				// gives a fraction of 37 and a result of 12.00.
				result = sum + round;
				decimal fraction = result * 100m % 100m;
				decimal roundFraction = round * 100m % 100m;
				fraction -= roundFraction;
				result = sum - fraction / 100m;
			}
			return result;
		}

		/// <summary>
		/// Resets every promoted line except those with PromState 16711680 and those at 2 or below,
		/// so the next PromotionService pass starts from the retail price.
		/// </summary>
		private static void ClearProm()
		{
			CurrentOrder.Round = decimal.Zero;
			foreach (SalesItem item in from i in CurrentOrder.Items
				where i.PromState > 2 && i.PromState != 16711680
				select i)
			{
				item.Price = item.Retail;
				item.PromState = 0;
				item.Off = decimal.One;
				item.CreditRate = decimal.One;
				item.OffValue = 0.0m;
				item.DifferencePrice = 0.0m;
				item.Promotions.Clear();
			}
		}

		/// <summary>
		/// Member-linked lines (PromState 4) are put back to retail, but totals are not
		/// recalculated here; they change only on the next CalculateSum.
		/// </summary>
		public static void ClearVip()
		{
			CurrentOrder.Member = null;
			CurrentOrder.EvipInfo = null;
			foreach (SalesItem item in from i in CurrentOrder.Items
				where i.PromState == 4
				select i)
			{
				item.Price = item.Retail;
				item.PromState = 0;
				item.Off = decimal.One;
				item.CreditRate = decimal.One;
				item.Promotions.Clear();
			}
		}

		/// <summary>
		/// Returns the line's SumTotal, which CalculateSum adds into the order Total; it also
		/// rebuilds the line's SalesItemVice from scratch each time.
		/// </summary>
		private static decimal CalculateItem(SalesItem item, bool needCalculat = true)
		{
			item.Repeat = item.Head.Repeat ?? 1;
			item.TotalOrderAmount = SumAmountSalesItem(item.MatId);
			// The order discount is rounded to four places and stored back, so every line uses the
			// same value; a missing one counts as 1.
			CurrentOrder.OrderOff = decimal.Round(CurrentOrder.OrderOff ?? decimal.One, 4);
			item.OrderOff = (CurrentOrder.OrderOff ?? decimal.One);
			// Lines with PromState 16711680 keep whatever price and discounts they already carry;
			// other lines are repriced only on a full recalculation.
			if (item.PromState != 16711680L && needCalculat)
			{
				Singleton<PromotionService>.GetInstance().Promotion(item);
			}
			item.Off = decimal.Round(item.Off, 4, MidpointRounding.AwayFromZero);
			item.Price = decimal.Round(item.Price, 6, MidpointRounding.AwayFromZero);
			item.Amount = decimal.Round(item.Amount, 6, MidpointRounding.AwayFromZero);
			// Example: price 10, amount 3, Off 0.9, OrderOff 1 and OffValue 2 give 27 - 2 = 25.00,
			// and Repeat 2 makes SumTotal 50.00.
			item.Total = decimal.Round(item.Price * item.Amount * item.Off * item.OrderOff - item.OffValue, 2, MidpointRounding.AwayFromZero);
			item.SumTotal = item.Total * (decimal)item.Repeat;
			item.SumTotal = decimal.Round(item.SumTotal, 2, MidpointRounding.AwayFromZero);
			item.SalesItemVice = new SalesItemVice
			{
				id = item.Id,
				pharmacyId = item.PharmacyId,
				salesId = item.SalesId,
				orderDate = ((CurrentOrder.OrderDate.HasValue ? new DateTime?(CurrentOrder.OrderDate.GetValueOrDefault()) : null) ?? new DateTime(1970L)),
				orderOff = item.OrderOff,
				matid = item.MatId,
				matName = item.MatName,
				saler = item.SalesId,
				salerName = item.SalerName,
				spec = item.Spec,
				repeat = CurrentOrder.Repeat ?? 1,
				retail = item.Retail,
				createDate = CurrentOrder.CreateDate,
				totalAmount = item.Amount * (decimal)item.Repeat
			};
			// The retail total uses the list price and the receivable total the charged price,
			// both over the amount times Repeat; CalcItemVice later compares them with the real
			// total.
			item.SalesItemVice.retailTotal = decimal.Round(item.SalesItemVice.totalAmount * item.Retail, 2, MidpointRounding.AwayFromZero);
			item.SalesItemVice.receivableTotal = decimal.Round(item.Price * item.SalesItemVice.totalAmount, 2, MidpointRounding.AwayFromZero);
			item.SalesItemVice.fullCut = item.OffValue;
			return item.SumTotal;
		}

		/// <summary>
		/// Points are SumTotal times the line CreditRate times the member type rate; with no member
		/// or member type the rate is zero, and lines with IsCredit false earn none.
		/// </summary>
		private static void CalculateCredit(SalesItem item)
		{
			decimal memberRate;
			decimal? creditRate = item.Head.Member?.MemberType?.CreditRate;
			memberRate = (creditRate.HasValue ? creditRate.GetValueOrDefault() : decimal.Zero);
			item.Credit = (item.IsCredit ? (item.SumTotal * item.CreditRate * memberRate) : decimal.Zero);
			Member member = item.Head.Member;
			bool? memberTypeNotInt;
			if (member == null)
			{
				memberTypeNotInt = null;
			}
			else
			{
				MemberType memberType = member.MemberType;
				if (memberType == null)
				{
					memberTypeNotInt = null;
				}
				else
				{
					memberTypeNotInt = !memberType.IsInt;
				}
			}
			bool? cutToWhole = memberTypeNotInt;
			// When the member type's IsInt is false, points are cut to whole numbers toward zero:
			// 18.75 becomes 18. With no member or type the value is kept as is.
			if (cutToWhole ?? false)
			{
				item.Credit = (int)item.Credit;
			}
		}

		/// <summary>
		/// Returns false and leaves everything unchanged on a duplicate name. The held order keeps
		/// its lines and Head links, and the new order takes the current network state and sales
		/// mode.
		/// </summary>
		public static bool SavePendingOrder(string name)
		{
			if (PendingOrders.ContainsKey(name))
			{
				return false;
			}
			PendingOrders.Add(name, CurrentOrder);
			CurrentOrder = new SalesOrder
			{
				IsOnline = NetworkService.IsOnline,
				SalesModel = SalesModel
			};
			return true;
		}

		/// <summary>
		/// An unknown name does nothing. The order is restored through the setter before it is
		/// removed from PendingOrders, so the state event fires while it is still counted as held.
		/// </summary>
		public static void SetDelayToCurrentOrder(string name)
		{
			if (PendingOrders.TryGetValue(name, out SalesOrder pendingOrder))
			{
				CurrentOrder = pendingOrder;
				PendingOrders.Remove(name);
			}
		}

		/// <summary>
		/// Adds Amount times the order's Repeat (1 when unset) for every line of the material.
		/// Example: two lines of 2 and 1 with Repeat 3 give 9.
		/// </summary>
		public static decimal SumAmountSalesItem(int matId)
		{
			return (from x in CurrentOrder.Items.Where((SalesItem x) => x.MatId == matId).ToList()
				select x.Amount * ((decimal?)x.Head.Repeat ?? 1m)).Sum();
		}

		/// <summary>
		/// Same sum limited to lines of one batch; TestSalesItemAmount compares it with the batch
		/// stock.
		/// </summary>
		public static decimal SumAmountSalesItem(int matId, string batchNum)
		{
			return (from x in CurrentOrder.Items.Where((SalesItem x) => x.MatId == matId && x.BatchNum == batchNum).ToList()
				select x.Amount * ((decimal?)x.Head.Repeat ?? 1m)).Sum();
		}

		/// <summary>
		/// Counts the bought amount of every line whose Baoyi promotion gives this material; the
		/// first such promotion supplies the baseline, gift count and cap. Returns 0 when no line
		/// qualifies.
		/// </summary>
		public static int GetBuyGivingOffer(SalesItem salesItem)
		{
			decimal boughtAmount = 0m;
			PromotionItem promotionItem = null;
			foreach (SalesItem item in CurrentOrder.Items)
			{
				if (item.PromotionSaleItem != null && item.PromotionSaleItem.PromotionType == PromotionType.Baoyi && item.PromotionSaleItem.GiveMatId == salesItem.MatId)
				{
					if (promotionItem == null)
					{
						promotionItem = item.PromotionSaleItem;
					}
					boughtAmount += item.Amount * ((decimal?)item.Head.Repeat ?? 1m);
				}
			}
			if (promotionItem != null)
			{
				// Baseline must be nonzero. Convert.ToInt32 rounds halves to even: 5 bought with
				// baseline 2 and GiveNum 1 gives 2.5, which becomes 2, then capped by GiveLimited.
				int giftAmount = Convert.ToInt32(boughtAmount / promotionItem.Baseline * promotionItem.GiveNum);
				if (giftAmount < promotionItem.GiveLimited)
				{
					return giftAmount;
				}
				return promotionItem.GiveLimited;
			}
			return 0;
		}

		public static decimal GetSalesTotalMoney(int pharmacyId, int userId, DateTime startTime, DateTime endTime)
		{
			DbParameter[] parameters = new DbParameter[4]
			{
				DatabaseProvider.GetDbParameter(pharmacyId, "@pharmacyId"),
				DatabaseProvider.GetDbParameter(userId, "@casher"),
				DatabaseProvider.GetDbParameter(startTime, "@fromTime"),
				DatabaseProvider.GetDbParameter(endTime, "@toTime")
			};
			// The time window is half-open, from inclusive to to exclusive, and ifnull makes an
			// empty window return 0 instead of null.
			return SqliteQueryRunner.QueryForScalar<decimal>(" select ifnull(SUM(total),0) as total \r\n                                  from t_sales \r\n                                  where pharmacyId=@pharmacyId \r\n                                  and isDelete=0 \r\n                                  and casher=@casher \r\n                                  and orderDAte>=@fromTime \r\n                                  and orderDAte<@toTime \r\n                                  and salesType='销售'", parameters, CommandType.Text);
		}

		public static decimal GetSalesReturnTotalMoney(int userId, DateTime fromDate, DateTime toDate)
		{
			// Without a server connection the cashier is told and the return total counts as 0.
			if (!NetworkService.TryConnectService(AppConfig.CurrentServer, out TimeSpan _, out bool _))
			{
				MessageBox.Show("因为网络原因，不能获取退货金额！！！", "交班退款统计", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return 0m;
			}
			FormData formData = new FormData();
			formData.Add("pharmacyId", GlobalState.CurrentPharmacy.Id.ToString());
			formData.Add("fromTime", fromDate.ToString("yyyy-MM-dd HH:mm:ss"));
			formData.Add("toTime", toDate.ToString("yyyy-MM-dd HH:mm:ss"));
			formData.Add("casher", userId.ToString());
			formData.Add("salesType", "退货");
			try
			{
				Dictionary<string, string> returnMoney = JsonConvert.DeserializeObject<Dictionary<string, string>>(NetworkProvider.DownloadString(ApiUrlResource.GetReturnMoney, formData, 5000, isGzip: true));
				if (returnMoney.Count > 0)
				{
					// The return amount is total plus round; an empty reply gives 0, and a missing
					// key or a bad number lands in the catch and also gives 0.
					return Convert.ToDecimal(returnMoney["total"]) + Convert.ToDecimal(returnMoney["round"]);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("获取退款金额失败，请联系技术人员！", "交班退款统计", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Logger.Error(CoreResource.ErrorMsgFormat, "获取退款金额失败", ex.Message, ex.StackTrace);
			}
			return 0m;
		}

		public static decimal GetSalesPayment(int pharmacyId, int casher, DateTime fromTime, DateTime toTime, int payType)
		{
			decimal result = 0m;
			DbParameter[] parameters = new DbParameter[5]
			{
				DatabaseProvider.GetDbParameter(pharmacyId, "@pharmacyId"),
				DatabaseProvider.GetDbParameter(casher, "@casher"),
				DatabaseProvider.GetDbParameter(fromTime, "@fromTime"),
				DatabaseProvider.GetDbParameter(toTime, "@toTime"),
				DatabaseProvider.GetDbParameter(payType, "@payType")
			};
			try
			{
				// Sums payments of one pay type for the cashier's non-deleted sales in the window;
				// any query error is logged and 0 is returned.
				result = SqliteQueryRunner.QueryForScalar<decimal>("select ifnull(sum(payment),0) as payment \r\n                                  from t_sales s \r\n                                  left join t_sales_payment p on s.id = p.salesId \r\n                                  where s.casher = @casher \r\n                                  and s.isDelete=0 \r\n                                  and p.pharmacyId = @pharmacyId \r\n                                  and s.orderDAte >= @fromTime \r\n                                  and s.orderDAte < @toTime \r\n                                  and payType = @payType", parameters, CommandType.Text);
			}
			catch (Exception ex)
			{
				Logger.Error(CoreResource.ErrorMsgFormat, "获取销售额异常", ex.Message, ex.StackTrace);
			}
			return result;
		}

		public static Dictionary<string, decimal> GetPaymentClasses(int pharmacyId, int casher, DateTime fromTime, DateTime toTime)
		{
			DbParameter[] parameters = new DbParameter[4]
			{
				DatabaseProvider.GetDbParameter(pharmacyId, "@pharmacyId"),
				DatabaseProvider.GetDbParameter(casher, "@casher"),
				DatabaseProvider.GetDbParameter(fromTime, "@fromTime"),
				DatabaseProvider.GetDbParameter(toTime, "@toTime")
			};
			try
			{
				// Line totals are multiplied by tieshu. The order-level ixbenexOff and round are
				// taken off only against the first item of each sale, so they are counted once. A
				// separate 'Rebate' row sums ixbenexOff. Any error gives an empty dictionary.
				return (from x in SqliteQueryRunner.QueryForDictionaryList("select m.typeNum as typeNum,\r\n                                  ifnull(sum(i.total*s.tieshu)-sum(case i.id=(select id from t_sales_item where salesId=s.id order by id limit 1) when 1 then s.[ixbenexOff]+s.[round] else 0 end),0) as total \r\n                                  from t_sales_item i  \r\n                                  join t_material m on i.matId=m.id \r\n                                  join t_sales s on s.pharmacyId = i.pharmacyId and s.id=i.salesId \r\n                                  where s.casher = @casher \r\n                                  and s.isDelete=0 \r\n                                  and s.pharmacyId = @pharmacyId \r\n                                  and s.orderDAte >= @fromTime \r\n                                  and s.orderDAte < @toTime \r\n                                  group by m.typeNum\r\n                                  UNION\r\n                                  select 'Rebate' as typeNum,sum(ixbenexOff) as total\r\n                                  from t_sales s \r\n                                  where s.casher = @casher \r\n                                  and s.pharmacyId = @pharmacyId \r\n                                  and s.isDelete=0 \r\n                                  and s.orderDAte >= @fromTime \r\n                                  and s.orderDAte < @toTime ", parameters, CommandType.Text)
					select new
					{
						// Keys come from typeNum plus the separate 'Rebate' row; a null sum, as
						// the Rebate row gives when no sales match, is stored as 0.
						typeNum = x["typeNum"],
						total = x["total"]
					}).ToDictionary(k => k.typeNum.ToString(), v => Convert.IsDBNull(v.total) ? 0.0m : Convert.ToDecimal(v.total));
			}
			catch (Exception ex)
			{
				Logger.Error(CoreResource.ErrorMsgFormat, "获取收款类别汇总信息异常", ex.Message, ex.StackTrace);
			}
			return new Dictionary<string, decimal>();
		}

		private static void UploadOrders()
		{
			// Retries cover seven days back through the end of today, picking up sales not yet
			// uploaded from earlier attempts.
			DateTime dateFrom = ServiceTime.Now.Date.AddDays(-7.0);
			DateTime dateTo = ServiceTime.Now.Date.AddDays(1.0);
			SalesUploadService.UploadSalesOrder(SalesUploadService.GetSales(dateFrom, dateTo, upState: false, GlobalState.IsDa, isSalesUp: true));
		}

		/// <summary>
		/// Returns null for an empty code or when no matching sale exists in this pharmacy;
		/// otherwise fills cashier, lines, payments, member and optionally salers before
		/// ComputeOrderData.
		/// </summary>
		public static SalesPrintData GetSalesPrintDataByCode(string code)
		{
			if (string.IsNullOrEmpty(code))
			{
				return null;
			}
			string sql = " select id,code,timeStamp,orderDate as orderTime,salesModel,casher as cashier,casherName as cashierName,total,round,\r\n                            orderOff as discount,tieshu as repeat,vipCode\r\n                            from t_sales ";
			// A code of digits only is matched against timeStamp, which Settle sets from the
			// creation ticks, so reprinting works by either the timestamp or the order code.
			sql = (Regex.IsMatch(code, "^\\d+$") ? (sql + " where timeStamp = @code and pharmacyId = @pharmacyId ") : (sql + " where code = @code and pharmacyId = @pharmacyId "));
			SalesPrintData salesPrintData = SqliteQueryRunner.QueryForObject<SalesPrintData>(sql, new DbParameter[2]
			{
				DatabaseProvider.GetDbParameter(code, "@code"),
				DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId")
			}, CommandType.Text);
			if (salesPrintData == null)
			{
				return null;
			}
			sql = " select userCode,fullName from t_user where id = @userId ";
			Dictionary<string, object> cashier = SqliteQueryRunner.QueryForDictionary(sql, new DbParameter[1]
			{
				DatabaseProvider.GetDbParameter(salesPrintData.Cashier, "@userId")
			}, CommandType.Text);
			// DBNull or null columns become empty strings so the receipt never shows a null
			// cashier.
			salesPrintData.CashierCode = ((!Convert.IsDBNull(cashier["userCode"])) ? (cashier["userCode"]?.ToString() ?? "") : "");
			salesPrintData.CashierName = ((!Convert.IsDBNull(cashier["fullName"])) ? (cashier["fullName"]?.ToString() ?? "") : "");
			DbParameter[] parameters = new DbParameter[2]
			{
				DatabaseProvider.GetDbParameter(salesPrintData.Id, "@id"),
				DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId")
			};
			sql = " select item.matCode,item.matName as name,mat.commonName,item.manufName as productArea,item.spec,item.batchNum,\r\n\t\t\t         strftime('%Y-%m-%d %H:%M:%S', item.validateDate) as validateDate,\r\n                     item.price,item.amount,item.off as Discount,item.total as total,item.credit,item.Saler as salerId,\r\n                     item.promDescription\r\n                     from t_sales_item  as item \r\n                     left join t_material as mat on item.matId = mat.id\r\n                     where item.salesId = @id and item.pharmacyId = @pharmacyId ";
			List<SalesPrintData.SalesItem> items = SqliteQueryRunner.QueryForObjectList<SalesPrintData.SalesItem>(sql, parameters, CommandType.Text);
			salesPrintData.SalesItems.AddRange(items);
			sql = "select case sp.payType when 1 then '现金'\r\n\t\t\t\t\t\t\t\t\t\t\t when 2 then '银行卡'\r\n\t\t\t\t\t\t\t\t\t\t\t when 3 then '储值卡'\r\n\t\t\t\t\t\t\t\t\t\t\t when 4 then '购物券'\r\n\t\t\t\t\t\t\t\t\t\t\t when 5 then '医保卡'\r\n                                             when 0 then '找零'\r\n\t\t\t\t\t\t\t\t\t\t\t else ifnull(ptype.name,'') end as name,\r\n\t\t\t               sp.payment\r\n                    from t_sales_payment as sp \r\n                    left join t_payment_type as ptype on sp.payType = ptype.id \r\n                    where sp.salesId = @id and sp.pharmacyId = @pharmacyId ";
			List<SalesPrintData.SalesPayment> payments = SqliteQueryRunner.QueryForObjectList<SalesPrintData.SalesPayment>(sql, parameters, CommandType.Text);
			salesPrintData.SalesPayments.AddRange(payments);
			// A member block is added only when the stored VIP code is not blank.
			if (!string.IsNullOrEmpty(salesPrintData.VipCode?.Trim()))
			{
				sql = " select fullName as name,credit as integralCount,value,cardCode as code  from t_vip where cardCode = @vipCode and status = 1 and pharmacyId = @pharmacyId";
				DbParameter[] memberParameters = new DbParameter[2]
				{
					DatabaseProvider.GetDbParameter(salesPrintData.VipCode, "@vipCode"),
					DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId")
				};
				SalesPrintData.Member member = SqliteQueryRunner.QueryForObject<SalesPrintData.Member>(sql, memberParameters, CommandType.Text);
				salesPrintData.Members.Add(member);
				if (salesPrintData.SalesPayments.Any((SalesPrintData.SalesPayment x) => x.Name.Equals("储值卡：")))
				{
					salesPrintData.ShowMemberInfo = true;
				}
			}
			if (AppConfig.PrintSaler)
			{
				// Distinct salers are joined with commas, breaking before a comma after the last
				// one. Example: ids 3, 7, 3 become "3,7".
				List<int> salerIds = (from x in salesPrintData.SalesItems
					select x.SalerId).Distinct().ToList();
				string joinedSalerIds = "";
				foreach (int salerId in salerIds)
				{
					joinedSalerIds += salerId;
					if (salerIds.IndexOf(salerId) == salerIds.Count - 1)
					{
						break;
					}
					joinedSalerIds += ",";
				}
				// The pharmacy id and saler ids are integers formatted straight into the text;
				// only unlocked users are returned.
				sql = $" select userCode as SalerCode,fullName as SalerName from t_user where pharmacyId = {GlobalState.CurrentPharmacy.Id} ";
				sql += $" and id in ({joinedSalerIds}) and lock = 0";
				List<SalesPrintData.Saler> salers = SqliteQueryRunner.QueryForObjectList<SalesPrintData.Saler>(sql);
				salesPrintData.Salers.AddRange(salers);
			}
			ComputeOrderData(salesPrintData);
			return salesPrintData;
		}

		/// <summary>
		/// Returns null when the reply is empty or deserializes to null; otherwise the totals are
		/// derived the same way as for local data.
		/// </summary>
		public static SalesPrintData GetSalesPrintDataByCodeOnline(string code)
		{
			FormData formData = new FormData();
			formData.Add("code", code);
			string json = NetworkProvider.DownloadString(ApiUrlResource.GetSalesPrintData, formData, 20000, isGzip: true);
			if (string.IsNullOrEmpty(json))
			{
				return null;
			}
			SalesPrintData salesPrintData = JsonConvert.DeserializeObject<SalesPrintData>(json);
			if (salesPrintData == null)
			{
				return null;
			}
			ComputeOrderData(salesPrintData);
			return salesPrintData;
		}

		/// <summary>
		/// Walks the lines once to gather pre-discount value, line discounts, points and the
		/// shortfall that line discounts do not explain, then fills the order's summary fields from
		/// them.
		/// </summary>
		private static void ComputeOrderData(SalesPrintData order)
		{
			decimal discount = default(decimal);
			decimal beforeDiscount = default(decimal);
			decimal less = default(decimal);
			decimal points = default(decimal);
			foreach (SalesPrintData.SalesItem salesItem in order.SalesItems)
			{
				salesItem.BeforeDiscount = salesItem.Price * salesItem.Amount;
				// discount collects the line discounts, beforeDiscount the pre-discount value, and
				// points the points shown as the member's current points.
				discount += salesItem.BeforeDiscount * (decimal.One - salesItem.Discount);
				beforeDiscount += salesItem.BeforeDiscount;
				points += salesItem.Credit;
				// The gap compares the discounted line value with its total before the order
				// discount; order.Discount must be nonzero. Example: price 10, amount 2, discount
				// 0.9, total 16 and order discount 1 give 18 - 16 = 2, added once per repeat.
				decimal gap = salesItem.Price * salesItem.Discount * salesItem.Amount - salesItem.Total / order.Discount;
				if (gap > 0.01m)
				{
					less += gap * (decimal)order.Repeat;
				}
				salesItem.Total = Math.Round(salesItem.Total, 2, MidpointRounding.AwayFromZero);
				if (AppConfig.PrintPromStr)
				{
					salesItem.Name = string.IsNullOrEmpty(salesItem.PromDescription?.Trim()) ? salesItem.Name : $"[{salesItem.PromDescription}]{salesItem.Name}";
				}
			}
			order.Less = less;
			SalesPrintData.Member member = order.Members.FirstOrDefault();
			if (member != null)
			{
				member.CurrentIntegral = points;
			}
			// With PrintItemOff the receipt shows the full pre-discount sum and the line discounts
			// separately; without it, the discounted sum and no line discount.
			order.Count = (AppConfig.PrintItemOff ? beforeDiscount : (beforeDiscount - discount));
			order.SingleCount = (AppConfig.PrintItemOff ? discount : decimal.Zero);
			// The order discount applies to the value after line discounts. Example: 20 before, 2
			// in line discounts and order discount 0.95 give (18) * 0.05 = 0.90.
			discount = (beforeDiscount - discount) * (decimal.One - order.Discount);
			order.AllDiscount = discount;
		}

		/// <summary>
		/// Only the first pricing has its lines loaded here; others load theirs when
		/// GetPricingItems is called for them.
		/// </summary>
		public static List<Pricing> GetAllPricing()
		{
			List<Pricing> pricings = JsonConvert.DeserializeObject<List<Pricing>>(NetworkProvider.DownloadString(ApiUrlResource.GetAllPricings));
			if (pricings != null && pricings.Count > 0)
			{
				GetPricingItems(pricings[0]);
			}
			return pricings;
		}

		/// <summary>
		/// Lines are downloaded only when the pricing has none, so repeated calls reuse the loaded
		/// lines.
		/// </summary>
		public static void GetPricingItems(Pricing pri)
		{
			if (pri.Items.Count == 0)
			{
				FormData formData = new FormData();
				formData.Add("headId", pri.Id.ToString());
				List<SalesItem> items = JsonConvert.DeserializeObject<List<SalesItem>>(NetworkProvider.DownloadString(ApiUrlResource.GetPricingItems, formData));
				foreach (SalesItem item in items)
				{
					// Pnum becomes the repeat count, rounded to an integer by Convert.ToInt32, and
					// the pricing's dose and cost figures fill the sale fields.
					item.Repeat = Convert.ToInt32(Convert.ToDecimal(pri.Pnum));
					item.Amount = item.Dose;
					item.Total = item.TotalCost;
					item.Price = item.Cost;
					item.PricingId = pri.Id;
					pri.Items.Add(item);
				}
			}
		}

		/// <summary>
		/// PreId takes each downloaded prescription's Id; a null download gives null.
		/// </summary>
		public static List<Cash.Entity.Rx> GetPrescriptions()
		{
			List<Cash.Entity.Rx> prescriptions = JsonConvert.DeserializeObject<List<Cash.Entity.Rx>>(NetworkProvider.DownloadString(ApiUrlResource.GetPrescriptions));
			prescriptions?.ForEach(delegate(Cash.Entity.Rx x)
			{
				x.PreId = x.Id;
			});
			// 常规 modes keep every prescription not of type 6, including those with no type; 中药
			// modes keep only type 6; any other mode returns the list unfiltered.
			if (SalesModel == "常规模式" || SalesModel == "常规补单")
			{
				return prescriptions?.FindAll((Cash.Entity.Rx x) => x.PrescriptionType != 6 || !x.PrescriptionType.HasValue).ToList();
			}
			if (SalesModel == "中药模式" || SalesModel == "中药补单")
			{
				return prescriptions?.FindAll((Cash.Entity.Rx x) => x.PrescriptionType == 6 && x.PrescriptionType.HasValue).ToList();
			}
			return prescriptions;
		}

		public static Cash.Entity.Rx Prescription2Rx(Prescription prescription)
		{
			return new Cash.Entity.Rx
			{
				Id = "",
				PharmacyId = "",
				PharmacyName = "电子处方",
				BranchId = "",
				BranchCode = "",
				BranchName = "",
				Status = 0,
				PrescriptionType = 0,
				MedicalType = "",
				PayType = 0,
				OutPatient = "",
				Department = "",
				PrescriptionCode = "电子处方",
				PrescriptionDate = ServiceTime.Now,
				Clinical = "",
				Advice = "",
				PatientName = "电子处方患者",
				Sex = 0,
				Age = 0,
				CardCode = "",
				Phone = "",
				Address = "",
				Money = 0.0,
				Doctor = "",
				AuditUserId = "",
				AuditUserName = "",
				AuditDate = ServiceTime.Now,
				AuditOpinion = "",
				AuditResult = 0,
				DeploymentUserId = "",
				DeploymentUserName = "",
				DeploymentDate = ServiceTime.Now,
				RecheckUserId = "",
				RecheckUserName = "",
				RecheckDate = ServiceTime.Now,
				GrantUserId = "",
				GrantUserName = "",
				GrantDate = ServiceTime.Now,
				Repeat = 1,
				AgentName = "",
				AgentCard = "",
				Nature = 0,
				VipCode = "",
				PregnancyDay = 0,
				Liver = 0,
				Renal = 0,
				CreateDate = ServiceTime.Now,
				CreateUserId = "",
				UpdateDate = ServiceTime.Now,
				UpdateUserId = "",
				SalesId = 0,
				SalesCode = "",
				SalesDate = ServiceTime.Now,
				Finish = true,
				PreId = "0",
				RegisterItems = new List<RegisterItem>
				{
					new RegisterItem
					{
						MatCode = "Y0001"
					},
					new RegisterItem
					{
						MatCode = "Y0002"
					}
				}
			};
		}

		/// <summary>
		/// Unlike GetPrescriptions, a missing or empty reply gives an empty list rather than null;
		/// the mode filter is the same.
		/// </summary>
		public static List<Prescription> GetCommunityPrescriptions(Dictionary<string, string> para)
		{
			// The parameters go as a JSON body while the request is labelled form-urlencoded.
			string json = JsonConvert.SerializeObject(para);
			FFResponse<Data> response = JsonConvert.DeserializeObject<FFResponse<Data>>(NetworkProvider.DownloadString(ApiUrlResource.GetCommunityPrescriptions, null, 20000, isGzip: true, "application/x-www-form-urlencoded", json));
			if (response?.Data?.Prescriptions == null || !response.Data.Prescriptions.Any())
			{
				return new List<Prescription>();
			}
			if (SalesModel == "常规模式" || SalesModel == "常规补单")
			{
				return response.Data.Prescriptions.FindAll((Prescription x) => x.PrescriptionType != 6 || !x.PrescriptionType.HasValue).ToList();
			}
			if (SalesModel == "中药模式" || SalesModel == "中药补单")
			{
				return response.Data.Prescriptions.FindAll((Prescription x) => x.PrescriptionType == 6 && x.PrescriptionType.HasValue).ToList();
			}
			return response.Data.Prescriptions;
		}

		/// <summary>
		/// Each parameter becomes a form field; any download or parse failure is logged and gives
		/// null, so callers must test for null.
		/// </summary>
		public static ReturnResponse<object[]> GetReturnItem(Dictionary<string, string> parameters)
		{
			try
			{
				FormData formData = new FormData();
				foreach (KeyValuePair<string, string> parameter in parameters)
				{
					formData.Add(parameter.Key, parameter.Value);
				}
				return JsonConvert.DeserializeObject<ReturnResponse<object[]>>(NetworkProvider.DownloadString("/saleReturn/saleReturn/SaleReturnAction_queryData.do", formData, 100000, isGzip: true));
			}
			catch (Exception ex)
			{
				Logger.Error(CoreResource.Error, "获取可单品退货数据异常", ex.Message, ex.StackTrace);
				return null;
			}
		}

		public static List<object[]> GetReturnOrder(Dictionary<string, string> parameters)
		{
			try
			{
				FormData formData = new FormData();
				foreach (KeyValuePair<string, string> parameter in parameters)
				{
					formData.Add(parameter.Key, parameter.Value);
				}
				return JsonConvert.DeserializeObject<List<object[]>>(NetworkProvider.DownloadString("/saleReturn/saleReturn/SaleReturnAction_querySaleData.do", formData, 10000, isGzip: true));
			}
			catch (Exception ex)
			{
				Logger.Error(CoreResource.Error, "获取可整单退货数据异常", ex.Message, ex.StackTrace);
				return null;
			}
		}

		public static List<object[]> GetReturnItemByOrder(int salesId, string code)
		{
			FormData formData = new FormData();
			formData.Add("id", salesId.ToString());
			formData.Add("code", code);
			try
			{
				return JsonConvert.DeserializeObject<List<object[]>>(NetworkProvider.DownloadString("/saleReturn/saleReturn/SaleReturnAction_findItemData.do", formData, 10000, isGzip: true));
			}
			catch (Exception ex)
			{
				Logger.Error(CoreResource.Error, "获取可整单退货明细数据异常", ex.Message, ex.StackTrace);
				return null;
			}
		}

		public static string SaveReturn(Dictionary<string, string> parameters)
		{
			string reply = NetworkProvider.DownloadStringReturn("/saleReturn/saleReturn/SaleReturnAction_saveData.do", parameters, GlobalState.CurrentPharmacy.Id, GlobalState.CurrentUser.Id, 10000);
			// For Island chains the reply is JSON: a non-empty arg1 is thrown as the error and
			// arg2 is returned. Other chains return the raw reply and treat an empty one as an
			// error.
			if (GlobalState.CurrentPharmacy.ChainType == PharmacyChainType.Island)
			{
				ReturnResponse<object[]> returnResponse = JsonConvert.DeserializeObject<ReturnResponse<object[]>>(reply);
				if (!string.IsNullOrEmpty(returnResponse.arg1))
				{
					throw new Exception(returnResponse.arg1);
				}
				return returnResponse.arg2;
			}
			if (string.IsNullOrEmpty(reply))
			{
				throw new Exception("未知！");
			}
			return reply;
		}

		/// <summary>
		/// Does nothing unless voice is on. The receivable branch speaks the current order's total;
		/// the other speaks the settled order's payments.
		/// </summary>
		public static void PlayVoice(bool isReceivable)
		{
			if (AppConfig.Voice)
			{
				if (isReceivable)
				{
					SpeakerHelper.SpeakReceivable(CurrentOrder.Total);
					return;
				}
				ReadOnlyCollection<PayType> allPayments = Singleton<PaymentService>.GetInstance().PayTypes;
				// Payments with PayType 0 or below are left out, so the amount spoken is the sum
				// of real payments, with change passed separately; each is named from
				// PaymentService's pay types.
				Dictionary<string, decimal> paymentDic = PreviousOrder.Payments.Where((SalesPayment x) => x.PayType > 0).ToDictionary((SalesPayment k) => allPayments.First((PayType m) => m.Id == k.PayType).Name, (SalesPayment v) => v.Payment);
				SpeakerHelper.SpeakPayment(PreviousOrder.Payments.Where((SalesPayment x) => x.PayType > 0).Sum((SalesPayment p) => p.Payment), PreviousOrder.PayBack, paymentDic);
			}
		}

		/// <summary>
		/// Shows a warning and returns false when the order's amount for this material and batch
		/// exceeds the batch stock.
		/// </summary>
		public static bool TestSalesItemAmount(SalesItem item)
		{
			if (SumAmountSalesItem(item.MatId, item.BatchNum) > item.BatchAmount)
			{
				MessageBox.Show($"药品：{item.CommonName},库存批号:{item.BatchNum},库存不足！", "提示信息");
				return false;
			}
			return true;
		}

		public static bool TestSalesItemPrice(SalesItem item)
		{
			// Lines of type "G" and lines with PromState 16711680 skip both price checks.
			if (item.TypeNum == "G" || item.PromState == 16711680)
			{
				return true;
			}
			if (item.Price < item.Cost && MessageBox.Show($"药品：{item.MatName}售价低于成本价!是否继续销售？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
			{
				return false;
			}
			// Each check asks the cashier and fails only on a non-Yes answer. Example: retail 10
			// and price 21 exceed twice retail and prompt.
			if (item.Price > item.Retail * 2m && MessageBox.Show($"药品：{item.MatName}售价高于零售价格两倍!是否继续销售？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Every warning for the material is checked in turn; a block or a declined prompt returns
		/// false at once.
		/// </summary>
		public static bool TestSalesItemWarn(SalesItem item, bool isItemself = false)
		{
			foreach (MatWarn warn in Singleton<MaterialService>.GetInstance().GetMaterialWarn(item.MatId))
			{
				decimal totalAmount = SumAmountSalesItem(item.MatId);
				if (isItemself)
				{
					decimal amountInOrder = totalAmount;
					decimal itemAmount = item.Amount;
					int? repeat = CurrentOrder.Repeat;
					// With isItemself the item's own amount times the order Repeat is added to
					// what the order holds. Example: 2 already, item 3, Repeat 1 gives 5, which
					// exceeds a maximum of 4.
					totalAmount = amountInOrder + itemAmount * (decimal)(repeat ?? 1);
				}
				if (totalAmount > Convert.ToDecimal(warn.MaxUnit))
				{
					if (warn.WarnType == WarnType.禁止销售)
					{
						MessageBox.Show($"药品：{item.MatName}销售数量超过了最大剂量,不允许销售！", "提示信息");
						return false;
					}
					if (MessageBox.Show($"药品：{item.MatName}销售数量超过了最大剂量，确定购买？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Shows the interaction and prescription notices for information only and returns true in
		/// every case.
		/// </summary>
		public static bool TextSalesItemIsRxHaveForbiden(SalesItem item)
		{
			string forbiddenNames = Singleton<MaterialService>.GetInstance().HaveForbiden(item.MatId, CurrentOrder.Items);
			if (!string.IsNullOrEmpty(forbiddenNames))
			{
				MessageBox.Show($"{item.MatName}与{forbiddenNames}配合应用，将出现毒副作用，或降低疗效等后果的用药禁忌，请谨慎服用", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			if (item.IsRx && AppConfig.TipRx)
			{
				MessageBox.Show($"药品：{item.MatName}为处方药!", "提示信息");
			}
			return true;
		}

		public static void GetFirstOffValue()
		{
			// Total plus Round equals the item sum before rounding, so the first-order discount is
			// taken from the unrounded amount.
			decimal preRoundTotal = CurrentOrder.Total + CurrentOrder.Round;
			if (GlobalState.IsEvip && !string.IsNullOrEmpty(CurrentOrder.EvipInfo?.firstOrderRule?.discount?.discount))
			{
				// The discount text is on a scale of ten: "8.5" becomes 0.85. It is applied only
				// when strictly between 0 and 1.
				CurrentOrder.FirstOff = Convert.ToDecimal(CurrentOrder.EvipInfo?.firstOrderRule?.discount?.discount) / 10m;
				if (CurrentOrder.FirstOff < decimal.One && CurrentOrder.FirstOff > decimal.Zero)
				{
					decimal maxOffValue = Convert.ToDecimal(CurrentOrder.EvipInfo.firstOrderRule?.discount?.discountMaxPrice ?? "-1");
					// A missing cap defaults to -1, which means no cap. Example: sum 100 at 0.85
					// gives 15, and a cap of 10 lowers it to 10.
					CurrentOrder.FirstOffValue = ((maxOffValue < decimal.Zero) ? (preRoundTotal * (decimal.One - CurrentOrder.FirstOff)) : ((!(preRoundTotal * (decimal.One - CurrentOrder.FirstOff) > maxOffValue)) ? (preRoundTotal * (decimal.One - CurrentOrder.FirstOff)) : maxOffValue));
					CurrentOrder.FirstOffValue = decimal.Round(CurrentOrder.FirstOffValue, 2, MidpointRounding.AwayFromZero);
				}
			}
			else
			{
				CurrentOrder.FirstOff = decimal.One;
				CurrentOrder.FirstOffValue = decimal.Zero;
			}
			// IxbenexOff stores the first-order discount, and RealPay is the rounded total less it.
			CurrentOrder.IxbenexOff = CurrentOrder.FirstOffValue;
			CurrentOrder.RealPay = CurrentOrder.Total - CurrentOrder.FirstOffValue;
		}
	}
}
