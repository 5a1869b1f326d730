/*
 * Keeps the signed-in user in user.db. saveUser removes the file before storing, so the
 * first-entry read in getCurrentUser sees the latest saved user.
 */
using NDatabase;
using NDatabase.Api;
using NDatabase.Api.Query;
using ObvaNex.Core.Storage.DB;
using ObvaNex.Core.Storage.Data;
using System.Collections.Generic;

namespace ObvaNex.Core.Storage.DB.Manager
{
    /// <summary>
    /// 用户表，只有一条数据，登陆成功之后存储，退出之后清理
    /// </summary>
    class DBUserManager
    {
        const string DB_PATH = "user.db";

        public static void saveUser(UserModel data)
        {
            deleteCurrentUser();
            NDatabaseHelper.Store(DB_PATH, data);
        }

        public static UserModel getCurrentUser()
        {
            using (IOdb odb = OdbFactory.Open(DB_PATH))
            {
                IQuery query = odb.Query<UserModel>();
                var data = query.Execute<UserModel>();
                if (data != null && (data as List<UserModel>).Count > 0)
                {
                    return (data as List<UserModel>)[0];
                }
            }
            // Null means no user has been saved or the file was deleted, so callers must check the
            // result before using it.
            return null;
        }

        public static string getCurrentUserID()
        {
            UserModel item = getCurrentUser();
            if (item != null)
            {
                return item.UserID;
            }
            else
                return "";
        }

        public static void deleteCurrentUser()
        {
            OdbFactory.Delete(DB_PATH);
        }
    }


}
