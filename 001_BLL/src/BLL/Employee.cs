/*
 * Forwards employee operations to a private data-access instance, passing arguments and results
 * through without checks. ExistsInAdept lets callers ask whether a department still has employees,
 * and GetListBySearch sends a condition together with a company ID; both simply delegate.
 * DataTableToList builds models from rows, copying text columns and parsing JoinTime only when it
 * is present.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Maticsoft.Model;
namespace Maticsoft.BLL
{
	/// <summary>
	/// Employee
	/// </summary>
	public class Employee
	{
		/// <summary>
		/// Created once per business object and shared by all its calls.
		/// </summary>
		private readonly Maticsoft.DAL.Employee dal=new Maticsoft.DAL.Employee();
		public Employee()
		{}
		#region  BasicMethod
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string EmployeeID)
		{
			return dal.Exists(EmployeeID);
		}
		
        /// <summary>
		/// 是否存在该部门下属员工
		/// </summary>
		public bool ExistsInAdept(string adeptID)
		{
			return dal.ExistsInAdept(adeptID);
		}
        /// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Maticsoft.Model.Employee model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Maticsoft.Model.Employee model)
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
		public Maticsoft.Model.Employee GetModel(string EmployeeID)
		{
			
			return dal.GetModel(EmployeeID);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
        /// <summary>
		/// 按条件查询数据列表
		/// </summary>
		public DataSet GetListBySearch(string strWhere,string comID)
		{
			return dal.GetListBySearch(strWhere,comID);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Maticsoft.Model.Employee> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Reads only the first table of the returned set.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Maticsoft.Model.Employee> DataTableToList(DataTable dt)
		{
			List<Maticsoft.Model.Employee> modelList = new List<Maticsoft.Model.Employee>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
                Maticsoft.Model.Employee model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Maticsoft.Model.Employee();
					model.EmployeeID=dt.Rows[n]["EmployeeID"].ToString();
					model.EmployeeName=dt.Rows[n]["EmployeeName"].ToString();
					model.AdeptID=dt.Rows[n]["AdeptID"].ToString();
					model.Sex=dt.Rows[n]["Sex"].ToString();
					model.phone=dt.Rows[n]["phone"].ToString();
					// A database null becomes "" under ToString, so a row with no join time skips
					// the parse and JoinTime keeps the model's default. A non-empty value that
					// DateTime.Parse cannot read throws FormatException and stops the whole
					// conversion.
					if(dt.Rows[n]["JoinTime"].ToString()!="")
					{
						model.JoinTime=DateTime.Parse(dt.Rows[n]["JoinTime"].ToString());
					}
					model.number=dt.Rows[n]["number"].ToString();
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
			// Goes through this class's GetList rather than the data layer directly, so both share
			// one path.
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
