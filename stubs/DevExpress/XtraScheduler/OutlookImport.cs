// Stands in for DevExpress.XtraScheduler.Exchange and .Outlook (DevExpress WinForms suite): the importer that copies the
// appointments of an Outlook calendar folder into a scheduler storage. Outlook can't be had here, so the calendar is
// read from an iCalendar (.ics) file named by the setting (environment variable) VALROVIO_OUTLOOK_CALENDAR; the
// file's folder name is its X-WR-CALNAME, or "Calendar" when it has none. VEVENTs give SUMMARY, DTSTART, DTEND (or
// DURATION), DESCRIPTION and LOCATION; dates without a time are all-day, times ending in Z are UTC, others local.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using DevExpress.XtraScheduler.Outlook;
using DevExpress.XtraScheduler.Outlook.Interop;

namespace DevExpress.XtraScheduler.Exchange
{
    /// <summary>Imports appointments into Storage, raising AppointmentImporting (cancelable) before adding each.</summary>
    public abstract class AppointmentImporter
    {
        protected AppointmentImporter(SchedulerStorage storage) { Storage = storage; }
        public SchedulerStorage Storage { get; }
        public event AppointmentImportingEventHandler AppointmentImporting;
        public void Import(string path) { using (Stream stream = File.OpenRead(path)) Import(stream); }
        public abstract void Import(Stream stream);

        /// <summary>Raises AppointmentImporting and adds the appointment unless a handler cancelled it.</summary>
        protected bool ImportAppointment(AppointmentImportingEventArgs e)
        {
            if (AppointmentImporting != null) AppointmentImporting(this, e);
            if (e.Cancel) return false;
            Storage.Appointments.Add(e.Appointment);
            return true;
        }
    }
}

namespace DevExpress.XtraScheduler.Outlook.Interop
{
    /// <summary>The Outlook calendar item an appointment is imported from.</summary>
    public interface _AppointmentItem
    {
        string Subject { get; }
        DateTime Start { get; }
        DateTime End { get; }
        string Body { get; }
        string Location { get; }
        bool AllDayEvent { get; }
    }
}

namespace DevExpress.XtraScheduler.Outlook
{
    public interface ISupportCalendarFolders
    {
        string CalendarFolderName { get; set; }
    }

    public class OutlookAppointmentImportingEventArgs : AppointmentImportingEventArgs
    {
        public OutlookAppointmentImportingEventArgs(Appointment appointment, _AppointmentItem outlookAppointment) : base(appointment)
        { OutlookAppointment = outlookAppointment; }
        public _AppointmentItem OutlookAppointment { get; }
    }

    /// <summary>Imports the calendar folder named CalendarFolderName (empty: the default "Calendar"); the stream is not
    /// read, as with Outlook: the folder comes from the file named by VALROVIO_OUTLOOK_CALENDAR.</summary>
    public class OutlookImport : Exchange.AppointmentImporter, ISupportCalendarFolders
    {
        public const string CalendarSetting = "VALROVIO_OUTLOOK_CALENDAR";

        public OutlookImport(SchedulerStorage storage) : base(storage) { }
        public string CalendarFolderName { get; set; } = "";

