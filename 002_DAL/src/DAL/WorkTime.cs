/*
 * Stores and reads WorkTime rows through DbHelperSQL; each row holds an ID, three DateTime columns
 * (toptime, undertime, wstime) and an integer limtime. Add and Update bind every column as a typed
 * parameter taken from a Maticsoft.Model.WorkTime. GetModel rebuilds one model from the first
 * matching row. The GetList overloads return a DataSet built from caller-supplied SQL fragments.
 * Calls share no state.
 */
namespace Maticsoft.DAL {
	using System;
	using System.Data;
	using System.Text;
	using System.Data.SqlClient;
	using Maticsoft.DBUtility;
	public class WorkTime {
		public WorkTime() {
		}
		public bool Exists(string ID) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) from WorkTime");
			strSql.Append(" where ID=@ID ");
			SqlParameter[] parameters = { new SqlParameter("@ID", SqlDbType.Char,10) };
			parameters[0].Value = ID;
			return DbHelperSQL.Exists(strSql.ToString(), parameters);
		}
		public void Add(Maticsoft.Model.WorkTime model) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into WorkTime(");
			strSql.Append("ID,toptime,undertime,wstime,limtime)");
			strSql.Append(" values (");
			strSql.Append("@ID,@toptime,@undertime,@wstime,@limtime)");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Char,10),
					new SqlParameter("@toptime", SqlDbType.DateTime),
					new SqlParameter("@undertime", SqlDbType.DateTime),
					new SqlParameter("@wstime", SqlDbType.DateTime),
					new SqlParameter("@limtime", SqlDbType.Int,4)};
			parameters[0].Value = model.ID;
			parameters[1].Value = model.toptime;
			parameters[2].Value = model.undertime;
			parameters[3].Value = model.wstime;
			parameters[4].Value = model.limtime;

			DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
		}
		/// <summary>
		/// Every non-key column is overwritten from the model. Any field the caller has not filled
		/// in is therefore written with whatever value the model currently holds, and ID only
		/// selects the row.
		/// </summary>
		public void Update(Maticsoft.Model.WorkTime model) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update WorkTime set ");
			strSql.Append("toptime=@toptime,");
			strSql.Append("undertime=@undertime,");
			strSql.Append("wstime=@wstime,");
			strSql.Append("limtime=@limtime");
			strSql.Append(" where ID=@ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Char,10),
					new SqlParameter("@toptime", SqlDbType.DateTime),
					new SqlParameter("@undertime", SqlDbType.DateTime),
					new SqlParameter("@wstime", SqlDbType.DateTime),
					new SqlParameter("@limtime", SqlDbType.Int,4)};
			parameters[0].Value = model.ID;
			parameters[1].Value = model.toptime;
			parameters[2].Value = model.undertime;
			parameters[3].Value = model.wstime;
			parameters[4].Value = model.limtime;

			DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
		}
		public void Delete(string ID) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from WorkTime ");
			strSql.Append(" where ID=@ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Char,10)			};
			parameters[0].Value = ID;

			DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
		}
		/// <summary>
		/// Returns null when no row has this ID. The model is created before the query but is
		/// returned only when a row exists.
		/// </summary>
		public Maticsoft.Model.WorkTime GetModel(string ID) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select  top 1 ID,toptime,undertime,wstime,limtime from WorkTime ");
			strSql.Append(" where ID=@ID ");
			SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Char,10)			};
			parameters[0].Value = ID;

			Maticsoft.Model.WorkTime model = new Maticsoft.Model.WorkTime();
			DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
			if (ds.Tables[0].Rows.Count > 0) {
				model.ID = ds.Tables[0].Rows[0]["ID"].ToString();
				// A NULL column becomes "" through ToString, so each field is parsed only when its
				// text is non-empty; otherwise it keeps the value the new model starts with. The
				// DateTime text is parsed back using the same current-culture rules that produced
				// it.
				if (ds.Tables[0].Rows[0]["toptime"].ToString() != "") {
					model.toptime = DateTime.Parse(ds.Tables[0].Rows[0]["toptime"].ToString());
				}
				if (ds.Tables[0].Rows[0]["undertime"].ToString() != "") {
					model.undertime = DateTime.Parse(ds.Tables[0].Rows[0]["undertime"].ToString());
				}
				if (ds.Tables[0].Rows[0]["wstime"].ToString() != "") {
					model.wstime = DateTime.Parse(ds.Tables[0].Rows[0]["wstime"].ToString());
				}
				// limtime goes through the same text round trip, with int.Parse turning the column
				// text back into a number.
				if (ds.Tables[0].Rows[0]["limtime"].ToString() != "") {
					model.limtime = int.Parse(ds.Tables[0].Rows[0]["limtime"].ToString());
				}
				return model;
			}
			else {
				return null;
			}
		}
		public DataSet GetList(string strWhere) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,toptime,undertime,wstime,limtime ");
			strSql.Append(" FROM WorkTime ");
			// strWhere must not be null. Blank text returns every WorkTime row, and anything else
			// is used verbatim as the WHERE condition.
			if (strWhere.Trim() != "") {
				strSql.Append(" where " + strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		public DataSet GetList(int Top, string strWhere, string filedOrder) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ");
			// With Top <= 0 no row limit applies. Example: Top=0, strWhere="limtime > 0",
			// filedOrder="ID desc" returns all rows with a positive limtime, sorted by ID in
			// descending order.
			if (Top > 0) {
				strSql.Append(" top " + Top.ToString());
			}
			strSql.Append(" ID,toptime,undertime,wstime,limtime ");
			strSql.Append(" FROM WorkTime ");
			if (strWhere.Trim() != "") {
				strSql.Append(" where " + strWhere);
			}
			// filedOrder is always appended after ORDER BY, so it must not be empty.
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
			// A null comID is bound as an empty string.
			parameters[0].Value = comID ?? "";
			return DbHelperSQL.GetSingle(strSql.ToString(), parameters);
		}
	}
}
