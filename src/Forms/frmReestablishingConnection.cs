using System;

namespace Valrovio.VisualFramework.Forms
{
    /// <summary>
    /// Shown while a lost connection is tried again every 2 seconds: OK once the database answers, Cancel if the user gives up.
    /// </summary>
    public class frmReestablishingConnection : frmEstablishingConnection
    {
        public frmReestablishingConnection(string connectionString) : base(connectionString)
        {
            this.label1.Text = "Connection Lost";
            this.label2.Text = "Reestablishing the connection...";
            this.Text = "Reestablishing Connection...";
        }
    }
}
