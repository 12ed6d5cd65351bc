/*
 * Holds three strings, a version, an Iss value and a Guid, that are set together by the
 * constructor and are read-only afterwards; the parameterless constructor leaves all three null.
 */
using System;

namespace Ixtevik.Install.Common
{
    // Install.issファイルのVersion及びGUIDを保持するクラス
    class InstallerVersion
    {
        #region Private Fields
        string version;
        string iss;
        string guid;
        #endregion //Private Fields

        #region Public Properties
        public string Version
        {
            get { return version; }
        }

        public string Iss
        {
            get { return iss; }
        }

        public string Guid
        {
            get { return guid; }
        }
        #endregion //Public Properties


        #region Constructor

        public InstallerVersion()
        {
        }

        /// <summary>
        /// Stores the values as given without checks, so a null argument stays null.
        /// </summary>
        public InstallerVersion(string version, string iss, string guid)
        {
            this.version = version;
            this.iss = iss;
            this.guid = guid;
        }

        #endregion // Constructor
    }
}
