/*
 * Wraps a native player library, with one native player object per instance behind an integer
 * handle. The constructor creates a tool window and passes its window handle to the native Create
 * call. A negative handle means no native player exists, and every playback method then does
 * nothing or returns false. The Open, play, stop and seek methods pass the handle to the library,
 * and the Fire methods raise the matching managed events. Dispose destroys the native player and
 * the tool window, and it can be called more than once.
 */
using System;

namespace FrontAssistant
{
	public class PlayerDll : IDisposable
	{
		/// <summary>
		/// Native player handle. It is -1 when the library could not be loaded or after Dispose,
		/// and every method treats that as "no player".
		/// </summary>
		int m_hPlayer;
		PlayerToolWindow m_wndTool;
		/// <summary>
		/// Message ID given to the last Open call and returned by getMessageID. It starts empty.
		/// </summary>
		private string m_strID = "";

		[System.Runtime.InteropServices.DllImport("VMPlayerUtils.dll", EntryPoint = "Create")]
		private static extern int PlayerCreate(IntPtr hExchange);
		[System.Runtime.InteropServices.DllImport("VMPlayerUtils.dll", EntryPoint = "Destroy")]
		private static extern void PlayerDestroy(int lObject);
		[System.Runtime.InteropServices.DllImport("VMPlayerUtils.dll", EntryPoint = "OpenWithBuffer")]
		private static unsafe extern void PlayerOpenWithBuffer(int lObject, int nDevID, byte* lpBuffer, int nBufSize);
		[System.Runtime.InteropServices.DllImport("VMPlayerUtils.dll", EntryPoint = "Open")]
		private static extern void PlayerOpen(int lObject, int nDevID, string lpMessageURL, string lpUser);
		[System.Runtime.InteropServices.DllImport("VMPlayerUtils.dll", EntryPoint = "Close")]
		private static extern bool PlayerClose(int lObject);
		[System.Runtime.InteropServices.DllImport("VMPlayerUtils.dll", EntryPoint = "IsOpen")]
		private static extern bool PlayerIsOpen(int lObject);
		[System.Runtime.InteropServices.DllImport("VMPlayerUtils.dll", EntryPoint = "IsPlaying")]
		private static extern bool PlayerIsPlaying(int lObject);
		[System.Runtime.InteropServices.DllImport("VMPlayerUtils.dll", EntryPoint = "Play")]
		private static extern void PlayerPlay(int lObject);
		[System.Runtime.InteropServices.DllImport("VMPlayerUtils.dll", EntryPoint = "Stop")]
		private static extern void PlayerStop(int lObject);
		[System.Runtime.InteropServices.DllImport("VMPlayerUtils.dll", EntryPoint = "Pause")]
		private static extern void PlayerPause(int lObject);
		[System.Runtime.InteropServices.DllImport("VMPlayerUtils.dll", EntryPoint = "Rewind")]
		private static extern void PlayerRewind(int lObject, int nMSecs);
		[System.Runtime.InteropServices.DllImport("VMPlayerUtils.dll", EntryPoint = "FF")]
		private static extern void PlayerForward(int lObject, int nMSecs);

		public int Handle { get { return m_hPlayer; } }

		public PlayerDll()
		{
			// The window is created before the native player so that its handle can be passed to
			// Create.
			m_wndTool = new PlayerToolWindow(this);
			try 
			{
				m_hPlayer = PlayerCreate(m_wndTool.Handle);
			} 
			catch (DllNotFoundException) 
			{
				// Only a missing DLL is caught here. The instance stays usable, but every later
				// call becomes a no-op or returns false.
				m_hPlayer = -1;
			}
		}

		public void Dispose()
		{
			if (m_hPlayer >= 0) 
			{
				PlayerDestroy(m_hPlayer);
				// Resetting the handle stops a second Dispose from destroying the same native
				// object again, and it turns later calls into no-ops.
				m_hPlayer = -1;
			}
			if (m_wndTool == null)
				return;
			m_wndTool.Dispose();
			m_wndTool = null;
		}

