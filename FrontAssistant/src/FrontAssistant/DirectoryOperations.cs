/*
 * Downloads the company directory page by page on its own foreground thread and reports progress
 * to subscribers, marshalling each callback onto a sync object's thread when one is given. The
 * caller sets the connection and prime user and then calls Start. Run asks for the page count,
 * then fetches pages in index order and raises OnReadingPage with each page's index and records.
 * Every real change of Status raises OnStatusChanged. Abort stops the thread and, when called off
 * the sync thread, waits for it to end. Alongside are event-argument types and a directory entry
 * record whose fields default to empty strings.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Collections;
using System.Resources;
using Front;

namespace FrontAssistant
{
    #region DirectoryLoadEvent class
    /// <summary>
    /// Flags whether a directory load is the initial one; the parameterless constructor leaves it
    /// false.
    /// </summary>
    public class DirectoryLoadEvent : EventArgs
    {
        public bool m_bInitialLoadEvent;

        public DirectoryLoadEvent() 
        {
            m_bInitialLoadEvent = false;
        }
    }
    #endregion


    #region DownloadThread Class
    internal class DownloadThread
    {
        #region Declarations
        public const int STATUS_NONE = 0;
        public const int STATUS_STARTING = 1;
        public const int STATUS_CONNECTING = 2;
        public const int STATUS_READING = 3;
        public const int STATUS_COMPLETED = 4;
        public const int STATUS_CANCELLED = 5;
        public const int STATUS_FAILED = 6;
        // Names the Directory module reads; a failed run counts as drained.
        public const int C_STATUS_WAITING_TO_RUN = STATUS_NONE;
        public const int C_STATUS_DOWNLOADING = STATUS_STARTING;
        public const int C_STATUS_CONNECTING = STATUS_CONNECTING;
        public const int C_STATUS_READING = STATUS_READING;
        public const int C_STATUS_OK = STATUS_COMPLETED;
        public const int C_STATUS_DRAINED = STATUS_FAILED;

        private PortalSDK m_portalSDK = null;
        private PortalSDKUser m_primeUser = null;
        private Thread m_Thread;
		private ISynchronizeInvoke m_SyncObj;
        /// <summary>
        /// Never assigned before Run, so it starts at 0 (STATUS_NONE, also
        /// C_STATUS_WAITING_TO_RUN), and the setter compares against that value.
        /// </summary>
        private int m_nStatus;
        /// <summary>
        /// Stays 0 until Run has the page count; it is not reset if the count call fails.
        /// </summary>
        private int m_nPages;
        #endregion

        #region Properties
        public int PageCount
        {
            get
            {
                return m_nPages;
            }
        }
        public PortalSDK DBAgentConnection
        {
            get { return m_portalSDK; }
            set { m_portalSDK = value; }
        }
        public PortalSDKUser DBAgentPrimeUser
        {
            get { return m_primeUser; }
            set { m_primeUser = value; }
        }
        public int Status
		{
			get
			{
				return m_nStatus;
			}
			set 
			{ 
                // don't update twice
                if (m_nStatus == value)
                    return;

                m_nStatus = value;

				if (OnStatusChanged == null) 
					return;
	
				// Each handler is called separately so that each one can be marshalled through
				// SyncInvoke, which blocks this thread until that handler returns. A normal run
				// therefore raises four events: STARTING, CONNECTING, READING and COMPLETED.
				Delegate[] myDelegates = OnStatusChanged.GetInvocationList();
				if ((myDelegates != null) && (myDelegates.Length > 0))
				{
					EventArgs ea = new EventArgs();
					foreach (Delegate delFunc in myDelegates)
					{
						if (m_SyncObj != null)
							SyncInvoke(delFunc, new object[] {this, ea});
						else
							delFunc.DynamicInvoke(new object[] {this, ea});
					}
				}
			} 
		}
		#endregion

        #region Events
        public event EventHandler OnStatusChanged;
        public event DownloadReadingEventHandler OnReadingPage;
        #endregion

        public DownloadThread(ISynchronizeInvoke SyncObj)
        {
            m_SyncObj = SyncObj;
        }

        /// <summary>
        /// Invokes on the sync object's thread. The main window's handle is recreated at login (it is put in the
        /// taskbar) while this thread may already report; Invoke throws while there is no handle, so it waits for
        /// the new one rather than ending the download.
        /// </summary>
        private object SyncInvoke(Delegate method, object[] args)
        {
            // A missing handle is retried while n is 0 to 49, which gives 50 sleeps of 100 ms, or
            // about 5 seconds. At n = 50 the filter fails and the exception propagates. Any other
            // exception, or a disposed control, propagates at once.
            for (int n = 0; ; n++)
            {
                try
                {
                    return m_SyncObj.Invoke(method, args);
                }
                catch (InvalidOperationException) when (n < 50 && m_SyncObj is System.Windows.Forms.Control control && !control.IsHandleCreated && !control.IsDisposed)
                {
                    Thread.Sleep(100);
                }
            }
        }

        #region Start/Stop Methods
        /// <summary>
        /// Returns true even when Thread.Start throws; that exception is only written to the
        /// console. Each call creates a new thread and replaces m_Thread.
        /// </summary>
        public bool Start()
        {
            this.m_Thread = new Thread(new ThreadStart(this.Run));
            // Set this as not being a background thread, meaning
            // we need to join it before this program ends
            this.m_Thread.IsBackground = false;

            try
            {
                this.m_Thread.Start();
            }
            catch (ThreadStateException exc)
            {
                System.Console.Write(exc.ToString());
            }

            return true;
        }

        public void Abort()
        {
            if (this.m_Thread == null)
                return;
            // The abort surfaces in Run as ThreadAbortException, which sets STATUS_CANCELLED.
            this.m_Thread.Abort();
            // On the sync object's own thread Join is skipped, since the status callbacks need that
            // thread; they run once this method returns.
            if (m_SyncObj != null && !m_SyncObj.InvokeRequired)
                return;
            // Waits until Run has exited, including its last status callback.
            this.m_Thread.Join();
        }
        #endregion

        #region DownLoadThreadAction Method
        /// <summary>
        /// Missing connection or user goes straight from STARTING to FAILED without connecting.
        /// </summary>
        private void Run()
        {
            string strFunction = "DownloadThread::Run";

            // Initializing...
            Status = DownloadThread.STATUS_STARTING;

            if (null == m_portalSDK || null == m_primeUser)
            {
                Status = DownloadThread.STATUS_FAILED;
                return;
            }

            PortalSDKOptions options = new PortalSDKOptions(strFunction, "Failed to retrieve corporate directory");
            try
            {
                Status = DownloadThread.STATUS_CONNECTING;

                // If this call fails and reports through options instead of throwing, the returned
                // count drives the loop as is.
                m_nPages = m_portalSDK.GetNumberOfCompanyDirectoryPages(ref options, m_primeUser, 10);
                Status = DownloadThread.STATUS_READING;
                for (int i = 0; i < m_nPages; ++i)
                {
                    CompanyDirectoryRecord[] cdrs = m_portalSDK.GetCompanyDirectoryPage(ref options, m_primeUser, CompanyDirectorySortCriteria.Extension, false, 10, i);
                    // On a reported page failure the loop stops, yet Status still becomes
                    // COMPLETED. For example, with 5 pages and page 2 failing, only pages 0 and 1
                    // reach handlers.
                    if (true == options.ExceptionThrown)
                    {
                        // Failed? 
                        break;

                    }
                    if (null == OnReadingPage)
                        continue;

                    Delegate[] myDelegates = OnReadingPage.GetInvocationList();
                    if ((null == myDelegates) || (0 == myDelegates.Length))
                        continue;
                    // Handlers receive (sender, page index, records). With a sync object, the next
                    // page is not fetched until every handler has processed this one.
                    foreach (Delegate delFunc in myDelegates)
                    {
                        if (m_SyncObj != null)
                            SyncInvoke(delFunc, new object[] { this, i, cdrs });
                        else
                            delFunc.DynamicInvoke(new object[] { this, i, cdrs });
                    }

                }
                Status = DownloadThread.STATUS_COMPLETED;
            }
            catch (ThreadAbortException)
            {
                Status = DownloadThread.STATUS_CANCELLED;
            }
            catch (Exception)
            {
                Status = DownloadThread.STATUS_FAILED;
            }
        }

        #endregion
    }
    #endregion


    #region DirectoryAddEntriesEvent class
    /// <summary>
    /// Carries the extensions affected by an add; the list constructor makes a shallow copy, so
    /// later changes to the caller's list are not seen here.
    /// </summary>
    public class DirectoryAddEntriesEvent : EventArgs
    {
        public ArrayList alExtensions;

        public DirectoryAddEntriesEvent()
        {
            alExtensions = new ArrayList();
        }

        public DirectoryAddEntriesEvent(string strExtension)
        {
            alExtensions = new ArrayList();
            alExtensions.Add(strExtension);
        }

        public DirectoryAddEntriesEvent(ArrayList al)
        {
            alExtensions = new ArrayList(al);
        }
    }
    #endregion


    /////////////////////////////////the TDirectoryEntry class
    public class TDirectoryEntry
    {
        public string strCellular;
        public string strCompany;
        public string strExtension;
        public string strFax;
        public string strFirstName;
        public string strHome;
        public string strID;
        public string strLastName;
        public string strOffice;
        public string strPager;
        public string strTitle;
        public string strUserOid;
        public string strVoiceMail;

        /// <summary>
        /// Every field starts as an empty string rather than null, so a fresh entry can be read or
        /// compared without null checks.
        /// </summary>
        public TDirectoryEntry()
        {
            strCellular = "";
            strCompany = "";
            strExtension = "";
            strFax = "";
            strFirstName = "";
            strID = "";
            strHome = "";
            strLastName = "";
            strOffice = "";
            strPager = "";
            strTitle = "";
            strUserOid = "";
            strVoiceMail = "";
        }

        /// <summary>
        /// Copies all thirteen fields; the strings are immutable, so sharing them keeps the copy
        /// independent. A null source throws NullReferenceException.
        /// </summary>
        public TDirectoryEntry(TDirectoryEntry de)
        {
            strCellular = de.strCellular;
            strCompany = de.strCompany;
            strExtension = de.strExtension;
            strFax = de.strFax;
            strFirstName = de.strFirstName;
            strHome = de.strHome;
            strID = de.strID;
            strLastName = de.strLastName;
            strOffice = de.strOffice;
            strPager = de.strPager;
            strTitle = de.strTitle;
            strUserOid = de.strUserOid;
            strVoiceMail = de.strVoiceMail;
        }
    }
}
