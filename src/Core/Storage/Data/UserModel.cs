/*
 * Builds a user from JSON text, copying known string fields when their keys are present and
 * working out VIP status from the paid service list. Missing keys leave properties null, and null
 * text leaves every property at its default. Name and isForeverMember derive their answers from
 * the parsed fields.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ObvaNex.Core.Util;
using System;

namespace ObvaNex.Core.Storage.Data
{
    class UserModel
    {
        public UserModel(string text)
        {
            if (text != null)
            {
                // Text that parses to anything other than a JSON object makes this cast throw out
                // of the constructor. Only the paid service section is guarded.
                JObject json = (JObject)JsonConvert.DeserializeObject(text);
                if (json.ContainsKey("head_img_url"))
                {
                    HeadImageUrl = json["head_img_url"].ToString();
                }
                if (json.ContainsKey("nickname"))
                {
                    NickName = json["nickname"].ToString();
                }
                if (json.ContainsKey("tel"))
                {
                    Tel = json["tel"].ToString();
                }
                if (json.ContainsKey("user_id"))
                {
                    UserID = json["user_id"].ToString();
                }
                if (json.ContainsKey("access_token"))
                {
                    AccessToken = json["access_token"].ToString();
                }
                if (json.ContainsKey("channeltype"))
                {
                    ChannelType = json["channeltype"].ToString();
                }
                if (json.ContainsKey("paid_service_list"))
                {
                    // Any cast or conversion failure here is swallowed, such as a non-array list,
                    // a non-object entry or a non-numeric end_time. VipExpireTime and IsVip keep
                    // whatever was set before the failure.
                    try
                    {
                        JArray services = (JArray)json["paid_service_list"];
                        if (services != null && services.Count > 0)
                        {
                            // Keeps the largest end_time: with values 100 and 250 the result is
                            // 250. Entries without end_time are skipped, and because the maximum
                            // starts at 0, negative values never win.
                            long maxEndTime = 0L;
                            foreach (JToken token in services)
                            {
                                JObject service = (JObject)token;
                                if (service.ContainsKey("end_time"))
                                {
                                    long endTime = (long)service["end_time"];
                                    if (endTime > maxEndTime)
                                    {
                                        maxEndTime = endTime;
                                    }
                                }
                            }
                            VipExpireTime = TimeUtil.ConvertToDateTime(maxEndTime);
                            // IsVip becomes true only while the current time is before the latest
                            // expiry; otherwise it stays false.
                            if (DateTime.Compare(DateTime.Now, VipExpireTime) < 0)
                            {
                                IsVip = true;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        public string UserID { get; set; }

        public string AccessToken { get; set; }

        public string Name()
        {
            // Prefers the nickname, then the phone number, and falls back to a fixed label when
            // both are blank or whitespace.
            if (string.IsNullOrWhiteSpace(NickName))
            {
                if (string.IsNullOrWhiteSpace(Tel))
                    return "拍照取字";
                else
                    return Tel;
            }
            else
                return NickName;
        }

        public string HeadImageUrl { get; set; }

        public string NickName { get; set; }

        public string Tel { get; set; }

        public string ChannelType { get; set; }

        public DateTime VipExpireTime { get; set; }

        public bool IsVip { get; set; }

        public bool isForeverMember()
        {
            // This is a case-sensitive suffix check, and a null ChannelType counts as not a
            // member.
            if (ChannelType != null && ChannelType.EndsWith("vava"))
                return true;
            else
                return false;
        }
    }
}
