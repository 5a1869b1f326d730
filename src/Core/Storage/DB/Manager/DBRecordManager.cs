/*
 * Stores recognition records in record.db, reads them all back as a list, and clears them by
 * deleting the file.
 */
using NDatabase;
using NDatabase.Api;
using NDatabase.Api.Query;
using ObvaNex.Core.Storage.DB;
using ObvaNex.Core.Storage.Data;
using ObvaNex.Core.Util;
using System.Collections.Generic;

namespace ObvaNex.Core.Storage.DB.Manager
{
    class DBRecordManager
    {
        const string DB_PATH = "record.db";

        public static void addRecord(RecordData data)
        {
            NDatabaseHelper.Store(DB_PATH, data);
        }

        public static List<RecordData> getAllDatas()
        {
            using (IOdb odb = OdbFactory.Open(DB_PATH))
            {
                IQuery query = odb.Query<RecordData>();
                // Yields null if the query result is not a List.
                return query.Execute<RecordData>() as List<RecordData>;
            }
        }

        public static void updateRecord(RecordData data)
        {
            using (IOdb odb = OdbFactory.Open(DB_PATH))
            {
                // Unlike addRecord, this writes through its own IOdb connection rather than
                // through NDatabaseHelper.
                odb.Store(data);
            }
        }

        public static void deleteAllRecord()
        {
            OdbFactory.Delete(DB_PATH);
        }
    }
}
