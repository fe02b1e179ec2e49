/*
 * Tells Startup handlers whether the launch started this process (true) or was forwarded from a
 * later launch (false).
 */
using System;

namespace iMeetingX
{
	public class StartupEventArgs : EventArgs
	{
		public StartupEventArgs(bool newInstance)
		{
			this.m_newInstance = newInstance;
		}
	
		public bool NewInstance
		{
			get
			{
				return m_newInstance;
			}
		}
		
		private bool m_newInstance;
	}

	public delegate void StartupEventHandler(object sender, StartupEventArgs e);
}
