/*
 * Role checks on a user: each check passes the user's Id and GlobalState.CurrentPharmacy.ChainType
 * to an AuthService method, so the current pharmacy must already be set.
 */
using Cash.Configuration;
using Cash.Core.User;
using Cash.Entity;

namespace Cash.Extension
{
    public static class UserExtension
    {
        /// <summary>
        /// 是否高级收款员
        /// </summary>
        public static bool IsGjsk(this User user)
        {
            return AuthService.HasGjskAuth(user.Id, GlobalState.CurrentPharmacy.ChainType);
        }

        /// <summary>
        /// 是否 DA 用户（优先 DA 药品）
        /// </summary>
        public static bool IsDa(this User user)
        {
            return AuthService.HasDaAuth(user.Id, GlobalState.CurrentPharmacy.ChainType);
        }
    }
}
