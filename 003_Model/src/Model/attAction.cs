/*
 * Serializable data holder for an attAction record: an int actionID, a string Employeeid, two
 * DateTime values, a string stateID and a description, each with a plain get/set property.
 */
using System;
namespace Maticsoft.Model
{
    /// <summary>
    /// 实体类attAction
    /// </summary>
    [Serializable]
    public class attAction
    {
        public attAction()
        { }
        #region Model
        /// <summary>
        /// actionID is an int and reads 0 when unset, so a stored 0 cannot be told apart from a
        /// missing value here.
        /// </summary>
        private int _actionid;
        private string _employeeid;
        private DateTime _firsttime;
        private DateTime _lasttime;
        private string _stateid;
        private string _description;
        public int actionID
        {
            set { _actionid = value; }
            get { return _actionid; }
        }
        public string Employeeid
        {
            set { _employeeid = value; }
            get { return _employeeid; }
        }
        public DateTime firsttime
        {
            set { _firsttime = value; }
            get { return _firsttime; }
        }
        public DateTime lasttime
        {
            // lasttime is not checked against firsttime, and the two may be set in any order.
            set { _lasttime = value; }
            get { return _lasttime; }
        }
        public string stateID
        {
            set { _stateid = value; }
            get { return _stateid; }
        }
        public string description
        {
            set { _description = value; }
            get { return _description; }
        }
        #endregion Model

    }
}
