/*
 * Runs a background thread that repeatedly calls the socket's Readable with 3000. When that
 * returns true, it sets the shared ManualResetEvent, which it never resets, and sleeps 500 ms. The
 * constructor starts the thread at once, and Finish stops it.
 */
using System;
using System.Net;
using System.Threading;

namespace DorbeNor {
	internal class SelvatorReadWaitThread {
		private IPEndPoint m_epServer;
		private SelvatorSocket m_Socket;
		private ManualResetEvent m_evReadWrite;
		private Thread m_Thread;

		public SelvatorReadWaitThread(IPEndPoint epServer, SelvatorSocket socket, ManualResetEvent evReadWrite)	 {
			m_epServer= epServer;
			m_Socket = socket;
			m_evReadWrite = evReadWrite;
			m_Thread = new Thread(this.Run) ;
			m_Thread.IsBackground = true;
			m_Thread.Start() ;
		}

		/// <summary>
		/// Aborts the thread, then blocks until Run has exited.
		/// </summary>
		public void Finish() {
			m_Thread.Abort();
			m_Thread.Join();
		}

		private void Run() {

			try {
				while (m_Thread.IsAlive) {

					if(m_Socket == null) break;

					if(m_Socket.Readable(3000)) {
						if(m_evReadWrite == null) break;
						m_evReadWrite.Set();
						if(! m_Thread.IsAlive) break;
						Thread.Sleep(500);
					}
				}
			} catch(ThreadAbortException) {
			} catch(Exception e) {
				System.Console.WriteLine("SelvatorReadWaitThread::Run()  Error '{0}'", e);
			}
		}
	}
}
