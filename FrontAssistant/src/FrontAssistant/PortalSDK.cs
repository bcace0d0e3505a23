/*
 * Wraps two portal web-service connectors, a master and an optional slave, and fails over between
 * them. Each service wrapper waits while a swap is under way, then calls the matching proxy method
 * on the current master. A SOAP fault whose code is NotActive, or a WebException with
 * ConnectFailure or ConnectionClosed status, triggers Swap. Swap re-authenticates the user on the
 * slave and, if that works, exchanges the two connectors so the retry goes to the new master.
 * Failures inside the service calls are caught rather than thrown: they are recorded in the ref
 * PortalSDKOptions and raised through OnSoapException and OnException, and the method returns its
 * default value. Most calls send user.ID, which only Authenticate or a successful Swap fills in.
 */
using System;
using System.Xml;
using Front;
using SOLTENOConsoleApp.VoiceMail;
using Vocalmodule_AC.CallLogWebRef;

namespace FrontAssistant
{
    public class PortalSDK: IDisposable
	{
		//***************************
		// data members
		//***************************
		bool			disposed;
		/// <summary>
		/// Set by Swap for the whole of its run. Every service wrapper polls this flag and sleeps
		/// in 100 ms steps until it clears, so calls hold off while the connectors are being
		/// exchanged.
		/// </summary>
		bool			m_bSwapping;
		/// <summary>
		/// The connector that every call is sent to. Swap exchanges it with slave, so after a
		/// failover the former slave stays master for all later calls.
		/// </summary>
		PortalSDKConnector	master;
		/// <summary>
		/// Null when no distinct second agent was given. In that case Swap always returns false and
		/// no failover ever happens.
		/// </summary>
		PortalSDKConnector	slave;
		/// <summary>
		/// Lets only one thread at a time run the body of Swap. The service wrappers never take
		/// this lock; they only poll m_bSwapping.
		/// </summary>
		readonly object		m_swapLock = new object();
		
		// failover events
		public event PortalSDKExceptionEventHandler		OnSoapException;
		/// <summary>
		/// Raised by fireException for non-SOAP failures after options has been updated, so
		/// handlers see ExceptionThrown already set. OnSoapException plays the same part for SOAP
		/// faults.
		/// </summary>
		public event PortalSDKExceptionEventHandler		OnException;

		// constructor
		public PortalSDK(string strDBAgentA, string strWebServUrlA, string strDBAgentB, string strWebServUrlB) 
		{
			// Side A is always the initial master, whether or not a slave is built.
			master = new PortalSDKConnector(strWebServUrlA,strDBAgentA);
			slave = null;
			// A slave is created only when agent B is non-null, non-empty and compares unequal to
			// agent A. For example, passing the same agent name for A and B leaves slave null. The
			// URL for B is not checked here.
			if (strDBAgentB != null && strDBAgentB.Length > 0 && strDBAgentB.CompareTo(strDBAgentA) != 0)
			{
				slave = new PortalSDKConnector(strWebServUrlB,strDBAgentB);
			}
		}

		//***************************
		// dispose/destructor function
		//***************************
        ~PortalSDK() 
		{
			// The finalizer passes false, so the connectors are never disposed from the finalizer
			// thread, where they may already have been finalized themselves.
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
            // The connectors are already released at this point, so finalization is suppressed.
            GC.SuppressFinalize(this);
		}
	
		/// <summary>
		/// Only the explicit Dispose path releases master and slave. disposed is set on both paths,
		/// so any later Dispose call does nothing.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if(!this.disposed) 
			{
				if(disposing) 
				{
					if(master != null) 
						master.Dispose();

					if(slave != null) 
						slave.Dispose();
				}
			}
			disposed = true;
		}

		public bool Authenticate(ref PortalSDKOptions options, PortalSDKUser user)
		{
			// activate exception handling
			options.ExceptionThrown = false;
			// Reset at the start of each call so that options reflects only this call's outcome.
			options.LastError = "";
			// Records the agent being tried, so event handlers can see it. Swap overwrites it with
			// the slave's agent while it tries failover.
			options.DBAgentIP = master.DBAgentIP;
			// Cleared first because every failure path leaves ID unassigned, which makes the final
			// length check return false.
			user.ID = "";

			// Waits before the single attempt so that it is not sent to a connector that is in the
			// middle of being exchanged.
			while (m_bSwapping) 
				System.Threading.Thread.Sleep(100);

			// The timeout is raised to 10000 for this call only. It must be put back on every
			// path, which is why it is restored in the success branch and in each catch.
			int oldTimeout = master.ServiceUtilities.Timeout;
			master.ServiceUtilities.Timeout = 10000;
			try 
			{
				// A non-empty NewPwd selects the password-changing authenticate. A null NewPwd
				// throws here; the general catch picks it up and the method returns false.
				if (user.NewPwd.Length > 0)	
					user.ID = master.ServiceUtilities.authenticateChgPwd(user.Phone, user.Pwd, user.NewPwd, "", master.DBAgentIP);
				else 
					user.ID = master.ServiceUtilities.authenticate(user.Phone, user.Pwd, "", master.DBAgentIP);
				
				// Skipped whenever the call throws, which is why each catch repeats the restore.
				master.ServiceUtilities.Timeout = oldTimeout;
			} 
			catch (System.Web.Services.Protocols.SoapException e) 
			{
				// Fills LastError from the fault detail; the next check reads that value.
				fireSoapException(e, ref options);
				master.ServiceUtilities.Timeout = oldTimeout;
				// Only the NotActive code fails over; any other fault code falls through and
				// returns false. Swap sends Phone and Pwd only, not NewPwd.
				if (options.LastError == PortalExceptionCodes.Code.NotActive.ToString()) 
					return Swap(user, ref options);
			} 
			catch (System.Net.WebException e) 
			{
				fireException(e, ref options);
				master.ServiceUtilities.Timeout = oldTimeout;
				// Only refused or dropped connections fail over. A WebException with Timeout
				// status, for example, is reported and returns false with no swap.
				if (e.Status == System.Net.WebExceptionStatus.ConnectFailure || e.Status == System.Net.WebExceptionStatus.ConnectionClosed) 
					return Swap(user, ref options);
			} 
			catch (Exception e) 
			{
				// Any other exception is reported without failover. user.ID is still empty, so the
				// method returns false.
				fireException(e, ref options);
				master.ServiceUtilities.Timeout = oldTimeout;
			}

			// True only when the service returned a non-empty ID. After a successful swap the
			// method has already returned true through Swap.
			return (user.ID.Length > 0);		
		}

