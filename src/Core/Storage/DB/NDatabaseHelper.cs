/*
 * Static wrappers that take a database file path, build a new NDatabaseExtend for that path on
 * each call, and forward one Store, NewStore, Delete or Query call to it. Store, NewStore and
 * Delete each have a single-object overload and a sequence overload. No instance is kept between
 * calls, so callers pass the path every time.
 */
using System.Collections.Generic;
using NDatabase;
using NDatabase.Api;
using ObvaNex.Core.Storage.Data;

namespace ObvaNex.Core.Storage.DB
{
    public static class NDatabaseHelper
    {
        public static void Store<T>(string filePath, T value) where T : class
        {
            NDatabaseExtend db = new NDatabaseExtend(filePath);
            db.Store(value);
        }

        public static void Store<T>(string filePath, IEnumerable<T> values) where T : class
        {
            NDatabaseExtend db = new NDatabaseExtend(filePath);
            db.Store(values);
        }
        public static void NewStore<T>(string filePath, T value) where T : class
        {
            NDatabaseExtend db = new NDatabaseExtend(filePath);
            db.NewStore(value);
        }

        public static void NewStore<T>(string filePath, IEnumerable<T> values) where T : class
        {
            NDatabaseExtend db = new NDatabaseExtend(filePath);
            db.NewStore(values);
        }

        public static void Delete<T>(string filePath, T value) where T : class
        {
            NDatabaseExtend db = new NDatabaseExtend(filePath);
            db.Delete(value);
        }

        public static void Delete<T>(string filePath, IEnumerable<T> values) where T : class
        {
            NDatabaseExtend db = new NDatabaseExtend(filePath);
            db.Delete(values);
        }
        /// <summary>
        /// 通过数据库文件名，获取对应的model
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static IEnumerable<T> Query<T>(string filePath) where T : class
        {
            NDatabaseExtend db = new NDatabaseExtend(filePath);
            // The sequence comes straight from NDatabaseExtend.Query, and this helper adds no
            // filtering of its own.
            return db.Query<T>();
        }
    }
}
