/*
 * Serializable data holder for a company record of three strings, comID, comName and comDec, each
 * stored and returned unchanged by its property.
 */
using System;
namespace Maticsoft.Model
{
    /// <summary>
    /// 实体类company
    /// </summary>
    [Serializable]
    public class company
    {
        public company()
        { }
        #region Model
        /// <summary>
        /// Because of [Serializable], the runtime serializer works on these private fields, so
        /// renaming one changes the serialized form.
        /// </summary>
        private string _comid;
        private string _comname;
        private string _comdec;
        public string comID
        {
            set { _comid = value; }
            get { return _comid; }
        }
        public string comName
        {
            set { _comname = value; }
            get { return _comname; }
        }
        public string comDec
        {
            set { _comdec = value; }
            get { return _comdec; }
        }
        #endregion Model

    }
}
