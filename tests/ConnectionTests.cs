using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Valrovio.VisualFramework.Components;
using Valrovio.VisualFramework.Example;
using Valrovio.VisualFramework.Forms;
using Xunit;

namespace Valrovio.VisualFramework.Tests
{
    public class ConnectionTests
    {
        private readonly ExampleConfiguration gl = new ExampleConfiguration();
        private readonly List<string> events = new List<string>();

        private ConnectionManager Manager(bool internet)
        {
            ConnectionManager manager = new ConnectionManager { EnableInternetLogin = internet };
            manager.ConnectionSucceeded += (s, e) => events.Add("Succeeded");
            manager.ConnectionFailed += (s, e) => events.Add("Failed:" + e.ConnectionResult);
            manager.ConnectionCancelledByUser += (s, e) => events.Add("Cancelled");
            manager.ConnectionFinished += (s, e) => events.Add("Finished");
            return manager;
        }

        internal static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void InternetLoginWithWrongPasswordIsRefusedAndTheDialogStays()
        {
            List<string> messages = new List<string>();
            string status = null;
            using (new Ui()
                .On<frmTrialPaidAndFree>(f =>
                {
                    Find<Control>(f, "txtAccountName").Text = "nobody@example.test";
                    Find<Control>(f, "txtAccountPassword").Text = "wrong1";
                    Find<DevExpress.XtraEditors.SimpleButton>(f, "cmdLogin").PerformClick();
                })
                .On<frmTrialPaidAndFree>(f => { throw new System.Exception("status: " + string.Join("|", f.Ribbon.StatusBar.ItemLinks.Cast<DevExpress.XtraBars.BarItem>().Select(i => i.Caption)) + " name=" + Find<Control>(f, "txtAccountName").Text); }, f => (System.DateTime.Now.Second % 10) == 0)
                .Answer(DialogResult.No, messages)
                .On<frmTrialPaidAndFree>(f => { status = f.Ribbon.StatusBar.ItemLinks.Cast<DevExpress.XtraBars.BarItem>().Select(i => i.Caption).FirstOrDefault(); f.DialogResult = DialogResult.Cancel; }))
                Manager(true).Connect(gl, true);

            Assert.Contains("recover your password", messages.Single());
            Assert.Equal(new[] { "Cancelled" }, events);
        }

        [Fact]
        public void NotifyConnectionFailureReportsTheDatabaseFailure()
        {
            Manager(false).NotifyConnectionFailure();
            Assert.Equal(new[] { "Failed:FailedToConnectToDatabase", "Finished" }, events);
        }
    }
}
