/*
 * Forwards company operations to a private data-access instance and maps result rows to company
 * models. Methods other than GetModelList, DataTableToList and GetAllList hand their arguments to
 * the data layer and return its result as is, with no checks here.
 */
using System.Data;
using System.Collections.Generic;
using Maticsoft.Model;
namespace Maticsoft.BLL
{
	/// <summary>
	/// company
	/// </summary>
	public class company
	{
		/// <summary>
		/// One data-access instance per business object, shared by all methods.
		/// </summary>
		private readonly Maticsoft.DAL.company dal=new Maticsoft.DAL.company();
		public company()
		{}
		#region  BasicMethod
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string comID)
		{
			return dal.Exists(comID);
		}
		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Maticsoft.Model.company model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Maticsoft.Model.company model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string comID)
		{
			
			dal.Delete(comID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Maticsoft.Model.company GetModel(string comID)
		{
			
			return dal.GetModel(comID);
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
		public List<Maticsoft.Model.company> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the returned set is converted.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Maticsoft.Model.company> DataTableToList(DataTable dt)
		{
			List<Maticsoft.Model.company> modelList = new List<Maticsoft.Model.company>();
			// The count is read once before the loop. For zero rows the loop is skipped and an
			// empty list, never null, is returned.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
                Maticsoft.Model.company model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Maticsoft.Model.company();
					// All three columns are copied as text, so a null becomes "" rather than a
					// null field.
					model.comID=dt.Rows[n]["comID"].ToString();
					model.comName=dt.Rows[n]["comName"].ToString();
					model.comDec=dt.Rows[n]["comDec"].ToString();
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
