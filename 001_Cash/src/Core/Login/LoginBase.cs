/*
 * Performs the terminal login through the shared ServerManager and reports the outcome through
 * three events rather than a return value. StartLogin makes sure a device brand and model are
 * stored, sends them with the credentials, parses the JSON reply into a LoginModel and branches on
 * its return_code and result_code. For result codes "01" and "03" it copies merchant, terminal,
 * token and user id onto the ServerManager, so later calls through that object carry the session.
 * FindUserList is a separate synchronous lookup of the accounts tied to a login.
 */
using Newtonsoft.Json;
using System;
using util;
using Cash.Service;
using Cash.Core.Database.BLL;
using Cash.Model.PCModel;
using Cash.Helper;
using Cash.LogManager;

namespace Cash.Core.Login
{
    public class LoginBase
    {
        /// <summary>
        /// Shared with other callers; StartLogin writes the session fields onto it.
        /// </summary>
        private ServerManager server;

        public LoginBase(ServerManager _server)
        {
            server = _server;
        }
        public delegate void LoginSuccessEventHandler(LoginModel loginModel);
        public event LoginSuccessEventHandler LoginSuccessEvent;
        public delegate void LoginFailEventHandler(string msg);
        public event LoginFailEventHandler LoginFailEvent;
        public delegate void BindStoreEventHandler(LoginModel loginModel);
        public event BindStoreEventHandler BindStoreEvent;
        /// <summary>
        /// The work runs inside the delegate passed to TaskExHelper.Run, so event handlers are
        /// invoked from there and not directly by the caller. Each branch that finishes normally
        /// raises exactly one of the three events.
        /// </summary>
        public void StartLogin(string account, string pwd, string userid)
        {
            try
            {
                TaskExHelper.Run(() =>
                {
                    TerminalConfigBLL cBLL = new TerminalConfigBLL();
                    TerminalConfigInfo config = cBLL.Query();
                    string brand = config.brand;
                    string model = config.model;
                    // Brand and model are replaced from system info only when both are blank. If
                    // just one is set, the stored pair is sent unchanged, blank half included.
                    if (string.IsNullOrWhiteSpace(config.brand) && string.IsNullOrWhiteSpace(config.model))
                    {
                        Cash.Model.Struct.StructModel.SystemInfo systemInfo = Helper.SysInfoHelper.GetSystemInfo();
                        brand = systemInfo.brand;
                        model = systemInfo.model;
                        // Stores the detected values so later logins skip this detection.
                        cBLL.Update(new TerminalConfigInfo()
                        {
                            brand = brand,
                            model = model
                        });
                    }
                    string str = server.PC_Login(account, pwd, brand, model, userid);
                    // An empty reply and an undeserializable reply both surface as the same
                    // network-error message.
                    if(string.IsNullOrEmpty(str))
                    {
                        LoginFailEvent?.Invoke("网络异常");
                        return;
                    }
                    LoginModel loginModel = null;
                    try
                    {
                        loginModel = JsonConvert.DeserializeObject<LoginModel>(str);
                    }
                    catch(Exception ex)
                    {
                        Log4NetManager.ErrorLog("登录返回数据转换异常", ex);
                        loginModel = null;
                    }
                    if (loginModel == null)
                    {
                        LoginFailEvent?.Invoke("网络异常");
                        return;
                    }
                    // Any return_code other than "01" fails with the server's message. After that,
                    // result_code "02" fails the same way.
                    if (loginModel.return_code != "01")
                    {
                        LoginFailEvent?.Invoke(loginModel.return_msg);
                        return;
                    }
                    if (loginModel.result_code == "02")
                    {
                        LoginFailEvent?.Invoke(loginModel.return_msg);
                        return;
                    }
                    // The user id sent with the request overwrites whatever the reply carried.
                    loginModel.RoleType = Command.GetRoleType(loginModel.role_type);
                    loginModel.user_id = userid;
                    // Session fields are set for both "01" and "03" before any event fires, so
                    // handlers of either event already find them on the server object.
                    if ("01".Equals(loginModel.result_code) || "03".Equals(loginModel.result_code))
                    {
                        server.Merchant_no = loginModel.merchant_no;
                        server.Terminal_no = loginModel.terminal_no;
                        server.Access_token = loginModel.access_token;
                        server.User_id = userid;
                        loginModel.login_account = account;
                    }
                    // "03" goes to the store-binding flow. Any result code other than "01" or "03"
                    // falls through to the final failure event.
                    if (loginModel.result_code == "03")
                    {
                        BindStoreEvent?.Invoke(loginModel);
                        return;
                    }
                    if (loginModel.result_code == "01")
                    {
                        LoginSuccessEvent?.Invoke(loginModel);
                        return;
                    }
                    LoginFailEvent?.Invoke(loginModel.return_msg);
                }, null);
            }
            catch(Exception ex)
            {
                Log4NetManager.ErrorLog(ex.Message, ex);
            }
        }
        /// <summary>
        /// Calls the server synchronously on the caller's thread and hands the raw reply to
        /// RequestHelper.ResponseCheck to build the model.
        /// </summary>
        public MultipleAccountModel FindUserList(string account,string pwd)
        {
            string userlist = server.FindUserList(account, pwd);
            return Helper.RequestHelper.ResponseCheck<MultipleAccountModel>(userlist);
        }
    }
}
