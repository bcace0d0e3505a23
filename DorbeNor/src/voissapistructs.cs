/*
 * Plain value types that hold per-call, conference, line, media-quality and voice-mail records as
 * public fields, with no methods or validation; because they are structs, assignment copies them,
 * and a default instance has null strings, zero numbers and DateTime.MinValue times.
 */
using System;


namespace DorbeNor
{
	/// <summary>
	/// Summary description for SelvatorAPIStructs.
	/// </summary>
    public struct SelvatorCallConnection
    {
        public DateTime dtTime; // Current Call State DateTime
        public string strDevice;
        public string strCallerName;
        public uint dwDeviceType;
        public uint dwState; // Call State
    };

    public struct SelvatorMeetmeCallConnection {
        public string strOidCall;
        public DateTime dtJoined;
        public string strCallerID;
        public string strCallerInfo;
        /// <summary>
        /// This dwState is a signed int, unlike the uint dwState in SelvatorCallConnection, so
        /// copying a state between the two needs an explicit cast.
        /// </summary>
        public int dwState;
    };

    public struct SelvatorLineAppearance
    {
        public string Number;
        public string UserName;
        public uint DeviceType;
    }

    public struct SelvatorRTPStatistic
    {
        public string oidCall;
        public string oidEnd;
        public string strNumber;
        public DateTime dtBeginTime;
        public DateTime dtEndTime;
        public string strCodec;

        public uint dwPacketsSent;
        public uint dwPacketsRecvd;
        /// <summary>
        /// The counters are unsigned 32-bit, so in an unchecked context an expression such as
        /// dwPacketsSent minus dwPacketsLost wraps to a large value instead of going negative when
        /// lost exceeds sent.
        /// </summary>
        public uint dwPacketsLost;
        public uint dwJitter;
        public uint dwAvgLatency;
    }

    public struct SelvatorVoiceMail
    {
        public uint dwMsgID;
        public string strNumber;
        public string strName;
        public DateTime dtReceived;
        public uint dwDuration;
        public uint dwFlags;
    }
}
