/*
 * Defines the event log data: a record holding type, module id, timestamp and text, a module
 * pairing an id with a name, and a wrapper that gives each EventLogRecordType a display label.
 * getAll builds the wrapper list in a fixed order starting with All, and ToString supplies the
 * label that a list control shows for each wrapper.
 */
using System;

namespace FrontAssistant
{
    public class EventLogRecordTypeItem
    {
        private EventLogRecordType _eventLogRecordType;

        public EventLogRecordType EventLogRecordType { get { return _eventLogRecordType; } }
        
        public EventLogRecordTypeItem(EventLogRecordType eventLogRecordType)
        {
            _eventLogRecordType = eventLogRecordType;
        }

        /// <summary>
        /// Returns a new array of six wrappers on each call, in the order All, Debug, Error, Info,
        /// Warning, CallFlow; a type added to the enum does not appear here unless it is added by
        /// hand.
        /// </summary>
        public static EventLogRecordTypeItem[] getAll()
        {
            EventLogRecordTypeItem[] items = new EventLogRecordTypeItem[6];
            items[0] = new EventLogRecordTypeItem(EventLogRecordType.All);
            items[1] = new EventLogRecordTypeItem(EventLogRecordType.Debug);
            items[2] = new EventLogRecordTypeItem(EventLogRecordType.Error);
            items[3] = new EventLogRecordTypeItem(EventLogRecordType.Info);
            items[4] = new EventLogRecordTypeItem(EventLogRecordType.Warning);
            items[5] = new EventLogRecordTypeItem(EventLogRecordType.CallFlow);
            return items;
        }

        /// <summary>
        /// Each known type passes a numeric id and English text to MultiLang.ml.ml_string; any
        /// other value keeps the default label, which is the enum name prefixed with "*NF ".
        /// </summary>
        public override string ToString()
        {
            string newName = "*NF " + _eventLogRecordType.ToString();

            switch (_eventLogRecordType)
            {
                case EventLogRecordType.CallFlow:
                    newName = MultiLang.ml.ml_string(273, "Call Flow");
                    break;
                case EventLogRecordType.All:
                    newName = MultiLang.ml.ml_string(269, "All");
                    break;
                case EventLogRecordType.Info:
                    newName = MultiLang.ml.ml_string(268, "Info");
                    break;
                case EventLogRecordType.Debug:
                    newName = MultiLang.ml.ml_string(270, "Debug");
                    break;
                case EventLogRecordType.Warning:
                    newName = MultiLang.ml.ml_string(272, "Warning");
                    break;
                case EventLogRecordType.Error:
                    newName = MultiLang.ml.ml_string(271, "Error");
                    break;
            }
            return newName;
        }

    }
    
    public class EventLogRecord
    {
        public EventLogRecordType Type;
        public short ModuleID;
        public DateTime TimeStamp;
        public String Text;
    }

    public class EventLogModule
    {
        public short ID;
        public String Name;
    }
}
