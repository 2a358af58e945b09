/*
 * Routes a module's messages to outputs chosen by LogType: e-mail over SMTP, the Windows
 * Application event log, a per-module file under local application data, the trace output or a
 * message box. The module name, mail settings and default LogType are fixed at construction. Each
 * Send overload fills in what it lacks and ends in the three-argument form, which maps the
 * EventType to an event-log entry type, dispatches, and may then show a prompt. Mail and event-log
 * failures are caught and written to the trace output; the static Post methods log under the
 * product name instead of the module.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Mail;
using System.Windows.Forms;

namespace Valrovio.Framework.Diagnostics
{
    /// <summary>Where a message goes (and how serious it is).</summary>
    public enum LogType
    {
        /// <summary>
        /// Send handles NONE, SmtpWeb, SmtpWeb_And_EventLog, File, Output, UserInterface and
        /// Information by name; every other member, Error and ERROR included, mails and writes the
        /// event log, and All also writes the file.
        /// </summary>
        NONE, All, Critical, Error, ERROR, Exception, Information, SmtpWeb, SmtpWeb_And_EventLog, File, Output, UserInterface
    }

    /// <summary>What kind of event a message reports.</summary>
    public enum EventType
    {
        /// <summary>
        /// Warning and ALERT map to warning entries, Error and SystemError to error entries, the
        /// rest to information; PromptUser also forces a prompt in Send.
        /// </summary>
        Information, Success, Warning, ALERT, Error, SystemError, PromptUser
    }

    /// <summary>
    /// Reports messages of a module: by e-mail through the configured SMTP server, to the event log, to a log file,
    /// to the trace output or to the user, as its LogType says; SetPrompt(true, ...) also shows the user a prompt.
    /// </summary>
    public class Logger
    {
        private readonly string m_strModule, m_strSmtpServer, m_strTo, m_strFrom;
        private readonly LogType m_LogType;
        /// <summary>
        /// The prompt state stays set across calls until SetPrompt changes it.
        /// </summary>
        private bool m_bPrompt = false;
        private string m_strPrompt = "";

        public Logger(string module, string smtpServer, string reportToEmail, string reportFromEmail, LogType logType)
        {
            m_strModule = module;
            m_strSmtpServer = smtpServer;
            m_strTo = reportToEmail;
            m_strFrom = reportFromEmail;
            m_LogType = logType;
        }

        public void SetPrompt(bool prompt)
        {
            SetPrompt(prompt, "");
        }

        /// <summary>When prompt is set, the next messages are also shown to the user (the prompt text, else the message).</summary>
        public void SetPrompt(bool prompt, string promptText)
        {
            m_bPrompt = prompt;
            m_strPrompt = promptText ?? "";
        }

        public void Send(string message)
        {
            Send(message, m_LogType);
        }

        public void Send(string message, LogType logType)
        {
            // A message sent without an event type counts as an Error.
            Send(message, logType, EventType.Error);
        }

        public void Send(string message, LogType logType, EventType eventType)
        {
            EventLogEntryType entryType = ToEntryType(eventType);
            switch (logType)
            {
                case LogType.NONE:
                    break;
                case LogType.SmtpWeb:
                    SendMail(message, eventType);
                    break;
                case LogType.SmtpWeb_And_EventLog:
                    SendMail(message, eventType);
                    WriteEventLog(m_strModule, entryType, message);
                    break;
                case LogType.File:
                    WriteFile(message, eventType);
                    break;
                case LogType.Output:
                    Trace.WriteLine(m_strModule + ": " + message);
                    break;
                case LogType.UserInterface:
                    MessageBox.Show(message, m_strModule);
                    break;
                case LogType.Information:
                    WriteEventLog(m_strModule, entryType, message);
                    break;
                default:
                    SendMail(message, eventType);
                    WriteEventLog(m_strModule, entryType, message);
                    if (logType == LogType.All)
                        WriteFile(message, eventType);
                    break;
            }
            // The prompt is skipped for UserInterface, which has already shown the message; the
            // icon is Information only for events that map to information entries, e.g. Success or
            // PromptUser, and Warning otherwise.
            if ((m_bPrompt || eventType == EventType.PromptUser) && logType != LogType.UserInterface)
                MessageBox.Show(m_strPrompt.Length > 0 ? m_strPrompt : message, m_strModule, MessageBoxButtons.OK,
                    entryType == EventLogEntryType.Information ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }

        public static void PostToWebAndEventLog(EventLogEntryType entryType, string message)
        {
            // Writes the trace output and then the event log under Application.ProductName; no
            // mail is sent here.
            Trace.WriteLine(message);
            PostToEventLog(entryType, message);
        }

        public static void PostToWebAndEventLog(EventLogEntryType entryType, Exception exception)
        {
            PostToWebAndEventLog(entryType, exception.ToString());
        }

        public static void PostToEventLog(EventLogEntryType entryType, string message)
        {
            WriteEventLog(Application.ProductName, entryType, message);
        }

        public static void PostToEventLog(EventLogEntryType entryType, Exception exception)
        {
            PostToEventLog(entryType, exception.ToString());
        }

        private static EventLogEntryType ToEntryType(EventType eventType)
        {
            switch (eventType)
            {
                case EventType.Warning:
                case EventType.ALERT:
                    return EventLogEntryType.Warning;
                case EventType.Error:
                case EventType.SystemError:
                    return EventLogEntryType.Error;
                default:
                    return EventLogEntryType.Information;
            }
        }

        // A report that cannot be delivered must not break the caller: it goes to the trace output instead.
        private void SendMail(string message, EventType eventType)
        {
            if (String.IsNullOrEmpty(m_strSmtpServer) || String.IsNullOrEmpty(m_strTo))
                return;
            try
            {
                // A server given as host:port, e.g. mail:2525, uses that port; without a colon
                // SmtpClient's default port applies. A non-numeric port throws inside the try and
                // ends in the trace output.
                string[] hostPort = m_strSmtpServer.Split(':');
                using (SmtpClient client = hostPort.Length > 1 ? new SmtpClient(hostPort[0], Int32.Parse(hostPort[1])) : new SmtpClient(hostPort[0]))
                    client.Send(String.IsNullOrEmpty(m_strFrom) ? m_strTo : m_strFrom, m_strTo, m_strModule + " " + eventType, message);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Could not e-mail the report: " + ex.Message + "\n" + message);
            }
        }

        private static void WriteEventLog(string source, EventLogEntryType entryType, string message)
        {
            try
            {
                // Creating an event source can require administrative rights; if that fails, the
                // catch below keeps the caller running.
                if (!EventLog.SourceExists(source))
                    EventLog.CreateEventSource(source, "Application");
                EventLog.WriteEntry(source, message, entryType);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Could not write the event log: " + ex.Message + "\n" + message);
            }
        }

        private void WriteFile(string message, EventType eventType)
        {
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), m_strModule + ".log");
            // Each entry is one line: a sortable local timestamp, the event type and the message.
            // Unlike mail and event-log writes, a failure here is not caught and reaches the
            // caller.
            File.AppendAllText(file, DateTime.Now.ToString("s") + " " + eventType + " " + message + Environment.NewLine);
        }
    }
}
