/*
 * Drives one pre-authorisation step whose kind is fixed by the PreQequestParam given to the
 * constructor: a new hold by face or barcode (Normal), completing a hold (Fulfil), or the Clean
 * and Cancel calls. Pay claims the shared GlobalData.isPay flag, sends the chosen request on a
 * background task and maps the reply to SuccessEvent, PayFailEvent or polling. Only a Normal
 * request with a missing or unreadable reply, or any step that reports result_code 03, goes on to
 * Pre_PollingQuery. For the other steps, a missing reply is reported as a timeout. Pre_Success,
 * Pre_Fail and TimeOut clear the flag without checking it first, so they raise their event even
 * after Pay_Cancel.
 */
using Cash.Common.Global;
using Cash.Helper;
using Cash.LogManager;
using Cash.Model;
using Cash.Model.PCModel;
using Cash.Model.PreModel;
using Cash.Service;
using Newtonsoft.Json;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Cash.Core.Pay
{
    /// <summary>
    /// Overrides the events and trace properties of PayProcessBassClass. SuccessEvent here carries
    /// only the PreQuery reply.
    /// </summary>
    public class Pre_PayProcess : PayProcessBassClass
    {
        public override event SuccessEventHandler SuccessEvent;
        public override event PayFailEventHandler PayFailEvent;
        public override event UnAnsweredEventHandler UnAnsweredEvent;
        public override event InPaymentEventHandler InPaymentEvent;
        public override event TimeOutEventHandler TimeOutEvent;

        public override string Pay_trace { get; set; }

        public override string Pay_time { get; set; }

        /// <summary>
        /// Set only by the constructor, so an instance always performs the same kind of step.
        /// </summary>
        private PreQequestParam _preParam;

        private ServerManager _serverManager = ServerManagerFactory.Instance.CreateServerManager();

        public Pre_PayProcess(PreQequestParam prePraam) { _preParam = prePraam; }

        public override void Pay(PayCodeModel mode, string total, string fenqi_num = null, string attach = null)
        {
            // A payment is already running. This rejection leaves GlobalData.isPay set for the
            // running flow.
            if (GlobalData.isPay)
            {
                PayFailEvent?.Invoke("正在支付中，无法交易");
                return;
            }

            // Spaces are stripped from attach before it reaches any request; a null attach stays
            // null.
            attach = attach?.Replace(" ", "");//去除所有空格

            GlobalData.isPay = true;
            // A trace and time are generated for every step, but only the barcode hold and the
            // trace-based query send them.
            Pay_trace = System.Guid.NewGuid().ToString("N");
            Pay_time = DateTime.Now.ToString("yyyyMMddHHmmss");
            string result = string.Empty;
            // 为避免阻塞Console线程，启一个Task去发请求
            TaskExHelper.Run(() =>
            {
                try
                {
                    // A preauth value outside these four cases sends nothing and leaves result
                    // empty. Because that value is not Normal, it then ends as a timeout below.
                    switch (_preParam.preauth)
                    {
                        case Model.Enum.PreauthStatus.Normal:
                            if (mode.isFaceCode)
                            {
                                result = _serverManager.Pre_AuthFacePay(mode.code, total, attach);
                            }
                            else
                            {
                                result = _serverManager.Pre_AuthBar(mode, total, Pay_trace, Pay_time, attach);
                            }
                            break;
                        case Model.Enum.PreauthStatus.Fulfil:
                            // Completion, Clean and Cancel all act on the existing hold named by
                            // out_trade_no, with the amount in money.
                            result = _serverManager.Pre_AuthFinish(_preParam.out_trade_no, _preParam.money);
                            break;
                        case Model.Enum.PreauthStatus.Clean:
                            result = _serverManager.Pre_AuthCancel(_preParam.model, _preParam.out_trade_no, _preParam.money, _preParam.auth_code, _preParam.auth_id);
                            break;
                        case Model.Enum.PreauthStatus.Cancel:
                            result = _serverManager.Pre_AuthRefund(_preParam.model, _preParam.out_trade_no, _preParam.money, _preParam.auth_code, _preParam.auth_id);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    Log4NetManager.ErrorLog($"{_preParam.preauth}流程发起异常", ex);
                }
                // An empty result covers both an exception above and an empty reply.
                if (string.IsNullOrEmpty(result))
                {
                    // Only a new hold is polled, by Pay_trace and Pay_time because no out_trade_no
                    // is known yet. The other steps end at once as a timeout.
                    if (_preParam.preauth == Model.Enum.PreauthStatus.Normal)
                    {
                        UnAnsweredEvent?.Invoke();
                        Pre_PollingQuery(string.Empty);
                        return;
                    }
                    else { TimeOut(); return; }

                }
                PreQuery model = null;
                try
                {
                    model = JsonConvert.DeserializeObject<PreQuery>(result);
                }
                catch (Exception ex)
                {
                    Log4NetManager.ErrorLog($"响应数据反序列化失败", ex);
                }
                if (model == null)
                {
                    // The same split as for an empty result: a Normal request is polled, and the
                    // other steps time out.
                    switch (_preParam.preauth)
                    {
                        case Model.Enum.PreauthStatus.Normal:
                            UnAnsweredEvent?.Invoke();   //表示预授权流程未成功
                            Pre_PollingQuery(string.Empty);
                            break;
                        case Model.Enum.PreauthStatus.Fulfil:
                        case Model.Enum.PreauthStatus.Clean:
                        case Model.Enum.PreauthStatus.Cancel:
                            TimeOut();
                            break;
                    }
                    return;
                }
                // return_code 01 means the call was answered, and only then is result_code read.
                // Any other return_code fails with return_msg.
                if (model.return_code == "01")
                {
                    switch (model.result_code)
                    {
                        case "01":
                            Pre_Success(model);
                            break;
                        case "02":
                            Pre_Fail(model.return_msg);
                            break;
                        // In progress: polled by the out_trade_no the server returned, not by
                        // trace.
                        case "03":
                            InPaymentEvent?.Invoke();
                            Pre_PollingQuery(model.out_trade_no);
                            break;
                        // An unlisted result_code is treated as a failure here, whereas polling
                        // counts it as unanswered.
                        default:
                            Pre_Fail(model.return_msg);
                            break;
                    }
                }
                else { Pre_Fail(model.return_msg); }

            });
        }

        /// <summary>
        /// There is no isPay check, so success is reported even if the flow was cancelled or
        /// already ended.
        /// </summary>
        private void Pre_Success(PreQuery obj)
        {
            GlobalData.isPay = false;    //成功后将状态置为初始化状态
            SuccessEvent?.Invoke(obj);
        }

        /// <summary>
        /// Only clears the flag. Polling stops at its next round and runs Pay_Final on the way out,
        /// but an ending called afterwards still raises its event.
        /// </summary>
        public override void Pay_Cancel()
        {
            if (GlobalData.isPay)
            {
                GlobalData.isPay = false;
            }
        }

        /// <summary>
        /// Unguarded like Pre_Success: it always clears the flag and raises PayFailEvent.
        /// </summary>
        private void Pre_Fail(string msg)
        {
            GlobalData.isPay = false;
            PayFailEvent?.Invoke(msg);
        }

        /// <summary>
        /// 预授权轮询
        /// </summary>
        /// <param name="out_trade_no"></param>
        private void Pre_PollingQuery(string out_trade_no)
        {
            // Runs at most 15 rounds. The whole loop sits in one try, so an exception ends polling
            // after logging and raises no outcome event.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // Counts empty, unreadable and unrecognised replies. The fourth one ends
                    // polling with TimeOut.
                    int unAnsweredNum = 0;
                    for (int i = 0; i < 15; i++)
                    {
                        if (!GlobalData.isPay)
                        {
                            return;
                        }
                        // A half-second wait before each query, in addition to the PollingInterval
                        // pause at the end of the round.
                        System.Threading.Thread.Sleep(500);
                        string responseModel;
                        // An out_trade_no from a 03 reply takes precedence. Otherwise the query
                        // goes by Pay_trace and Pay_time.
                        if (!string.IsNullOrWhiteSpace(out_trade_no))
                        {
                            responseModel = _serverManager.Pre_Query(out_trade_no, "", "");
                        }
                        else
                        {
                            responseModel = _serverManager.Pre_Query("", Pay_trace, Pay_time);
                        }
                        if (!string.IsNullOrEmpty(responseModel))
                        {
                            PreQuery response = null;    //实际业务响应
                            try
                            {
                                response = JsonConvert.DeserializeObject<PreQuery>(responseModel);
                            }
                            catch (Exception ex)
                            {
                                Log4NetManager.ErrorLog($"预授权查询异常", ex);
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
                                        case "01":
                                            Pre_Success(response);
                                            return;
                                        case "02":
                                            Pre_Fail(response.return_msg);
                                            return;
                                        case "03":
                                            InPaymentEvent?.Invoke();
                                            break;
                                        // 99 ends the step as failed, the same as 02.
                                        case "99":
                                            Pre_Fail(response.return_msg);
                                            return;
                                        default:
                                            unAnsweredNum += 1;
                                            break;
                                    }
                                }
                                // Here any return_code 02 fails at once. Unlike the sale flows, an
                                // "order does not exist" reply gets no retries.
                                if (response.return_code == "02")
                                {
                                    Pre_Fail(response.return_msg);
                                    return;
                                }
                            }
                        }
                        else
                        {
                            UnAnsweredEvent?.Invoke();
                            unAnsweredNum += 1;
                        }
                        // For example, four rounds with empty replies give unAnsweredNum 4 and end
                        // polling with TimeOut on the fourth.
                        if (unAnsweredNum > 3)
                        {
                            TimeOut();
                            return;
                        }
                        // The pause comes from PollingInterval for the next attempt number, i + 1.
                        Thread.Sleep(PollingInterval.GetPollValue(i + 1));
                    }
                    // All 15 rounds passed without an ending.
                    TimeOut();
                }
                catch (Exception ex)
                {
                    Log4NetManager.ErrorLog($"预授权轮询异常", ex);
                }
                finally
                {
                    // Runs on every exit from the task: an ending, cancellation, timeout or
                    // exception.
                    Pay_Final();
                }

            });
        }

        /// <summary>
        /// Raises the event before clearing the flag, so handlers still see isPay set. It has no
        /// guard, so each call raises the event again.
        /// </summary>
        public void TimeOut()
        {
            TimeOutEvent?.Invoke();
            GlobalData.isPay = false;
        }
    }
}
