/*
 * Forwards holiday operations to a private data-access instance and turns query results into
 * holiday models. Unlike the department and employee classes, Delete here takes a single ID string
 * rather than a list. DataTableToList copies the ID and name as text and parses the two date
 * columns only when they hold a value.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Maticsoft.Model;
namespace Maticsoft.BLL
{
	/// <summary>
	/// Holiday
	/// </summary>
	public class Holiday
	{
		/// <summary>
		/// One instance per business object, shared by all its methods.
		/// </summary>
		private readonly Maticsoft.DAL.Holiday dal=new Maticsoft.DAL.Holiday();
		public Holiday()
		{}
		#region  BasicMethod
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string holidayID)
		{
			return dal.Exists(holidayID);
		}
		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Maticsoft.Model.Holiday model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Maticsoft.Model.Holiday model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string holidayID)
		{
			
			dal.Delete(holidayID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Maticsoft.Model.Holiday GetModel(string holidayID)
		{
			
			return dal.GetModel(holidayID);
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
		public List<Maticsoft.Model.Holiday> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the returned set is converted.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Maticsoft.Model.Holiday> DataTableToList(DataTable dt)
		{
			List<Maticsoft.Model.Holiday> modelList = new List<Maticsoft.Model.Holiday>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
                Maticsoft.Model.Holiday model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Maticsoft.Model.Holiday();
					model.holidayID=dt.Rows[n]["holidayID"].ToString();
					model.holidayName=dt.Rows[n]["holidayName"].ToString();
					// FirstDate and LastTime are checked separately, so a row can fill one and
					// leave the other at its default. For example, a null LastTime gives "" and
					// only FirstDate is parsed. Text that DateTime.Parse cannot read throws
					// FormatException.
					if(dt.Rows[n]["FirstDate"].ToString()!="")
					{
						model.FirstDate=DateTime.Parse(dt.Rows[n]["FirstDate"].ToString());
					}
					if(dt.Rows[n]["LastTime"].ToString()!="")
					{
						model.LastTime=DateTime.Parse(dt.Rows[n]["LastTime"].ToString());
					}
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
			// Uses an empty condition through this class's own GetList.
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
