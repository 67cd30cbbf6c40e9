using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Threading;
using System.Configuration;
	
namespace QuestDBUtility
{
	public class DBAccess
	{
		string m_strSAPassword = "SA_PASSWORD_PLACEHOLDER"; // 'sa' password
		string m_strConnectionSystem = ""; // connection string - for system database
		string m_strConnectionQuest = ""; // connection string - for Quuest database
		string m_strDatabaseName = ""; // database name

		public DBAccess()
		{
			RebuildInternalData();
		}

        private void RebuildInternalData()
		{
            // System connection string builting
			// sta - server string 
			string strServer = ConfigurationSettings.AppSettings["Server"]; 
			// constant 'sa' user
			string strUser = "sa";
			// constant 'sa' password
			string strPassword = SAPassword;

			// system connection string initialization
			m_strConnectionSystem = String.Format("Persist Security Info=False;Integrated Security=False;server={0};Database=master;User ID={1};Password={2};Pooling=False", strServer, strUser, strPassword);


			m_strDatabaseName = ConfigurationSettings.AppSettings["Database"];
			// Pooling=False makes Close end the server session instead of keeping it pooled.
			m_strConnectionQuest = String.Format("Persist Security Info=False;Integrated Security=False;server={0};Database={1};User ID={2};Password={3};Pooling=False",
		                	                   	   strServer, m_strDatabaseName, strUser, strPassword);
		}

		public string SAPassword
		{
			set 
			{
				m_strSAPassword = value;
				// Rebuilds both connection strings so later calls use the new password.
				RebuildInternalData();
			}
			get {return m_strSAPassword;}
		}

		// escapes a value for use inside a quoted SQL literal
		private static string QuoteLiteral(string strValue)
		{
			return strValue == null ? null : strValue.Replace("'", "''");
		}

		// escapes a name for use as a SQL identifier
		private static string QuoteName(string strName)
		{
			return strName == null ? null : "[" + strName.Replace("]", "]]") + "]";
		}

		//----------- ClearDatabase ---------------
		public bool ClearDatabase(int nKeepMonths, int nQueryTimeOut)
		{
			// DELETE removes events older than nKeepMonths months before the server's current
			// time. A value of 0 removes everything before now.
			string strQuery = String.Format("DELETE FROM Events WHERE Date_Time < DATEADD(Month, -{0}, GETDATE())", nKeepMonths);
			SqlConnection conQuest = new SqlConnection(m_strConnectionQuest);
			SqlCommand cmdQuery = new SqlCommand("", conQuest);
			cmdQuery.CommandTimeout = nQueryTimeOut;
			try 
			{
				conQuest.Open();

				// perform query
				cmdQuery.CommandText = strQuery;
				cmdQuery.ExecuteNonQuery();
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				conQuest.Close();
			}
			// Always returns true; any failure is reported by the exception propagating instead.
			return true;
		}

		//----------- BackupDatabase ---------------
		public bool BackupDatabase(string strBackupPath, int nQueryTimeOut)
		{
            // clear DB device
			string strClearQuery = "EXEC sp_dropdevice 'BackupDevice'";
            // create backup device
			string strCreateDevice = String.Format("EXEC sp_addumpdevice 'disk', 'BackupDevice', '{0}'", QuoteLiteral(strBackupPath));
            // BackUp command
			string strBackUpQuery = String.Format("BACKUP DATABASE {0} TO BackupDevice", QuoteName(m_strDatabaseName));
			SqlConnection conBackUp = new SqlConnection(m_strConnectionSystem);
			SqlCommand cmdQuery = new SqlCommand("", conBackUp);
			cmdQuery.CommandTimeout = nQueryTimeOut;
			try 
			{
				conBackUp.Open();

                // leaving 'BackupDevice' in previous command leads to the error, so the 1st is a try/catch
				try 
				{
					// perform command
					cmdQuery.CommandText = strClearQuery;
					// Dropping fails when no 'BackupDevice' exists yet, so the error is ignored.
					// sp_addumpdevice below needs the name to be free.
					cmdQuery.ExecuteNonQuery();
				} 
				catch (Exception)
				{
				}

				// perform commands
				cmdQuery.CommandText = strCreateDevice;
				// The device points at the caller's file, so each backup goes to the chosen path
				// rather than a path left from an earlier run.
				cmdQuery.ExecuteNonQuery();
				cmdQuery.CommandText = strBackUpQuery;
				cmdQuery.ExecuteNonQuery();
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				conBackUp.Close();
			}
			return true;
		}

