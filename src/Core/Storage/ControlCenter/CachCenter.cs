/*
 * Holds one process-wide instance whose settable properties keep tokens, activity flags and the
 * current main form in memory, so every caller of createInstance shares the same values. Nothing
 * in this class saves or loads them.
 */
using NDatabase.Api;
using ObvaNex.Core.Storage.Data;
using ObvaNex.Core.Util;
using System;

namespace ObvaNex.Core.Storage.ControlCenter
{
    class CachCenter
    {

        #region 静态方法
        private static CachCenter _SingletonSecond = null;

        /// <summary>
        /// The static constructor builds the one instance before first use, so createInstance never
        /// returns null.
        /// </summary>
        static CachCenter()
        {
            _SingletonSecond = new CachCenter();
        }

         /// <summary>
         /// Returns the same instance on every call.
         /// </summary>
         public static CachCenter createInstance()
        {
            return _SingletonSecond;
        }
        #endregion

        #region 成员变量
        public String BaiduToken { get; set; }

        public String HuodongBall { get; set; }

         public bool isHuodonging { get; set; }
         public String BaiduFreeToken { get; set; }

         public Form_Main CurrentMainForm { get; set; }
        #endregion
    }
}
