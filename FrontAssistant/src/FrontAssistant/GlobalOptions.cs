/*
 * Stores the panel size and panel style codes under this object's Section, and one flag,
 * UseFullDID, that is read and written with the "Phones" section named explicitly instead of the
 * current section.
 */
using System;

namespace FrontAssistant
{
    /// <summary>
    /// Summary description for GlobalOptions.
    /// </summary>
    public class GlobalOptions : TBaseOptions
    {
        #region Constructor / Destructor

        public GlobalOptions()
        {

        }

        #endregion

        #region methods

        public override void Load()
        {
            if (Config == null)
                return;

            Config.Section = Section;

            // No range check: any stored integer is accepted, though only the SIZE_ and STYLE_
            // constants below are defined.
            PanelSize = Config.ReadInteger("PanelSize", SIZE_SMALL);
            PanelStyle = Config.ReadInteger("PanelStyle", STYLE_ICONTEXT);
            UseFullDID = Config.ReadBoolean("Phones", "UseFullDID", false);
        }

        public override void Save()
        {
            if (Config == null)
                return;

            Config.Section = Section;

            Config.Write("PanelSize", PanelSize);
            Config.Write("PanelStyle", PanelStyle);
            Config.Write("Phones", "UseFullDID", UseFullDID);
        }
        #endregion

        #region Constants
        public const Int32 SIZE_SMALL = 0;
        public const Int32 SIZE_MEDIUM = 1;
        public const Int32 SIZE_LARGE = 2;
        public const Int32 SIZE_EXTRALARGE = 3;

        public const Int32 STYLE_ICONONLY = 0;
        public const Int32 STYLE_ICONONLY_LARGE = 1;
        public const Int32 STYLE_TEXTONLY = 2;
        public const Int32 STYLE_ICONTEXT = 3;
        #endregion

        #region Members

        /// <summary>
        /// PanelSize starts at 0, which equals SIZE_SMALL and matches Load's default; PanelStyle
        /// likewise matches STYLE_ICONTEXT.
        /// </summary>
        public Int32 PanelSize;
        public Int32 PanelStyle = STYLE_ICONTEXT;
        public Boolean UseFullDID;

        #endregion
    }
}
