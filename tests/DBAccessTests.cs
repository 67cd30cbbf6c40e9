/*
 * Runs DBAccess against a StandIn server with its own data folder. The tests cover information on
 * an empty table, ending root sessions and a refused sa login. Each StandIn sits in a using block,
 * so its server stops and its folder is deleted when the test ends.
 */
using System;
using System.Data.SqlClient;
using Xunit;

namespace QuestDBUtility.Tests
{
	public class DBAccessTests
	{
		[Fact]
		public void EmptyTableGivesNoEventsAndForecast()
		{
			using ( StandIn server = new StandIn() )
			{
				// A new StandIn writes an Events file with no lines, so both the count and the
				// rate are zero and the rate is marked as a forecast.
				DBAccess.SDBInformation info = new DBAccess.SDBInformation();
				new DBAccess().GetDBInformation( ref info, 60 );
				Assert.Equal( 0, info.m_nEventsCount );
				Assert.Equal( 0.0, info.m_dEventPerMonth );
				Assert.True( info.m_bIsPrognose );
			}
		}

		[Fact]
		public void KillQuestConnectionsEndsRootSessions()
		{
			using ( StandIn server = new StandIn() )
			using ( SqlConnection conRoot = new SqlConnection( "server=127.0.0.1,14339;Database=Quest;User ID=root;Password=root-password;Pooling=False" ) )
			{
				conRoot.Open();
				// Under TimeLimit, a hung kill fails this test instead of stalling the run.
				TimeLimit.Run( 30, delegate() { new DBAccess().KillQuestConnections(); } );
				// The session that was opened before the kill can no longer run a query.
				Assert.Throws<SqlException>( delegate { new SqlCommand( "select COUNT(*) as EventsCount from Events", conRoot ).ExecuteScalar(); } );
			}
		}

		[Fact]
		public void WrongPasswordFailsLogin()
		{
			using ( StandIn server = new StandIn() )
			{
				server.WriteEventsOver( 3, 400 );
				DBAccess provider = new DBAccess();
				provider.SAPassword = "wrong";
				SqlException error = Assert.Throws<SqlException>( delegate { provider.ClearDatabase( 1, 60 ); } );
				Assert.Equal( 18456, error.Number );
				Assert.Contains( "Login failed for user 'sa'.", error.Message );
				// The refused login leaves all three events in place.
				Assert.Equal( 3, server.ReadEvents().Length );
			}
		}
	}
}
