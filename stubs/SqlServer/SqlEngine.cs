// Part of the stand-in for Microsoft SQL Server (see TdsServer.cs): it keeps each database as a
// folder of plain files in the data folder and executes just the statements that DBAccess sends.
//   <data>/<database>/Events.txt   the table Events: one Date_Time a line, "yyyy-MM-dd HH:mm:ss"
//   <data>/<database>/Users.txt    the database's users: one "name,login,role" a line
//   <data>/devices.txt             the server's backup devices: one "name<TAB>path" a line
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
	// an error the server reports to the client, with SQL Server's number and message
	public class SqlServerException : Exception
	{
		public int m_nNumber;
		public int m_nClass;
		public SqlServerException m_NextError;

		public SqlServerException( int nNumber, string strMessage ) : this( nNumber, strMessage, null )
		{
		}

		public SqlServerException( int nNumber, string strMessage, SqlServerException nextError ) : base( strMessage )
		{
			m_nNumber = nNumber;
			m_nClass = 16;
			m_NextError = nextError;
		}
	}

	// what one statement gives back: a result set (columns and rows), a row count, or neither
	public class SqlResult
	{
		public string[] m_astrColumns = null;
		public bool[] m_abIntColumns = null;
		public ArrayList m_aRows = new ArrayList();
		public int m_nRowCount = -1;
	}

	// a client's session as the engine sees it
	public interface ISqlSession
	{
		int Spid { get; }
		string Login { get; }
		string Database { get; }
		bool IsAlive();
		void Kill();
	}

	public class SqlEngine
	{
		/// <summary>
		/// Backups here are plain text files that begin with this line, unlike SQL Server's binary
		/// backup media. RESTORE therefore reads only files that this engine's BACKUP wrote, and
		/// refuses any other file with error 3241.
		/// </summary>
		private const string c_strBackupHeader = "-- SQL Server stand-in backup of database ";
		private const string c_strEventsFile = "Events.txt";
		private const string c_strUsersFile = "Users.txt";
		private const string c_strLiteral = "'((?:[^']|'')*)'";

		private string m_strDataFolder;
		private Hashtable m_Passwords = new Hashtable();
		private ArrayList m_aSessions = new ArrayList();

		public SqlEngine( string strDataFolder, string strSAPassword, string strRootPassword )
		{
			m_strDataFolder = strDataFolder;
			Directory.CreateDirectory( m_strDataFolder );
			m_Passwords["sa"] = strSAPassword;
			m_Passwords["root"] = strRootPassword;
		}

		//----------- sessions ---------------
		public void Login( ISqlSession session, string strUser, string strPassword, string strDatabase )
		{
			string strLoginFailed = String.Format( "Login failed for user '{0}'.", strUser );
			object password = m_Passwords[strUser.ToLower()];
			if ( password == null || (string)password != strPassword )
			{
				SqlServerException error = new SqlServerException( 18456, strLoginFailed );
				error.m_nClass = 14;
				throw error;
			}
			if ( !DatabaseExists( strDatabase ) )
			{
				SqlServerException error = new SqlServerException( 4060, String.Format( "Cannot open database \"{0}\" requested by the login. The login failed.", strDatabase ),
					new SqlServerException( 18456, strLoginFailed ) );
				error.m_nClass = 11;
				error.m_NextError.m_nClass = 14;
				throw error;
			}
			lock ( this )
				m_aSessions.Add( session );
		}

		public void Logout( ISqlSession session )
		{
			lock ( this )
				m_aSessions.Remove( session );
		}

		public bool DatabaseExists( string strDatabase )
		{
			// Here master counts as present without a folder, so logging in to it works. It holds
			// none of the files, though, so Events statements there fail with error 208 and
			// sp_spaceused reports 0.00 MB.
			return String.Compare( strDatabase, "master", true ) == 0 || Directory.Exists( DatabaseFolder( strDatabase ) );
		}

		private string DatabaseFolder( string strDatabase )
		{
			return Path.Combine( m_strDataFolder, strDatabase );
		}

		//----------- statements ---------------
		// aVariables: the values of the statement's parameters by name, "@name"
		public SqlResult Execute( ISqlSession session, string strQuery, Hashtable aVariables )
		{
			string strStatement = strQuery.Trim().TrimEnd( ';' ).Trim();
			// Each statement must match one of the patterns below as a whole, with only spacing
			// and letter case free. Anything else fails with error 102, whereas SQL Server parses
			// general T-SQL; this includes several statements in one batch or extra clauses. The
			// lock makes the statements of all sessions run one at a time.
			lock ( this )
			{
				Match match;
				if ( ( match = Parse( strStatement, @"DELETE\s+FROM\s+Events\s+WHERE\s+Date_Time\s*<\s*DATEADD\s*\(\s*Month\s*,\s*-\s*(\d+)\s*,\s*GETDATE\s*\(\s*\)\s*\)" ) ) != null )
					return DeleteOldEvents( session.Database, DateTime.Now.AddMonths( -Int32.Parse( match.Groups[1].Value ) ) );
				if ( Parse( strStatement, @"EXEC\s+sp_spaceused" ) != null )
					return SpaceUsed( session.Database );
				if ( Parse( strStatement, @"select\s+COUNT\s*\(\s*\*\s*\)\s+as\s+EventsCount\s+from\s+Events" ) != null )
					return SingleInt( "EventsCount", ReadEvents( session.Database ).Count );
				if ( Parse( strStatement, @"select\s+DATEDIFF\s*\(\s*Day\s*,\s*Min\s*\(\s*Date_Time\s*\)\s*,\s*Max\s*\(\s*Date_Time\s*\)\s*\)\s+as\s+Days\s+from\s+Events" ) != null )
					return DaysInterval( session.Database );
				if ( ( match = Parse( strStatement, @"EXEC\s+sp_dropdevice\s+" + c_strLiteral ) ) != null )
					return DropDevice( Literal( match, 1 ) );
				if ( ( match = Parse( strStatement, @"EXEC\s+sp_addumpdevice\s+'disk'\s*,\s*" + c_strLiteral + @"\s*,\s*" + c_strLiteral ) ) != null )
					return AddDumpDevice( Literal( match, 1 ), Literal( match, 2 ) );
				if ( ( match = Parse( strStatement, @"BACKUP\s+DATABASE\s+\[((?:[^\]]|\]\])*)\]\s+TO\s+(\w+)" ) ) != null )
					return Backup( match.Groups[1].Value.Replace( "]]", "]" ), match.Groups[2].Value );
				if ( ( match = Parse( strStatement, @"RESTORE\s+DATABASE\s+\[((?:[^\]]|\]\])*)\]\s+FROM\s+(\w+)\s+WITH\s+REPLACE" ) ) != null )
					return Restore( session, match.Groups[1].Value.Replace( "]]", "]" ), match.Groups[2].Value );
				if ( ( match = Parse( strStatement, @"exec\s+sp_dropuser\s+" + c_strLiteral ) ) != null )
					return DropUser( session.Database, Literal( match, 1 ) );
				if ( ( match = Parse( strStatement, @"exec\s+sp_adduser\s+" + c_strLiteral + @"\s*,\s*" + c_strLiteral + @"\s*,\s*" + c_strLiteral ) ) != null )
					return AddUser( session.Database, Literal( match, 1 ), Literal( match, 2 ), Literal( match, 3 ) );
				if ( ( match = Parse( strStatement, @"select\s+spid\s*,\s*loginame\s+from\s+master\.dbo\.sysprocesses\s+where\s+dbid\s*=\s*db_id\s*\(\s*" + c_strLiteral + @"\s*\)\s+and\s+loginame\s*=\s*" + c_strLiteral ) ) != null )
					return Processes( Literal( match, 1 ), Literal( match, 2 ) );
				// The built string is executed with the same variables, so an exec() nested inside
				// it can still read the caller's @variables. SQL Server runs EXEC() in its own
				// scope, where the caller's variables are not declared.
				if ( ( match = Parse( strStatement, @"exec\s*\(\s*((?:" + c_strLiteral + @"|@\w+)(?:\s*\+\s*(?:" + c_strLiteral + @"|@\w+))*)\s*\)" ) ) != null )
					return Execute( session, Concatenation( match.Groups[1].Value, aVariables ), aVariables );
				if ( ( match = Parse( strStatement, @"kill\s+(\d+)" ) ) != null )
					return Kill( session, Int32.Parse( match.Groups[1].Value ) );
			}
			throw new SqlServerException( 102, String.Format( "This server does not execute the statement: {0}", strStatement ) );
		}

		private static Match Parse( string strStatement, string strPattern )
		{
			Match match = Regex.Match( strStatement, "^" + strPattern + "$", RegexOptions.IgnoreCase );
			return match.Success ? match : null;
		}

		private static string Literal( Match match, int nGroup )
		{
			return match.Groups[nGroup].Value.Replace( "''", "'" );
		}

		// the string that literals and string variables joined by '+' make
		private static string Concatenation( string strExpression, Hashtable aVariables )
		{
			StringBuilder sbValue = new StringBuilder();
			foreach ( Match term in Regex.Matches( strExpression, c_strLiteral + @"|@\w+" ) )
			{
				if ( term.Value.StartsWith( "'" ) )
					sbValue.Append( Literal( term, 1 ) );
				else if ( aVariables.ContainsKey( term.Value.ToLower() ) )
					sbValue.Append( aVariables[term.Value.ToLower()] );
				else
					throw new SqlServerException( 137, String.Format( "Must declare the scalar variable \"{0}\".", term.Value ) );
			}
			return sbValue.ToString();
		}

		//----------- table Events ---------------
		private string TableFile( string strDatabase, string strFile, string strTable )
		{
			string strPath = Path.Combine( DatabaseFolder( strDatabase ), strFile );
			if ( !File.Exists( strPath ) )
				throw new SqlServerException( 208, String.Format( "Invalid object name '{0}'.", strTable ) );
			return strPath;
		}

		private ArrayList ReadEvents( string strDatabase )
		{
			ArrayList aEvents = new ArrayList();
			foreach ( string strLine in File.ReadAllLines( TableFile( strDatabase, c_strEventsFile, "Events" ) ) )
			{
				if ( strLine.Trim() == "" )
					continue;
				DateTime dtEvent;
				if ( !DateTime.TryParse( strLine.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out dtEvent ) )
					throw new SqlServerException( 241, "Conversion failed when converting date and/or time from character string." );
				aEvents.Add( dtEvent );
			}
			return aEvents;
		}

		private SqlResult DeleteOldEvents( string strDatabase, DateTime dtBefore )
		{
			ArrayList aEvents = ReadEvents( strDatabase );
			StringBuilder sbKept = new StringBuilder();
			SqlResult result = new SqlResult();
			result.m_nRowCount = 0;
			foreach ( DateTime dtEvent in aEvents )
			{
				if ( dtEvent < dtBefore )
					result.m_nRowCount++;
				else
					sbKept.Append( dtEvent.ToString( "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture ) ).Append( '\n' );
			}
			File.WriteAllText( TableFile( strDatabase, c_strEventsFile, "Events" ), sbKept.ToString() );
			return result;
		}

		private SqlResult DaysInterval( string strDatabase )
		{
			ArrayList aEvents = ReadEvents( strDatabase );
			if ( aEvents.Count == 0 )
				return SingleInt( "Days", null );
			aEvents.Sort();
			// DATEDIFF(Day, ...) counts the day boundaries crossed
			DateTime dtMin = (DateTime)aEvents[0];
			DateTime dtMax = (DateTime)aEvents[aEvents.Count - 1];
			return SingleInt( "Days", ( dtMax.Date - dtMin.Date ).Days );
		}

		private static SqlResult SingleInt( string strColumn, object value )
		{
			SqlResult result = new SqlResult();
			result.m_astrColumns = new string[] { strColumn };
			result.m_abIntColumns = new bool[] { true };
			result.m_aRows.Add( new object[] { value } );
			result.m_nRowCount = 1;
			return result;
		}

		private SqlResult SpaceUsed( string strDatabase )
		{
			long nBytes = 0;
			if ( Directory.Exists( DatabaseFolder( strDatabase ) ) )
			{
				foreach ( string strFile in Directory.GetFiles( DatabaseFolder( strDatabase ) ) )
					nBytes += new FileInfo( strFile ).Length;
			}
			SqlResult result = new SqlResult();
			result.m_astrColumns = new string[] { "database_name", "database_size", "unallocated space" };
			result.m_abIntColumns = new bool[] { false, false, false };
			// SQL Server's sp_spaceused also returns a second result set with the reserved, data,
			// index and unused sizes. Only the first result set is sent here. Its size is the
			// summed length of the database folder's files, and its unallocated space is fixed at
			// 0.00 MB.
			result.m_aRows.Add( new object[] { strDatabase, String.Format( CultureInfo.InvariantCulture, "{0:0.00} MB", nBytes / 1048576.0 ), "0.00 MB" } );
			result.m_nRowCount = 1;
			return result;
		}

		//----------- users ---------------
		private SqlResult DropUser( string strDatabase, string strName )
		{
			string strPath = TableFile( strDatabase, c_strUsersFile, "sysusers" );
			ArrayList aKept = new ArrayList();
			bool bFound = false;
			foreach ( string strLine in File.ReadAllLines( strPath ) )
			{
				if ( String.Compare( strLine.Split( ',' )[0].Trim(), strName, true ) == 0 )
					bFound = true;
				else if ( strLine.Trim() != "" )
					aKept.Add( strLine );
			}
			if ( !bFound )
				throw new SqlServerException( 15008, String.Format( "User '{0}' does not exist in the current database.", strName ) );
			File.WriteAllLines( strPath, (string[])aKept.ToArray( typeof( string ) ) );
			return new SqlResult();
		}

		private SqlResult AddUser( string strDatabase, string strLogin, string strName, string strRole )
		{
			string strPath = TableFile( strDatabase, c_strUsersFile, "sysusers" );
			if ( !m_Passwords.ContainsKey( strLogin.ToLower() ) )
				throw new SqlServerException( 15007, String.Format( "'{0}' is not a valid login or you do not have permission.", strLogin ) );
			foreach ( string strLine in File.ReadAllLines( strPath ) )
			{
				if ( String.Compare( strLine.Split( ',' )[0].Trim(), strName, true ) == 0 )
					throw new SqlServerException( 15023, String.Format( "User, group, or role '{0}' already exists in the current database.", strName ) );
			}
			// The role is stored as given, without checking that it exists, whereas SQL Server's
			// sp_adduser refuses a role that is not defined in the database.
			File.AppendAllText( strPath, String.Format( "{0},{1},{2}\n", strName, strLogin, strRole ) );
			return new SqlResult();
		}

		private SqlResult Processes( string strDatabase, string strLogin )
		{
			SqlResult result = new SqlResult();
			result.m_astrColumns = new string[] { "spid", "loginame" };
			result.m_abIntColumns = new bool[] { true, false };
			foreach ( ISqlSession session in m_aSessions )
			{
				if ( session.IsAlive() && String.Compare( session.Database, strDatabase, true ) == 0 && String.Compare( session.Login, strLogin, true ) == 0 )
					result.m_aRows.Add( new object[] { session.Spid, session.Login } );
			}
			result.m_nRowCount = result.m_aRows.Count;
			return result;
		}

		private SqlResult Kill( ISqlSession killingSession, int nSpid )
		{
			foreach ( ISqlSession session in m_aSessions )
			{
				if ( session.Spid != nSpid || !session.IsAlive() )
					continue;
				if ( session == killingSession )
					throw new SqlServerException( 6104, "Cannot use KILL to kill your own process." );
				session.Kill();
				return new SqlResult();
			}
			throw new SqlServerException( 6106, String.Format( "Process ID {0} is not an active process ID.", nSpid ) );
		}

		//----------- backup devices ---------------
		private string DevicesFile
		{
			get { return Path.Combine( m_strDataFolder, "devices.txt" ); }
		}

		private Hashtable ReadDevices()
		{
			Hashtable devices = new Hashtable( StringComparer.OrdinalIgnoreCase );
			if ( File.Exists( DevicesFile ) )
			{
				foreach ( string strLine in File.ReadAllLines( DevicesFile ) )
				{
					int nTab = strLine.IndexOf( '\t' );
					if ( nTab > 0 )
						devices[strLine.Substring( 0, nTab )] = strLine.Substring( nTab + 1 );
				}
			}
			return devices;
		}

		private void WriteDevices( Hashtable devices )
		{
			StringBuilder sbDevices = new StringBuilder();
			foreach ( DictionaryEntry device in devices )
				sbDevices.Append( device.Key ).Append( '\t' ).Append( device.Value ).Append( '\n' );
			File.WriteAllText( DevicesFile, sbDevices.ToString() );
		}

		private SqlResult DropDevice( string strName )
		{
			Hashtable devices = ReadDevices();
			if ( !devices.ContainsKey( strName ) )
				throw new SqlServerException( 15012, String.Format( "The device '{0}' does not exist. Use sys.backup_devices to show available devices.", strName ) );
			devices.Remove( strName );
			WriteDevices( devices );
			return new SqlResult();
		}

		private SqlResult AddDumpDevice( string strName, string strPath )
		{
			Hashtable devices = ReadDevices();
			if ( devices.ContainsKey( strName ) )
				throw new SqlServerException( 15026, String.Format( "Logical device '{0}' already exists.", strName ) );
			devices[strName] = strPath;
			WriteDevices( devices );
			return new SqlResult();
		}

		private string DevicePath( string strDevice, string strOperation )
		{
			object path = ReadDevices()[strDevice];
			if ( path == null )
				throw new SqlServerException( 3206, String.Format( "Backup device '{0}' does not exist. To view existing backup devices, use the sys.backup_devices catalog view.", strDevice ),
					Terminating( strOperation ) );
			return (string)path;
		}

		private static SqlServerException Terminating( string strOperation )
		{
			return new SqlServerException( 3013, strOperation + " is terminating abnormally." );
		}

		//----------- backup and restore ---------------
		// a backup file: the header line, then each file of the database as "== name" and its lines
		private SqlResult Backup( string strDatabase, string strDevice )
		{
			string strPath = DevicePath( strDevice, "BACKUP DATABASE" );
			if ( !Directory.Exists( DatabaseFolder( strDatabase ) ) )
				throw new SqlServerException( 911, String.Format( "Database '{0}' does not exist. Make sure that the name is entered correctly.", strDatabase ), Terminating( "BACKUP DATABASE" ) );
			StringBuilder sbBackup = new StringBuilder( c_strBackupHeader + strDatabase + "\n" );
			foreach ( string strFile in Directory.GetFiles( DatabaseFolder( strDatabase ) ) )
			{
				sbBackup.Append( "== " ).Append( Path.GetFileName( strFile ) ).Append( '\n' );
				foreach ( string strLine in File.ReadAllLines( strFile ) )
					sbBackup.Append( strLine ).Append( '\n' );
			}
			try
			{
				File.WriteAllText( strPath, sbBackup.ToString() );
			}
			catch ( Exception exception )
			{
				throw CannotOpen( strPath, exception, "BACKUP DATABASE" );
			}
			return new SqlResult();
		}

		private static SqlServerException CannotOpen( string strPath, Exception exception, string strOperation )
		{
			return new SqlServerException( 3201, String.Format( "Cannot open backup device '{0}'. Operating system error: {1}", strPath, exception.Message ), Terminating( strOperation ) );
		}

		private SqlResult Restore( ISqlSession restoringSession, string strDatabase, string strDevice )
		{
			string strPath = DevicePath( strDevice, "RESTORE DATABASE" );
			string[] astrLines;
			try
			{
				astrLines = File.ReadAllLines( strPath );
			}
			catch ( Exception exception )
			{
				throw CannotOpen( strPath, exception, "RESTORE DATABASE" );
			}
			if ( astrLines.Length == 0 || !astrLines[0].StartsWith( c_strBackupHeader ) )
				throw new SqlServerException( 3241, String.Format( "The media family on device '{0}' is incorrectly formed. SQL Server cannot process this media family.", strPath ), Terminating( "RESTORE DATABASE" ) );
			foreach ( ISqlSession session in m_aSessions )
			{
				if ( session != restoringSession && session.IsAlive() && String.Compare( session.Database, strDatabase, true ) == 0 )
					throw new SqlServerException( 3101, "Exclusive access could not be obtained because the database is in use.", Terminating( "RESTORE DATABASE" ) );
			}

			string strFolder = DatabaseFolder( strDatabase );
			if ( Directory.Exists( strFolder ) )
				Directory.Delete( strFolder, true );
			Directory.CreateDirectory( strFolder );
			StringBuilder sbFile = null;
			string strFile = null;
			for ( int i = 1; i <= astrLines.Length; i++ )
			{
				if ( i == astrLines.Length || astrLines[i].StartsWith( "== " ) )
				{
					if ( strFile != null )
						File.WriteAllText( Path.Combine( strFolder, strFile ), sbFile.ToString() );
					if ( i == astrLines.Length )
						break;
					strFile = Path.GetFileName( astrLines[i].Substring( 3 ) );
					sbFile = new StringBuilder();
				}
				else if ( sbFile != null )
					sbFile.Append( astrLines[i] ).Append( '\n' );
			}
			return new SqlResult();
		}
	}
}
