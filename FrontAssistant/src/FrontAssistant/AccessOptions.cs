/*
 * Holds on/off switches and confirmation flags for voicemail, call-log, callback and drag-drop
 * actions, plus the double-click action for voicemail and call-log entries, and copies them to and
 * from the shared INI reader. Load and Save both point the reader at this object's Section before
 * touching any key, because the reader keeps one current section shared by every options object.
 * Each field's initializer matches the default Load passes, so the values agree whether Config is
 * null, a key is missing or nothing has been loaded yet.
 */
using System;

namespace FrontAssistant
{
    /// <summary>
    /// Summary description for AccessOptions.
    /// </summary>
    public class AccessOptions : TBaseOptions
    {
        #region Constructor / Destructor

        public AccessOptions()
        {

        }

        #endregion

        #region Methods

        /// <summary>
        /// With no reader attached, returns at once and leaves every field at its initializer or at
        /// whatever the last Load or a caller set.
        /// </summary>
        public override void Load()
        {
            if (Config == null)
                return;

            // Must come first: the reader is shared, so without this the keys below would be read
            // from whichever section the previous options object selected.
            Config.Section = Section;

            bEnableDragDrop = Config.ReadBoolean("EnableDragDrop", true);
            bEnableVMPlay = Config.ReadBoolean("EnableVMPlay", true);
            bEnableVMDelete = Config.ReadBoolean("EnableVMDelete", true);
            bEnableVMSave = Config.ReadBoolean("EnableVMSave", true);
            bEnableVMChangePwd = Config.ReadBoolean("EnableVMChangePwd", true);
            bEnableVMForwarding = Config.ReadBoolean("EnableVMForwarding", true);
            bEnableLogDelete = Config.ReadBoolean("EnableLogDelete", true);
            bEnableCallback = Config.ReadBoolean("EnableCallback", true);
            bEnableMultiVM = Config.ReadBoolean("EnableMultiVM", true);

            bConfirmVMSave = Config.ReadBoolean("ConfirmVMSave", true);
            bConfirmVMDelete = Config.ReadBoolean("ConfirmVMDelete", true);
            bConfirmRemovePhone = Config.ReadBoolean("ConfirmRemovePhone", true);
            // The key spelling ConfirmAuthenFailed differs from the field name; Save writes the
            // same key, so renaming either side alone would lose the stored value.
            bConfirmAuthFailed = Config.ReadBoolean("ConfirmAuthenFailed", true);
            bConfirmLogDelete = Config.ReadBoolean("ConfirmLogDelete", true);
            bConfirmAddDupPhones = Config.ReadBoolean("ConfirmAddDupPhones", true);

            // The stored value is expected to be one of the DBLCLICK_ constants below; no range
            // check is applied, so any integer in the file is taken as is.
            nDblClickVM = Config.ReadInteger("DblClickVM", DBLCLICK_NONE);
            nDblClickCallog = Config.ReadInteger("DblClickCallog", DBLCLICK_NONE);

        }
        public override void Save()
        {
            if (Config == null)
                return;

            Config.Section = Section;

            // Booleans are stored as the text of Boolean.TrueString or Boolean.FalseString ("True"
            // / "False"), while the two integers at the end use the integer Write overload.
            Config.Write("EnableDragDrop", bEnableDragDrop ? Boolean.TrueString : Boolean.FalseString);
            Config.Write("EnableVMPlay", bEnableVMPlay ? Boolean.TrueString : Boolean.FalseString);
            Config.Write("EnableVMDelete", bEnableVMDelete ? Boolean.TrueString : Boolean.FalseString);
            Config.Write("EnableVMSave", bEnableVMSave ? Boolean.TrueString : Boolean.FalseString);
            Config.Write("EnableVMChangePwd", bEnableVMChangePwd ? Boolean.TrueString : Boolean.FalseString);
            Config.Write("EnableVMForwarding", bEnableVMForwarding ? Boolean.TrueString : Boolean.FalseString);
            Config.Write("EnableLogDelete", bEnableLogDelete ? Boolean.TrueString : Boolean.FalseString);
            Config.Write("EnableCallback", bEnableCallback ? Boolean.TrueString : Boolean.FalseString);
            Config.Write("EnableMultiVM", bEnableMultiVM ? Boolean.TrueString : Boolean.FalseString);

            Config.Write("ConfirmVMSave", bConfirmVMSave ? Boolean.TrueString : Boolean.FalseString);
            Config.Write("ConfirmVMDelete", bConfirmVMDelete ? Boolean.TrueString : Boolean.FalseString);
            Config.Write("ConfirmRemovePhone", bConfirmRemovePhone ? Boolean.TrueString : Boolean.FalseString);
            Config.Write("ConfirmAuthenFailed", bConfirmAuthFailed ? Boolean.TrueString : Boolean.FalseString);
            Config.Write("ConfirmLogDelete", bConfirmLogDelete ? Boolean.TrueString : Boolean.FalseString);
            Config.Write("ConfirmAddDupPhones", bConfirmAddDupPhones ? Boolean.TrueString : Boolean.FalseString);

            Config.Write("DblClickVM", nDblClickVM);
            Config.Write("DblClickCallog", nDblClickCallog);
        }
        #endregion

        #region Constants

        /// <summary>
        /// Double-click actions for voicemail and call-log entries; DBLCLICK_NONE (0) is also the
        /// default used when the key is absent.
        /// </summary>
        public const Int32 DBLCLICK_NONE = 0;
        public const Int32 DBLCLICK_CALLBACK = 1;
        public const Int32 DBLCLICK_PLAY = 2;
        public const Int32 DBLCLICK_SAVE = 3;
        public const Int32 DBLCLICK_DELETE = 4;
        #endregion

        #region Members

        public Boolean bEnableDragDrop = true;
        public Boolean bEnableVMPlay = true;
        public Boolean bEnableVMDelete = true;
        public Boolean bEnableVMSave = true;
        public Boolean bEnableVMChangePwd = true;
        public Boolean bEnableVMForwarding = true;
        public Boolean bEnableLogDelete = true;
        public Boolean bEnableCallback = true;
        public Boolean bEnableMultiVM = true;

        public Boolean bConfirmVMSave = true;
        public Boolean bConfirmVMDelete = true;
        public Boolean bConfirmRemovePhone = true;
        public Boolean bConfirmAuthFailed = true;
        public Boolean bConfirmLogDelete = true;
        public Boolean bConfirmAddDupPhones = true;

        /// <summary>
        /// Left at 0, which equals DBLCLICK_NONE, so an unloaded object behaves on double-click the
        /// same as a file without the key.
        /// </summary>
        public Int32 nDblClickVM;
        public Int32 nDblClickCallog;
        #endregion
    }
}
