/*
 * Extension methods that store any value in session as its ToString() text and read it back with
 * Convert.ChangeType. A missing key returns default(T), so Get<int> on an absent key gives 0.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;
using Microsoft.AspNetCore.Http;

namespace WebApplication1
{
    public static class Utils
    {
        public static void Set<T>(
            this ISession session, string key, T value
        )
            => session.SetString(key, value.ToString());

        /// <summary>
        /// Example: Set(session, "k", 5) stores "5", and Get&lt;int&gt;(session, "k") converts it
        /// back to 5.
        /// </summary>
        public static T Get<T>(
            this ISession session, string key
        )
            => session.GetString(key) is string text
                ? (T)Convert.ChangeType(
                    text,
                    typeof(T)
                )
                : default;
    }
}
