/*
 * Serializable data holder for a State record that pairs a stateid string with a stateName string,
 * both null until set and stored without checks.
 */
using System;
namespace Maticsoft.Model
{
    /// <summary>
    /// 实体类State
    /// </summary>
    [Serializable]
    public class State
    {
        public State()
        { }
        #region Model
        private string _stateid;
        private string _statename;
        public string stateid
        {
            set { _stateid = value; }
            get { return _stateid; }
        }
        public string stateName
        {
            set { _statename = value; }
            get { return _statename; }
        }
        #endregion Model

    }
}
