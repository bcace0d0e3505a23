/*
 * Shows one owner-drawn row per monitored phone extension, each backed by a PhoneInfo object
 * stored directly in the ListBox Items. Callers add rows with AddPhone and then drive them by
 * extension string through lookup and setter methods that scan Items linearly and act on the first
 * match. Call-state and phone-state updates change a row's icon index and colors, invalidate that
 * row, and start or stop a 500 ms timer that blinks ringing rows. SortBy, Reorder and MoveItem
 * copy Items into an ArrayList, rearrange the copy and rebuild Items, while OnDrawItem paints each
 * row from its PhoneInfo fields and the control's color properties. Mouse and key overrides track
 * hover and Ctrl/Shift selection and raise OnButtonClick with the clicked extension.
 */
namespace FrontAssistant
{
    using System;
    using System.ComponentModel;
    using System.Collections;
    using System.Windows.Forms;
    using System.Drawing;

    /// <summary>
    /// Every entry in Items must be a PhoneInfo: nearly every member casts Items[i] without a type
    /// check, so adding any other object makes those casts throw.
    /// </summary>
    public class PhoneList : ListBox
    {



        /// <summary>
        /// Per-row state: identity strings, monitor and invoke IDs, login bookkeeping, the colors
        /// chosen by SetPhoneState, and a list of active calls whose newest entry sits at index 0.
        /// </summary>
        internal class PhoneInfo
        {
            /// <summary>
            /// Orders rows by the Extension string with string.CompareTo, which is a culture-aware
            /// text comparison, not a numeric one: ascending extensions "9", "10" and "100" come
            /// out as "10", "100", "9".
            /// </summary>
            internal class SortExtension : IComparer
            {
                /// <summary>
                /// When false, Compare reverses the order by swapping its operands rather than by
                /// negating the result.
                /// </summary>
                private bool bSortAscending;
                public SortExtension()
                {
                    bSortAscending = true;
                }
                public SortExtension( bool bSortOrder )
                {
                    bSortAscending = bSortOrder;
                }

                /// <summary>
                /// Both arguments are cast to PhoneInfo, so the ArrayList being sorted may only
                /// hold PhoneInfo objects; a null Extension on the left-hand row throws
                /// NullReferenceException.
                /// </summary>
                public int Compare( object x, object y )
                {
                    if ( bSortAscending )
                    {
                        return ( ( PhoneInfo )x ).Extension.CompareTo( ( ( PhoneInfo )y ).Extension );
                    }
                    else
                    {
                        return ( ( PhoneInfo )y ).Extension.CompareTo( ( ( PhoneInfo )x ).Extension );
                    }
                }
            }
            /// <summary>
            /// Sorts by Label, not by FirstName or LastName, so the result depends on bHideName and
            /// bShowLastNameFirst; with names hidden, Label is the extension plus a space and this
            /// sorts like SortExtension.
            /// </summary>
            internal class SortName : IComparer
            {
                private bool bSortAscending;
                public SortName()
                {
                    bSortAscending = true;
                }
                public SortName( bool bSortOrder )
                {
                    bSortAscending = bSortOrder;
                }

                /// <summary>
                /// A null Label on the left-hand row throws; the constructor starts Label as an
                /// empty string, and the label builders rebuild it by concatenation.
                /// </summary>
                public int Compare( object x, object y )
                {
                    string strNameForX = ( ( PhoneInfo )x ).Label;
                    string strNameForY = ( ( PhoneInfo )y ).Label;

                    if( bSortAscending )
                    {
                        return strNameForX.CompareTo( strNameForY );
                    }
                    else
                    {
                        return strNameForY.CompareTo( strNameForX );
                    }
                }
            }
            /// <summary>
            /// Enum CompareTo compares underlying numeric values, so the order follows the values
            /// declared in eCallState rather than the names of the states.
            /// </summary>
            internal class SortCallState : IComparer
            {
                private bool bSortAscending;
                public SortCallState()
                {
                    bSortAscending = true;
                }
                public SortCallState( bool bSortOrder )
                {
                    bSortAscending = bSortOrder;
                }

                /// <summary>
                /// Reads the private m_CallState field directly, which a nested class is allowed to
                /// do; it holds the same value as the CallState property.
                /// </summary>
                public int Compare( object x, object y )
                {
                    if ( bSortAscending )
                    {
                        return ( ( PhoneInfo )x ).m_CallState.CompareTo( ( ( PhoneInfo )y ).m_CallState );
                    }
                    else
                    {
                        return ( ( PhoneInfo )y ).m_CallState.CompareTo( ( ( PhoneInfo )x ).m_CallState );
                    }
                }
            }
            /// <summary>
            /// SortBy falls back to this comparer for any sort field name it does not recognise.
            /// </summary>
            internal class SortPhoneState : IComparer
            {
                private bool bSortAscending;
                public SortPhoneState()
                {
                    bSortAscending = true;
                }
                public SortPhoneState(bool bSortOrder)
                {
                    bSortAscending = bSortOrder;
                }

                public int Compare(object x, object y)
                {
                    if (bSortAscending)
                    {
                        return ((PhoneInfo)x).m_PhoneState.CompareTo(((PhoneInfo)y).m_PhoneState);
                    }
                    else
                    {
                        return ((PhoneInfo)y).m_PhoneState.CompareTo(((PhoneInfo)x).m_PhoneState);
                    }
                }
            }

            /// <summary>
            /// Holds TCallInfo entries, newest first: UpdateCallState inserts new calls at index 0
            /// and GetCallStateFromPreviousCall reads index 0.
            /// </summary>
            public ArrayList m_alActiveCalls;

            public string Extension;
            public string Name;
            public string FirstName;
            public string LastName;
            /// <summary>
            /// The text drawn on the row, rebuilt by UpdateButtonLabel and SetButtonLength; it also
            /// feeds SortName, the hover hit test in OnMouseMove and the column width measurement
            /// in OnDrawItem.
            /// </summary>
            public string Label;
            public string IncomingCallerID;

            /// <summary>
            /// Index into ImageArray; OnDrawItem draws no icon for a value outside that list's
            /// bounds.
            /// </summary>
            public int    ImageIndex;
            public bool   IsVip;
            /// <summary>
            /// Rows with Enabled false are skipped by the click handling in OnMouseDown and drawn
            /// with the disabled text color.
            /// </summary>
            public bool   Enabled;
            public bool   HasOOSFwdNumber;

            private Color m_BackColor;
            private Color m_ForeColor;
            private Color m_ForeColor_MouseOver;

            public string Device;
            /// <summary>
            /// GetMonitorID and GetInvokeID return 0 for an unknown extension, the same value these
            /// fields hold until they are set.
            /// </summary>
            public uint   MonitorID;
            public uint   InvokeID;

            /// <summary>
            /// Set to the current local time by SetLoginTimeStamp and back to dt_NULL by
            /// SetLoginSuccessfull; m_dtNull is not assigned anywhere in this class, so it keeps
            /// default(DateTime), which equals new DateTime(0) used in the constructor.
            /// </summary>
            public DateTime dtLoginTime;
            /// <summary>
            /// Counts IncrementLoginAttempts calls; reset to 0 on success and set to -1 by
            /// SetLoginFailed.
            /// </summary>
            public int     nLoginAttempts;

            private ePhoneState  m_PhoneState;
            private eCallState   m_CallState;
            private eLoginState  m_LoginState;
            private eButtonType  m_ButtonType;

            /// <summary>
            /// These wrappers only store values; colors change only through SetPhoneState, which
            /// sets PhoneState and then recolors the row.
            /// </summary>
            public ePhoneState PhoneState { get { return m_PhoneState; } set { m_PhoneState = value; } }
            public eCallState CallState { get { return m_CallState; } set { m_CallState = value; } }
            public eLoginState LoginState { get { return m_LoginState; } set { m_LoginState = value; } }
            public eButtonType ButtonType { get { return m_ButtonType; } set { m_ButtonType = value; } }

            public Color BackColor
            {
                get
                {
                    return m_BackColor;
                }
                set
                {
                    m_BackColor = value;
                }
            }
            public Color ForeColor
            {
                get
                {
                    return m_ForeColor;
                }
                set
                {
                    m_ForeColor = value;
                }
            }
            public Color ForeColor_MouseOver
            {
                get
                {
                    return m_ForeColor_MouseOver;
                }
                set
                {
                    m_ForeColor_MouseOver = value;
                }
            }

            /// <summary>
            /// Starts each phone out of service with an unsupported button type and the generic
            /// icon 7; the gray colors set here are replaced the first time SetPhoneState runs for
            /// this row.
            /// </summary>
            public PhoneInfo()
            {
                m_alActiveCalls = new ArrayList();
                Extension = "";
                FirstName = "";
                LastName = "";
                Name = "";
                Label = "";

                IncomingCallerID = "";
                ImageIndex = 7;                 // Icon
                IsVip = false;
                Enabled = true;
                HasOOSFwdNumber = false;

                Device = "";
                MonitorID = 0;
                InvokeID = 0;

                dtLoginTime = new System.DateTime(0);
                nLoginAttempts = 0;

                this.BackColor = Color.FromArgb(152, 152, 152);
                this.ForeColor = Color.FromArgb(224, 224, 224);
                this.ForeColor_MouseOver = Color.White;

                // The initial OutOfService state makes IsOOS true, so a new row is hidden by
                // bHideOOSPhones and drawn with the OOS icon treatment until its real state
                // arrives.
                this.PhoneState = ePhoneState.OutOfService;                     // initial state it's OOS
                this.CallState = eCallState.OutOfService;
                this.LoginState = eLoginState.Initial;
                this.ButtonType = eButtonType.Unsupported;
            }

            /// <summary>
            /// Only OutOfService counts here; OOSForwarded is a separate state, so forwarded
            /// out-of-service phones are neither hidden by bHideOOSPhones nor given the OOS icon
            /// and extension-box treatment in OnDrawItem.
            /// </summary>
            public bool IsOOS()
            {
                return ( this.PhoneState == ePhoneState.OutOfService );
            }
            public bool IsOOSForwarded()
            {
                return ( this.PhoneState == ePhoneState.OOSForwarded );
            }
            public bool IsVMailOnlyUser()
            {
                return ( this.ButtonType == eButtonType.VMmailOnly );
            }
            /// <summary>
            /// Unknown is the state SetLoginFailed assigns, so failed logins are what
            /// bHideInvalidPhones filters out.
            /// </summary>
            public bool IsInvalid()
            {
                return ( this.PhoneState == ePhoneState.Unknown );
            }