        public override void Import(Stream stream)
        {
            string path = Environment.GetEnvironmentVariable(CalendarSetting);
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                throw new InvalidOperationException("Outlook is not available: " + CalendarSetting + " does not name an iCalendar file (" + path + ").");
            List<Dictionary<string, Property>> events;
            string folder;
            using (StreamReader reader = new StreamReader(path, Encoding.UTF8)) events = Parse(reader, out folder);
            string wanted = string.IsNullOrEmpty(CalendarFolderName) ? "Calendar" : CalendarFolderName;
            if (!string.Equals(folder, wanted, StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException("The Outlook calendar folder '" + wanted + "' was not found.");
            foreach (Dictionary<string, Property> properties in events)
            {
                CalendarItem item = new CalendarItem(properties);
                // Every event becomes a single Normal appointment, since RRULE is not read, unlike
                // Outlook, whose recurring items import as recurrences.
                Appointment appointment = Storage.CreateAppointment(AppointmentType.Normal);
                appointment.Subject = item.Subject;
                appointment.Description = item.Body;
                appointment.Location = item.Location;
                appointment.AllDay = item.AllDayEvent;
                appointment.Start = item.Start;
                appointment.End = item.End;
                ImportAppointment(new OutlookAppointmentImportingEventArgs(appointment, item));
            }
        }

        class Property
        {
            public string Value = "";
            public readonly Dictionary<string, string> Parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>Reads the properties of each VEVENT (not of its nested components) and the calendar's name.</summary>
        static List<Dictionary<string, Property>> Parse(TextReader reader, out string folder)
        {
            List<string> lines = new List<string>();
            for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
            {
                if ((line.StartsWith(" ") || line.StartsWith("\t")) && lines.Count > 0) lines[lines.Count - 1] += line.Substring(1);
                else if (line.Length > 0) lines.Add(line);
            }
            folder = "Calendar";
            List<Dictionary<string, Property>> events = new List<Dictionary<string, Property>>();
            Dictionary<string, Property> current = null;
            int depth = 0;
            foreach (string line in lines)
            {
                int colon = IndexOfValue(line);
                if (colon < 0) continue;
                string[] head = line.Substring(0, colon).Split(';');
                string name = head[0].ToUpperInvariant(), value = line.Substring(colon + 1);
                if (name == "BEGIN")
                {
                    if (current != null) depth++;
                    else if (value.Trim().Equals("VEVENT", StringComparison.OrdinalIgnoreCase)) events.Add(current = new Dictionary<string, Property>());
                }
                else if (name == "END" && current != null) { if (depth > 0) depth--; else current = null; }
                else if (current != null && depth == 0)
                {
                    Property property = new Property { Value = value };
                    for (int i = 1; i < head.Length; i++)
                    {
                        int eq = head[i].IndexOf('=');
                        if (eq > 0) property.Parameters[head[i].Substring(0, eq)] = head[i].Substring(eq + 1).Trim('"');
                    }
                    current[name] = property;
                }
                else if (current == null && name == "X-WR-CALNAME") folder = Unescape(value);
            }
            return events;
        }

        /// <summary>The colon that ends the name and parameters (colons inside quoted parameter values don't count).</summary>
        static int IndexOfValue(string line)
        {
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                if (line[i] == '"') quoted = !quoted;
                else if (line[i] == ':' && !quoted) return i;
            }
            return -1;
        }

        static string Unescape(string text)
        {
            StringBuilder s = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] != '\\' || i + 1 == text.Length) { s.Append(text[i]); continue; }
                char c = text[++i];
                s.Append(c == 'n' || c == 'N' ? "\r\n" : c.ToString());
            }
            return s.ToString();
        }

        /// <summary>A VEVENT seen as the Outlook item: times in local time, an all-day event ending at midnight after its last day.</summary>
        class CalendarItem : _AppointmentItem
        {
            public CalendarItem(Dictionary<string, Property> p)
            {
                Subject = Text(p, "SUMMARY");
                Body = Text(p, "DESCRIPTION");
                Location = Text(p, "LOCATION");
                bool allDay;
                Start = Time(p["DTSTART"], out allDay);
                AllDayEvent = allDay;
                bool dateOnly;
                if (p.ContainsKey("DTEND")) End = Time(p["DTEND"], out dateOnly);
                else if (p.ContainsKey("DURATION")) End = Start + XmlConvert.ToTimeSpan(p["DURATION"].Value.Trim().Replace("+", ""));
                else End = allDay ? Start.AddDays(1) : Start;
                if (End < Start) End = Start;
            }

            public string Subject { get; }
            public DateTime Start { get; }
            public DateTime End { get; }
            public string Body { get; }
            public string Location { get; }
            public bool AllDayEvent { get; }

            static string Text(Dictionary<string, Property> p, string name) { return p.ContainsKey(name) ? Unescape(p[name].Value) : ""; }

            static DateTime Time(Property property, out bool dateOnly)
            {
                string value = property.Value.Trim();
                string kind;
                dateOnly = value.Length == 8 || (property.Parameters.TryGetValue("VALUE", out kind) && kind.Equals("DATE", StringComparison.OrdinalIgnoreCase));
                if (dateOnly) return DateTime.ParseExact(value.Substring(0, 8), "yyyyMMdd", CultureInfo.InvariantCulture);
                bool utc = value.EndsWith("Z", StringComparison.OrdinalIgnoreCase);
                DateTime time = DateTime.ParseExact(value.TrimEnd('Z', 'z'), "yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture);
                if (utc) return DateTime.SpecifyKind(time, DateTimeKind.Utc).ToLocalTime();
                string zone;
                if (property.Parameters.TryGetValue("TZID", out zone))
                {
                    try { return TimeZoneInfo.ConvertTime(time, TimeZoneInfo.FindSystemTimeZoneById(zone), TimeZoneInfo.Local); }
                    catch (TimeZoneNotFoundException) { }
                    catch (InvalidTimeZoneException) { }
                }
                return DateTime.SpecifyKind(time, DateTimeKind.Local);
            }
        }
    }
}
