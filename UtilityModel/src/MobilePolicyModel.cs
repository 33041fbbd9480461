/*
 * Holds a mobile data-usage policy whose settings serialize to XML as plain strings and booleans,
 * with XmlIgnore getters that turn those strings into typed values on every read. The cycle
 * getters work together: DataUsageCycleProp decides how DataUsageCycleDay is read, as a day number
 * for weekly or monthly cycles or as a date for the CustomDate cycle. The warning and threshold
 * limits are converted to bytes using their own limit-type fields. No parsed value is cached, so
 * changing a string property changes the next getter result.
 */
using System;
using System.Xml.Serialization;
using Utility.Enums;

namespace Utility.Model
{
    [Serializable]
    [XmlRoot("MobilePolicy")]
    public class MobilePolicyModel
    {
        /// <summary>
        /// XmlSerializer runs this constructor before it applies elements, so a document without
        /// EnableDataUsage still leaves it true.
        /// </summary>
        public MobilePolicyModel()
        {
            EnableDataUsage = true;
        }

        public bool EnableDataUsage { get; set; }

        #region Calculating Period

        public string DataUsageCycle { get; set; }

        /// <summary>
        /// Returns -1 when the text is blank, but 0 when it is present and not an integer, because
        /// TryParse writes 0 to its out value on failure; "2" gives 2 and "abc" gives 0.
        /// </summary>
        [XmlIgnore]
        public int DataUsageCycleProp
        {
            get
            {
                int cycle = -1;
                if (!String.IsNullOrWhiteSpace(this.DataUsageCycle))
                {
                    int.TryParse(DataUsageCycle, out cycle);
                }
                return cycle;
            }
        }

        /// <summary>
        /// The same text is read either as a day number or as a date, depending on
        /// DataUsageCycleProp.
        /// </summary>
        public string DataUsageCycleDay { get; set; }

        /// <summary>
        /// Returns 0 unless the cycle is ByEveryWeek or ByEveryMonth; for example, a weekly cycle
        /// with day "3" gives 3, and a CustomDate cycle gives 0 whatever the text is.
        /// </summary>
        [XmlIgnore]
        public int DataUsageCycleDayProp
        {
            get
            {
                int day = 0;
                if (this.DataUsageCycleProp == (int)DataUsageCycleEnum.ByEveryWeek ||
                    this.DataUsageCycleProp == (int)DataUsageCycleEnum.ByEveryMonth)
                {
                    if (!String.IsNullOrWhiteSpace(this.DataUsageCycleDay))
                    {
                        int.TryParse(DataUsageCycleDay, out day);
                    }
                }
                return day;
            }
        }

        /// <summary>
        /// This is read only for the CustomDate cycle, and a failed parse also gives MinValue
        /// because TryParseExact resets its out value to the default.
        /// </summary>
        [XmlIgnore]
        public DateTime DataUsageCycleDayCustom
        {
            get
            {
                // MinValue means no custom date. The date text must match
                // CoreAgentConstants.CommonDateFormatWithTime exactly under the invariant culture.
                DateTime date = DateTime.MinValue;
                if (this.DataUsageCycleProp == (int)DataUsageCycleEnum.CustomDate)
                {
                    if (!String.IsNullOrWhiteSpace(this.DataUsageCycleDay))
                    {
                        DateTime.TryParseExact(DataUsageCycleDay, Constants.CoreAgentConstants.CommonDateFormatWithTime, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date);
                    }
                }
                return date;
            }
        }

        public string CustomNoOfDays { get; set; }

        /// <summary>
        /// Follows the same rule as DataUsageCycleProp: blank text gives -1, and text that is not
        /// an integer gives 0.
        /// </summary>
        [XmlIgnore]
        public int CustomNoOfDaysProp
        {
            get
            {
                int noOfDays = -1;
                if (!String.IsNullOrWhiteSpace(this.CustomNoOfDays))
                {
                    int.TryParse(CustomNoOfDays, out noOfDays);
                }
                return noOfDays;
            }
        }

        #endregion