		/// <summary>
		/// Returns 0 when the call fails. Callers must check options.ExceptionThrown to tell a
		/// failure apart from a real zero.
		/// </summary>
		public int GetCATimeZone(ref PortalSDKOptions options, PortalSDKUser user)
		{
			int tz		 = 0;

			// activate exception handling
			options.ExceptionThrown = false;
			options.LastError = "";
			options.DBAgentIP = master.DBAgentIP;

			// At most two attempts are made. Trace: master refuses the connection, Swap succeeds
			// and the slave becomes master, then i=1 retries on it and breaks on success. If the
			// retry also fails with a swap-eligible error, Swap runs again and the loop ends with
			// tz still 0.
			for (int i = 0; i <= 1; i ++)
			{
				// Checked before each attempt, including the retry, so an attempt waits for
				// another thread's swap to finish.
				while (m_bSwapping) 
					System.Threading.Thread.Sleep(100);
	
				try 
				{
     				// user.ID comes from an earlier Authenticate, or from Swap on the retry.
     				tz	= master.ServiceUtilities.getCATimeZone(user.ID);
					break;
				} 
				catch (System.Web.Services.Protocols.SoapException e) 
				{
					fireSoapException(e, ref options);
					// A failed Swap leaves user.ID empty and ends the loop. A successful Swap has
					// already refreshed user.ID for the retry.
					if (options.LastError == PortalExceptionCodes.Code.NotActive.ToString())
					{
						if (!Swap(user, ref options))
							break;
					}
					else 
						break;
				} 
				catch (System.Net.WebException e) 
				{
					fireException(e, ref options);
					// The same two connection statuses as in Authenticate are the only network
					// errors that fail over.
					if (e.Status == System.Net.WebExceptionStatus.ConnectFailure || e.Status == System.Net.WebExceptionStatus.ConnectionClosed) 
					{
						if (!Swap(user, ref options))
							break;
					}
					else
						break;
				} 
				catch (Exception e) 
				{
					// Unclassified exceptions never lead to a retry.
					fireException(e, ref options);
					break;
				}
			}

			return tz;		
		}
		/// <summary>
		/// Unlike most wrappers, this one sends userOIDs and ext rather than user.ID. user is
		/// needed only so Swap can re-authenticate. Returns null on failure.
		/// </summary>
		public string[] GetFullNumbersForUsers(ref PortalSDKOptions options, PortalSDKUser user, string [] userOIDs, string [] ext)
		{
			string[] arrayFullNumbers = null;

			// activate exception handling
			options.ExceptionThrown = false;
			options.LastError = "";
			options.DBAgentIP = master.DBAgentIP;

			for (int i = 0; i <= 1; i ++)
			{
				while (m_bSwapping) 
					System.Threading.Thread.Sleep(100);
	
				try 
				{
     				arrayFullNumbers	= master.ServiceUtilities.getFullNumberForUsers(userOIDs, ext);
					break;
				} 
				catch (System.Web.Services.Protocols.SoapException e) 
				{
					fireSoapException(e, ref options);
					if (options.LastError == PortalExceptionCodes.Code.NotActive.ToString())
					{
						if (!Swap(user, ref options))
							break;
					}
					else 
						break;
				} 
				catch (System.Net.WebException e) 
				{
					fireException(e, ref options);
					if (e.Status == System.Net.WebExceptionStatus.ConnectFailure || e.Status == System.Net.WebExceptionStatus.ConnectionClosed) 
					{
						if (!Swap(user, ref options))
							break;
					}
					else
						break;
				} 
				catch (Exception e) 
				{
					fireException(e, ref options);
					break;
				}
			}

			return arrayFullNumbers;		
		}