		#region events

		public event EventHandler OnOpen;
		/// <summary>
		/// Each Fire method is public so that code outside this class can raise its event. With no
		/// subscribers it does nothing.
		/// </summary>
		public void FireOpen()
		{
			if (OnOpen == null)
				return;
			OnOpen(this, new EventArgs());
		}

		public event EventHandler OnClose;
		public void FireClose()
		{
			if (OnClose == null)
				return;
			OnClose(this, new EventArgs());
		}

		public event EventHandler OnStart;
		public void FireStart()
		{
			if (OnStart == null)
				return;
			OnStart(this, new EventArgs());
		}

		public event EventHandler OnStop;
		public void FireStop()
		{
			if (OnStop == null)
				return;
			OnStop(this, new EventArgs());
		}

		public event EventHandler OnPaused;
		public void FirePaused()
		{
			if (OnPaused == null)
				return;
			OnPaused(this, new EventArgs());
		}

		public event PositionChangeEventHandler OnPositionChange;
		public void FirePositionChange(int nPosition)
		{
			if (OnPositionChange == null)
				return;
			OnPositionChange(this, nPosition);
		}

		#endregion

		/// <summary>
		/// The pointer must address at least nBufSize readable bytes for the call. The message ID
		/// is stored even when no player exists, and any exception from the native call is
		/// swallowed.
		/// </summary>
		public unsafe void Open(int nDevId, string strMessageID, byte* lpBuffer, int nBufSize)
		{
			try
			{
				m_strID = strMessageID;
				if (m_hPlayer < 0)
					return;
				PlayerOpenWithBuffer(m_hPlayer, nDevId, lpBuffer, nBufSize);
			}
			catch(Exception ){}
		}
		/// <summary>
		/// Works like the buffer overload, but gives the native player a URL and a user name
		/// instead of raw bytes.
		/// </summary>
		public void Open(int nDevId, string strMessageID, string strMessageURL, string strUser)
		{
			try
			{
				m_strID = strMessageID;
				if (m_hPlayer < 0)
					return;
				PlayerOpen(m_hPlayer, nDevId, strMessageURL, strUser);
			}
			catch(Exception ){}
		}
		public bool Close()
		{
			// Short-circuit evaluation means the native Close is never called without a player,
			// and the result is then false.
			return (m_hPlayer >= 0 && PlayerClose(m_hPlayer));
		}

		public string getMessageID()
		{
			return m_strID;
		}

		/// <summary>
		/// Exceptions from the native call are swallowed and reported as false, the same as having
		/// no player.
		/// </summary>
		public bool IsOpen()
		{
			try 
			{
				if (m_hPlayer >= 0)
					return PlayerIsOpen(m_hPlayer);
			}
			catch(Exception ){}
			return false;
		}

		public bool IsPlaying()
		{
			try 
			{
				if (m_hPlayer >= 0)
					return PlayerIsPlaying(m_hPlayer);
			}
			catch(Exception ){}
			return false;
		}

		/// <summary>
		/// Unlike Open and IsOpen, Play through Forward do not catch exceptions from their native
		/// calls.
		/// </summary>
		public void Play()
		{
			if (m_hPlayer < 0)
				return;
			PlayerPlay(m_hPlayer);
		}

		public void Stop()
		{
			if (m_hPlayer < 0)
				return;
			PlayerStop(m_hPlayer);
		}

		public void Pause()
		{
			if (m_hPlayer < 0)
				return;
			PlayerPause(m_hPlayer);
		}

		/// <summary>
		/// nMSecs is passed unchanged as milliseconds to move back. Forward does the same going
		/// ahead.
		/// </summary>
		public void Rewind(int nMSecs)
		{
			if (m_hPlayer < 0)
				return;
			PlayerRewind(m_hPlayer, nMSecs);
		}

		public void Forward(int nMSecs)
		{
			if (m_hPlayer < 0)
				return;
			PlayerForward(m_hPlayer, nMSecs);
		}
	}
}
