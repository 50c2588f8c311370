/*
 * Reads and writes attendance records in attAction, each linking an Employeeid to a firsttime,
 * lasttime, stateID and description. It also builds reports that join employee, adept and state to
 * add EmployeeName, adeptName and stateName. Most reports share one shape: an inner derived table
 * keeps records of employees whose adept belongs to the given company and computes adeptName with
 * nested subqueries. An outer LEFT JOIN to state then adds the state name. Each report narrows
 * that set by state, day, month or employee key, and all SQL runs through DbHelperSQL.
 */
namespace Maticsoft.DAL {
	using System;
	using System.Data;
	using System.Text;
	using System.Data.SqlClient;
	using Maticsoft.DBUtility;
	public class attAction {
		public attAction() {
		}
		public bool Exists(string actionID) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) from attAction");
			strSql.Append(" where actionID=@actionID ");
			SqlParameter[] parameters = { new SqlParameter("@actionID", SqlDbType.Char,10) };
			parameters[0].Value = actionID;
			return DbHelperSQL.Exists(strSql.ToString(), parameters);
		}
		/// <summary>
		/// actionID is absent from the column list, so the inserted row gets its actionID from the
		/// database rather than from the model.
		/// </summary>
		public void Add(Maticsoft.Model.attAction model) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into attAction(");
			strSql.Append("Employeeid,firsttime,lasttime,stateID,description)");
			strSql.Append(" values (");
			strSql.Append("@Employeeid,@firsttime,@lasttime,@stateID,@description)");
			SqlParameter[] parameters = {
					new SqlParameter("@Employeeid", SqlDbType.Char,10),
					new SqlParameter("@firsttime", SqlDbType.DateTime),
					new SqlParameter("@lasttime", SqlDbType.DateTime),
					new SqlParameter("@stateID", SqlDbType.Char,10),
					new SqlParameter("@description", SqlDbType.NVarChar,255)};
			parameters[0].Value = model.Employeeid;
			parameters[1].Value = model.firsttime;
			parameters[2].Value = model.lasttime;
			parameters[3].Value = model.stateID;
			parameters[4].Value = model.description;

			DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
		}
		/// <summary>
		/// Unlike the other tables' Update, the employee link can also be rewritten here. actionID
		/// alone identifies the row and is bound as an integer.
		/// </summary>
		public void Update(Maticsoft.Model.attAction model) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update attAction set ");
			strSql.Append("firsttime=@firsttime,");
			strSql.Append("employeeid=@Employeeid,");
			strSql.Append("lasttime=@lasttime,");
			strSql.Append("stateID=@stateID,");
			strSql.Append("description=@description");
			strSql.Append(" where actionID=@actionID ");
			SqlParameter[] parameters = {
					new SqlParameter("@Employeeid", SqlDbType.Char,10),
					new SqlParameter("@firsttime", SqlDbType.DateTime),
					new SqlParameter("@lasttime", SqlDbType.DateTime),
					new SqlParameter("@stateID", SqlDbType.Char,10),
					new SqlParameter("@description", SqlDbType.NVarChar,255),
					new SqlParameter("@actionID", SqlDbType.Int,4)};
			parameters[0].Value = model.Employeeid;
			parameters[1].Value = model.firsttime;
			parameters[2].Value = model.lasttime;
			parameters[3].Value = model.stateID;
			parameters[4].Value = model.description;
			parameters[5].Value = model.actionID;

			DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
		}
		public void Delete(string actionID) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from attAction ");
			strSql.Append(" where actionID=@actionID ");
			SqlParameter[] parameters = {
					new SqlParameter("@actionID", SqlDbType.Char,10)			};
			parameters[0].Value = actionID;

			DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
		}
		/// <summary>
		/// Returns null when no row matches. actionID is unboxed straight to int, and the two times
		/// are parsed only when their text is non-empty, so NULLs leave the model defaults.
		/// Employeeid, stateID and description come back as strings, with NULL becoming "".
		/// </summary>
		public Maticsoft.Model.attAction GetModel(string actionID) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select  top 1 actionID,Employeeid,firsttime,lasttime,stateID,description from attAction ");
			strSql.Append(" where actionID=@actionID ");
			SqlParameter[] parameters = {
					new SqlParameter("@actionID", SqlDbType.Char,10)			};
			parameters[0].Value = actionID;

			Maticsoft.Model.attAction model = new Maticsoft.Model.attAction();
			DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
			if (ds.Tables[0].Rows.Count > 0) {
				model.actionID = (int)ds.Tables[0].Rows[0]["actionID"];
				model.Employeeid = ds.Tables[0].Rows[0]["Employeeid"].ToString();
				if (ds.Tables[0].Rows[0]["firsttime"].ToString() != "") {
					model.firsttime = DateTime.Parse(ds.Tables[0].Rows[0]["firsttime"].ToString());
				}
				if (ds.Tables[0].Rows[0]["lasttime"].ToString() != "") {
					model.lasttime = DateTime.Parse(ds.Tables[0].Rows[0]["lasttime"].ToString());
				}
				model.stateID = ds.Tables[0].Rows[0]["stateID"].ToString();
				model.description = ds.Tables[0].Rows[0]["description"].ToString();
				return model;
			}
			else {
				return null;
			}
		}
		/// <summary>
		/// 根据考勤状态判断
		/// </summary>
		/// <param name="strWhere">检索的考勤状态</param>
		/// <param name="comID">公司ID</param>
		/// <returns></returns>
		public DataSet GetListByState(string strWhere, string comID) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select actionId,EmployeeName,stateName,firsttime,lasttime,description,adeptName from");
			strSql.Append("(select distinct actionID,EmployeeName,stateid,firsttime,lasttime,description,adeptName=(select adeptName from adept where adeptid=(select adeptid from employee where employee.employeeid=attAction.employeeid)) ");
			strSql.Append(" FROM attAction,employee,adept where ");
			// The inner query keeps records of employees whose adeptid belongs to company @comID.
			// adept appears in the FROM list with no join condition, so each record repeats once
			// per adept row, and DISTINCT folds the copies back to one.
			strSql.Append("attAction.employeeid=employee.employeeid and attAction.employeeid in (select employeeid from employee where adeptid in (select adeptid from adept where comid=@comID)) ) as a  left join state ");
			// The LEFT JOIN keeps records that have no state row, but the trailing
			// a.stateid=@stateid filter then keeps only the requested state. Here strWhere is a
			// stateid value, not a SQL condition, and null becomes "".
			strSql.Append("on a.stateid=state.stateid where a.stateid=@stateid");
			SqlParameter[] parameters = {
					new SqlParameter("@comID", SqlDbType.NVarChar),
					new SqlParameter("@stateid", SqlDbType.NVarChar)};
			parameters[0].Value = comID ?? "";
			parameters[1].Value = strWhere ?? "";
			return DbHelperSQL.Query(strSql.ToString(), parameters);
		}
		/// <summary>
		/// 得到考勤的所有记录
		/// </summary>
		/// <param name="strWhere">部门Id</param>
		/// <param name="comID">公司ID</param>
		/// <returns></returns>
		public DataSet GetList(string strWhere, string comID) {
			StringBuilder strSql = new StringBuilder();
			// A non-blank strWhere is taken as a department ID, and the query lists records of
			// employees in that adept. In this branch the inner join to state drops records whose
			// stateID has no state row, and comID is not used. strWhere must not be null because
			// Trim is called on it.
			if (strWhere.Trim() != "") {
				strSql.Append("select distinct actionID,attAction.Employeeid,attAction.stateID,EmployeeName,firsttime,lasttime,stateName,description,adeptName=(select adeptName from adept where adeptid=@adeptid) ");
				strSql.Append("from attAction,employee,state,adept where attAction.employeeid in (select employee.employeeid from employee where adeptid=@adeptid) ");
				strSql.Append("and attAction.employeeid=employee.employeeid and attAction.stateid=state.stateid ");
			}
			else {
				// With a blank strWhere, records for the whole company @comID are listed instead,
				// and the LEFT JOIN keeps those without a matching state.
				strSql.Append("select actionId,a.Employeeid,a.stateID,EmployeeName,stateName,firsttime,lasttime,description,adeptName from");
				strSql.Append("(select distinct actionID,attAction.Employeeid,EmployeeName,stateid,firsttime,lasttime,description,adeptName=(select adeptName from adept where adeptid=(select adeptid from employee where employee.employeeid=attAction.employeeid)) ");
				strSql.Append(" FROM attAction,employee,adept where ");
				strSql.Append("attAction.employeeid=employee.employeeid and attAction.employeeid in (select employeeid from employee where adeptid in (select adeptid from adept where comid=@comID)) ) as a  left join state ");
				strSql.Append("on a.stateid=state.stateid");
			}
			// Both parameters are always bound, although the first branch references only @adeptid
			// and the second only @comID. strWhere is passed as-is, since the Trim above already
			// requires it to be non-null.
			SqlParameter[] parameters = {
					new SqlParameter("@adeptid", SqlDbType.NVarChar),
					new SqlParameter("@comID", SqlDbType.NVarChar)};
			parameters[0].Value = strWhere;
			parameters[1].Value = comID ?? "";
			return DbHelperSQL.Query(strSql.ToString(), parameters);
		}
		/// <summary>
		/// 得到本天的记录集
		/// </summary>
		/// <param name="comID">公司Id</param>
		/// <returns></returns>
		public DataSet GetListByDay(string comID) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select actionId,EmployeeName,stateName,firsttime,lasttime,description,adeptName from");
			strSql.Append("(select distinct actionID,EmployeeName,stateid,firsttime,lasttime,description,adeptName=(select adeptName from adept where adeptid=(select adeptid from employee where employee.employeeid=attAction.employeeid)) ");
			strSql.Append(" FROM attAction,employee,adept where ");
			strSql.Append("attAction.employeeid=employee.employeeid and attAction.employeeid in (select employeeid from employee where adeptid in (select adeptid from adept where comid=@comID)) ");
			// A record counts as today's when the day, month and year names of firsttime all equal
			// those of GetDate(), which reads the database server's clock. The time of day is
			// ignored. All three parts are compared because the day alone would match that day
			// number in every month.
			strSql.Append("and (Datename(day,firsttime)=Datename(day,GetDate()) and Datename(month,firsttime)=Datename(month,GetDate()) and Datename(year,firsttime)=Datename(year,GetDate())) ) as a  left join state ");
			strSql.Append("on a.stateid=state.stateid");
			SqlParameter[] parameters = { new SqlParameter("@comID", SqlDbType.NVarChar) };
			parameters[0].Value = comID ?? "";
			return DbHelperSQL.Query(strSql.ToString(), parameters);
		}
		/// <summary>
		/// 得到本月的记录
		/// </summary>
		/// <param name="comID">公司Id</param>
		/// <returns></returns>
		public DataSet GetListByMonth(string comID) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select actionId,EmployeeName,stateName,firsttime,lasttime,description,adeptName from");
			strSql.Append("(select distinct actionID,EmployeeName,stateid,firsttime,lasttime,description,adeptName=(select adeptName from adept where adeptid=(select adeptid from employee where employee.employeeid=attAction.employeeid)) ");
			strSql.Append(" FROM attAction,employee,adept where ");
			strSql.Append("attAction.employeeid=employee.employeeid and attAction.employeeid in (select employeeid from employee where adeptid in (select adeptid from adept where comid=@comID)) ");
			// Same filter without the day part: any firsttime in the server's current month and
			// year qualifies.
			strSql.Append("and (Datename(month,firsttime)=Datename(month,GetDate()) and Datename(year,firsttime)=Datename(year,GetDate())) ) as a  left join state ");
			strSql.Append("on a.stateid=state.stateid");
			SqlParameter[] parameters = { new SqlParameter("@comID", SqlDbType.NVarChar) };
			parameters[0].Value = comID ?? "";
			return DbHelperSQL.Query(strSql.ToString(), parameters);
		}
		/// <summary>
		/// 根据员工编号或者员工姓名的模糊匹配查询
		/// </summary>
		/// <param name="strWhere">员工编号或者员工姓名</param>
		/// <param name="comID">公司ID</param>
		/// <returns></returns>
		public DataSet GetListByIDOrName(string strWhere, string comID) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select actionId,EmployeeName,stateName,firsttime,lasttime,description,adeptName from");
			strSql.Append("(select distinct actionID,EmployeeName,stateid,firsttime,lasttime,description,adeptName=(select adeptName from adept where adeptid=(select adeptid from employee where employee.employeeid=attAction.employeeid)) ");
			strSql.Append(" FROM attAction,employee,adept where ");
			strSql.Append("attAction.employeeid=employee.employeeid and attAction.employeeid in (select employeeid from employee where adeptid in (select adeptid from adept where comid=@comID)) ");
			// The key matches either an exact employee ID or any name containing it. Example: key
			// "an" matches every name with "an" anywhere in it. An empty key turns the pattern
			// into '%%', which matches every non-NULL name, so all of the company's records come
			// back.
			strSql.Append("and (attAction.employeeid=@key or employeeName like '%'+@key+'%')) as a  left join state ");
			strSql.Append("on a.stateid=state.stateid");
			SqlParameter[] parameters = {
					new SqlParameter("@comID", SqlDbType.NVarChar),
					new SqlParameter("@key", SqlDbType.NVarChar)};
			parameters[0].Value = comID ?? "";
			parameters[1].Value = strWhere ?? "";
			return DbHelperSQL.Query(strSql.ToString(), parameters);
		}
		/// <summary>
		/// 根据部门和起始时间查询
		/// </summary>
		/// <param name="strWhere">部门Id</param>
		/// <param name="dtop">起始时间</param>
		/// <param name="dend">结束时间</param>
		/// <returns></returns>
		public DataSet GetListByAdeptAndDay(string strWhere, DateTime dtop, DateTime dend) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select distinct actionID,EmployeeName,firsttime,lasttime,stateName,description,adeptName=(select adeptName from adept where adeptid=@adeptid) ");
			// As in the other reports, adept is listed without a join condition, and DISTINCT
			// removes the repeated rows this produces. This query has no company filter; only the
			// department limits it.
			strSql.Append("from attAction,employee,state,adept ");
			strSql.Append("where attAction.employeeid in (select employee.employeeid from employee where adeptid=@adeptid) ");
			strSql.Append("and attAction.employeeid=employee.employeeid and attAction.stateid=state.stateid ");
			// Both bounds are inclusive. They are spliced into the SQL as text from DateTime's
			// default current-culture ToString, so the database must be able to read that format
			// as dates. The time part of dend counts, so a dend at midnight leaves out later
			// records on that day.
			strSql.Append("and (firsttime Between '" + dtop + "' and '" + dend + "')");
			SqlParameter[] parameters = { new SqlParameter("@adeptid", SqlDbType.NVarChar) };
			parameters[0].Value = strWhere ?? "";
			return DbHelperSQL.Query(strSql.ToString(), parameters);
		}
		public DataSet GetList(int Top, string strWhere, string filedOrder) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ");
			// A Top of zero or less omits TOP. strWhere is a raw condition and must not be null,
			// and filedOrder must be non-empty because ORDER BY is always added.
			if (Top > 0) {
				strSql.Append(" top " + Top.ToString());
			}
			strSql.Append(" actionID,Employeeid,firsttime,lasttime,stateID,description ");
			strSql.Append(" FROM attAction ");
			if (strWhere.Trim() != "") {
				strSql.Append(" where " + strWhere);
			}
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
