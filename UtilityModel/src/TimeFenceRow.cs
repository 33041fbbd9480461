using System;
using System.Collections.Generic;

namespace Utility.Model
{
    /// <summary>
    /// Class used for parsing time fence
    /// </summary>
    public class TimeFenceRow
    {
        /// <summary>
        /// Time zone type of the time fence
        /// </summary>
        private int timeZoneType;
        /// <summary>
        /// Start Time in utc (hh:mm) unit hour minutes
        /// </summary>
        private string startTime;
        /// <summary>
        /// End Time in utc (hh:mm) unit hour minutes
        /// </summary>
        private string endTime;

        /// <summary>
        /// days in which time fence will active for respective startTime and endTime
        /// </summary>
        private List<string> days;


        /// <summary>
        /// Gets/Sets Time Zone Type
        /// </summary>
        public int TimeZoneType
        {
            get { return timeZoneType; }
            set { timeZoneType = value; }
        }

        /// <summary>
        /// Gets/Sets Start Time
        /// </summary>
        public string StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        /// <summary>
        /// Gets/Sets End Time
        /// </summary>
        public string EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }

        /// <summary>
        /// Gets/Sets Days
        /// </summary>
        public List<string> Days
        {
            get { return days; }
            set { days = value; }
        }
    }
}
