/*
 * Holds the schedule and email settings for monitoring imports: active weekdays, whether public
 * holidays are excluded, two time-of-day windows each with a minimum count, three email targets
 * and delays before alert and critical levels. GetNextRunTime hands the day rules and one window's
 * end time to ReportExportTimetableDto and returns its next run time, so both types must agree on
 * how times of day are measured. The defaults make Monday to Friday active, exclude public
 * holidays and leave the second window at zero.
 */
namespace DortaNix.Common.Dto
{
    using System;
    using DortaNix.Common.DataAssistance;
    using DortaNix.Common.Enumerator;

    public class ImportMonitorSettingsDto
    {
        public ImportMonitorSettingsDto()
        {
            this.SunAct = false;
            this.MonAct = true;
            this.TuesAct = true;
            this.WedAct = true;
            this.ThurAct = true;
            this.FriAct = true;
            this.SatAct = false;
            this.ExclPublicHol = true;

            this.TimeOfDayPeriodStart1 = 1d;
            this.TimeOfDayPeriodEnd1 = 1020d;
            this.MinCountPeriod1 = 0;

            this.TimeOfDayPeriodStart2 = 0d;
            this.TimeOfDayPeriodEnd2 = 0d;
            this.MinCountPeriod2 = 0;

            this.EmailWarnings = string.Empty;
            this.EmailAlert = string.Empty;
            this.EmailCritical = string.Empty;

            this.AlertMinAfterWarning = 30;
            this.CriticalMinAfterWarning = 60;
        }

        public string EmailWarnings { get; set; }

        public string EmailAlert { get; set; }

        public string EmailCritical { get; set; }

        public double TimeOfDayPeriodStart1 { get; set; }

        public double TimeOfDayPeriodEnd1 { get; set; }

        public int MinCountPeriod1 { get; set; }

        public double TimeOfDayPeriodStart2 { get; set; }

        public double TimeOfDayPeriodEnd2 { get; set; }

        public int MinCountPeriod2 { get; set; }

        public int AlertMinAfterWarning { get; set; }

        public int CriticalMinAfterWarning { get; set; }

        public bool SunAct { get; set; }

        public bool MonAct { get; set; }

        public bool TuesAct { get; set; }

        public bool WedAct { get; set; }

        public bool ThurAct { get; set; }

        public bool FriAct { get; set; }

        public bool SatAct { get; set; }

        public bool ExclPublicHol { get; set; }

        /// <summary>
        /// Copies the day and holiday flags into a new timetable; for period 1 or 2 it sets only
        /// the matching TimeofDayMins value from that window's end time, so the window's start and
        /// minimum count do not affect the result, and any other period sets no time at all before
        /// delegating.
        /// </summary>
        public DateTime GetNextRunTime(DateTime clientDateTime, long idClient, int period)
        {
            ReportExportTimetableDto rep = new ReportExportTimetableDto();

            rep.ExclPublicHol = this.ExclPublicHol;

            rep.SatAct = this.SatAct;
            rep.SunAct = this.SunAct;
            rep.MonAct = this.MonAct;
            rep.TuesAct = this.TuesAct;
            rep.WedAct = this.WedAct;
            rep.ThurAct = this.ThurAct;
            rep.FriAct = this.FriAct;

            if(period == 1)
            {
                rep.TimeofDayMins1 = this.TimeOfDayPeriodEnd1;
            }
            else if(period == 2)
            {
                rep.TimeofDayMins2 = this.TimeOfDayPeriodEnd2;
            }

            return rep.GetNextRunTime(clientDateTime, idClient);
        }
    }
}
