using Newtonsoft.Json;

namespace rPlanControl.Common
{
    public static class ObjectExtensions
    {
        /// <summary>A copy that shares nothing with the original (through JSON).</summary>
        public static T DeepClone<T>(this T source)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source));
        }
    }
}
