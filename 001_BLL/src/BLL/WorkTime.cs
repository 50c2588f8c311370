/*
 * Forwards work-time settings to a private data-access instance and maps result rows to models.
 * DataTableToList is the only place with logic. It copies the ID as text and parses three
 * date-time columns and one integer column, each only when its text is non-empty, so missing
 * values leave the model's defaults in place.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Maticsoft.Model;
namespace Maticsoft.BLL
{
	/// <summary>
	/// WorkTime
	/// </summary>
	public class WorkTime
	{
		/// <summary>
		/// Created once per business object and shared by all its methods.
		/// </summary>
		private readonly Maticsoft.DAL.WorkTime dal=new Maticsoft.DAL.WorkTime();
		public WorkTime()
		{}
		#region  BasicMethod
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			return dal.Exists(ID);
		}
		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Maticsoft.Model.WorkTime model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Maticsoft.Model.WorkTime model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string ID)
		{
			
			dal.Delete(ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Maticsoft.Model.WorkTime GetModel(string ID)
		{
			
			return dal.GetModel(ID);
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
		public List<Maticsoft.Model.WorkTime> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Reads only the first table of the returned set.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Maticsoft.Model.WorkTime> DataTableToList(DataTable dt)
		{
			List<Maticsoft.Model.WorkTime> modelList = new List<Maticsoft.Model.WorkTime>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
                Maticsoft.Model.WorkTime model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Maticsoft.Model.WorkTime();
					model.ID=dt.Rows[n]["ID"].ToString();
					// Each of the four columns is guarded on its own. For a row whose undertime is
					// null, ToString gives "", that parse is skipped, and the other three columns
					// still fill in.
					if(dt.Rows[n]["toptime"].ToString()!="")
					{
						model.toptime=DateTime.Parse(dt.Rows[n]["toptime"].ToString());
					}
					if(dt.Rows[n]["undertime"].ToString()!="")
					{
						model.undertime=DateTime.Parse(dt.Rows[n]["undertime"].ToString());
					}
					if(dt.Rows[n]["wstime"].ToString()!="")
					{
						model.wstime=DateTime.Parse(dt.Rows[n]["wstime"].ToString());
					}
					// limtime is parsed as a whole number with int.Parse, so text such as "30"
					// becomes 30. Text such as "30.5" throws FormatException, and a value beyond
					// the Int32 range throws OverflowException.
					if(dt.Rows[n]["limtime"].ToString()!="")
					{
						model.limtime=int.Parse(dt.Rows[n]["limtime"].ToString());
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
