/*
 * Keeps an in-memory event log of at most 10000 records, fed by the static Logger's error and log
 * events and by direct LogError, LogDebug and Add calls. Each record stores a module ID instead of
 * the module name; FindAddModule assigns IDs from 1 upward and GetModuleName turns them back, with
 * 0 standing for no module. SaveToFile appends the records as quoted, '|'-separated lines with UTC
 * tick timestamps, and LoadFromFile parses that format back through Add. Methods here lock the
 * record list's SyncRoot before touching it.
 */
using System;
using Utility;
using System.Collections;
using System.IO;

namespace FrontAssistant
{
	public class TEventLog : IDisposable
	{
		//--------------------------------------------------------------
		// Constructor / Destructor
		//--------------------------------------------------------------
		public TEventLog()
		{
			// begin trapping error/log messages
			Logger.createLogFile( Settings.LogFileAppend );
			// The delegates are kept in fields so Dispose can remove the same instances from the
			// static Logger events.
			m_errorEventHandler = new LoggerErrorEvent( Logger_OnError );
			m_logEventHander = new LoggerLogEvent( Logger_OnLog );
			Logger.OnError += m_errorEventHandler;
			Logger.OnLog += m_logEventHander;
		}
		~TEventLog()
		{
			Dispose( false );
		}
		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}
		protected virtual void Dispose( bool disposing )
		{
			if( disposed )
				return;
	
			// Stop trapping messages
			Logger.OnError -= m_errorEventHandler;
			Logger.OnLog -= m_logEventHander;

			if( !disposing )
			{
				disposed = true;
			}
		}

		//--------------------------------------------------------------
		// public methods
		//--------------------------------------------------------------

		/// <summary>
		/// Empty the records
		/// </summary>
		public void Empty()
		{
			// Also resets the add counter, so the next forced collection comes after another 1000
			// adds.
			lock( m_alRecords.SyncRoot )
			{
				m_alRecords.Clear();
				m_nAdds = 0;
			}
		}
		/// <summary>
		/// Return the module name given a module id
		/// </summary>
		public String GetModuleName( Int16 ModuleID )
		{
			EventLogModule lm;

			// Linear search over the module list; an unknown ID, including 0, yields "".
			for (int i=0; i<m_alModules.Count; i++)
			{
				lm = m_alModules[i] as EventLogModule;
				if ( lm.ID == ModuleID )
					return lm.Name;
			}
			return "";
		}
		// Load event log records from a file
		public void LoadFromFile(String strFileName)
		{
			try
			{
				String strLine;
				String[] fields;

				Empty();
				using( StreamReader sr = new StreamReader( strFileName ))
				{
					lock( m_alRecords.SyncRoot )
					{
						// Skips the header line that SaveToFile writes first.
						sr.ReadLine();
						while (true)
						{
							try
							{
								strLine = sr.ReadLine();
							}
							catch (Exception)
							{
								strLine = null;
							}
							if ( strLine == null )
								break;

							// Expected layout is module|type|ticks|text, each quoted; a line with
							// fewer than four fields or a non-numeric type or time throws inside
							// the try below and is skipped, such as a further header appended by a
							// later SaveToFile.
							fields = strLine.Split('|');
							try
							{
								// Ticks are UTC; new DateTime(ticks) has Unspecified kind, which
								// ToLocalTime treats as UTC, so a time saved as 14:00 local comes
								// back as 14:00 local. Add takes the same lock again, which is
								// allowed because Monitor locks are reentrant; when Active is
								// false Add ignores every line.
								this.Add( (EventLogRecordType)Convert.ToInt16(NormalizeField(fields[1]), 10), NormalizeField(fields[0]),
									new DateTime( Convert.ToInt64(NormalizeField(fields[2]), 10) ).ToLocalTime(), NormalizeField(fields[3]));
							}
							catch (Exception)
							{
								continue;
							}
						}
					}
					sr.Close();
				}
			}
			catch ( IOException e )
			{
				Console.Write( e.ToString() );
			}
		}
		// save events log in a file
		public void SaveToFile(String strFileName)
		{
			int nType;
			try
			{
				// Opens in append mode, so each call adds a new header plus all records after any
				// existing content.
				using( StreamWriter sw = new StreamWriter( strFileName, true ))
				{
					sw.WriteLine( "\"Module\",\"Type\",\"Time\",\"Info\"" );
					lock( m_alRecords.SyncRoot )
					{
						foreach( EventLogRecord record in m_alRecords )
						{
							nType = (int)record.Type;

							sw.WriteLine( 
								"\"" + GetModuleName(record.ModuleID) +
								"\"|\"" +
								nType.ToString() +
								"\"|\"" +
								record.TimeStamp.ToUniversalTime().Ticks.ToString() +
								"\"|\"" +
								record.Text + "\"" );
						}
					}
					sw.Close();
				}
			}
			catch ( IOException e )
			{
				Console.Write( e.ToString() );
			}
		}