		/// <summary>
		/// Returns null, not an empty array, when the call fails.
		/// </summary>
		public LineAppearanceRecord[] GetLineAppearances(ref PortalSDKOptions options, PortalSDKUser user)
		{
			LineAppearanceRecord[] arrAppearances = null;

			// activate exception handling
			options.ExceptionThrown = false;
			options.LastError = "";
			options.DBAgentIP = master.DBAgentIP;

			for (int i = 0; i <= 1; i ++)
			{
				while (m_bSwapping) 
					System.Threading.Thread.Sleep(100);
	
				try 
				{
     				arrAppearances	= master.ServiceUtilities.getLineAppearances(user.ID);
					break;
				} 
				catch (System.Web.Services.Protocols.SoapException e) 
				{
					fireSoapException(e, ref options);
					if (options.LastError == PortalExceptionCodes.Code.NotActive.ToString())
					{
						if (!Swap(user, ref options))
							break;
					}
					else 
						break;
				} 
				catch (System.Net.WebException e) 
				{
					fireException(e, ref options);
					if (e.Status == System.Net.WebExceptionStatus.ConnectFailure || e.Status == System.Net.WebExceptionStatus.ConnectionClosed) 
					{
						if (!Swap(user, ref options))
							break;
					}
					else
						break;
				} 
				catch (Exception e) 
				{
					fireException(e, ref options);
					break;
				}
			}

			return arrAppearances;		
		}
		/// <summary>
		/// Same retry pattern as GetLineAppearances, but calls getLineAppearancesFullDID. A null
		/// result means failure, and options holds the reason.
		/// </summary>
		public LineAppearanceRecord[] getLineAppearancesFullDID(ref PortalSDKOptions options, PortalSDKUser user)
		{
			LineAppearanceRecord[] arrAppearances = null;

			// activate exception handling
			options.ExceptionThrown = false;
			options.LastError = "";
			options.DBAgentIP = master.DBAgentIP;

			for (int i = 0; i <= 1; i ++)
			{
				while (m_bSwapping) 
					System.Threading.Thread.Sleep(100);
	
				try 
				{
     				arrAppearances	= master.ServiceUtilities.getLineAppearancesFullDID(user.ID);
					break;
				} 
				catch (System.Web.Services.Protocols.SoapException e) 
				{
					fireSoapException(e, ref options);
					if (options.LastError == PortalExceptionCodes.Code.NotActive.ToString())
					{
						if (!Swap(user, ref options))
							break;
					}
					else 
						break;
				} 
				catch (System.Net.WebException e) 
				{
					fireException(e, ref options);
					if (e.Status == System.Net.WebExceptionStatus.ConnectFailure || e.Status == System.Net.WebExceptionStatus.ConnectionClosed) 
					{
						if (!Swap(user, ref options))
							break;
					}
					else
						break;
				} 
				catch (Exception e) 
				{
					fireException(e, ref options);
					break;
				}
			}

			return arrAppearances;		
		}
		/// <summary>
		/// A result of 0 can mean failure, so check options.ExceptionThrown.
		/// </summary>
		public int GetExtensionLength(ref PortalSDKOptions options, PortalSDKUser user)
		{
			int length = 0;

			// activate exception handling
			options.ExceptionThrown = false;
			options.LastError = "";
			options.DBAgentIP = master.DBAgentIP;

			for (int i = 0; i <= 1; i ++)
			{
				while (m_bSwapping) 
					System.Threading.Thread.Sleep(100);
	
				try 
				{
     				length	= master.ServiceUtilities.getExtensionLength(user.ID);
					break;
				} 
				catch (System.Web.Services.Protocols.SoapException e) 
				{
					fireSoapException(e, ref options);
					if (options.LastError == PortalExceptionCodes.Code.NotActive.ToString())
					{
						if (!Swap(user, ref options))
							break;
					}
					else 
						break;
				} 
				catch (System.Net.WebException e) 
				{
					fireException(e, ref options);
					if (e.Status == System.Net.WebExceptionStatus.ConnectFailure || e.Status == System.Net.WebExceptionStatus.ConnectionClosed) 
					{
						if (!Swap(user, ref options))
							break;
					}
					else
						break;
				} 
				catch (Exception e) 
				{
					fireException(e, ref options);
					break;
				}
			}

			return length;		
		}
		/// <summary>
		/// Goes through the voice-mail proxy rather than the utilities one. On failure it returns
		/// an empty string, so an empty result alone does not show whether the call succeeded.
		/// </summary>
		public string GetInternalVMLeaveAccessNumber(ref PortalSDKOptions options, PortalSDKUser user)
		{
			string num = "";

			// activate exception handling
			options.ExceptionThrown = false;
			options.LastError = "";
			options.DBAgentIP = master.DBAgentIP;

			for (int i = 0; i <= 1; i ++)
			{
				while (m_bSwapping) 
					System.Threading.Thread.Sleep(100);
	
				try 
				{
     				num = master.ServiceVoiceMail.getInternalVMLeaveAccessNumber(user.ID);
					break;
				} 
				catch (System.Web.Services.Protocols.SoapException e) 
				{
					fireSoapException(e, ref options);
					if (options.LastError == PortalExceptionCodes.Code.NotActive.ToString())
					{
						if (!Swap(user, ref options))
							break;
					}
					else 
						break;
				} 
				catch (System.Net.WebException e) 
				{
					fireException(e, ref options);
					if (e.Status == System.Net.WebExceptionStatus.ConnectFailure || e.Status == System.Net.WebExceptionStatus.ConnectionClosed) 
					{
						if (!Swap(user, ref options))
							break;
					}
					else
						break;
				} 
				catch (Exception e) 
				{
					fireException(e, ref options);
					break;
				}
			}

			return num;		
		}
		
