/*
 * Keeps a single LeftStorageModel in the lefttime.db file and exposes counters and flags on it.
 * Each setter reads the current model, changes one field and calls saveData. saveData deletes the
 * whole file before storing, so each write replaces all fields at once. Readers fall back to a
 * fresh model with zero counters when the file is empty.
 */
using NDatabase;
using NDatabase.Api;
using NDatabase.Api.Query;
using ObvaNex.Core.Storage.DB;
using ObvaNex.Core.Storage.Data;
using ObvaNex.Core.Util;
using System;
using System.Collections.Generic;

namespace ObvaNex.Core.Storage.DB.Manager
{
    class DBLocalStorageManager
    {
        const string DB_PATH = "lefttime.db";


        public static void saveData(LeftStorageModel data)
        {
            // Deleting first keeps the file at one model, which matters because
            // getCurrentLeftTimeModel only reads the first entry.
            deleteModel();
            NDatabaseHelper.Store(DB_PATH, data);
        }

        public static LeftStorageModel getCurrentLeftTimeModel()
        {
            using (IOdb odb = OdbFactory.Open(DB_PATH))
            {
                IQuery query = odb.Query<LeftStorageModel>();
                var data = query.Execute<LeftStorageModel>();
                // The query result is treated as a List. When nothing is stored, a new model with
                // every field at its default is returned but not saved.
                if (data != null && (data as List<LeftStorageModel>).Count > 0)
                {
                    return (data as List<LeftStorageModel>)[0];
                }
                else
                {
                    return new LeftStorageModel
                    {
                        LeftTimes = 0,
                    };
                }
            }
        }

        public static void deleteModel()
        {
            OdbFactory.Delete(DB_PATH);
        }

        public static void addLaunchTimes()
        {
            LeftStorageModel model = getCurrentLeftTimeModel();

            // On a first run the fallback model starts at 0, so this stores 1.
            model.AppLaunchTimes += 1;

            saveData(model);

        }

        public static int getAppLaunchTimes()
        {
            LeftStorageModel model = getCurrentLeftTimeModel();
            return model.AppLaunchTimes;
        }

        /// <summary>
        /// The yyyyMMdd number is written into date, apart from the launch counter. getdate reads
        /// it back from that field.
        /// </summary>
        public static void adddate()
        {
            LeftStorageModel model = getCurrentLeftTimeModel();

            model.date = int.Parse(DateTime.Now.ToString("yyyyMMdd"));

            saveData(model);

        }

        public static int getdate()
        {
            LeftStorageModel model = getCurrentLeftTimeModel();
            return model.date;
        }

        public static bool getIsShowHuoDong()
        {
            LeftStorageModel model = getCurrentLeftTimeModel();

            return model.isShow;
        }

        public static void setIsShowHuoDong()
        {
            LeftStorageModel model = getCurrentLeftTimeModel();

            // This method only sets the flag to true. It stays set until the file is deleted or
            // another saveData call writes it as false.
            model.isShow = true;

            saveData(model);
        }
        /// <summary>
        /// 添加剩余次数
        /// </summary>
        /// <param name="times"></param>
        public static void addLeftTime(int times)
        {
            LeftStorageModel model = getCurrentLeftTimeModel();

            model.LeftTimes += times;

            saveData(model);

        }

        /// <summary>
        /// 获取剩余次数
        /// </summary>
        public static int getLeftTimes()
        {
            LeftStorageModel model = getCurrentLeftTimeModel();
            return model.LeftTimes;
        }

        /// <summary>
        /// 消耗剩余次数
        /// </summary>
        /// <param name="times"></param>
        public static void minusLeftTimes(int times)
        {
            LeftStorageModel model = getCurrentLeftTimeModel();


            // The stored count is clamped at zero: with 3 left, minusLeftTimes(5) gives -2 and
            // stores 0.
            model.LeftTimes -= times;
            if (model.LeftTimes < 0)
                model.LeftTimes = 0;

            saveData(model);
        }

    }
}