		private String NormalizeField( String Value )
		{
			if (Value != null && Value.Length > 0)
			{
				// Strips quotes only when the value both starts and ends with one, e.g. "\"Main\""
				// becomes Main; an unquoted value becomes "".
				if ( Value.IndexOf('\"') == 0 && Value.LastIndexOf('\"') == Value.Length-1)
				{
					return Value.Substring( 1, Value.Length-2 );
				}
			}
			return "";
		}
		public Int16 FindAddModule( String strModule )
		{
			Int16 nId = 0;

			if ( strModule != null && strModule.Length > 0 )
			{
				EventLogModule lm;

				for (int i=0; i<m_alModules.Count; i++)
				{
					lm = m_alModules[i] as EventLogModule;
					if ( lm.Name == strModule )
					{
						nId = lm.ID;
						break;
					}
				}
				// An ID of 0 here means no match; new IDs are Count+1, so the first module gets 1
				// and the second 2, unique as long as modules are only added.
				if ( nId == 0 )
				{
					lm = new EventLogModule();
					lm.ID = (Int16)(m_alModules.Count+1);
					lm.Name = String.Copy( strModule );
					m_alModules.Add( lm );
					nId = lm.ID;
				}
			}

			return nId;
		}
		public void Add( EventLogRecordType Type, String strModule, String strText )
		{
			Add( Type, strModule, DateTime.Now, strText );
		}
		public void Add( EventLogRecordType Type, String strModule, DateTime TimeStamp, String strText )
		{
			if ( !m_bActive )
				return;

			EventLogRecord record;
			lock( m_alRecords.SyncRoot )
			{
				// At the cap the oldest record object is removed from the front and reused for the
				// new entry, so the list stays at MAX_RECORDS without allocating another record.
				if (m_alRecords.Count >= MAX_RECORDS)
				{
					record = m_alRecords[0] as EventLogRecord;
					m_alRecords.RemoveAt(0);
				}
				else
				{
					record = new EventLogRecord();
				}
				record.Type = Type;
				record.ModuleID = FindAddModule( strModule );
				record.TimeStamp = new DateTime( TimeStamp.Ticks );
				record.Text = String.Copy( strText );
				m_alRecords.Add( record );
				m_nAdds++;

				// Every 1000 adds forces a full garbage collection.
				if (m_nAdds >= 1000)
				{
					m_nAdds = 0;
					GC.Collect();
				}
			}
		}

		//--------------------------------------------------------------
		// Event handlers
		//--------------------------------------------------------------
		/// <summary>
		/// Logger event handler
		/// </summary>
		void Logger_OnError( DateTime timeStamp, string prefix, string text, Exception exception)
		{
			if( prefix == null )
				prefix = "???";
            // The exception argument is not recorded; only the prefix and text reach the log.
            LogError(timeStamp, prefix, text);									
		}

		/// <summary>
		/// Logger event handler
		/// </summary>
		void Logger_OnLog(DateTime timeStamp, string prefix, string text)
		{
			if( prefix == null )
				prefix = "???";
 			LogDebug(timeStamp, prefix, text);									
		}
        public void LogError(String module, String text)
        {
            // The stored text is prefixed with the module, e.g. module "Dial" and text "busy" give
            // "Dial() busy".
            Add(EventLogRecordType.Error, module, module + "() " + text);
        }
        public void LogError(DateTime timeStamp, String module, String text)
        {
            Add(EventLogRecordType.Error, module, timeStamp, module + "() " + text);
        }
        public void LogDebug(String module, String text)
        {
            Add(EventLogRecordType.Debug, module, module + "() " + text);
        }
        public void LogDebug(DateTime timeStamp, String module, String text)
        {
            Add(EventLogRecordType.Debug, module, timeStamp, module + "() " + text);
        }
		//--------------------------------------------------------------
		// Accessors
		//--------------------------------------------------------------
		public EventLogRecordType PreservedRecordTypes
		{
			get { return m_rtPreservedRecords; }
			set { m_rtPreservedRecords = value; }
		}
		/// <summary>
		/// Returns the live list, not a copy; callers that iterate it should lock its SyncRoot as
		/// the methods here do.
		/// </summary>
		public ArrayList Records
		{
			get { return m_alRecords; }
		}
		public Boolean Active
		{
			get { return m_bActive; }
			set { m_bActive = value; }
		}
		//--------------------------------------------------------------
		// Internal Variables
		//--------------------------------------------------------------

		private const int MAX_RECORDS = 10000;

		private bool disposed = false;
		
		private Boolean		m_bActive = true;
		private EventLogRecordType m_rtPreservedRecords = EventLogRecordType.Error;
		private ArrayList	m_alRecords = new ArrayList();
		private ArrayList	m_alModules = new ArrayList();
		private LoggerErrorEvent m_errorEventHandler;
		private LoggerLogEvent m_logEventHander;
		private int m_nAdds;
	}
}