            /// <summary>
            /// Removes only the first entry with a matching call ID. An empty list or empty ID
            /// returns before anything else; a null ID with a non-empty list throws on Length.
            /// </summary>
            public void RemoveCall( string strOIDCall )
            {
                if ( m_alActiveCalls.Count == 0 || strOIDCall.Length == 0 )
                {
                    return;
                }
                for( int i = 0; i < m_alActiveCalls.Count; i++ )
                {
                    if ( ( ( TCallInfo )m_alActiveCalls[ i ] ).m_strOIDCall == strOIDCall )
                    {
                        m_alActiveCalls.RemoveAt( i );
                        return;
                    }
                }
            }

            /// <summary>
            /// Reports whether any tracked call remains; calls reported with an empty call ID are
            /// not tracked and do not count.
            /// </summary>
            public bool HasMoreCalls()
            {
                return ( m_alActiveCalls.Count != 0 );
            }
            /// <summary>
            /// Reads index 0, the most recently inserted call still active; it throws
            /// ArgumentOutOfRangeException on an empty list, which is why UpdateCallState checks
            /// HasMoreCalls first.
            /// </summary>
            public eCallState GetCallStateFromPreviousCall()
            {
                return ( ( TCallInfo )m_alActiveCalls[ 0 ] ).m_eCallState;
            }

            /// <summary>
            /// Keeps the per-call list and the row's displayed state in step. An Idle event removes
            /// that call and, if others remain, the row shows the newest remaining call's state
            /// instead of Idle; any other event updates the matching call or pushes a new one to
            /// the front. Example: call A Connected, then call B Ringing gives [B Ringing, A
            /// Connected] with CallState Ringing; B going Idle removes B and the row returns to
            /// Connected.
            /// </summary>
            public eCallState UpdateCallState( string strOIDCall, eCallState state, string strIncomingCallerID )
            {
                if( state == eCallState.Idle ) 
                {
                    this.RemoveCall( strOIDCall );
                    if ( HasMoreCalls() )
                    {
                        // use previous state...
                        state = GetCallStateFromPreviousCall();
                    }
                }
                else
                {
                    // Updates the state of an already tracked call in place, keeping its position
                    // in the list.
                    bool bFound = false;
                    for( int i = 0; i < m_alActiveCalls.Count; i++ )
                    {
                        if ( ( ( TCallInfo )m_alActiveCalls[ i ] ).m_strOIDCall == strOIDCall )
                        {
                            ( ( TCallInfo )m_alActiveCalls[ i ] ).m_eCallState = state;
                            bFound = true;
                            break;
                        }
                    }
                    // An empty call ID still updates CallState and the icon below but is not added
                    // to the list.
                    if ( !bFound && strOIDCall.Length > 0 )
                    {
                        m_alActiveCalls.Insert( 0, new TCallInfo( strOIDCall, state ) );
                    }
                }
                // The caller ID is overwritten on every update, Idle included, so the row holds
                // whatever the latest event carried.
                this.CallState = state;
                this.IncomingCallerID = strIncomingCallerID;
                // Ringing and Dialing share icon 3, Idle and MainLine share icon 2, and any state
                // not listed gets the generic icon 7; this replaces any icon set earlier by the
                // SetAs methods.
                switch( this.CallState )
                {
                    case eCallState.Queue:
                        this.ImageIndex = 11;
                        break;
                    case eCallState.HuntGroup:
                        this.ImageIndex = 12;
                        break;
                    case eCallState.Idle:
                    case eCallState.MainLine:
                        this.ImageIndex = 2;
                        break;
                    case eCallState.NumberPlan:
                        this.ImageIndex = 13;
                        break;
                    case eCallState.VMailOnly:
                        this.ImageIndex = 9;
                        break;
                    case eCallState.OutOfService:
                        this.ImageIndex = 0;
                        break;
                     case eCallState.Ringing:
                        this.ImageIndex = 3;
                        break;
                    case eCallState.Dialing:
                        this.ImageIndex = 3;
                        break;
                    case eCallState.Hold:
                        this.ImageIndex = 1;
                        break;
                    case eCallState.Connected:
                        this.ImageIndex = 6;
                        break;
                     default:
                        this.ImageIndex = 7;
                        break;
               }
               // Returns the state actually applied, which SetCallState uses to decide whether the
               // blink timer stays on.
               return this.CallState;
            }
        }

        /// <summary>
        /// One tracked call: its call ID string and the last state reported for it.
        /// </summary>
        internal class TCallInfo
        {
            public string m_strOIDCall;
            public eCallState m_eCallState;
            public TCallInfo()
            {
                m_strOIDCall = "";
                m_eCallState = eCallState.Unknown;
            }
            public TCallInfo( string oidCall, eCallState cs )
            {
                m_strOIDCall = oidCall;
                m_eCallState = cs;
            }
        }

        /// <summary>
        /// Modifier flags captured in OnKeyDown and read by OnMouseDown to choose between toggle,
        /// range and single selection; OnKeyUp clears both.
        /// </summary>
        bool m_bCtrl = false;
        bool m_bShift = false;
        /// <summary>
        /// Caption passed to every LogError call; it is read once, when the control is constructed.
        /// </summary>
        string strEX_GENERIC_CAPTION = MultiLang.ml.ml_string(561, "Software Exception");

#region PRIVATE FIELDS

        private readonly Color color_LIGHT_BLUE_1 = Color.FromArgb(197, 218, 249);
        private readonly Color color_LIGHT_BLUE_2 = Color.FromArgb(105, 139, 236);
        private readonly Color color_HIGHLIGHT_ORANGE = Color.FromArgb(253, 213, 84);
        private Color          m_SelectedColor = Color.FromArgb(251, 157, 0);        // save the colors of the original text for selection
        private Color          m_DisabledColor = Color.White;                        // drawn when button is disabled (e.g. when it's in a error state)

        /// <summary>
        /// OnDrawItem paints the last-clicked selected row with the focused back color and other
        /// selected rows with the selected back color.
        /// </summary>
        private Color m_SelectedPhoneForeColor = Color.White;                  // color for the selected Phone
        private Color m_SelectedPhoneBackColor = Color.White;                  // color for the selected Phone
        private Color m_FocusedPhoneForeColor = Color.Black;                      // color for the focused Phone
        private Color m_FocusedPhoneBackColor = Color.White;                      // color for the focused Phone

        /// <summary>
        /// Copied into each row's ForeColor_MouseOver by SetPhoneState, so a change here reaches
        /// only rows whose phone state is set afterwards.
        /// </summary>
        private Color m_MouseOverTextColor = Color.Blue;        // Text color when mouse is over text.

        /// <summary>
        /// Item border outlines every row; the extension border outlines the extension box when
        /// m_bSameBGColorExtension is true.
        /// </summary>
        private Color m_Border_Item        = Color.Blue;
        private Color m_Border_Extension   = Color.Blue;
        private Color m_Extension_BackColor   = Color.White;
        private Color m_Extension_OOS_BackColor   = Color.LightGray;
        private Color m_AlternateExtension_BackColor   = Color.Blue;
        /// <summary>
        /// True draws only an outline around the extension; false fills the extension box with the
        /// alternate color, outlines it with the extension back color and redraws the extension
        /// text in white.
        /// </summary>
        private bool m_bSameBGColorExtension  = true;

        /// <summary>
        /// Per-state colors that SetPhoneState copies onto rows; changing them does not recolor
        /// rows already set.
        /// </summary>
        private Color          m_BackColor_DND    = Color.Red;
        private Color          m_BackColor_OOS       = Color.White;
        private Color          m_ForeColor_OOS       = Color.White;
        private Color          m_BackColor_FWD       = Color.White;
        private Color          m_ForeColor_FWD       = Color.White;
        private Color          m_BackColor_IDLE      = Color.White;
        private Color          m_BackColor_UNKNOWN      = Color.White;

        /// <summary>
        /// -1 means no row is hovered; each use range-checks it because rows can be removed after
        /// it was stored.
        /// </summary>
        private int            m_nMouseOverItem = -1;        // Index of the Button that the Mouse Is over.

        /// <summary>
        /// Anchor for Shift-click ranges and the row painted with the focused back color; -1 until
        /// the first plain click or Ctrl-select.
        /// </summary>
        int                    m_lastSelectedIndex = -1;                                       // index of last selected button

        /// <summary>
        /// Icons indexed by PhoneInfo.ImageIndex; OnDrawItem also reads fixed slot 8 for VIP rows
        /// and slot 10 for selected voicemail-only rows, without a bounds check.
        /// </summary>
        [ Category( "Appearance" ), Description( "Reference to the ArrayList component that contains the images displayed for the buttons" ) ]
        public System.Collections.ArrayList ImageArray
        {
            set { m_alImages = value; }
            get { return m_alImages; }
        }

        private System.Collections.ArrayList m_alImages = new ArrayList();
        /// <summary>
        /// Size at which icons are drawn; set together with row height and font by ButtonSize.
        /// </summary>
        private int                          m_ImageWidth = 16;
        private int                          m_ImageHeight = 16;
#endregion

#region PUBLIC PROPERTIES
        /// <summary>
        /// Value used as "no pending login" and as the not-found result of GetLoginTimeStamp.
        /// </summary>
        public DateTime dt_NULL
        {
            get
            {
                return m_dtNull;
            }
        }

        /// <summary>
        /// Counts every row in Items, including rows the hide and VIP-only filters leave blank,
        /// since those stay in Items.
        /// </summary>
        public int MonitoredExtensionCount
        {
            get
            {
                return Items.Count; 
            }
        }