		// Corporate Directory
		public int GetNumberOfCompanyDirectoryPages(ref PortalSDKOptions options, PortalSDKUser user, int pageSize)
		{
			// pageSize is forwarded unchanged. count stays 0 on failure, which looks the same as a
			// zero page count unless options is checked.
			int count = 0;

			// activate exception handling
			options.ExceptionThrown = false;
			options.LastError = "";
			options.DBAgentIP = master.DBAgentIP;

			for (int i = 0; i <= 1; i ++)
			{
				while (m_bSwapping) 
					System.Threading.Thread.Sleep(100);
	
				try 
				{
     				count	= master.ServiceCorporateDir.getNumberOfCompanyDirectoryPages(user.ID, pageSize);
					break;
				} 
				catch (System.Web.Services.Protocols.SoapException e) 
				{
					fireSoapException(e, ref options);
					if (options.LastError == PortalExceptionCodes.Code.NotActive.ToString())
					{
						if (!Swap(user, ref options))
							break;
					}
					else 
						break;
				} 
				catch (System.Net.WebException e) 
				{
					fireException(e, ref options);
					if (e.Status == System.Net.WebExceptionStatus.ConnectFailure || e.Status == System.Net.WebExceptionStatus.ConnectionClosed) 
					{
						if (!Swap(user, ref options))
							break;
					}
					else
						break;
				} 
				catch (Exception e) 
				{
					fireException(e, ref options);
					break;
				}
			}

			return count;		
		}
		/// <summary>
		/// Sort criteria, reverse flag, page size and page index go straight to the proxy.
		/// arrRecords stays null on failure.
		/// </summary>
		public CompanyDirectoryRecord[] GetCompanyDirectoryPage(ref PortalSDKOptions options, PortalSDKUser user, CompanyDirectorySortCriteria sortCriteria, bool reverse, int pageSize, int pageIndex)
		{
			CompanyDirectoryRecord[] arrRecords = null;

			// activate exception handling
			options.ExceptionThrown = false;
			options.LastError = "";
			options.DBAgentIP = master.DBAgentIP;

			for (int i = 0; i <= 1; i ++)
			{
				while (m_bSwapping) 
					System.Threading.Thread.Sleep(100);
	
				try 
				{
     				arrRecords	= master.ServiceCorporateDir.getCompanyDirectoryPage(user.ID, sortCriteria, reverse, pageSize, pageIndex);
					break;
				} 
				catch (System.Web.Services.Protocols.SoapException e) 
				{
					fireSoapException(e, ref options);
					if (options.LastError == PortalExceptionCodes.Code.NotActive.ToString())
					{
						if (!Swap(user, ref options))
							break;
					}
					else 
						break;
				} 
				catch (System.Net.WebException e) 
				{
					fireException(e, ref options);
					if (e.Status == System.Net.WebExceptionStatus.ConnectFailure || e.Status == System.Net.WebExceptionStatus.ConnectionClosed) 
					{
						if (!Swap(user, ref options))
							break;
					}
					else
						break;
				} 
				catch (Exception e) 
				{
					fireException(e, ref options);
					break;
				}
			}

			return arrRecords;		
		}
		public void ModifyCompanyDirectoryRecord(ref PortalSDKOptions options, PortalSDKUser user, CompanyDirectoryRecord record)
		{
			// activate exception handling
			options.ExceptionThrown = false;
			options.LastError = "";
			options.DBAgentIP = master.DBAgentIP;

			for (int i = 0; i <= 1; i ++)
			{
				while (m_bSwapping) 
					System.Threading.Thread.Sleep(100);
	
				try 
				{
					// This is a write. After a successful swap the same record is sent again to
					// the new master on the retry.
					master.ServiceCorporateDir.modifyCompanyDirectoryRecord(user.ID, record);
					break;
				} 
				catch (System.Web.Services.Protocols.SoapException e) 
				{
					fireSoapException(e, ref options);
					if (options.LastError == PortalExceptionCodes.Code.NotActive.ToString())
					{
						if (!Swap(user, ref options))
							break;
					}
					else 
						break;
				} 
				catch (System.Net.WebException e) 
				{
					fireException(e, ref options);
					if (e.Status == System.Net.WebExceptionStatus.ConnectFailure || e.Status == System.Net.WebExceptionStatus.ConnectionClosed) 
					{
						if (!Swap(user, ref options))
							break;
					}
					else
						break;
				} 
				catch (Exception e) 
				{
					fireException(e, ref options);
					break;
				}
			}
		}

		// Speed Dial
		public SpeedDialRecord[] GetSpeedDials(ref PortalSDKOptions options, PortalSDKUser user)
		{
			// Stays null if both attempts fail, or if the first failure is not swap-eligible.
			SpeedDialRecord[] arrRecords = null;

			// activate exception handling
			options.ExceptionThrown = false;
			options.LastError = "";
			options.DBAgentIP = master.DBAgentIP;

			for (int i = 0; i <= 1; i ++)
			{
				while (m_bSwapping) 
					System.Threading.Thread.Sleep(100);
	
				try 
				{
					arrRecords	= master.ServiceSpeedDial.getSpeedDials(user.ID);
					break;
				} 
				catch (System.Web.Services.Protocols.SoapException e) 
				{
					fireSoapException(e, ref options);
					if (options.LastError == PortalExceptionCodes.Code.NotActive.ToString())
					{
						if (!Swap(user, ref options))
							break;
					}
					else 
						break;
				} 
				catch (System.Net.WebException e) 
				{
					fireException(e, ref options);
					if (e.Status == System.Net.WebExceptionStatus.ConnectFailure || e.Status == System.Net.WebExceptionStatus.ConnectionClosed) 
					{
						if (!Swap(user, ref options))
							break;
					}
					else
						break;
				} 
				catch (Exception e) 
				{
					fireException(e, ref options);
					break;
				}
			}

			return arrRecords;		
		}

