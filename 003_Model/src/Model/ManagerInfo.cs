/*
 * Serializable data holder for a ManagerInfo record of four strings, each exposed through a
 * property that stores and returns the value unchanged.
 */
using System;
namespace Maticsoft.Model
{
    /// <summary>
    /// 实体类ManagerInfo
    /// </summary>
    [Serializable]
    public class ManagerInfo
    {
        public ManagerInfo()
        { }
        #region Model
        private string _managerid;
        private string _loginname;
        private string _loginpwd;
        private string _comid;
        public string ManagerID
        {
            set { _managerid = value; }
            get { return _managerid; }
        }
        public string Loginname
        {
            set { _loginname = value; }
            get { return _loginname; }
        }
        /// <summary>
        /// LoginPwd keeps exactly the string it is given, and no hashing or comparison happens in
        /// this class.
        /// </summary>
        public string LoginPwd
        {
            set { _loginpwd = value; }
            get { return _loginpwd; }
        }
        public string comId
        {
            set { _comid = value; }
            get { return _comid; }
        }
        #endregion Model

    }
}
