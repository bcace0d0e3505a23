namespace DorbeNor.Version
{
    using System;
    using System.Collections;

    /// <summary>
    /// Version values for DorbeNor.dll
    /// </summary>
    /// <internal> 
    ///   DO NOT EDIT.
    ///   This file was automatically generated.
    /// </internal>
    /// 
    public class VersionInfo : Hashtable
    {
        /// <summary>
        /// Product name.
        /// </summary>
        public const string AssemblyProductName = "DorbeNor";
   
        /// <summary>
        /// Combination of version number fields.
        /// </summary>
        public const string ProductVersionNumber = "8.0.1.464";

        /// <summary>
        /// Version number of DorbeNor.dll.
        /// </summary>
        public const string AssemblyVersionNumber = "8.0.1.464";

        /// <summary>
        /// Company name.
        /// </summary>
        public const string AssemblyCompanyName = "DorlaVex";

        private VersionInfo () : base(6)
        {
            Add ("ProductVersionNumber", "8.0.1.464");
            Add ("AssemblyProductName", "DorbeNor");
            Add ("scm-date_created", "Fri Aug 01 15:57:17 2014 ");
            Add ("AssemblyVersionNumber", "8.0.1.464");
            Add ("scm-full_filespec", "Version.ini~64.1.1:ascii:38 ");
            Add ("AssemblyCompanyName", "DorlaVex");
        }

        /// <summary>
        /// Singleton instance of this object.
        /// </summary>
        public static VersionInfo Instance
        {
            get
            {
                return instance;
            }
        }
        private static readonly VersionInfo instance = new VersionInfo();
    }
}
