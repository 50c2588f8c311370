/*
 * Stores and checks manager login records in ManagerInfo through DbHelperSQL. Exists works as the
 * login test, matching name, password and company together, while Update, Delete and GetModel find
 * a row by ManagerID. Only Add writes comID: Update leaves it as stored and GetModel does not read
 * it, so a model from GetModel carries no company. The GetList overloads take raw SQL filter and
 * order text, and the class keeps no state.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Maticsoft.DBUtility;
using System.Data.OleDb;
namespace Maticsoft.DAL
{
	/// <summary>
	/// 数据访问类:ManagerInfo
	/// </summary>
	public class ManagerInfo
	{
        public ManagerInfo()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string name, string password, string comID)
		{
			// All three values must match on the same row, so the same name and password under a
			// different comID give false.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from ManagerInfo");
			strSql.Append(" where loginname=@LoginName and loginpwd=@LoginPwd and comid=@comID");
			SqlParameter[] parameters = {
					new SqlParameter("@LoginName", SqlDbType.NVarChar,20),
                    new SqlParameter("@LoginPwd", SqlDbType.NVarChar,20),
                    new SqlParameter("@comID", SqlDbType.Char, 10)};
            parameters[0].Value = name;
            parameters[1].Value = password;
            parameters[2].Value = comID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Maticsoft.Model.ManagerInfo model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into ManagerInfo(");
			// This is the one method in the class that sets a manager's company, taking it from
			// model.comId.
			strSql.Append("ManagerID,Loginname,LoginPwd,comID)");
			strSql.Append(" values (");
			strSql.Append("@ManagerID,@Loginname,@LoginPwd,@comID)");
			SqlParameter[] parameters = {
					new SqlParameter("@ManagerID", SqlDbType.Char,10),
					new SqlParameter("@Loginname", SqlDbType.NVarChar,20),
					new SqlParameter("@LoginPwd", SqlDbType.NVarChar,20),
					new SqlParameter("@comID", SqlDbType.Char,10)};
			parameters[0].Value = model.ManagerID;
			parameters[1].Value = model.Loginname;
			parameters[2].Value = model.LoginPwd;
			parameters[3].Value = model.comId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Maticsoft.Model.ManagerInfo model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update ManagerInfo set ");
			strSql.Append("Loginname=@Loginname,");
			strSql.Append("LoginPwd=@LoginPwd");
			// Only the login name and password change; ManagerID and comID stay as stored, and an
			// unknown ManagerID updates nothing.
			strSql.Append(" where ManagerID=@ManagerID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ManagerID", SqlDbType.Char,10),
					new SqlParameter("@Loginname", SqlDbType.NVarChar,20),
					new SqlParameter("@LoginPwd", SqlDbType.NVarChar,20)};
			parameters[0].Value = model.ManagerID;
			parameters[1].Value = model.Loginname;
			parameters[2].Value = model.LoginPwd;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string ManagerID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from ManagerInfo ");
			strSql.Append(" where ManagerID=@ManagerID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ManagerID", SqlDbType.Char,10)			};
			parameters[0].Value = ManagerID;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Maticsoft.Model.ManagerInfo GetModel(string ManagerID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Only the id, name and password are selected, so the returned model's comId stays at
			// its default.
			strSql.Append("select  top 1 ManagerID,Loginname,LoginPwd from ManagerInfo ");
			strSql.Append(" where ManagerID=@ManagerID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ManagerID", SqlDbType.Char,10)			};
			parameters[0].Value = ManagerID;

			Maticsoft.Model.ManagerInfo model=new Maticsoft.Model.ManagerInfo();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// When no manager has this ManagerID, the method returns null rather than an empty
			// model.
			if(ds.Tables[0].Rows.Count>0)
			{
				
				model.ManagerID=ds.Tables[0].Rows[0]["ManagerID"].ToString();
				model.Loginname=ds.Tables[0].Rows[0]["Loginname"].ToString();
				model.LoginPwd=ds.Tables[0].Rows[0]["LoginPwd"].ToString();
				return model;
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ManagerID,Loginname,LoginPwd ");
            strSql.Append(" FROM ManagerInfo ");
            if (strWhere.Trim() != "")
            {
                // strWhere is added after " where " as raw SQL predicate text; it must not be
                // null, because Trim is called on it.
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
            // A Top of zero or less leaves out TOP and returns all matching rows; Top=3 gives
            // "select  top 3 ManagerID,Loginname,LoginPwd ...".
            if (Top > 0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" ManagerID,Loginname,LoginPwd ");
			strSql.Append(" FROM ManagerInfo ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// ORDER BY is always added, so filedOrder must not be empty or the statement ends in
			// "order by".
			strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
		}

        /// <summary>
        /// 查找企业名称
        /// </summary>
        public object GetCompanyName(string comID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ComName from company ");
            strSql.Append("where comid=@comID");
            SqlParameter[] parameters = {
					new SqlParameter("@comID", SqlDbType.Char,10)			};
            parameters[0].Value = comID;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Returns ComName as an object, or null both when comID has no company row and when
            // the name is NULL.
            if (ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0][0] != DBNull.Value)
            {
                return ds.Tables[0].Rows[0][0];
            }
            return null;
        }
		#endregion  BasicMethod
	}
}
