/*
 * Maps rows of the State table, which pairs a stateid with a stateName, to and from
 * Maticsoft.Model.State objects, sending every statement through DbHelperSQL. The single-row
 * methods bind values as SQL parameters keyed on stateid. The GetList overloads splice caller text
 * into the statement and return a raw DataSet. No state is kept between calls, so the methods can
 * be called in any order. GetCompanyName reads the company table rather than State.
 */
namespace Maticsoft.DAL {
	using System;
	using System.Data;
	using System.Text;
	using System.Data.SqlClient;
	using Maticsoft.DBUtility;
	public class State {
		public State() {
		}
		public bool Exists(string stateid) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) from State");
			strSql.Append(" where stateid=@stateid ");
			SqlParameter[] parameters = { new SqlParameter("@stateid", SqlDbType.Char,10)	  };
			parameters[0].Value = stateid;
			return DbHelperSQL.Exists(strSql.ToString(), parameters);
		}
		public void Add(Maticsoft.Model.State model) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into State(");
			strSql.Append("stateid,stateName)");
			strSql.Append(" values (");
			strSql.Append("@stateid,@stateName)");
			SqlParameter[] parameters = {
					new SqlParameter("@stateid", SqlDbType.Char,10),
					new SqlParameter("@stateName", SqlDbType.NVarChar,10)		   };
			parameters[0].Value = model.stateid;
			parameters[1].Value = model.stateName;

			DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
		}
		/// <summary>
		/// Only stateName is written, and stateid is used solely to find the row, so a state's key
		/// cannot be changed here. Parameters are matched by name, so their order in the array need
		/// not follow the SQL text.
		/// </summary>
		public void Update(Maticsoft.Model.State model) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update State set ");
			strSql.Append("stateName=@stateName");
			strSql.Append(" where stateid=@stateid ");
			SqlParameter[] parameters = {
					new SqlParameter("@stateid", SqlDbType.Char,10),
					new SqlParameter("@stateName", SqlDbType.NVarChar,10)		  };
			parameters[0].Value = model.stateid;
			parameters[1].Value = model.stateName;

			DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
		}
		public void Delete(string stateid) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from State ");
			strSql.Append(" where stateid=@stateid ");
			SqlParameter[] parameters = { new SqlParameter("@stateid", SqlDbType.Char,10)	   };
			parameters[0].Value = stateid;
			DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
		}
		/// <summary>
		/// Returns null when no row matches. A NULL stateName comes back as an empty string,
		/// because DBNull.ToString() yields "".
		/// </summary>
		public Maticsoft.Model.State GetModel(string stateid) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select  top 1 stateid,stateName from State ");
			strSql.Append(" where stateid=@stateid ");
			SqlParameter[] parameters = {
					new SqlParameter("@stateid", SqlDbType.Char,10)			};
			parameters[0].Value = stateid;
			Maticsoft.Model.State model = new Maticsoft.Model.State();
			DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
			if (ds.Tables[0].Rows.Count > 0) {
				model.stateid = ds.Tables[0].Rows[0]["stateid"].ToString();
				model.stateName = ds.Tables[0].Rows[0]["stateName"].ToString();
				return model;
			}
			else {
				return null;
			}
		}
		public DataSet GetList(string strWhere) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select stateid,stateName ");
			strSql.Append(" FROM State ");
			// strWhere must not be null, since Trim is called on it. Blank text means no filter,
			// and any other text is appended verbatim as the WHERE condition.
			if (strWhere.Trim() != "") {
				strSql.Append(" where " + strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		public DataSet GetList(int Top, string strWhere, string filedOrder) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ");
			// A Top of zero or less omits the TOP clause. Example: Top=5, strWhere="",
			// filedOrder="stateid" gives "select  top 5 stateid,stateName  FROM State  order by
			// stateid".
			if (Top > 0) {
				strSql.Append(" top " + Top.ToString());
			}
			strSql.Append(" stateid,stateName ");
			strSql.Append(" FROM State ");
			if (strWhere.Trim() != "") {
				strSql.Append(" where " + strWhere);
			}
			// ORDER BY is always emitted, so filedOrder must name at least one column.
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query(strSql.ToString());
		}
		/// <summary>
		/// 根据公司id得到这个公司的公司名
		/// </summary>
		/// <param name="comID"></param>
		/// <returns>公司名称</returns>
		public object GetCompanyName(string comID) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ComName from company ");
			strSql.Append("where comid=@comID");
			SqlParameter[] parameters = { new SqlParameter("@comID", SqlDbType.NVarChar) };
			// A null comID is sent as an empty string rather than as a database NULL.
			parameters[0].Value = comID ?? "";
			return DbHelperSQL.GetSingle(strSql.ToString(), parameters);
		}
	}
}
