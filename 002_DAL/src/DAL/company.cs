/*
 * Reads and writes company rows (comID, comName, comDec) through DbHelperSQL. Exists, Update,
 * Delete, GetModel and GetCompanyName all find the row by comID, with values passed as
 * SqlParameters sized to the columns. The GetList overloads instead append filter and order text
 * supplied by the caller. The class keeps no state between calls.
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
	/// 数据访问类:company
	/// </summary>
	public class company
	{
        public company()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string comID)
		{
			// Counts the rows with this comID and returns the bool that DbHelperSQL.Exists gives
			// for that count.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from company");
			strSql.Append(" where comID=@comID ");
			SqlParameter[] parameters = {
					new SqlParameter("@comID", SqlDbType.Char,10)			};
			parameters[0].Value = comID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Maticsoft.Model.company model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into company(");
			strSql.Append("comID,comName,comDec)");
			strSql.Append(" values (");
			strSql.Append("@comID,@comName,@comDec)");
			// comName is sized 20 and comDec 255 here and in Update, so both arrays must change
			// together if a column's size changes.
			SqlParameter[] parameters = {
					new SqlParameter("@comID", SqlDbType.Char,10),
					new SqlParameter("@comName", SqlDbType.NVarChar,20),
					new SqlParameter("@comDec", SqlDbType.NVarChar,255)};
			parameters[0].Value = model.comID;
			parameters[1].Value = model.comName;
			parameters[2].Value = model.comDec;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Maticsoft.Model.company model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update company set ");
			strSql.Append("comName=@comName,");
			strSql.Append("comDec=@comDec");
			// comID serves only as the key: the name and description are overwritten, and an
			// unknown comID updates no row.
			strSql.Append(" where comID=@comID ");
			SqlParameter[] parameters = {
					new SqlParameter("@comID", SqlDbType.Char,10),
					new SqlParameter("@comName", SqlDbType.NVarChar,20),
					new SqlParameter("@comDec", SqlDbType.NVarChar,255)};
			parameters[0].Value = model.comID;
			parameters[1].Value = model.comName;
			parameters[2].Value = model.comDec;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string comID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from company ");
			strSql.Append(" where comID=@comID ");
			SqlParameter[] parameters = {
					new SqlParameter("@comID", SqlDbType.Char,10)			};
			// Only the company row is removed; rows in other tables that carry this comID are not
			// touched by this statement.
			parameters[0].Value = comID;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Maticsoft.Model.company GetModel(string comID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 comID,comName,comDec from company ");
			strSql.Append(" where comID=@comID ");
			SqlParameter[] parameters = {
					new SqlParameter("@comID", SqlDbType.Char,10)			};
			parameters[0].Value = comID;

			Maticsoft.Model.company model=new Maticsoft.Model.company();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
            // When no company has this comID, the method returns null rather than an empty model.
            if (ds.Tables[0].Rows.Count > 0)
            {

                model.comID = ds.Tables[0].Rows[0]["comID"].ToString();
                model.comName = ds.Tables[0].Rows[0]["comName"].ToString();
                model.comDec = ds.Tables[0].Rows[0]["comDec"].ToString();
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
            strSql.Append("select comID,comName,comDec ");
            strSql.Append(" FROM company ");
            // strWhere is added after " where " as raw SQL predicate text and must not be null,
            // because Trim is called on it.
            if (strWhere.Trim() != "")
            {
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
            // A Top of zero or less leaves out TOP, so every matching row comes back; Top=10 gives
            // "select  top 10 comID,comName,comDec ...".
            if (Top > 0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" comID,comName,comDec ");
			strSql.Append(" FROM company ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// ORDER BY is always added, so filedOrder must name at least one column, for example
			// "comName asc".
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
            // Returns only the name column as an object, or null when there is no row or the name
            // is NULL; GetModel returns the full row instead.
            if (ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0][0] != DBNull.Value)
            {
                return ds.Tables[0].Rows[0][0];
            }
            return null;
        }
		#endregion  BasicMethod
	}
}
