using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using SqlServerStandIn;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace QuestDBUtility.Tests
{
	// the SQL Server stand-in on a data folder of the test's own, at the port of the tests' App.config
	public class StandIn : IDisposable
	{
		public const string c_strDefaultSAPassword = "SA_PASSWORD_PLACEHOLDER";
		public string m_strDataFolder = Path.Combine( Path.GetTempPath(), "questdb-" + Guid.NewGuid().ToString( "N" ) );
		private TdsServer m_Server;

		public StandIn() : this( c_strDefaultSAPassword )
		{
		}

		public StandIn( string strSAPassword )
		{
			Directory.CreateDirectory( Path.Combine( m_strDataFolder, "Quest" ) );
			File.WriteAllText( UsersFile, "dbo,sa,db_owner\nroot,root,db_owner\n" );
			WriteEvents();
			m_Server = new TdsServer( m_strDataFolder, strSAPassword, "root-password", IPAddress.Loopback, 14339 );
			m_Server.Start();
		}

		public string EventsFile { get { return Path.Combine( m_strDataFolder, "Quest", "Events.txt" ); } }
		public string UsersFile { get { return Path.Combine( m_strDataFolder, "Quest", "Users.txt" ); } }

		public void WriteEvents( params DateTime[] aEvents )
		{
			List<string> aLines = new List<string>();
			foreach ( DateTime dtEvent in aEvents )
				aLines.Add( dtEvent.ToString( "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture ) );
			File.WriteAllLines( EventsFile, aLines.ToArray() );
		}

		// nCount events spread evenly over nDays days, ending now
		public void WriteEventsOver( int nCount, double dDays )
		{
			DateTime[] aEvents = new DateTime[nCount];
			DateTime dtLast = DateTime.Today.AddHours( 12 );
			for ( int i = 0; i < nCount; i++ )
				aEvents[i] = dtLast.AddDays( -dDays * i / ( nCount - 1 ) );
			WriteEvents( aEvents );
		}

		public string[] ReadEvents()
		{
			return File.ReadAllLines( EventsFile );
		}

		public void Dispose()
		{
			m_Server.Stop();
			Directory.Delete( m_strDataFolder, true );
		}
	}

	// answers the modal dialogs that the next steps show, in order, and keeps what each said
	public class DialogAnswers : IDisposable
	{
		public List<string> m_aTexts = new List<string>();
		private Queue<Func<Form, DialogResult>> m_Answers = new Queue<Func<Form, DialogResult>>();
		private System.Windows.Forms.Timer m_Timer = new System.Windows.Forms.Timer();

		public DialogAnswers( params object[] aAnswers )
		{
			foreach ( object answer in aAnswers )
			{
				if ( answer is DialogResult )
				{
					DialogResult result = (DialogResult)answer;
					m_Answers.Enqueue( delegate( Form dialog ) { return result; } );
				}
				else
					m_Answers.Enqueue( (Func<Form, DialogResult>)answer );
			}
			m_Timer.Interval = 50;
			m_Timer.Tick += new EventHandler( OnTick );
			m_Timer.Start();
		}

		private void OnTick( object sender, EventArgs e )
		{
			foreach ( Form dialog in Application.OpenForms )
			{
				if ( !dialog.Modal || !dialog.Visible || dialog.DialogResult != DialogResult.None )
					continue;
				FieldInfo text = dialog.GetType().GetField( "msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance );
				m_aTexts.Add( text != null ? (string)text.GetValue( dialog ) : dialog.Text );
				dialog.DialogResult = m_Answers.Count > 0 ? m_Answers.Dequeue()( dialog ) : DialogResult.Cancel;
				return;
			}
		}

		public void Dispose()
		{
			m_Timer.Stop();
			m_Timer.Dispose();
		}
	}

	// runs a test's steps in a thread of their own and aborts them past the time limit, so that a
	// hung handler fails its test and does not stall the run (on the runner's threads Mono defers
	// the abort for good)
	public static class TimeLimit
	{
		public static void Run( int nSeconds, ThreadStart steps )
		{
			Exception failure = null;
			Thread thread = new Thread( delegate()
			{
				try
				{
					steps();
				}
				catch ( ThreadAbortException )
				{
					Thread.ResetAbort();
					failure = new TimeoutException( "The test did not end in " + nSeconds + " s." );
				}
				catch ( Exception exception )
				{
					failure = exception;
				}
			} );
			thread.Start();
			if ( !thread.Join( nSeconds * 1000 ) )
			{
				thread.Abort();
				if ( !thread.Join( 10000 ) )
					throw new TimeoutException( "The test did not end in " + nSeconds + " s and could not be aborted." );
			}
			if ( failure != null )
				ExceptionDispatchInfo.Capture( failure ).Throw();
		}
	}

	// the program's window, open and active as a user has it
	public class MainWindow : IDisposable
	{
		public QuestDBUtility m_Form = new QuestDBUtility();

		public MainWindow()
		{
			m_Form.Show();
			WaitActive();
		}

		// handlers read Form.ActiveForm, so each step waits until the window is active again
		public void WaitActive()
		{
			DateTime dtUntil = DateTime.Now.AddSeconds( 10 );
			m_Form.Activate();
			while ( Form.ActiveForm != m_Form && DateTime.Now < dtUntil )
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep( 20 );
			}
			Assert.Same( m_Form, Form.ActiveForm );
		}

		public T Find<T>( string strName ) where T : Control
		{
			return (T)m_Form.Controls.Find( strName, true )[0];
		}

		public List<string> Click( string strButton, params object[] aAnswers )
		{
			WaitActive();
			using ( DialogAnswers answers = new DialogAnswers( aAnswers ) )
			{
				Find<Button>( strButton ).PerformClick();
				return answers.m_aTexts;
			}
		}

		// clicks a task link of the task list
		public List<string> ClickTask( string strItemName, params object[] aAnswers )
		{
			WaitActive();
			LinkLabel link = Find<LinkLabel>( strItemName );
			using ( DialogAnswers answers = new DialogAnswers( aAnswers ) )
			{
				typeof( LinkLabel ).GetMethod( "OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance )
					.Invoke( link, new object[] { new LinkLabelLinkClickedEventArgs( link.Links[0] ) } );
				return answers.m_aTexts;
			}
		}

		public string Status
		{
			get { return Find<StatusBar>( "statusBar" ).Panels[0].Text; }
		}

		public string Page
		{
			get { return Find<TabControl>( "tabTaskOptions" ).SelectedTab.Name; }
		}

		public void Dispose()
		{
			m_Form.Close();
			m_Form.Dispose();
		}
	}
}
