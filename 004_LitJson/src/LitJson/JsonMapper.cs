/*
 * Parsing and writing go to the package. ToObject<T> and etSetObjectValue both convert through
 * ReadValue, which picks a conversion by target type and recurses through ReadList, dictionaries
 * and FillObject. ReadKey turns the string keys of a JSON object into int, enum or other key
 * types. ChildType, GetChild and SetChild treat a dictionary entry and a public instance field or
 * property alike, so one path can mix member names and keys.
 */
extern alias LitJsonPackage;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace LitJson
{
    /// <summary>
    /// The project's JsonMapper: the package parses and writes JSON; the objects are filled here,
    /// because the package cannot read a JSON object into an int- or enum-keyed dictionary, and
    /// etSetObjectValue (set the member a server path names) is the project's own.
    /// A path is "" (the whole object) or member names and dictionary keys joined by '.',
    /// e.g. "Energy", "userItem.14", "cards.1001.Level".
    /// </summary>
    public class JsonMapper
    {
        public static JsonData ToObject(string json)
        {
            return LitJsonPackage::LitJson.JsonMapper.ToObject(json);
        }

        public static T ToObject<T>(string json)
        {
            return (T)ReadValue(typeof(T), ToObject(json));
        }

        public static string ToJson(object obj)
        {
            return LitJsonPackage::LitJson.JsonMapper.ToJson(obj);
        }

        /// <summary>
        /// Path "" fills target's members from data; otherwise the named member or dictionary entry
        /// is set to data, or removed (set to null) when data is null.
        /// </summary>
        public static void etSetObjectValue(object target, string path, JsonData data)
        {
            if (path.Length == 0)
            {
                FillObject(target, data);
                return;
            }
            // Every segment but the last is a step down. For example, "cards.1001.Level" visits
            // cards, then entry 1001, and sets Level on that entry.
            string[] names = path.Split('.');
            for (int i = 0; i < names.Length - 1; ++i)
            {
                object child = GetChild(target, names[i]);
                // A null member or a missing entry is created from ChildType's type, with
                // non-public parameterless constructors allowed. It is stored before descending,
                // so deep paths work on empty data.
                if (child == null)
                {
                    child = Activator.CreateInstance(ChildType(target.GetType(), names[i]), true);
                    SetChild(target, names[i], child);
                }
                target = child;
            }
            string last = names[names.Length - 1];
            IDictionary dict = target as IDictionary;
            // Null data removes a dictionary entry by its converted key. On a member, null goes
            // through ReadValue, which gives 0 for an int field and null for a reference or
            // nullable member.
            if (data == null && dict != null)
                dict.Remove(ReadKey(dict.GetType().GetGenericArguments()[0], last));
            else
                SetChild(target, last, ReadValue(ChildType(target.GetType(), last), data));
        }

        static object ReadValue(Type type, JsonData data)
        {
            Type underlying = Nullable.GetUnderlyingType(type);
            // Null data yields a new default instance for non-nullable value types, and null for
            // reference and Nullable types.
            if (data == null)
                return type.IsValueType && underlying == null ? Activator.CreateInstance(type) : null;
            if (underlying != null)
                type = underlying;
            if (type == typeof(JsonData) || type == typeof(object))
                return data;
            // An enum accepts a name string or a number; for example, 2 becomes the member whose
            // value is 2.
            if (type.IsEnum)
                return data.IsString ? Enum.Parse(type, (string)data) : Enum.ToObject(type, Convert.ToInt64(Raw(data)));
            // Scalars convert from the raw CLR value with invariant culture, so JSON 3 fills a
            // float with 3 and "12" fills an int with 12.
            if (type.IsPrimitive || type == typeof(string) || type == typeof(decimal))
                return Convert.ChangeType(Raw(data), type, CultureInfo.InvariantCulture);
            // Arrays are read as a List of the element type, then copied into an array of exactly
            // that count.
            if (type.IsArray)
            {
                IList items = ReadList(typeof(List<>).MakeGenericType(type.GetElementType()), data);
                Array array = Array.CreateInstance(type.GetElementType(), items.Count);
                items.CopyTo(array, 0);
                return array;
            }
            // Dictionaries expect a JSON object. Each key string goes through ReadKey, and each
            // value goes through ReadValue with the dictionary's value type.
            if (typeof(IDictionary).IsAssignableFrom(type))
            {
                IDictionary dict = (IDictionary)Activator.CreateInstance(type);
                Type[] kv = type.GetGenericArguments();
                foreach (DictionaryEntry entry in (IDictionary)data)
                    dict[ReadKey(kv[0], (string)entry.Key)] = ReadValue(kv[1], (JsonData)entry.Value);
                return dict;
            }
            if (typeof(IList).IsAssignableFrom(type))
                return ReadList(type, data);
            // Any other type is created, with a non-public constructor allowed, and then filled
            // member by member.
            object obj = Activator.CreateInstance(type, true);
            FillObject(obj, data);
            return obj;
        }

        // A JSON array, or an object keyed "0", "1", ... as the server sends lists, in order.
        static IList ReadList(Type type, JsonData data)
        {
            IList list = (IList)Activator.CreateInstance(type);
            // The item type is the first generic argument, so type must be a generic list such as
            // List<int>.
            Type itemType = type.GetGenericArguments()[0];
            if (data.IsArray)
                foreach (JsonData item in (IList)data)
                    list.Add(ReadValue(itemType, item));
            else
                foreach (DictionaryEntry entry in (IDictionary)data)
                    list.Add(ReadValue(itemType, (JsonData)entry.Value));
            return list;
        }

        static object ReadKey(Type keyType, string key)
        {
            // For example, key "14" for an int-keyed dictionary becomes 14.
            if (keyType.IsEnum)
                return Enum.Parse(keyType, key);
            return Convert.ChangeType(key, keyType, CultureInfo.InvariantCulture);
        }

        static object Raw(JsonData data)
        {
            // The checks run int, long, double, bool in that order; anything else is cast to
            // string.
            if (data.IsInt) return (int)data;
            if (data.IsLong) return (long)data;
            if (data.IsDouble) return (double)data;
            if (data.IsBoolean) return (bool)data;
            return (string)data;
        }

        // Members the JSON does not name keep their value; names the class lacks are skipped.
        static void FillObject(object target, JsonData data)
        {
            foreach (DictionaryEntry entry in (IDictionary)data)
            {
                string name = (string)entry.Key;
                Type type = ChildType(target.GetType(), name);
                if (type != null)
                    SetChild(target, name, ReadValue(type, (JsonData)entry.Value));
            }
        }

        const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance;

        static Type ChildType(Type type, string name)
        {
            // For a dictionary the name is a key, so every name maps to the dictionary's value
            // type.
            if (typeof(IDictionary).IsAssignableFrom(type))
                return type.GetGenericArguments()[1];
            // A public field wins over a property. A read-only or indexed property gives null,
            // which FillObject skips.
            FieldInfo field = type.GetField(name, Members);
            if (field != null)
                return field.FieldType;
            PropertyInfo property = type.GetProperty(name, Members);
            return property != null && property.CanWrite && property.GetIndexParameters().Length == 0 ? property.PropertyType : null;
        }

        static object GetChild(object target, string name)
        {
            // Uses the same lookup order as ChildType: dictionary key, then field, then property.
            // A missing key reads back as null through the non-generic dictionary indexer.
            IDictionary dict = target as IDictionary;
            if (dict != null)
                return dict[ReadKey(dict.GetType().GetGenericArguments()[0], name)];
            FieldInfo field = target.GetType().GetField(name, Members);
            return field != null ? field.GetValue(target) : target.GetType().GetProperty(name, Members).GetValue(target, null);
        }

        static void SetChild(object target, string name, object value)
        {
            IDictionary dict = target as IDictionary;
            if (dict != null)
            {
                dict[ReadKey(dict.GetType().GetGenericArguments()[0], name)] = value;
                return;
            }
            FieldInfo field = target.GetType().GetField(name, Members);
            if (field != null)
                field.SetValue(target, value);
            else
                target.GetType().GetProperty(name, Members).SetValue(target, value, null);
        }
    }
}
