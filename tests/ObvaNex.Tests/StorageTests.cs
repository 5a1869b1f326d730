/*
 * Checks the storage layer through its public managers and helpers. The counters, dates and event
 * flag of local storage are tested first, then records, then users built from JSON replies. The
 * raw object-database helper and the ordering rules of OrderedFileList are tested last. Each
 * StorageTests case starts from an empty store and asserts exact values read back after each
 * write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObvaNex.Core.Storage.Data;
using ObvaNex.Core.Storage.DB;
using ObvaNex.Core.Storage.DB.Manager;
using Xunit;

namespace ObvaNex.Tests
{
    public class StorageTests : InTempFolder
    {
        [Fact]
        public void UsesLeftAreAddedAndUsedUpButNeverBelowZero()
        {
            // The count starts at zero; adding 3 and then 2 gives 5, and using 4 leaves 1.
            Assert.Equal(0, DBLocalStorageManager.getLeftTimes());
            DBLocalStorageManager.addLeftTime(3);
            DBLocalStorageManager.addLeftTime(2);
            DBLocalStorageManager.minusLeftTimes(4);
            Assert.Equal(1, DBLocalStorageManager.getLeftTimes());

            // Using 5 when only 1 is left must give 0, not -4.
            DBLocalStorageManager.minusLeftTimes(5);
            Assert.Equal(0, DBLocalStorageManager.getLeftTimes());
        }

        [Fact]
        public void LaunchCountDateAndEventFlagAreKeptApart()
        {
            // The event flag starts false; setIsShowHuoDong turns it on.
            Assert.False(DBLocalStorageManager.getIsShowHuoDong());
            DBLocalStorageManager.addLaunchTimes();
            DBLocalStorageManager.addLaunchTimes();
            DBLocalStorageManager.adddate();
            DBLocalStorageManager.setIsShowHuoDong();

            Assert.Equal(2, DBLocalStorageManager.getAppLaunchTimes());
            // After adddate, getdate returns today's local date as one yyyyMMdd integer.
            Assert.Equal(int.Parse(DateTime.Now.ToString("yyyyMMdd")), DBLocalStorageManager.getdate());
            Assert.True(DBLocalStorageManager.getIsShowHuoDong());
        }

        [Fact]
        public void RecordsAreAddedListedUpdatedInPlaceAndDeleted()
        {
            // Records come back in the order they were added.
            DBRecordManager.addRecord(new RecordData("first", "a.png"));
            DBRecordManager.addRecord(new RecordData("second", "b.png"));
            List<RecordData> records = DBRecordManager.getAllDatas();
            Assert.Equal(new[] { "first", "second" }, records.Select(r => r.Result));

            records[0].Result = "changed";
            // A listed record whose Result was changed is written back in its own place, and its
            // ImageUrl stays the same.
            DBRecordManager.updateRecord(records[0]);
            Assert.Equal(new[] { "changed", "second" }, DBRecordManager.getAllDatas().Select(r => r.Result));
            Assert.Equal("a.png", DBRecordManager.getAllDatas()[0].ImageUrl);

            DBRecordManager.deleteAllRecord();
            Assert.Empty(DBRecordManager.getAllDatas());
        }

        [Fact]
        public void LoginReplyGivesTheUserThatIsSavedReadBackAndDeletedOnSignOut()
        {
            // The service end is thirty days ahead in Unix seconds, so VIP holds and VipExpireTime
            // is that moment in local time. End_time 100 is long past, and the empty entry must be
            // accepted.
            long later = DateTimeOffset.UtcNow.AddDays(30).ToUnixTimeSeconds();
            var user = new UserModel("{\"user_id\":\"42\",\"nickname\":\"Lin\",\"channeltype\":\"app_vava\","
                + "\"paid_service_list\":[{\"end_time\":100},{\"end_time\":" + later + "},{}]}");
            Assert.Equal("Lin", user.Name());
            Assert.True(user.isForeverMember());
            Assert.True(user.IsVip);
            Assert.Equal(DateTimeOffset.FromUnixTimeSeconds(later).LocalDateTime, user.VipExpireTime);

            Assert.Null(DBUserManager.getCurrentUser());
            Assert.Equal("", DBUserManager.getCurrentUserID());
            // Saving the same user twice must still leave one current user, whose ID is 42.
            DBUserManager.saveUser(user);
            DBUserManager.saveUser(user);
            Assert.Equal("42", DBUserManager.getCurrentUserID());
            Assert.Equal("Lin", DBUserManager.getCurrentUser().Name());

            DBUserManager.deleteCurrentUser();
            // After deleteCurrentUser the ID reads as it did before any save.
            Assert.Equal("", DBUserManager.getCurrentUserID());
        }

        [Fact]
        public void MissingKeysKeepDefaultsNameFallsBackAndExpiredServicesGiveNoVip()
        {
            // A blank nickname falls back to tel. An is_forever of 1 still gives false for
            // isForeverMember. A paid_service_list that is not an array gives no VIP.
            var user = new UserModel("{\"is_forever\":1,\"nickname\":\" \",\"tel\":\"138\",\"paid_service_list\":\"none\"}");
            Assert.Equal("138", user.Name());
            Assert.False(user.isForeverMember());
            Assert.False(user.IsVip);
            // Null JSON gives the fixed default name, and a list holding only end_time 100 has
            // expired, so there is no VIP.
            Assert.Equal("拍照取字", new UserModel(null).Name());
            Assert.False(new UserModel("{\"paid_service_list\":[{\"end_time\":100}]}").IsVip);
        }

        [Fact]
        public void ObjectsAreStoredStoredAnewDeletedAndQueried()
        {
            // The helper takes the file name on each call, and a query returns objects in storage
            // order across both Store overloads.
            NDatabaseHelper.Store("items.db", new RecordData("one", null));
            NDatabaseHelper.Store<RecordData>("items.db", new[] { new RecordData("two", null), new RecordData("three", null) });
            Assert.Equal(new[] { "one", "two", "three" }, NDatabaseHelper.Query<RecordData>("items.db").Select(r => r.Result));

            // An object fetched by Query can be passed back to Delete to remove it.
            NDatabaseHelper.Delete("items.db", NDatabaseHelper.Query<RecordData>("items.db").First(r => r.Result == "two"));
            Assert.Equal(new[] { "one", "three" }, NDatabaseHelper.Query<RecordData>("items.db").Select(r => r.Result));

            // NewStore discards one and three, leaving only four and five.
            NDatabaseHelper.NewStore<RecordData>("items.db", new[] { new RecordData("four", null), new RecordData("five", null) });
            Assert.Equal(new[] { "four", "five" }, NDatabaseHelper.Query<RecordData>("items.db").Select(r => r.Result));
        }
    }

    public class OrderedFileListTests
    {
        [Fact]
        public void KeptFileNamesHoldTheirPlacesVanishedOnesDropAndNewOnesGoLast()
        {
            var list = new WindowsFormsApp1.OrderedFileList();
            list.MakeOrder(new List<string> { "a", "b", "c" });
            // Names a and c keep their order from the first list and b has vanished. The new names
            // d and e go last, in the order they were given.
            list.MakeOrder(new List<string> { "d", "c", "a", "e" });

            Assert.Equal(new[] { "a", "c", "d", "e" }, list.getFiles());
            // ToString puts a comma and a space after every name, the last one too.
            Assert.Equal("a, c, d, e, ", list.ToString());

            // The repeated f is kept once and c is dropped.
            list.MakeOrder(new List<string> { "a", "f", "f" });
            Assert.Equal(new[] { "a", "f" }, list.getFiles());
        }
    }
}