        private ButtonSize m_ButtonSize = ButtonSize.SMALL;
        /// <summary>
        /// Each size sets icon size, row height and font together: SMALL is 16 px icons, 20 px rows
        /// and 9 pt; MEDIUM 18/24/11; LARGE 21/30/12; any other value 23/36/16. The icon is
        /// centered vertically, so a SMALL row leaves (20 - 16) / 2 = 2 px above it.
        /// </summary>
        public ButtonSize ButtonSize
        {
            set
            {
                m_ButtonSize = value;
                float   newFontSize;
                if ( m_ButtonSize == ButtonSize.SMALL )
                {
                    m_ImageWidth = 16;
                    m_ImageHeight = 16;
                    this.ItemHeight = 20;
                    newFontSize = 9.0F;
                }
                else if ( m_ButtonSize == ButtonSize.MEDIUM )
                {
                    m_ImageWidth = 18;
                    m_ImageHeight = 18;
                    this.ItemHeight = 24;
                    newFontSize = 11.0F;
                }
                else if ( m_ButtonSize == ButtonSize.LARGE )
                {
                    m_ImageWidth = 21;
                    m_ImageHeight = 21;
                    this.ItemHeight = 30;
                    newFontSize = 12.0F;
                }
                else
                {
                    m_ImageWidth = 23;
                    m_ImageHeight = 23;
                    this.ItemHeight = 36;
                    newFontSize = 16.0F;
                }
                this.Font = new Font( "Tahoma", newFontSize );
                // Forces OnDrawItem to remeasure every label at the new font before the
                // synchronous Refresh repaints.
                m_bCheckColumnWidth = true;
                this.Refresh();
            }
            get { return m_ButtonSize; }
        }
        [ Description( "Alternate BackGround Color for Extension" ) ]
        [ Category( "Appearance" ) ]
        public Color color_AlternateExtensionBackColor
        {
            get { return m_AlternateExtension_BackColor; }
            set { m_AlternateExtension_BackColor = value; }
        }
        [ Category( "Appearance" ) , Description( "Specify the color of the line around each phone Item" ) ]
        public Color color_Border_Item
        {
            get { return m_Border_Item; }
            set { m_Border_Item = value; }
        }
        [ Category( "Appearance" ) , Description( "Specify the color of the line around each phone Item" ) ]
        public Color color_Border_Extension
        {
            get { return m_Border_Extension; }
            set { m_Border_Extension = value; }
        }
        [ Category( "Appearance" ), Description( "Specify the BG color behind the Extension, if Same_BGColor_for_Extension set to false" ) ]
        public Color color_Extension_BackColor
        {
            get { return m_Extension_BackColor; }
            set { m_Extension_BackColor = value; }
        }
        [ Category( "Appearance" ), Description( "Specify the BG color behind the Extension, for OOS extensions, if Same_BGColor_for_Extension set to false" ) ]
        public Color color_Extension_OOS_BackColor
        {
            get { return m_Extension_OOS_BackColor; }
            set { m_Extension_OOS_BackColor = value; }
        }
        /// <summary>
        /// Toggles between the outline-only and filled extension box styles in OnDrawItem.
        /// </summary>
        public bool bShow_Same_BGColor_for_Extension
        {
            get { return m_bSameBGColorExtension; }
            set { m_bSameBGColorExtension = value; }
        }

        [ Category( "Appearance" ), Description( "Specify the back color for a phone in the Idle (InService) state" ) ]
        public Color color_IDLE_BackColor
        {
            get { return m_BackColor_IDLE; }
            set { m_BackColor_IDLE = value; }
        }
        [ Category( "Appearance" ), Description( "Specify the back color for a phone in the Unknown state" ) ]
        public Color color_UNKNOWN_BackColor
        {
            get { return m_BackColor_UNKNOWN; }
            set { m_BackColor_UNKNOWN = value; }
        }
        [ Category( "Appearance" ), Description( "Specify the back color for a phone in the Forwarded state" ) ]
        public Color color_FWD_BackColor
        {
            get { return m_BackColor_FWD; }
            set { m_BackColor_FWD = value; }
        }
        [ Category( "Appearance" ), Description( "Specify the fore color for a phone in the Forwarded state" ) ]
        public Color color_FWD_ForeColor
        {
            get { return m_ForeColor_FWD; }
            set { m_ForeColor_FWD = value; }
        }
        [ Category( "Appearance" ), Description( "Specify the back color for a phone in the Out of Service state" ) ]
        public Color color_OOS_BackColor
        {
            get { return m_BackColor_OOS; }
            set { m_BackColor_OOS = value; }
        }
        [ Category( "Appearance" ), Description( "Specify the back color for a phone in the Out of Service state" ) ]
        public Color color_OOS_ForeColor
        {
            get { return m_ForeColor_OOS; }
            set { m_ForeColor_OOS = value; }
        }
        [ Category( "Appearance" ), Description( "Specify the back color for a phone in the Do Not Disturb state" ) ]
        public Color color_DND_BackColor
        {
            get { return m_BackColor_DND; }
            set { m_BackColor_DND = value; }
        }
        /// <summary>
        /// Maps to the control's own ForeColor, which SetPhoneState copies to rows as the default
        /// text color for InService and unlisted states.
        /// </summary>
        [ Category( "Appearance" ), Description( "Specify the color for the selected button" ) ]
        public Color color_IDLE_ForeColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }
        [ Category( "Appearance" ), Description( "Specify the color for disabled buttons" ) ]
        public Color color_DisabledColor
        {
            get { return m_DisabledColor; }
            set { m_DisabledColor = value; }
        }

        [ Category( "Appearance" ), Description( "Specify the color for Selected Phone Button's text" ) ]
        public Color color_SelectedPhoneForeColor
        {
            get { return m_SelectedPhoneForeColor; }
            set { m_SelectedPhoneForeColor = value; }
        }
        [ Category("Appearance") , Description( "Specify the color for Selected Phone Button's Background Color" ) ]
        public Color color_SelectedPhoneBackColor
        {
            get { return m_SelectedPhoneBackColor; }
            set { m_SelectedPhoneBackColor = value; }
        }
        [ Category( "Appearance" ), Description( "Specify the color for Focused Phone Button's text" ) ]
        public Color color_FocusedPhoneForeColor
        {
            get { return m_FocusedPhoneForeColor; }
            set { m_FocusedPhoneForeColor = value; }
        }
        [ Category( "Appearance" ), Description( "Specify the color for Focused Phone Button's Background Color") ]
        public Color color_FocusedPhoneBackColor
        {
            get { return m_FocusedPhoneBackColor; }
            set { m_FocusedPhoneBackColor = value; }
        }
        [ Category( "Appearance" ), Description( "Specify the color for the mouse over text color" ) ]
        public Color color_MouseOver_TextColor
        {
            get { return m_MouseOverTextColor; }
            set { m_MouseOverTextColor = value; }
        }

