/*
 * Drives the licence dialogs of RegistrationManager through scripted UI steps, then checks the
 * status text they showed and the order of events the manager raised. Each test gets a manager
 * from Manager, which writes every event name into the shared events list. The test queues form
 * actions on a Ui object before calling Verify or VerifyWithUsers, because those calls show modal
 * dialogs and return only after the queued steps close them. TrialKey makes a fresh database and
 * reads back the key that the installer's CreateTrialKey stored there, for the one test that needs
 * a key the application accepts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Valrovio.Framework.Configuration;
using Valrovio.Framework.Licensing;
using Valrovio.VisualFramework.Components;
using Valrovio.VisualFramework.Example;
using Valrovio.VisualFramework.Forms;
using Valrovio.VisualFramework.Installation;
using Xunit;

namespace Valrovio.VisualFramework.Tests
{
    public class LicensingTests
    {
        /// <summary>
        /// TrialKey writes the instance and database names into this configuration, so the later
        /// SqlConnection call reads from the same database.
        /// </summary>
        private readonly ExampleConfiguration gl = new ExampleConfiguration();
        /// <summary>
        /// Event names in the order they fired. The tests compare the whole list, so an extra event
        /// or a change in order fails them.
        /// </summary>
        private readonly List<string> events = new List<string>();

        /// <summary>
        /// All six handlers are attached before any Verify call, so events raised while a dialog is
        /// still open are recorded as well.
        /// </summary>
        private RegistrationManager Manager(bool internet)
        {
            RegistrationManager manager = new RegistrationManager { EnableInternetRegistration = internet };
            manager.ValidLicense += (s, e) => events.Add("ValidLicense");
            manager.InvalidLicense += (s, e) => events.Add("InvalidLicense");
            manager.RegistrationCancelledByUser += (s, e) => events.Add("Cancelled");
            manager.RegistrationChanged += (s, e) => events.Add("Changed");
            manager.DeviceSuccessfullyRegistered += (s, e) => events.Add("DeviceRegistered");
            manager.LocalDeviceUnregistered += (s, e) => events.Add("LocalDeviceUnregistered");
            return manager;
        }

        /// <summary>The trial key that the installer's job saves in a new database's settings.</summary>
        private string TrialKey()
        {
            gl.Set("DB.INSTANCENAME", "VALROVIO");
            // The eight-character random suffix gives each call a database of its own, so it
            // cannot read back a key written by another run.
            Sql.EnsureDatabase(gl.Set("DB.DATABASE", "Licence" + Guid.NewGuid().ToString("N").Substring(0, 8)));
            new InstallDatabase(gl, null).CreateTrialKey();
            // Reads RegistrationKey from the new database, with null as the fallback value when
            // the setting is absent.
            return new DBAppSettings(gl.SqlConnection("127.0.0.1", "1433", 15, "", gl["DB.DATABASE"])).GetSetting("RegistrationKey", null);
        }

        [Fact]
        public void VerifyWithoutKeyShowsTrialDialogThatRefusesABadKey()
        {
            string status = null;
            // The first step types a malformed key and presses OK. The second step runs once
            // lblStatus has text, reads the refusal, and cancels so that Verify can return.
            using (new Ui()
                .On<frmTrialRegistration>(f => { f.Controls["txtRegistrationKey"].Text = "ABCDE-FGHIJ-KLMNO"; f.AcceptButton.PerformClick(); })
                .On<frmTrialRegistration>(f => { status = f.Controls["lblStatus"].Text; f.CancelButton.PerformClick(); }, f => f.Controls["lblStatus"].Text.Length > 0))
                Manager(false).Verify(gl, "", "", false);

            Assert.Contains("not valid", status);
            // Cancelling after a refused key raises Cancelled and then InvalidLicense, and never
            // raises ValidLicense.
            Assert.Equal(new[] { "Cancelled", "InvalidLicense" }, events);
        }

        [Fact]
        public void VerifyWithUsersShowsInternetDialogAndRefusesKeysOfOtherMaterial()
        {
            // A key signed with key material that is not the application's.
            string foreignKey = new Valrovio.Framework.Licensing.Registration(new byte[] { 1, 2, 3 })
                .CreateUniqueSpecialKeyType(System.DateTime.Today.AddDays(30), Valrovio.Framework.Licensing.KeyType.Trial, "");
            string status = null;
            // The first step checks that the user-count key box is shown on the internet dialog.
            // It then submits the foreign key that was passed in.
            using (new Ui()
                .On<frmInternetLicenseManager>(f => { Assert.True(f.Controls["txtRegistrationKeyUsers"].Visible); f.AcceptButton.PerformClick(); })
                .On<frmInternetLicenseManager>(f => { status = f.Controls["lblStatus"].Text; f.CancelButton.PerformClick(); }, f => f.Controls["lblStatus"].Text.Length > 0))
                Manager(true).VerifyWithUsers(gl, "", "", foreignKey, "", false, true);

            Assert.Contains("not valid", status);
            // A key signed with other key material ends the same way a malformed key does:
            // Cancelled, then InvalidLicense.
            Assert.Equal(new[] { "Cancelled", "InvalidLicense" }, events);
        }

        [Fact]
        public void LicenceDialogShowsItsWholeInstructionText()
        {
            Form dialog = null;
            // The form is captured only so its layout can be measured after the dialog has closed.
            using (new Ui().On<frmTrialRegistration>(f => { dialog = f; f.CancelButton.PerformClick(); }))
                Manager(false).Verify(gl, "", "", true);

            Control label = dialog.Controls["lblInstructions"];
            // Measures the instruction text word-wrapped at the label's own width with unbounded
            // height, which gives the height the label needs to show every line.
            Size need = TextRenderer.MeasureText(label.Text, label.Font, new Size(label.Width, int.MaxValue), TextFormatFlags.WordBreak);
            // The label must stay within the client width, be at least as tall as its wrapped
            // text, and end above the key box, so no line is cut off or hidden behind the box.
            Assert.True(label.Right <= dialog.ClientSize.Width && label.Height >= need.Height && label.Bottom <= dialog.Controls["txtRegistrationKey"].Top);
        }

        [Fact]
        public void RemovingThisComputerClosesTheDialogAndReportsTheLicenceWithoutIt()
        {
            Device local = Device.GenerateLocalDevice();
            // The device's Id is non-public and is read by reflection. Passing it to Verify is
            // what makes cmdRemoveDevice visible, and the step waits for that before clicking.
            string id = (string)typeof(Device).GetProperty("Id", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(local);
            RegistrationManager manager = Manager(false);
            using (new Ui().On<frmTrialRegistration>(f => ((Button)f.Controls["cmdRemoveDevice"]).PerformClick(), f => f.Controls["cmdRemoveDevice"].Visible))
                manager.Verify(gl, id, "", false);

            // Removing this computer closes the dialog as a cancel and raises
            // LocalDeviceUnregistered. It raises no InvalidLicense.
            Assert.Equal(new[] { "Cancelled", "LocalDeviceUnregistered" }, events);
            // A false result from a second UnregisterDevice call is taken as the sign that the
            // local device is already gone.
            Assert.False(manager.LicenseManager.UnregisterDevice(local));
        }

        [Fact]
        public void VerifyWithUsersKeepsTheUsersLicenceAfterOKInTheTrialDialog()
        {
            RegistrationManager manager = Manager(false);
            // TrialKey runs before the dialog opens, so the manager is given the key that the
            // installer stored.
            using (new Ui().On<frmTrialRegistration>(f => f.AcceptButton.PerformClick()))
                manager.VerifyWithUsers(gl, "", "", TrialKey(), "", true, true);

            // Pressing OK on a valid trial key raises Changed, then ValidLicense, then
            // DeviceRegistered, and the users' licence manager remains set.
            Assert.Equal(new[] { "Changed", "ValidLicense", "DeviceRegistered" }, events);
            Assert.NotNull(manager.LicenseManagerUsers);
        }
    }
}
