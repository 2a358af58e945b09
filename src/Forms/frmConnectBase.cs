using System;
using DevExpress.XtraBars.Ribbon;

namespace Valrovio.VisualFramework.Forms
{
    /// <summary>
    /// Base of the connect and log-in forms: what the user chose, for ConnectionManager to read after OK.
    /// </summary>
    public class frmConnectBase : RibbonForm
    {
        /// <summary>
        /// All fields start as empty strings, so a form closed before a successful login reads back
        /// as empty, not null.
        /// </summary>
        protected string m_strServer = "", m_strPort = "", m_strInstance = "", m_strDatabase = "",
            m_strDBUsername = "", m_strDBPassword = "", m_strAccountName = "", m_strAccountPassword = "";
        protected bool m_bSaveAccountInformation = false;

        #region Properties
        public string ServerName
        {
            get { return m_strServer; }
        }

        public string Port
        {
            get { return m_strPort; }
        }

        public string Instance
        {
            get { return m_strInstance; }
        }

        public string Database
        {
            get { return m_strDatabase; }
        }

        public string DBUsername
        {
            get { return m_strDBUsername; }
        }

        public string DBPassword
        {
            get { return m_strDBPassword; }
        }

        /// <summary>
        /// The caller can set the account fields before showing the form; a derived form's Load
        /// copies them into the login fields when SaveAccountInformation is true.
        /// </summary>
        public string AccountName
        {
            get { return m_strAccountName; }
            set { m_strAccountName = value; }
        }

        public string AccountPassword
        {
            get { return m_strAccountPassword; }
            set { m_strAccountPassword = value; }
        }

        public bool SaveAccountInformation
        {
            get { return m_bSaveAccountInformation; }
            set { m_bSaveAccountInformation = value; }
        }
        #endregion
    }
}
