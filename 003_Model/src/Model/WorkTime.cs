/*
 * Serializable data holder for a WorkTime record: a string ID, three DateTime values and one int,
 * each behind a get/set property that stores the value as given.
 */
using System;
namespace Maticsoft.Model
{
    /// <summary>
    /// 实体类WorkTime
    /// </summary>
    [Serializable]
    public class WorkTime
    {
        public WorkTime()
        { }
        #region Model
        private string _id;
        private DateTime _toptime;
        private DateTime _undertime;
        private DateTime _wstime;
        /// <summary>
        /// limtime is an int, so it reads 0 when never set, while the three DateTime fields read
        /// DateTime.MinValue.
        /// </summary>
        private int _limtime;
        public string ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public DateTime toptime
        {
            set { _toptime = value; }
            get { return _toptime; }
        }
        public DateTime undertime
        {
            set { _undertime = value; }
            get { return _undertime; }
        }
        public DateTime wstime
        {
            set { _wstime = value; }
            get { return _wstime; }
        }
        public int limtime
        {
            set { _limtime = value; }
            get { return _limtime; }
        }
        #endregion Model

    }
}
