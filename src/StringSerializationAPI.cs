using System;
using FullSerializer;


public static class StringSerializationAPI {
    /// <summary>
    /// One serializer shared by every call.
    /// </summary>
    private static readonly FullSerializer.fsSerializer _serializer = new FullSerializer.fsSerializer();

    public static string Serialize(Type type, /* notnull */ object value) {
        // serialize the data
        fsData data;
        // AssertSuccessWithoutWarnings throws on failure and also on any warning, so a result that
        // carries warnings is never returned.
        _serializer.TrySerialize(type, value, out data).AssertSuccessWithoutWarnings();
 

        // emit the data via JSON
        return fsJsonPrinter.CompressedJson(data);
    }

    public static object Deserialize(Type type, string serializedState) {

        // step 1: parse the JSON data
        fsData data = fsJsonParser.Parse(serializedState);

        // step 2: deserialize the data
        object deserialized = null; 
        // Throws instead of returning null when the JSON does not fit type.
        _serializer.TryDeserialize(data, type, ref deserialized).AssertSuccessWithoutWarnings();

        return deserialized;
    }
}
