/*
 * Persists one warning flag and the default quick-dial double-click action under this object's
 * Section in the shared reader, with no range check on the action value.
 */
using System;

namespace FrontAssistant
{
    public class QuickDialOptions : TBaseOptions
    {
        public QuickDialOptions()
        {

        }

        public override void Load()
        {

            if (Config == null)
                return;

            Config.Section = Section;

            bWarnOnRemoveAll = Config.ReadBoolean("Warn_RemoveAllQuickDials", true);
            nDefaultDBLClick = Config.ReadInteger("DefaultDblClick_QD", 0);
        }
        public override void Save()
        {
            if (Config == null)
                return;

            Config.Section = Section;

            Config.Write("Warn_RemoveAllQuickDials", bWarnOnRemoveAll ? Boolean.TrueString : Boolean.FalseString);
            Config.Write("DefaultDblClick_QD", nDefaultDBLClick);
        }

        public Boolean bWarnOnRemoveAll = true;
        /// <summary>
        /// Starts at 0, the same default Load uses.
        /// </summary>
        public Int32 nDefaultDBLClick;
    }
}
