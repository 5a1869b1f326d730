// Stand-in for the NDatabase object database, which NuGet does not serve. It holds only the
// members that ObvaNex calls, and keeps each file's objects as a JSON array of entries.
// An object that it stored or handed out keeps its entry, across later Opens too: storing it
// again replaces that entry, and deleting it removes the entry.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NDatabase.Api;
using NDatabase.Api.Query;

namespace NDatabase
{
    public static class OdbFactory
    {
        public static IOdb Open(string path)
        {
            return new Odb(path);
        }

        /// <summary>
        /// Removes the file with every object in it; a missing file is left as it is.
        /// </summary>
        public static void Delete(string path)
        {
            File.Delete(path);
        }
    }

    internal class Odb : IOdb
    {
        // The id of the entry that each object stands for, wherever it was stored or read.
        private static readonly ConditionalWeakTable<object, string> EntryIds = new ConditionalWeakTable<object, string>();

        private readonly string path;
        private readonly JArray entries;

        internal Odb(string path)
        {
            this.path = path;
            entries = File.Exists(path) ? JArray.Parse(File.ReadAllText(path)) : new JArray();
        }

        public IQuery Query<T>() where T : class
        {
            return new TypeQuery(this, typeof(T));
        }

        public void Store<T>(T plainObject) where T : class
        {
            JObject entry = Find(plainObject);
            if (entry == null)
            {
                string id = Guid.NewGuid().ToString();
                EntryIds.Remove(plainObject);
                EntryIds.Add(plainObject, id);
                entry = new JObject { ["Id"] = id };
                entries.Add(entry);
            }
            entry["Type"] = plainObject.GetType().FullName;
            entry["Value"] = JObject.FromObject(plainObject);
            Save();
        }

        public void Delete<T>(T plainObject) where T : class
        {
            JObject entry = Find(plainObject);
            if (entry != null)
            {
                entry.Remove();
                Save();
            }
        }

        public void Dispose()
        {
        }

        internal List<T> Execute<T>(Type type) where T : class
        {
            var found = new List<T>();
            foreach (JObject entry in entries)
            {
                if ((string)entry["Type"] != type.FullName)
                    continue;
                // The stored classes may have no parameterless constructor, so none is run.
                object value = FormatterServices.GetUninitializedObject(type);
                using (JsonReader reader = entry["Value"].CreateReader())
                {
                    JsonSerializer.CreateDefault().Populate(reader, value);
                }
                EntryIds.Add(value, (string)entry["Id"]);
                found.Add((T)value);
            }
            return found;
        }

        private JObject Find(object plainObject)
        {
            string id;
            if (!EntryIds.TryGetValue(plainObject, out id))
                return null;
            foreach (JObject entry in entries)
            {
                if ((string)entry["Id"] == id)
                    return entry;
            }
            return null;
        }

        private void Save()
        {
            File.WriteAllText(path, entries.ToString(Formatting.None));
        }
    }

    internal class TypeQuery : IQuery
    {
        private readonly Odb odb;
        private readonly Type type;

        internal TypeQuery(Odb odb, Type type)
        {
            this.odb = odb;
            this.type = type;
        }

        public IList<T> Execute<T>() where T : class
        {
            return odb.Execute<T>(type);
        }
    }
}

namespace NDatabase.Api
{
    public interface IOdb : IDisposable
    {
        IQuery Query<T>() where T : class;

        void Store<T>(T plainObject) where T : class;

        void Delete<T>(T plainObject) where T : class;
    }
}

namespace NDatabase.Api.Query
{
    public interface IQuery
    {
        IList<T> Execute<T>() where T : class;
    }
}
