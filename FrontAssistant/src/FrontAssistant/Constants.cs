/*
 * Gathers shared values for the console: names of the database tables holding console data,
 * integer codes for directory columns, panel buttons, phone lamp states and sort options, the
 * field-name strings used with the platform SDK, size presets for command and panel items, and
 * display labels. The integer and string literals are compile-time constants, while the labels are
 * static fields filled through MultiLang when the class initializes.
 */
using System;

namespace FrontAssistant
{
	public class Constants
	{
		/**
		 * Database tables.
		 */

		public const String db_DIRECTORY_ConsoleData = "ConsoleData";
		/// <summary>
		/// The three ConsoleData_ table names all extend the ConsoleData name above with a suffix
		/// for monitored phones, quick dials or monitored voice mails.
		/// </summary>
		public const String db_PHONES_MonitoredPhones = "ConsoleData_MonitoredPhones";
		public const String db_QDIAL_SavedQDials = "ConsoleData_QuickDails";
		public const String db_VMAIL_MonitoredVoiceMails = "ConsoleData_MonitoredVoiceMails";

		/**
		 * Columns.
		 */

		public const Int32 ASCENDING = 0;
		public const Int32 DESCENDING = 1;

		/// <summary>
		/// Column indices 0 to 9 follow the alphabetical order of the fields from cellular to
		/// title; ID, multi-select, user OID and voice mail then take 10 to 13.
		/// </summary>
		public const Int32 nCELLULAR = 0;
		public const Int32 nCOMPANY = 1;
		public const Int32 nEXTENSION = 2;
		public const Int32 nFAX = 3;
		public const Int32 nFIRST_NAME = 4;
		public const Int32 nHOME = 5;
		public const Int32 nLAST_NAME = 6;
		public const Int32 nOFFICE = 7;
		public const Int32 nPAGER = 8;
		public const Int32 nTITLE = 9;
		public const Int32 nID = 10;
		public const Int32 nMULTI_SELECT = 11;
		public const Int32 nUSER_OID = 12;
		public const Int32 nVOICE_MAIL = 13;

		/// <summary>
		/// With a value of 10, the indices 0 through 9 (cellular to title) fall below this count,
		/// while ID, multi-select, user OID and voice mail at 10 to 13 do not.
		/// </summary>
		public const Int32 nTOTAL_VISIBLE_COLUMNS = 10;

		/**
		 * Platform SDK.
		 */

		public const Int32 nPSDK_PAGE_SIZE = 10;

		/// <summary>
		/// Each pSDK_str name pairs with the n column index of the same suffix, for example
		/// nFIRST_NAME = 4 with "firstName" and nUSER_OID = 12 with "userOID".
		/// </summary>
		public const String pSDK_strCELLULAR = "cellular";
		public const String pSDK_strCOMPANY = "company";
		public const String pSDK_strEXTENSION = "extension";
		public const String pSDK_strFAX = "fax";
		public const String pSDK_strFIRST_NAME = "firstName";
		public const String pSDK_strHOME = "home";
		public const String pSDK_strID = "ID";
		public const String pSDK_strLAST_NAME = "lastName";
		public const String pSDK_strOFFICE = "office";
		public const String pSDK_strPAGER = "pager";
		public const String pSDK_strTITLE = "title";
		public const String pSDK_strUSER_OID = "userOID";
		public const String pSDK_strVOICE_MAIL = "voiceMail";
		public const String pSDK_strEMPTY = "Empty";
		public const String pSDK_strEMPTY2 = "Embpt2";
		public const String pSDK_strMULTI_SELECT = "MultiSelect";

		/**
		 * Directory.
		 */

		public const Int32 BUTTON_ID_DIR_ADD_TO_PHONES = 0;
		/// <summary>
		/// Directory button IDs run 0 to 4, and the phone and Quick Dial buttons restart at 0, so
		/// an ID names a button only together with its panel.
		/// </summary>
		public const Int32 BUTTON_ID_DIR_ADD_TO_ACCESS = 1;
		public const Int32 BUTTON_ID_DIR_EDIT_ENTRY = 2;
		public const Int32 BUTTON_ID_DIR_REFRESH = 3;
		public const Int32 BUTTON_ID_DIR_SEARCH = 4;

		/**
		 * Phones.
		 */

		public const Int32 BLF_LED_OOS = 0;
		/// <summary>
		/// Lamp states use 0 to 7, and BLF_VIP follows at 8, giving one unbroken run of nine values
		/// from 0.
		/// </summary>
		public const Int32 BLF_LED_HOLD = 1;
		public const Int32 BLF_LED_IDLE = 2;
		public const Int32 BLF_LED_INCOMING = 3;
		public const Int32 BLF_LED_DND = 4;
		public const Int32 BLF_LED_FWD = 5;
		public const Int32 BLF_LED_CONNECTED = 6;
		public const Int32 BFF_LED_UNKNOWN = 7;
		public const Int32 BLF_VIP = 8;

		public const Int32 BUTTON_ID_PHONES_REMOVE = 0;
		public const Int32 BUTTON_ID_PHONES_TRANSFER = 1;
		public const Int32 BUTTON_ID_PHONES_DETAILS = 2;
		public const Int32 BUTTON_ID_PHONES_SORT = 3;
		public const Int32 BUTTON_ID_PHONES_CAMPON = 4;
		public const Int32 BUTTON_ID_PHONES_LEGEND = 5;

