using System;
using System.Windows.Forms;
using System.ComponentModel;
using Valrovio.VisualFramework.Forms;
using Valrovio.Framework.Licensing;
using LicenseManager = Valrovio.Framework.Licensing.LicenseManager;

namespace Valrovio.VisualFramework.Components
{
    // A viual component
    public class RegistrationManager : System.ComponentModel.Component
    {
        #region Members
        Valrovio.Framework.Configuration.IGlobalConfiguration gl = null;

        #region License Managers & Flags
        /// <summary>
        /// Null until a Verify call gets past BeforeInitiate.
        /// </summary>
        private LicenseManager _LicenseManagerDevices = null;
        /// <summary>
        /// Only VerifyWithUsers creates this directly; Verify sets it only when the dialog returns
        /// OK.
        /// </summary>
        private LicenseManager _LicenseManagerUsers = null;
        private Boolean m_bAlwaysShowLicenseManagerForm = false;

        #endregion
        #endregion

        #region Events
        [Description("Event is raised before the manager has initiated a verify attempt.")]
        public event CancelEventHandler BeforeInitiate;
        [Description("Event is raised when the license key is not valid.")]
        public event EventHandler InvalidLicense;
        [Description("Event is raised when the license key is valid.")]
        public event EventHandler ValidLicense;
        [Description("Event is raised before the registration window is shown and after license keys have been validated. (Can be cancelled)")]
        public event CancelEventHandler BeforeRegistrationWindowShown;
        [Description("Event is raised when when user cancels 'License Manager' window.")]
        public event EventHandler RegistrationCancelledByUser;
        [Description("Event is raised when when the current device successfully registered.")]
        public event EventHandler DeviceSuccessfullyRegistered;
        [Description("Event is raised when when the current device fails to register.")]
        public event EventHandler DeviceFailedToRegister;
        [Description("Event is raised when user unregisters local device. (Usually this should result in application shutdown)")]
        public event EventHandler LocalDeviceUnregistered;
        [Description("Event is raised when registration information has changed.")]
        public event CancelEventHandler RegistrationChanged;
        #endregion

        #region Constructors

        /// <summary>
        /// Registration Manager Accessor class
        /// </summary>
        public RegistrationManager()
        {
            InitializeComponent();
        }


        /// <summary>
        /// The component joins the container first, so disposing the container disposes it. A null
        /// container throws before InitializeComponent runs.
        /// </summary>
        public RegistrationManager(System.ComponentModel.IContainer container)
        {

            container.Add(this);
            InitializeComponent();
        }
        #endregion

        #region Properties
        public LicenseManager LicenseManager
        {
            get
            {
                return _LicenseManagerDevices;
            }
        }

        public LicenseManager LicenseManagerUsers
        {
            get
            {
                return _LicenseManagerUsers;
            }
        }

        /// <summary>
        /// Holds the flag from the last Verify call, stored even when BeforeInitiate cancels.
        /// </summary>
        public bool AlwaysShowLicenseManagerForm
        {
            get
            {
                return m_bAlwaysShowLicenseManagerForm;
            }
        }

        #endregion

        /// <summary>
        /// False selects frmTrialRegistration, true selects frmInternetLicenseManager.
        /// </summary>
        public bool EnableInternetRegistration { get; set; }

