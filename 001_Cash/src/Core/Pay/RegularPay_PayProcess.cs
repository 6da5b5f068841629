/*
 * Runs one ordinary sale for a face code or a scanned barcode and reports the outcome through the
 * base-class events. Pay claims the shared GlobalData.isPay flag and stamps a new Pay_trace and
 * Pay_time. On a background task it then either sends a face payment or, for a barcode, optionally
 * looks the code up as a member first, so the barcode payment can carry member data. A clear reply
 * ends the flow at once. An in-progress, unreadable or missing reply starts Pay_Polling, which
 * queries by Pay_trace and Pay_time until it settles, gives up or finds the flag cleared.
 * Pay_Success, Pay_Fail and TimeOut act only while the flag is set and then clear it.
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
    /// Overrides the base events and trace properties. SuccessEvent carries only the PayQueryModel
    /// reply.
    /// </summary>
    public class RegularPay_PayProcess : PayProcessBassClass
    {
        public override event SuccessEventHandler SuccessEvent;
        public override event PayFailEventHandler PayFailEvent;
        public override event UnAnsweredEventHandler UnAnsweredEvent;
        public override event InPaymentEventHandler InPaymentEvent;
        public override event TimeOutEventHandler TimeOutEvent;

        /// <summary>
        /// Service client shared by the payment request, the member lookup and every poll.
        /// </summary>
        ServerManager server = ServerManagerFactory.Instance.CreateServerManager();

        public override string Pay_trace { get; set; }

        public override string Pay_time { get; set; }

        public override void Pay(PayCodeModel mode, string total, string fenqi_num = null, string attach = null)
        {
            if (GlobalData.isPay)
            {
                // The rejection is reported directly so isPay stays set for the payment already
                // running.
                PayFailEvent?.Invoke("正在支付中，无法交易");
                return;
            }

            // Spaces are removed from attach; a null attach stays null.
            attach = attach?.Replace(" ", "");//去除所有空格

            // Claimed before the task starts, so a second Pay in the meantime is rejected.
            GlobalData.isPay = true;    //进入支付流程
            string result = null;
            Pay_trace = Guid.NewGuid().ToString("N");
            Pay_time = DateTime.Now.ToString("yyyyMMddHHmmss");
            // Separate from Pay_trace. It keys the member lookup and, for Tenpay codes, is also
            // sent as sence_no.
            string trace_no = Guid.NewGuid().ToString("N");   //会员查询交易号
            // 为避免阻塞Console线程，启一个Task去发请求
            TaskExHelper.Run(() =>
            {
                // An exception from the face-pay call, the member lookup or the barcode pay call
                // leaves the result unknown, so polling decides it.
                try
                {
                    // Face codes skip the member lookup entirely.
                    if (mode.isFaceCode)
                    {
                        //facepay
                        result = server.Pay_FacePay(mode.code, total, Pay_trace, Pay_time, null, attach);
                    }
                    else
                    {
                        //barcodepay
                        //会员支付单独逻辑
                        BarCodePayMemberInfo memInfo = new BarCodePayMemberInfo();
                        // The member lookup runs only when the member feature is on. Otherwise
                        // memInfo goes out empty.
                        if (GlobalData.IsMemberOpen)
                        {
                            // The scanned payment code itself is the member lookup key.
                            string memberRes= server.QueryMember(mode.code, trace_no);
                            var _code = ValidatorHelper.ValidateCode(mode.code);
                            // sence_no is set for Tenpay codes even when the lookup below returns
                            // nothing.
                            if (_code.paymentType==PaymentType.Tenpay)  //微信支付下需要申请sence_no
                            {
                                memInfo.sence_no = trace_no;
                            }
                            if (!string.IsNullOrEmpty(memberRes))
                            {
                                QueryMemberInfo memberInfo = null;
                                try
                                {
                                    memberInfo = RequestHelper.ResponseCheck<QueryMemberInfo>(memberRes);
                                }
                                catch (Exception ex)
                                {
                                    memberInfo = null;
                                    Log4NetManager.ErrorLog($"普通支付查询会员解析异常", ex);
                                }
                                // Member data is attached only for a successful reply with
                                // member_status "1" and a card number. Any other reply leaves
                                // user_info unset, and the payment goes ahead without member data.
                                if (memberInfo != null && memberInfo.success && "1".Equals(memberInfo.member_status) && !string.IsNullOrEmpty(memberInfo.member_card_no))
                                {
                                    memInfo.user_info = memberInfo.member_card_no;
                                }
                            }
                        }
                        // Sent whether or not member data was found.
                        result = server.Pay_BarcodePay(mode.code, total, Pay_trace, Pay_time, attach, memInfo);
                    }
                }
                catch (Exception ex)
                {
                    Log4NetManager.ErrorLog("支付请求异常", ex);
                }
                if (!string.IsNullOrEmpty(result))
                {
                    PayQueryModel obj = null;
                    try
                    {
                        obj = JsonConvert.DeserializeObject<PayQueryModel>(result);
                    }
                    catch (Exception ex)
                    {

                        Log4NetManager.ErrorLog("支付请求响应数据反序列化失败", ex);
                    }
                    if (obj != null)
                    {
                        #region 1.JudgmentFlag,2.result_code
                        // return_code 01 means the call was answered, and only then is result_code
                        // read. Any other return_code fails with return_msg.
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
                                // In progress: the outcome is left to polling.
                                case "03":
                                    InPaymentEvent?.Invoke();
                                    Pay_Polling();  //进入轮询
                                    break;
                                // An unlisted result_code fails here, whereas polling counts it as
                                // unanswered.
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
                        // The body could not be parsed and the outcome is unknown, so the order is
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
            // At most 15 rounds on a separate task. Each round has its own try, so an exception
            // costs only that round.
            ConvertExtend.LogExceptions(Task.Factory.StartNew(() =>
            {
                // Counts empty, unreadable and unrecognised replies. The fourth one ends the flow
                // with TimeOut.
                int unAnsweredNum = 0;
                // Counts "order does not exist" replies. Three are tolerated and the fourth fails
                // the payment.
                int order_noEx = 0;
                for (int i = 0; i < 15; i++)
                {

                    try
                    {
                        // Checked at the start of each round, so Pay_Cancel or an earlier ending
                        // stops polling silently.
                        if (!GlobalData.isPay)
                        {
                            return;  //被手动取消。跳出。
                        }
                        // A half-second wait before each query, then a PollingInterval pause at
                        // the end of the round.
                        Thread.Sleep(500);
                        // Queries by the trace and time generated in Pay; the third argument is
                        // left null.
                        string responseModel = server.Pay_Query(Pay_trace, Pay_time, null);
                        if (!string.IsNullOrEmpty(responseModel))
                        {
                            PayQueryModel response = null;    //实际业务响应
                            try
                            {
                                response = JsonConvert.DeserializeObject<PayQueryModel>(responseModel);
                            }
                            catch (Exception ex)
                            {

                                Log4NetManager.ErrorLog($"支付查询异常", ex);
                            }
                            // The continue skips the limit check and the PollingInterval pause, so
                            // the limit is tested only in a later round that reaches it.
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
                                        // Still processing: go on to the limit check and the
                                        // pause, then poll again.
                                        case "03":
                                            InPaymentEvent?.Invoke();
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
                                // return_code 02 fails the payment at once unless the message says
                                // the order does not exist.
                                if (response.return_code == "02")
                                {
                                    if (!string.IsNullOrEmpty(response.return_msg) && response.return_msg.Contains("订单信息不存在"))
                                    {
                                        order_noEx++;
                                        // For example, such replies in rounds one to three keep
                                        // polling, and the fourth one fails.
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
        /// round, and the guarded endings raise nothing afterwards.
        /// </summary>
        public override void Pay_Cancel()
        {
            GlobalData.isPay = false;
        }

        /// <summary>
        /// 支付成功
        /// </summary>
        /// <param name="obj"></param>
        private void Pay_Success(PayQueryModel obj)
        {
            // A payment that already ended or was cancelled reports nothing.
            if (!GlobalData.isPay)
            {
                return;
            }
            // Cleared before the event is raised, so a handler that calls Pay again is not
            // rejected.
            GlobalData.isPay = false;
            SuccessEvent?.Invoke(obj);
        }


        /// <summary>
        ///   支付失败
        /// </summary>
        /// <param name="msg"></param>
        private void Pay_Fail(string msg)
        {
            // Same guard: a failure reached after the payment has ended or been cancelled is
            // dropped.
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