		// application data
		public void SetApplicationData(ref PortalSDKOptions options, PortalSDKUser user, string appName, string appData)
		{
			// activate exception handling
			options.ExceptionThrown = false;
			// appName and appData pass through unchanged. Because the method returns nothing, a
			// failure shows only in options and in the two events.
			options.LastError = "";
			options.DBAgentIP = master.DBAgentIP;

			for (int i = 0; i <= 1; i ++)
			{
				while (m_bSwapping) 
					System.Threading.Thread.Sleep(100);
	
				try 
				{
					master.ServiceUtilities.setApplicationData(user.ID, appName, appData);
					break;
				} 
				catch (System.Web.Services.Protocols.SoapException e) 
				{
					fireSoapException(e, ref options);
					if (options.LastError == PortalExceptionCodes.Code.NotActive.ToString())
					{
						if (!Swap(user, ref options))
							break;
					}
					else 
						break;
				} 
				catch (System.Net.WebException e) 
				{
					fireException(e, ref options);
					if (e.Status == System.Net.WebExceptionStatus.ConnectFailure || e.Status == System.Net.WebExceptionStatus.ConnectionClosed) 
					{
						if (!Swap(user, ref options))
							break;
					}
					else
						break;
				} 
				catch (Exception e) 
				{
					fireException(e, ref options);
					break;
				}
			}
		}
		public string GetApplicationData(ref PortalSDKOptions options, PortalSDKUser user, string appName)
		{
			// Starts as an empty string, which is also what the caller gets on failure.
			string appData = "";

			// activate exception handling
			options.ExceptionThrown = false;
			options.LastError = "";
			options.DBAgentIP = master.DBAgentIP;

			for (int i = 0; i <= 1; i ++)
			{
				while (m_bSwapping) 
					System.Threading.Thread.Sleep(100);
	
				try 
				{
					appData = master.ServiceUtilities.getApplicationData(user.ID, appName);
					break;
				} 
				catch (System.Web.Services.Protocols.SoapException e) 
				{
					fireSoapException(e, ref options);
					if (options.LastError == PortalExceptionCodes.Code.NotActive.ToString())
					{
						if (!Swap(user, ref options))
							break;
					}
					else 
						break;
				} 
				catch (System.Net.WebException e) 
				{
					fireException(e, ref options);
					if (e.Status == System.Net.WebExceptionStatus.ConnectFailure || e.Status == System.Net.WebExceptionStatus.ConnectionClosed) 
					{
						if (!Swap(user, ref options))
							break;
					}
					else
						break;
				} 
				catch (Exception e) 
				{
					fireException(e, ref options);
					break;
				}
			}

			return appData;		
		}


		// Call Log
		public void DeleteCallogRecord(ref PortalSDKOptions options, PortalSDKUser user, string [] ids)
		{
			// activate exception handling
			options.ExceptionThrown = false;
			options.LastError = "";
			options.DBAgentIP = master.DBAgentIP;

			for (int i = 0; i <= 1; i ++)
			{
				while (m_bSwapping) 
					System.Threading.Thread.Sleep(100);
	
				try 
				{
					// ids go to the call-log proxy as given. A retry after failover repeats the
					// same delete on the new master.
					master.ServiceCallog.deleteCallLog(user.ID, ids);
					break;
				} 
				catch (System.Web.Services.Protocols.SoapException e) 
				{
					fireSoapException(e, ref options);
					if (options.LastError == PortalExceptionCodes.Code.NotActive.ToString())
					{
						if (!Swap(user, ref options))
							break;
					}
					else 
						break;
				} 
				catch (System.Net.WebException e) 
				{
					fireException(e, ref options);
					if (e.Status == System.Net.WebExceptionStatus.ConnectFailure || e.Status == System.Net.WebExceptionStatus.ConnectionClosed) 
					{
						if (!Swap(user, ref options))
							break;
					}
					else
						break;
				} 
				catch (Exception e) 
				{
					fireException(e, ref options);
					break;
				}
			}
		}

		/// <summary>
		/// calLogs stays null when the call fails.
		/// </summary>
		public CallLogRecord[] GetCallogRecords(ref PortalSDKOptions options, PortalSDKUser user, CallLogSortCriteria sortCriteria, bool reverse)
		{
			CallLogRecord[] calLogs = null;

			// activate exception handling
			options.ExceptionThrown = false;
			options.LastError = "";
			options.DBAgentIP = master.DBAgentIP;

			for (int i = 0; i <= 1; i ++)
			{
				while (m_bSwapping) 
					System.Threading.Thread.Sleep(100);
	
				try 
				{
     				calLogs	= master.ServiceCallog.getCallLog(user.ID, sortCriteria, reverse);
					break;
				} 
				catch (System.Web.Services.Protocols.SoapException e) 
				{
					fireSoapException(e, ref options);
					if (options.LastError == PortalExceptionCodes.Code.NotActive.ToString())
					{
						if (!Swap(user, ref options))
							break;
					}
					else 
						break;
				} 
				catch (System.Net.WebException e) 
				{
					fireException(e, ref options);
					if (e.Status == System.Net.WebExceptionStatus.ConnectFailure || e.Status == System.Net.WebExceptionStatus.ConnectionClosed) 
					{
						if (!Swap(user, ref options))
							break;
					}
					else
						break;
				} 
				catch (Exception e) 
				{
					fireException(e, ref options);
					break;
				}
			}

			return calLogs;		
		}


		// Voice Mail
		public bool HasVoiceMail(ref PortalSDKOptions options, PortalSDKUser user)
		{
			// false doubles as the failure value. A false result with options.ExceptionThrown set
			// means the check did not complete.
			bool ret = false;

			// activate exception handling
			options.ExceptionThrown = false;
			options.LastError = "";
			options.DBAgentIP = master.DBAgentIP;

			for (int i = 0; i <= 1; i ++)
			{
				while (m_bSwapping) 
					System.Threading.Thread.Sleep(100);
	
				try 
				{
     				ret	= master.ServiceVoiceMail.hasVoiceMail(user.ID);
					break;
				} 
				catch (System.Web.Services.Protocols.SoapException e) 
				{
					fireSoapException(e, ref options);
					if (options.LastError == PortalExceptionCodes.Code.NotActive.ToString())
					{
						if (!Swap(user, ref options))
							break;
					}
					else 
						break;
				} 
				catch (System.Net.WebException e) 
				{
					fireException(e, ref options);
					if (e.Status == System.Net.WebExceptionStatus.ConnectFailure || e.Status == System.Net.WebExceptionStatus.ConnectionClosed) 
					{
						if (!Swap(user, ref options))
							break;
					}
					else
						break;
				} 
				catch (Exception e) 
				{
					fireException(e, ref options);
					break;
				}
			}

			return ret;		
		}

