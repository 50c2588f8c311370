/*
 * Reads and writes rows of the Adept table in SQL Server. Each method builds a SQL string and
 * passes it, with any parameters, to DbHelperSQL, which runs it. Add, Update, Delete and Exists
 * send statements keyed by adeptID. GetModel copies one row into a Maticsoft.Model.Adept, and the
 * two GetList overloads return a DataSet filtered and sorted by caller-supplied SQL text. The
 * class holds no state, so its methods can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using Maticsoft.DBUtility;//Please add references
namespace Maticsoft.DAL
{
	/// <summary>
	/// 数据访问类:Adept
	/// </summary>
	public class Adept
	{
		public Adept()
		{}
	

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string adeptID)
		{
			// Sends a count query to DbHelperSQL.Exists and returns its answer; the key travels as
			// a Char(10) parameter rather than being spliced into the text.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Adept");
			strSql.Append(" where adeptID=@adeptID ");
			SqlParameter[] parameters = {
					new SqlParameter("@adeptID", SqlDbType.Char,10)			};
			parameters[0].Value = adeptID;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Maticsoft.Model.Adept model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Adept(");
			strSql.Append("adeptID,adeptname,adeptDes,comID)");
			strSql.Append(" values (");
			strSql.Append("@adeptID,@adeptname,@adeptDes,@comID)");
			// The array order matches the Value assignments below by index: Char(10) for both IDs,
			// NVarChar 20 for the name and 255 for the description.
			SqlParameter[] parameters = {
					new SqlParameter("@adeptID", SqlDbType.Char,10),
					new SqlParameter("@adeptname", SqlDbType.NVarChar,20),
					new SqlParameter("@adeptDes", SqlDbType.NVarChar,255),
					new SqlParameter("@comID", SqlDbType.Char,10)};
			parameters[0].Value = model.adeptID;
			parameters[1].Value = model.adeptname;
			parameters[2].Value = model.adeptDes;
			parameters[3].Value = model.comID;//公司编码

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Maticsoft.Model.Adept model)
		{
			StringBuilder strSql=new StringBuilder();
			// Only the name and description are set; comID stays as stored, so this method cannot
			// move a department to another company.
			strSql.Append("update Adept set ");
			strSql.Append("adeptname=@adeptname,");
			strSql.Append("adeptDes=@adeptDes");
			strSql.Append(" where adeptID=@adeptID ");
			SqlParameter[] parameters = {
					new SqlParameter("@adeptID", SqlDbType.Char,10),
					new SqlParameter("@adeptname", SqlDbType.NVarChar,20),
					new SqlParameter("@adeptDes", SqlDbType.NVarChar,255)};
			parameters[0].Value = model.adeptID;
			parameters[1].Value = model.adeptname;
			parameters[2].Value = model.adeptDes;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
        /// 删除多条数据
		/// </summary>
		public void Delete(ArrayList list )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Adept ");
			strSql.Append(" where adeptId in (");
			List<SqlParameter> parameters = new List<SqlParameter>();
			// Each item gets its own numbered parameter, so the IN list stays parameterized; for
			// example, two items give "in (@adeptId0,@adeptId1)". Items are sent as their ToString
			// text.
			for (int i = 0; i < list.Count; i++)
			{
				string name = "@adeptId" + i.ToString();
				parameters.Add(new SqlParameter(name, list[i].ToString()));
				// The last name is appended without a comma so the list closes cleanly at the ")"
				// below.
				if (i == list.Count - 1)
				{
					strSql.Append(name);
				}
				else
				{
					strSql.Append(name + ",");
				}
			}
			strSql.Append(")"); 
			DbHelperSQL.ExecuteSql(strSql.ToString(), parameters.ToArray());
		}



		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Maticsoft.Model.Adept GetModel(string adeptID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 adeptID,adeptname,adeptDes,comID from Adept ");
			strSql.Append(" where adeptID=@adeptID ");
			SqlParameter[] parameters = {
					new SqlParameter("@adeptID", SqlDbType.Char,10)			};
			parameters[0].Value = adeptID;

			// The model is filled and returned only when a row comes back; otherwise the method
			// returns null, so callers must check for it.
			Maticsoft.Model.Adept model=new Maticsoft.Model.Adept();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// ToString turns a DBNull column into an empty string, so these fields are never
				// null after a hit.
				model.adeptID=ds.Tables[0].Rows[0]["adeptID"].ToString();
				model.adeptname=ds.Tables[0].Rows[0]["adeptname"].ToString();
				model.adeptDes=ds.Tables[0].Rows[0]["adeptDes"].ToString();
				model.comID=ds.Tables[0].Rows[0]["comID"].ToString();
				return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表（比如：选择新增部门的时候使用）
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// The left join keeps departments with no matching company row; their comName is then
			// null. Unlike the other overload, this one returns comName.
			strSql.Append("select adeptID,adeptname,adeptDes,adept.comID,comName ");
			strSql.Append(" FROM Adept left join company on adept.comId=company.comId ");
			// An empty or whitespace-only filter adds no WHERE clause, so every row is returned;
			// strWhere is inserted as raw SQL text.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得数据列表（比如：选择新增部门的时候使用）
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of zero or less omits TOP so all matching rows come back; for example, Top=5
			// yields "select  top 5 adeptID,...".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" adeptID,adeptname,adeptDes,comID ");
			strSql.Append(" FROM Adept ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// ORDER BY is always appended, so filedOrder must name at least one column.
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query(strSql.ToString());
		}

	

        public object GetCompanyName(string comID)//由公司编号得到公司名称
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select ComName from company ");
            strSql.Append("where comid=@comID");
            SqlParameter[] parameters = {
                    new SqlParameter("@comID", SqlDbType.Char,10)};
            // A null comID is sent as DBNull, and comparing with NULL matches no row; the
            // GetSingle result is handed back as a plain object.
            parameters[0].Value = (object)comID ?? DBNull.Value;
           return DbHelperSQL.GetSingle(strSql.ToString(), parameters);
          
        }
	}
}
