/*
 * Carries the arguments of one launch, and whether that launch started this process, to
 * StartupArguments handlers.
 */
using System;

namespace iMeetingX
{
	public class StartupArgumentsEventArgs : EventArgs
	{
        public StartupArgumentsEventArgs(String[] args, bool newInstance)
		{
			this.m_newInstance = newInstance;
            // Copied into a new list, so handlers editing Arguments leave the caller's array
            // unchanged.
            m_args = new System.Collections.Generic.List<String>();
            m_args.AddRange(args);
		}
		public System.Collections.Generic.List<String> Arguments
		{
			get
			{
				return m_args;
			}
		}
		
		public bool NewInstance
		{
			get
			{
				return m_newInstance;
			}
		}
		
		private bool m_newInstance;
        private System.Collections.Generic.List<String> m_args;
	}

	public delegate void StartupArgumentsEventHandler(object sender, StartupArgumentsEventArgs e);
}
