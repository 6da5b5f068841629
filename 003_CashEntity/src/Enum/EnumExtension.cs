/*
 * Reflection helpers that map enum members to and from their DescriptionAttribute text.
 * FindDescription reads one value's text, the two list methods scan every public static field for
 * texts or names, and GetEnumByDescription turns a text back into a boxed value. Members without
 * the attribute give an empty string or are skipped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Cash.Entity.Enum
{
    public static class EnumExtension
    {
        /// <summary>
        /// 获取枚举中Description中的值
        /// </summary>
        /// <param name="em"></param>
        /// <returns></returns>
        public static string FindDescription(this System.Enum em)
        {
            // The member is found by the value's name; a value with no named member, e.g.
            // (BillStyle)3, gives "3", an empty array and an exception at [0].
            var dess =
                em.GetType().GetMember(em.ToString())[0].GetCustomAttributes(typeof(DescriptionAttribute),
                    false);
            if (dess.Length > 0)
            {
                return ((DescriptionAttribute)dess[0]).Description;
            }
            return string.Empty;
        }

        /// <summary>
        /// 获取所有枚举类型中Description中的值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static List<string> FindAllDescription<T>()
        {
            // Aliases are separate fields, so LoginResult lists "成功" twice, once for Success and
            // once for its alias.
            return typeof(T).GetFields(BindingFlags.Static | BindingFlags.Public)
                .Select(filed => Attribute.GetCustomAttribute(filed, typeof(DescriptionAttribute), false))
                .Where(attr => attr != null)
                .Select(attr => ((DescriptionAttribute)attr).Description)
                .ToList();
        }

        /// <summary>
        /// 获取枚举类型的所有成员  
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static List<string> GetAllMemberString<T>()
        {
            // Aliases such as Male appear beside 男.
            return typeof(T).GetFields(BindingFlags.Static | BindingFlags.Public).Select(x => x.Name).ToList();
        }

        /// <summary>
        /// 根据该枚举属性DESCRIPTION的值查询枚举值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="desc"></param>
        /// <returns></returns>
        public static object GetEnumByDescription<T>(string desc)
        {
            Type type = typeof(T);
            var value =
                type.GetFields(BindingFlags.Static | BindingFlags.Public)
                    .Select(
                        filed =>
                            new
                            {
                                Filed = filed,
                                Attr = Attribute.GetCustomAttribute(filed, typeof(DescriptionAttribute), false) as DescriptionAttribute
                            })
                    .Where(temp => temp?.Attr != null && temp.Attr.Description.Equals(desc))
                    .Select(temp => temp.Filed);
            var fields = value as FieldInfo[] ?? value.ToArray();
            // The first field whose text matches exactly is parsed by name; no match returns null,
            // not a default member.
            return !fields.Any() ? null : System.Enum.Parse(type, fields.First().Name);
        }

    }
}
