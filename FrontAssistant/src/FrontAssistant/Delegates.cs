/*
 * Declares the handler signatures the console's modules and forms use to raise events to one
 * another; most pass the sender together with an event-args object.
 */
using System;
using Front;

namespace FrontAssistant
{
	public delegate void FormModuleChangedEventHandler(object sender, FormModuleChangedEventArgs e);
	public delegate void ButtonListNotifyEvent(object sender, ButtonListEventArgs e);
	public delegate void PhoneListNotifyEvent(object sender, PhoneListEventArgs e);
	public delegate void CallControlEvent(object sender, CallControlEventArgs e);
	public delegate void AddDirectoryEventHandler(object sender, DirectoryAddEntriesEvent e);
	public delegate void DirectoryLoadEventHandler(object sender, DirectoryLoadEvent e);
	/// <summary>
	/// Hands one page of company directory records and its page number straight to the handler,
	/// with no event-args wrapper.
	/// </summary>
	public delegate void DownloadReadingEventHandler(object sender, int nPage, CompanyDirectoryRecord[] cdPageRecords);
	/// <summary>
	/// Unlike the other handlers, the login and logout handlers return a bool to the code that
	/// raises them.
	/// </summary>
	public delegate bool LoginEventHandler(object sender, LoginEventArgs e);
	public delegate bool LogoutEventHandler(object sender);
	public delegate void PositionChangeEventHandler(object sender, int nPositionMs);
	public delegate void PortalSDKExceptionEventHandler(object sender, PortalSDKEventArgs e);
}