        /// <summary>
        /// Sets up the device license and checks it. It shows the license form when the license is
        /// invalid or AlwaysShowLicenseManagerForm is true, then registers the local device. The
        /// test uses the non-short-circuit |, so ValidLicense() is called even when the form is
        /// forced. The local device is registered only after an initial valid license, after OK
        /// with a valid license, or after a cancel that leaves the license valid.
        /// </summary>
        public void Verify(Valrovio.Framework.Configuration.IGlobalConfiguration globalconfiguration, string Devices, string RegistrationKey, bool AlwaysShowLicenseManagerForm)
        {
            // Always show form or not show appropriately
            m_bAlwaysShowLicenseManagerForm = AlwaysShowLicenseManagerForm;

            // Fire the pre-init event
            if (FireBeforeInitiateEvent())
                return;

            // Assign configuration
            gl = globalconfiguration;

            // Create the license managers.
            _LicenseManagerDevices = new LicenseManager(Devices, RegistrationKey, (byte[])gl.Value["REGISTRATION.KEY"]);

            // Verify license only if we dont always have to show the license manager
            if (_LicenseManagerDevices.ValidLicense() == false | AlwaysShowLicenseManagerForm == true)
            {
                // Fire the event before registration window shown
                if (FireBeforeRegistrationWindowShownEvent())
                    return;

                // Declared as the base type so either form exposes LicenseManager,
                // LicenseManagerUser and UnregisteredLocalDevice.
                Forms.frmLicenseManagerBase LMForm;

                // Options are to show online registration or trial registration
                if (EnableInternetRegistration)
                    LMForm = new frmInternetLicenseManager(gl, RegistrationKey, Devices);
                else
                    LMForm = new frmTrialRegistration(gl, RegistrationKey, Devices);


                // Show the license manager form
                if (LMForm.ShowDialog() == DialogResult.OK)
                {
                    // Reassigns the license managers in case user added or removed and license manager was changed.
                    _LicenseManagerDevices = LMForm.LicenseManager;
                    // In Verify the users manager is only ever set here. If RegistrationChanged is
                    // cancelled next, both managers have already been replaced by the form's.
                    _LicenseManagerUsers = LMForm.LicenseManagerUser;

                    // Fire the event after a successful verification
                    if (FireRegistrationChangedEvent())
                        return;

                    // Returning here skips device registration, so InvalidLicense is the last
                    // event raised.
                    if (_LicenseManagerDevices.ValidLicense() == false)
                    {
                        FireInvalidLicenseEvent();					// Not valid for any reason at that point
                        return;
                    }
                    else
                        FireValidLicenseEvent();                    // Valid for all devices and users
                }
                else // Do last chance check to see if the license is still invalid
                {
                    // Raised before the unregister check, so handlers see the cancel even when the
                    // local device was removed.
                    FireUserCancelledEvent(); // Notify that user has cancelled the new registration process

                    // Only the device manager is taken from the form here. The users manager keeps
                    // whatever value it had before.
                    if (LMForm.UnregisteredLocalDevice)// check to see if the user has removed himself
                    {
                        // Only update the license manager for devices
                        _LicenseManagerDevices = LMForm.LicenseManager;
                        FireLocalDeviceUnregisteredEvent();		// Notify  that user has removed the local device
                        // Returning here means neither DeviceSuccessfullyRegistered nor
                        // DeviceFailedToRegister fires.
                        return;
                    }
                    else
                    {
                        // On cancel the device manager is still the one built before the dialog,
                        // so the original key is checked again. When it is valid, flow falls
                        // through to device registration without raising ValidLicense.
                        if (_LicenseManagerDevices.ValidLicense() == false)
                        {
                            FireInvalidLicenseEvent();					// Not valid for any reason at that point
                            return;
                        }
                    }
                }

            }
            else
            {
                // Fire up the event
                FireValidLicenseEvent();	// Valid for all devices and users
            }

            // Finally verify that the hardware will be Authorized to run the application
            if (_LicenseManagerDevices.RegisterDevice(Framework.Licensing.Device.GenerateLocalDevice()))
                FireDeviceSuccessfullyRegistered();
            else
                FireDeviceFailedToRegister();
        }

        /// <summary>
        /// Same flow as Verify, but both managers are built before the form. Only the device
        /// manager's ValidLicense() decides whether the form is shown and which events fire.
        /// ShowMobileTab reaches only the internet form.
        /// </summary>
        public void VerifyWithUsers(Valrovio.Framework.Configuration.IGlobalConfiguration globalconfiguration, string Devices, string Users, string RegistrationKey,
            string RegistrationKeyUsers, bool AlwaysShowLicenseManagerForm, bool ShowMobileTab)
        {
            // Always show normally
            m_bAlwaysShowLicenseManagerForm = AlwaysShowLicenseManagerForm;

            // Fire the pre-init event
            if (FireBeforeInitiateEvent())
                return;

            // Assign the configuration
            gl = globalconfiguration;

            // Create the license managers.
            _LicenseManagerDevices = new LicenseManager(Devices, RegistrationKey, (byte[])gl.Value["REGISTRATION.KEY"]);
            // A stored non-null value that is not a byte array makes this cast throw.
            _LicenseManagerUsers = new LicenseManager(Users, RegistrationKeyUsers, (byte[])gl.Value["REGISTRATION.USERSKEY"]);

            // Verify license only if we dont always have to show the license manager
            if (_LicenseManagerDevices.ValidLicense() == false | AlwaysShowLicenseManagerForm == true)
            {
                // Fire the event before registration window shown
                if (FireBeforeRegistrationWindowShownEvent())
                    return;

                Forms.frmLicenseManagerBase LMForm;

                // Options are to show online registration or trial registration
                if (EnableInternetRegistration)
                    LMForm = new frmInternetLicenseManager(gl, RegistrationKey, Devices, RegistrationKeyUsers, Users, ShowMobileTab);
                else
                    LMForm = new frmTrialRegistration(gl, RegistrationKey, Devices, RegistrationKeyUsers, Users);


                // Show the license manager form
                if (LMForm.ShowDialog() == DialogResult.OK)
                {
                    // Reassigns the license managers in case user added or removed and license manager was changed.
                    _LicenseManagerDevices = LMForm.LicenseManager;
                    // Both managers are replaced before RegistrationChanged, even if that event is
                    // then cancelled.
                    _LicenseManagerUsers = LMForm.LicenseManagerUser;

                    // Fire the event after a successful verification
                    if (FireRegistrationChangedEvent())
                        return;

                    if (_LicenseManagerDevices.ValidLicense() == false)
                    {
                        FireInvalidLicenseEvent();					// Not valid for any reason at that point
                        return;
                    }
                    else
                        FireValidLicenseEvent();                    // Valid for all devices and users
                }
                else // Do last chance check to see if the license is still invalid
                {
                    FireUserCancelledEvent(); // Notify that user has cancelled the new registration process

                    // As in Verify, only the device manager is taken from the form.
                    if (LMForm.UnregisteredLocalDevice)// check to see if the user has removed himself
                    {
                        // Only update the license manager for devices
                        _LicenseManagerDevices = LMForm.LicenseManager;
                        FireLocalDeviceUnregisteredEvent();		// Notify  that user has removed the local device
                        return;
                    }
                    else
                    {
                        // Rechecks the pre-dialog device manager; a valid result falls through to
                        // device registration.
                        if (_LicenseManagerDevices.ValidLicense() == false)
                        {
                            FireInvalidLicenseEvent();					// Not valid for any reason at that point
                            return;
                        }
                    }
                }

            }
            else
            {
                // Fire up the event
                FireValidLicenseEvent();	// Valid for all devices and users
            }

            // Finally verify that the hardware will be Authorized to run the application
            if (_LicenseManagerDevices.RegisterDevice(Framework.Licensing.Device.GenerateLocalDevice()))
                FireDeviceSuccessfullyRegistered();
            else
                FireDeviceFailedToRegister();
        }

