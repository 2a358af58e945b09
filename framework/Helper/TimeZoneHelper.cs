using System;
using System.Collections.Generic;
using System.Linq;

namespace Valrovio.Framework.Helper.DateTimeHelper
{
    public static class TimeZoneHelper
    {
        /// <summary>One time zone as the pickers list it.</summary>
        public class TimeZoneEntry
        {
            public string DisplayName { get; set; }
            public string StandardName { get; set; }
        }

        /// <summary>The time zones this system knows, listed once and then kept.</summary>
        public static class WindowsTimeZones
        {
            public static List<TimeZoneEntry> TimeZones { get; private set; }

            public static void InitializeHardCodedListCached()
            {
                if (TimeZones == null)
                    TimeZones = TimeZoneInfo.GetSystemTimeZones()
                        .Select(z => new TimeZoneEntry { DisplayName = z.DisplayName, StandardName = z.StandardName }).ToList();
            }
        }
    }
}
