/*
 * Looks up, pages, counts and updates members in the local t_vip table, and reads member types and
 * member days. Every query is scoped to GlobalState.CurrentPharmacy.Id, read at call time. VipType
 * and VipToday are loaded lazily and cached on the instance with no reset in this class, so a
 * pharmacy switch or a later sync is not reflected in their cached values. Balance changes are
 * done as relative SQL updates, and save failures surface as SaveSalesFailureException.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Cash.Configuration;
using Cash.Entity;
using Cash.Extension;
using Cash.TeltaBex;
using Cash.Support.Data;
using NLog;

namespace Cash.Core.Vip
{
    public sealed class VipService
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private List<VipDay> _vipToday;
        private List<MemberType> _vipType;

        public List<MemberType> VipType
        {
            get
            {
                // An empty list is non-null, so a pharmacy with no member types is cached as empty
                // and never queried again.
                if (_vipType != null)
                {
                    return _vipType;
                }

                var parameterList = new List<DbParameter>
                                        {
                             DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId")
                                        };

                _vipType = SqliteQueryRunner.QueryForObjectList<MemberType>(
                        @"select * from  t_viptype where pharmacyId=@pharmacyId ",
                        parameterList.ToArray());
                return _vipType;
            }
        }

        public List<VipDay> VipToday
        {
            get
            {
                if (_vipToday != null)
                {
                    return _vipToday;
                }
                var parameterList = new List<DbParameter>
                                        {
                             DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId")
                                        };

                var vipDay = SqliteQueryRunner.QueryForObjectList<VipDay>(" select * from t_vipDay where pharmacyId=@pharmacyId and isUse=1 order by useLevel ",
                                                                         parameterList.ToArray());
                // An empty result is not cached, so the query runs again on every read until a row
                // exists. Rows keep their useLevel order and only rows with isUse=1 are loaded.
                if (vipDay.Count == 0)
                {
                    return new List<VipDay>();
                }
                _vipToday = vipDay.ToList();
                return _vipToday;
            }
        }

        public PageModel<List<Member>> GetMemberForPaging(string code, int pageSize, int pageNum,string where="")
        {
            // Only sent (send=1) and active (status=1) members are listed, shortest card code
            // first. The where fragment is inserted verbatim after the code filter, so it must be
            // valid SQL that starts with a connector such as and.
            var sql =
                string.Format(
                    @"    select * 
                                from t_vip 
                                where pharmacyId=@pharmacyId and send = 1 and status = 1
                                {0}
{1}
                                order by length(cardCode) ",
                    string.IsNullOrEmpty(code)
                        ? ""
                        : " and (cardCode like @code or fullName like @code or mobile like @code or tel like @code or lower(pinyin) like @code )",where);

            var parameterList = new[]
                                    {
                                        DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId")
                                    };

            if (!string.IsNullOrEmpty(code))
            {
                // The code is wrapped as a substring pattern, so "138" becomes "%138%" and matches
                // any of the five columns containing it.
                parameterList = parameterList.Union(
                    new[]
                        {DatabaseProvider.GetDbParameter("%" + code + "%", "@code")}).ToArray();
            }

            return SqliteQueryRunner.QueryForPaging<List<Member>>(sql, pageSize, pageNum, parameterList);
        }

        public PageModel<List<Member>> GetMemberByPhoneForPaging(string phone, int pageSize, int pageNum,string where="")
        {
            // Unlike GetMemberForPaging there is no send or status filter. The phone is passed to
            // like unchanged, so the caller supplies any wildcards: "138%" matches by prefix,
            // while a bare number matches only equal values.
            var sql =
                string.Format(
                    @"    select * 
                                from t_vip 
                                where pharmacyId=@pharmacyId 
                                 and mobile like @phone
{0}
order by length(cardCode) ",where);

            var parameterList = new[]{
                                    DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                                    DatabaseProvider.GetDbParameter(phone, "@phone")
                                };

            return SqliteQueryRunner.QueryForPaging<List<Member>>(sql, pageSize, pageNum, parameterList);
        }

        [Obsolete("暂时不使用")]
        public List<Member> GetMember(string code)
        {
            // Has no send, status or paging limit, so it can return every member of the pharmacy
            // when code is empty.
            var sql =
                string.Format(
                    @"    select * 
                                from t_vip 
                                where pharmacyId=@pharmacyId 
                                {0}",
                    string.IsNullOrEmpty(code)
                        ? ""
                        : " and (cardCode like @code or fullName like @code or mobile like @code or tel like @code  or lower(pinyin) like @code )");
            var parameterList = new[]
                                    {
                                        DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId")
                                    };
            if (!string.IsNullOrEmpty(code))
            {
                parameterList = parameterList.Union(new[] { DatabaseProvider.GetDbParameter("%" + code + "%", "@code") }).ToArray();
            }

            return SqliteQueryRunner.QueryForObjectList<Member>(sql, parameterList);
        }

        public int GetMemberCount(string code)
        {
            // Uses the same member filter as GetMemberForPaging but ignores any extra where
            // fragment. The left join keeps members without a matching type in the count.
            var sql = string.Format(
                @"select count(0)
                            from
                            (
                                select * 
                                from t_vip
                                where pharmacyId=@pharmacyId and send = 1 and status = 1
                                {0} 
                            ) a 
                            left join t_viptype b on a.vipType=b.id and a.pharmacyId=b.pharmacyId ",
                string.IsNullOrEmpty(code)
                    ? ""
                    : " and (cardCode like @code or fullName like @code or mobile like @code or tel like @code  or lower(pinyin) like @code  )");
            var parameterList = new[]
                                    {
                                        DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId")
                                    };
            if (!string.IsNullOrEmpty(code))
            {
                parameterList = parameterList.Union(new[] { DatabaseProvider.GetDbParameter("%" + code + "%", "@code") }).ToArray();
            }
            return (int)SqliteQueryRunner.QueryForScalar<int>(sql, parameterList);
        }

        /// <summary>
        /// Matches the card code exactly and only among sent, active members. GetMemberType is
        /// only called when a member is found, so a card with no match returns null.
        /// </summary>
        public Member GetMemberByVipCode(string code)
        {
            var parameterList = new[]{
                                     DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                                     DatabaseProvider.GetDbParameter(code, "@cardCode")
                                 };
            var member =
                SqliteQueryRunner.QueryForObject<Member>(
                    "select * from t_vip where cardCode=@cardCode and pharmacyId=@pharmacyId and send = 1 and status = 1 ", parameterList);
            if (member != null)
            {
                member.GetMemberType();
            }
            return member;
        }

        [Obsolete("暂时不使用")]
        public Member GetMemberById(int id)
        {
            // Unlike GetMemberByVipCode, this matches by id with no send or status filter.
            var parameterList = new[]{
                                     DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                                     DatabaseProvider.GetDbParameter(id, "@id")
                                 };
            return
                SqliteQueryRunner.QueryForObject<Member>(
                    "select * from t_vip where id = @id and pharmacyId = @pharmacyId ", parameterList);
        }

        public void UpdateMember(Member member, decimal credit, decimal cardVaue)
        {
            try
            {
                var parameterList = new[]{
                                     DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                                     DatabaseProvider.GetDbParameter(member.Id,"@id"),
                                     DatabaseProvider.GetDbParameter(credit,"@credit"),
                                     DatabaseProvider.GetDbParameter(cardVaue,"@value")
                                 };

                // The update is relative to the stored row, not to fields on member. Credit 5 and
                // value 50 raise credit by 5 and lower value by 50, so calling twice applies the
                // change twice. Any failure is wrapped as SaveSalesFailureException.
                SqliteQueryRunner.SaveOrUpdate(
                    " update t_vip set credit=credit+@credit,value=value-@value where pharmacyId=@pharmacyId and id=@id", parameterList);
            }
            catch (Exception e)
            {
                throw new SaveSalesFailureException("更新会员信息失败。", e);
            }
        }

        public void UpdateMemberValue(string cardCode, decimal credit, decimal cardVaue)
        {
            try
            {
                var member = GetMemberByVipCode(cardCode);
                // A card with no sent, active member is skipped silently, with no error.
                if (member == null)
                {
                    return;
                }
                UpdateMember(member, credit, cardVaue);
            }
            catch (SaveSalesFailureException)
            {
                // Rethrown as is, so a failure inside UpdateMember is not wrapped a second time.
                throw;
            }
            catch (Exception e)
            {
                throw new SaveSalesFailureException("更新会员信息失败。", e);
            }

        }

        public void BindEvip(int id, string evipId,string vipUuid="")
        {
            try
            {
                // vipUuid defaults to an empty string, so a call without it overwrites any stored
                // vipUuid with empty.
                var parameterList = new[]{
                                     DatabaseProvider.GetDbParameter(GlobalState.CurrentPharmacy.Id, "@pharmacyId"),
                                     DatabaseProvider.GetDbParameter(id,"@id"),
                                     DatabaseProvider.GetDbParameter(evipId,"@evipId"),
                                     DatabaseProvider.GetDbParameter(vipUuid,"@vipUuid")
                                 };

                SqliteQueryRunner.SaveOrUpdate(
                    @" update t_vip 
set evipId=@evipId,
vipUuid=@vipUuid,
isEvip=1 
where pharmacyId=@pharmacyId and id=@id ", parameterList);
            }
            catch (Exception e)
            {
                // Errors are only logged and not rethrown, so callers cannot tell whether the
                // binding was saved.
                Logger.Error("绑定e会员失败，原因:\n{0}\n{1}", e.Message, e.StackTrace);
            }

        }
    }
}
