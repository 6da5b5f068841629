/*
 * Carries the column name ClassMapProvider uses instead of the property's own name.
 */
using System;

namespace Cash.Support.ORM
{
    /// <summary>
    /// 实体属性对应的数据库列名
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnAttribute : Attribute
    {
        public string Name { get; set; }
    }
}
