/*
 * Serializable data holder for an Adept record: four string fields, each reached through a
 * property whose get and set only read or write that field, with no checks.
 */
using System;
namespace Maticsoft.Model
{
    /// <summary>
    /// 实体类Adept
    /// </summary>
    [Serializable]
    public class Adept
    {
        public Adept()
        { }
        #region Model
        /// <summary>
        /// An unset field stays null, so callers reading any property must allow for null.
        /// </summary>
        private string _adeptid;
        private string _adeptname;
        private string _adeptdes;
        private string _comid;
        public string adeptID
        {
            set { _adeptid = value; }
            get { return _adeptid; }
        }
        public string adeptname
        {
            set { _adeptname = value; }
            get { return _adeptname; }
        }
        public string adeptDes
        {
            set { _adeptdes = value; }
            get { return _adeptdes; }
        }
        public string comID
        {
            set { _comid = value; }
            get { return _comid; }
        }
        #endregion Model

    }
}
