using System.Collections.Generic;
using Newtonsoft.Json;

namespace QUAVERO.Utils
{
    public class JsonNewtonsoft
    {
        public static Dictionary<string, object> DeserializeJsonToDict(string json)
        {
            return JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
        }

        public static List<T> DeserializeJsonToList<T>(string json)
        {
            return JsonConvert.DeserializeObject<List<T>>(json);
        }
    }
}