		//----------- RestoreDatabase ---------------
		public bool RestoreDatabase(string strRestorePath, int nQueryTimeOut)
		{
            // clear DB device
			string strClearQuery = "EXEC sp_dropdevice 'BackupDevice'";
            // create backup device
			string strCreateDevice = String.Format("EXEC sp_addumpdevice 'disk', 'BackupDevice', '{0}'", QuoteLiteral(strRestorePath));
            // restore command
			string strRestoreQuery = String.Format("RESTORE DATABASE {0} FROM BackupDevice WITH REPLACE", QuoteName(m_strDatabaseName));

			SqlConnection conRestore = new SqlConnection(m_strConnectionSystem);
			SqlCommand cmdQuery = new SqlCommand("", conRestore);
			cmdQuery.CommandTimeout = nQueryTimeOut;
			try 
			{
				conRestore.Open();

                // leaving 'BackupDevice' in previous command leads to the error, so the 1st is a try/catch
				try 
				{
					// perform command
					cmdQuery.CommandText = strClearQuery;
					// Dropping fails when no 'BackupDevice' exists yet, so the error is ignored.
					// sp_addumpdevice below needs the name to be free.
					cmdQuery.ExecuteNonQuery();
				} 
				catch (Exception)
				{
				}

				// perform commands
				cmdQuery.CommandText = strCreateDevice;
				cmdQuery.ExecuteNonQuery();
				cmdQuery.CommandText = strRestoreQuery;
				// WITH REPLACE overwrites the existing database. The restore runs from master
				// because the target database cannot be in use by this connection.
				cmdQuery.ExecuteNonQuery();
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				conRestore.Close();
			}

            // perform root mapping

			cmdQuery.Connection.ConnectionString = m_strConnectionQuest;
			try 
			{
				conRestore.Open();
				// remove 'root' user mapping
				cmdQuery.CommandText = "exec sp_dropuser 'root'";
				cmdQuery.ExecuteNonQuery();
				// add 'root' to role 'db_owner'
				cmdQuery.CommandText = "exec sp_adduser 'root','root','db_owner'";
				cmdQuery.ExecuteNonQuery();
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				conRestore.Close();
			}

			return true;
		}

		//----------- GetDBInformation ---------------
		//--- structures
		public struct SDBInformation
		{
            // db size
			public double m_dSize;
            // event per month
			public double m_dEventPerMonth;
            // count of events
            public int m_nEventsCount;
            // is Days&Months interval is prognose
            public bool m_bIsPrognose;
		}
		private struct SRawDBInformation
		{
            // db size
            public string m_strSize;
            // count of events
			public int m_nEventsCount;
            // days interbval
			public int m_nDaysInterval;
		}
		//--- -----

