/*
 * Loads and saves the values of named controls in a Windows Forms control tree through a
 * DBAppSettings store. Callers register control names with addPersistControl, each mapped to a
 * storage key (an alias, or the name itself) and optionally a default. getConfiguration and
 * saveConfiguration then walk the tree depth-first from a root control. For each control whose
 * Name is registered, they convert between its value and a string according to its exact runtime
 * type. Registration must come before a load or save, because unregistered controls are skipped,
 * and the two Hashtables are the only state the walk and conversion methods share.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Valrovio.Framework.Configuration;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler.UI;
namespace Valrovio.VisualFramework.Configuration
{
    /// <summary>
    /// This class provides DB persistence of muliple controls, 
    /// target control for setting and retrieval of control values.
    /// </summary>
    public class DBControlPersistence
    {
        #region Variables
        /// <summary>
        /// Root of the tree walked by the parameterless getConfiguration and saveConfiguration;
        /// those overloads visit only its descendants, never the root itself.
        /// </summary>
        private Control m_ctrlStartFrom;
        /// <summary>
        /// Every read and write goes through this store; it deals only in strings, so each control
        /// type's conversion lives in the process methods below.
        /// </summary>
        private DBAppSettings m_appsettings;
        /// <summary>
        /// Maps control Name to storage key; a control with no entry here is ignored on both load
        /// and save.
        /// </summary>
        private Hashtable m_hashPersistControls;
        /// <summary>
        /// Maps control Name, not alias, to the default string handed to GetSetting; the Hashtable
        /// indexer yields null for a name with no default.
        /// </summary>
        private Hashtable m_hashControlDefaults;
        #endregion

        /// <summary>
        /// Connection details are passed unchanged to the store; the three constructors differ only
        /// in which DBAppSettings overload they call, and each starts with empty registration
        /// tables.
        /// </summary>
        public DBControlPersistence(System.Windows.Forms.Control ctrlStartFrom, string strServer, string strDatabase, string strUsername, string strPassword)
        {
            m_ctrlStartFrom = ctrlStartFrom;
            m_hashPersistControls = new Hashtable();
            m_hashControlDefaults = new Hashtable();
            m_appsettings = new DBAppSettings(strServer, strDatabase, strUsername,  strPassword);
        }

        /// <summary>
        /// Same as the form above, with an instance name added for the store.
        /// </summary>
        public DBControlPersistence(System.Windows.Forms.Control ctrlStartFrom, string strServer, string strInstance, string strDatabase, string strUsername, string strPassword)
        {
            m_ctrlStartFrom = ctrlStartFrom;
            m_hashPersistControls = new Hashtable();
            m_hashControlDefaults = new Hashtable();
            m_appsettings = new DBAppSettings(strServer, strInstance, strDatabase, strUsername, strPassword);
        }

        /// <summary>
        /// Builds the store from a ready-made connection string instead of separate parts.
        /// </summary>
        public DBControlPersistence(System.Windows.Forms.Control ctrlStartFrom, string ConnectionString)
        {
            m_ctrlStartFrom = ctrlStartFrom;
            m_hashPersistControls = new Hashtable();
            m_hashControlDefaults = new Hashtable();
            m_appsettings = new DBAppSettings(ConnectionString);
        }

        /// <summary>
        /// The control is stored under its own name; Hashtable.Add throws ArgumentException if that
        /// name is already registered, so each name can be added once.
        /// </summary>
        public void addPersistControl(string strPersistControlName)
        {
            m_hashPersistControls.Add(strPersistControlName, strPersistControlName);
        }
        /// <summary>
        /// Several controls may share one alias; they then load the same stored value, and on save
        /// the one visited last overwrites the others.
        /// </summary>
        public void addPersistControl(string strPersistControlName, string strConfigurationAlias)
        {
            m_hashPersistControls.Add(strPersistControlName, strConfigurationAlias);
        }
        public void addPersistControl(string strPersistControlName, string strConfigurationAlias, string strDefaultValue)
        {
            // The default is added first, so a name already present in the defaults table throws
            // here before the registration is attempted.
            m_hashControlDefaults.Add(strPersistControlName, strDefaultValue);
            addPersistControl(strPersistControlName, strConfigurationAlias);
        }

        /// <summary>
        /// Applies one stored value to one control: looks up alias and default by the control's
        /// Name, reads the string, then parses it by the control's exact type name.
        /// </summary>
        private void processgetcontrol(Control ctrl)
        {
            string strControlName = ctrl.Name;
            if (!m_hashPersistControls.ContainsKey(strControlName)) return;
            // The full type name must match a case exactly, so a class derived from any listed
            // control has a different name, falls to the default branch and receives nothing.
            string strCtrlType = ctrl.GetType().ToString();
            string strControlValue = m_appsettings.GetSetting((string)m_hashPersistControls[strControlName], (string)m_hashControlDefaults[strControlName]);
            // If the store returns null, the control keeps its current value.
            if (strControlValue == null) return;
            switch (strCtrlType)
            {
                //Standard Controls
                case "System.Windows.Forms.TextBox":
                    ctrl.Text = strControlValue;
                    break;
                case "System.Windows.Forms.ComboBox":
                    ((System.Windows.Forms.ComboBox)ctrl).Text = strControlValue;
                    break;
                // Saved as Value.ToString() and read back with decimal.Parse, both
                // culture-dependent; a number outside the control's Minimum to Maximum range makes
                // the Value setter throw.
                case "System.Windows.Forms.NumericUpDown":
                    ((System.Windows.Forms.NumericUpDown)ctrl).Value = decimal.Parse(strControlValue);
                    break;
                // bool.Parse accepts the True or False text that Checked.ToString() writes, in any
                // letter case, and throws FormatException on other text.
                case "System.Windows.Forms.RadioButton":
                    ((System.Windows.Forms.RadioButton)ctrl).Checked = bool.Parse(strControlValue);
                    break;
                case "DevExpress.XtraEditors.ComboBoxEdit":
                    ((ComboBoxEdit)ctrl).EditValue = strControlValue;
                    break;
                case "DevExpress.XtraEditors.TextEdit":
                    ((TextEdit)ctrl).Text = strControlValue;
                    break;
                case "DevExpress.XtraEditors.RadioGroup":
                    ((RadioGroup)ctrl).EditValue = strControlValue;
                    break;
                case "DevExpress.XtraEditors.SpinEdit":
                    ((SpinEdit)ctrl).EditValue = strControlValue;
                    break;
                case "DevExpress.XtraEditors.CheckEdit":
                    ((CheckEdit)ctrl).Checked = bool.Parse(strControlValue);
                    break;
                // The text was written by DateTime.ToString(); Convert.ToDateTime reads it with
                // the current culture, so save and load need the same culture.
                case "DevExpress.XtraEditors.DateEdit":
                    ((DateEdit)ctrl).DateTime = Convert.ToDateTime(strControlValue);
                    break;
                case "DevExpress.XtraScheduler.UI.DurationEdit":
                    ((DurationEdit)ctrl).EditValue = strControlValue;
                    break;
                // Only the time of day is stored, as a tick count.
                case "DevExpress.XtraEditors.TimeEdit":
                    DevExpress.XtraEditors.TimeEdit time = (DevExpress.XtraEditors.TimeEdit)ctrl;
                    // Example: 09:30 was saved as 342000000000 ticks (9.5 hours × 36,000,000,000
                    // ticks per hour); added to DateTime.MinValue this gives 0001-01-01 09:30.
                    time.Time = DateTime.MinValue.AddTicks(long.Parse(strControlValue));
                    break;
                case "DevExpress.XtraEditors.CheckedListBoxControl":
                    DevExpress.XtraEditors.CheckedListBoxControl clbControl = (DevExpress.XtraEditors.CheckedListBoxControl)ctrl;
                    // The saved form is item values joined with '|', such as "A|C"; a value that
                    // itself contains '|' splits into pieces that match no item.
                    string[] strCBL = strControlValue.Split(new char[] { '|' });
                    for (int j = 0; j < strCBL.Length; j++)
                    {
                        for (int i = 0; i < clbControl.Items.Count; i++)
                        {
                            // Each piece is compared with every item's Value.ToString(); matches
                            // are checked, items not named are never unchecked, and an empty
                            // stored string checks only an item whose value text is empty.
                            if (clbControl.Items[i].Value.ToString() == strCBL[j])
                            {
                                clbControl.Items[i].CheckState = System.Windows.Forms.CheckState.Checked;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Depth-first pre-order: each child is loaded before its own children, and the control
        /// passed in is not processed.
        /// </summary>
        private void getcontrol(Control parent)
        {
            for (int i = 0; i < parent.Controls.Count; i++)
            {
                Control c = parent.Controls[i];

                processgetcontrol(c);
                getcontrol(c);
            }
        }
        /// <summary>
        /// Reverse of processgetcontrol: turns the control's value into a string and writes it
        /// under the control's alias rather than its Name.
        /// </summary>
        private void processsavecontrol(Control ctrl)
        {
            string strControlName = ctrl.Name;
            if (!m_hashPersistControls.ContainsKey(strControlName)) return;
            strControlName = (string)m_hashPersistControls[strControlName]; //Saved under its configuration alias
            string strCtrlType = ctrl.GetType().ToString();
            string strControlValue = null;
            switch (strCtrlType)
            {
                //Standard Controls
                case "System.Windows.Forms.TextBox":
                    strControlValue = ctrl.Text;
                    m_appsettings.SaveSetting(strControlName, strControlValue);
                    break;
                case "System.Windows.Forms.ComboBox":
                    strControlValue = ((System.Windows.Forms.ComboBox)ctrl).Text;
                    m_appsettings.SaveSetting(strControlName, strControlValue);
                    break;
                case "System.Windows.Forms.NumericUpDown":
                    strControlValue = ((System.Windows.Forms.NumericUpDown)ctrl).Value.ToString();
                    m_appsettings.SaveSetting(strControlName, strControlValue);
                    break;
                case "System.Windows.Forms.RadioButton":
                    strControlValue = ((System.Windows.Forms.RadioButton)ctrl).Checked.ToString();
                    m_appsettings.SaveSetting(strControlName, strControlValue);
                    break;
                //XtraEdits
                case "DevExpress.XtraEditors.TextEdit":
                    strControlValue = ((TextEdit)ctrl).Text;
                    m_appsettings.SaveSetting(strControlName, strControlValue);
                    break;
                case "DevExpress.XtraEditors.ComboBoxEdit":
                    // Convert.ToString turns a null EditValue into an empty string, so an empty
                    // editor is stored as empty text rather than null.
                    strControlValue = Convert.ToString(((ComboBoxEdit)ctrl).EditValue);
                    m_appsettings.SaveSetting(strControlName, strControlValue);
                    break;
                case "DevExpress.XtraEditors.RadioGroup":
                    strControlValue = Convert.ToString(((RadioGroup)ctrl).EditValue);
                    m_appsettings.SaveSetting(strControlName, strControlValue);
                    break;
                case "DevExpress.XtraEditors.SpinEdit":
                    strControlValue = Convert.ToString(((SpinEdit)ctrl).EditValue);
                    m_appsettings.SaveSetting(strControlName, strControlValue);
                    break;
                case "DevExpress.XtraEditors.CheckEdit":
                    strControlValue = ((CheckEdit)ctrl).Checked.ToString();
                    m_appsettings.SaveSetting(strControlName, strControlValue);
                    break;
                case "DevExpress.XtraEditors.DateEdit":
                    strControlValue = ((DateEdit)ctrl).DateTime.ToString();
                    m_appsettings.SaveSetting(strControlName, strControlValue);
                    break;
                case "DevExpress.XtraScheduler.UI.DurationEdit":
                    strControlValue = Convert.ToString(((DurationEdit)ctrl).EditValue);
                    m_appsettings.SaveSetting(strControlName, strControlValue);
                    break;
                case "DevExpress.XtraEditors.TimeEdit":
                    // Keeps only TimeOfDay.Ticks and drops the date; the load path adds these
                    // ticks back onto DateTime.MinValue.
                    strControlValue = ((DevExpress.XtraEditors.TimeEdit)ctrl).Time.TimeOfDay.Ticks.ToString();
                    m_appsettings.SaveSetting(strControlName, strControlValue);
                    break;
                case "DevExpress.XtraEditors.CheckedListBoxControl":
                    DevExpress.XtraEditors.CheckedListBoxControl clbControl = (DevExpress.XtraEditors.CheckedListBoxControl)ctrl;
                    List<string> arylValues = new List<string>();
                    for (int i = 0; i < clbControl.Items.Count; i++)
                    {
                        if (clbControl.Items[i].CheckState == System.Windows.Forms.CheckState.Checked)
                        {
                            arylValues.Add(clbControl.Items[i].Value.ToString());
                        }
                    }
                    // Checked values in item order: items A, B, C with A and C checked give "A|C",
                    // and none checked gives an empty string; indeterminate items are left out.
                    strControlValue = string.Join("|", arylValues.ToArray());
                    m_appsettings.SaveSetting(strControlName, strControlValue);
                    break;
                // Unlisted types, including subclasses of listed ones, write nothing.
                default:
                    break;
            }
        }
        /// <summary>
        /// Same depth-first order as getcontrol; when two controls share an alias, the one reached
        /// later here is the value that remains stored.
        /// </summary>
        private void savecontrol(Control parent)
        {
            for (int i = 0; i < parent.Controls.Count; i++)
            {
                Control c = parent.Controls[i];

                processsavecontrol(c);
                savecontrol(c);
            }
        }

        #region Get Configuration from Database
        /// <summary>
        /// Get configuration from database
        /// Starting Control is assigned at class construction 
        /// </summary>
        public void getConfiguration()
        {
            // Covers only descendants of the constructor's root.
            getcontrol(m_ctrlStartFrom);
        }
        /// <summary>
        /// Some instances require that a reference to the 
        /// startfrom control be given -- to re-sync config
        /// </summary>
        public void getConfiguration(System.Windows.Forms.Control ctrl)
        {
            // Processes ctrl itself before its descendants, so the control passed in may be a
            // registered one.
            processgetcontrol(ctrl);
            getcontrol(ctrl);
        }
        #endregion

        #region Write to Database
        /// <summary>
        /// Write to database
        /// </summary>
        public void saveConfiguration()
        {
            // Writes only descendants of the constructor's root, one SaveSetting call per
            // registered control of a listed type.
            savecontrol(m_ctrlStartFrom);
        }
        /// <summary>
        /// Write to database
        /// </summary>
        public void saveConfiguration(System.Windows.Forms.Control ctrl)
        {
            // Includes ctrl itself, then its descendants in the same order as the load overload.
            processsavecontrol(ctrl);
            savecontrol(ctrl);
        }
        #endregion

    }    
}
