/*
 * Stores, deletes and queries objects of any class type in one NDatabase file, named by the path
 * given at construction. Each single-object call wraps its value in a one-element array and passes
 * it to the matching batch call. That batch call opens the file once, handles every value, and
 * closes the file when its using block ends. NewStore deletes the file before storing, so
 * afterwards the file holds only the new batch.
 */
using System.Collections.Generic;
using NDatabase;
using NDatabase.Api;

namespace ObvaNex.Core.Storage.DB
{
    /// <summary>
    /// Wraps one database file. Each call opens the file and closes it again before it returns.
    /// </summary>
    public class NDatabaseExtend
    {
        private readonly string filePath;

        public NDatabaseExtend(string filePath)
        {
            this.filePath = filePath;
        }

        public void Store<T>(T value) where T : class
        {
            Store<T>(new[] { value });
        }

        public void Store<T>(IEnumerable<T> values) where T : class
        {
            using (IOdb odb = OdbFactory.Open(filePath))
            {
                foreach (T value in values)
                {
                    odb.Store(value);
                }
            }
        }

        /// <summary>
        /// Deletes the file first, so only the new objects remain in it.
        /// </summary>
        public void NewStore<T>(T value) where T : class
        {
            NewStore<T>(new[] { value });
        }

        public void NewStore<T>(IEnumerable<T> values) where T : class
        {
            // Delete runs before Store reopens the path, so the fresh file gets only these values;
            // in the tests four and five replace one and three.
            OdbFactory.Delete(filePath);
            Store(values);
        }

        public void Delete<T>(T value) where T : class
        {
            Delete<T>(new[] { value });
        }

        public void Delete<T>(IEnumerable<T> values) where T : class
        {
            using (IOdb odb = OdbFactory.Open(filePath))
            {
                foreach (T value in values)
                {
                    odb.Delete(value);
                }
            }
        }

        public IEnumerable<T> Query<T>() where T : class
        {
            using (IOdb odb = OdbFactory.Open(filePath))
            {
                return odb.Query<T>().Execute<T>();
            }
        }
    }
}