		/// <summary>
		/// folder, sortCriteria, reverse and nAccountID are forwarded as given. Returns null on
		/// failure.
		/// </summary>
		public VoiceMailRecord[] GetVoiceMailRecords(ref PortalSDKOptions options, PortalSDKUser user, VoiceMailFolder folder, VoiceMailSortCriteria sortCriteria, bool reverse, int nAccountID)
		{
			VoiceMailRecord[] vmList = null;

			// activate exception handling
			options.ExceptionThrown = false;
			options.LastError = "";
			options.DBAgentIP = master.DBAgentIP;

			for (int i = 0; i <= 1; i ++)
			{
				while (m_bSwapping) 
					System.Threading.Thread.Sleep(100);
	
				try 
				{
     				vmList	= master.ServiceVoiceMail.getVoiceMail(user.ID, folder, sortCriteria, reverse, nAccountID);
					break;
				} 
				catch (System.Web.Services.Protocols.SoapException e) 
				{
					fireSoapException(e, ref options);
					if (options.LastError == PortalExceptionCodes.Code.NotActive.ToString())
					{
						if (!Swap(user, ref options))
							break;
					}
					else 
						break;
				} 
				catch (System.Net.WebException e) 
				{
					fireException(e, ref options);
					if (e.Status == System.Net.WebExceptionStatus.ConnectFailure || e.Status == System.Net.WebExceptionStatus.ConnectionClosed) 
					{
						if (!Swap(user, ref options))
							break;
					}
					else
						break;
				} 
				catch (Exception e) 
				{
					fireException(e, ref options);
					break;
				}
			}

			return vmList;		
		}
		/// <summary>
		/// The folder, ids and account go to the proxy unchanged. On a retry after failover they
		/// are sent again to the new master.
		/// </summary>
		public void DeleteVoiceMail(ref PortalSDKOptions options, PortalSDKUser user, VoiceMailFolder folder, string [] ids, int nAccountID)
		{
			// activate exception handling
			options.ExceptionThrown = false;
			options.LastError = "";
			options.DBAgentIP = master.DBAgentIP;

			for (int i = 0; i <= 1; i ++)
			{
				while (m_bSwapping) 
					System.Threading.Thread.Sleep(100);
	
				try 
				{
					master.ServiceVoiceMail.deleteVoiceMail(user.ID, folder, ids, nAccountID);
					break;
				} 
				catch (System.Web.Services.Protocols.SoapException e) 
				{
					fireSoapException(e, ref options);
					if (options.LastError == PortalExceptionCodes.Code.NotActive.ToString())
					{
						if (!Swap(user, ref options))
							break;
					}
					else 
						break;
				} 
				catch (System.Net.WebException e) 
				{
					fireException(e, ref options);
					if (e.Status == System.Net.WebExceptionStatus.ConnectFailure || e.Status == System.Net.WebExceptionStatus.ConnectionClosed) 
					{
						if (!Swap(user, ref options))
							break;
					}
					else
						break;
				} 
				catch (Exception e) 
				{
					fireException(e, ref options);
					break;
				}
			}
		}
		/// <summary>
		/// Calls the proxy's forwardVM2 with the message id, folder, urgency, the three target
		/// lists and the account. Returns the proxy's string array, or null on failure.
		/// </summary>
		public string [] ForwardVM(ref PortalSDKOptions options, PortalSDKUser user, int id, VoiceMailFolder folder, int urgent, string [] vmLists, string [] ext, string [] email, int nAccountID)
		{
			string[] list = null;

			// activate exception handling
			options.ExceptionThrown = false;
			options.LastError = "";
			options.DBAgentIP = master.DBAgentIP;

			for (int i = 0; i <= 1; i ++)
			{
				while (m_bSwapping) 
					System.Threading.Thread.Sleep(100);
	
				try 
				{
     				list	= master.ServiceVoiceMail.forwardVM2(user.ID, id, folder, urgent, vmLists, ext, email, nAccountID);
					break;
				} 
				catch (System.Web.Services.Protocols.SoapException e) 
				{
					fireSoapException(e, ref options);
					if (options.LastError == PortalExceptionCodes.Code.NotActive.ToString())
					{
						if (!Swap(user, ref options))
							break;
					}
					else 
						break;
				} 
				catch (System.Net.WebException e) 
				{
					fireException(e, ref options);
					if (e.Status == System.Net.WebExceptionStatus.ConnectFailure || e.Status == System.Net.WebExceptionStatus.ConnectionClosed) 
					{
						if (!Swap(user, ref options))
							break;
					}
					else
						break;
				} 
				catch (Exception e) 
				{
					fireException(e, ref options);
					break;
				}
			}

			return list;		
		}
		