        /// <summary>
        /// Changing a filter only re-runs Reorder; filtered rows stay in Items and are skipped at
        /// paint time.
        /// </summary>
        public bool bHideInvalidPhones
        {
            get { return m_bHideInvalidPhones; }
            set { m_bHideInvalidPhones = value; Reorder(); }
        }
        public bool bHideOOSPhones
        {
            get { return m_bHideOOSPhones; }
            set { m_bHideOOSPhones = value; Reorder(); }
        }
        /// <summary>
        /// Acts only on a real change: rebuilds every Label through SetButtonLength and flags a
        /// width remeasure so the column grows or shrinks with the labels.
        /// </summary>
        public bool bHideName
        {
            get { return m_bHideName; }
            set { if ( m_bHideName != value ) { m_bHideName = value; m_bCheckColumnWidth = true; SetButtonLength( m_bHideName ); Reorder(); } }
        }
        public bool bShowLastNameFirst
        {
            get { return m_bShowLastNameFirst; }
            // Same sequence as bHideName, since the name order also changes the label text and
            // width.
            set { if ( m_bShowLastNameFirst != value ) { m_bShowLastNameFirst = value; m_bCheckColumnWidth = true; SetButtonLength( m_bHideName ); Reorder(); } }
        }
        public bool bShowVipsFirst
        {
            get { return m_bShowVipsFirst; }
            // Moves VIP rows ahead of the others on the next Reorder.
            set { m_bShowVipsFirst = value; Reorder(); }
        }
        public bool bShowVipsOnlys
        {
            get { return m_bShowVipsOnly; }
            // Reorder moves VIPs to the front and OnDrawItem leaves non-VIP rows blank, so the
            // blank rows gather at the bottom.
            set { m_bShowVipsOnly = value; Reorder(); }
        }
#endregion

#region PRIVATE USER DEFINED DATA MEMBERS
        /// <summary>
        /// Starts false, so every row is painted until VIPs-only is switched on.
        /// </summary>
        private bool    m_bShowVipsOnly;
        private bool    m_bHideOOSPhones;
        private bool    m_bHideInvalidPhones;
        private bool    m_bHideName;
        private bool    m_bShowLastNameFirst;
        private bool    m_bShowVipsFirst;
        /// <summary>
        /// Set by anything that changes label text, fonts or the row count; the next OnDrawItem
        /// clears it, measures every Label and may change ColumnWidth.
        /// </summary>
        private bool    m_bCheckColumnWidth;
        /// <summary>
        /// Blink phase, flipped on each timer tick so all ringing rows show the same icon at the
        /// same time.
        /// </summary>
        private bool    m_bBlinkSolid;
        private System.Windows.Forms.Timer m_tmIncoming;
        private System.ComponentModel.Container components;
        private DateTime m_dtNull;

#endregion

#region Public EVENTS
        /// <summary>
        /// Raised only from OnMouseDown and only when a handler is attached; the event carries the
        /// clicked extension, or an empty string for a click on no enabled row.
        /// </summary>
        public event PhoneListNotifyEvent OnButtonClick;
#endregion

        
#region PUBLIC METHODS
        /// <summary>
        /// OwnerDrawFixed routes every row through OnDrawItem, and ResizeRedraw repaints the whole
        /// control when it is resized.
        /// </summary>
        public PhoneList() : base()
        {
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, false);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserMouse, true);

            this.SelectionMode = SelectionMode.One;
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.ItemHeight = 20;
            this.BorderStyle = BorderStyle.None;

            // Create the timer to flash the incoming call LED
            m_tmIncoming = new System.Windows.Forms.Timer();
            m_tmIncoming.Enabled = false;
            // 500 ms per tick, so a ringing icon completes one on-off cycle each second.
            m_tmIncoming.Interval = 500;
            // The timer starts disabled and is switched only by StartIncomingCallBlinkTimer and
            // StopIncomingCallBlinkTimer.
            m_tmIncoming.Tick += new EventHandler( m_tmIncoming_Tick );
            OnButtonClick = null;
        }

        /// <summary>
        /// Disposes the component container; the blink timer is created with new and not added to
        /// that container.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        /// <summary>
        /// Sorts a copy, rebuilds Items, then runs Reorder, so VIP-first and hide ordering are
        /// applied on top of the chosen sort. Field names are matched exactly; any other value,
        /// including null, sorts by phone state. ArrayList.Sort is not stable, so rows with equal
        /// keys may come out in any order.
        /// </summary>
        public void SortBy( string strSortField, bool bAscending )
        {
            try
            {
                // The copy is needed because Items is cleared before the sorted rows are added
                // back.
                ArrayList objList = new ArrayList( this.Items );
                if( strSortField == "bnSortByExtension" )
                {
                    objList.Sort( new PhoneInfo.SortExtension( bAscending ) );
                }
                else if ( strSortField == "bnSortByName" )
                {
                    objList.Sort( new PhoneInfo.SortName( bAscending ) );
                }
                else if ( strSortField == "bnSortByCallState" )
                {
                    objList.Sort(new PhoneInfo.SortCallState(bAscending));
                }
                else
                {
                    objList.Sort( new PhoneInfo.SortPhoneState( bAscending ) );
                }

                this.Items.Clear();
                for( int i = 0; i < objList.Count; i++ )
                {
                    this.Items.Add( ( PhoneInfo )objList[ i ] );
                }
                Reorder();
            }
            catch( Exception ex )
            {
                LogError( "PhoneList::SortBy()", MultiLang.ml.ml_string(660, "Error sorting the Phones list"), strEX_GENERIC_CAPTION, ex );
            }
        }

        /// <summary>
        /// Runs up to three passes over a copy; each pass walks left to right and, at a position
        /// holding an unwanted row, pulls the next wanted row from further right into it, keeping
        /// both groups in their relative order. Example with VIP-first on [a, B, c, D] (capitals
        /// are VIPs): i=0 pulls B to give [B, a, c, D]; i=1 pulls D to give [B, D, a, c].
        /// </summary>
        public void  Reorder()
        {
            // BeginUpdate and EndUpdate suspend repainting while Items is cleared and refilled.
            this.BeginUpdate();
            ArrayList   objList = new ArrayList( this.Items );
            if ( m_bShowVipsFirst || m_bShowVipsOnly )
            {
                for( int i = 0; i < objList.Count; i++ )
                {
                    if ( !( ( PhoneInfo )objList[ i ] ).IsVip )
                    {
                        for( int j = i; j < objList.Count; j++ )
                        {
                            PhoneInfo ph = ( PhoneInfo )objList[ j ];
                            if ( ph.IsVip )
                            {
                                objList.RemoveAt( j );
                                objList.Insert( i, ph );
                                break;
                            }
                        }
                    }
                }
            }
            // Later passes win: with VIP-first and hide-OOS both on, [out-of-service VIP,
            // in-service non-VIP] becomes [in-service non-VIP, out-of-service VIP].
            if ( m_bHideOOSPhones )
            {
                for( int i = 0; i < objList.Count; i++ )
                {
                    if ( ( ( PhoneInfo )objList[ i ] ).IsOOS() )
                    {
                        for( int j = i; j < objList.Count; j++ )
                        {
                            PhoneInfo ph = ( PhoneInfo )objList[ j ];
                            if ( !ph.IsOOS() )
                            {
                                objList.RemoveAt( j );
                                objList.Insert( i, ph );
                                break;
                            }
                        }
                    }
                }
            }
            // Runs last, so rows in the Unknown state end up behind everything else, including
            // out-of-service rows.
            if ( m_bHideInvalidPhones )
            {
                for( int i = 0; i < objList.Count; i++ )
                {
                    if ( ( ( PhoneInfo )objList[ i ] ).IsInvalid() )
                    {
                        for( int j = i; j < objList.Count; j++ )
                        {
                            PhoneInfo ph = ( PhoneInfo )objList[ j ];
                            if ( !ph.IsInvalid() )
                            {
                                objList.RemoveAt( j );
                                objList.Insert( i, ph );
                                break;
                            }
                        }
                    }
                }
            }

            // Clearing Items also drops the ListBox selection, while m_lastSelectedIndex keeps its
            // old number.
            this.Items.Clear();
            for( int i = 0; i < objList.Count; i++ )
            {
                this.Items.Add( ( PhoneInfo )objList[ i ] );
            }
            EndUpdate();
        }

        /// <summary>
        /// Forces a label remeasure and a synchronous repaint of the whole control.
        /// </summary>
        public void Redraw()
        {
            m_bCheckColumnWidth = true;
            this.Refresh();
        }
        /// <summary>
        /// Flags a remeasure so the column width is recomputed once rows are added again.
        /// </summary>
        public void Clear()
        {
            m_bCheckColumnWidth = true;
            this.Items.Clear();
        }
        public int AddPhone( string strExtension, string strFirstName, string strLastName )
        {
            return AddPhone( strExtension, strFirstName, strLastName, false );
        }
        /// <summary>
        /// Returns 0 when the extension is already present, otherwise the new row's index from
        /// Items.Add; the first row added also gets 0. The row is appended at the end without
        /// running Reorder, so VIP-first ordering applies to it only at the next reorder.
        /// </summary>
        public int AddPhone( string strExtension, string strFirstName, string strLastName, bool bVIP )
        {
            if ( this.Items.Count < 0 )
            {
                this.Items.Clear();
            }
            for( int i = 0; i < this.Items.Count; i++ )
            {
                // String == is an exact, case-sensitive ordinal comparison, so "100" and " 100"
                // count as different extensions.
                if ( ( ( PhoneInfo )this.Items[ i ] ).Extension == strExtension )
                {
                    return 0;
                }
            }

            PhoneInfo oNewPhone = new PhoneInfo();
            oNewPhone.Extension = strExtension;
            oNewPhone.FirstName = strFirstName;
            oNewPhone.LastName = strLastName;
            oNewPhone.ImageIndex = 7;           // icon
            oNewPhone.IsVip = bVIP;
            oNewPhone.Enabled = true;
            // The label uses the current name flags; later flag changes rebuild it through
            // SetButtonLength.
            UpdateButtonLabel(oNewPhone);
            m_bCheckColumnWidth = true;


            return this.Items.Add( oNewPhone );
        }

        /// <summary>
        /// Builds Label as "First  Last  Ext ", as "Last,  First  Ext " with last-name-first, or as
        /// "Ext " with names hidden. Example: first name A, last name B, extension 1234,
        /// last-name-first gives "B,  A  1234 ". Name is left untouched, and SetButtonLength spaces
        /// its labels differently.
        /// </summary>
        private void UpdateButtonLabel(PhoneInfo btn)
        {
            // update the button caption
            string szTemp;
            if (m_bShowLastNameFirst)
            {
                szTemp = btn.LastName + ",  " + btn.FirstName;
            }
            else
            {
                szTemp = btn.FirstName + "  " + btn.LastName;
            }

            if (m_bHideName)
            {
                btn.Label = btn.Extension + " ";
            }
            else
            {
                btn.Label = szTemp + "  " + btn.Extension + " ";
            }
        }
        /// <summary>
        /// Removes the first row with that extension; an unknown extension is a no-op.
        /// </summary>
        public void RemoveButton( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                if ( ( ( PhoneInfo )Items[ i ] ).Extension == strExt )
                {
                    m_bCheckColumnWidth = true;
                    Items.RemoveAt( i );
                    return;
                }
            }
        }

        // CALL STATE FUNCTIONS
        public void SetLoginTimeStamp( string strExt )
        {
            // Marks the login pending and records DateTime.Now, local time; an unknown extension
            // is a no-op.
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    objBtn.dtLoginTime = System.DateTime.Now;
                    objBtn.LoginState = eLoginState.Pending ;
                    return;
                }
            }
        }
        /// <summary>
        /// The not-found result is dt_NULL, the same value a row holds after SetLoginSuccessfull.
        /// </summary>
        public System.DateTime GetLoginTimeStamp( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    return objBtn.dtLoginTime;
                }
            }
            return dt_NULL;
        }
        /// <summary>
        /// Returns -1 for an unknown extension, the same value SetLoginFailed stores on a row.
        /// </summary>
        public int GetLoginAttempts( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    return objBtn.nLoginAttempts;
                }
            }
            return -1;
        }
        /// <summary>
        /// After SetLoginFailed has stored -1, the first increment brings the count back to 0.
        /// </summary>
        public void IncrementLoginAttempts( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    objBtn.nLoginAttempts++;
                    return;
                }
            }
        }
        /// <summary>
        /// Clears the pending timestamp and the attempt count as well as setting the state.
        /// </summary>
        public void SetLoginSuccessfull( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    objBtn.LoginState = eLoginState.Successfull;
                    objBtn.dtLoginTime = dt_NULL;
                    objBtn.nLoginAttempts = 0;
                    return;
                }
            }
        }
        /// <summary>
        /// Assigning PhoneState directly does not recolor the row; the SetPhoneState call
        /// afterwards does, and it also invalidates the row and pumps messages. CallState is set
        /// without UpdateCallState, so the icon and active-call list keep their previous values.
        /// </summary>
        public void SetLoginFailed( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    objBtn.nLoginAttempts = -1;
                    objBtn.PhoneState = ePhoneState.Unknown;
                    objBtn.CallState = eCallState.Unknown;
                    objBtn.LoginState = eLoginState.Failed;
                    SetPhoneState( objBtn.Extension, ePhoneState.Unknown );
                    return;
                }
            }
        }
        /// <summary>
        /// Returns eLoginState.Unknown for an extension not in the list.
        /// </summary>
        public eLoginState GetLoginState( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    return objBtn.LoginState;
                }
            }
            return eLoginState.Unknown;
        }
        /// <summary>
        /// Returns an empty string both for an unknown extension and for a row with no caller ID.
        /// </summary>
        public string GetIncomingCallerID( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    return objBtn.IncomingCallerID;
                }
            }
            return "";
        }

        public bool IsLoggedIn( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    return objBtn.LoginState == eLoginState.Successfull;
                }
            }
            return false;
        }
        public bool IsLoginPending( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    return objBtn.LoginState == eLoginState.Pending ;
                }
            }
            return false;
        }
        /// <summary>
        /// A logout is allowed for a login that is still pending as well as one that succeeded.
        /// </summary>
        public bool CanLogoutPhone( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    return ( objBtn.LoginState == eLoginState.Pending || objBtn.LoginState == eLoginState.Successfull );
                }
            }
            return false;
        }

        /// <summary>
        /// Membership test by extension, including rows hidden by the filters.
        /// </summary>
        public bool IsCurrentlyMonitored( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                if ( ( ( PhoneInfo )Items[ i ] ).Extension == strExt )
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// MonitorID starts at 0, so asking about 0 returns true whenever any row has not yet been
        /// given an ID.
        /// </summary>
        public bool IsCurrentlyMonitored( uint uMonitorID )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                if ( ( ( PhoneInfo )Items[ i ] ).MonitorID == uMonitorID )
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Returns the first row in current display order, which may be a row the filters leave
        /// blank.
        /// </summary>
        public string GetFirstPhone()
        {
            if ( Items.Count < 1 )
            {
                return "";
            }
            return ((PhoneInfo)Items[ 0 ]).Extension;
        }

        /// <summary>
        /// Returns null for an index outside the list, rather than throwing.
        /// </summary>
        public string GetExtension( int nIndex )
        {
            if ( Items.Count == 0  || nIndex >= Items.Count || nIndex < 0 )
            {
                return null;
            }

            return ( ( PhoneInfo )Items[ nIndex ] ).Extension;          
        }
        /// <summary>
        /// Tests each row's rectangle in turn; bDroppedInTopHalf is written only on a hit and left
        /// unchanged on a miss. Example: a row at Y=40 with height 20 has its middle at 50, so a
        /// point at Y=49 is in the top half and Y=50 is not.
        /// </summary>
        public int GetItemIndexFromPoint( Point p, ref bool bDroppedInTopHalf )
        {
            if ( Items.Count == 0 )
            {
                return -1;
            }

            for( int i = 0; i < Items.Count; i++ )
            {
                Rectangle r = GetItemRectangle( i );
                if ( r.Contains( p ) )
                {
                    int middle = r.Y + r.Height / 2;
                    bDroppedInTopHalf = ( p.Y < middle ) ;
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Rebuilds Items directly without Reorder, so a dropped position holds even with VIP-first
        /// on until the next reorder. An out-of-range source index throws, and nothing here catches
        /// it.
        /// </summary>
        public void MoveItem( int nIndexofItemToMove, int nIndexofInsertLocation, bool bInsertAbove )
        {
            ArrayList   objList = new ArrayList( this.Items );

            PhoneInfo ph = (PhoneInfo)objList[nIndexofItemToMove];

            // Moving up removes first, which does not shift the lower insert index: [A, B, C, D]
            // moving 3 to 1 removes D, then inserts at 1 to give [A, D, B, C].
            bool bRemoveItemBeforeInsert = ( nIndexofItemToMove > nIndexofInsertLocation );
            // dragging up - remove first

            if( bRemoveItemBeforeInsert )
            {
                objList.RemoveAt( nIndexofItemToMove );
            }
            // An insert location beyond the end appends the row.
            if( nIndexofInsertLocation > objList.Count )
            {
                objList.Add( ph );
            }
            else
            {
                objList.Insert( nIndexofInsertLocation, ph);
            }

            // Moving down inserts first and removes afterwards, because the original still sits at
            // its old index to the left of the insert point: [A, B, C, D] moving 0 to 2 gives [A,
            // B, A, C, D], then [B, A, C, D]. Equal indexes insert before the original and then
            // remove the inserted copy, leaving the order unchanged.
            if( !bRemoveItemBeforeInsert )
            {
                objList.RemoveAt( nIndexofItemToMove );
            }

            this.Items.Clear();
            for( int i = 0; i < objList.Count; i++ )
            {
                Items.Add( ( PhoneInfo )objList[i]  );
            }
        }

        /// <summary>
        /// Returns -1 when the extension is absent; the index is the row's current display
        /// position.
        /// </summary>
        public int GetItemIndexFromExtension( string strExt )
        {
            if ( this.Items.Count == 0 )
            {
                return -1;
            }

            for ( int i = 0; i < this.Items.Count; i++ )
            {
                if ( ( ( PhoneInfo )this.Items[ i ] ).Extension == strExt )
                {
                    return i;
                }
            }
            return -1;
        }

        public string GetMonitoredExtensions()
        {
            // the string that gets returned contains the extension and the VIP or NOT VIP field
            // comma delemited should be ok.
            // extension, T/F,  extension, T/F, 

            string strRetVal = "";
            for ( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                string strVip = objBtn.IsVip ? "T" : "F";
                // Each entry is followed by a semicolon, including the last, and an empty list
                // gives an empty string; rows 100 (VIP) and 200 produce "100,T;200,F;".
                strRetVal = strRetVal + objBtn.Extension + "," + strVip + ";";
            }
            return strRetVal;
        }
        /// <summary>
        /// A snapshot of extensions in display order, including rows the filters leave blank.
        /// </summary>
        public System.Collections.ArrayList GetMonitoredExtensionList()
        {
            System.Collections.ArrayList alExt = new ArrayList();

            for ( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                alExt.Add( objBtn.Extension );
            }
            return alExt;
        }
        public System.Collections.ArrayList GetSelectedExtensions()
        {
            System.Collections.ArrayList alExt = new ArrayList();

            // SelectedIndices is read in its own order, so extensions come back in that order
            // rather than in click order.
            for ( int i = 0; i < this.SelectedIndices.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )this.Items[ this.SelectedIndices[ i ] ];
                alExt.Add( objBtn.Extension );
            }
            return alExt;
        }
        /// <summary>
        /// Returns false for an unknown extension, as do the other boolean lookups below.
        /// </summary>
        public bool IsOOS( string strExt )
        {
            for ( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    return objBtn.IsOOS();
                }
            }
            return false;
        }
        public bool IsOOSForwarded( string strExt )
        {
            for ( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    return objBtn.IsOOSForwarded();
                }
            }
            return false;
        }
        /// <summary>
        /// Busy requires a successful login, the InService bit set in PhoneState, and at least one
        /// tracked call; calls reported with an empty call ID are not tracked, so they do not make
        /// a phone busy.
        /// </summary>
        public bool IsBusy( string strExt )
        {
            for ( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt && objBtn.LoginState == eLoginState.Successfull && 
                     ( objBtn.PhoneState & ePhoneState.InService ) != 0 )
                {
                    return objBtn.HasMoreCalls();
                }
            }
            return false;
        }
        /// <summary>
        /// Every state other than the four excluded ones counts as in service, DND and Forwarded
        /// included.
        /// </summary>
        public bool IsInService( string strExt )
        {
            for ( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    return objBtn.PhoneState != ePhoneState.OutOfService &&
                        objBtn.PhoneState != ePhoneState.OOSForwarded &&
                        objBtn.PhoneState != ePhoneState.Unknown &&
                        objBtn.PhoneState != ePhoneState.BlankEntry;
                }
            }
            return false;
        }
        /// <summary>
        /// Counts VIP rows, including rows the filters leave blank.
        /// </summary>
        public int GetVipCount()
        {
            int nRetVal = 0;
            for ( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.IsVip )
                {
                    nRetVal++;
                }
            }
            return nRetVal;
        }
        public bool IsVip( string strExt )
        {
            for ( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    return objBtn.IsVip;
                }
            }
            return false;
        }
        /// <summary>
        /// Reorders immediately so the VIP-first ordering reflects the new status; an unknown
        /// extension changes nothing.
        /// </summary>
        public void SetVipStatus( string strExt, bool bVip )
        {
            for ( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    objBtn.IsVip = bVip;
                    Reorder();
                    return;
                }
            }
        }
        /// <summary>
        /// Repaints only the changed row; the loop stops at the first match.
        /// </summary>
        public void EnableButton( string strExt, bool bEnable )
        {
            try
            {
                for( int i = 0; i < Items.Count; i++ )
                {
                    PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                    if ( objBtn.Extension == strExt )
                    {
                        objBtn.Enabled = bEnable;
                        this.Invalidate( GetItemRectangle( i ) );
                        break;
                    }
                }
            }
            catch ( Exception ex )
            {
                LogError( "PhoneList::EnableButton()", MultiLang.ml.ml_string(661, "Could Not enable this Phone"), strEX_GENERIC_CAPTION, ex );
            }
        }

        /// <summary>
        /// Returns the first row whose MonitorID matches; asking for 0 returns the first row not
        /// yet given an ID.
        /// </summary>
        public string GetExtension( uint uMonitorID )
        {
            for ( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.MonitorID == uMonitorID )
                {
                    return objBtn.Extension;
                }
            }
            return null;
        }
        /// <summary>
        /// Same search by InvokeID; returns null when no row matches.
        /// </summary>
        public string GetExtensionFromInvokeID( uint uInvokeID )
        {
            for ( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.InvokeID == uInvokeID )
                {
                    return objBtn.Extension;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns false when the extension is not in the list.
        /// </summary>
        public bool SetMonitorID( string strExt, uint uMonitorID )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    objBtn.MonitorID = uMonitorID;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns 0 for an unknown extension, the same value an unassigned row holds.
        /// </summary>
        public uint GetMonitorID( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    return objBtn.MonitorID;
                }
            }
            return 0;
        }
        public uint GetInvokeID( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    return objBtn.InvokeID;
                }
            }
            return 0;
        }
        public bool SetInvokeID( string strExt, uint uInvokeID )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    objBtn.InvokeID = uInvokeID;
                    return true;
                }
            }
            return false;
        }
        public void SetDevice( string strExt, string strDevice )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    objBtn.Device = strDevice;
                    return;
                }
            }
        }

        /// <summary>
        /// Sets the type and icon 9 without invalidating the row, so the change shows at the next
        /// paint; a later UpdateCallState replaces the icon with one chosen from the call state.
        /// </summary>
        public void SetVmailOnlyUser( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    objBtn.ButtonType = eButtonType.VMmailOnly;
                    objBtn.ImageIndex = 9;
                    return;
                }
            }
        }

        /// <summary>
        /// Each SetAs method pairs a button type with the icon UpdateCallState uses for the
        /// matching call state: Queue 11, HuntGroup 12, NumberPlan 13, MainLine and Phone 2. None
        /// of them repaints the row.
        /// </summary>
        public void SetAsQueue( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    objBtn.ButtonType = eButtonType.Queue;
                    objBtn.ImageIndex = 11;
                    return;
                }
            }
        }
        public void SetAsMainLine( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    objBtn.ButtonType = eButtonType.MainLine;
                    objBtn.ImageIndex = 2;
                    return;
                }
            }
        }
        public void SetAsPhone( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    objBtn.ButtonType = eButtonType.Phone;
                    objBtn.ImageIndex = 2;
                    return;
                }
            }
        }
        public void SetAsNumberPlan( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    objBtn.ButtonType = eButtonType.NumberPlan;
                    objBtn.ImageIndex = 13;
                    return;
                }
            }
        }
        public void SetAsHuntGroup( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    objBtn.ButtonType = eButtonType.HuntGroup;
                    objBtn.ImageIndex = 12;
                    return;
                }
            }
        }

        /// <summary>
        /// These checks read ButtonType, which only the SetAs methods and SetVmailOnlyUser change
        /// after construction.
        /// </summary>
        public bool IsVMailOnlyUser( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    return objBtn.ButtonType == eButtonType.VMmailOnly ;
                }
            }
            return false;
        }
        public bool IsHuntGroup( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    return objBtn.ButtonType == eButtonType.HuntGroup ;
                }
            }
            return false;
        }
        public bool IsQueue( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    return objBtn.ButtonType == eButtonType.Queue ;
                }
            }
            return false;
        }
        public bool IsNumberPlan( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    return objBtn.ButtonType == eButtonType.NumberPlan ;
                }
            }
            return false;
        }
        public bool IsMainLine( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    return objBtn.ButtonType == eButtonType.MainLine ;
                }
            }
            return false;
        }

        public bool HasOOSFwdNumberSet( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    return objBtn.HasOOSFwdNumber;
                }
            }
            return false;
        }
        /// <summary>
        /// An unknown extension is a no-op; the flag is only stored here, not drawn.
        /// </summary>
        public void SetHasOOSFwdNumber( string strExt, bool bSet )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    objBtn.HasOOSFwdNumber = bSet;
                    return;
                }
            }
        }

        /// <summary>
        /// Returns null for an unknown extension and an empty string for a known row with no device
        /// set.
        /// </summary>
        public string GetDevice( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    return objBtn.Device;
                }
            }
            return null;
        }

        // CALL STATE FUNCTIONS
        public ePhoneState GetPhoneState( string strExt )
        {
            // Returns ePhoneState.Unknown for an extension not in the list, the same value a
            // failed login leaves on a row.
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    return objBtn.PhoneState;
                }
            }
            return ePhoneState.Unknown;
        }
        public eCallState GetCallState( string strExt )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    return objBtn.CallState;
                }
            }
            return eCallState.Unknown;
        }
        /// <summary>
        /// Finds the row, lets UpdateCallState resolve the multi-call state, repaints just that
        /// row, then adjusts the blink timer. Both timer helpers rescan every row, so the timer
        /// stays on while any row is ringing and a non-ringing update on one row does not stop
        /// another row's blink.
        /// </summary>
        public void SetCallState( string strExt, string strOIDCall, eCallState state, string strIncomingCallerID )
        {
            try
            {
                for( int i = 0; i < Items.Count; i++ )
                {
                    PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                    if ( objBtn.Extension == strExt )
                    {
                        // this function handles the hold/incoming (multi-connection) cases
                        eCallState eFinalStateForThisConnection = objBtn.UpdateCallState( strOIDCall, state, strIncomingCallerID );
                        this.Invalidate( GetItemRectangle( i ) );
                        if ( eFinalStateForThisConnection == eCallState.Ringing )
                        {
                            StartIncomingCallBlinkTimer();
                        }
                        else
                        {
                            StopIncomingCallBlinkTimer();
                        }
                        break;
                    }
                }
            }
            catch( Exception ex )
            {
                LogError( "PhoneList::SetCallState()", MultiLang.ml.ml_string(662, "Could set the Call State for this Phone"), strEX_GENERIC_CAPTION, ex );
            }
        }

        /// <summary>
        /// Resets the row to the OOS back color, the control's ForeColor and the hover color, then
        /// each state overrides part of that: InService changes only the back color, while
        /// OutOfService and Unknown also set the hover color to the OOS fore color, so hovering
        /// those rows shows no change.
        /// </summary>
        public void SetPhoneState( string strExt, ePhoneState state )
        {
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    // we got it.  Update the button state.
                    objBtn.PhoneState = state;
                    objBtn.BackColor = m_BackColor_OOS;
                    objBtn.ForeColor = ForeColor;
                    objBtn.ForeColor_MouseOver = color_MouseOver_TextColor;

                    switch( objBtn.PhoneState )
                    {
                        case ePhoneState.OutOfService:
                            objBtn.BackColor = m_BackColor_OOS;
                            objBtn.ForeColor = m_ForeColor_OOS;
                            objBtn.ForeColor_MouseOver = m_ForeColor_OOS;
                            break;
                        case ePhoneState.DND:
                            objBtn.BackColor = m_BackColor_DND;
                            objBtn.ForeColor = Color.White;
                            break;
                        case ePhoneState.Forwarded:
                            objBtn.BackColor = m_BackColor_FWD;
                            objBtn.ForeColor = m_ForeColor_FWD;
                            break;
                        case ePhoneState.InService:
                            objBtn.BackColor = m_BackColor_IDLE;
                            break;
                        case ePhoneState.OOSForwarded:
                            objBtn.BackColor = m_BackColor_FWD;
                            objBtn.ForeColor = m_ForeColor_FWD;
                            break;
                        case ePhoneState.Unknown:
                            objBtn.BackColor = m_BackColor_UNKNOWN;
                            objBtn.ForeColor = m_ForeColor_OOS;
                            objBtn.ForeColor_MouseOver = m_ForeColor_OOS;
                            break;
                       default:
                            objBtn.BackColor = m_BackColor_OOS;
                            objBtn.ForeColor = ForeColor;
                            break;
                    }
                    // Application.DoEvents runs other pending messages, including timer ticks and
                    // mouse events, before this method returns.
                    this.Invalidate( GetItemRectangle( i ) );
                    // everybody gets their chance to repaint
                    Application.DoEvents();
                    return;
                }
            }
        }
        /// <summary>
        /// Rebuilds every Label from m_bHideName and m_bShowLastNameFirst and, unlike
        /// UpdateButtonLabel, also refreshes Name. The long form is "Name   Ext  " with three
        /// spaces before and two after the extension, so labels built here are slightly longer than
        /// those AddPhone builds.
        /// </summary>
        public void SetButtonLength( bool bLongLabel )
        {
            try
            {
                for( int i = 0; i < Items.Count; i++ )
                {
                    PhoneInfo objBtn = ( PhoneInfo )Items[ i ];

                    if (m_bHideName)
                    {
                        //  Reset back to short label (extension) only.
                        objBtn.Label = objBtn.Extension + " ";
                    }
                    else
                    {
                        //  Set to long label (name and extension)
                        objBtn.Name = !m_bShowLastNameFirst ?
                            objBtn.FirstName + "  " + objBtn.LastName :
                            objBtn.LastName + ",  " + objBtn.FirstName;
                        objBtn.Label = objBtn.Name + "   " + objBtn.Extension + "  ";
                    }
                }
            }
            catch( Exception ex )
            {
                LogError( "PhoneList::SetButtonLength()", MultiLang.ml.ml_string(663, "Could set the Button length for this Phone"), strEX_GENERIC_CAPTION, ex );
            }
        }
        /// <summary>
        /// Copies names from the directory entry onto the matching row and rebuilds its Label only
        /// when a name changed. Returns false for null input, an unknown extension or unchanged
        /// names. It neither flags a width remeasure nor repaints, so wider names show only after
        /// the next remeasure.
        /// </summary>
        public bool UpdateMonitoredPhoneInfo( string strExt, TDirectoryEntry entry )
        {
            if( strExt == null || entry == null )
            {
                return false;
            }

            bool bHaveChange = false;
            for( int i = 0; i < Items.Count; i++ )
            {
                PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                if ( objBtn.Extension == strExt )
                {
                    if ( objBtn.FirstName != entry.strFirstName)
                    {
                        objBtn.FirstName = entry.strFirstName;
                        bHaveChange = true;
                    }
                    if ( objBtn.LastName != entry.strLastName)
                    {
                        objBtn.LastName = entry.strLastName;
                        bHaveChange = true;
                    }
                    if (!bHaveChange)
                    {
                        break;
                    }

                    // update the button name
                    UpdateButtonLabel(objBtn);
                    break;
                }
            }
            return bHaveChange;
        }
