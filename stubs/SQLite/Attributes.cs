// Stand-in for SQLite.Net.Attributes (SQLite.Net-PCL): the table and column attributes a row class
// declares; the SQLite.Net shim reads them to make the table.
using System;

namespace SQLite.Net.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        public TableAttribute(string name)
        {
            Name = name;
        }

        /// <summary>
        /// The table's name in the database.
        /// </summary>
        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class AutoIncrementAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class NotNullAttribute : Attribute
    {
    }

    /// <summary>
    /// The column's default: the property's value on a new row when usePropertyValue, else value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DefaultAttribute : Attribute
    {
        public DefaultAttribute(bool usePropertyValue = false, object value = null)
        {
            UsePropertyValue = usePropertyValue;
            Value = value;
        }

        public bool UsePropertyValue { get; }
        public object Value { get; }
    }
}