        #region Warning Limit
        public bool Warning { get; set; }
        /// <summary>
        /// The limit is numeric text in the unit that WarningLimitType names; WarningLimitProp
        /// reads both fields.
        /// </summary>
        public string WarningLimit { get; set; }
        public string WarningLimitType { get; set; }

        /// <summary>
        /// Blank text gives -1 and text that is not an integer gives 0, so neither matches a
        /// DataLimitTypeEnum unit in WarningLimitProp.
        /// </summary>
        [XmlIgnore]
        public int WarningLimitTypeProp
        {
            get
            {
                int type = -1;
                if (!String.IsNullOrWhiteSpace(WarningLimitType))
                {
                    int.TryParse(WarningLimitType, out type);
                }
                return type;
            }
        }
        #endregion

        #region Threshold Limit
        public bool Threshold { get; set; }
        public string ThresholdLimit { get; set; }
        public string ThresholdLimitType { get; set; }

        [XmlIgnore]
        public int ThresholdLimitTypeProp
        {
            get
            {
                int type = -1;
                if (!String.IsNullOrWhiteSpace(ThresholdLimitType))
                {
                    int.TryParse(ThresholdLimitType, out type);
                }
                return type;
            }
        }
        #endregion

        #region Common for Warning and Threshold
        public bool AlertToMDM { get; set; }
        public bool AlertToDevice { get; set; }
        public bool AlertToEmail { get; set; }
        public string EmailAddress { get; set; }
        #endregion

        #region Warning Action Section
        public string WarningEmailAddress { get; set; }
        public bool WarningAlertToEmail { get; set; }
        public bool WarningAlertToDevice { get; set; }
        public bool WarningBlockDataUsage { get; set; }
        public bool ThresholdBlockDataUsage { get; set; }
        public bool WarningAlertToMDM { get; set; }
        public bool WarningBlockDataProfile { get; set; }
        public bool BlockDataProfile { get; set; }
        public bool ApplyJobWarning { get; set; }
        public bool ApplyJobThreshold { get; set; }
        public string ApplyJobIdWarning { get; set; }
        public string ApplyJobIdThreshold { get; set; }
        #endregion

        #region Actual Values
        /// <summary>
        /// Returns 0 for blank text or for any unit type other than Megabyte or Gigabyte; otherwise
        /// the parsed number goes to ConvertToBytes, so "1.5" with the Gigabyte type calls
        /// ConvertToBytes(1.5, GB). Double.TryParse here uses the current culture's number format.
        /// </summary>
        [XmlIgnore]
        public long WarningLimitProp
        {
            get
            {
                Double limit = 0;
                if (!String.IsNullOrWhiteSpace(this.WarningLimit))
                {
                    Double.TryParse(WarningLimit, out limit);
                    if (this.WarningLimitTypeProp == (int)DataLimitTypeEnum.Megabyte)
                    {
                        return Utility.UtilityClass.ConvertToBytes(limit, DataUnit.MB);
                    }
                    else if (this.WarningLimitTypeProp == (int)DataLimitTypeEnum.Gigabyte)
                    {
                        return Utility.UtilityClass.ConvertToBytes(limit, DataUnit.GB);
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// Works the same way as WarningLimitProp, but reads ThresholdLimit and
        /// ThresholdLimitTypeProp.
        /// </summary>
        [XmlIgnore]
        public long ThresholdLimitProp
        {
            get
            {
                Double limit = 0;
                if (!String.IsNullOrWhiteSpace(this.ThresholdLimit))
                {
                    Double.TryParse(ThresholdLimit, out limit);
                    if (this.ThresholdLimitTypeProp == (int)DataLimitTypeEnum.Megabyte)
                    {
                        return Utility.UtilityClass.ConvertToBytes(limit, DataUnit.MB);
                    }
                    else if (this.ThresholdLimitTypeProp == (int)DataLimitTypeEnum.Gigabyte)
                    {
                        return Utility.UtilityClass.ConvertToBytes(limit, DataUnit.GB);
                    }
                }
                return 0;
            }
        }
        #endregion
    }
}
