/*
 * Builds a list of data updaters for a pharmacy chain type and runs them in Order. It then applies
 * the locally stored sales again to storage and member balances. SyncData picks the updaters and
 * starts the thread. UpdateData forwards each updater's own events through the item events and
 * collects failures in Exceptions. A run ends with either CatchException (when any updater failed)
 * or UpdateComplete, never both, so callers should handle both events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Cash.Configuration;
using Cash.Core.Event;
using Cash.Core.Sales;
using Cash.Core.Sync.Updater;
using Cash.Core.Vip;
using Cash.Entity;
using Cash.Entity.Enum;
using Cash.Support.Tools;
using NLog;

namespace Cash.Core.Sync
{
	/// <summary>
	/// Runs the chosen updaters one after another on a background thread and reports through events
	/// raised on that thread, so UI handlers must marshal to the UI thread. Exceptions is
	/// cleared at the start of each run, so errors from earlier runs do not carry over.
	/// </summary>
	public class SynchronousDataService
	{
		private readonly Logger _logger = LogManager.GetCurrentClassLogger();

		public List<String> Exceptions { get; set; } = new List<String>();

		private List<IDataUpdater> Updaters { get; set; }

		private Boolean IsAllSync { get; set; }

		public event Action<Int32> UpdateStart;

		public event Action<Int32> Updating;

		public event Action<SynchronousDataService> UpdateComplete;

		public event Action<String, Int32> UpdateItemStart;

		public event Action<Int32> UpdatingItem;

		public event Action<String> UpdateItemComplete;

		public event Action<Exception> CatchException;

		public void SyncData(PharmacyChainType chanType, Boolean isAllSync, List<String> updaterNames = null)
		{
			IsAllSync = isAllSync;
			Exceptions.Clear();

			Updaters = new List<IDataUpdater>();

			// Added with Order 0. OrderBy is a stable sort, so this runs before
			// DepartmentDataUpdater, which also has Order 0, unless the None branch replaces the
			// list.
			Updaters.Add(new PharmacyDataUpdater { Order = 0 });

			if (chanType != PharmacyChainType.None)
			{
				// Position in this list does not matter because UpdateData sorts by Order.
				// MemberTypeDataUpdater (5) runs before MembersDataUpdater (6), and
				// BargainTypeDataUpdater (14) runs before BargainDataUpdater (15). Order 3 is
				// taken by the role updater added after the branch.
				var updaters = new List<IDataUpdater>
							   {
								   new DepartmentDataUpdater {Order = 0},
								   new UnitsDataUpdater {Order = 1},
								   new ShelvesDataUpdater {Order = 2},
								   new UsersDataUpdater {Order = 4},
								   new MembersDataUpdater {Order = 6},
								   new MemberTypeDataUpdater { Order = 5 },
								   new MaterialsDataUpdater { Order = 7 },
								   new StorageDataUpdater { Order = 8 },
								   new DrugWarnDataUpdater { Order = 9 },
								   new ForbidenDataUpdater { Order = 10 },
								   new VipDayDataUpdater { Order = 11 },
								   new PromotionsDataUpdater { Order = 12 },
								   new PiatsDataUpdater { Order = 13 },

								   new BargainDataUpdater { Order = 15 },
								   new BargainTypeDataUpdater { Order = 14 },
								   new PayTypeDataUpdater { Order = 16 }
							   };
				Updaters.AddRange(updaters);

				if (chanType != PharmacyChainType.LM)
				{
					// Only chain types that are neither None nor LM get this updater, and it runs
					// last at Order 17.
					Updaters.Add(new MaterialsPushDataUpdater { Order = 17 });
				}
			}
			else
			{
				// Assigns a new list, so for None the pharmacy updater added above is dropped and
				// only these steps plus the role updater below run.
				Updaters = new List<IDataUpdater>
						   {
							   new DepartmentDataUpdater {Order = 0},
							   new UnitsDataUpdater {Order = 1},
							   new UserRoleChainDataUpdater { Order = 2 },
							   new MaterialsDataUpdater { Order = 4 },
							   new StorageDataUpdater { Order = 5 }
						   };
			}
				// Runs for every chain type. LM gets UserRolesDataUpdater; all other types, None
				// included, get UserRoleChainDataUpdater at Order 3.
				if (chanType == PharmacyChainType.LM)
				{
					Updaters.Add(new UserRolesDataUpdater { Order = 3 });
				}
				else
				{
					Updaters.Add(new UserRoleChainDataUpdater { Order = 3 });
				}

			// Filters by alias name. If none of the names match, the filter is ignored and the
			// full list runs; a list holding only an unknown name still syncs everything.
			if (updaterNames != null && updaterNames.Count > 0)
			{
				var updaterList = Updaters.Where(x => updaterNames.Contains(x.GetAliasName())).ToList();
				if (updaterList.Any())
				{
					Updaters.Clear();
					Updaters.AddRange(updaterList);
				}
			}

			// SyncData returns at once and results arrive only through events. A background thread
			// does not keep the process alive, so exiting can cut a sync short.
			var updateThread = new Thread(UpdateData)
			{
				IsBackground = true
			};
			updateThread.Start();
		}

		private void UpdateData()
		{
			if (Updaters.Count == 0)
			{
				OnUpdateStart(0);
				OnUpdateComplete();
				return;
			}
			OnUpdateStart(Updaters.Count);
			var updaterList = Updaters.OrderBy(x => x.Order).ToList();
			for (Int32 i = 0; i < updaterList.Count; i++)
			{
				var updater = updaterList[i];
				try
				{
					// Handlers are attached just before the run and detached in finally, so an
					// updater's events reach this service only while it runs, even after a
					// failure.
					RegisteUpdater(updater);
					updater.UpdateData(IsAllSync);
				}
				catch (Exception)
				{
					var errorMsg = $"{updater.GetAliasName()}时发生异常，更新失败！";
					Exceptions.Add(errorMsg);
					_logger.Error(errorMsg);
				}
				finally
				{
					DisposeUpdater(updater);
					// Counts finished updaters, failed ones included: three updaters report 1, 2,
					// 3.
					OnUpdating(i + 1);
				}
			}
			// Any failure ends the run with one exception whose message joins all entries with
			// CRLF. The sales step and UpdateComplete are skipped.
			if (Exceptions.Count > 0)
			{
				var e = new Exception(string.Join("\r\n", Exceptions.ToArray()));
				OnCatchException(e);
				return;
			}
			var salesList = SalesUploadService.GetSales(DateTime.Parse("1970-01-01"), ServiceTime.Now, false, GlobalState.IsDa);
			if (salesList != null && salesList["head"].Count > 0)
			{
				var head = (List<SalesOrder>)salesList["head"];
				var items = (List<SalesItem>)salesList["items"];
				var payments = (List<SalesPayment>)salesList["payments"];
				foreach (var order in head)
				{
					// For each order, every item's Credit is summed and the item is passed to
					// UpdateStorage. For a member sale, payments of type Member are summed too.
					// For example, item credits of 2 and 3 plus a member payment of 50 add 5 to
					// credit and subtract 50 from value.
					var itemList = items.Where(x => x.SalesId == order.Id).ToList();
					decimal credit = 0;
					decimal cardValue = 0;
					foreach (var item in itemList)
					{
						credit += item.Credit;
						Singleton<StorageAndSalesService>.GetInstance().UpdateStorage(item);
					}

					if (!String.IsNullOrEmpty(order.VipCode))
					{
						var vipService = Singleton<VipService>.GetInstance();
						var member = vipService.GetMemberByVipCode(order.VipCode);
						var paymentList = payments.Where(x => x.SalesId == order.Id && x.PayType == PayType.Member).ToList();
						cardValue += paymentList.Sum(payment => payment.Payment);
						vipService.UpdateMember(member, credit, cardValue);
					}
				}
			}
			OnUpdateComplete();
		}

		private void RegisteUpdater(IDataUpdater obj)
		{
			obj.UpdateStarted += OnUpdaterUpdateStarted;
			obj.Updating += OnUpdaterUpdating;
			obj.UpdateCompleted += OnUpdaterUpdateCompleted;
		}

		private void DisposeUpdater(IDataUpdater obj)
		{
			obj.UpdateStarted -= OnUpdaterUpdateStarted;
			obj.Updating -= OnUpdaterUpdating;
			obj.UpdateCompleted -= OnUpdaterUpdateCompleted;
		}

		private void OnUpdaterUpdateCompleted(IDataUpdater sender)
		{
			// Item completion carries the alias name plus a fixed suffix, while item start carries
			// Title.
			OnUpdateItemComplete(sender.GetAliasName() + "完成");
		}

		private void OnUpdaterUpdateStarted(IDataUpdater sender, UpdateStartEventArgs e)
		{
			OnUpdateItemStart(sender.Title, e.ProcessCount);
		}

		private void OnUpdaterUpdating(IDataUpdater sender, UpdateProgressEventArgs e)
		{
			OnUpdatingItem(e.SyncProgress);
		}

		/// <summary>
		/// These raisers run on the worker thread. With no subscribers the event is null and
		/// nothing happens.
		/// </summary>
		protected virtual void OnUpdateStart(Int32 updaterCount)
		{
			UpdateStart?.Invoke(updaterCount);
		}

		protected virtual void OnUpdateComplete()
		{
			UpdateComplete?.Invoke(this);
		}

		protected virtual void OnUpdateItemStart(String title, Int32 dataCount)
		{
			UpdateItemStart?.Invoke(title, dataCount);
		}

		protected virtual void OnUpdatingItem(Int32 curProCount)
		{
			UpdatingItem?.Invoke(curProCount);
		}

		protected virtual void OnUpdateItemComplete(String title)
		{
			UpdateItemComplete?.Invoke(title);
		}

		protected virtual void OnCatchException(Exception e)
		{
			CatchException?.Invoke(e);
		}

		protected virtual void OnUpdating(Int32 obj)
		{
			Updating?.Invoke(obj);
		}
	}
}
