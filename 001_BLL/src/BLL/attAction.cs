/*
 * Forwards attendance-record operations to a private data-access instance. Its several query
 * methods each pass a condition, a company ID or a date range straight through and return the
 * DataSet unchanged. Unlike the other business classes, it has no single-argument GetList and no
 * GetAllList; list queries take a company ID alongside the condition. GetModelList feeds the first
 * returned table into DataTableToList, which builds one model per row with an integer ID, an
 * employee ID, two optional times, a state ID and a description.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Maticsoft.Model;
namespace Maticsoft.BLL
{
    /// <summary>
    /// attAction
    /// </summary>
    public class attAction
    {
        /// <summary>
        /// Created with the business object and shared by every method.
        /// </summary>
        private readonly Maticsoft.DAL.attAction dal = new Maticsoft.DAL.attAction();
        public attAction()
        { }
        #region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string actionID)
        {
            return dal.Exists(actionID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(Maticsoft.Model.attAction model)
        {
            dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(Maticsoft.Model.attAction model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(string actionID)
        {

            dal.Delete(actionID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Maticsoft.Model.attAction GetModel(string actionID)
        {

            return dal.GetModel(actionID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere,string comID)
        {
            return dal.GetList(strWhere,comID);
        }

        /// <summary>
        /// 获得某日期区段内某员工的考勤记录
        /// </summary>
        public DataSet GetListByAdeptAndDay(string strWhere,DateTime dtop,DateTime dend)
        {
            // The two dates go to the data layer unchanged, with no check here on their order.
            return dal.GetListByAdeptAndDay(strWhere, dtop,dend);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListByState(string strWhere, string comID)
        {
            return dal.GetListByState(strWhere, comID);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListByDay(string comID)
        {
            return dal.GetListByDay(comID);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListByMonth(string comID)
        {
            return dal.GetListByMonth(comID);
        }
        /// <summary>
        /// 获得员工姓名或ID数据列表
        /// </summary>
        public DataSet GetListByIDOrName(string strWhere,string comID)
        {
            return dal.GetListByIDOrName(strWhere, comID);
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            return dal.GetList(Top, strWhere, filedOrder);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Maticsoft.Model.attAction> GetModelList(string strWhere,string comID)
        {
            // Passes the company ID along with the condition to the data layer, then converts only
            // the first table of the result.
            DataSet ds = dal.GetList(strWhere,comID);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Maticsoft.Model.attAction> DataTableToList(DataTable dt)
        {
            List<Maticsoft.Model.attAction> modelList = new List<Maticsoft.Model.attAction>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Maticsoft.Model.attAction model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Maticsoft.Model.attAction();
                    // actionID is unboxed with a direct (int) cast rather than parsed, so the
                    // column must arrive as a boxed Int32. A null value or another numeric type
                    // such as long throws InvalidCastException.
                    model.actionID = (int)dt.Rows[n]["actionID"];
                    model.Employeeid = dt.Rows[n]["Employeeid"].ToString();
                    // The two times are parsed only when their text is non-empty, so a record with
                    // a first time but a null last time keeps lasttime at its default.
                    if (dt.Rows[n]["firsttime"].ToString() != "")
                    {
                        model.firsttime = DateTime.Parse(dt.Rows[n]["firsttime"].ToString());
                    }
                    if (dt.Rows[n]["lasttime"].ToString() != "")
                    {
                        model.lasttime = DateTime.Parse(dt.Rows[n]["lasttime"].ToString());
                    }
                    // stateID and description are kept as text; a null becomes "" through
                    // ToString.
                    model.stateID = dt.Rows[n]["stateID"].ToString();
                    model.description = dt.Rows[n]["description"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 获得公司名称
        /// </summary>
        public object GetCompanyName(string comID)
        {
            return dal.GetCompanyName(comID);
        }
        #endregion  ExtensionMethod
    }
}
