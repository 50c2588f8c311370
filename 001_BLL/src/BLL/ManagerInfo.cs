/*
 * Forwards manager-account operations to a private data-access instance and maps result rows to
 * manager models. Exists takes a login name, password and company ID together and returns whatever
 * the data layer reports for that combination. DataTableToList copies the ID, login name and
 * stored password column as text for each row.
 */
using System.Data;
using System.Collections.Generic;
using Maticsoft.Model;
namespace Maticsoft.BLL
{
    /// <summary>
    /// ManagerInfo
    /// </summary>
    public class ManagerInfo
    {
        /// <summary>
        /// Created with the business object and used by every method; being readonly, it is never
        /// swapped.
        /// </summary>
        private readonly Maticsoft.DAL.ManagerInfo dal = new Maticsoft.DAL.ManagerInfo();
        public ManagerInfo()
        { }
        #region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string name, string password, string comid)
        {
            // All three values are passed in the order they arrive. Swapping name and password at
            // a call site would still compile, because all three are strings.
            return dal.Exists(name, password, comid);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(Maticsoft.Model.ManagerInfo model)
        {
            dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(Maticsoft.Model.ManagerInfo model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(string ManagerID)
        {

            dal.Delete(ManagerID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Maticsoft.Model.ManagerInfo GetModel(string ManagerID)
        {

            return dal.GetModel(ManagerID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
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
        public List<Maticsoft.Model.ManagerInfo> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the returned set is read.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Maticsoft.Model.ManagerInfo> DataTableToList(DataTable dt)
        {
            List<Maticsoft.Model.ManagerInfo> modelList = new List<Maticsoft.Model.ManagerInfo>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Maticsoft.Model.ManagerInfo model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Maticsoft.Model.ManagerInfo();
                    model.ManagerID = dt.Rows[n]["ManagerID"].ToString();
                    model.Loginname = dt.Rows[n]["Loginname"].ToString();
                    // The LoginPwd column is copied as-is into the model, so anything holding the
                    // returned list holds that value too.
                    model.LoginPwd = dt.Rows[n]["LoginPwd"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        /// <summary>
        /// 获得所有数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Builds the full list through this class's own GetList with an empty condition.
            return GetList("");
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