		/// <summary>
		/// These carry the same 0 and 1 values as ASCENDING and DESCENDING above.
		/// </summary>
		public const Int32 SORT_ASCENDING = 0;
		public const Int32 SORT_DESCENDING = 1;

		public const Int32 SORT_BY_EXTENSION = 0;
		public const Int32 SORT_BY_FIRST_NAME = 1;
		public const Int32 SORT_BY_LAST_NAME = 2;
		public const Int32 SORT_BY_VIP = 3;
		public const Int32 SORT_BY_PHONE_STATE = 4;

		/**
		 * QuickDial.
		 */

		public const Int32 BUTTON_ID_QD_DIAL = 0;
		public const Int32 BUTTON_ID_QD_ADD = 1;
		public const Int32 BUTTON_ID_QD_EDIT = 2;
		public const Int32 BUTTON_ID_QD_REMOVE = 3;

		// Quick Dial double-click actions, in the order of the options combo (0 dials).
		public const Int32 QUICKDIAL_EDIT = 1;
		public const Int32 QUICKDIAL_REMOVE = 2;

		/**
		 * Application sizes, heights.
		 */

		public const Int32 COMMAND_IMAGE_HEIGHT_SMALL = 16;
		/// <summary>
		/// Every size group grows from small to ex-large; command item heights exceed the matching
		/// command image heights by 6, 10, 10 and 12.
		/// </summary>
		public const Int32 COMMAND_IMAGE_HEIGHT_MEDIUM = 18;
		public const Int32 COMMAND_IMAGE_HEIGHT_LARGE = 22;
		public const Int32 COMMAND_IMAGE_HEIGHT_EX_LARGE = 24;

		public const Int32 COMMAND_ITEM_HEIGHT_SMALL = 22;
		public const Int32 COMMAND_ITEM_HEIGHT_MEDIUM = 28;
		public const Int32 COMMAND_ITEM_HEIGHT_LARGE = 32;
		public const Int32 COMMAND_ITEM_HEIGHT_EX_LARGE = 36;

		public const Int32 COMMAND_FONT_SIZE_SMALL = 10;
		public const Int32 COMMAND_FONT_SIZE_MEDIUM = 11;
		public const Int32 COMMAND_FONT_SIZE_LARGE = 12;
		public const Int32 COMMAND_FONT_SIZE_EX_LARGE = 16;

		public const Int32 PANEL_IMAGE_HEIGHT_SMALL = 16;
		public const Int32 PANEL_IMAGE_HEIGHT_MEDIUM = 18;
		public const Int32 PANEL_IMAGE_HEIGHT_LARGE = 21;
		public const Int32 PANEL_IMAGE_HEIGHT_EX_LARGE = 23;

		/// <summary>
		/// Panel item heights exceed panel image heights by 4, 6, 9 and 13, and panel fonts match
		/// command fonts at every size except small (9 against 10).
		/// </summary>
		public const Int32 PANEL_ITEM_HEIGHT_SMALL = 20;
		public const Int32 PANEL_ITEM_HEIGHT_MEDIUM = 24;
		public const Int32 PANEL_ITEM_HEIGHT_LARGE = 30;
		public const Int32 PANEL_ITEM_HEIGHT_EX_LARGE = 36;

		public const Int32 PANEL_FONT_SIZE_SMALL = 9;
		public const Int32 PANEL_FONT_SIZE_MEDIUM = 11;
		public const Int32 PANEL_FONT_SIZE_LARGE = 12;
		public const Int32 PANEL_FONT_SIZE_EX_LARGE = 16;

		/**
		 * Other.
		 */
		public static String strCELLULAR = MultiLang.ml.ml_string(127, "Cellular");
		/// <summary>
		/// These labels are static fields rather than constants: each ml_string call runs once
		/// during type initialization with a numeric id and English text, so the string keeps that
		/// result unless code assigns it again.
		/// </summary>
		public static String strCOMPANY = MultiLang.ml.ml_string(128, "Company");
		public static String strEXTENSION = MultiLang.ml.ml_string(134, "Extension");
		public static String strFAX = MultiLang.ml.ml_string(126, "Fax");
		public static String strFIRST_NAME = MultiLang.ml.ml_string(133, "First Name");
		public static String strHOME = MultiLang.ml.ml_string(125, "Home");
		public static String strID = MultiLang.ml.ml_string(565, "ID");
		public static String strLAST_NAME = MultiLang.ml.ml_string(131, "Last Name");
		public static String strOFFICE = MultiLang.ml.ml_string(132, "Office");
		public static String strPAGER = MultiLang.ml.ml_string(130, "Pager");
		public static String strTITLE = MultiLang.ml.ml_string(129, "Title");
		public static String strUSER_OID = MultiLang.ml.ml_string(566, "UserOID");
		public static String strVOICE_MAIL = MultiLang.ml.ml_string(387, "Voice Mail");
		public static String strALL_FIELDS = MultiLang.ml.ml_string(567, "All Fields");
		/// <summary>
		/// Unlike the labels above, these two have no matching column index or SDK field name.
		/// </summary>
		public static String strEX_GENERIC_CAPTION = MultiLang.ml.ml_string(561, "Software Exception");
		public static String strEX_GENERIC_MESSAGE = MultiLang.ml.ml_string(564, "An unexpected software exception occurred.");
	}
}
