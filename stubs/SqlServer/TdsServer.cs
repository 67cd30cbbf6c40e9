// Stand-in for Microsoft SQL Server, which these machines cannot run. It listens on the address
// and port of the program's setting "Server" (a start argument may change the port) and speaks
// enough TDS 7.4 for System.Data.SqlClient: PRELOGIN without encryption, LOGIN7 for the logins
// 'sa' and 'root', SQL batches, and sp_executesql calls with string parameters; SqlEngine executes
// their statements on the data folder.
//   usage: SqlServer.exe <data folder> <sa password> <root password> [port]
using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
	public class TdsServer
	{
		private TcpListener m_Listener;
		private SqlEngine m_Engine;
		private int m_nNextSpid = 51;

		public TdsServer( string strDataFolder, string strSAPassword, string strRootPassword, IPAddress address, int nPort )
		{
			m_Engine = new SqlEngine( strDataFolder, strSAPassword, strRootPassword );
			m_Listener = new TcpListener( address, nPort );
		}

		public void Start()
		{
			m_Listener.Start();
			Thread thread = new Thread( new ThreadStart( AcceptLoop ) );
			thread.IsBackground = true;
			thread.Start();
		}

		public void Stop()
		{
			m_Listener.Stop();
		}

		private void AcceptLoop()
		{
			try
			{
				while ( true )
				{
					TdsSession session = new TdsSession( m_Listener.AcceptTcpClient(), m_Engine, Interlocked.Increment( ref m_nNextSpid ) - 1 );
					Thread thread = new Thread( new ThreadStart( session.Run ) );
					thread.IsBackground = true;
					thread.Start();
				}
			}
			catch ( Exception )
			{
				// the listener was stopped
			}
		}

		public static int Main( string[] args )
		{
			if ( args.Length < 3 )
			{
				Console.Error.WriteLine( "usage: SqlServer.exe <data folder> <sa password> <root password> [port]" );
				return 2;
			}
			// the setting has the form "address,port"
			string[] astrServer = ConfigurationManager.AppSettings["Server"].Split( ',' );
			int nPort = args.Length > 3 ? Int32.Parse( args[3] ) : Int32.Parse( astrServer[1] );
			TdsServer server = new TdsServer( args[0], args[1], args[2], IPAddress.Parse( astrServer[0] ), nPort );
			server.Start();
			Console.WriteLine( "SQL Server stand-in: listening on {0},{1}, data in {2}", astrServer[0], nPort, Path.GetFullPath( args[0] ) );
			Thread.Sleep( Timeout.Infinite );
			return 0;
		}
	}

	// one client connection: reads TDS messages and answers them
	public class TdsSession : ISqlSession
	{
		private const byte c_nSqlBatch = 0x01;
		private const byte c_nRpc = 0x03;
		private const int c_nExecuteSql = 10;
		private const byte c_nDoneProc = 0xFE;
		private const byte c_nAttention = 0x06;
		private const byte c_nLogin7 = 0x10;
		private const byte c_nPreLogin = 0x12;
		private const byte c_nReply = 0x04;
		/// <summary>
		/// The packet size is fixed at 4096 bytes and the size the client asks for in LOGIN7 is
		/// never read. SQL Server instead agrees to the requested size and reports that size in
		/// ENVCHANGE.
		/// </summary>
		private const int c_nPacketSize = 4096;
		// SQL_Latin1_General_CP1_CI_AS
		private static readonly byte[] c_abCollation = new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 };

		private TcpClient m_Client;
		private NetworkStream m_Stream;
		private SqlEngine m_Engine;
		private int m_nSpid;
		private string m_strLogin = "";
		private string m_strDatabase = "master";

		public TdsSession( TcpClient client, SqlEngine engine, int nSpid )
		{
			m_Client = client;
			m_Stream = client.GetStream();
			m_Engine = engine;
			m_nSpid = nSpid;
		}

		public int Spid { get { return m_nSpid; } }
		public string Login { get { return m_strLogin; } }
		public string Database { get { return m_strDatabase; } }

		// a client that closed its connection has data to read and none available
		public bool IsAlive()
		{
			try
			{
				Socket socket = m_Client.Client;
				return !( socket.Poll( 0, SelectMode.SelectRead ) && socket.Available == 0 );
			}
			catch ( Exception )
			{
				return false;
			}
		}

		// KILL: the connection is shut, which ends its session
		public void Kill()
		{
			try
			{
				m_Client.Client.Shutdown( SocketShutdown.Both );
			}
			catch ( Exception )
			{
				// already closed
			}
			m_Client.Close();
		}

		public void Run()
		{
			try
			{
				byte nType;
				byte[] abMessage;
				while ( ReadMessage( out nType, out abMessage ) )
				{
					if ( nType == c_nPreLogin )
						Send( PreLoginReply() );
					else if ( nType == c_nLogin7 )
					{
						if ( !OnLogin( abMessage ) )
							break;
					}
					else if ( nType == c_nSqlBatch )
						Send( OnSqlBatch( abMessage ) );
					else if ( nType == c_nRpc )
						Send( OnRpc( abMessage ) );
					else if ( nType == c_nAttention )
						Send( Done( 0x20, 0, 0 ) );
					else
						break;
				}
			}
			catch ( Exception )
			{
				// the connection was broken
			}
			finally
			{
				m_Engine.Logout( this );
				m_Client.Close();
			}
		}

		//----------- packets ---------------
		private bool ReadMessage( out byte nType, out byte[] abMessage )
		{
			MemoryStream message = new MemoryStream();
			byte[] abHeader = new byte[8];
			nType = 0;
			abMessage = null;
			while ( true )
			{
				if ( !ReadExactly( abHeader, 8 ) )
					return false;
				nType = abHeader[0];
				int nLength = ( abHeader[2] << 8 ) | abHeader[3];
				byte[] abData = new byte[nLength - 8];
				if ( !ReadExactly( abData, abData.Length ) )
					return false;
				message.Write( abData, 0, abData.Length );
				// status bit 0x01: end of message
				if ( ( abHeader[1] & 0x01 ) != 0 )
					break;
			}
			abMessage = message.ToArray();
			return true;
		}

		private bool ReadExactly( byte[] abBuffer, int nCount )
		{
			int nRead = 0;
			while ( nRead < nCount )
			{
				int n = m_Stream.Read( abBuffer, nRead, nCount - nRead );
				if ( n <= 0 )
					return false;
				nRead += n;
			}
			return true;
		}

		private void Send( byte[] abMessage )
		{
			int nOffset = 0;
			byte nPacketId = 1;
			do
			{
				int nChunk = Math.Min( c_nPacketSize - 8, abMessage.Length - nOffset );
				bool bLast = nOffset + nChunk == abMessage.Length;
				byte[] abPacket = new byte[nChunk + 8];
				abPacket[0] = c_nReply;
				abPacket[1] = (byte)( bLast ? 0x01 : 0x00 );
				abPacket[2] = (byte)( abPacket.Length >> 8 );
				abPacket[3] = (byte)abPacket.Length;
				abPacket[4] = (byte)( m_nSpid >> 8 );
				abPacket[5] = (byte)m_nSpid;
				abPacket[6] = nPacketId++;
				Array.Copy( abMessage, nOffset, abPacket, 8, nChunk );
				m_Stream.Write( abPacket, 0, abPacket.Length );
				nOffset += nChunk;
			} while ( nOffset < abMessage.Length );
		}

		//----------- PRELOGIN ---------------
		private byte[] PreLoginReply()
		{
			// options: VERSION (6 bytes), ENCRYPTION (NOT_SUP), INSTOPT, THREADID, MARS (off)
			byte[][] aabOptions = new byte[][] {
				new byte[] { 14, 0, 0x03, 0xE8, 0, 0 },
				new byte[] { 0x02 },
				new byte[] { 0x00 },
				new byte[] { 0, 0, 0, 0 },
				new byte[] { 0x00 } };
			MemoryStream reply = new MemoryStream();
			int nOffset = aabOptions.Length * 5 + 1;
			for ( int i = 0; i < aabOptions.Length; i++ )
			{
				reply.WriteByte( (byte)i );
				reply.WriteByte( (byte)( nOffset >> 8 ) );
				reply.WriteByte( (byte)nOffset );
				reply.WriteByte( 0 );
				reply.WriteByte( (byte)aabOptions[i].Length );
				nOffset += aabOptions[i].Length;
			}
			reply.WriteByte( 0xFF );
			foreach ( byte[] abOption in aabOptions )
				reply.Write( abOption, 0, abOption.Length );
			return reply.ToArray();
		}

		//----------- LOGIN7 ---------------
		private static string LoginString( byte[] abLogin, int nPosition, bool bPassword )
		{
			int nOffset = BitConverter.ToUInt16( abLogin, nPosition );
			int nLength = BitConverter.ToUInt16( abLogin, nPosition + 2 ) * 2;
			byte[] abText = new byte[nLength];
			Array.Copy( abLogin, nOffset, abText, 0, nLength );
			if ( bPassword )
			{
				// the password's bytes are XORed with 0xA5 after their halves were swapped
				for ( int i = 0; i < nLength; i++ )
				{
					int n = abText[i] ^ 0xA5;
					abText[i] = (byte)( ( ( n & 0x0F ) << 4 ) | ( n >> 4 ) );
				}
			}
			return Encoding.Unicode.GetString( abText );
		}

		private bool OnLogin( byte[] abLogin )
		{
			// Only the user, password and database are read from LOGIN7. The host, application,
			// language and the other fields that SQL Server would use are ignored.
			string strUser = LoginString( abLogin, 40, false );
			string strPassword = LoginString( abLogin, 44, true );
			string strDatabase = LoginString( abLogin, 68, false );
			if ( strDatabase == "" )
				strDatabase = "master";
			try
			{
				m_strLogin = strUser;
				m_strDatabase = strDatabase;
				m_Engine.Login( this, strUser, strPassword, strDatabase );
			}
			catch ( SqlServerException error )
			{
				Send( Concat( Errors( error ), Done( 0x02, 0, 0 ) ) );
				return false;
			}

			MemoryStream reply = new MemoryStream();
			// LOGINACK: SQL_TSQL, TDS 7.4, program name and version
			byte[] abProgram = BVarchar( "Microsoft SQL Server" );
			reply.WriteByte( 0xAD );
			WriteUShort( reply, 1 + 4 + abProgram.Length + 4 );
			reply.WriteByte( 0x01 );
			reply.Write( new byte[] { 0x74, 0x00, 0x00, 0x04 }, 0, 4 );
			reply.Write( abProgram, 0, abProgram.Length );
			reply.Write( new byte[] { 14, 0, 0x03, 0xE8 }, 0, 4 );
			// ENVCHANGE: database, collation, packet size
			WriteEnvChange( reply, 1, BVarchar( strDatabase ), BVarchar( "master" ) );
			byte[] abCollation = new byte[] { 5, 0, 0, 0, 0, 0 };
			Array.Copy( c_abCollation, 0, abCollation, 1, 5 );
			WriteEnvChange( reply, 7, abCollation, new byte[] { 0 } );
			WriteEnvChange( reply, 4, BVarchar( c_nPacketSize.ToString() ), BVarchar( c_nPacketSize.ToString() ) );
			byte[] abDone = Done( 0x00, 0, 0 );
			reply.Write( abDone, 0, abDone.Length );
			Send( reply.ToArray() );
			return true;
		}

		private static void WriteEnvChange( MemoryStream reply, byte nType, byte[] abNew, byte[] abOld )
		{
			reply.WriteByte( 0xE3 );
			WriteUShort( reply, 1 + abNew.Length + abOld.Length );
			reply.WriteByte( nType );
			reply.Write( abNew, 0, abNew.Length );
			reply.Write( abOld, 0, abOld.Length );
		}

		//----------- SQL batch ---------------
		private byte[] OnSqlBatch( byte[] abBatch )
		{
			// ALL_HEADERS come first, their total length in their first 4 bytes
			int nHeaders = BitConverter.ToInt32( abBatch, 0 );
			string strQuery = Encoding.Unicode.GetString( abBatch, nHeaders, abBatch.Length - nHeaders );
			return Reply( strQuery, new Hashtable(), false );
		}

		//----------- RPC ---------------
		// sp_executesql: the statement, the declaration of its parameters, then their values, each
		// an NVARCHAR of up to 4000 characters
		private byte[] OnRpc( byte[] abRpc )
		{
			int nOffset = BitConverter.ToInt32( abRpc, 0 );
			// Procedures are taken by number only. A call that names its procedure, instead of
			// giving the 0xFFFF marker and an id, gets error 2812 here, though SQL Server accepts
			// both forms.
			if ( BitConverter.ToUInt16( abRpc, nOffset ) != 0xFFFF || BitConverter.ToUInt16( abRpc, nOffset + 2 ) != c_nExecuteSql )
				return Concat( Errors( new SqlServerException( 2812, "This server executes no stored procedure but sp_executesql." ) ), ProcDone( 0x02 ) );
			// the procedure's id, then its option flags
			nOffset += 6;
			ArrayList aValues = new ArrayList();
			Hashtable aVariables = new Hashtable();
			while ( nOffset < abRpc.Length )
			{
				string strName = Encoding.Unicode.GetString( abRpc, nOffset + 1, abRpc[nOffset] * 2 );
				nOffset += 1 + abRpc[nOffset] * 2;
				// status flags, then the type, its maximum length and collation
				byte nType = abRpc[nOffset + 1];
				int nMaxLength = BitConverter.ToUInt16( abRpc, nOffset + 2 );
				nOffset += 9;
				if ( nType != 0xE7 || nMaxLength == 0xFFFF )
					return Concat( Errors( new SqlServerException( 8016, String.Format( "Parameter {0} ({1}): this server takes NVARCHAR values up to 4000 characters only.", aValues.Count + 1, strName ) ) ), ProcDone( 0x02 ) );
				string strValue = ReadUShortText( abRpc, ref nOffset );
				aValues.Add( strValue );
				if ( strName != "" )
					aVariables[strName.ToLower()] = strValue;
			}
			// The declaration, the second value, is never checked: values are bound by their names
			// alone. SQL Server compares them with the declared parameters.
			return Reply( (string)aValues[0], aVariables, true );
		}

		private static string ReadUShortText( byte[] abData, ref int nOffset )
		{
			int nLength = BitConverter.ToUInt16( abData, nOffset );
			nOffset += 2;
			if ( nLength == 0xFFFF )
				return null;
			nOffset += nLength;
			return Encoding.Unicode.GetString( abData, nOffset - nLength, nLength );
		}

		private static byte[] ProcDone( int nStatus )
		{
			byte[] abDone = Done( nStatus, 0, 0 );
			abDone[0] = c_nDoneProc;
			return abDone;
		}

		// the tokens that answer a statement: a batch's end with DONE, an RPC's with DONEPROC
		private byte[] Reply( string strQuery, Hashtable aVariables, bool bProcedure )
		{
			SqlResult result;
			try
			{
				result = m_Engine.Execute( this, strQuery, aVariables );
			}
			catch ( SqlServerException error )
			{
				return Concat( Errors( error ), bProcedure ? ProcDone( 0x02 ) : Done( 0x02, 0, 0 ) );
			}

			MemoryStream reply = new MemoryStream();
			if ( result.m_astrColumns != null )
			{
				// COLMETADATA: INTN or NVARCHAR(4000), each nullable
				reply.WriteByte( 0x81 );
				// Every string column is described as NVARCHAR(4000) with the fixed collation, and
				// every number as a four-byte INTN, whatever type SQL Server would declare for
				// that column.
				WriteUShort( reply, result.m_astrColumns.Length );
				for ( int i = 0; i < result.m_astrColumns.Length; i++ )
				{
					reply.Write( new byte[] { 0, 0, 0, 0, 0x01, 0x00 }, 0, 6 );
					if ( result.m_abIntColumns[i] )
						reply.Write( new byte[] { 0x26, 4 }, 0, 2 );
					else
					{
						reply.WriteByte( 0xE7 );
						WriteUShort( reply, 8000 );
						reply.Write( c_abCollation, 0, c_abCollation.Length );
					}
					byte[] abName = BVarchar( result.m_astrColumns[i] );
					reply.Write( abName, 0, abName.Length );
				}
				foreach ( object[] aRow in result.m_aRows )
				{
					reply.WriteByte( 0xD1 );
					for ( int i = 0; i < aRow.Length; i++ )
					{
						if ( result.m_abIntColumns[i] )
						{
							if ( aRow[i] == null )
								reply.WriteByte( 0 );
							else
							{
								reply.WriteByte( 4 );
								reply.Write( BitConverter.GetBytes( (int)aRow[i] ), 0, 4 );
							}
						}
						else if ( aRow[i] == null )
							WriteUShort( reply, 0xFFFF );
						else
						{
							byte[] abValue = Encoding.Unicode.GetBytes( (string)aRow[i] );
							WriteUShort( reply, abValue.Length );
							reply.Write( abValue, 0, abValue.Length );
						}
					}
				}
			}
			// DONE with DONE_COUNT where the statement counts rows
			byte[] abDone = result.m_nRowCount >= 0 ? Done( 0x10, 0xC1, result.m_nRowCount ) : Done( 0x00, 0, 0 );
			if ( bProcedure )
				abDone[0] = c_nDoneProc;
			reply.Write( abDone, 0, abDone.Length );
			return reply.ToArray();
		}

		//----------- tokens ---------------
		private static byte[] Done( int nStatus, int nCommand, long nRowCount )
		{
			MemoryStream done = new MemoryStream();
			done.WriteByte( 0xFD );
			WriteUShort( done, nStatus );
			WriteUShort( done, nCommand );
			done.Write( BitConverter.GetBytes( nRowCount ), 0, 8 );
			return done.ToArray();
		}

		// ERROR tokens for the error and those chained to it
		private static byte[] Errors( SqlServerException error )
		{
			MemoryStream errors = new MemoryStream();
			for ( ; error != null; error = error.m_NextError )
			{
				byte[] abMessage = Encoding.Unicode.GetBytes( error.Message );
				byte[] abServer = BVarchar( Environment.MachineName );
				errors.WriteByte( 0xAA );
				WriteUShort( errors, 4 + 1 + 1 + 2 + abMessage.Length + abServer.Length + 1 + 4 );
				errors.Write( BitConverter.GetBytes( error.m_nNumber ), 0, 4 );
				errors.WriteByte( 1 );
				errors.WriteByte( (byte)error.m_nClass );
				WriteUShort( errors, abMessage.Length / 2 );
				errors.Write( abMessage, 0, abMessage.Length );
				errors.Write( abServer, 0, abServer.Length );
				errors.WriteByte( 0 );
				errors.Write( BitConverter.GetBytes( 1 ), 0, 4 );
			}
			return errors.ToArray();
		}

		private static byte[] BVarchar( string strValue )
		{
			byte[] abText = Encoding.Unicode.GetBytes( strValue );
			byte[] abValue = new byte[abText.Length + 1];
			abValue[0] = (byte)strValue.Length;
			Array.Copy( abText, 0, abValue, 1, abText.Length );
			return abValue;
		}

		private static void WriteUShort( MemoryStream stream, int nValue )
		{
			stream.WriteByte( (byte)nValue );
			stream.WriteByte( (byte)( nValue >> 8 ) );
		}

		private static byte[] Concat( byte[] abFirst, byte[] abSecond )
		{
			byte[] abAll = new byte[abFirst.Length + abSecond.Length];
			abFirst.CopyTo( abAll, 0 );
			abSecond.CopyTo( abAll, abFirst.Length );
			return abAll;
		}
	}
}