#endregion

#region PRIVATE USER DEFINED FUNCTIONS
        /// <summary>
        /// Also turns the timer off when nothing is ringing, so it gives the right result after any
        /// state change.
        /// </summary>
        private void StartIncomingCallBlinkTimer()
        {
            if ( !HaveRingingCalls() )
            {
                m_tmIncoming.Enabled = false;
                return;
            }
            m_tmIncoming.Enabled = true;
        }
        /// <summary>
        /// Leaves the timer running while another row is still ringing.
        /// </summary>
        private void StopIncomingCallBlinkTimer()
        {
            if ( HaveRingingCalls() )
            {
                // do not shut it off.
                return;
            }
            m_tmIncoming.Enabled = false;
        }
        /// <summary>
        /// Checks each row's displayed CallState, so a row counts when its newest call is ringing.
        /// </summary>
        private bool HaveRingingCalls()
        {
            for ( int i = 0; i < Items.Count; i++ )
            {
                if ( ( ( PhoneInfo )Items[ i ] ).CallState == eCallState.Ringing )
                {
                    return true;
                }
            }
            return false;
        }
#endregion

#region PRIVATE USER DEFINED EVENT HANDLERS
        /// <summary>
        /// One shared phase flag drives all ringing rows, which therefore blink together; only
        /// those rows are repainted.
        /// </summary>
        private void m_tmIncoming_Tick( object sender, EventArgs e )
        {
            try
            {
                m_bBlinkSolid = !m_bBlinkSolid;
                for( int i = 0; i < Items.Count; i++ )
                {
                    PhoneInfo objBtn = ( PhoneInfo )Items[ i ];
                    if ( objBtn.CallState == eCallState.Ringing )
                    {
                        objBtn.ImageIndex = m_bBlinkSolid ? 3 : 2;    // toggle between ringing and hold image
                        this.Invalidate( GetItemRectangle( i ) );
                    }
                }
            }
            catch( Exception ex )
            {
                LogError( "PhoneList::m_tmIncoming_Tick()", MultiLang.ml.ml_string(664, "An error occurred flashing the Incoming Call LED"), strEX_GENERIC_CAPTION, ex );
            }
        }
        /// <summary>
        /// Every resize reruns Reorder, which rebuilds Items and so drops the current selection,
        /// and flags a remeasure for the next paint.
        /// </summary>
        protected override void OnResize(System.EventArgs e)	
        {
            try
            {                                              
                base.OnResize( e );
                m_bCheckColumnWidth = true;
                Reorder();
            }
            catch( Exception ex )
            {
                LogError( "PhoneList::OnResize()", MultiLang.ml.ml_string(665, "An error occurred when resizing the Phone List"), strEX_GENERIC_CAPTION, ex );
            }
        }

        // ----------------------------------------------------------------------------------------------------------
        //  This event handler checks to see if the mouse has moved over one of my button's text (there is a tooltip)
        //  the button text should show up in a different color (but light) when this happens.  
        protected override void OnMouseLeave(System.EventArgs e)
        {
            try
            {
                base.OnMouseLeave (e);

                // The range check guards against rows removed after the hover index was stored.
                if (m_nMouseOverItem > -1 && m_nMouseOverItem <= this.Items.Count - 1)
                {
                    Rectangle rOriginal = GetItemRectangle( m_nMouseOverItem );
                    // Cleared before invalidating so the queued repaint draws the row with its
                    // normal text color.
                    m_nMouseOverItem = -1;
                    this.Invalidate(rOriginal);
                }
            }
            catch( Exception ex )
            {
                LogError( "PhoneList::OnMouseLeave()", MultiLang.ml.ml_string(667, "An error occurred OnMouseLeave"), strEX_GENERIC_CAPTION, ex );
            }
        }

        // ------------------------------------------------------------------------------------------------------
        //  This event handler checks to see if the mouse is hovering over one of my buttons, and if it is then
        //  I redraw it in the 'mouse over' state.
        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)	
        {
            try
            {
                base.OnMouseMove( e ); 

                // Hit testing uses the measured text area of each label in exact mode, not the
                // whole row, so hovering the icon area highlights nothing. Example: a row at X=0
                // and 200 px wide with a 120 px label has its text area from X=80 to 200.
                Point p = new Point( e.X, e.Y );
                bool bMouseOverItem = false;
                // A Graphics object is needed for MeasureString inside ButtonTextRect; it is
                // disposed after the loop.
                Graphics g = this.CreateGraphics();
                for( int i = 0; i < this.Items.Count; i++ )
                {
                    PhoneInfo objDetails = ( PhoneInfo )this.Items[ i ];
                    Rectangle    rTextArea = ButtonTextRect( g, GetItemRectangle(i), objDetails.Label, true );
                    if ( rTextArea.Contains( p ) )
                    {
                        // Hovering the same row again does nothing, which avoids repainting on
                        // every mouse move.
                        if (i == m_nMouseOverItem)
                        {
                            // leave it alone...
                            bMouseOverItem = true;
                            break;
                        }

                        if (m_nMouseOverItem > -1 && m_nMouseOverItem <= this.Items.Count - 1)
                        {
                            // Turn off old item
                            Rectangle rOriginal = GetItemRectangle( m_nMouseOverItem );
                            m_nMouseOverItem = -1;
                            this.Invalidate( rOriginal );
                        }

                        m_nMouseOverItem = i;       // This is the button the user is over
                        this.Invalidate( GetItemRectangle( m_nMouseOverItem ) );
                        bMouseOverItem = true;
                        break;
                    }
                    else
                    {
                        // Runs for each row the pointer is not over, resetting the cursor to the
                        // default.
                        this.Cursor = Cursors.Default;
                    }
                }
                g.Dispose();

                // The pointer left every label area, so the previously hovered row goes back to
                // its normal color.
                if ( bMouseOverItem == false && m_nMouseOverItem > -1 && m_nMouseOverItem <= this.Items.Count - 1)
                {
                    // Turn off highlight on old item
                    Rectangle rOriginal = GetItemRectangle( m_nMouseOverItem );
                    m_nMouseOverItem = -1;
                    this.Invalidate( rOriginal );
                }
            }
            catch( Exception ex )
            {
                LogError( "PhoneList::OnMouseMove()", MultiLang.ml.ml_string(668, "An error occurred OnMouseMove"), strEX_GENERIC_CAPTION, ex );
            }
        }

        /// <summary>
        /// Captures the modifiers at key press; OnMouseDown reads these flags rather than the live
        /// keyboard state.
        /// </summary>
        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown( e );
                m_bCtrl = e.Control;
                m_bShift = e.Shift;
            }
            catch ( Exception ex )
            {
                LogError( "PhoneList::OnKeyDown()", MultiLang.ml.ml_string(669, "An error occurred when pressing a key."), strEX_GENERIC_CAPTION, ex );
            }
        }

        /// <summary>
        /// Any key release clears both flags, even if the other modifier is still held down.
        /// </summary>
        protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                base.OnKeyUp( e );
                m_bCtrl = false;
                m_bShift = false;
            }
            catch ( Exception ex )
            {
                LogError( "PhoneList::OnKeyUp()", MultiLang.ml.ml_string(670, "An error occurred when releaseing a key."), strEX_GENERIC_CAPTION, ex );
            }
        }

        /// <summary>
        /// Nothing happens, not even selection, unless an OnButtonClick handler is attached.
        /// Disabled rows are skipped before hit-testing, so clicking one is reported like a click
        /// on empty space, with an empty extension.
        /// </summary>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                base.OnMouseDown( e );

                if ( this.OnButtonClick != null )
                {
                    Point p = new Point( e.X, e.Y );
                    bool bProcessed = false;

                    for( int i = 0; i < this.Items.Count; i++ )
                    {
                        PhoneInfo ph = ( PhoneInfo )this.Items[ i ];
                        if ( ph.Enabled == false )
                        {
                            continue;
                        }
                        if ( GetItemRectangle( i ).Contains( p ) )
                        {
                            // Ctrl toggles the clicked row; the anchor moves only when the row
                            // becomes selected.
                            if ( m_bCtrl )
                            {
                                bool selected = this.SelectedIndices.Contains( i );
                                SetSelected( i, !selected );
                                if ( !selected )
                                {
                                    m_lastSelectedIndex = i;
                                }
                            }
                            else if ( m_bShift )
                            {
                                this.ClearSelected();
                                // Shift selects every row between the anchor and the clicked row
                                // inclusive; with the anchor at 2, clicking row 5 selects rows 2
                                // through 5, and the anchor stays at 2.
                                int nFirst = ( int )System.Math.Min( ( decimal )i, ( decimal )m_lastSelectedIndex );
                                for( int j = nFirst; 
                                    j <= (int)System.Math.Max( ( decimal )i, ( decimal )m_lastSelectedIndex ); 
                                    j++ )
                                {
                                    SetSelected( j, true );
                                }
                            }
                            else
                            {
                                this.ClearSelected();
                                this.SetSelected( i, true );
                                m_lastSelectedIndex = i;
                            }
                            bProcessed = true;

                            // finally make the callback
                            OnButtonClick( this, new PhoneListEventArgs( ph.Extension, e ) );
                            break;
                        }
                    }

                    // check to see if we need to just invoke the callback for 'on empty space'
                    if ( !bProcessed )
                    {
                        // An empty extension tells the handler the click hit no enabled row.
                        OnButtonClick( this, new PhoneListEventArgs( "", e ) );
                    }
                    else
                    {
                        // Repaints the whole control because a selection change can affect several
                        // rows, including the one that held the focused color.
                        this.Invalidate();
                    }
                }
            }
            catch( Exception ex )
            {
                LogError( "PhoneList::OnMouseDown()", MultiLang.ml.ml_string(671, "An error occurred OnMouseDown"), strEX_GENERIC_CAPTION, ex );
            }
        }

