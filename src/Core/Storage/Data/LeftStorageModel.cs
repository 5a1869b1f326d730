/*
 * Persisted record of remaining uses, launch count, a display flag and a yyyyMMdd date.
 */
namespace ObvaNex.Core.Storage.Data
{
    class LeftStorageModel
    {
        public int LeftTimes { get; set; }

        public bool isShow { get; set; }

        public int AppLaunchTimes { get; set; }

        public int date { get; set; }
    }
}
