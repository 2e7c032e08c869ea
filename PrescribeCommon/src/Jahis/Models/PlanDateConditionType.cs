using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace PrescribeCommon.Jahis.Models
{
    /// <summary>
    /// Invalid is 0, the value of an unset field. Values 4 to 8 are not defined.
    /// </summary>
    [Serializable()]
    public enum PlanDateConditionType
    {
        /// <summary>
        /// 無効
        /// </summary>
        Invalid = 0,

        /// <summary>
        /// 日間隔
        /// </summary>
        IntervalOfDay = 1,

        /// <summary>
        /// 曜日間隔
        /// </summary>
        IntervalDayOfWeek = 2,

        /// <summary>
        /// カスタム
        /// </summary>
        Custom = 3,

        /// <summary>
        /// Set apart at 9 from the interval kinds 1 to 3.
        /// </summary>
        Potion = 9,
    }
}
