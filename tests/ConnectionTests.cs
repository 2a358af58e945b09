using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Valrovio.VisualFramework.Components;
using Valrovio.VisualFramework.Example;
using DevExpress.XtraTab;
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

        internal static string Status(frmConnectBase form)
        {
            return form.Ribbon.StatusBar.ItemLinks.Select(l => l.Item.Caption).First();
        }

        [Fact]
        public void InternetLoginWithWrongPasswordIsRefusedAndTheDialogStays()
        {
            List<string> messages = new List<string>();
            string status = null;
            using (new Ui()
                .On<frmTrialPaidAndFree>(f =>
                {
                    Find<XtraTabControl>(f, "xtraTabControlAccounts").SelectedTabPage = Find<XtraTabPage>(f, "xtraTabAccountLogin");
                    Find<Control>(f, "txtAccountName").Text = "nobody@example.test";
                    Find<Control>(f, "txtAccountPassword").Text = "wrong1";
                    Find<DevExpress.XtraEditors.SimpleButton>(f, "cmdLogin").PerformClick();
                })
                .Answer(DialogResult.No, messages)
                .On<frmTrialPaidAndFree>(f => { status = Status(f); f.DialogResult = DialogResult.Cancel; }, f => !Status(f).StartsWith("Logging")))
                Manager(true).Connect(gl, true);

            Assert.Contains("recover your password", messages.Single());
            Assert.Equal("Incorrect Account Login. Please try again.", status);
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
