/*
 * Carries one TimeSpan result for a template tag, on top of the shared base class; the value
 * starts at TimeSpan.Zero.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 模板需要的时间间隔(剩余时间)
    /// </summary>
    public class SSF_GetTimeSpanValue : SSF_TempleteGeValue
    {
        /// <summary>
        /// 模板需要的时间间隔(剩余时间)
        /// </summary>
        public TimeSpan INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private TimeSpan iNeedValue;
    }
}
