/*
 * Converts values between C# collections and Java objects for JNI calls. Dictionaries become
 * java.util.HashMap through a put method ID, string lists become java.util.ArrayList, and string
 * arrays become Java String[]. A Java HashMap comes back as Dictionary<string,string>. Temporary
 * Java wrappers for keys, values and elements are disposed right after use, while each returned
 * AndroidJavaObject belongs to the caller. Typed dictionary values are boxed into java.lang
 * wrapper objects through a lazily built table of six C# types.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

namespace SydaTec
{
		public class CSharpUtil
		{
				public static AndroidJavaObject getHashMapFromDictionary (Dictionary<string,string> parameters)
				{
						AndroidJavaObject hashMap = new AndroidJavaObject ("java.util.HashMap");
						// The method ID is looked up once per call and reused for every entry. put
						// takes Object for both arguments, so String keys and values fit.
						IntPtr putMethod = AndroidJNIHelper.GetMethodID (hashMap.GetRawClass (), "put", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");

						// One argument array is reused across entries and overwritten before each
						// put.
						object[] args = new object[2];
						foreach (KeyValuePair<string,string> kvp in parameters) {
								// Disposing the wrappers after put works because the HashMap keeps
								// its own reference to each stored Java object.
								using (var key = new AndroidJavaObject ("java.lang.String", kvp.Key)) {
										using (var value = new AndroidJavaObject ("java.lang.String", kvp.Value)) {
												args [0] = key;
												args [1] = value;
												AndroidJNI.CallObjectMethod (hashMap.GetRawObject (),
														putMethod, AndroidJNIHelper.CreateJNIArgArray (args));
										}
								}
						}
						return hashMap;
				}

				public static AndroidJavaObject getHashMapFromDictionaryObject(Dictionary<string,object> parameters){
					
					AndroidJavaObject hashMap = new AndroidJavaObject ("java.util.HashMap");
					IntPtr putMethod = AndroidJNIHelper.GetMethodID (hashMap.GetRawClass (), "put", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");


					object[] args = new object[2];
					foreach (KeyValuePair<string,object> kvp in parameters) {
						// Dictionary keys are never null, so appending string.Empty leaves the key
						// text unchanged.
						using (var key = new AndroidJavaObject ("java.lang.String", kvp.Key+string.Empty)) {
							using (var value = GenerateObjectForAndroid(kvp.Value)) {
									args [0] = key;
									args [1] = value;
									AndroidJNI.CallObjectMethod (hashMap.GetRawObject (),
										putMethod, AndroidJNIHelper.CreateJNIArgArray (args));
								}
						}
					}
					return hashMap;
				}
				/// <summary>
				/// Built lazily on first use, then kept for the life of the process and keyed by
				/// exact runtime type.
				/// </summary>
				static Dictionary<Type,string> androidClassTable;
				static AndroidJavaObject GenerateObjectForAndroid(object value){
					if(androidClassTable==null){
						androidClassTable = new Dictionary<Type, string>();
						androidClassTable[typeof(string)]="java.lang.String";
						androidClassTable[typeof(int)]="java.lang.Integer";
						androidClassTable[typeof(long)]="java.lang.Long";
						androidClassTable[typeof(float)]="java.lang.Float";
						androidClassTable[typeof(double)]="java.lang.Double";
						androidClassTable[typeof(bool)]="java.lang.Boolean";
					}
					// For example, 5 maps to java.lang.Integer and true to java.lang.Boolean. A
					// value whose exact type is not in the table, such as a short, throws
					// KeyNotFoundException, and a null value throws NullReferenceException from
					// GetType.
					string className = androidClassTable[value.GetType()];
					return new AndroidJavaObject (className,value);
				}
				public static AndroidJavaObject getArrayListFromList (List<string> parameters)
				{

						AndroidJavaObject arrayList = null;

						// A null list yields null rather than an empty ArrayList, while an empty
						// list yields an empty one.
						if (parameters != null) {
								arrayList = new AndroidJavaObject ("java.util.ArrayList");
								foreach (string item in parameters) {
										// ArrayList.add returns a boolean, hence Call<bool>. Each
										// C# string is converted to a Java String by the call.
										arrayList.Call<bool> ("add", item);
								}
						}


						return arrayList;
				}

				public static Dictionary<string,string> getDictionaryFromHashMap (AndroidJavaObject hashMap)
				{

						Dictionary<string,string> dict = new Dictionary<string, string> ();
						// A null map gives an empty dictionary, so the ad callbacks always hand a
						// non-null dictionary to their handlers.
						if (hashMap == null) {
								return dict;
						}


						// get the Iterator for the HashMap; its wrappers are freed once the keys are read
						using AndroidJavaObject keySet = hashMap.Call<AndroidJavaObject> ("keySet");
						using AndroidJavaObject iter = keySet.Call<AndroidJavaObject> ("iterator");  

						if (iter == null) {
								return dict;
						}
						// iterate through the HashMap
						while (iter.Call<bool> ("hasNext")) {
								// Keys and values are both read as strings. HashMap keys are
								// unique, so Add never meets a duplicate key.
								string key = iter.Call<string> ("next");
								string val = hashMap.Call<string> ("get", key);
								dict.Add (key, val);
						}
						return dict;


				}

				public static AndroidJavaObject javaArrayFromCS (string[] values)
				{

						using AndroidJavaClass arrayClass = new AndroidJavaClass ("java.lang.reflect.Array");
						using AndroidJavaClass stringClass = new AndroidJavaClass ("java.lang.String");
						// The result is a Java String[] the same length as values; an empty input
						// gives a zero-length array. The helper wrappers are freed on return.
						AndroidJavaObject arrayObject = arrayClass.CallStatic<AndroidJavaObject> ("newInstance",
								                                stringClass, values.Length);

						for (int i = 0; i < values.Length; ++i) {
								using (var javaString = new AndroidJavaObject ("java.lang.String", values [i])) {
										// Array.set stores its own reference to the element in the
										// array, so the wrapper can be disposed right after the
										// call.
										arrayClass.CallStatic ("set", arrayObject, i, javaString);
								}
						}

						return arrayObject;
				}

				/// <summary>
				/// This is an instance method, unlike the rest of the class, so it needs a
				/// CSharpUtil object. It builds the array with raw JNI calls instead of
				/// AndroidJavaObject wrappers.
				/// </summary>
				private IntPtr ConvertToStringJNIArray (string[] array)
				{

						IntPtr arrayClass = AndroidJNI.FindClass ("java/lang/String");



						// The empty string only fills every slot at creation. For {"a","b"}, the
						// array first holds two empty strings, and the loop then overwrites them
						// with a and b.
						IntPtr initialElement = AndroidJNI.NewStringUTF (string.Empty);



						IntPtr stringArray = AndroidJNI.NewObjectArray (array.Length, arrayClass, initialElement);

						for (int i = 0; i < array.Length; i++)

								AndroidJNI.SetObjectArrayElement (stringArray, i, AndroidJNI.NewStringUTF (array [i]));

						// The returned pointer is a JNI local reference, valid only within the
						// current native frame unless the caller promotes it.
						return stringArray;
				}
		}
}
