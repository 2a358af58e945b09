// Stands in for DevExpress.XtraScheduler (DevExpress WinForms suite): a storage of appointments and resources, a
// scheduler control listing the storage's appointments, time intervals and the appointment event arguments.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraScheduler.Exchange;
using DevExpress.XtraScheduler.Outlook;

namespace DevExpress.XtraScheduler
{
    /// <summary>
    /// The Type is stored but not acted on. This stub keeps no recurrence info, so RefreshData
    /// lists a Pattern appointment as one row, while the library expands a pattern into its
    /// occurrences.
    /// </summary>
    public enum AppointmentType { Normal, Pattern, Occurrence, ChangedOccurrence, DeletedOccurrence }

    public class Appointment
    {
        public Appointment(AppointmentType type) { Type = type; }
        public AppointmentType Type { get; }
        public string Subject { get; set; } = "";
        public string Description { get; set; } = "";
        public string Location { get; set; } = "";
        public DateTime Start { get; set; }
        /// <summary>The end (exclusive); an all-day appointment ends at midnight after its last day.</summary>
        public DateTime End { get; set; }
        public bool AllDay { get; set; }
        /// <summary>The Id of the resource the appointment belongs to (null: none).</summary>
        public object ResourceId { get; set; }
    }

    public class Resource
    {
        public Resource(object id, string caption) { Id = id; Caption = caption ?? ""; }
        public object Id { get; }
        public string Caption { get; set; }
        public override string ToString() { return Caption; }
    }

    public class AppointmentCollection : ItemCollection<Appointment> { }
    public class ResourceCollection : ItemCollection<Resource> { }

    public class AppointmentStorage
    {
        public AppointmentCollection Items { get; } = new AppointmentCollection();
        public int Count { get { return Items.Count; } }
        public int Add(Appointment appointment) { Items.Add(appointment); return Items.Count - 1; }
    }

    public class ResourceStorage
    {
        public ResourceCollection Items { get; } = new ResourceCollection();
        public int Count { get { return Items.Count; } }
        public int Add(Resource resource) { Items.Add(resource); return Items.Count - 1; }
    }

    /// <summary>Holds the appointments and resources that scheduler controls show.</summary>
    public class SchedulerStorage : Component
    {
        public SchedulerStorage() { }
        public SchedulerStorage(IContainer container) { container.Add(this); }
        public AppointmentStorage Appointments { get; } = new AppointmentStorage();
        public ResourceStorage Resources { get; } = new ResourceStorage();
        public Appointment CreateAppointment(AppointmentType type) { return new Appointment(type); }
        /// <summary>An importer that adds the appointments of the Outlook calendar (here an iCalendar file) to this storage.</summary>
        public AppointmentImporter CreateOutlookImporter() { return new OutlookImport(this); }
    }

    public class TimeInterval
    {
        public TimeInterval(DateTime start, DateTime end) { Start = start; End = end < start ? start : end; }
        public DateTime Start { get; }
        public DateTime End { get; }
        public TimeSpan Duration { get { return End - Start; } }
    }

    /// <summary>Lists the storage's appointments by start time (start, end, subject, location, resource).</summary>
    public class SchedulerControl : Control
    {
        /// <summary>
        /// The library's SchedulerControl draws calendar views such as day, week and month. This
        /// stub instead lists the appointments in a detail ListView, one row per appointment.
        /// </summary>
        readonly ListView m_list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
        SchedulerStorage m_storage;

        public SchedulerControl()
        {
            foreach (string column in new[] { "Start", "End", "Subject", "Location", "Resource" }) m_list.Columns.Add(column, column == "Subject" ? 200 : 110);
            Controls.Add(m_list);
        }

        public SchedulerStorage Storage
        {
            get { return m_storage; }
            set
            {
                if (m_storage != null) { m_storage.Appointments.Items.Changed -= StorageChanged; m_storage.Resources.Items.Changed -= StorageChanged; }
                m_storage = value;
                if (m_storage != null) { m_storage.Appointments.Items.Changed += StorageChanged; m_storage.Resources.Items.Changed += StorageChanged; }
                RefreshData();
            }
        }

        void StorageChanged(object sender, EventArgs e) { RefreshData(); }

        public void RefreshData()
        {
            m_list.BeginUpdate();
            m_list.Items.Clear();
            if (m_storage != null)
                foreach (Appointment a in m_storage.Appointments.Items.OrderBy(a => a.Start))
                {
                    Resource resource = m_storage.Resources.Items.FirstOrDefault(r => Equals(r.Id, a.ResourceId));
                    string format = a.AllDay ? "d" : "g";
                    m_list.Items.Add(new ListViewItem(new[] { a.Start.ToString(format), (a.AllDay ? a.End.AddDays(-1) : a.End).ToString(format),
                        a.Subject, a.Location, resource == null ? "" : resource.Caption }) { Tag = a });
                }
            m_list.EndUpdate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Storage = null;
            base.Dispose(disposing);
        }
    }

    public class AppointmentEventArgs : EventArgs
    {
        public AppointmentEventArgs(Appointment appointment) { Appointment = appointment; }
        public Appointment Appointment { get; }
    }

    public class AppointmentImportingEventArgs : AppointmentEventArgs
    {
        public AppointmentImportingEventArgs(Appointment appointment) : base(appointment) { }
        public bool Cancel { get; set; }
    }
    public delegate void AppointmentImportingEventHandler(object sender, AppointmentImportingEventArgs e);
}

namespace DevExpress.XtraScheduler.Geometry
{
    /// <summary>A rectangle of the scheduler's layout in view coordinates (the namespace is imported by the library).</summary>
    public struct ViewRectangle { public int X, Y, Width, Height; }
}
