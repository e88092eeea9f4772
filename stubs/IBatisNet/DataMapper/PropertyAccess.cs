// Small stand-in for iBATIS.NET, written from this project's callers: reads parameter values and
// converts result values to property types.
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using IBatisNet.DataAccess.Exceptions;

namespace IBatisNet.DataMapper
{
    internal static class PropertyAccess
    {
        internal static bool IsScalar(Type type)
        {
            return type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime);
        }

        /// <summary>The public instance property of that name, its exact case first.</summary>
        internal static PropertyInfo FindProperty(Type type, string name)
        {
            PropertyInfo found = null;
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                if (property.Name == name)
                {
                    return property;
                }
                if (found == null && string.Equals(property.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    found = property;
                }
            }
            return found;
        }

        /// <summary>A dictionary's key (null when missing), a scalar parameter itself, or an object's property.</summary>
        internal static object GetValue(object parameterObject, string name)
        {
            if (parameterObject == null)
            {
                return null;
            }
            IDictionary map = parameterObject as IDictionary;
            if (map != null)
            {
                return map[name];
            }
            if (IsScalar(parameterObject.GetType()))
            {
                return parameterObject;
            }
            // The whole name is looked up as one property, so a dotted path is not followed here,
            // unlike iBATIS.NET, which walks nested properties.
            PropertyInfo property = FindProperty(parameterObject.GetType(), name);
            if (property == null)
            {
                throw new DataAccessException("No property '" + name + "' on " + parameterObject.GetType(), null);
            }
            return property.GetValue(parameterObject, null);
        }

        /// <summary>Sets an object's property (converting the value).</summary>
        internal static void SetValue(object target, string name, object value)
        {
            PropertyInfo property = FindProperty(target.GetType(), name);
            if (property == null)
            {
                throw new DataAccessException("No property '" + name + "' on " + target.GetType(), null);
            }
            property.SetValue(target, ConvertValue(value, property.PropertyType), null);
        }

        internal static object ConvertValue(object value, Type type)
        {
            if (type.IsInstanceOfType(value))
            {
                return value;
            }
            // An enum property given a number reaches Convert.ChangeType, which throws
            // InvalidCastException, whereas iBATIS.NET maps such values through its type handlers.
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
