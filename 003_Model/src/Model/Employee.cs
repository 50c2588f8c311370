/*
 * Serializable data holder for an Employee record with eight fields, seven strings and one
 * DateTime, each exposed through a plain get/set property that neither checks nor converts the
 * value.
 */
using System;
namespace Maticsoft.Model
{
    /// <summary>
    /// 实体类Employee
    /// </summary>
    [Serializable]
    public class Employee
    {
        public Employee()
        { }
        #region Model
        private string _employeeid;
        private string _employeename;
        /// <summary>
        /// AdeptID and AdeptName are stored separately, and nothing in this class keeps them
        /// consistent with each other.
        /// </summary>
        private string _adeptid;
        private string _adeptname;
        private string _sex;
        private string _phone;
        /// <summary>
        /// DateTime is a value type, so JoinTime reads as DateTime.MinValue, not null, when it was
        /// never set.
        /// </summary>
        private DateTime _jointime;
        private string _number;
        public string EmployeeID
        {
            set { _employeeid = value; }
            get { return _employeeid; }
        }
        public string EmployeeName
        {
            set { _employeename = value; }
            get { return _employeename; }
        }
        public string AdeptID
        {
            set { _adeptid = value; }
            get { return _adeptid; }
        }
        public string AdeptName
        {
            set { _adeptname = value; }
            get { return _adeptname; }
        }
        public string Sex
        {
            set { _sex = value; }
            get { return _sex; }
        }
        public string phone
        {
            set { _phone = value; }
            get { return _phone; }
        }
        public DateTime JoinTime
        {
            set { _jointime = value; }
            get { return _jointime; }
        }
        /// <summary>
        /// number is a string, so it keeps leading zeros or non-digit characters exactly as given.
        /// </summary>
        public string number
        {
            set { _number = value; }
            get { return _number; }
        }
        #endregion Model

    }
}
