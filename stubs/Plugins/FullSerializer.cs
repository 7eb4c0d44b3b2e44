// Stand-in for the FullSerializer JSON library: the work is handed to Newtonsoft.Json, over every instance field (as the game's [Serializable] classes hold their data in fields).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace FullSerializer
{
    public class fsData
    {
        public readonly JToken token;

        public fsData(JToken token)
        {
            this.token = token;
        }
    }

    public struct fsResult
    {
        readonly Exception error;

        public fsResult(Exception error)
        {
            this.error = error;
        }

        /// <summary>
        /// Only a caught exception counts here, because this stub never records warnings;
        /// FullSerializer also throws from this method when a result carries warnings.
        /// </summary>
        public void AssertSuccessWithoutWarnings()
        {
            if (error != null)
            {
                throw new Exception("fsResult: " + error.Message, error);
            }
        }
    }

    public class fsSerializer
    {
        // Fields only (public and private, not [NonSerialized]); properties are left out. Shared objects keep their identity.
        // A new JsonSerializer per call, so reference ids start again at 1 each time.
        readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            ContractResolver = new FieldsResolver(),
            PreserveReferencesHandling = PreserveReferencesHandling.Objects
        };

        /// <summary>
        /// The type argument is ignored in this stub, while FullSerializer uses it as the storage
        /// type when it writes the data.
        /// </summary>
        public fsResult TrySerialize(Type type, object instance, out fsData data)
        {
            data = null;
            try
            {
                data = new fsData(JToken.FromObject(instance, JsonSerializer.Create(settings)));
                return new fsResult(null);
            }
            catch (Exception e)
            {
                return new fsResult(e);
            }
        }

        /// <summary>
        /// Any object already passed in as result is replaced by a new one here, while
        /// FullSerializer deserializes into an existing instance.
        /// </summary>
        public fsResult TryDeserialize(fsData data, Type storageType, ref object result)
        {
            try
            {
                result = data.token.ToObject(storageType, JsonSerializer.Create(settings));
                return new fsResult(null);
            }
            catch (Exception e)
            {
                return new fsResult(e);
            }
        }

        class FieldsResolver : DefaultContractResolver
        {
            // A class with no parameterless constructor is created without one; its fields then come from the JSON.
            protected override JsonObjectContract CreateObjectContract(Type objectType)
            {
                JsonObjectContract contract = base.CreateObjectContract(objectType);
                if (contract.DefaultCreator == null)
                {
                    contract.DefaultCreator = () => RuntimeHelpers.GetUninitializedObject(objectType);
                }
                return contract;
            }

            protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
            {
                List<JsonProperty> properties = new List<JsonProperty>();
                for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                {
                    foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (field.IsDefined(typeof(NonSerializedAttribute)))
                        {
                            continue;
                        }
                        JsonProperty property = CreateProperty(field, memberSerialization);
                        property.Readable = true;
                        property.Writable = true;
                        properties.Add(property);
                    }
                }
                return properties;
            }
        }
    }

    public static class fsJsonParser
    {
        public static fsData Parse(string input)
        {
            return new fsData(JToken.Parse(input));
        }
    }

    public static class fsJsonPrinter
    {
        public static string CompressedJson(fsData data)
        {
            return data.token.ToString(Formatting.None);
        }
    }
}
