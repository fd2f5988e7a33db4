/*
 * Converts the current UTC time, or a given UTC or local time, into US Eastern or Pacific local
 * time, and moves a date forward to the next Wednesday or Friday. The two zones are looked up on
 * first use and kept in static fields that every converter shares.
 */
using System;

namespace AutoMacro.Utils
{
    public class TimeUtils
    {
        /// <summary>
        /// Stays null until InitTimeZoneInfo runs; because it is public, a zone assigned here
        /// beforehand is kept and never looked up.
        /// </summary>
        public static TimeZoneInfo easternZone = null;
        public static TimeZoneInfo pacificZone = null;

        /// <summary>
        /// Read from the machine's local clock once, when the class is first initialized, and never
        /// refreshed.
        /// </summary>
        public static DateTime Test_Date_Now = DateTime.Now;

        /// <summary>
        /// Looks up each zone only once; the Windows time zone ids are tried first, then the IANA
        /// ids that other systems use.
        /// </summary>
        public static void InitTimeZoneInfo()
        {
            if (easternZone == null)
            {
                easternZone = FindZone("Eastern Standard Time", "America/New_York");
            }
            if (pacificZone == null)
            {
                pacificZone = FindZone("Pacific Standard Time", "America/Los_Angeles");
            }
        }

        private static TimeZoneInfo FindZone(string windowsId, string ianaId)
        {
            try
            {
                return TimeZoneInfo.FindSystemTimeZoneById(windowsId);
            }
            catch (TimeZoneNotFoundException)
            {
                // If the IANA id is also unknown, the exception propagates to whoever triggered
                // the lookup.
                return TimeZoneInfo.FindSystemTimeZoneById(ianaId);
            }
        }

        public static DateTime Now
        {
            get
            {
                DateTime utc = DateTime.UtcNow;
                if (easternZone == null)
                    InitTimeZoneInfo();
                return TimeZoneInfo.ConvertTimeFromUtc(utc, easternZone);
            }
        }
        public static DateTime UTC_Now
        {
            get
            {
                return DateTime.UtcNow;
            }
        }
        public static DateTime PST_Now
        {
            get
            {
                return ConvertUTCToPSTDate(UTC_Now);
            }
        }
        public static DateTime EST_Now
        {
            get
            {
                return ConvertUTCToESTDate(UTC_Now);
            }
        }

        public static DateTime ConvertUTCToPSTDate(DateTime utc)
        {
            if (pacificZone == null)
                InitTimeZoneInfo();

            // Unlike the Eastern converter, ConvertTime treats a value whose Kind is Unspecified
            // as local time, not UTC.
            return TimeZoneInfo.ConvertTime(utc, pacificZone);
        }
        public static DateTime ConvertUTCToESTDate(DateTime utc)
        {
            if (easternZone == null)
                InitTimeZoneInfo();
            // ConvertTimeFromUtc treats an Unspecified Kind as UTC but throws for a value whose
            // Kind is Local.
            return TimeZoneInfo.ConvertTimeFromUtc(utc, easternZone);
        }
        public static DateTime ConvertLocalToESTDate(DateTime dt)
        {
            return ConvertUTCToESTDate(dt.ToUniversalTime());
        }
        public static DateTime GetNextWednesday(DateTime dt)
        {
            int dayOfWeek = (int)dt.DayOfWeek;
            // A negative difference wraps into the next week. For a Saturday (6), add is 3 - 6 =
            // -3, then -3 + 7 = 4 days. On a Wednesday, add is 0 and the same date comes back,
            // with the time of day kept.
            int add = (int)DayOfWeek.Wednesday - dayOfWeek;
            dt = dt.AddDays(add + (add < 0 ? 7 : 0));
            return dt;
        }
        public static DateTime GetNextFriday(DateTime dt)
        {
            int dayOfWeek = (int)dt.DayOfWeek;
            // For a Sunday (0), add is 5 - 0 = 5, so no wrap is needed.
            int add = (int)DayOfWeek.Friday - dayOfWeek;
            dt = dt.AddDays(add + (add < 0 ? 7 : 0));
            return dt;
        }
    }
}