		/// <summary>
		/// The old and new passwords here are for the given voice-mail account. They do not change
		/// user.Pwd, which Swap keeps using to re-authenticate.
		/// </summary>
		public void ChangeVMPassword(ref PortalSDKOptions options, PortalSDKUser user, string strOldPwd, string strNewPwd, int nAccountID)
		{
			// activate exception handling
			options.ExceptionThrown = false;
			options.LastError = "";
			options.DBAgentIP = master.DBAgentIP;

			for (int i = 0; i <= 1; i ++)
			{
				while (m_bSwapping) 
					System.Threading.Thread.Sleep(100);
	
				try 
				{
					master.ServiceVoiceMail.changeVMPassword(user.ID, strOldPwd, strNewPwd, nAccountID);
					break;
				} 
				catch (System.Web.Services.Protocols.SoapException e) 
				{
					fireSoapException(e, ref options);
					if (options.LastError == PortalExceptionCodes.Code.NotActive.ToString())
					{
						if (!Swap(user, ref options))
							break;
					}
					else 
						break;
				} 
				catch (System.Net.WebException e) 
				{
					fireException(e, ref options);
					if (e.Status == System.Net.WebExceptionStatus.ConnectFailure || e.Status == System.Net.WebExceptionStatus.ConnectionClosed) 
					{
						if (!Swap(user, ref options))
							break;
					}
					else
						break;
				} 
				catch (Exception e) 
				{
					fireException(e, ref options);
					break;
				}
			}
		}

		/// <summary>
		/// Returns the message bytes from the proxy, or null on failure.
		/// </summary>
		public byte[] GetVoiceMailMessage(ref PortalSDKOptions options, PortalSDKUser user, VoiceMailFolder folder, string id, int nAccountID)
		{
			byte[] msg = null;

			// activate exception handling
			options.ExceptionThrown = false;
			options.LastError = "";
			options.DBAgentIP = master.DBAgentIP;

			for (int i = 0; i <= 1; i ++)
			{
				while (m_bSwapping) 
					System.Threading.Thread.Sleep(100);
	
				try 
				{
					msg	= master.ServiceVoiceMail.getVoiceMailMessage(user.ID, folder, id, nAccountID);
					break;
				} 
				catch (System.Web.Services.Protocols.SoapException e) 
				{
					fireSoapException(e, ref options);
					if (options.LastError == PortalExceptionCodes.Code.NotActive.ToString())
					{
						if (!Swap(user, ref options))
							break;
					}
					else 
						break;
				} 
				catch (System.Net.WebException e) 
				{
					fireException(e, ref options);
					if (e.Status == System.Net.WebExceptionStatus.ConnectFailure || e.Status == System.Net.WebExceptionStatus.ConnectionClosed) 
					{
						if (!Swap(user, ref options))
							break;
					}
					else
						break;
				} 
				catch (Exception e) 
				{
					fireException(e, ref options);
					break;
				}
			}

			return msg;		
		}

        // Multiple VMail Accounts support
		public string GetVMAccountName(ref PortalSDKOptions options, PortalSDKUser user, int nAccountID)
		{
			// Empty string on failure.
			string accountName = "";

			// activate exception handling
			options.ExceptionThrown = false;
			options.LastError = "";
			options.DBAgentIP = master.DBAgentIP;

			for (int i = 0; i <= 1; i ++)
			{
				while (m_bSwapping) 
					System.Threading.Thread.Sleep(100);
	
				try 
				{
					accountName	= master.ServiceVoiceMail.getVMAccountName(user.ID, nAccountID);
					break;
				} 
				catch (System.Web.Services.Protocols.SoapException e) 
				{
					fireSoapException(e, ref options);
					if (options.LastError == PortalExceptionCodes.Code.NotActive.ToString())
					{
						if (!Swap(user, ref options))
							break;
					}
					else 
						break;
				} 
				catch (System.Net.WebException e) 
				{
					fireException(e, ref options);
					if (e.Status == System.Net.WebExceptionStatus.ConnectFailure || e.Status == System.Net.WebExceptionStatus.ConnectionClosed) 
					{
						if (!Swap(user, ref options))
							break;
					}
					else
						break;
				} 
				catch (Exception e) 
				{
					fireException(e, ref options);
					break;
				}
			}

			return accountName;		
		}

		/// <summary>
		/// Returns 0 on failure, so check options.ExceptionThrown before treating the result as a
		/// count.
		/// </summary>
		public int GetNumberOfVMAccounts(ref PortalSDKOptions options, PortalSDKUser user)
		{
			int accounts = 0;

			// activate exception handling
			options.ExceptionThrown = false;
			options.LastError = "";
			options.DBAgentIP = master.DBAgentIP;

			for (int i = 0; i <= 1; i ++)
			{
				while (m_bSwapping) 
					System.Threading.Thread.Sleep(100);
	
				try 
				{
					accounts = master.ServiceVoiceMail.getNumberOfVMAccounts(user.ID);
					break;
				} 
				catch (System.Web.Services.Protocols.SoapException e) 
				{
					fireSoapException(e, ref options);
					if (options.LastError == PortalExceptionCodes.Code.NotActive.ToString())
					{
						if (!Swap(user, ref options))
							break;
					}
					else 
						break;
				} 
				catch (System.Net.WebException e) 
				{
					fireException(e, ref options);
					if (e.Status == System.Net.WebExceptionStatus.ConnectFailure || e.Status == System.Net.WebExceptionStatus.ConnectionClosed) 
					{
						if (!Swap(user, ref options))
							break;
					}
					else
						break;
				} 
				catch (Exception e) 
				{
					fireException(e, ref options);
					break;
				}
			}

			return accounts;		
		}
        

