/*
 * Stores any object in the ASP.NET Core session as JSON text and reads it back typed, through
 * Newtonsoft.Json.
 */
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;

namespace rPlanControl.Common
{
    public static class SessionExtension
    {
        public static void SetSession(this ISession session, string key, object value)
        {
            session.SetString(key, JsonConvert.SerializeObject(value));
        }

        public static T GetSession<T>(this ISession session, string key)
        {
            string value = session.GetString(key);
            // A missing key gives default(T): null for reference types and 0 or false for value
            // types.
            return value == null ? default(T) : JsonConvert.DeserializeObject<T>(value);
        }
    }
}
