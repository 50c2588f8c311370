/*
 * Forwards state-record operations to a private data-access instance and converts result rows into
 * state models holding only an ID and a name. Every method except DataTableToList, GetModelList
 * and GetAllList is a direct pass-through with no checks of its own.
 */
using System.Data;
using System.Collections.Generic;
using Maticsoft.Model;
namespace Maticsoft.BLL
{
	/// <summary>
	/// State
	/// </summary>
	public class State
	{
		/// <summary>
		/// One data-access instance per business object, shared by all calls.
		/// </summary>
		private readonly Maticsoft.DAL.State dal=new Maticsoft.DAL.State();
		public State()
		{}
		#region  BasicMethod
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string stateid)
		{
			return dal.Exists(stateid);
		}
		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Maticsoft.Model.State model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Maticsoft.Model.State model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string stateid)
		{
			
			dal.Delete(stateid);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Maticsoft.Model.State GetModel(string stateid)
		{
			
			return dal.GetModel(stateid);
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
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			return dal.GetList(Top,strWhere,filedOrder);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Maticsoft.Model.State> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table in the set is converted, and its rows become models in the
			// table's own order.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Maticsoft.Model.State> DataTableToList(DataTable dt)
		{
			List<Maticsoft.Model.State> modelList = new List<Maticsoft.Model.State>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
                Maticsoft.Model.State model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Maticsoft.Model.State();
					// Both columns go through ToString, so a null becomes "". With no rows the
					// loop is skipped and an empty list, not null, is returned.
					model.stateid=dt.Rows[n]["stateid"].ToString();
					model.stateName=dt.Rows[n]["stateName"].ToString();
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
			// Routes through this class's GetList with an empty condition.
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