        #region Fire Events
        /// <summary>
        /// Returns true only when a handler leaves Cancel set; with no subscribers it returns
        /// false. All handlers share one CancelEventArgs, so the value left by the last one counts.
        /// </summary>
        private bool FireBeforeRegistrationWindowShownEvent()
        {
            // Create the cancel event
            CancelEventArgs eCancel = new CancelEventArgs(false);

            // Fire the registration cancelled by user event
            if (BeforeRegistrationWindowShown != null)
            {
                BeforeRegistrationWindowShown(this, eCancel);
                return eCancel.Cancel;
            }
            return false;
        }

        /// <summary>
        /// A true result makes Verify return after the managers are replaced but before any
        /// validity or device event.
        /// </summary>
        private bool FireRegistrationChangedEvent()
        {
            // Create the cancel event
            CancelEventArgs eCancel = new CancelEventArgs(false);

            // Fire the registration cancelled by user event
            if (RegistrationChanged != null)
            {
                RegistrationChanged(this, eCancel);
                return eCancel.Cancel;
            }
            return false;
        }

        private void FireUserCancelledEvent()
        {
            // Fire the registration cancelled by user event
            if (RegistrationCancelledByUser != null)
                RegistrationCancelledByUser(this, new EventArgs());
        }

        private void FireDeviceSuccessfullyRegistered()
        {
            // Fire the device registration successful event
            if (DeviceSuccessfullyRegistered != null)
                DeviceSuccessfullyRegistered(this, new EventArgs());
        }

        private void FireDeviceFailedToRegister()
        {
            // Fire the device registration failed event
            if (DeviceFailedToRegister != null)
                DeviceFailedToRegister(this, new EventArgs());
        }

        private void FireInvalidLicenseEvent()
        {
            // Fire the license invalid event
            if (InvalidLicense != null)
                InvalidLicense(this, new EventArgs());
        }

        private void FireValidLicenseEvent()
        {
            // Fire the license valid event
            if (ValidLicense != null)
                ValidLicense(this, new EventArgs());
        }

        /// <summary>
        /// Cancelling returns before gl and the managers are assigned, so the properties keep their
        /// earlier values, which are null on a first call.
        /// </summary>
        private bool FireBeforeInitiateEvent()
        {
            // Create the cancel event
            CancelEventArgs eCancel = new CancelEventArgs(false);

            // Fire the event initialization event
            if (BeforeInitiate != null)
            {
                BeforeInitiate(this, eCancel);
                return eCancel.Cancel;
            }
            return false;
        }

        private void FireLocalDeviceUnregisteredEvent()
        {
            if (LocalDeviceUnregistered != null) LocalDeviceUnregistered(this, new EventArgs());
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not on the finalizer
            // path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Component designer generated code 
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        } 
        #endregion
    }
}
