/*
 * Runs one member top-up. Pay claims the shared GlobalData.isPay flag, stamps a fresh Pay_trace
 * and Pay_time, and sends the recharge request on a background task. A clear reply ends the flow
 * at once. An in-progress, unreadable or missing reply starts Pay_Polling, which queries the order
 * by the same trace and time until it settles, gives up or finds the flag cleared. Every ending
 * goes through Pay_Success, Pay_Fail or TimeOut; each acts only while isPay is still set and then
 * clears it, so an ending reached after the flag is already clear raises nothing.
 */
using Cash.Common.Global;
using Cash.Core.Extend;
using Cash.Helper;
using Cash.LogManager;
using Cash.Model;
using Cash.Model.Enum;
using Cash.Model.Member;
using Cash.Model.PayModel;
using Cash.Service;
using Newtonsoft.Json;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Cash.Core.Pay
{
    /// <summary>
    /// 会员充值流程
    /// </summary>
    public class MemberRecharge_PayProcess
    {
        /// <summary>
        /// Service client used for the recharge request, for every order query and for the member
        /// lookup after success.
        /// </summary>
        ServerManager server = ServerManagerFactory.Instance.CreateServerManager();

        /// <summary>
        /// OrderInfo receives the QueryMemberOrder that reported success. MemberInfo receives the
        /// refreshed QueryMemberInfo, or null when that lookup or its parsing failed.
        /// </summary>
        public delegate void SuccessEventHandler(object OrderInfo, object MemberInfo);
        public event SuccessEventHandler SuccessEvent;

        public delegate void PayFailEventHandler(string msg);
        public event PayFailEventHandler PayFailEvent;

        /// <summary>
        /// Raised whenever a request or query gives no usable reply. It is informational: polling
        /// continues or times out afterwards.
        /// </summary>
        public delegate void UnAnsweredEventHandler();
        public event UnAnsweredEventHandler UnAnsweredEvent;

        /// <summary>
        /// Raised for result_code 03, an order still being processed. It can fire on every polling
        /// round.
        /// </summary>
        public delegate void InPaymentEventHandler();
        public event InPaymentEventHandler InPaymentEvent;

        public delegate void TimeOutEventHandler();
        public event TimeOutEventHandler TimeOutEvent;

        /// <summary>
        /// A new 32-character GUID for each Pay call. Together with Pay_time it identifies the
        /// order in every poll.
        /// </summary>
        public string Pay_trace { get; set; }

        /// <summary>
        /// A 14-digit local timestamp taken once per Pay call and sent unchanged with the recharge
        /// and with every query.
        /// </summary>
        public string Pay_time { get; set; }

        /// <summary>
        /// Kept from the model because Pay_Success, which runs later on a worker, needs it for the
        /// member lookup.
        /// </summary>
        string member_no;

        /// <summary>
        /// 会员充值接口
        /// </summary>
        /// <param name="model"></param>
        public void Pay(MemberRechargeModel model)
        {
            // isPay is shared by every payment flow, so a payment of any kind that is still in
            // progress blocks this one.
            if (GlobalData.isPay)
            {
                // The payment already running keeps its flag; only this caller is told.
                PayFailEvent?.Invoke("正在支付中，无法交易");
                return;
            }

            // Set before the task starts, so a second Pay arriving in the meantime is rejected.
            GlobalData.isPay = true;    //进入支付流程
            string result = null;
            Pay_trace = Guid.NewGuid().ToString("N");
            Pay_time = DateTime.Now.ToString("yyyyMMddHHmmss");
            member_no = model.member_no;
            // 为避免阻塞Console线程，启一个Task去发请求
            TaskExHelper.Run(() =>
            {
                // An exception here leaves the result unknown, so the order is polled.
                try
                {
                    // If this throws, result stays null, which leads to the unknown-result branch
                    // below.
                    result = server.MemberRecharge(member_no, model.payCode.code, model.total, Pay_trace, Pay_time, model.attach, model.sence_no);
                }
                catch (Exception ex)
                {
                    Log4NetManager.ErrorLog("会员充值请求异常", ex);
                }
                if (!string.IsNullOrEmpty(result))
                {
                    QueryMemberOrder obj = null;
                    try
                    {
                        obj = JsonConvert.DeserializeObject<QueryMemberOrder>(result);
                    }
                    catch (Exception ex)
                    {

                        Log4NetManager.ErrorLog("会员充值请求响应数据反序列化失败", ex);
                    }
                    if (obj != null)
                    {
                        #region 1.JudgmentFlag,2.result_code
                        // return_code 01 means the call was answered, and only then is result_code
                        // read. Any other return_code fails the payment with return_msg.
                        if (obj.return_code == "01")
                        {
                            switch (obj.result_code)
                            {
                                case "01":  //01表示成功
                                    Pay_Success(obj);
                                    break;
                                case "02": //表示失败
                                    Pay_Fail(obj.return_msg);
                                    break;
                                // 03 means still in progress, so the outcome is left to polling.
                                case "03":
                                    InPaymentEvent?.Invoke();
                                    Pay_Polling();
                                    break;
                                // An unlisted result_code is treated as a failure here, whereas
                                // polling counts it as unanswered.
                                default:
                                    Pay_Fail(obj.return_msg);
                                    break;
                            }
                        }
                        else
                        {
                            Pay_Fail(obj.return_msg);
                        }
                        #endregion

                    }
                    else
                    {
                        // The body could not be parsed, so the outcome is unknown and the order is
                        // queried instead of failed.
                        UnAnsweredEvent?.Invoke();   //表示此情况（未知结果）
                        Pay_Polling();
                    }
                }
                else
                {
                    UnAnsweredEvent?.Invoke();   //表示此情况（未知结果）
                    Pay_Polling();
                }
            });
        }

        /// <summary>
        /// 支付轮询
        /// </summary>
        private void Pay_Polling()
        {
            // Polling runs on its own task so the request task can finish. It makes at most 15
            // query rounds.
            ConvertExtend.LogExceptions(Task.Factory.StartNew(() =>
            {
                // Counts empty, unreadable or unrecognised replies. The fourth one ends the flow
                // as a timeout.
                int unAnsweredNum = 0;
                // Counts "order does not exist" replies separately. Three are tolerated and the
                // fourth fails the payment.
                int order_noEx = 0;
                for (int i = 0; i < 15; i++)
                {

                    try
                    {
                        // Checked at the start of each round, so Pay_Cancel, or an ending reached
                        // elsewhere, stops polling without any further event.
                        if (!GlobalData.isPay)
                        {
                            return;  //被手动取消。跳出。
                        }
                        // A fixed one-second wait before every query, on top of the
                        // PollingInterval pause at the end of the round.
                        Thread.Sleep(1000);
                        string responseModel = server.MemberQueryOrder(Pay_trace, Pay_time);
                        if (!string.IsNullOrEmpty(responseModel))
                        {
                            QueryMemberOrder response = null;    //实际业务响应
                            try
                            {
                                response = JsonConvert.DeserializeObject<QueryMemberOrder>(responseModel);
                            }
                            catch (Exception ex)
                            {

                                Log4NetManager.ErrorLog($"会员订单查询异常", ex);
                            }
                            // The continue skips both the limit check and the PollingInterval
                            // pause. The limit is therefore tested only in a later round that gets
                            // past this branch.
                            if (response == null)   //超时success=false,response返回null,未应答次数+1
                            {
                                UnAnsweredEvent?.Invoke();
                                unAnsweredNum += 1;
                                continue;
                            }
                            else
                            {
                                if (response.return_code == "01")
                                {
                                    switch (response.result_code)
                                    {
                                        case "01":  //01表示成功
                                            Pay_Success(response);
                                            return;
                                        case "02":
                                            Pay_Fail(response.return_msg);
                                            return;
                                        case "03":
                                            InPaymentEvent?.Invoke();
                                            // Still processing: go on to the limit check and the
                                            // pause, then poll again.
                                            break;
                                        // 99 is a final failure, the same as 02.
                                        case "99":
                                            Pay_Fail(response.return_msg);
                                            return;
                                        default:
                                            unAnsweredNum += 1;
                                            break;
                                    }
                                }
                                // return_code 02 fails the payment unless the message says the
                                // order does not exist.
                                if (response.return_code == "02")
                                {
                                    if (!string.IsNullOrEmpty(response.return_msg) && response.return_msg.Contains("订单信息不存在"))
                                    {
                                        order_noEx++;
                                        // For example, such replies in rounds one to three keep
                                        // polling, and the fourth one fails the payment.
                                        if (order_noEx > 3)
                                        {
                                            Pay_Fail(response.return_msg);
                                            return;  //失败退出
                                        }
                                    }
                                    else
                                    {
                                        Pay_Fail(response.return_msg);
                                        return;  //失败退出
                                    }

                                }
                            }
                        }
                        else
                        {
                            UnAnsweredEvent?.Invoke();
                            unAnsweredNum += 1;
                        }

                        // For example, three empty replies give unAnsweredNum 3 and polling goes
                        // on. A fourth gives 4 and ends the flow with TimeOut.
                        if (unAnsweredNum > 3)
                        {
                            TimeOut();
                            return;  //停止轮询
                        }
                        else
                        {
                            // The pause comes from PollingInterval for the next attempt number, so
                            // round i = 0 asks for attempt 1.
                            Thread.Sleep(PollingInterval.GetPollValue(i + 1));
                        }
                    }
                    catch (Exception ex)
                    {

                        // An exception costs only this round; the loop moves on to the next one.
                        Log4NetManager.ErrorLog($"支付轮询异常", ex);
                    }
                }
                // All 15 rounds ran without a final answer. TimeOut still does nothing if the flag
                // was cleared meanwhile.
                TimeOut();
            }));
        }

        /// <summary>
        /// Only clears the shared flag and sends nothing to the server. Polling stops at its next
        /// round, and the guarded endings checked after this raise nothing.
        /// </summary>
        public void Pay_Cancel()
        {
            GlobalData.isPay = false;
        }

        /// <summary>
        /// 支付成功
        /// </summary>
        /// <param name="obj"></param>
        private void Pay_Success(QueryMemberOrder obj)
        {
            // A payment that already ended, or was cancelled before this point, reports nothing.
            if (!GlobalData.isPay)
            {
                return;
            }
            // Success is reported together with the refreshed member info. If this query or its
            // deserialization fails, success is still reported without member info.
            QueryMemberInfo memberInfo = null;
            try
            {
                // The lookup uses its own fresh trace number, separate from Pay_trace.
                string result = server.QueryMember(member_no, Guid.NewGuid().ToString("N"));
                memberInfo = JsonConvert.DeserializeObject<QueryMemberInfo>(result);
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("会员信息查询异常", ex);
            }
            // Cleared before the event is raised, so a handler that calls Pay again is not
            // rejected.
            GlobalData.isPay = false;
            SuccessEvent?.Invoke(obj, memberInfo);
        }

        private void GetMemberInfo()
        {

        }

        /// <summary>
        ///   支付失败
        /// </summary>
        /// <param name="msg"></param>
        private void Pay_Fail(string msg)
        {
            // Same guard as Pay_Success: a failure reached after the payment has ended or been
            // cancelled is dropped.
            if (!GlobalData.isPay)
            {
                return;
            }
            GlobalData.isPay = false;
            PayFailEvent?.Invoke(msg);

        }

        /// <summary>
        /// 支付超时
        /// </summary>
        public void TimeOut()
        {
            // Public, so it can also be called from outside. Like the other endings, it does
            // nothing once the flag is clear.
            if (!GlobalData.isPay)
            {
                return;
            }
            GlobalData.isPay = false;
            TimeOutEvent?.Invoke();

        }


    }
}
