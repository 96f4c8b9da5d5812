using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace PictureProcess.Helpers
{
    public static class EnumHelper
    {
        /// <summary>
        /// The TAttribute of each TEnum field that has one, in declaration order.
        /// </summary>
        public static IEnumerable<TAttribute> GetTypeValues<TEnum, TAttribute>() where TAttribute : Attribute
        {
            return typeof(TEnum).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Select(field => field.GetCustomAttribute<TAttribute>())
                .Where(attribute => attribute != null)
                .ToList();
        }
    }
}
