using System;

namespace ClientInterface
{
    /// <summary>
    /// Conversions between UTC, local time and a TIME_ZONE_INFORMATION, done the way Win32
    /// SystemTimeToTzSpecificLocalTime / TzSpecificLocalTimeToSystemTime do them. "Seconds in a
    /// local day" are elapsed seconds since the UTC instant of local midnight, so a day with a DST
    /// change has 82800 or 90000 of them.
    /// </summary>
    public static class DateTimeTools
    {
        #region Conversions

        public static void InitSystemTime(ref SYSTEMTIME oTime, long nYear, long nMonth, long nDay, long nHour, long nMinute, long nSecond, long nMilliseconds)
        {
            oTime = new SYSTEMTIME();
            oTime.Year = (short)nYear;
            oTime.Month = (short)nMonth;
            oTime.Day = (short)nDay;
            oTime.Hour = (short)nHour;
            oTime.Minute = (short)nMinute;
            oTime.Second = (short)nSecond;
            oTime.Milliseconds = (short)nMilliseconds;
            oTime.DayOfWeek = (short)ToDateTime(ref oTime).DayOfWeek;
        }

        public static void DateTimeToSystemTime(ref DateTime oDateTime, ref SYSTEMTIME oTime)
        {
            InitSystemTime(ref oTime, oDateTime.Year, oDateTime.Month, oDateTime.Day, oDateTime.Hour, oDateTime.Minute, oDateTime.Second, oDateTime.Millisecond);
        }

        public static void SystemTimeToDateTime(ref SYSTEMTIME oTime, ref DateTime oDateTime)
        {
            oDateTime = ToDateTime(ref oTime);
        }

        public static void AddSystemTime(ref SYSTEMTIME oTime, long nSeconds)
        {
            DateTime oDateTime = ToDateTime(ref oTime).AddSeconds(nSeconds);
            DateTimeToSystemTime(ref oDateTime, ref oTime);
        }

        /// <summary>
        /// Gives the UTC instant of local midnight of the given local day.
        /// </summary>
        public static void CreateMidnightUtcTime(ref SYSTEMTIME oMidnightUtc, short nYear, short nMonth, short nDay, ref TIME_ZONE_INFORMATION oTzi)
        {
            DateTime oUtc = LocalToUtc(new DateTime(nYear, nMonth, nDay), ref oTzi);
            DateTimeToSystemTime(ref oUtc, ref oMidnightUtc);
        }

        public static long GetElapsedSecondsSinceMidnight(ref SYSTEMTIME oMidnightUtc, ref SYSTEMTIME oUtcTime)
        {
            return (long)Math.Floor((ToDateTime(ref oUtcTime) - ToDateTime(ref oMidnightUtc)).TotalSeconds);
        }

        /// <summary>
        /// Seconds elapsed since midnight of the local day the UTC time falls in.
        /// </summary>
        public static long GetElapsedSecondsInDay(ref SYSTEMTIME oUtcTime, ref TIME_ZONE_INFORMATION oTzi)
        {
            DateTime oUtc = ToDateTime(ref oUtcTime);
            DateTime oMidnightUtc = LocalToUtc(UtcToLocal(oUtc, ref oTzi).Date, ref oTzi);
            return (long)Math.Floor((oUtc - oMidnightUtc).TotalSeconds);
        }

        /// <summary>
        /// Length of a local day in seconds: 86400, less or more the daylight bias on a DST change.
        /// </summary>
        public static long GetSecondsInDate(ref SYSTEMTIME oLocalDay, ref TIME_ZONE_INFORMATION oTzi)
        {
            DateTime oDay = new DateTime(oLocalDay.Year, oLocalDay.Month, oLocalDay.Day);
            return (long)(LocalToUtc(oDay.AddDays(1), ref oTzi) - LocalToUtc(oDay, ref oTzi)).TotalSeconds;
        }

        public static void GetTimeStringAndElapsedSecondsAndLocalDate(ref SYSTEMTIME oUtcTime, ref string sTime, ref long nElapsedSeconds, ref DateTime oLocalDate, ref TIME_ZONE_INFORMATION oTzi)
        {
            DateTime oLocal = UtcToLocal(ToDateTime(ref oUtcTime), ref oTzi);
            sTime = oLocal.ToString("HH:mm:ss");
            nElapsedSeconds = GetElapsedSecondsInDay(ref oUtcTime, ref oTzi);
            oLocalDate = oLocal.Date;
        }

        /// <summary>
        /// nUtcTimeID is a Win32 FILETIME (100 ns units since 1601-01-01 UTC). The result is the
        /// local time and/or the local date, separated by a space.
        /// </summary>
        public static string GetDateTimeString(long nUtcTimeID, bool bTime, bool bDate, bool bMilliseconds, ref TIME_ZONE_INFORMATION oTzi)
        {
            DateTime oLocal = UtcToLocal(DateTime.FromFileTimeUtc(nUtcTimeID), ref oTzi);
            string sResult = "";
            if (bDate)
                sResult = oLocal.ToShortDateString();
            if (bTime)
            {
                if (sResult != "")
                    sResult += " ";
                sResult += oLocal.ToString(bMilliseconds ? "HH:mm:ss.fff" : "HH:mm:ss");
            }
            return sResult;
        }