#endregion

#region PRIVATE USER DEFINED METHODS
        /// <summary>
        /// Every catch block in the class passes its method name, a message text,
        /// strEX_GENERIC_CAPTION and the caught exception here, then carries on.
        /// </summary>
        private void LogError( string strMethodName, string strUsermessage, string strCaption, Exception ex )
        {
        }

        // ------------------------------------------------------------------------------------------
        //  Returns a rectangle that occupies the text of the button based on the characters
        //  in the buttons label property.
        private Rectangle    ButtonTextRect( Graphics g, Rectangle rButton, string text, bool bExact )
        {
            try
            {
                // delivers the rectangle that draw text occupies within a telelphone
                // button given the telephone buttons rectangle rButton and its 
                // label text.  
                Size s = g.MeasureString( text, this.Font, new Point( 0, 0 ), new StringFormat( StringFormatFlags.NoWrap ) { Alignment = StringAlignment.Far } ).ToSize();

                Rectangle    rTextArea = new Rectangle( 0, 0, 0, 0 );
                rTextArea.X = rButton.X;
                // Centers the measured text height vertically in the row and adds 2 px: for a row
                // at Y=40 and 20 px high with text 14 px tall, Y = 40 + 3 + 2 = 45.
                rTextArea.Y = rButton.Y + ( rButton.Height - s.Height ) / 2 + 2;
                rTextArea.Width = rButton.Width;
                rTextArea.Height = rButton.Height;
                // Exact mode narrows the rectangle to the measured text and pins it to the right
                // edge: for a row at X=0 and 200 px wide with 120 px of text, X = 80 and width =
                // 120; otherwise it spans the full row width and height.
                if ( bExact )
                {
                    rTextArea.X = rButton.X + ( rButton.Width - s.Width );
                    rTextArea.Width = s.Width;
                    rTextArea.Height = s.Height;
                }

                return rTextArea;
            }
            catch ( Exception ex )
            {
                LogError( "PhoneList::ButtonTextRect()", MultiLang.ml.ml_string(672, "An error when calculating the text to draw."), strEX_GENERIC_CAPTION, ex );
                // An empty rectangle contains no point, so hover hit tests miss when measuring
                // fails.
                return new Rectangle( 0, 0, 0, 0 );
            }
        }
