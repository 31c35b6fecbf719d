/*
 * Opens MySQL connections from a user, password, host and port, and optionally a database name, by
 * building a connection string and calling Open. The server-level overload also records its
 * arguments and the open connection in public static fields shared across the process. The
 * database overload leaves those fields untouched. Both overloads return null on any failure
 * instead of throwing.
 */
using MySql.Data.MySqlClient;
using System;

namespace renvavan.fpgest.tools.updatedb
{
	public class Connection
	{
		public static MySqlConnection conn = null;

		public static string user = "";

		public static string password = "";

		public static string server = "";

		public static int portN = 0;

		public static MySqlConnection getConnection(string userRoot, string passwordRoot, string hostName, int port)
		{
			try
			{
				MySqlConnection mySqlConnection = new MySqlConnection();
				mySqlConnection.ConnectionString = Connection.getConnectionString(userRoot, passwordRoot, hostName, port);
				mySqlConnection.Open();
				// The static fields are assigned only after Open succeeds, so a failed attempt
				// keeps the previous values.
				Connection.user = userRoot;
				Connection.password = passwordRoot;
				Connection.server = hostName;
				Connection.portN = port;
				Connection.conn = mySqlConnection;
				return mySqlConnection;
			}
			catch (Exception)
			{
				// Any exception, such as bad credentials or an unreachable host, becomes null, so
				// callers must check the result.
				return null;
			}
		}

		public static MySqlConnection getConnection(string userRoot, string passwordRoot, string hostName, int port, string dbName)
		{
			try
			{
				MySqlConnection mySqlConnection = new MySqlConnection();
				mySqlConnection.ConnectionString = Connection.getConnectionString(userRoot, passwordRoot, hostName, port, dbName);
				mySqlConnection.Open();
				return mySqlConnection;
			}
			catch (Exception)
			{
				return null;
			}
		}

		public static string getConnectionString(string userRoot, string passwordRoot, string hostName, int port)
		{
			// Example: host h, port 3306, user u and password p give "Data Source = h; Port =
			// 3306;User Id = u; Password = p;".
			return string.Concat(new object[]
			{
				"Data Source = ",
				hostName,
				"; Port = ",
				port,
				";User Id = ",
				userRoot,
				"; Password = ",
				passwordRoot,
				";"
			});
		}

		public static string getConnectionString(string userRoot, string passwordRoot, string hostName, int port, string dbName)
		{
			return string.Concat(new object[]
			{
				"Database = ",
				dbName,
				"; Data Source = ",
				hostName,
				"; Port = ",
				port,
				";User Id = ",
				userRoot,
				"; Password = ",
				passwordRoot,
				";"
			});
		}
	}
}
