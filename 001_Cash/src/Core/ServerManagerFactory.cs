/*
 * Hands out one process-wide ServerManager and refreshes its settings on every request. The
 * factory is a lazily built singleton. CreateServerManager builds the manager on first use. Each
 * call then overwrites the manager's merchant number, terminal number and access token from a
 * fresh merchant record query, and its version and service URLs from GlobalData. Callers therefore
 * share one object carrying the latest stored values.
 */
using Cash.Common.Global;
using Cash.Core.Database.BLL;
using Cash.Model.PCModel;
using Cash.Model.TempData;
using Cash.Service;
using System;

namespace Cash.Core
{
    /// <summary>
    /// 跨平台HTTP服务
    /// </summary>
    public class ServerManagerFactory
    {
        // 通过Lazy<T>实现线程安全（单例模式）
        private static readonly Lazy<ServerManagerFactory> _instance =
            new Lazy<ServerManagerFactory>(() => new ServerManagerFactory());

        /// <summary>
        /// 跨平台HTTP服务
        /// </summary>
        public static ServerManagerFactory Instance => _instance.Value;

        /// <summary>
        /// 跨平台HTTP服务
        /// </summary>
        private ServerManager _serverManager;

        /// <summary>
        /// 跨平台HTTP服务
        /// </summary>
        private ServerManagerFactory()
        {

        }

        /// <summary>
        /// 跨平台HTTP服务
        /// </summary>
        public ServerManager CreateServerManager()
        {
            // Only the first call constructs the manager; later calls reuse it, so values written
            // by one caller are seen by all.
            if (_serverManager == null)
            {
                _serverManager = new ServerManager();
            }

            MerchantInfoModel merchantInfoModel = new MerchantInfoBLL().Query();

            //商户号
            _serverManager.Merchant_no = merchantInfoModel.merchant_no;
            //终端号
            _serverManager.Terminal_no = merchantInfoModel.terminal_no;
            //token
            _serverManager.Access_token = merchantInfoModel.access_token;
            //版本号
            _serverManager.PcVersion = GlobalData.Ver;

            //地址
            _serverManager.PayUrl = GlobalData.Pay;
            //地址
            _serverManager.ApiUrl = GlobalData.Api;
            _serverManager.MemberUrl = GlobalData.Member;
            _serverManager.MemberSendCodeUrl = GlobalData.MemberSendCode;
            _serverManager.UpdateUrl = GlobalData.Update;

            return _serverManager;
        }
    }
}
