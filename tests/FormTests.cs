/*
 * Drives the QuestDBUtility window through MainWindow, pressing buttons and task links.
 * DialogAnswers closes each modal dialog in order and collects its text. The tests check pages,
 * status texts and the data the StandIn server holds afterwards. Only the tests of the opening
 * page and of the path checks run without a StandIn.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace QuestDBUtility.Tests
{
	public class FormTests
	{
		/// <summary>
		/// Each answer passed to Click or ClickTask closes the next modal dialog with that result;
		/// a dialog left without an answer gets Cancel.
		/// </summary>
		private const DialogResult OK = DialogResult.OK;
		private const DialogResult Cancel = DialogResult.Cancel;
		private const DialogResult Yes = DialogResult.Yes;
		private const DialogResult No = DialogResult.No;

		[Fact]
		public void WindowOpensOnClearPage()
		{
			using ( MainWindow window = new MainWindow() )
			{
				Assert.Equal( "tabPageClearDB", window.Page );
				Assert.Equal( "Очистка БД: готово", window.Status );
				Assert.Equal( "Очистить", window.Find<Button>( "buttonClearDB" ).Text );
			}
		}

		[Fact]
		public void TaskLinksSwitchPages()
		{
			using ( StandIn server = new StandIn() )
			using ( MainWindow window = new MainWindow() )
			{
				window.ClickTask( "navBarItemBackupDB" );
				Assert.Equal( "tabPageBackupDB", window.Page );
				Assert.Equal( "Сохранение БД: готово", window.Status );
				window.ClickTask( "navBarItemRestoreDB" );
				Assert.Equal( "tabPageRestoreDB", window.Page );
				Assert.Equal( "Восстановление БД: готово", window.Status );
				// With a reachable server, the Information page opens without showing any dialog.
				Assert.Empty( window.ClickTask( "navBarItemInformation" ) );
				Assert.Equal( "tabPageInformation", window.Page );
				Assert.Equal( "Информация: готово", window.Status );
				window.ClickTask( "navBarItemClearDB" );
				Assert.Equal( "tabPageClearDB", window.Page );
				Assert.Equal( "Очистка БД: готово", window.Status );
			}
		}

		/// <summary>
		/// Builds an answer that types the password and presses the named button. DialogAnswers
		/// then assigns whatever result that click left on the dialog, so OK and Cancel act as a
		/// user's click would.
		/// </summary>
		private static Func<Form, DialogResult> EnterPassword( string strPassword, string strButton )
		{
			return delegate( Form dialog )
			{
				dialog.Controls.Find( "textBoxPassword", true )[0].Text = strPassword;
				( (Button)dialog.Controls.Find( strButton, true )[0] ).PerformClick();
				return dialog.DialogResult;
			};
		}

		[Fact]
		public void SettingsDialogPasswordReachesServer()
		{
			using ( StandIn server = new StandIn( "Another-sa-password" ) )
			using ( MainWindow window = new MainWindow() )
			{
				server.WriteEventsOver( 3, 2 );
				// The server's sa password differs from the default, so the first Information
				// query fails and its dialog is answered No.
				window.ClickTask( "navBarItemInformation", No );
				// Reads the form's private DBProvider field to see which password it holds.
				DBAccess provider = (DBAccess)typeof( QuestDBUtility ).GetField( "DBProvider", BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( window.m_Form );

				// Cancel keeps the default password, so the next refresh still fails and its
				// second dialog carries the login error.
				window.Click( "button4", EnterPassword( "Another-sa-password", "buttonCancel" ) );
				Assert.Equal( StandIn.c_strDefaultSAPassword, provider.SAPassword );
				List<string> aTexts = window.Click( "buttonRefresh", Yes, OK );
				Assert.Contains( "Login failed for user 'sa'.", aTexts[1] );

				// OK stores the password, so the refresh shows no dialog and reads all three
				// events.
				window.Click( "button4", EnterPassword( "Another-sa-password", "buttonOK" ) );
				Assert.Empty( window.Click( "buttonRefresh" ) );
				Assert.Equal( "3", window.Find<TextBox>( "textBoxEventsCount" ).Text );
			}
		}

		[Fact]
		public void ClearDeletesOnlyEventsOlderThanMonths()
		{
			using ( StandIn server = new StandIn() )
			using ( MainWindow window = new MainWindow() )
			{
				DateTime dtLimit = DateTime.Now.AddMonths( -12 );
				// The events fall one hour before the 12-month limit, one hour after it and
				// yesterday, so only the first is old enough to delete.
				server.WriteEvents( dtLimit.AddHours( -1 ), dtLimit.AddHours( 1 ), DateTime.Now.AddDays( -1 ) );

				window.Click( "buttonClearDB", Cancel );
				Assert.Equal( 3, server.ReadEvents().Length );

				List<string> aTexts = window.Click( "buttonClearDB", OK, OK );
				Assert.Equal( "Будут удалены события старше чем 12 месяцев. Продолжить?", aTexts[0] );
				Assert.Equal( "Удаление выполнено успешно.", aTexts[1] );
				Assert.Equal( 2, server.ReadEvents().Length );
				Assert.StartsWith( dtLimit.AddHours( 1 ).ToString( "yyyy-MM-dd HH:mm:ss" ), server.ReadEvents()[0] );
			}
		}

		[Fact]
		public void BackupThenTwoRestoresBringBackEventsAndRestartService()
		{
			TimeLimit.Run( 60, delegate()
			{
				string strBackup = Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString( "N" ) + ".bak" );
				// The test reads the service state from this file. It must read Stopped while the
				// restore's second dialog is open, and Running after the click returns.
				string strService = Path.Combine( Path.GetTempPath(), "services", "Quest2LogicService" );
				Directory.CreateDirectory( Path.GetDirectoryName( strService ) );
				File.WriteAllText( strService, "Running" );
				try
				{
					using ( StandIn server = new StandIn() )
					using ( MainWindow window = new MainWindow() )
					{
						server.WriteEventsOver( 5, 10 );
						string[] astrBackedUp = server.ReadEvents();
						window.ClickTask( "navBarItemBackupDB" );
						window.Find<TextBox>( "textBoxBackupPath" ).Text = strBackup;
						Assert.Equal( new string[] { "Создание резервной копии выполнено успешно." }, window.Click( "buttonBackup", OK ).ToArray() );

						window.ClickTask( "navBarItemRestoreDB" );
						window.Find<TextBox>( "textBoxRestorePath" ).Text = strBackup;
						// the second restore in one window finds the logic server's mutex free again
						for ( int nRestore = 0; nRestore < 2; nRestore++ )
						{
							// Before each restore, one new event and a users list without root
							// differ from the backup, so the asserts pass only if the restore
							// replaced both.
							server.WriteEvents( DateTime.Now );
							File.WriteAllText( server.UsersFile, "dbo,sa,db_owner\n" );
							// the logic server still holds its mutex for a second after its service stopped
							ManualResetEvent held = new ManualResetEvent( false );
							// A Mutex must be released on the thread that owns it, so that thread
							// holds it and releases it itself; WaitOne ensures it is held before
							// the restore starts.
							new Thread( delegate()
							{
								using ( Mutex mutex = new Mutex( true, "Pribeza.Quest2.LogicServer" ) )
								{
									held.Set();
									Thread.Sleep( 1000 );
									mutex.ReleaseMutex();
								}
							} ).Start();
							held.WaitOne();
							string strServiceDuringRestore = null;
							// The first answer confirms the restore; the second reads the service
							// file while the success message is still open.
							List<string> aTexts = window.Click( "buttonRestore", OK, (Func<Form, DialogResult>)delegate( Form dialog )
							{
								strServiceDuringRestore = File.ReadAllText( strService );
								return OK;
							} );
							Assert.Equal( "Восстановление выполнено успешно.", aTexts[1] );
							Assert.Equal( astrBackedUp, server.ReadEvents() );
							Assert.Contains( "root,root,db_owner", File.ReadAllLines( server.UsersFile ) );
							Assert.Equal( "Stopped", strServiceDuringRestore );
							Assert.Equal( "Running", File.ReadAllText( strService ) );
						}
					}
				}
				finally
				{
					File.Delete( strService );
					File.Delete( strBackup );
				}
			} );
		}

		[Fact]
		public void RestoreFromFileThatIsNotBackupShowsServerMessage()
		{
			string strFile = Path.GetTempFileName();
			File.WriteAllText( strFile, "not a backup\n" );
			try
			{
				using ( StandIn server = new StandIn() )
				using ( MainWindow window = new MainWindow() )
				{
					server.WriteEventsOver( 3, 2 );
					window.ClickTask( "navBarItemRestoreDB" );
					window.Find<TextBox>( "textBoxRestorePath" ).Text = strFile;
					// OK confirms the restore. The failure then shows in the second dialog, Yes
					// asks for the full text, and the third dialog shows the server's message.
					List<string> aTexts = window.Click( "buttonRestore", OK, Yes, OK );
					Assert.Equal( "Не удалось восстановить Базу Данных.\nПоказать полный текст ошибки?", aTexts[1] );
					Assert.Contains( "is incorrectly formed", aTexts[2] );
					Assert.Equal( 3, server.ReadEvents().Length );
				}
			}
			finally
			{
				File.Delete( strFile );
			}
		}

		[Fact]
		public void BackupAndRestorePathsAreChecked()
		{
			string strBackup = Path.GetTempFileName();
			File.WriteAllText( strBackup, "kept" );
			try
			{
				// No StandIn runs here, so each click must stop at its path check with exactly one
				// message.
				using ( MainWindow window = new MainWindow() )
				{
					window.ClickTask( "navBarItemRestoreDB" );
					Assert.Equal( new string[] { "Не задан путь к файлу резервной копии базы данных!" }, window.Click( "buttonRestore", OK ).ToArray() );
					window.Find<TextBox>( "textBoxRestorePath" ).Text = strBackup + ".missing";
					Assert.Equal( new string[] { "Путь к файлу резервной копии базы данных задан неверно!" }, window.Click( "buttonRestore", OK ).ToArray() );
					window.ClickTask( "navBarItemBackupDB" );
					Assert.Equal( new string[] { "Не задан путь к файлу резервной копии базы данных!" }, window.Click( "buttonBackup", OK ).ToArray() );
					window.Find<TextBox>( "textBoxBackupPath" ).Text = strBackup;
					// Cancel at the overwrite prompt must leave the file's content untouched.
					Assert.Equal( new string[] { "Заменить существующий файл резервной копии?" }, window.Click( "buttonBackup", Cancel ).ToArray() );
					Assert.Equal( "kept", File.ReadAllText( strBackup ) );
				}
			}
			finally
			{
				File.Delete( strBackup );
			}
		}

		[Fact]
		public void InformationShowsSizeCountAndMonthlyRate()
		{
			using ( StandIn server = new StandIn() )
			using ( MainWindow window = new MainWindow() )
			{
				// WriteEventsOver puts the first and last events exactly 61 days apart. Both
				// expected rates match a 30.5-day month: 1000 / (61 / 30.5) = 500 and 100 / (10 /
				// 30.5) = 305.
				server.WriteEventsOver( 1000, 61 );
				window.ClickTask( "navBarItemInformation" );
				// The expected size is both data files together in units of 1048576 bytes, shown
				// with two decimals and group separators.
				long nBytes = new FileInfo( server.EventsFile ).Length + new FileInfo( server.UsersFile ).Length;
				Assert.Equal( ( nBytes / 1048576.0 ).ToString( "#,##0.00" ), window.Find<TextBox>( "textBoxDBSize" ).Text );
				Assert.Equal( "1000", window.Find<TextBox>( "textBoxEventsCount" ).Text );
				Assert.Equal( "500", window.Find<TextBox>( "textBoxEventsPerMonth" ).Text );
				Assert.Equal( "Событий в месяц:", window.Find<Label>( "labelEventsPerMonth" ).Text );

				// under one month of data, the rate is a forecast: 100 events in 10 days give 305 a month
				server.WriteEventsOver( 100, 10 );
				window.Click( "buttonRefresh" );
				Assert.Equal( "305", window.Find<TextBox>( "textBoxEventsPerMonth" ).Text );
				Assert.Equal( "Cобытий в месяц (прогноз):", window.Find<Label>( "labelEventsPerMonth" ).Text );
			}
		}
	}
}