        public void SaveVoiceMail(ref PortalSDKOptions options, PortalSDKUser user, string[] messages, int nAccountID)
        {
            // activate exception handling
            options.ExceptionThrown = false;
            options.LastError = "";
            options.DBAgentIP = master.DBAgentIP;

            for (int i = 0; i <= 1; i++)
            {
                while (m_bSwapping)
                    System.Threading.Thread.Sleep(100);

                try
                {
                    // messages and nAccountID are forwarded unchanged. A retry after failover
                    // sends them again to the new master.
                    master.ServiceVoiceMail.saveVoiceMail(user.ID, messages, nAccountID);
                    break;
                }
                catch (System.Web.Services.Protocols.SoapException e)
                {
                    fireSoapException(e, ref options);
                    if (options.LastError == PortalExceptionCodes.Code.NotActive.ToString())
                    {
                        if (!Swap(user, ref options))
                            break;
                    }
                    else
                        break;
                }
                catch (System.Net.WebException e)
                {
                    fireException(e, ref options);
                    if (e.Status == System.Net.WebExceptionStatus.ConnectFailure || e.Status == System.Net.WebExceptionStatus.ConnectionClosed)
                    {
                        if (!Swap(user, ref options))
                            break;
                    }
                    else
                        break;
                }
                catch (Exception e)
                {
                    fireException(e, ref options);
                    break;
                }
            }
        }

		// flip-flop between the master and slave
		// for faster access make the last slave used the master
		bool Swap(PortalSDKUser user, ref PortalSDKOptions options)
		{
			// Tries to authenticate the user on the slave with a 10000 timeout. If that yields an
			// ID, master and slave are exchanged, the error is cleared from options and true is
			// returned. Otherwise user.ID is left empty, DBAgentIP points back at master and false
			// is returned.
			lock (m_swapLock)
			{
			// Raised while holding the lock. The waiting loops in the service wrappers read it
			// without the lock.
			m_bSwapping = true;

			// do we need to swap master and slave	
			if (master != null && slave != null)
			{
				// Cleared so that a failed slave login leaves no stale ID behind; the length check
				// below relies on this.
				user.ID = "";

				// authenticate against slave DBAgent/ServiceUtilities
				int oldTimeout = slave.ServiceUtilities.Timeout;
				slave.ServiceUtilities.Timeout = 10000;
				// Points at the slave so that any event raised during this attempt carries the
				// slave's agent.
				options.DBAgentIP = slave.DBAgentIP;

				try 
				{
					// Plain authenticate with the stored phone and password, with the same empty
					// string argument that Authenticate passes.
					user.ID = slave.ServiceUtilities.authenticate(user.Phone, user.Pwd, "", slave.DBAgentIP);
				} 
				catch (System.Web.Services.Protocols.SoapException e) 
				{
					fireSoapException(e, ref options);
				}
				catch (Exception e) 
				{
					fireException(e, ref options);
				}
				finally 
				{
					// Restored in finally so that the raised timeout never remains on the slave,
					// which may be about to become master.
					slave.ServiceUtilities.Timeout = oldTimeout;
				}

				//if slave responded, set it to be the master
				if (user.ID.Length > 0) 
				{
					// Swap through temp. The old master becomes the slave, so a later failover can
					// move back to it.
					PortalSDKConnector temp = master;
					master = slave;
					slave = temp;
					// Clears the error left by the failure that triggered the swap, so a
					// successful retry leaves options clean.
					options.ExceptionThrown = false;
					options.LastError = "";
					// Reset here because the early return would otherwise skip the reset at the
					// end.
					m_bSwapping = false;
					return true;
				}
				else 
					options.DBAgentIP = master.DBAgentIP;
			}
			
			// Reached when there is no slave, or when the slave login produced no ID.
			m_bSwapping = false;
			return false;		
			}
		}

		//***************************
		// Exception handling
		//***************************
		public void fireSoapException(System.Web.Services.Protocols.SoapException e, ref PortalSDKOptions options)
		{
			// Sets ExceptionThrown, then takes LastError from the fault detail. Each
			// PortalException child in the error namespace supplies its code text, and when there
			// are several, the last one wins. A null Detail is replaced by an empty detail
			// element, so the query finds nothing and LastError keeps its earlier value.
			options.ExceptionThrown = true;
			System.Xml.XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, loading the fault XML does not fetch external DTDs or entities.
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(e.Detail != null ? e.Detail.OuterXml : "<detail/>");
			System.Xml.XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
			nsmgr.AddNamespace("errorNS", "http://www.solrinex.com/definitions");
			// Searches only the direct children of the detail root element.
			System.Xml.XmlNodeList nodeList = xmlDoc.DocumentElement.SelectNodes("errorNS:PortalException", nsmgr);
			for (int i = 0; i < nodeList.Count; i ++)
			{
				System.Xml.XmlNode node = nodeList.Item(i);
				// Under XPath rules these unprefixed names match only elements in no namespace,
				// even though nsmgr is supplied.
				string reason = node.SelectSingleNode("reason", nsmgr).InnerText;
				string code = node.SelectSingleNode("code", nsmgr).InnerText;
				// Only the code is kept. The wrappers compare it with PortalExceptionCodes.Code
				// names such as NotActive.
				options.LastError = string.Copy(code);
			}

			// fire event
			if (OnSoapException != null)
				OnSoapException(this, new PortalSDKEventArgs(e, ref options));
		}
		public void fireException(System.Exception e, ref PortalSDKOptions options)
		{
			// Unlike the SOAP path, this leaves LastError untouched. After a network error,
			// LastError is still the empty string set at the start of the call, unless a SOAP
			// fault earlier in the same call set a code.
			options.ExceptionThrown = true;

			//fire event
			if (OnException != null)
				OnException(this, new PortalSDKEventArgs(e, ref options));
		}
	}

}