		public void GetDBInformation(ref SDBInformation DBInfo, int nQueryTimeOut)
		{
            // size
			string strSpaceQuery = "EXEC sp_spaceused";
            // count of events
			string strCount = "select COUNT(*) as EventsCount from Events";
            // interbval lenght
			string strDateInterval = "select DATEDIFF(Day, Min(Date_Time), Max(Date_Time)) as Days from Events";

			SqlConnection conQuest = new SqlConnection(m_strConnectionQuest);
			SqlCommand cmdQuery =  new SqlCommand("", conQuest);
			cmdQuery.CommandTimeout = nQueryTimeOut;

			string strSize = "";
			int nEvents = 0;
			int nDays = 0;

			try 
			{
				conQuest.Open();
				// determine Quest size
				cmdQuery.CommandText = strSpaceQuery;
				SqlDataReader reader = cmdQuery.ExecuteReader();
				try 
				{
					if(reader.Read())
					{
						// Column 1 of sp_spaceused's first result set is the database size text,
						// such as "12.50 MB". If no row is returned, strSize stays empty.
						strSize = reader.GetSqlString(1).Value;
					}
				} 
				finally
				{
					reader.Close();
				}

				// determine events count
				cmdQuery.CommandText = strCount;
				reader = cmdQuery.ExecuteReader();
				try 
				{
					if(reader.Read())
					{
						if(!reader.IsDBNull(0))
						{
							nEvents = reader.GetSqlInt32(0).Value;
						}
						else
						{
							nEvents = 0;
						} 
					}
				} 
				finally
				{
					reader.Close();
				}

				cmdQuery.CommandText = strDateInterval;
				reader = cmdQuery.ExecuteReader();
				try 
				{
					if(reader.Read())
					{
						if(!reader.IsDBNull(0))
						{
							// DATEDIFF over an empty table returns NULL, which maps to 0 days.
							nDays = reader.GetSqlInt32(0).Value;
						}
						else
						{
							nDays = 0;
						}
					}
				} 
				finally
				{
					reader.Close();
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				conQuest.Close();
			}
			
			SRawDBInformation RawDBInfo;
			RawDBInfo.m_strSize = strSize; 
			RawDBInfo.m_nEventsCount = nEvents; 
			RawDBInfo.m_nDaysInterval = nDays;
			
            // The raw values are converted to MB, an event count and a monthly rate in one step so
            // DBInfo is filled only after all three queries succeed.
            ParseDBInformation(ref DBInfo, RawDBInfo);
        }
			
		private void ParseDBInformation(ref SDBInformation DBInfo, SRawDBInformation RawDBInfo) 
		{
            // units multiplyer
            double dUnitMultiplyer = 1;

			// detect size units
			int nUnitMBPos = RawDBInfo.m_strSize.IndexOf("MB");
			// Falls back to KB. If neither unit is found, the position stays -1 and m_dSize is
			// left unchanged.
			if( nUnitMBPos < 0 ) 
			{
				nUnitMBPos = RawDBInfo.m_strSize.IndexOf("KB");
				// For example, "512 KB" gives 512 / 1024 = 0.5 MB.
				dUnitMultiplyer = 1.0/1024.0;
			}

			// calculate Quest size
			double dDBRawSize;
            if(nUnitMBPos > 0) 
			{
				string strSize = RawDBInfo.m_strSize.Substring(0, nUnitMBPos);
				dDBRawSize = 0;
				try 
				{
					strSize = strSize.Trim();
					System.Globalization.NumberFormatInfo numberFormat = new System.Globalization.NumberFormatInfo();
					// A fixed "." separator makes the parse independent of the machine culture. A
					// parse failure yields size 0.
					numberFormat.NumberDecimalSeparator = ".";
					numberFormat.NumberGroupSeparator = "";
					dDBRawSize = Convert.ToDouble(strSize, numberFormat);
				} 
				catch (Exception) 
				{
                    dDBRawSize = 0;
				}
				DBInfo.m_dSize = dUnitMultiplyer * dDBRawSize;
            }
			
            // assign count of events
            DBInfo.m_nEventsCount = RawDBInfo.m_nEventsCount;
			
            // calculate monthly avarage
            if(RawDBInfo.m_nDaysInterval == 0)
            {
                // Forcing at least one day avoids dividing by zero when all events fall on one day
                // or there are none.
                RawDBInfo.m_nDaysInterval = 1;
            }

            // Uses 30.5 days per month. For example, 61 days gives 2 months, so 1000 events give
            // 500 per month.
            double dMonthsCount = RawDBInfo.m_nDaysInterval / 30.5;
            DBInfo.m_dEventPerMonth = RawDBInfo.m_nEventsCount / dMonthsCount; // average monthly growing

            // check if prognose needed
            if(dMonthsCount < 1) 
            {
                // Less than 30.5 days of data means the monthly rate is extrapolated from a
                // partial month.
                DBInfo.m_bIsPrognose = true;
            } 
            else 
            {
                DBInfo.m_bIsPrognose = false;
            }
        }

		//----------- KillQuestConnections ---------------
		protected static void OnInfoMessage(object sender, SqlInfoMessageEventArgs args)
		{
			// do nothing
		}

		public void KillQuestConnections()
		{
			// request 'root' query
			string strConnectionsQuery = "select spid,loginame from master.dbo.sysprocesses where dbid = db_id('Quest') and loginame = 'root'";

			SqlConnection conQuest = new SqlConnection(m_strConnectionQuest);
			SqlCommand cmdQuery =  new SqlCommand("", conQuest);
			
			try 
			{
				conQuest.Open();
				
				// wait while any 'root' connections remain
				cmdQuery.CommandText = strConnectionsQuery;
				// Kills the 'root' sessions open on the database named 'Quest' (a literal, not the
				// configured name) and polls every 500 ms until none is left. Any error ends the
				// wait silently through the outer catch.
				while(true)
				{
					SqlDataReader reader = cmdQuery.ExecuteReader();
					ArrayList aSpids = new ArrayList();
					try 
					{
						while(reader.Read())
						{
							aSpids.Add(reader["spid"].ToString());
						}
					} 
					catch (Exception error)
					{
						throw error;
					}
					finally
					{
						reader.Close();
					}
					if(aSpids.Count == 0)
					{
						break;
					}
					foreach(string strID in aSpids)
					{
						SqlCommand cmdKill = new SqlCommand("exec('kill ' + @spid)", conQuest);
						cmdKill.Parameters.AddWithValue("@spid", strID);
						cmdKill.ExecuteNonQuery();
					}
					Thread.Sleep(500);
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				conQuest.Close();
			}
		}
	}
}
