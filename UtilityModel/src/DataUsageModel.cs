using System;

namespace Utility.Model
{
    /// <summary>
    /// Usage figures for one network interface over a period; byte counts are longs so totals since
    /// boot do not overflow.
    /// </summary>
    [Serializable]
    public class DataUsageModel
    {
        /// <summary>
        /// NetworkInterface Id
        /// </summary>
        public int InterfaceId { get; set; }

        /// <summary>
        /// NetworkInterface Description
        /// </summary>
        public string NetworkDescription { get; set; }

        /// <summary>
        /// Mac Address for the interface
        /// </summary>
        public string PhysicalAddress { get; set; }

        /// <summary>
        /// Start time
        /// </summary>
        public string StartTime { get; set; }

        /// <summary>
        /// Total Bytes Sent
        /// </summary>
        public long Sent { get; set; }

        /// <summary>
        /// Total Bytes Received
        /// </summary>
        public long Received { get; set; }

        /// <summary>
        /// Total Bytes Sent From System Boot
        /// </summary>
        public long TotalSent { get; set; }

        /// <summary>
        /// Total Bytes Received From System Boot
        /// </summary>
        public long TotalReceived { get; set; }

        /// <summary>
        /// Bytes Sent via WiFi
        /// </summary>
        public long SentWiFi { get; set; }

        /// <summary>
        /// Bytes Received via WiFi
        /// </summary>
        public long ReceivedWiFi { get; set; }

        /// <summary>
        /// Bytes Sent via Mobile
        /// </summary>
        public long SentMobile { get; set; }

        /// <summary>
        /// Bytes Received via Mobile
        /// </summary>
        public long ReceivedMobile { get; set; }

        /// <summary>
        /// End Time
        /// </summary>
        public string EndTime { get; set; }

        /// <summary>
        /// Bytes Sent and Bytes Received Sync
        /// </summary>
        public long Sync { get; set; }

        /// <summary>
        /// TotalMobileData
        /// </summary>
        public long TotalMobileData { get; set; }

        /// <summary>
        /// Starts every counter at zero and strings empty so a fresh instance serializes without
        /// nulls; StartTime and EndTime stay null.
        /// </summary>
        public DataUsageModel()
        {
            InterfaceId = 0;
            NetworkDescription = string.Empty;
            PhysicalAddress = string.Empty;
            Sent = 0;
            Received = 0;
            TotalSent = 0;
            TotalReceived = 0;
            Sync = 0;
            TotalMobileData = 0;
            SentWiFi = 0;
            ReceivedWiFi = 0;
            SentMobile = 0;
            ReceivedMobile = 0;
        }

        /// <summary>
        /// Holds per-period WiFi and mobile split only; interface fields and the totals since boot
        /// keep their defaults.
        /// </summary>
        public DataUsageModel(string startTime, string endTime, long sent_WiFi,
            long received_WiFi, long sent_Mobile, long received_Mobile)
        {
            StartTime = startTime;
            EndTime = endTime;
            SentWiFi = sent_WiFi;
            ReceivedWiFi = received_WiFi;
            SentMobile = sent_Mobile;
            ReceivedMobile = received_Mobile;
        }
        
        /// <summary>
        /// To be used to return data method
        /// </summary>
        /// <param name="sentBytes">Data Sent via NIC</param>
        /// <param name="receivedBytes">Data Received via NIC</param>
        /// <param name="totalSentBytes">Total Data Sent via NIC</param>
        /// <param name="totalReceivedBytes">Total Data Received via NIC</param>
        public DataUsageModel(long sentBytes, long receivedBytes,
            long totalSentBytes, long totalReceivedBytes)
        {
            Sent = sentBytes;
            Received = receivedBytes;
            TotalSent = totalSentBytes;
            TotalReceived = totalReceivedBytes;
        }
    }
}
