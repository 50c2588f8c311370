/*
 * Reads and writes Employee rows in SQL Server through DbHelperSQL. Each statement is built in a
 * StringBuilder, and each value goes in as a SqlParameter whose type and size match the column.
 * Reads join Employee to adept on adeptid so they can return the department name. Writes differ by
 * method: Add stores an AdeptID directly, while Update turns a department name into an id within
 * the company of the employee's current department. Update and Delete find rows by number rather
 * than EmployeeID, and the class keeps no state between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Maticsoft.DBUtility;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
namespace Maticsoft.DAL
{
	/// <summary>
	/// 数据访问类:Employee
	/// </summary>
	public class Employee
	{
        public Employee()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string EmployeeID)
		{
			// Counts the rows with this EmployeeID and returns the bool that DbHelperSQL.Exists
			// gives for that count query.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Employee");
			strSql.Append(" where EmployeeID=@EmployeeID ");
			SqlParameter[] parameters = {
					new SqlParameter("@EmployeeID", SqlDbType.Char,10)			};
			parameters[0].Value = EmployeeID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
		}

        /// <summary>
        /// 是否存在该部门的员工
        /// </summary>
        public bool ExistsInAdept(string adeptID)
        {
            // Uses the same count pattern as Exists but filters on the department id, so it tells
            // whether any employee still belongs to that department.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Employee");
            strSql.Append(" where adeptID=@AdeptID ");
            SqlParameter[] parameters = {
					new SqlParameter("@AdeptID", SqlDbType.Char,10)			};
            parameters[0].Value = adeptID;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Maticsoft.Model.Employee model)
		{
			// Inserts all seven columns straight from the model; here AdeptID is an id, whereas
			// Update takes a department name and looks the id up.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Employee(");
			strSql.Append("EmployeeID,EmployeeName,AdeptID,Sex,phone,JoinTime,number)");
			strSql.Append(" values (");
			strSql.Append("@EmployeeID,@EmployeeName,@AdeptID,@Sex,@phone,@JoinTime,@number)");
			SqlParameter[] parameters = {
					new SqlParameter("@EmployeeID", SqlDbType.Char,10),
					new SqlParameter("@EmployeeName", SqlDbType.NVarChar,20),
					new SqlParameter("@AdeptID", SqlDbType.Char,10),
					new SqlParameter("@Sex", SqlDbType.Char,2),
					new SqlParameter("@phone", SqlDbType.NVarChar,20),
					new SqlParameter("@JoinTime", SqlDbType.DateTime),
					new SqlParameter("@number", SqlDbType.NVarChar,20)};
			parameters[0].Value = model.EmployeeID;
			parameters[1].Value = model.EmployeeName;
			parameters[2].Value = model.AdeptID;
			parameters[3].Value = model.Sex;
			parameters[4].Value = model.phone;
			parameters[5].Value = model.JoinTime;
			parameters[6].Value = model.number;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Maticsoft.Model.Employee model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Employee set ");
			strSql.Append("EmployeeName=@EmployeeName,");
			// Finds the adept row with the given name inside the same company as the employee's
			// current department. For example, an employee in D1 of company C1 with AdeptName
			// "Sales" moves to D5 if D5 is the C1 department named "Sales"; if C1 has no "Sales",
			// coalesce keeps D1. A name must be unique within a company, because more than one
			// match makes the subquery return several rows.
			strSql.Append("AdeptID=coalesce((select AdeptId from adept where adeptname=@AdeptName and comID=(select comID from adept where adeptID=Employee.AdeptID)),AdeptID),");
			strSql.Append("Sex=@Sex,");
			strSql.Append("phone=@phone,");
			strSql.Append("JoinTime=@JoinTime,");
			strSql.Append("number=@number");
			// Rows are found by number, and number is set to its own value, so neither number nor
			// EmployeeID changes; every row that shares that number gets the same values.
			strSql.Append(" where number=@number ");
			SqlParameter[] parameters = {
					new SqlParameter("@EmployeeName", SqlDbType.NVarChar,20),
					new SqlParameter("@AdeptName", SqlDbType.NVarChar,20),
					new SqlParameter("@Sex", SqlDbType.Char,2),
					new SqlParameter("@phone", SqlDbType.NVarChar,20),
					new SqlParameter("@JoinTime", SqlDbType.DateTime),
					new SqlParameter("@number", SqlDbType.NVarChar,20)};
			// Values are assigned by index and must follow the order of the array above; index 1
			// holds AdeptName, which only feeds the department lookup and has no column of its
			// own.
			parameters[0].Value = model.EmployeeName;
			parameters[1].Value = model.AdeptName;
			parameters[2].Value = model.Sex;
			parameters[3].Value = model.phone;
			parameters[4].Value = model.JoinTime;
			parameters[5].Value = model.number;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 批量删除数据
		/// </summary>
		public void Delete(System.Collections.ArrayList list)
		{
			// Builds one IN list with a parameter for each item and runs a single delete; three
			// items give "where number in (@number0,@number1,@number2)". Each item is converted
			// with ToString. The list needs at least one item, since an empty list leaves "in ()".
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Employee ");
			strSql.Append(" where number in (");
            List<SqlParameter> parameters = new List<SqlParameter>();
            for (int i = 0; i < list.Count; i++)
            {
                SqlParameter parameter = new SqlParameter("@number" + i, SqlDbType.NVarChar, 20);
                parameter.Value = list[i].ToString();
                parameters.Add(parameter);
                // The last placeholder gets no trailing comma, so the list ends cleanly before the
                // ")" appended after the loop.
                if (i == list.Count - 1)
                {
                    strSql.Append("@number" + i);
                }
                else
                {
                    strSql.Append("@number" + i + ",");
                }
            }
            strSql.Append(")");
			DbHelperSQL.ExecuteSql(strSql.ToString(), parameters.ToArray());

		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Maticsoft.Model.Employee GetModel(string EmployeeID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// This is an inner join with adept, so an employee whose AdeptID has no adept row is
			// not found and the method returns null.
			strSql.Append("select  top 1 EmployeeID,EmployeeName,AdeptName,Sex,phone,JoinTime,number from Employee,adept ");
			strSql.Append(" where EmployeeID=@EmployeeID and employee.adeptid=adept.adeptid ");
			SqlParameter[] parameters = {
					new SqlParameter("@EmployeeID", SqlDbType.Char,10)			};
			parameters[0].Value = EmployeeID;

			Maticsoft.Model.Employee model=new Maticsoft.Model.Employee();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {

                model.EmployeeID = ds.Tables[0].Rows[0]["EmployeeID"].ToString();
                model.EmployeeName = ds.Tables[0].Rows[0]["EmployeeName"].ToString();
                model.AdeptName = ds.Tables[0].Rows[0]["AdeptName"].ToString();
                model.Sex = ds.Tables[0].Rows[0]["Sex"].ToString();
                model.phone = ds.Tables[0].Rows[0]["phone"].ToString();
                // A NULL JoinTime arrives as DBNull, whose ToString is empty, so the model keeps
                // its default JoinTime and DateTime.Parse is not called on an empty string.
                if (ds.Tables[0].Rows[0]["JoinTime"].ToString() != "")
                {
                    model.JoinTime = DateTime.Parse(ds.Tables[0].Rows[0]["JoinTime"].ToString());
                }
				model.number=ds.Tables[0].Rows[0]["number"].ToString();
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
            strSql.Append("select EmployeeID,EmployeeName,employee.AdeptID,AdeptName,Sex,phone,JoinTime,number ");
            strSql.Append(" FROM Employee,adept where employee.adeptid=adept.adeptid ");
            // The join condition already opens the WHERE clause, so an extra filter is joined with
            // " and " and inserted as raw SQL predicate text. strWhere must not be null, since
            // Trim is called on it.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 按照条件搜索
        /// </summary>
        public DataSet GetListBySearch(string strWhere, string comId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select");
            strSql.Append(" EmployeeID,EmployeeName,AdeptName,Sex,phone,JoinTime,number ");
            // Results are limited by the IN test on the company's departments, so employees
            // without a matching adept row are excluded even though the join is a left join.
            strSql.Append(" FROM Employee left join adept on employee.adeptid=adept.adeptid  ");
            SqlParameter[] parameters;
            // Empty or whitespace-only input counts as no search and returns every employee in
            // company comId.
            if (strWhere.Trim() == "")
            {
                strSql.Append(" where employee.adeptid in (select adeptid from adept where comid=@comId)");
                parameters = new SqlParameter[] {
                    new SqlParameter("@comId", SqlDbType.Char, 10)};
                parameters[0].Value = comId;
            }
            else
            {
                // Matches the untrimmed search text as a substring of EmployeeID or EmployeeName,
                // so "01" finds "E0102". LIKE still treats "%" and "_" inside the text as
                // wildcards.
                strSql.Append(" where employee.adeptid in (select adeptid from adept where comid=@comId) and (employeeid like '%' + @search + '%' or employeeName like '%' + @search + '%')");
                parameters = new SqlParameter[] {
                    new SqlParameter("@comId", SqlDbType.Char, 10),
                    new SqlParameter("@search", SqlDbType.NVarChar)};
                parameters[0].Value = comId;
                parameters[1].Value = strWhere;
            }
            return DbHelperSQL.Query(strSql.ToString(), parameters);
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
            // Returns the ComName value as an object, or null when comID has no company row or its
            // ComName is NULL, so callers see one null for both cases.
            if (ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0][0] != DBNull.Value)
            {
                return ds.Tables[0].Rows[0][0];
            }
            return null;
        }
		#endregion  BasicMethod
	}
}
