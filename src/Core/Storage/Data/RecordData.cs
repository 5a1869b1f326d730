/*
 * A saved recognition result with its image URL and bookkeeping fields. The only constructor sets
 * both timestamps to the current local time.
 */
using System;

namespace ObvaNex.Core.Storage.Data
{
    public class RecordData
    {
        public RecordData(string text, string imageUrl)
        {
            Result = text;
            ImageUrl = imageUrl;
            CreateTime = DateTime.Now;
            // CreateTime and UpdateTime come from separate DateTime.Now calls, so they can differ
            // by a tick.
            UpdateTime = DateTime.Now;
        }

        public int RecordId { get; set; }

        public int isDelete { get; set; }

        public string Result { get; set; }

        public string ImageUrl { get; set; }

        public int note_len { get; set; }

        public int seqindex { get; set; }

        public string folderId { get; set; }

        public string folderName { get; set; }

        public int sys_flag { get; set; }

        public int serverId { get; set; }

        public string md5String { get; set; }

        public DateTime CreateTime { get; set; }

        public DateTime UpdateTime { get; set; }
    }
}
