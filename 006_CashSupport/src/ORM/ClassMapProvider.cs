/*
 * Builds a T through its public parameterless constructor. It then fills each writable public
 * property from the row column named by its Column attribute, or else by the property's own name.
 * A property with no such column, or with a DBNull value, keeps its default.
 */
using System;
using System.Data;
using System.Reflection;

namespace Cash.Support.ORM
{
    /// <summary>
    /// 把查询结果行映射成实体：列名取 Column 特性的 Name，没有特性时取属性名（不分大小写）
    /// </summary>
    public static class ClassMapProvider
    {
        public static T MapClass<T>(this DataRow row)
        {
            var obj = Activator.CreateInstance<T>();
            var columns = row.Table.Columns;
            foreach (var property in typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (!property.CanWrite)
                {
                    continue;
                }
                var name = property.GetCustomAttribute<ColumnAttribute>()?.Name ?? property.Name;
                if (!columns.Contains(name) || row.IsNull(name))
                {
                    continue;
                }
                var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                var value = row[name];
                // Enums convert through Int32, so 3 becomes (PromotionType)3. A string is read as
                // a bool only when it is "1" or "true" in any case, so "0" or "yes" gives false.
                // Every other value goes through Convert.ChangeType, which throws when it cannot
                // convert.
                property.SetValue(obj, type.IsEnum ? Enum.ToObject(type, Convert.ToInt32(value))
                    : type == typeof(bool) && value is string s ? s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase)
                    : Convert.ChangeType(value, type));
            }
            return obj;
        }
    }
}
