/*
 * Reads and writes Holiday rows, each holding an id, a name and a FirstDate to LastTime range,
 * through DbHelperSQL, with typed SqlParameter values for keys and fields. Exists, GetModel,
 * Update and Delete find a row by holidayID. The two GetList overloads instead take raw SQL filter
 * and order text from the caller. GetCompanyName reads the company table rather than Holiday, and
 * the class keeps no state between calls.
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
	/// 数据访问类:Holiday
	/// </summary>
	public class Holiday
	{
        public Holiday()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string holidayID)
		{
			// Counts the rows with this holidayID and returns the result that DbHelperSQL.Exists
			// gives for that count.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Holiday");
			strSql.Append(" where holidayID=@holidayID ");
			SqlParameter[] parameters = {
					new SqlParameter("@holidayID", SqlDbType.Char,10)			};
			parameters[0].Value = holidayID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Maticsoft.Model.Holiday model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Holiday(");
			strSql.Append("holidayID,holidayName,FirstDate,LastTime)");
			strSql.Append(" values (");
			strSql.Append("@holidayID,@holidayName,@FirstDate,@LastTime)");
			// The column list, the placeholders and this array share one order, and values are set
			// by index, so adding a column means changing all of them together.
			SqlParameter[] parameters = {
					new SqlParameter("@holidayID", SqlDbType.Char,10),
					new SqlParameter("@holidayName", SqlDbType.NVarChar,20),
					new SqlParameter("@FirstDate", SqlDbType.DateTime),
					new SqlParameter("@LastTime", SqlDbType.DateTime)};
			parameters[0].Value = model.holidayID;
			parameters[1].Value = model.holidayName;
			parameters[2].Value = model.FirstDate;
			parameters[3].Value = model.LastTime;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Maticsoft.Model.Holiday model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Holiday set ");
			strSql.Append("holidayName=@holidayName,");
			strSql.Append("FirstDate=@FirstDate,");
			strSql.Append("LastTime=@LastTime");
			// holidayID serves only as the key: the name and both dates are overwritten, and an
			// unknown id updates no row.
			strSql.Append(" where holidayID=@holidayID ");
			SqlParameter[] parameters = {
					new SqlParameter("@holidayID", SqlDbType.Char,10),
					new SqlParameter("@holidayName", SqlDbType.NVarChar,20),
					new SqlParameter("@FirstDate", SqlDbType.DateTime),
					new SqlParameter("@LastTime", SqlDbType.DateTime)};
			parameters[0].Value = model.holidayID;
			parameters[1].Value = model.holidayName;
			parameters[2].Value = model.FirstDate;
			parameters[3].Value = model.LastTime;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string holidayID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Holiday ");
			// An unknown holidayID deletes nothing and raises no error at this level.
			strSql.Append(" where holidayID=@holidayID ");
			SqlParameter[] parameters = {
					new SqlParameter("@holidayID", SqlDbType.Char,10)			};
			parameters[0].Value = holidayID;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Maticsoft.Model.Holiday GetModel(string holidayID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 holidayID,holidayName,FirstDate,LastTime from Holiday ");
			strSql.Append(" where holidayID=@holidayID ");
			SqlParameter[] parameters = {
					new SqlParameter("@holidayID", SqlDbType.Char,10)			};
			parameters[0].Value = holidayID;

			Maticsoft.Model.Holiday model=new Maticsoft.Model.Holiday();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
            // When no row matches, the method returns null rather than an empty model, so callers
            // must check the result before using it.
            if (ds.Tables[0].Rows.Count > 0)
            {

                model.holidayID = ds.Tables[0].Rows[0]["holidayID"].ToString();
                model.holidayName = ds.Tables[0].Rows[0]["holidayName"].ToString();
                // Each date is parsed only when it is not empty; a NULL column arrives as DBNull,
                // whose ToString is empty, so that date keeps the model's default.
                if (ds.Tables[0].Rows[0]["FirstDate"].ToString() != "")
                {
                    model.FirstDate = DateTime.Parse(ds.Tables[0].Rows[0]["FirstDate"].ToString());
                }
                if (ds.Tables[0].Rows[0]["LastTime"].ToString() != "")
                {
                    model.LastTime = DateTime.Parse(ds.Tables[0].Rows[0]["LastTime"].ToString());
                }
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
            strSql.Append("select holidayID,holidayName,FirstDate,LastTime ");
            strSql.Append(" FROM Holiday ");
            // strWhere is added after " where " exactly as given and must be SQL predicate text;
            // it must not be null, because Trim is called on it.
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
            // A Top of zero or less leaves out TOP, so every matching row is returned. For
            // example, Top=5, strWhere="" and filedOrder="FirstDate desc" give "select  top 5
            // holidayID,holidayName,FirstDate,LastTime  FROM Holiday  order by FirstDate desc".
            if (Top > 0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" holidayID,holidayName,FirstDate,LastTime ");
			strSql.Append(" FROM Holiday ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// ORDER BY is always appended, so filedOrder must name at least one column; an empty
			// value leaves the statement ending in "order by".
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
            // Returns the company name as an object, or null when no company row exists or its
            // ComName is NULL.
            if (ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0][0] != DBNull.Value)
            {
                return ds.Tables[0].Rows[0][0];
            }
            return null;
        }
		#endregion  BasicMethod
	}
}
