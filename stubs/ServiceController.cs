// Stand-in for System.ServiceProcess.ServiceController, compiled in place of the framework's
// assembly: under Mono setting ServiceName throws, and these machines have no Windows service
// manager. Each installed service is a file named after the service in the folder "services"
// under the system temp folder, holding its status (Running or Stopped).
using System;
using System.IO;
using System.Threading;

namespace System.ServiceProcess
{
	public enum ServiceControllerStatus
	{
		Stopped = 1,
		StartPending = 2,
		StopPending = 3,
		Running = 4,
		ContinuePending = 5,
		PausePending = 6,
		Paused = 7,
	}

	public class ServiceController : System.ComponentModel.Component
	{
		private string m_strServiceName = "";
		private bool m_bStatusRead = false;
		private ServiceControllerStatus m_Status = ServiceControllerStatus.Stopped;

		public ServiceController()
		{
		}

		public ServiceController( string strServiceName )
		{
			m_strServiceName = strServiceName;
		}

		private static string ServicesFolder
		{
			get { return Path.Combine( Path.GetTempPath(), "services" ); }
		}

		private string StatusFile
		{
			get { return Path.Combine( ServicesFolder, m_strServiceName ); }
		}

		public string ServiceName
		{
			get { return m_strServiceName; }
			set
			{
				m_strServiceName = value;
				m_bStatusRead = false;
			}
		}

		// the status as of the last Refresh; a service that is not installed throws
		public ServiceControllerStatus Status
		{
			get
			{
				if ( !m_bStatusRead )
				{
					if ( !File.Exists( StatusFile ) )
						throw new InvalidOperationException( "Service " + m_strServiceName + " was not found on computer '.'." );
					m_Status = (ServiceControllerStatus)Enum.Parse( typeof( ServiceControllerStatus ), File.ReadAllText( StatusFile ).Trim() );
					m_bStatusRead = true;
				}
				return m_Status;
			}
		}

		// the next read of Status reads the file again
		public void Refresh()
		{
			m_bStatusRead = false;
		}

		public void Start()
		{
			WriteStatus( ServiceControllerStatus.Running );
		}

		public void Stop()
		{
			WriteStatus( ServiceControllerStatus.Stopped );
		}

		private void WriteStatus( ServiceControllerStatus status )
		{
			Refresh();
			if ( Status != status )
				File.WriteAllText( StatusFile, status.ToString() );
		}

		public void WaitForStatus( ServiceControllerStatus desiredStatus )
		{
			Refresh();
			while ( Status != desiredStatus )
			{
				Thread.Sleep( 100 );
				Refresh();
			}
		}

		public static ServiceController[] GetServices()
		{
			if ( !Directory.Exists( ServicesFolder ) )
				return new ServiceController[0];
			string[] astrFiles = Directory.GetFiles( ServicesFolder );
			ServiceController[] aServices = new ServiceController[astrFiles.Length];
			for ( int i = 0; i < astrFiles.Length; i++ )
				aServices[i] = new ServiceController( Path.GetFileName( astrFiles[i] ) );
			return aServices;
		}
	}
}
