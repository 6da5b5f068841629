/*
 * Wraps calls to the e-member service. Each request method builds a JSON body, posts it through
 * NetworkProvider.DownloadString with a 15-second timeout, and reads back an EvipReturnObject in
 * which code "000000" marks success. On failure a request method logs the error, puts the server
 * or exception text in message, and returns false or an empty list instead of throwing.
 * EVip2Member converts one binding record returned by GetEvip into the local Member shape.
 */
using System;
using System.Collections.Generic;
using Cash.Core.Database;
using Cash.Entity;
using Cash.Support.Data;
using Cash.Entity.Enum;
using Cash.Resources;
using Newtonsoft.Json;
using Cash.Support.Net;
using NLog;

namespace Cash.Core.Sales
{
    /// <summary>
    /// E会员的相关操作
    /// </summary>
    public class EvipService
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// 消费
        /// </summary>
        /// <param name="evipId">e会员Id</param>
        /// <param name="couponId">优惠Id</param>
        /// <param name="ruleId">规则Id</param>
        /// <param name="credit">积分</param>
        /// <param name="value">储值卡金额</param>
        /// <param name="message">提示</param>
        /// <returns></returns>
        public static bool UseVoucher(string evipId, string couponId, string ruleId, string credit, string value, string password, string couponType, out string message)
        {
            // message is set first so it is assigned on every path, and it stays empty on success.
            // Every argument is sent as a JSON string value, and a null argument is serialised as
            // JSON null.
            try
            {
                message = "";
                string param = JsonConvert.SerializeObject(new Dictionary<string, string>(){
                {"evipId",evipId},{"couponId",couponId},{"ruleId",ruleId},{"credit",credit},{"value",value},{"password",password},{"couponType",couponType}
            });
                EvipReturnObject<string> result = JsonConvert.DeserializeObject<EvipReturnObject<string>>(NetworkProvider.DownloadString("/jaldatia-evipManager/confirmConsumeController", timeout: 15000, param: param));
                // Only the code decides the outcome; the data part of the reply is not read.
                if (result.code == "000000")
                {
                    return true;
                }
                else
                {
                    // The server's message is both logged and returned so the caller can display
                    // it.
                    Logger.Error(CoreResource.ErrorMsgFormat, "核销优惠错误", result.message, "");
                    message = result.message;
                    return false;
                }
            }
            catch (Exception e)
            {
                Logger.Error(CoreResource.ErrorMsgFormat, "核销优惠错误", e.Message, e.StackTrace);
                message = e.Message;
                return false;
            }
        }

        /// <summary>
        /// 3.3获取E会员信息
        /// </summary>
        /// <param name="input"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static List<IxbenexVip> GetEvip(string input, out string message)
        {
            try
            {
                message = "";
                // A null barcode is sent as an empty string.
                string param = string.Format("{{\"barCode\": \"{0}\"}}", input ?? "");
                EvipReturnObject<EvipBindingInfos> result = JsonConvert.DeserializeObject<EvipReturnObject<EvipBindingInfos>>(NetworkProvider.DownloadString("/jaldatia-evipManager/getEvipBindingInfo", timeout: 15000, param: param));
                if (result.code == "000000")
                {
                    // On success the server's list is returned as it is, and it may be null if the
                    // reply omits it. Failure returns a new empty list, so an empty result alone
                    // does not tell a failure apart from no match; check message to tell them
                    // apart.
                    return result.data.evipBindingInfos;
                }
                else
                {
                    Logger.Error(CoreResource.ErrorMsgFormat, "查询e会员失败！", result.message, "");
                    message = result.message;
                    return new List<IxbenexVip>();
                }
            }
            catch (Exception e)
            {
                message = e.Message;
                Logger.Error(CoreResource.ErrorMsgFormat, "查询e会员失败！", e.Message, e.StackTrace);
                return new List<IxbenexVip>();
            }
        }

