// Stands in for DevExpress.XtraScheduler.UI (DevExpress WinForms suite): the resource picker over a scheduler storage
// and the duration editor.
using System;
using System.Globalization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraScheduler.UI
{
    public class RepositoryItemAppointmentResource : RepositoryItemComboBox { }

    /// <summary>A drop-down list of the storage's resources (of SchedulerControl's storage when Storage is not set);
    /// ResourceId is the Id of the chosen one, null when none is chosen.</summary>
    public class AppointmentResourceEdit : ComboBoxEdit
    {
        SchedulerStorage m_storage;
        SchedulerControl m_control;

        public AppointmentResourceEdit() : base(new RepositoryItemAppointmentResource())
        {
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        public new RepositoryItemAppointmentResource Properties { get { return (RepositoryItemAppointmentResource)base.Properties; } }
        public SchedulerControl SchedulerControl { get { return m_control; } set { m_control = value; Reload(); } }
        public SchedulerStorage Storage
        {
            get { return m_storage ?? (m_control == null ? null : m_control.Storage); }
            set
            {
                if (m_storage != null) m_storage.Resources.Items.Changed -= ResourcesChanged;
                m_storage = value;
                if (m_storage != null) m_storage.Resources.Items.Changed += ResourcesChanged;
                Reload();
            }
        }

        public object ResourceId
        {
            get { Resource resource = EditValue as Resource; return resource == null ? null : resource.Id; }
            set
            {
                Resource found = null;
                foreach (object item in Properties.Items) if (Equals(((Resource)item).Id, value)) found = (Resource)item;
                EditValue = found;
            }
        }

        void ResourcesChanged(object sender, EventArgs e) { Reload(); }

        void Reload()
        {
            object id = ResourceId;
            Properties.Items.Clear();
            if (Storage != null) foreach (Resource resource in Storage.Resources.Items) Properties.Items.Add(resource);
            ResourceId = id;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_storage != null) m_storage.Resources.Items.Changed -= ResourcesChanged;
            base.Dispose(disposing);
        }
    }

    public class RepositoryItemDuration : RepositoryItemComboBox { }

    /// <summary>A combo of common durations; EditValue is a TimeSpan (text such as "0:30:00" or "1.00:00:00" is parsed).</summary>
    public class DurationEdit : ComboBoxEdit
    {
        public DurationEdit() : base(new RepositoryItemDuration())
        {
            foreach (int minutes in new[] { 0, 5, 10, 15, 30, 60, 120, 180, 240, 480, 720, 1440, 2880, 10080 })
                Properties.Items.Add(TimeSpan.FromMinutes(minutes));
            EditValue = TimeSpan.Zero;
        }

        public new RepositoryItemDuration Properties { get { return (RepositoryItemDuration)base.Properties; } }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                TimeSpan span;
                base.EditValue = value is TimeSpan || value == null ? value
                    : TimeSpan.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, out span) ? span : (object)TimeSpan.Zero;
            }
        }
    }
}
