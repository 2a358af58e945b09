/*
 * Installs and removes a SQL Server database: it starts the instance service, manages logins and
 * passwords, creates the database and its data and log files, runs setup scripts held as
 * resources, and drops the database and deletes its files. Server, instance, database, credentials
 * and script names come from the gl configuration. Most methods build their own connection to
 * master, run one command, close it in a finally block, and log any error before wrapping it in a
 * new Exception. Two shared connections, one to master and one to the target database, are built
 * once in the constructor and opened and closed around each use. GenerateDatabase runs the install
 * steps in order, and RemoveDatabase or RollBackDatabase undo them, restoring the install
 * password.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections;

using System.Data;
using System.Data.SqlClient;

using System.Text.RegularExpressions;

using System.IO;

using Microsoft.Win32;
using System.ServiceProcess;
using System.Management;

namespace Valrovio.VisualFramework.Installation
{
	public class InstallDatabase
	{
		/// <summary>
		/// Lookup source for the setup scripts. CreateInternals reads each script by the resource
		/// name listed in the configuration.
		/// </summary>
		private ResourceManager resourceManager;
		/// <summary>
		/// Shared connection to the master database. It is closed on entry and exit of each method
		/// that uses it. DatabaseExists and both CreateDatabase overloads call Open on it without
		/// checking its state.
		/// </summary>
		private SqlConnection sqlConnMaster;
		/// <summary>
		/// Shared connection to the target database. ExecuteSql, ExecuteSqlNotLogged and the
		/// NotLogged user and role methods open it and close it again, so the database it names
		/// must already exist.
		/// </summary>
		private SqlConnection sqlConnDatabase;
		private Valrovio.Framework.Diagnostics.Logger logger;
		/// <summary>
		/// Configuration lookup for the DB.*, SCRIPT.*, REGISTRATION.* and ERRORLOGGER.* keys. Only
		/// the first constructor sets it.
		/// </summary>
		private Valrovio.Framework.Configuration.IGlobalConfiguration gl;
		/// <summary>
		/// Set true once GenerateDatabase has changed the install login's password. It is cleared
		/// when that change fails or when RemoveDatabase changes the password back.
		/// RollBackDatabase acts only when it is true.
		/// </summary>
		private bool m_bPasswordChanged;
		/// <summary>
		/// Builds the logger and both shared connections from configuration. Every method that
		/// reads gl needs an instance made by this constructor.
		/// </summary>
		public InstallDatabase(Valrovio.Framework.Configuration.IGlobalConfiguration globalconfiguration, ResourceManager resourcemanager)
		{
			gl = globalconfiguration;
			// The log source name is the first module of the executing assembly. The SMTP server
			// and the report addresses come from the ERRORLOGGER keys.
			logger = new Valrovio.Framework.Diagnostics.Logger(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].Name			
				,gl["ERRORLOGGER.SMTPSERVER"], gl["ERRORLOGGER.REPORTTOEMAIL"], gl["ERRORLOGGER.REPORTFROMEMAIL"]
				,Valrovio.Framework.Diagnostics.LogType.SmtpWeb_And_EventLog );

			resourceManager = resourcemanager;
    
			sqlConnMaster = new SqlConnection();
            // The server part joins the server name and instance name with a backslash. For
            // example, server HOST with instance INST gives SERVER =HOST\INST. DB.TIMEOUT sets the
            // connect timeout in seconds.
            sqlConnMaster.ConnectionString = "SERVER =" + gl["DB.SERVERNAME"].ToString() + "\\" + gl["DB.INSTANCENAME"].ToString() +";Connect Timeout="+ gl.Value["DB.TIMEOUT"] +";DATABASE=master;User ID =" + gl["DB.USER"].ToString() + ";Pwd =" + gl["DB.PWD"].ToString();
        
            sqlConnDatabase = new SqlConnection();
            // Same as the master connection, except that the DATABASE part names DB.DATABASE.
            sqlConnDatabase.ConnectionString = "SERVER =" + gl["DB.SERVERNAME"].ToString() + "\\" + gl["DB.INSTANCENAME"].ToString() +";Connect Timeout="+ gl.Value["DB.TIMEOUT"] +";DATABASE =" + gl["DB.DATABASE"].ToString() + "; User ID =" + gl["DB.USER"].ToString() + ";Pwd =" + gl["DB.PWD"].ToString();
		}

        /// <summary>
        /// Convert.ToInt32 turns a null Timeout into 0 and throws FormatException on text that is
        /// not a number.
        /// </summary>
        public InstallDatabase(string ServerName, string Port, string Timeout, string InstanceName, string Database, string User, string Password)
            : this(ServerName, Port, Convert.ToInt32(Timeout), InstanceName, Database, User, Password)
        { }

        /// <summary>
        /// Builds both shared connections through ConnectionStringHelper, and builds a logger with
        /// no mail settings. gl and resourceManager stay unset. Instances made this way suit the
        /// methods that use only the shared connections, such as the NotLogged ones, ExecuteSql,
        /// DatabaseExists and CreateDatabase with an explicit name.
        /// </summary>
        public InstallDatabase(string ServerName, string Port, int Timeout, string InstanceName, string Database, string User, string Password)
        {
            logger = new Valrovio.Framework.Diagnostics.Logger(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].Name, null, null, null, Valrovio.Framework.Diagnostics.LogType.SmtpWeb_And_EventLog);

            sqlConnMaster = new SqlConnection();
            sqlConnMaster.ConnectionString = Framework.Database.ConnectionStringHelper.SqlConnectionString(ServerName, Port, Timeout, InstanceName, "master", User, Password);

            sqlConnDatabase = new SqlConnection();
            sqlConnDatabase.ConnectionString = Framework.Database.ConnectionStringHelper.SqlConnectionString(ServerName, Port, Timeout, InstanceName, Database, User, Password);
        }

		/// <summary>
		/// Builds a registration object from the REGISTRATION.KEY bytes. It creates a Trial key
		/// that expires 30 days after today's date and saves it as the RegistrationKey setting in
		/// the target database.
		/// </summary>
		public void CreateTrialKey()
		{
			Valrovio.Framework.Licensing.Registration reg = new Valrovio.Framework.Licensing.Registration((byte[])gl.Value["REGISTRATION.KEY"]);
			Valrovio.Framework.Configuration.DBAppSettings appSettings = new Valrovio.Framework.Configuration.DBAppSettings(
				"SERVER =" + gl["DB.SERVERNAME"].ToString() + "\\" + gl["DB.INSTANCENAME"].ToString() + ";Connect Timeout=" + gl.Value["DB.TIMEOUT"] + ";DATABASE =" + gl["DB.DATABASE"].ToString() + "; User ID =" + gl["DB.USER"].ToString() + ";Pwd =" + gl["DB.PWD"].ToString() );
			
			appSettings.SaveSetting("RegistrationKey",reg.CreateUniqueSpecialKeyType(DateTime.Today.AddDays(30),Valrovio.Framework.Licensing.KeyType.Trial,"")); 		
		}

		/// <summary>
		/// Copies the configured DB.VERSION value into the target database's settings under the
		/// same name.
		/// </summary>
		public void StampDatabaseVersion()
		{
			Valrovio.Framework.Configuration.DBAppSettings appSettings = new Valrovio.Framework.Configuration.DBAppSettings("SERVER =" + gl["DB.SERVERNAME"].ToString() + "\\" + gl["DB.INSTANCENAME"].ToString() + ";Connect Timeout=" + gl.Value["DB.TIMEOUT"] + ";DATABASE =" + gl["DB.DATABASE"].ToString() + "; User ID =" + gl["DB.USER"].ToString() + ";Pwd =" + gl["DB.PWD"].ToString());
			appSettings.SaveSetting("DB.VERSION", gl["DB.VERSION"]);		
		}

		/// <summary>
		/// Runs sp_denylogin in master for the given login name. A failure to connect or to run the
		/// procedure is logged and rethrown with a fixed message.
		/// </summary>
		public void DenyLogin(string strLogin)
		{
			SqlConnection sqlConn = new SqlConnection();
			try
			{
                sqlConn.ConnectionString = "SERVER=" + gl["DB.SERVERNAME"].ToString() + "\\" + gl["DB.INSTANCENAME"].ToString() +";Connect Timeout="+ gl.Value["DB.TIMEOUT"] +";DATABASE=master;User ID=" + gl["DB.USER"].ToString() + ";Pwd=" + gl["DB.PWD"].ToString();
				sqlConn.Open();}
			catch(System.Exception exc)
			{
				logger.SetPrompt(true);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message);
				throw new Exception("Failed to open connection to server (Deny Login).");
			}

			try
			{
				SqlCommand sqlComm = new SqlCommand();
				sqlComm.Connection = sqlConn;
				sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
				sqlComm.CommandText = "sp_denylogin";
				// The login name is sent as a parameter, so no quoting is needed here.
				sqlComm.Parameters.Add("@loginame",strLogin);
				sqlComm.ExecuteNonQuery();
			}
			catch(System.Exception exc)
			{
				logger.SetPrompt(true);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message);
				throw new Exception("Failed to access server (Deny Login).");
			}
			finally
			{
				sqlConn.Close();
			}

		}
		/// <summary>
		/// Ends every session connected to the named database. It connects to master as DB.USER,
		/// lists the session ids, and issues KILL for each one.
		/// </summary>
		public void KillProcesses(string strDatabasename)
		{
			SqlConnection sqlConn     = new SqlConnection();
			SqlCommand    sqlKillComm = new SqlCommand();
			SqlCommand    sqlListComm = new SqlCommand();
			// Collects the session ids first. The reader must be closed before KILL can run on the
			// same connection.
			ArrayList     arrListSpid = new ArrayList();

			try
			{
				sqlConn.ConnectionString = "SERVER =" + gl["DB.SERVERNAME"].ToString() + "\\" + gl["DB.INSTANCENAME"].ToString() +";Connect Timeout="+ gl.Value["DB.TIMEOUT"] +";DATABASE =master; User ID =" + gl["DB.USER"].ToString() + ";Pwd =" + gl["DB.PWD"].ToString();
				sqlConn.Open();	}
			catch(System.Exception exc)
			{
				logger.SetPrompt(true);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message);
				throw new Exception("Failed to open connection to server (Deny Login).");
			}
  		
			try
			{
				sqlListComm.Connection = sqlConn;
				sqlListComm.CommandText = "select spid from sysprocesses where db_name(dbid) = @dbname";
				// A null name is sent as an empty string, which matches no database, so nothing is
				// killed.
				sqlListComm.Parameters.AddWithValue("@dbname", strDatabasename ?? string.Empty);

				SqlDataReader dataReader = sqlListComm.ExecuteReader();
				while(dataReader.Read())
				{
					arrListSpid.Add(dataReader["spid"]);
				}
				dataReader.Close();
  				
				// The ids come from the server as numbers, so plain concatenation forms the KILL
				// command. For example, id 57 gives Kill 57. The first failing KILL stops the
				// loop, and the remaining sessions stay connected.
				for(int i=0; i < arrListSpid.Count;i++)
				{
					sqlKillComm.Connection = sqlConn;
					sqlKillComm.CommandType = System.Data.CommandType.Text;
					sqlKillComm.CommandText = "Kill " + arrListSpid[i];
					sqlKillComm.ExecuteNonQuery();
				}
			}
			catch(System.Exception exc)
			{
				logger.SetPrompt(true);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message);
				throw new Exception("Failed to access server. (Could not stop all processes/users.)");
			}
			finally
			{
				sqlConn.Close();
			}
		}
		/// <summary>
		/// Resolves a SID, given as hex text, to a login name with suser_sname on master. Every
		/// failure, including a failure to connect, ends in a thrown Exception.
		/// </summary>
		public string GetLoginBySID(string strSID)
		{
			SqlConnection sqlConn = new SqlConnection();
			SqlCommand    sqlComm = new SqlCommand();
			string retVal;
			try
			{
				sqlConn.ConnectionString = "SERVER =" + gl["DB.SERVERNAME"].ToString() + "\\" + gl["DB.INSTANCENAME"].ToString() +";Connect Timeout="+ gl.Value["DB.TIMEOUT"] +";DATABASE=master; User ID =" + gl["DB.USER"].ToString() + ";Pwd =" + gl["DB.PWD"].ToString();
				sqlConn.Open();}
			catch(System.Exception exc)
			{
				logger.SetPrompt(false);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message);
				throw new Exception("Failed to open connection to server (GetLoginBySID Login).");
			}

			try
			{
				sqlComm.Connection = sqlConn;
				sqlComm.CommandText = "select suser_sname(@sid) as login";
				// SidFromHex turns text such as 0x0102 into the bytes 01 02. VarBinary size 85
				// holds the longest SQL Server SID.
				sqlComm.Parameters.Add("@sid", SqlDbType.VarBinary, 85).Value = SidFromHex(strSID);
				SqlDataReader dataReader = sqlComm.ExecuteReader();
				if(dataReader.Read())
				{
					// suser_sname returns NULL for a SID with no login. The cast of that DBNull
					// then throws, and the outer catch wraps it.
					retVal = (string)dataReader["login"];
				}
				else
				{
					logger.SetPrompt(false);
					logger.Send("Failed to find login. (GetLoginBySID)");
					throw new Exception("Failed to find login. (GetLoginBySID)");
				}
				dataReader.Close();
			}
			catch(System.Exception exc)
			{
				logger.SetPrompt(true);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message);
				throw new Exception("Failed to access server or find login. (GetLoginBySID)");
			}
			finally
			{
				sqlConn.Close();
			}
			return retVal;
		}
		/// <summary>
		/// Drops a server login without letting errors escape. Both the open failure and the
		/// command failure are only logged, and the command failure is logged as Information.
		/// </summary>
		public void DropLogin(string strLogin)
		{
			SqlConnection sqlConn = new SqlConnection();
			try
			{
				sqlConn.ConnectionString = "SERVER =" + gl["DB.SERVERNAME"].ToString() + "\\" + gl["DB.INSTANCENAME"].ToString() +";Connect Timeout="+ gl.Value["DB.TIMEOUT"] +";DATABASE =master; User ID =" + gl["DB.USER"].ToString() + ";Pwd =" + gl["DB.PWD"].ToString();
				sqlConn.Open();}
			catch(System.Exception exc)
			{
				logger.SetPrompt(true);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message, Valrovio.Framework.Diagnostics.LogType.SmtpWeb_And_EventLog);
			}

			// If the open above failed, ExecuteNonQuery on the unopened connection throws. That
			// lands in the catch below, which returns quietly.
			try
			{
				SqlCommand sqlComm = new SqlCommand();
				sqlComm.Connection = sqlConn;
				sqlComm.CommandType = System.Data.CommandType.Text;
				// The login name is put in brackets with any ] doubled. For example, ab]c becomes
				// [ab]]c], and a null name becomes [].
				sqlComm.CommandText = string.Format("Drop Login [{0}]",(strLogin ?? string.Empty).Replace("]", "]]"));
				sqlComm.ExecuteNonQuery();
			}
			catch(System.Exception exc)
			{
				logger.SetPrompt(false);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message,Valrovio.Framework.Diagnostics.LogType.SmtpWeb_And_EventLog,Valrovio.Framework.Diagnostics.EventType.Information);
				return;
			}
			finally
			{
				sqlConn.Close();
			}
		}

		/// <summary>
		/// Changes a login's password with sp_password. It connects to master with the admin
		/// credentials passed in, not with the configured DB.USER and DB.PWD, so it still works
		/// while the configured password is out of date.
		/// </summary>
		public void ChangePassword(string strLogin,string strOldPassword,string strNewPassword, string strAdminUser, string strAdminPass)
		{
			SqlConnection sqlConn = new SqlConnection();
			try
			{
				sqlConn.ConnectionString = "SERVER =" + gl["DB.SERVERNAME"].ToString() + "\\" + gl["DB.INSTANCENAME"].ToString() +";Connect Timeout="+ gl.Value["DB.TIMEOUT"] +";DATABASE=master; User ID =" + strAdminUser + ";Pwd =" + strAdminPass;
				sqlConn.Open();}
			catch(System.Exception exc)
			{
				logger.SetPrompt(true);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message);
				throw new Exception("Failed to open connection to server. (Change Password)");
			}

			try
			{
				SqlCommand sqlComm = new SqlCommand();
				sqlComm.Connection = sqlConn;
				sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
				sqlComm.CommandText = "sp_password";
				sqlComm.Parameters.Add("@old",strOldPassword);
				sqlComm.Parameters.Add("@new",strNewPassword);
				sqlComm.Parameters.Add("@loginame",strLogin);
				sqlComm.ExecuteNonQuery();
			}
			catch(System.Exception exc)
			{
				logger.SetPrompt(true);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message);
				throw new Exception("Failed to access server. (Change Password)");
			}
			finally
			{
				sqlConn.Close();
			}
		}
		/// <summary>
		/// Creates a SQL login with sp_addlogin through its own master connection opened as
		/// DB.USER.
		/// </summary>
		public void AddLogin(string strLogin,string strPassword, string strDatabase)
		{
			SqlConnection sqlConn = new SqlConnection();
			try
			{
				sqlConn.ConnectionString = "SERVER =" + gl["DB.SERVERNAME"].ToString() + "\\" + gl["DB.INSTANCENAME"].ToString() +";Connect Timeout="+ gl.Value["DB.TIMEOUT"] +";DATABASE =master; User ID =" + gl["DB.USER"].ToString() + ";Pwd =" + gl["DB.PWD"].ToString();
				sqlConn.Open();}
			catch(System.Exception exc)
			{
				logger.SetPrompt(true);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message);
				throw new Exception("Failed to open connection to server. (Add Login)");
			}

			try
			{
				SqlCommand sqlComm = new SqlCommand();
				sqlComm.Connection = sqlConn;
				sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
				sqlComm.CommandText = "sp_addlogin";
				sqlComm.Parameters.Add("@loginame",strLogin);
				sqlComm.Parameters.Add("@passwd",strPassword);
				// @defdb is sent only when a database is given. When it is left out, the procedure
				// uses its own default database.
				if (strDatabase != null)
				{
					sqlComm.Parameters.Add("@defdb",strDatabase);
				}
				sqlComm.ExecuteNonQuery();
			}
			catch(System.Exception exc)
			{
				logger.SetPrompt(true);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message);
				throw new Exception("Failed to access server. (Add Login)");
			}
			finally
			{
				sqlConn.Close();
			}
		}

		/// <summary>
		/// Does the same as AddLogin, but on the shared master connection and without writing to
		/// the logger. The error details, message and stack trace, are added to the text of the
		/// thrown exception.
		/// </summary>
		public void AddLoginNotLogged(string strLogin,string strPassword, string strDatabase)
		{
			try
			{
				// The connection is opened only when it is closed. The finally block always closes
				// it, so it is closed again on return.
				if(sqlConnMaster.State == System.Data.ConnectionState.Closed)
				{
					sqlConnMaster.Open();
				}
			}
			catch(System.Exception)
			{
				throw new Exception("Failed to open connection to server. (Add Login Not Logged)");
			}

			try
			{
				SqlCommand sqlComm = new SqlCommand();
				sqlComm.Connection = sqlConnMaster;
				sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
				sqlComm.CommandText = "sp_addlogin";
				sqlComm.Parameters.Add("@loginame",strLogin);
				sqlComm.Parameters.Add("@passwd",strPassword);
				if (strDatabase != null)
				{
					sqlComm.Parameters.Add("@defdb",strDatabase);
				}
				sqlComm.ExecuteNonQuery();
			}
			catch(System.Exception exc)
			{
				throw new Exception("Failed to access server. (Add Login Not Logged)" + exc.Message + exc.StackTrace);
			}
			finally
			{
				sqlConnMaster.Close();
			}
		}

		/// <summary>
		/// Runs sp_grantlogin for a Windows account name through a master connection opened as
		/// DB.USER.
		/// </summary>
		public void GrantLogin(string strLogin)
		{
			SqlConnection sqlConn = new SqlConnection();
			try
			{
				sqlConn.ConnectionString = "SERVER =" + gl["DB.SERVERNAME"].ToString() + "\\" + gl["DB.INSTANCENAME"].ToString() +";Connect Timeout="+ gl.Value["DB.TIMEOUT"] +";DATABASE =master; User ID =" + gl["DB.USER"].ToString() + ";Pwd =" + gl["DB.PWD"].ToString();
				sqlConn.Open();}
			catch(System.Exception exc)
			{
				logger.SetPrompt(true);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message);
				throw new Exception("Failed to open connection to server. (Grant Login)");
			}

			try
			{
				SqlCommand sqlComm = new SqlCommand();
				sqlComm.Connection = sqlConn;
				sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
				sqlComm.CommandText = "sp_grantlogin";
				sqlComm.Parameters.Add("@loginame",strLogin);
				sqlComm.ExecuteNonQuery();

			}
			catch(System.Exception exc)
			{
				logger.SetPrompt(true);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message);
				throw new Exception("Failed to access server. (Grant Login)");
			}
			finally
			{
				sqlConn.Close();
			}
		}
		/// <summary>
		/// Adds a login to a fixed server role, such as sysadmin, through a master connection
		/// opened as DB.USER.
		/// </summary>
		public void AddServerRoleMember(string strLogin, string strRoleName)
		{
			SqlConnection sqlConn = new SqlConnection();
			try
			{
				sqlConn.ConnectionString = "SERVER =" + gl["DB.SERVERNAME"].ToString() + "\\" + gl["DB.INSTANCENAME"].ToString() +";Connect Timeout="+ gl.Value["DB.TIMEOUT"] +";DATABASE =master; User ID =" + gl["DB.USER"].ToString() + ";Pwd =" + gl["DB.PWD"].ToString();
				sqlConn.Open();}
			catch(System.Exception exc)
			{
				logger.SetPrompt(true);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message);
				throw new Exception("Failed to open connection to server. (Add Server Role Member)");
			}

			try
			{
				SqlCommand sqlComm = new SqlCommand();
				sqlComm.Connection = sqlConn;
				sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
				sqlComm.CommandText = "sp_addsrvrolemember";
				sqlComm.Parameters.Add("@loginame",strLogin);
				sqlComm.Parameters.Add("@rolename",strRoleName);
				sqlComm.ExecuteNonQuery();

			}
			catch(System.Exception exc)
			{
				logger.SetPrompt(true);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message);
				throw new Exception("Failed to access server. (Add Server Role Member)");
			}
			finally
			{
				sqlConn.Close();
			}
		}

		/// <summary>
		/// Adds a user or role to a database role in the target database with sp_addrolemember,
		/// using the shared database connection. Errors are not logged; they are rethrown with
		/// their details in the message.
		/// </summary>
		public void AddRoleMemberNotLogged(string strMemberName, string strRoleName)
		{
			try
			{
				if(sqlConnDatabase.State == System.Data.ConnectionState.Closed)
				{
					sqlConnDatabase.Open();
				}
			}
			catch(System.Exception exc)
			{
				throw new Exception("Failed to open connection to server. (Add Role Member)" + exc.Message + exc.StackTrace);
			}

			try
			{
				SqlCommand sqlComm = new SqlCommand();
				sqlComm.Connection = sqlConnDatabase;
				sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
				sqlComm.CommandText = "sp_addrolemember";
				sqlComm.Parameters.Add("@membername",strMemberName);
				sqlComm.Parameters.Add("@rolename",strRoleName);
				sqlComm.ExecuteNonQuery();
			}
			catch(System.Exception exc)
			{
				throw new Exception("Failed to access server. (Add Role Member)" + exc.Message + exc.StackTrace);
			}
			finally
			{
				sqlConnDatabase.Close();
			}
		}

		/// <summary>
		/// Creates a database user in the target database, mapped to an existing server login.
		/// </summary>
		public void AddUserNotLogged(string User, string Login)
		{
			try
			{
				if(sqlConnDatabase.State == System.Data.ConnectionState.Closed)
				{
					sqlConnDatabase.Open();
				}
			}
			catch(System.Exception exc)
			{
				throw new Exception("Failed to open connection to server. (Add User Not Logged)" + exc.Message + exc.StackTrace);
			}

			try
			{
				SqlCommand sqlComm = new SqlCommand();
				sqlComm.Connection = sqlConnDatabase;
				sqlComm.CommandType = System.Data.CommandType.Text;
				// Both names are bracket-quoted. For example, User app and Login app]x give CREATE
				// USER [app] FOR LOGIN [app]]x];.
				sqlComm.CommandText = "CREATE USER " + QuoteName(User) + " FOR LOGIN " + QuoteName(Login) + ";";
				sqlComm.ExecuteNonQuery();
			}
			catch(System.Exception exc)
			{
				throw new Exception("Failed to access server. (Add User Not Logged)" + exc.Message + exc.StackTrace);
			}
			finally
			{
				sqlConnDatabase.Close();
			}
		}

		/// <summary>
		/// Returns true when master lists a database with the given name. Open is called without a
		/// state check, so the shared master connection must be closed on entry.
		/// </summary>
		public bool DatabaseExists(string strDatabasename)
		{
			try
			{
				sqlConnMaster.Open();
			}
			catch(System.Exception exc)
			{
				logger.SetPrompt(false);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message,Valrovio.Framework.Diagnostics.LogType.SmtpWeb_And_EventLog,Valrovio.Framework.Diagnostics.EventType.Information);
				throw new Exception("Failed to open connection to server. (Database Exists)", exc);
			}

			try
			{
				SqlCommand sqlComm = new SqlCommand("Select name from sysdatabases where name =  @dbname",sqlConnMaster);
				// A null name is sent as an empty string, which matches no row, so the method
				// returns false.
				sqlComm.Parameters.AddWithValue("@dbname", strDatabasename ?? string.Empty);
				SqlDataReader dataReader = sqlComm.ExecuteReader();
				if(dataReader.Read())
				{
					// Returning from inside the try still runs the finally block, which closes the
					// connection and its open reader.
					return true;
				}
			}
			catch(System.Exception exc)
			{
				logger.SetPrompt(false);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message,Valrovio.Framework.Diagnostics.LogType.SmtpWeb_And_EventLog);
				throw new Exception("Failed to access server. (Database Exists)");
			}
			finally
			{
				sqlConnMaster.Close();
			}

			return false;
		}

		/// <summary>
		/// Reports whether the registry holds a CurrentVersion value for the named instance under
		/// the Microsoft SQL Server key in HKEY_LOCAL_MACHINE.
		/// </summary>
		public bool Sql2005InstanceInstalled(string InstanceName)
		{
			string regKey = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Microsoft SQL Server\\" + InstanceName + "\\MSSQLServer\\CurrentVersion";
			// Registry.GetValue returns null when the key is missing and the default "" when the
			// value is missing. Convert.ToString turns both into an empty string, so both cases
			// return false.
			if(String.IsNullOrEmpty(Convert.ToString(Registry.GetValue(regKey,"CurrentVersion","")))) return false;
			return true;
		}

		/// <summary>
		/// Creates the configured database with its files under the given folder. It then, on the
		/// same call, drops two fixed logins and runs every setup script.
		/// </summary>
		public void CreateDatabase(String strDatabasePath)
		{
			// For database Sales and path C:\Data, the files are C:\Data\Sales.mdf at 5MB and
			// C:\Data\Sales_log.ldf at 3MB, each growing by 10%. The ALTER that turns off
			// AUTO_CLOSE runs in the same batch, right after the create.
			string sql = " CREATE DATABASE " + QuoteName(gl["DB.DATABASE"].ToString()) + 
				" ON PRIMARY " + 
				" (NAME = " + QuoteName(gl["DB.DATABASE"].ToString()) + ",  FILENAME = '" + QuoteLiteral(strDatabasePath +  "\\" + gl["DB.DATABASE"].ToString() + ".mdf") + "',  SIZE = 5MB, FILEGROWTH = 10%) " + 
				" LOG ON " + 
				" (NAME = " + QuoteName(gl["DB.DATABASE"].ToString() + "_log") + ",  FILENAME = '" + QuoteLiteral(strDatabasePath + "\\" + gl["DB.DATABASE"].ToString() + "_log.ldf") + "',  SIZE = 3MB, FILEGROWTH = 10%) " + 
				" ALTER DATABASE " + QuoteName(gl["DB.DATABASE"].ToString()) + " SET AUTO_CLOSE OFF";

			SqlCommand sqlComm = new SqlCommand(sql,sqlConnMaster);
			

			try
			{
				sqlConnMaster.Open();
			}
			catch(System.Exception exc)
			{
				logger.SetPrompt(true);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message,Valrovio.Framework.Diagnostics.LogType.SmtpWeb_And_EventLog);
				throw new Exception("Failed to open connection to server. (Create Database)");
			}

			try
			{
				sqlComm.ExecuteNonQuery();
				// These steps must follow the create. RemoveLogin opens its own connections, and
				// CreateInternals runs on the shared database connection, which names the database
				// created just above.
				RemoveLogin();
				CreateInternals();
			}
			catch(System.Exception exc)
			{
				logger.SetPrompt(true);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message);
				throw new Exception("Failed to create database. (Create Database)");
			}
			finally
			{
				sqlConnMaster.Close();
			}
		}

		/// <summary>
		/// Creates a database with the given name and file layout, as the overload above does. It
		/// runs no further steps, and a failure of the create is rethrown without logging.
		/// </summary>
		public void CreateDatabase(String strDatabasePath, String DatabaseName)
		{
			string sql = " CREATE DATABASE " + QuoteName(DatabaseName) + 
				" ON PRIMARY " + 
				" (NAME = " + QuoteName(DatabaseName) + ",  FILENAME = '" + QuoteLiteral(strDatabasePath +  "\\" + DatabaseName + ".mdf") + "',  SIZE = 5MB, FILEGROWTH = 10%) " + 
				" LOG ON " + 
				" (NAME = " + QuoteName(DatabaseName + "_log") + ",  FILENAME = '" + QuoteLiteral(strDatabasePath + "\\" + DatabaseName + "_log.ldf") + "',  SIZE = 3MB, FILEGROWTH = 10%) " + 
				" ALTER DATABASE " + QuoteName(DatabaseName) + " SET AUTO_CLOSE OFF";

			SqlCommand sqlComm = new SqlCommand(sql,sqlConnMaster);
			

			try
			{
				sqlConnMaster.Open();
			}
			catch(System.Exception exc)
			{
				logger.SetPrompt(true);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message,Valrovio.Framework.Diagnostics.LogType.SmtpWeb_And_EventLog);
				throw new Exception("Failed to open connection to server. (Create Database)");
			}

			try
			{
				sqlComm.ExecuteNonQuery();
			}
			catch(System.Exception)
			{
				throw new Exception("Failed to create database. (Create Database)");
			}
			finally
			{
				sqlConnMaster.Close();
			}
		}

		/// <summary>
		/// Looks up the logins behind two fixed SIDs and drops each one. A SID that cannot be
		/// resolved throws from GetLoginBySID and stops the method. DropLogin's own errors are only
		/// logged.
		/// </summary>
		public void RemoveLogin()
		{
			DropLogin(GetLoginBySID("0x01020000000000052000000020020000"));
			DropLogin(GetLoginBySID("0x01020000000000052000000021020000"));
		}

		/// <summary>
		/// Runs the setup scripts against the target database. All encrypted scripts run first,
		/// then all plain ones, each list in configuration order.
		/// </summary>
		public void CreateInternals()
		{
			string strSql;

			string[] encryptedInternals = (string[])gl.Value["SCRIPT.ENCRYPTEDINTERNALS"];
			string[] internals = (string[])gl.Value["SCRIPT.INTERNALS"];
			// The same byte array serves as both the TripleDES key and the IV in the call below.
			byte[] key = (byte[])gl.Value["SCRIPT.KEY"];

			for(int i= 0; i < encryptedInternals.Length; i++)
			{
				try
				{
					// Each encrypted script is read from the resources by name, decoded from
					// base64 and decrypted. A missing resource or bad data stops the whole run.
					strSql = Valrovio.Framework.Encryption.TripleDESEncryption.DecryptDataFromByte(Convert.FromBase64String(resourceManager.GetString(encryptedInternals[i]))
						,key, key);
				}
				catch(System.Exception exc)
				{
					logger.SetPrompt(true);
					logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message,Valrovio.Framework.Diagnostics.LogType.SmtpWeb_And_EventLog);
					throw new Exception("Failed to obtain encrypted internal script data. (Create Internals)");
				}

				// Each script opens and closes the database connection on its own. Scripts already
				// run stay applied when a later one fails.
				ExecuteSql(strSql);
			}

			for(int i= 0; i < internals.Length; i++)
			{
				try
				{
					strSql = resourceManager.GetString(internals[i]);
				}
				catch(System.Exception exc)
				{
					logger.SetPrompt(true);
					logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message,Valrovio.Framework.Diagnostics.LogType.SmtpWeb_And_EventLog);
					throw new Exception("Failed to obtain internal script data. (Create Internals)");
				}

				ExecuteSql(strSql);
			}
		}

		/// <summary>
		/// Runs a script on the shared database connection, one batch at a time. A batch error
		/// closes the connection and throws. A failure to close at the end is only logged.
		/// </summary>
		public void ExecuteSql(string strSql)
		{
			string[] strSqlArray;
			// GO is a client-side batch separator, not T-SQL, so the text is split wherever a line
			// starts with GO, in any case. For example, a table create, a GO line and a view
			// create give two pieces, and the view create then runs as the first statement of its
			// own batch.
			Regex rx = new Regex("^GO", RegexOptions.IgnoreCase | RegexOptions.Multiline );
			strSqlArray = rx.Split(strSql);

			SqlCommand sqlComm = new SqlCommand();
			sqlComm.Connection = sqlConnDatabase;
			
			try
			{
				sqlConnDatabase.Open();
			}
			catch(System.Exception exc)
			{
				logger.SetPrompt(true);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message,Valrovio.Framework.Diagnostics.LogType.SmtpWeb_And_EventLog);
				throw new Exception("Failed to open connection to server. (Create Internals)");
			}
	
			foreach (string s in strSqlArray)
			{
				// Only zero-length pieces are skipped, such as the one produced when the script
				// starts with GO.
				if (s.Length > 0)
				{
					sqlComm.CommandText = s;
					sqlComm.CommandType = System.Data.CommandType.Text;
					try
					{
						sqlComm.ExecuteNonQuery();
					}
					catch(System.Exception exc)
					{
						logger.SetPrompt(true);
						logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message,Valrovio.Framework.Diagnostics.LogType.SmtpWeb_And_EventLog);
						// The connection is closed before throwing, so the next call can open it
						// again.
						sqlConnDatabase.Close();
						throw new Exception("Failed to execute internal. (ExecuteSql)");
					}
				}       
			}
			try
			{
				sqlConnDatabase.Close();
			}
			catch(System.Exception exc)
			{
				logger.SetPrompt(true);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message);
			}
			
		}
		/// <summary>
		/// Does the same as ExecuteSql, but without the logger. Error details are added to the
		/// thrown message, and a failure to close is rethrown instead of only logged.
		/// </summary>
		public void ExecuteSqlNotLogged(string strSql)
		{
			string[] strSqlArray;
			Regex rx = new Regex("^GO", RegexOptions.IgnoreCase | RegexOptions.Multiline );
			strSqlArray = rx.Split(strSql);

			SqlCommand sqlComm = new SqlCommand();
			sqlComm.Connection = sqlConnDatabase;
			
			try
			{
				sqlConnDatabase.Open();
			}
			catch(System.Exception exc)
			{
				throw new Exception("Failed to open connection to server: " + exc.Message + exc.StackTrace);
			}
	
			foreach (string s in strSqlArray)
			{
				if (s.Length > 0)
				{
					sqlComm.CommandText = s;
					sqlComm.CommandType = System.Data.CommandType.Text;
					try
					{
						sqlComm.ExecuteNonQuery();
					}
					catch(System.Exception exc)
					{
						sqlConnDatabase.Close();
						throw new Exception("Failed to execute internal. (ExecuteSqlNotLogged): " + exc.Message + exc.StackTrace );
					}
				}       
			}
			try
			{
				sqlConnDatabase.Close();
			}
			catch(System.Exception exc)
			{
				throw new Exception("Failed to close connection to server: " + exc.Message + exc.StackTrace);
			}
			
		}

		/// <summary>
		/// Drops the configured database if it exists. When the drop fails, it asks the user
		/// whether to retry, ignore or abort.
		/// </summary>
		public bool DropDatabase()
		{
			// The name appears twice: escaped as a string literal in the existence check, and
			// bracket-quoted as an identifier in the DROP.
			string sql = "IF EXISTS (SELECT name FROM master.dbo.sysdatabases WHERE name = N'" + QuoteLiteral(gl["DB.DATABASE"].ToString()) + "') DROP DATABASE " + QuoteName(gl["DB.DATABASE"].ToString());
			SqlCommand sqlComm = new SqlCommand(sql,sqlConnMaster);
			try
			{
				sqlConnMaster.Open();
			}
			catch(System.Exception exc)
			{
				logger.SetPrompt(true);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message);
				throw new Exception("Failed to open connection to server. (Drop Database)");
			}

			try
			{
				sqlComm.ExecuteNonQuery();
			}
			catch(System.Exception exc)
			{

				logger.Send("Could not execute drop database:" + exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message,Valrovio.Framework.Diagnostics.LogType.SmtpWeb,Valrovio.Framework.Diagnostics.EventType.Warning);
				DialogResult result = MessageBox.Show("ATTENTION!! Could not delete the " + gl["DB.DATABASE"].ToString() + " database. \n"
					+ "One or more users are currently using the database or the database could not be accessed.\n"
					+ "Click Retry to attempt to remove the data after closing all " + gl["DB.DATABASE"].ToString() + " applications on all terminals.\n"
					+ "Click Abort to halt the install/uninstall of the " + gl["DB.DATABASE"].ToString() + " application.\n"
					+ "Click Ignore to forcefully disconnect all users and remove the database."
					,gl["DB.DATABASE"].ToString() +  " Installer",MessageBoxButtons.AbortRetryIgnore,MessageBoxIcon.Warning);
				// Retry and Ignore both close the master connection, kill every session on the
				// database and call this method again. Abort throws. Any other dialog result
				// returns false.
				if(result == DialogResult.Retry)
				{
					sqlConnMaster.Close();
					KillProcesses(gl["DB.DATABASE"].ToString() );
					logger.Send("User attempted retry on Drop Database" + exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message,Valrovio.Framework.Diagnostics.LogType.SmtpWeb,Valrovio.Framework.Diagnostics.EventType.Information);
					// Each further failure shows the dialog again, so the recursion ends only on
					// success, on Abort, or on some other dialog result.
					return DropDatabase();
				}
				else if(result == DialogResult.Ignore)
				{
					logger.Send("User ignored warning on Drop Database" + exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message,Valrovio.Framework.Diagnostics.LogType.SmtpWeb,Valrovio.Framework.Diagnostics.EventType.Information);
					sqlConnMaster.Close();
					KillProcesses(gl["DB.DATABASE"].ToString() );
					return DropDatabase();
				}
				else if(result == DialogResult.Abort)
				{
					logger.Send("User aborted on Drop Database" + exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message,Valrovio.Framework.Diagnostics.LogType.SmtpWeb,Valrovio.Framework.Diagnostics.EventType.Information);
					throw new Exception("Install/Uninstall aborted by user. Rolling back...");
				}
				else return false;
			}
			finally
			{
				sqlConnMaster.Close();
			}
			return true;
		}

		/// <summary>
		/// Deletes the database's .mdf and _log.ldf files from the folder that holds the given
		/// path. Errors are logged and not rethrown.
		/// </summary>
		public void DeleteDatabaseFiles(String AssemblyPath)
		{
			try
			{
				// Keeps everything before the last backslash. For example, C:\App\setup.exe gives
				// C:\App. A path with no backslash makes Substring throw, and the catch below
				// handles it.
				string dbPath = AssemblyPath.Substring(0,AssemblyPath.LastIndexOf("\\"));
				string dbFile = dbPath + "\\" + gl["DB.DATABASE"].ToString() + ".mdf";
				string dbFile_log = dbPath + "\\" + gl["DB.DATABASE"].ToString() + "_log.ldf";
					
				logger.SetPrompt(false);
				logger.Send("Removing " + gl["DB.DATABASE"].ToString() + " data file:" + dbFile,Valrovio.Framework.Diagnostics.LogType.SmtpWeb,Valrovio.Framework.Diagnostics.EventType.Information);
				FileInfo file = new FileInfo(dbFile);
				// FileInfo.Delete does nothing when the file is missing. If this delete throws,
				// the log file below is not deleted.
				file.Delete();

				logger.SetPrompt(false);
				logger.Send("Removing " + gl["DB.DATABASE"].ToString() + " data file:" + dbFile_log,Valrovio.Framework.Diagnostics.LogType.SmtpWeb,Valrovio.Framework.Diagnostics.EventType.Information);
				FileInfo file_log = new FileInfo(dbFile_log);
				file_log.Delete();
			}
			catch(System.Exception exc)
			{
				logger.SetPrompt(false);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message);
			}
		}

		/// <summary>
		/// Makes sure the named local service is running. A stopped service is started and a paused
		/// one is continued. In every state other than Running, the method waits up to 80 seconds
		/// for Running.
		/// </summary>
		public bool StartService(string strServiceName)
		{
			try
			{
				logger.SetPrompt(false);
				logger.Send("Starting DBEngine service",Valrovio.Framework.Diagnostics.LogType.SmtpWeb,Valrovio.Framework.Diagnostics.EventType.Information);
				ServiceController ctlServDBEngine = new ServiceController(strServiceName,Environment.MachineName);
				if(ctlServDBEngine.Status != ServiceControllerStatus.Running)
				{
					if(ctlServDBEngine.Status == ServiceControllerStatus.Stopped)
					{
						ctlServDBEngine.Start();
						logger.SetPrompt(false);
						logger.Send("Waiting for DBEngine service to start.",Valrovio.Framework.Diagnostics.LogType.SmtpWeb,Valrovio.Framework.Diagnostics.EventType.Information);
					}
					else if (ctlServDBEngine.Status == ServiceControllerStatus.Paused)
					{
						ctlServDBEngine.Continue();
						logger.SetPrompt(false);
						logger.Send("Waiting for DBEngine service to continue.",Valrovio.Framework.Diagnostics.LogType.SmtpWeb,Valrovio.Framework.Diagnostics.EventType.Information);
					}
					// On a timeout, WaitForStatus throws. The catch then logs the error and
					// rethrows it, so the method returns true only when the service is running.
					ctlServDBEngine.WaitForStatus(ServiceControllerStatus.Running,new TimeSpan(0,0,0,80,0));
					logger.SetPrompt(false);
					logger.Send("DBEngine service started.",Valrovio.Framework.Diagnostics.LogType.SmtpWeb,Valrovio.Framework.Diagnostics.EventType.Information);
					return true;
				}
				else
				{
					logger.SetPrompt(false);
					logger.Send("DBEngine service already running.",Valrovio.Framework.Diagnostics.LogType.SmtpWeb,Valrovio.Framework.Diagnostics.EventType.Information);
				
				}
			}
			catch(System.Exception exc)
			{
				logger.SetPrompt(true);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message);
				throw new Exception("Failed to start service. (Start Service)");
			}
			return true;
		}

		/// <summary>
		/// Sets the SQL Agent service of the configured instance to start automatically under
		/// LocalSystem. Its control type and error type are left unchanged.
		/// </summary>
		public bool ConfigureService()
		{
			try
			{
				Framework.Service.ServiceConfiguration svcConfig = new Framework.Service.ServiceConfiguration();
				
				svcConfig.ChangeService(Framework.Service.ServiceConfiguration.ServiceControlType.SERVICE_NO_CHANGE,
										Framework.Service.ServiceConfiguration.ServiceStartType.SERVICE_AUTO_START,
										Framework.Service.ServiceConfiguration.ServiceErrorType.SERVICE_NO_CHANGE,
										"SQLAgent$" + gl["DB.INSTANCENAME"].ToString(),
										"LocalSystem",
										null);

			}
			catch(System.Exception exc)
			{
				logger.SetPrompt(true);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message);
				throw new Exception("Failed to start service. (Start Service)");
			}
			return true;
		}

		/// <summary>
		/// Turns off password expiry and the password policy check for the sa login. It connects as
		/// DB.USER with DB.INSTALLPWD, because it runs in GenerateDatabase before the password is
		/// changed to DB.PWD.
		/// </summary>
		public void RemovePasswordPolicyChecks()
		{
			SqlConnection sqlConn = new SqlConnection();
			try
			{
				sqlConn.ConnectionString = "SERVER =" + gl["DB.SERVERNAME"].ToString() + "\\" + gl["DB.INSTANCENAME"].ToString() +";Connect Timeout="+ gl.Value["DB.TIMEOUT"] +";DATABASE =master; User ID =" + gl["DB.USER"].ToString() + ";Pwd =" + gl["DB.INSTALLPWD"].ToString();
				sqlConn.Open();
			}
			catch(System.Exception exc)
			{
				logger.SetPrompt(true);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message);
				throw new Exception("Failed to open connection to server. (RemovePasswordPolicyChecks)");
			}

			try
			{
				SqlCommand sqlComm = new SqlCommand();
				sqlComm.Connection = sqlConn;
				sqlComm.CommandType = System.Data.CommandType.Text;
				sqlComm.CommandText = string.Format("ALTER LOGIN sa WITH CHECK_EXPIRATION = OFF,CHECK_POLICY = OFF");
				sqlComm.ExecuteNonQuery();
			}
			catch(System.Exception exc)
			{
				logger.SetPrompt(false);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message);
				throw new Exception("Failed to RemovePasswordPolicyChecks.");
			}
			finally
			{
				sqlConn.Close();
			}
		}

		/// <summary>
		/// Undoes an install only if this instance changed the password. Removal then drops the
		/// database, restores the install password and deletes the files.
		/// </summary>
		public void RollBackDatabase(string ApplicationPath)
		{
			if(m_bPasswordChanged == true)
			{
				Valrovio.Framework.Diagnostics.Logger.PostToWebAndEventLog(System.Diagnostics.EventLogEntryType.Error, "Rolling back " + gl["DB.DATABASE"].ToString() + " password has been changed.");
				RemoveDatabase(ApplicationPath);
			}
		}

		/// <summary>
		/// Drops the configured database if it exists, changes DB.USER's password from DB.PWD back
		/// to DB.INSTALLPWD, and deletes the data and log files. Errors are only logged. The result
		/// of DropDatabase is not checked.
		/// </summary>
		public void RemoveDatabase(string ApplicationPath)
		{
			try
			{
				logger.SetPrompt(false);
				logger.Send(gl["DB.DATABASE"].ToString() + " Database removal attempt started",Valrovio.Framework.Diagnostics.LogType.SmtpWeb,Valrovio.Framework.Diagnostics.EventType.Information);				

				if(DatabaseExists(gl["DB.DATABASE"].ToString()) == true)
				{
					logger.Send(gl["DB.DATABASE"].ToString() + " Database drop started...",Valrovio.Framework.Diagnostics.LogType.SmtpWeb,Valrovio.Framework.Diagnostics.EventType.Information);				
					DropDatabase();
					logger.Send(gl["DB.DATABASE"].ToString() + " Database drop finished.",Valrovio.Framework.Diagnostics.LogType.SmtpWeb,Valrovio.Framework.Diagnostics.EventType.Information);				
					// The password is restored only when the database existed, and only then is
					// m_bPasswordChanged cleared.
					ChangePassword(gl["DB.USER"].ToString(),gl["DB.PWD"].ToString(),gl["DB.INSTALLPWD"].ToString(),gl["DB.USER"].ToString(), gl["DB.PWD"].ToString());
					m_bPasswordChanged = false;
				}
				// The files are deleted even when no database was found, which removes files left
				// without a database.
				DeleteDatabaseFiles(ApplicationPath);
				logger.SetPrompt(false);
				logger.Send(gl["DB.DATABASE"].ToString() + " Database removal attempt finished",Valrovio.Framework.Diagnostics.LogType.SmtpWeb,Valrovio.Framework.Diagnostics.EventType.Information);


			}
			catch(System.Exception exc)
			{
				logger.SetPrompt(false);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message);
			}

		}
		/// <summary>
		/// Runs the install steps in order: delete stale files, start the MSSQL$ service of the
		/// instance, relax the sa policy, change the install login's password, then create the
		/// database and its contents. Any failure that is not handled inside ends in one wrapped
		/// Exception.
		/// </summary>
		public void GenerateDatabase(string ApplicationPath)
		{
			try
			{
				logger.SetPrompt(false);
				logger.Send("Database component installation started",Valrovio.Framework.Diagnostics.LogType.SmtpWeb,Valrovio.Framework.Diagnostics.EventType.Information);				

				// The same folder rule as in DeleteDatabaseFiles. The new files therefore land
				// where the delete steps look for them.
				string dbPath = ApplicationPath.Substring(0,ApplicationPath.LastIndexOf("\\"));

				
                logger.SetPrompt(false);
                logger.Send("Starting Database Service...",Valrovio.Framework.Diagnostics.LogType.SmtpWeb,Valrovio.Framework.Diagnostics.EventType.Information);


				// Stale files go first, because CREATE DATABASE fails when a file of the same name
				// already exists.
				DeleteDatabaseFiles(ApplicationPath);
				try
				{
					StartService("MSSQL$" + gl["DB.INSTANCENAME"].ToString());
				}
				catch(System.Exception exc)
				{
					logger.SetPrompt(true);
					logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message);
					throw new Exception("Could not start the " + gl["DB.DATABASE"].ToString() + " Server service to create the " + gl["DB.DATABASE"].ToString() + " database.");
				}

                logger.Send("Started Database Service.",Valrovio.Framework.Diagnostics.LogType.SmtpWeb,Valrovio.Framework.Diagnostics.EventType.Information);

				// A failure here is only logged as a warning, and the install continues.
				try
				{
					logger.SetPrompt(false);
					logger.Send("Starting to Remove Policy Checks...",Valrovio.Framework.Diagnostics.LogType.SmtpWeb,Valrovio.Framework.Diagnostics.EventType.Information);
					RemovePasswordPolicyChecks();
					logger.Send("Finished Removing Policy Checks...",Valrovio.Framework.Diagnostics.LogType.SmtpWeb,Valrovio.Framework.Diagnostics.EventType.Information);
				}
				catch(System.Exception exc)
				{
					logger.SetPrompt(false);
					logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message,Valrovio.Framework.Diagnostics.LogType.SmtpWeb_And_EventLog, Valrovio.Framework.Diagnostics.EventType.Warning);
				}
				logger.SetPrompt(false);
				logger.Send("Locking " + gl["DB.DATABASE"].ToString() + " database (password)",Valrovio.Framework.Diagnostics.LogType.SmtpWeb,Valrovio.Framework.Diagnostics.EventType.Information);
				try
				{
					// Connects as DB.INSTALLUSER with DB.INSTALLPWD and sets that login's password
					// to DB.PWD. CreateDatabase then connects through the shared master
					// connection, which uses DB.USER and DB.PWD.
					ChangePassword(gl["DB.INSTALLUSER"].ToString(), gl["DB.INSTALLPWD"].ToString(), gl["DB.PWD"].ToString(),gl["DB.INSTALLUSER"].ToString(), gl["DB.INSTALLPWD"].ToString());
					m_bPasswordChanged = true;
				}
				catch(System.Exception )
				{
					// A failed change is tolerated. With the flag false, RollBackDatabase will not
					// remove the database.
					m_bPasswordChanged = false;
					logger.Send(gl["DB.DATABASE"].ToString() + " Could not change password on generate database. It was probably already changed on installation that did not complete.",Valrovio.Framework.Diagnostics.LogType.SmtpWeb,Valrovio.Framework.Diagnostics.EventType.Information);
				}
				logger.SetPrompt(false);
				logger.Send("Locked " + gl["DB.DATABASE"].ToString() + " database (password)",Valrovio.Framework.Diagnostics.LogType.SmtpWeb,Valrovio.Framework.Diagnostics.EventType.Information);

				logger.Send("Creating Database in application path:" + dbPath,Valrovio.Framework.Diagnostics.LogType.SmtpWeb,Valrovio.Framework.Diagnostics.EventType.Information);				
				CreateDatabase(dbPath);

				logger.SetPrompt(false);
				logger.Send(gl["DB.DATABASE"].ToString() + " Database installation finished",Valrovio.Framework.Diagnostics.LogType.SmtpWeb,Valrovio.Framework.Diagnostics.EventType.Information);

			}
			catch(System.Exception exc)
			{
				logger.SetPrompt(true);
				logger.Send(exc.Source + "\n" + exc.StackTrace + "\n" + exc.Message);
				throw new Exception("Could not start the " + gl["DB.DATABASE"].ToString() + " Server to create the " + gl["DB.DATABASE"].ToString() + " database.");
			}
		}

		public void UninstallInstance()
		{
		}

		/// <summary>
		/// Makes a bracket-quoted identifier: doubles every ] and wraps the result. For example,
		/// a]b becomes [a]]b], and null becomes [].
		/// </summary>
		private static string QuoteName(string name)
		{
			return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
		}

		/// <summary>
		/// Doubles single quotes for use inside a string literal. For example, O'Neil becomes
		/// O''Neil. The caller adds the surrounding quotes.
		/// </summary>
		private static string QuoteLiteral(string value)
		{
			return (value ?? string.Empty).Replace("'", "''");
		}

		/// <summary>
		/// Turns hex text, with or without a 0x prefix, into bytes, two digits per byte. For
		/// example, 0x0A1B gives 0A 1B. An odd digit count throws here, and a non-hex character
		/// throws from Convert.ToByte.
		/// </summary>
		private static byte[] SidFromHex(string hex)
		{
			string digits = hex.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? hex.Substring(2) : hex;
			if (digits.Length % 2 != 0)
			{
				throw new FormatException("Invalid SID.");
			}
			byte[] bytes = new byte[digits.Length / 2];
			for (int i = 0; i < bytes.Length; i++)
			{
				bytes[i] = Convert.ToByte(digits.Substring(i * 2, 2), 16);
			}
			return bytes;
		}

	}
}
