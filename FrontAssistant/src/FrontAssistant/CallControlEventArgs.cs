using System;

namespace FrontAssistant
{	
	/// <summary>
	/// This class contains the formation about a call. This is given by the event
	/// </summary>
	public class CallControlEventArgs: EventArgs
	{
		/// <summary>
		/// Every new instance starts with Transfer at 2, and the constructor does not change it.
		/// </summary>
		private int m_nTransfer = 2;
		// callinfo class
		private TCallInfo m_ciInfo;
		// accessors
		public TCallInfo Call
		{
			get
			{
				return m_ciInfo;
			}
			set
			{
				m_ciInfo = value;
			}
		}
		public int Transfer
		{
			get
			{ 
				return m_nTransfer; 
			}
			set 
			{ 
				m_nTransfer = value; 
			}
		}

		/// <summary>
		/// ci is stored as given, with no null check.
		/// </summary>
		public CallControlEventArgs(TCallInfo ci)
		{
			m_ciInfo = ci;
		}

	}
	
}