        public static void TimeStringFromLocalDayAndSeconds(ref string sTime, SYSTEMTIME oLocalDay, long nSeconds, ref TIME_ZONE_INFORMATION oTzi)
        {
            TimeStringFromLocalDayAndMilliseconds(ref sTime, oLocalDay, nSeconds * 1000, ref oTzi);
        }

        public static void TimeStringFromLocalDayAndMilliseconds(ref string sTime, SYSTEMTIME oLocalDay, long nMilliseconds, ref TIME_ZONE_INFORMATION oTzi)
        {
            DateTime oMidnightUtc = LocalToUtc(new DateTime(oLocalDay.Year, oLocalDay.Month, oLocalDay.Day), ref oTzi);
            sTime = UtcToLocal(oMidnightUtc.AddMilliseconds(nMilliseconds), ref oTzi).ToString("HH:mm:ss");
        }

        #endregion
        #region Internal Functions

        private static DateTime ToDateTime(ref SYSTEMTIME oTime)
        {
            return new DateTime(oTime.Year, oTime.Month, oTime.Day, oTime.Hour, oTime.Minute, oTime.Second, oTime.Milliseconds);
        }

        private static bool HasDaylight(ref TIME_ZONE_INFORMATION oTzi)
        {
            return oTzi.StandardDate.Month != 0 && oTzi.DaylightDate.Month != 0;
        }

        /// <summary>
        /// Local wall time of a transition in the given year.
        /// </summary>
        private static DateTime TransitionDate(ref SYSTEMTIME oRule, int nYear)
        {
            DateTime oDay;
            if (oRule.Year != 0)
            {
                oDay = new DateTime(nYear, oRule.Month, oRule.Day);
            }
            else
            {
                DateTime oFirst = new DateTime(nYear, oRule.Month, 1);
                int nOffset = (oRule.DayOfWeek - (int)oFirst.DayOfWeek + 7) % 7;
                oDay = oFirst.AddDays(nOffset + 7 * (oRule.Day - 1));
                while (oDay.Month != oRule.Month)
                    oDay = oDay.AddDays(-7);
            }
            return oDay.AddHours(oRule.Hour).AddMinutes(oRule.Minute).AddSeconds(oRule.Second);
        }

        /// <summary>
        /// True when the daylight period holds the instant; the two transitions are given in the
        /// time they are read in (standard time for the start, daylight time for the end).
        /// </summary>
        private static bool InDaylight(DateTime oDaylightStart, DateTime oStandardStart, DateTime oTime)
        {
            if (oDaylightStart < oStandardStart)
                return oTime >= oDaylightStart && oTime < oStandardStart;
            return !(oTime >= oStandardStart && oTime < oDaylightStart);
        }

        private static DateTime UtcToLocal(DateTime oUtc, ref TIME_ZONE_INFORMATION oTzi)
        {
            int nBias = oTzi.Bias + oTzi.StandardBias;
            if (HasDaylight(ref oTzi))
            {
                // Transitions turned into UTC: the start is read in standard time, the end in
                // daylight time.
                int nYear = oUtc.AddMinutes(-oTzi.Bias).Year;
                DateTime oDaylightStart = TransitionDate(ref oTzi.DaylightDate, nYear).AddMinutes(oTzi.Bias + oTzi.StandardBias);
                DateTime oStandardStart = TransitionDate(ref oTzi.StandardDate, nYear).AddMinutes(oTzi.Bias + oTzi.DaylightBias);
                if (InDaylight(oDaylightStart, oStandardStart, oUtc))
                    nBias = oTzi.Bias + oTzi.DaylightBias;
            }
            return oUtc.AddMinutes(-nBias);
        }

        /// <summary>
        /// A local time inside the skipped hour or the repeated hour counts as daylight time.
        /// </summary>
        private static DateTime LocalToUtc(DateTime oLocal, ref TIME_ZONE_INFORMATION oTzi)
        {
            int nBias = oTzi.Bias + oTzi.StandardBias;
            if (HasDaylight(ref oTzi))
            {
                DateTime oDaylightStart = TransitionDate(ref oTzi.DaylightDate, oLocal.Year);
                DateTime oStandardStart = TransitionDate(ref oTzi.StandardDate, oLocal.Year);
                if (InDaylight(oDaylightStart, oStandardStart, oLocal))
                    nBias = oTzi.Bias + oTzi.DaylightBias;
            }
            return oLocal.AddMinutes(nBias);
        }

        #endregion
    }
}