        /// <summary>
        /// 3.8关闭绑定提示
        /// </summary>
        /// <param name="input"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static bool CloseBindingTip(string input, out string message)
        {
            try
            {
                message = "";
                string param = string.Format("{{\"evipId\": \"{0}\"}}", input ?? "");
                EvipReturnObject<bool> result = JsonConvert.DeserializeObject<EvipReturnObject<bool>>(NetworkProvider.DownloadString("/jaldatia-evipManager/closeBindingTip", timeout: 15000, param: param));
                if (result.code == "000000")
                {
                    // The result is the server's data flag, so a success reply carrying false
                    // still returns false.
                    return result.data;
                }
                else
                {
                    Logger.Error(CoreResource.ErrorMsgFormat, "关闭绑定提示失败！", result.message, "");
                    message = result.message;
                    return false;
                }
            }
            catch (Exception e)
            {
                message = e.Message;
                Logger.Error(CoreResource.ErrorMsgFormat, "关闭绑定提示失败！", e.Message, e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Returns null for null input. evipInfo and vipRule are read directly, so both must be
        /// present. pharmacyVipInfo may be absent; in that case CardCode and CertNum become "",
        /// Credit becomes 0, and Password, Value and VipUuid become null.
        /// </summary>
        public static Member EVip2Member(IxbenexVip eVip)
        {
            if (eVip == null)
            {
                return null;
            }
            // FullName falls back from the nickname to the pharmacy full name and then to a
            // default label. Sex 1 maps to Male and any other value maps to Female. OffType
            // defaults to 1 when missing. IsInt is inverted: isInt 0 gives true and 1 gives false.
            // EvipCardCode and IxbenexCode both take evipInfo.cardCode, and Tel and Mobile both
            // take the phone.
            Member vipMember = new Member
            {
                FullName = string.Format("{0}", eVip.evipInfo.nickname ?? eVip.pharmacyVipInfo?.fullName ?? "默认e会员"),
                CardCode = eVip.pharmacyVipInfo?.cardCode ?? "",
                Password = eVip.pharmacyVipInfo?.password,
                Value = eVip.pharmacyVipInfo?.value,
                Credit = eVip.pharmacyVipInfo == null ? 0 : eVip.pharmacyVipInfo.credit,
                Address = eVip.evipInfo.address,
                Tel = eVip.evipInfo.phone,
                Mobile = eVip.evipInfo.phone,
                Sex = eVip.evipInfo.sex == 1 ? Sex.Male : Sex.Female,
                CertNum = eVip.pharmacyVipInfo?.certNum ?? "",
                EvipId = eVip.evipInfo?.id,
                EvipCardCode = eVip.evipInfo?.cardCode ?? "",
                IxbenexCode = eVip.evipInfo?.cardCode ?? "",
                IsEvip = true,
                VipUuid = eVip.pharmacyVipInfo?.vipuuid,
                MemberType = new MemberType
                {
                    Name = eVip.vipRule.name,
                    OffType = eVip.vipRule.offType ?? 1,
                    OffValue = eVip.vipRule.offValue,
                    IsInt = eVip.vipRule.isInt == 0,
                    Value = eVip.vipRule.value,
                    Mark = eVip.vipRule.mark
                }
            };
            return vipMember;
        }

        /// <summary>
        /// 检查药店是否开通E会员
        /// </summary>
        /// <returns></returns>
        public static bool GetPharmacyInfo(out string message)
        {
            try
            {
                message = "";
                // Sent without a body and with isGzip false. A success reply whose data is null
                // counts as not enabled.
                EvipReturnObject<bool?> result = JsonConvert.DeserializeObject<EvipReturnObject<bool?>>(NetworkProvider.DownloadString("/jaldatia-evipManager/getEpharmacyInfo", timeout: 15000, isGzip: false));
                if (result.code == "000000")
                {
                    return result.data ?? false;
                }
                else
                {
                    Logger.Error(CoreResource.ErrorMsgFormat, "获取药店E会员开通状态错误！", result.message, "");
                    message = result.message;
                    return false;
                }
            }
            catch (Exception e)
            {
                message = e.Message;
                Logger.Error(CoreResource.ErrorMsgFormat, "获取药店E会员开通状态错误！", e.Message, e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// POS机绑定/更新会员
        /// </summary>
        /// <param name="evipId"></param>
        /// <param name="vipId"></param>
        /// <returns></returns>
        public static bool BindVip(string evipId, string vipId, out string message)
        {
            try
            {
                message = "";
                string param = JsonConvert.SerializeObject(new Dictionary<string, string>(){
                {"evipId",evipId},
                {"vipId",vipId}
            });
                // The server's success code alone makes this method return true.
                EvipReturnObject<string> result = JsonConvert.DeserializeObject<EvipReturnObject<string>>(NetworkProvider.DownloadString("/jaldatia-evipManager/completeBindingByPos", timeout: 15000, param: param));
                if (result.code == "000000")
                {
                    return true;
                }
                else
                {
                    message = result.message;
                    Logger.Error(CoreResource.ErrorMsgFormat, "绑定e会员失败！", result.message, "");
                    return false;
                }
            }
            catch (Exception e)
            {
                message = e.Message;
                Logger.Error(CoreResource.ErrorMsgFormat, "绑定e会员失败！", e.Message, e.StackTrace);
                return false;
            }
        }
        /// <summary>
        /// 本地会员绑定E会员
        /// </summary>
        /// <returns></returns>
        public static bool BindLocalVip(string evipId, string vipId, out string message)
        {
            try
            {
                message = "";
                string param = JsonConvert.SerializeObject(new Dictionary<string, string>(){
                {"evipId",evipId},
                {"vipId",vipId}
            });
                // Uses the same endpoint and body as BindVip, so the two methods behave the same
                // for the same arguments.
                EvipReturnObject<string> result = JsonConvert.DeserializeObject<EvipReturnObject<string>>(NetworkProvider.DownloadString("/jaldatia-evipManager/completeBindingByPos", timeout: 15000, param: param));
                if (result.code == "000000")
                {
                    return true;
                }
                else
                {
                    message = result.message;
                    Logger.Error(CoreResource.ErrorMsgFormat, "绑定e会员失败！", result.message, "");
                    return false;
                }
            }
            catch (Exception e)
            {
                message = e.Message;
                Logger.Error(CoreResource.ErrorMsgFormat, "绑定e会员失败！", e.Message, e.StackTrace);
                return false;
            }
        }
    }
}