#endregion

        // ----------------------------------------------------------------------------------------------
        //  Custom drawing of the phone buttons.
        //  
        protected override void OnDrawItem(System.Windows.Forms.DrawItemEventArgs e)
        {
            try
            {
                // The ListBox can request an index outside Items, for example -1 when the list is
                // empty; those requests go to the base drawing.
                if ( e.Index < 0 ||  this.Items.Count == 0 || e.Index >= this.Items.Count )
                {
                    // bad index
                    base.OnDrawItem(e);
                    return;
                }

                PhoneInfo objDetails = ( PhoneInfo )this.Items[ e.Index ];
                // Hidden entries stay in Items and keep their row; they just paint nothing.
                // Reorder pushes them toward the end so the gaps collect at the bottom.
                if ( ( m_bShowVipsOnly && !objDetails.IsVip ) || ( m_bHideOOSPhones && objDetails.IsOOS() ) ||
                     ( m_bHideInvalidPhones && objDetails.IsInvalid() ) )
                {
                    //draw nothing
                    return;
                }
                // Extensions longer than 3 characters get 2 px for each character beyond 4, or
                // beyond 8 once they exceed 9 characters; "12345" gives 2 and "1234567890" gives
                // 4. The extra widens the column and shifts the text rectangles left.
                int nExtraForExtensionLength = 0;
                if ( objDetails.Extension.Length > 9 )
                {
                    nExtraForExtensionLength = (objDetails.Extension.Length - 8) * 2;
                }
                else if ( objDetails.Extension.Length > 3 )
                {
                    nExtraForExtensionLength = ( objDetails.Extension.Length - 4 ) * 2;
                }

                // Widths come from every Label, but the extension allowance comes from the row
                // being drawn. Example: SMALL icons and a widest label of 150 px with a
                // 4-character extension give 150 + 16 + 2 + 6 = 174, plus 16 + 3 + 0 = 193. When
                // the width changes, this row is not painted on this pass.
                if ( m_bCheckColumnWidth )
                {
                    m_bCheckColumnWidth = false;
                    int nWidest = 0;

                    for( int i = 0; i < this.Items.Count; i++ )
                    {
                        PhoneInfo objDetails1 = ( PhoneInfo )this.Items[ i ];
                        int nThisOne = ( int )e.Graphics.MeasureString( objDetails1.Label, this.Font ).Width;
                        nWidest = nWidest < nThisOne ? nThisOne : nWidest;
                    }
                    int nNewWidth = nWidest + m_ImageWidth + 2+ 6 ;
                    nNewWidth += m_ImageWidth + 3 + nExtraForExtensionLength;    // add a little more room for the second image and a little room for wider extensions...

                    if ( this.ColumnWidth != nNewWidth )
                    {
                        this.ColumnWidth = nNewWidth;
                        return;
                    }
                }

                // The default background is filled over by the state, selection or focus color
                // below.
                e.DrawBackground();

                SolidBrush canvasBrush = new SolidBrush( objDetails.BackColor );

                // changes the color selected items
                bool bSelected = ( ( e.State & DrawItemState.Selected ) == DrawItemState.Selected );
                // Back color priority: the last-clicked row that is still selected gets the
                // focused color, other selected rows get the selected color, and the rest use the
                // color SetPhoneState chose.
                canvasBrush.Color = ( e.Index == m_lastSelectedIndex && SelectedIndices.Contains( e.Index ) )
                    ? color_FocusedPhoneBackColor : ( bSelected ? color_SelectedPhoneBackColor : objDetails.BackColor );

                // clear item area.
                e.Graphics.FillRectangle( canvasBrush, e.Bounds );

                Rectangle rButtonRect = e.Bounds;

                Pen rectPen = new Pen( new SolidBrush( color_Border_Item ), 1 );
                e.Graphics.DrawRectangle( rectPen, rButtonRect );

                // No icon, and no VIP badge, is drawn when ImageArray is null or the row's
                // ImageIndex is outside it; a null entry skips only the main icon.
                if( ImageArray != null && objDetails.ImageIndex >= 0 && objDetails.ImageIndex < ImageArray.Count )
                {
                    // there is a button to draw
                    Image imgIcon = ( Image )ImageArray[ objDetails.ImageIndex ];
                    if( imgIcon != null )
                    {
                        if( objDetails.IsOOS() )
                        {
                            imgIcon = Utils.CreateGrayscaledBitmap( imgIcon );
                        }
                        // A selected voicemail-only row swaps its icon for slot 10 of ImageArray.
                        if ( objDetails.IsVMailOnlyUser() )
                        {
                            if ( bSelected )
                            {
                                imgIcon = ( Image )ImageArray[ 10 ];    // MemoMinder ICON
                            }
                        }
                        // The icon sits 6 px in from the left edge, centered vertically: a SMALL
                        // 20 px row at Y=40 draws it at Y=42.
                        e.Graphics.DrawImage( imgIcon, e.Bounds.X + 6, e.Bounds.Y + ( e.Bounds.Height - m_ImageHeight ) / 2, m_ImageWidth, m_ImageHeight );
                    }

                    // The VIP badge goes in a second slot right after the icon, at X + 6 + width +
                    // 3, which is 25 px in for SMALL; the column width formula reserves that width
                    // + 3.
                    if( objDetails.IsVip )
                    {
                        Image imgIcon1 = ( Image )ImageArray[ 8 ];
                        if( objDetails.IsOOS() || bSelected )
                        {
                            imgIcon1 = Utils.CreateGrayscaledBitmap( imgIcon1 );
                            if ( bSelected )
                            {
                                imgIcon1 = Utils.CreateGrayscaledBitmap( imgIcon1 );
                            }
                        }
                        if( imgIcon1 != null )
                        {
                            e.Graphics.DrawImage( imgIcon1, e.Bounds.X + 6 + m_ImageWidth + 3, e.Bounds.Y + ( e.Bounds.Height - m_ImageHeight ) / 2, m_ImageWidth, m_ImageHeight );
                        }
                    }
                }

                #region Draw Button Text
                // highlight non-selected buttons
                SolidBrush buttonTextColor = new SolidBrush( objDetails.ForeColor );
                // Text color priority: a disabled row gets the disabled color, a selected row
                // white, the hovered row its hover color, and any other row its own ForeColor.
                buttonTextColor.Color = !objDetails.Enabled ? m_DisabledColor :
                        ( !bSelected ? ( e.Index != m_nMouseOverItem ? objDetails.ForeColor : objDetails.ForeColor_MouseOver ) : Color.White );

                StringFormat strFormat = new StringFormat( StringFormatFlags.NoWrap ) { Alignment = StringAlignment.Far };
                // Full-width right-aligned label area, widened by the extension allowance and
                // shifted left by that allowance plus 1 px and up 1 px; with an allowance of 2,
                // width grows by 2 and X moves by -3.
                Rectangle    rTextArea = ButtonTextRect( e.Graphics, e.Bounds, objDetails.Label, false );
                rTextArea.Width += nExtraForExtensionLength;

                rTextArea.Offset( -1 * nExtraForExtensionLength - 1, -1 );
                // Any login state other than Successfull draws the label in italic, so pending,
                // failed and initial rows stand out.
                Font emphasisedFont =
                    ( objDetails.LoginState == eLoginState.Successfull ) ?
                        e.Font : new Font( e.Font.FontFamily, e.Font.Size, FontStyle.Italic );

                e.Graphics.DrawString(  objDetails.Label, emphasisedFont, buttonTextColor, rTextArea, strFormat);

                // The extension box is the exact measured size of the extension text,
                // right-aligned in the row, then shifted like the label but 2 px up instead of 1.
                Rectangle rTextArea1 = ButtonTextRect(e.Graphics, e.Bounds, objDetails.Extension, true);
                rTextArea1.Width += nExtraForExtensionLength;

                rTextArea1.Offset(-1 * nExtraForExtensionLength - 1, -2);
                // In outline mode, out-of-service rows use the item border color for the box
                // instead of the extension border color.
                if (m_bSameBGColorExtension)
                {
                    SolidBrush boundryAroundText = new SolidBrush( color_Border_Extension );
                    if( objDetails.IsOOS() )
                    {
                        boundryAroundText.Color = color_Border_Item;
                    }

                    e.Graphics.DrawRectangle( new Pen( boundryAroundText, 1 ), rTextArea1 );
                }
                else
                {
                    SolidBrush boundryAroundText = new SolidBrush( color_AlternateExtensionBackColor );
                    SolidBrush backgroundText = new SolidBrush( color_Extension_BackColor );
                    // Out-of-service rows use light gray for both the fill and the outline in the
                    // filled style.
                    if( objDetails.IsOOS() )
                    {
                        boundryAroundText.Color = Color.LightGray;
                        backgroundText.Color = Color.LightGray;
                    }

                    e.Graphics.FillRectangle( boundryAroundText, rTextArea1.X, rTextArea1.Y, rTextArea1.Width, rTextArea1.Height );
                    e.Graphics.DrawRectangle( new Pen( backgroundText, 1 ), rTextArea1 );

                    // In the filled style the extension is drawn in white over the box whatever
                    // the row's selection, hover or enabled state.
                    buttonTextColor.Color = Color.White;
                    e.Graphics.DrawString(objDetails.Extension, emphasisedFont, buttonTextColor, rTextArea1, strFormat);
                }
                #endregion
            }
            catch( Exception ex )
            {
                LogError( "PhoneList::OnDrawItem()", MultiLang.ml.ml_string(666, "An error when redrawing the Phone List"), strEX_GENERIC_CAPTION, ex );
            }
        }
    }
}
