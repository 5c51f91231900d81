/*
 * Returns attribute T declared on the enum field named by the value's ToString, or null if that
 * field has none.
 */
using System;
using System.Reflection;

namespace ValneTro.Utils {
    public static class EnumHelper {
        public static T GetAttribute<T>(this Enum enumValue) where T : Attribute {
            return enumValue.GetType().GetTypeInfo().GetDeclaredField(enumValue.ToString()).GetCustomAttribute<T>();
        }
    }
}
