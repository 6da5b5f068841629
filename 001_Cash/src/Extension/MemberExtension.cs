/*
 * Fills a member's MemberType by finding the entry in the VipService singleton's VipType list
 * whose Id equals the member's VipType.
 */
using System.Linq;
using Cash.Core.Vip;
using Cash.Entity;
using Cash.Support.Tools;

namespace Cash.Extension
{
    public static class MemberExtension
    {
        /// <summary>
        /// 按会员的 VipType 取本地会员卡类型
        /// </summary>
        public static void GetMemberType(this Member member)
        {
            // FirstOrDefault sets MemberType to null when no loaded card type has a matching Id.
            member.MemberType = Singleton<VipService>.GetInstance().VipType.FirstOrDefault(x => x.Id == member.VipType);
        }
    }
}
