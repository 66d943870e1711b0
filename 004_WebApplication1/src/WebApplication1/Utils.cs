using Microsoft.AspNetCore.Http;
using System.Text;
using System.Text.Json;

namespace WebApplication1
{
    /// <summary>
    /// Session extensions that store any value as a JSON string under a key and read it back as
    /// type T.
    /// </summary>
    public static class Utils
    {
        public static void Set<T>(this ISession session, string key, T value)
        {
            session.SetString(key, JsonSerializer.Serialize(value));
        }

        public static T Get<T>(this ISession session, string key)
        {
            var value = session.GetString(key);
            // A missing key gives default(T): null for reference and nullable types, and 0 for
            // int.
            return value == null ? default(T) : JsonSerializer.Deserialize<T>(value);
        }
    }
}
