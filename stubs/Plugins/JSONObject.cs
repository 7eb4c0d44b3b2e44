// Stand-in for the JSONObject library (used by RewardModuleTest): the text is parsed by Newtonsoft.Json; an empty text is a null value.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class JSONObject
{
    public readonly JToken token;

    // maxDepth below 0 means no limit; storeExcessLevels and strict are not used here (Newtonsoft parsing is strict).
    public JSONObject(string json, int maxDepth, bool storeExcessLevels, bool strict)
    {
        if (json.Trim().Length == 0)
        {
            return;
        }
        JsonTextReader reader = new JsonTextReader(new System.IO.StringReader(json));
        reader.MaxDepth = maxDepth < 0 ? (int?)null : maxDepth;
        token = JToken.ReadFrom(reader);
    }
}
