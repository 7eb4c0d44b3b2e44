/*
 * Saves and loads any reference-type object as a binary file named by the caller under
 * Application.persistentDataPath. Load reads through a BinaryFormatter whose binder accepts only
 * types from this assembly or the core library, rejecting delegates and anything in the
 * System.Reflection or System.Runtime namespaces. Every load failure, whether a missing file, a
 * rejected type or a read error, ends in a null result. Save writes with a formatter that has no
 * such binder.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Runtime.Serialization;
using UnityEngine;


    public class MySerializer : ISerializable
    {

        #region Public Methods


        public static T Load<T>(string filename) where T : class

        {

            string folder = Application.persistentDataPath;
            
            if (File.Exists(folder + "/" + filename))
            {
                Debug.LogWarning("Save file found");

                try
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    // The binder is consulted for every type named in the stream, so a disallowed
                    // type aborts deserialization with a SerializationException before that object
                    // is built.
                    bf.Binder = new SaveDataBinder(typeof(MySerializer).Assembly);
                    using FileStream fs = File.Open(folder + "/" + filename, FileMode.Open);
                    // The as cast yields null rather than throwing when the stored object is not a
                    // T.
                    T data = bf.Deserialize(fs) as T;
                    fs.Close();
                    return data;
                }
                catch (Exception e)
                {
                    // Exceptions, including the binder's rejection, are only logged; control falls
                    // through to the null return.
                    Debug.Log(e.Message);
                }
            }
            else
            {
                Debug.LogWarning("Save file not found");
            }
            return null;
        }
        //Method to save data to the storage
        public static void Save<T>(string filename, T data) where T : class
        {
            // File.Create replaces any existing file of the same name, so each save overwrites the
            // previous one completely.
            string folder = Application.persistentDataPath;
            
            BinaryFormatter bf = new BinaryFormatter();
            using FileStream fs = File.Create(folder + "/" + filename);
            bf.Serialize(fs, data);
            fs.Close();
        }
        #endregion Public Methods
        #region Not Used
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            throw new NotSupportedException();
        }
        #endregion Not Used

        // Only lets save data bind to the game's own types and core library types
        private sealed class SaveDataBinder : SerializationBinder
        {
            private readonly System.Reflection.Assembly dataAssembly;

            public SaveDataBinder(System.Reflection.Assembly dataAssembly)
            {
                this.dataAssembly = dataAssembly;
            }

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Type.GetType returns null when the assembly-qualified name cannot be resolved,
                // which the check below treats the same as a disallowed type.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !IsAllowed(type))
                {
                    throw new SerializationException("Type not allowed in save data: " + typeName);
                }
                return type;
            }

            private bool IsAllowed(Type type)
            {
                // typeof(object).Assembly is the core library, so only the game's own assembly and
                // that library pass this first test.
                if (type.Assembly != dataAssembly && type.Assembly != typeof(object).Assembly)
                {
                    return false;
                }
                // DelegateSerializationHolder is how the formatter represents delegates, so it is
                // rejected by name alongside delegate types themselves.
                if (typeof(Delegate).IsAssignableFrom(type) || type.FullName == "System.DelegateSerializationHolder")
                {
                    return false;
                }
                // Types with no namespace become an empty string here and therefore pass this last
                // test.
                string ns = type.Namespace ?? string.Empty;
                return !ns.StartsWith("System.Reflection") && !ns.StartsWith("System.Runtime");
            }
        }
    }
