/*
 * Wraps department operations around a private data-access instance. Each method forwards its
 * arguments to that instance and returns the result unchanged, adding no checks. The only work
 * done here is in GetModelList and DataTableToList, which turn the first table of a returned
 * DataSet into a list of models by copying four columns per row as strings. GetAllList reuses this
 * class's own GetList with an empty condition.
 */
using System.Data;
using System.Collections.Generic;
using Maticsoft.Model;
namespace Maticsoft.BLL
{
	/// <summary>
	/// Adept
	/// </summary>
	public class Adept
	{
		/// <summary>
		/// One data-access instance per business object, created with it and never replaced, so
		/// every call here goes through the same object.
		/// </summary>
		private readonly Maticsoft.DAL.Adept dal=new Maticsoft.DAL.Adept();
		public Adept()
		{}
		#region  BasicMethod
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string adeptID)
		{
			return dal.Exists(adeptID);
		}
		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Maticsoft.Model.Adept model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Maticsoft.Model.Adept model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(System.Collections.ArrayList list)
		{
			
			dal.Delete(list);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Maticsoft.Model.Adept GetModel(string adeptID)
		{
			
			return dal.GetModel(adeptID);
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
		public List<Maticsoft.Model.Adept> GetModelList(string strWhere)
		{
			// Only the first table of the set is read; any further tables are ignored.
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Maticsoft.Model.Adept> DataTableToList(DataTable dt)
		{
			List<Maticsoft.Model.Adept> modelList = new List<Maticsoft.Model.Adept>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
                Maticsoft.Model.Adept model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Maticsoft.Model.Adept();
					// ToString turns a database null into an empty string, so a null column yields
					// "" rather than a null field.
					model.adeptID=dt.Rows[n]["adeptID"].ToString();
					model.adeptname=dt.Rows[n]["adeptname"].ToString();
					model.adeptDes=dt.Rows[n]["adeptDes"].ToString();
					model.comID=dt.Rows[n]["comID"].ToString();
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
