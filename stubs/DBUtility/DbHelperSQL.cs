// Stand-in for Maticsoft.DBUtility (the code generator's data helper that the DAL references)
// and for SQL Server: it runs the DAL's T-SQL on SQLite through Microsoft.Data.Sqlite.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
namespace Maticsoft.DBUtility
{
	/// <summary>
	/// 数据访问类:DbHelperSQL，在SQLite上执行DAL的T-SQL
	/// </summary>
	public abstract class DbHelperSQL
	{
		/// <summary>
		/// 数据库连接字符串
		/// </summary>
		public static string connectionString = "Data Source=DisCount.db";

		/// <summary>
		/// Microsoft.Data.Sqlite保存DateTime所用的文本格式
		/// </summary>
		private const string StoredDateFormat = "yyyy-MM-dd HH:mm:ss.FFFFFFF";

		/// <summary>
		/// 是否存在（计数不为0）
		/// </summary>
		public static bool Exists(string strSql, params SqlParameter[] cmdParms)
		{
			object obj = GetSingle(strSql, cmdParms);
			return obj != null && Convert.ToInt64(obj) != 0;
		}

		/// <summary>
		/// 执行SQL语句，返回影响的记录数
		/// </summary>
		public static int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
		{
			using (SqliteConnection connection = Open())
			using (SqliteCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
			{
				return cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// 执行一条计算查询结果语句，返回查询结果（object）
		/// </summary>
		public static object GetSingle(string SQLString, params SqlParameter[] cmdParms)
		{
			using (SqliteConnection connection = Open())
			using (SqliteCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
			{
				object obj = cmd.ExecuteScalar();
				return obj == null || obj == DBNull.Value ? null : obj;
			}
		}

		/// <summary>
		/// 执行查询语句，返回DataSet
		/// </summary>
		public static DataSet Query(string SQLString)
		{
			return Query(SQLString, new SqlParameter[0]);
		}

		/// <summary>
		/// 执行查询语句，返回DataSet
		/// </summary>
		public static DataSet Query(string SQLString, params SqlParameter[] cmdParms)
		{
			using (SqliteConnection connection = Open())
			using (SqliteCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
			using (SqliteDataReader reader = cmd.ExecuteReader())
			{
				DataTable table = new DataTable();
				for (int i = 0; i < reader.FieldCount; i++)
				{
					bool isInt = reader.GetDataTypeName(i).StartsWith("int", StringComparison.OrdinalIgnoreCase);
					// Only a column whose declared type begins with int gets type int here, and
					// every other column is object; a DataSet filled by SqlDataAdapter from SQL
					// Server instead types each column by its data.
					table.Columns.Add(reader.GetName(i), isInt ? typeof(int) : typeof(object));
				}
				while (reader.Read())
				{
					DataRow row = table.NewRow();
					for (int i = 0; i < reader.FieldCount; i++)
					{
						object value = reader.GetValue(i);
						row[i] = table.Columns[i].DataType == typeof(int) && value != DBNull.Value ? Convert.ToInt32(value) : value;
					}
					table.Rows.Add(row);
				}
				DataSet ds = new DataSet();
				ds.Tables.Add(table);
				return ds;
			}
		}

		/// <summary>
		/// 打开连接，并注册DAL所用的SQL Server函数（简体中文语言设置下的行为）
		/// </summary>
		private static SqliteConnection Open()
		{
			SqliteConnection connection = new SqliteConnection(connectionString);
			connection.Open();
			connection.CreateFunction("GetDate", () => DateTime.Now);
			// Any part other than year or month gives the day of the month here, while SQL
			// Server's DATENAME returns the part it names.
			connection.CreateFunction("Datename", (string part, DateTime? date) =>
				date == null ? null
				: part.ToLowerInvariant() == "year" ? date.Value.Year.ToString()
				: part.ToLowerInvariant() == "month" ? date.Value.Month.ToString("00")
				: date.Value.Day.ToString());
			return connection;
		}

		/// <summary>
		/// 把T-SQL改写为SQLite的写法，并复制参数
		/// </summary>
		private static SqliteCommand PrepareCommand(SqliteConnection connection, string cmdText, SqlParameter[] cmdParms)
		{
			SqliteCommand cmd = connection.CreateCommand();
			cmd.CommandText = ToSqlite(cmdText);
			foreach (SqlParameter parameter in cmdParms)
			{
				cmd.Parameters.AddWithValue(parameter.ParameterName, parameter.Value ?? DBNull.Value);
			}
			return cmd;
		}

		/// <summary>
		/// 改写SQLite没有的T-SQL写法
		/// </summary>
		private static string ToSqlite(string sql)
		{
			// 字符串常量之外的 + 改为 ||；日期时间常量改为SQLite保存的文本格式
			StringBuilder strSql = new StringBuilder();
			foreach (Match part in Regex.Matches(sql, "'(?:[^']|'')*'|[^']+"))
			{
				DateTime date;
				if (!part.Value.StartsWith("'"))
				{
					// Each + outside a quoted literal becomes ||, so numbers are joined as text
					// here, where SQL Server's + adds two numbers.
					strSql.Append(part.Value.Replace("+", "||"));
				}
				else if (DateTime.TryParse(part.Value.Trim('\''), CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
				{
					strSql.Append("'" + date.ToString(StoredDateFormat, CultureInfo.InvariantCulture) + "'");
				}
				else
				{
					strSql.Append(part.Value);
				}
			}
			sql = strSql.ToString();
			sql = Regex.Replace(sql, @"\bint\s+identity\s*\(\s*1\s*,\s*1\s*\)", "integer", RegexOptions.IgnoreCase);
			sql = Regex.Replace(sql, @"Datename\s*\(\s*(\w+)\s*,", "Datename('$1',", RegexOptions.IgnoreCase);
			Match top = Regex.Match(sql, @"\btop\s+(\d+)", RegexOptions.IgnoreCase);
			if (top.Success)
			{
				sql = sql.Remove(top.Index, top.Length).TrimEnd() + " limit " + top.Groups[1].Value;
			}
			if (sql.TrimStart().StartsWith("select", StringComparison.OrdinalIgnoreCase))
			{
				// 选择列表中的 ,name=(子查询) 改为 ,(子查询) as name
				Regex alias = new Regex(@",\s*(\w+)\s*=\s*\(");
				for (Match m = alias.Match(sql); m.Success; m = alias.Match(sql, m.Index + 1))
				{
					int open = m.Index + m.Length - 1;
					int close = open;
					for (int depth = 0; close == open || depth > 0; close++)
					{
						depth += sql[close] == '(' ? 1 : sql[close] == ')' ? -1 : 0;
					}
					sql = sql.Substring(0, m.Index) + "," + sql.Substring(open, close - open) + " as " + m.Groups[1].Value + sql.Substring(close);
				}
			}
			return sql;
		}
	}
}
