using System;
using System.Runtime.InteropServices;

namespace ClientInterface
{
    /// <summary>
    /// Win32 SYSTEMTIME layout. Month 1..12, DayOfWeek 0 = Sunday.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYSTEMTIME
    {
        public short Year;
        public short Month;
        public short DayOfWeek;
        public short Day;
        public short Hour;
        public short Minute;
        public short Second;
        public short Milliseconds;
    }

    /// <summary>
    /// Win32 TIME_ZONE_INFORMATION layout. UTC = local time + Bias (+ StandardBias or DaylightBias),
    /// in minutes. StandardDate.Month == 0 means the zone has no daylight saving time. A transition
    /// date with Year == 0 is "Day-th DayOfWeek of Month" (Day 5 = last); with Year != 0 it is the
    /// fixed date Month/Day.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct TIME_ZONE_INFORMATION
    {
        public int Bias;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string StandardName;
        public SYSTEMTIME StandardDate;
        public int StandardBias;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string DaylightName;
        public SYSTEMTIME DaylightDate;
        public int DaylightBias;
    }

    /// <summary>
    /// Stands in for kernel32 GetTimeZoneInformation: the information is built from
    /// TimeZoneInfo.Local and its adjustment rule for the current year (Mono may hand out one rule
    /// per year, running from one transition to the other, so the year decides, not today).
    /// </summary>
    internal static class NativeMethods
    {
        public const int TIME_ZONE_ID_UNKNOWN  = 0;
        public const int TIME_ZONE_ID_STANDARD = 1;
        public const int TIME_ZONE_ID_DAYLIGHT = 2;

        public static int GetTimeZoneInformation(out TIME_ZONE_INFORMATION lpTimeZoneInformation)
        {
            TimeZoneInfo oZone = TimeZoneInfo.Local;
            DateTime oNow = DateTime.Now;

            lpTimeZoneInformation = new TIME_ZONE_INFORMATION();
            lpTimeZoneInformation.Bias = -(int)oZone.BaseUtcOffset.TotalMinutes;
            lpTimeZoneInformation.StandardName = oZone.StandardName;
            lpTimeZoneInformation.DaylightName = oZone.DaylightName;

            if (!oZone.SupportsDaylightSavingTime)
                return TIME_ZONE_ID_UNKNOWN;

            foreach (TimeZoneInfo.AdjustmentRule oRule in oZone.GetAdjustmentRules())
            {
                if (oRule.DateStart.Year > oNow.Year || oRule.DateEnd.Year < oNow.Year || oRule.DaylightDelta == TimeSpan.Zero)
                    continue;

                lpTimeZoneInformation.DaylightBias = -(int)oRule.DaylightDelta.TotalMinutes;
                lpTimeZoneInformation.DaylightDate = TransitionToSystemTime(oRule.DaylightTransitionStart, oNow.Year);
                lpTimeZoneInformation.StandardDate = TransitionToSystemTime(oRule.DaylightTransitionEnd, oNow.Year);
                return oZone.IsDaylightSavingTime(oNow) ? TIME_ZONE_ID_DAYLIGHT : TIME_ZONE_ID_STANDARD;
            }
            return TIME_ZONE_ID_UNKNOWN;
        }

        private static SYSTEMTIME TransitionToSystemTime(TimeZoneInfo.TransitionTime oTransition, int nYear)
        {
            SYSTEMTIME oTime = new SYSTEMTIME();
            oTime.Month = (short)oTransition.Month;
            if (oTransition.IsFixedDateRule)
            {
                oTime.Year = (short)nYear;
                oTime.Day = (short)oTransition.Day;
            }
            else
            {
                oTime.Day = (short)oTransition.Week;
                oTime.DayOfWeek = (short)oTransition.DayOfWeek;
            }
            // Rounded to the minute: Mono gives the end of summer time as 02:59:59 for 03:00.
            DateTime oTimeOfDay = oTransition.TimeOfDay.AddSeconds(30);
            oTime.Hour = (short)oTimeOfDay.Hour;
            oTime.Minute = (short)oTimeOfDay.Minute;
            return oTime;
        }
    }
}
