/*
 * Serializable data holder for a Holiday record: two strings and two DateTime values, each behind
 * a get/set property with no checks.
 */
using System;
namespace Maticsoft.Model
{
    /// <summary>
    /// 实体类Holiday
    /// </summary>
    [Serializable]
    public class Holiday
    {
        public Holiday()
        { }
        #region Model
        private string _holidayid;
        private string _holidayname;
        private DateTime _firstdate;
        private DateTime _lasttime;
        public string holidayID
        {
            set { _holidayid = value; }
            get { return _holidayid; }
        }
        public string holidayName
        {
            set { _holidayname = value; }
            get { return _holidayname; }
        }
        public DateTime FirstDate
        {
            set { _firstdate = value; }
            get { return _firstdate; }
        }
        /// <summary>
        /// Nothing here requires LastTime to be on or after FirstDate, and either one reads as
        /// DateTime.MinValue until it is set.
        /// </summary>
        public DateTime LastTime
        {
            set { _lasttime = value; }
            get { return _lasttime; }
        }
        #endregion Model

    }
}
