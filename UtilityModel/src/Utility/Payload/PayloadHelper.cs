/*
 * Builds the text messages the agent sends out and the Wi-Fi and EAP profile documents it
 * installs. GetAckXML, GetSeverPathXml, GetSendMessageXml and GetFenceJobsXml share one pattern:
 * GetWriter supplies an indented XmlWriter over a fresh MemoryStream, each value goes through
 * WriteElement, then the writer is flushed and the bytes are decoded as UTF-8. GetWlanXml,
 * GetWPA2SecurityXml and GetEAPXml instead join fixed tag fragments from CoreAgentConstants with a
 * StringBuilder and escape only the user values. Every public method catches and logs its own
 * exceptions and still returns a value.
 */
using LoggerdotNET;
using System;
using System.IO;
using System.Security;
using System.Text;
using System.Xml;
using Utility.Constants;
using Utility.Enums;
using Utility.Model;

namespace Utility.Payload
{
    /// <summary>
    /// Holds no state: every member is static and each call builds its own writer, stream or
    /// builder, so calls never share data.
    /// </summary>
    public class PayloadHelper
    {
        #region Public Interface

        // get xml for checkin down ack
        public static string GetAckXML(string jobID, string jobQueueID, string deviceID, bool isSuccess, string message)
        {
            // Declared outside the try only so it is in scope for the whole method; the caught
            // exception path never reads it.
            XmlWriter writer = null;
            // Stays null unless every step up to the decode finishes, so callers get null, not
            // partial XML, when building fails.
            string xml = null;
            try
            {
                MemoryStream memoryStream;
                // The writer fills memoryStream, which is read back below once the document is
                // complete.
                writer = GetWriter(out memoryStream);

                writer.WriteStartDocument();
                writer.WriteStartElement(CoreAgentConstants.Root);
                WriteElement(writer, CoreAgentConstants.Type, CoreAgentConstants.MessageTypeResponse);
                WriteElement(writer, CoreAgentConstants.SubMessageType, CoreAgentConstants.Ack);
                // Job id, job queue id and message are left out entirely when null, empty or
                // whitespace, while device id and status are always written.
                if (!string.IsNullOrWhiteSpace(jobID))
                    WriteElement(writer, CoreAgentConstants.JobId, jobID);

                if (!string.IsNullOrWhiteSpace(jobQueueID))
                    WriteElement(writer, CoreAgentConstants.JobQueueId, jobQueueID);

                WriteElement(writer, CoreAgentConstants.DeviceID, deviceID);
                // bool.ToString() gives "True" or "False", so a successful ack carries Status
                // True.
                WriteElement(writer, CoreAgentConstants.Status, isSuccess.ToString());
                if (!string.IsNullOrWhiteSpace(message))
                    WriteElement(writer, CoreAgentConstants.Message, message);

                writer.WriteEndElement();
                writer.WriteEndDocument();
                // XmlWriter buffers its output; without this Flush the stream can still lack the
                // closing tags when ToArray reads it.
                writer.Flush();

                // ToArray copies the bytes written so far, which is why it must come after Flush
                // and before Close.
                Byte[] bytes = memoryStream.ToArray();
                xml = Encoding.UTF8.GetString(bytes, 0, bytes.Length);

                memoryStream.Close();
                memoryStream = null;
                bytes = null;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            return xml;
        }

        /// <summary>
        /// Gets the server path request for the given customer to be sent to server.
        /// </summary>
        /// <param name="CustomerID">The customer identifier.</param>
        /// <returns>A string representing the serialized server path request.</returns>
        public static string GetSeverPathXml(string CustomerID)
        {
            // Remains null if an exception is logged below, so a null return means the request
            // could not be built.
            string serverPathXml = null;

            try
            {
                MemoryStream memoryStream;
                XmlWriter writer = GetWriter(out memoryStream);

                writer.WriteStartDocument();
                writer.WriteStartElement(CoreAgentConstants.Root);
                // The message type is the fixed CheckCustomer value, and the customer id is the
                // only caller-supplied element.
                WriteElement(writer, CoreAgentConstants.Type, CoreAgentConstants.CheckCustomer);
                WriteElement(writer, CoreAgentConstants.CustomerIdentifier, CustomerID);
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Flush();

                Byte[] bytes = memoryStream.ToArray();
                serverPathXml = Encoding.UTF8.GetString(bytes, 0, bytes.Length);

                memoryStream.Close();
                memoryStream = null;
                bytes = null;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            return serverPathXml;
        }

        /// <summary>
        /// Gets String representation of the send message xml to server.
        /// </summary>
        /// <param name="body">Message to be sent.</param>
        /// <param name="sub">Message subject/title.</param>
        /// <param name="deviceID">Device id.</param>
        /// <param name="deviceName">Device name.</param>
        /// <returns>A string representing the serialized send message request.</returns>
        public static string GetSendMessageXml(string body, string sub, string deviceID, string deviceName)
        {
            // Stays null when any step fails, including a failure inside GetMessagePayload, which
            // has no handler of its own and so lands in the catch below.
            string sendMsgXml = null;

            try
            {
                MemoryStream memoryStream;
                XmlWriter writer = GetWriter(out memoryStream);

                writer.WriteStartDocument();
                writer.WriteStartElement(CoreAgentConstants.Root);
                WriteElement(writer, CoreAgentConstants.Type, CoreAgentConstants.ClientSendMessageMethodName);
                WriteElement(writer, CoreAgentConstants.SubMessageType, CoreAgentConstants.SendMessage);
                WriteElement(writer, CoreAgentConstants.MessageType, CoreAgentConstants.Notification);
                // The payload is a complete nested XML document in base64 form, so its markup
                // travels as plain text inside this element and needs no escaping.
                WriteElement(writer, CoreAgentConstants.Payload, GetMessagePayload(sub, body, deviceName));
                WriteElement(writer, CoreAgentConstants.DeviceID, deviceID);
                // Platform is always the fixed Unknown constant, whatever device sent the message.
                WriteElement(writer, CoreAgentConstants.Platform, CoreAgentConstants.Unknown);

                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Flush();

                Byte[] bytes = memoryStream.ToArray();
                sendMsgXml = Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                memoryStream.Close();
                memoryStream = null;
                bytes = null;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            return sendMsgXml;
        }

        // Get Wlan settings xml for Wi-Fi profile installation
        public static string GetWlanXml(WifiConfigurationModel wifiProfile)
        {
            // Unlike the XmlWriter-based methods, the builder is returned even after a failure, so
            // an exception yields the fragments appended so far, not null. For example, a null
            // wifiProfile fails when SSID is read on the third line, and only the header and
            // profile start tag come back.
            StringBuilder wlanXml = new StringBuilder();

            try
            {
                wlanXml.AppendLine(CoreAgentConstants.XMLDoucmentTag);
                wlanXml.AppendLine(CoreAgentConstants.WifiProfileTag);
                // SecurityElement.Escape turns characters such as <, & and quotes in the SSID into
                // entities before it is placed into the format string.
                wlanXml.AppendLine(string.Format(CoreAgentConstants.WifiProfileSSIDTag, SecurityElement.Escape(wifiProfile.SSID)));
                wlanXml.AppendLine(CoreAgentConstants.SSIDConfigTag);
                wlanXml.AppendLine(CoreAgentConstants.SSIDTag);
                // The same escaped SSID is written a second time, this time inside the SSID
                // configuration block.
                wlanXml.AppendLine(string.Format(CoreAgentConstants.WifiProfileSSIDTag, SecurityElement.Escape(wifiProfile.SSID)));
                wlanXml.AppendLine(CoreAgentConstants.CloseSSIDTag);

                // The hidden-network tags are added only when requested, while NonBroadcastTags
                // below is written in every case.
                if (wifiProfile.HiddenNetwork)
                {
                    wlanXml.AppendLine(CoreAgentConstants.WifiProfileHiddenNetworkTags);
                }
                wlanXml.AppendLine(CoreAgentConstants.NonBroadcastTags);
                wlanXml.AppendLine(CoreAgentConstants.ConnectionMode);

                // AutoConnect picks exactly one of the two connection-mode fragments.
                if (wifiProfile.AutoConnect)
                {
                    wlanXml.AppendLine(CoreAgentConstants.AutomaticWlanProfileTag);
                }
                else
                {
                    wlanXml.AppendLine(CoreAgentConstants.ManualWlanProfileTag);
                }

                wlanXml.AppendLine(CoreAgentConstants.WifiConnectionTypeStartTag);
                wlanXml.AppendLine(CoreAgentConstants.BSSTypeStartTag);
                wlanXml.AppendLine(CoreAgentConstants.SecurityStart);

                // The first switch writes the authentication and encryption fragments for the
                // security type; a type that matches no case adds nothing here and leaves the
                // document without those fragments.
                switch (wifiProfile.SecurityType)
                {
                    case WifiSecurityType.OPEN:
                        wlanXml.AppendLine(CoreAgentConstants.BSSTypeInfrastructureTag);
                        wlanXml.AppendLine(CoreAgentConstants.OPENAuthAlgorithmTag);
                        wlanXml.AppendLine(CoreAgentConstants.NoneEncryptionTypeTag);
                        wlanXml.AppendLine(CoreAgentConstants.SecondaryClosingTags);
                        break;

                    case WifiSecurityType.WEP:
                        wlanXml.AppendLine(CoreAgentConstants.BSSTypeInfrastructureTag);
                        wlanXml.AppendLine(CoreAgentConstants.WEPEncryptionTypeTag);
                        wlanXml.AppendLine(CoreAgentConstants.NoneEncryptionTypeTag);
                        wlanXml.AppendLine(CoreAgentConstants.SecondaryClosingTags);
                        break;

                    case WifiSecurityType.WPA2:
                        wlanXml.AppendLine(CoreAgentConstants.WPA2PersonalAuthMode);
                        wlanXml.AppendLine(CoreAgentConstants.WPA2AuthAlgorithmTag);
                        wlanXml.AppendLine(CoreAgentConstants.NoneEncryptionTypeTag);
                        wlanXml.AppendLine(CoreAgentConstants.SecondaryClosingTags);
                        break;

                    case WifiSecurityType.WPA2_ENTERPRISE:
                        wlanXml.AppendLine(CoreAgentConstants.WPA2EnterpriseAuthMode);
                        wlanXml.AppendLine(CoreAgentConstants.WPA2AuthAlgorithmTag);
                        wlanXml.AppendLine(CoreAgentConstants.AESEncryptionTypeTag);
                        wlanXml.AppendLine(CoreAgentConstants.SecondaryClosingTags);
                        // Only the enterprise type gets the separate EAP block built by
                        // GetWPA2SecurityXml.
                        wlanXml.AppendLine(GetWPA2SecurityXml());
                        break;
                }

                // The second switch decides whether a shared key is written. OPEN and
                // WPA2_ENTERPRISE never get one, and WEP and WPA2 get one only when a password was
                // supplied.
                switch (wifiProfile.SecurityType)
                {
                    case WifiSecurityType.OPEN:
                        break;

                    case WifiSecurityType.WEP:
                    case WifiSecurityType.WPA2:
                        // A null, empty or whitespace-only password skips the whole shared key
                        // block instead of writing an empty key.
                        if (!string.IsNullOrWhiteSpace(wifiProfile.Password))
                        {
                            wlanXml.AppendLine(CoreAgentConstants.SharedKeyStart);
                            // The key type follows the security type: the WEP key type for WEP,
                            // the PSK key type for WPA2.
                            if (wifiProfile.SecurityType == WifiSecurityType.WEP)
                            {
                                wlanXml.AppendLine(CoreAgentConstants.WEPKeyType);
                            }
                            else
                            {
                                wlanXml.AppendLine(CoreAgentConstants.WPA2PSKKeyType);
                            }
                            // The key is sent as plain text, so it is marked as not protected.
                            wlanXml.AppendLine(CoreAgentConstants.ProtectedFalse);
                            // The password is escaped like the SSID so that characters such as &
                            // or < cannot break the profile markup.
                            wlanXml.AppendLine(string.Format(CoreAgentConstants.KeyMaterialTag, SecurityElement.Escape(wifiProfile.Password)));
                            wlanXml.AppendLine(CoreAgentConstants.KeyMaterialEndTag);
                        }
                        break;
                }
                // These closing tags are appended whatever the security type, so every branch
                // above must leave the same elements open.
                wlanXml.AppendLine(CoreAgentConstants.SSIDTagEndTag);
                wlanXml.AppendLine(CoreAgentConstants.WifiTagEndTag);
                wlanXml.AppendLine(CoreAgentConstants.WlanProfileEndTag);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            return wlanXml.ToString();
        }

        // Get WPA2 enterprise security XML
        public static string GetWPA2SecurityXml()
        {
            // Takes no input, so each call returns the same fixed text; GetWlanXml appends it just
            // after the enterprise authentication fragments.
            StringBuilder security = new StringBuilder();

            try
            {
                // The order of these lines sets how the start and end fragments nest, so adding or
                // moving a line means keeping each start fragment matched with its end fragment.
                security.AppendLine(CoreAgentConstants.EncryptionTags);
                security.AppendLine(CoreAgentConstants.AuthModeStartTag);
                security.AppendLine(CoreAgentConstants.EncryptionTagStartTag);
                security.AppendLine(CoreAgentConstants.RSNTagStartTag);
                security.AppendLine(CoreAgentConstants.PrivacyTagStartTag);
                security.AppendLine(CoreAgentConstants.EAPMethodTagStartTag);
                security.AppendLine(CoreAgentConstants.PrivacyEndTag);
                security.AppendLine(CoreAgentConstants.OneXConfigTagStartTag);
                security.AppendLine(CoreAgentConstants.EAPConfigTagStartTag);
                security.AppendLine(CoreAgentConstants.EAPHostConfigStartTag);
                security.AppendLine(CoreAgentConstants.EAPTypeTag);
                security.AppendLine(CoreAgentConstants.VendorIdTag);
                security.AppendLine(CoreAgentConstants.EapOptionTag);
                security.AppendLine(CoreAgentConstants.VendorTypeTag);
                security.AppendLine(CoreAgentConstants.AuthorIdTag);
                security.AppendLine(CoreAgentConstants.EAPMethodTagEndTag);
                security.AppendLine(CoreAgentConstants.ConfigBlobTags);
                security.AppendLine(CoreAgentConstants.EapTagStartTag);
                security.AppendLine(CoreAgentConstants.OuterEapTypeTag);
                security.AppendLine(CoreAgentConstants.EapTypeStartTag);
                security.AppendLine(CoreAgentConstants.ServerValidationStartTag);
                // EapOptionTag, FastReconnectTag and InnerEapOptionalTag each appear twice, at
                // different nesting levels, and both copies are part of the output.
                security.AppendLine(CoreAgentConstants.EapOptionTag);
                security.AppendLine(CoreAgentConstants.ServerNamesTag);
                security.AppendLine(CoreAgentConstants.TrustedRootCATag);
                security.AppendLine(CoreAgentConstants.ServerValidationEndTag);
                security.AppendLine(CoreAgentConstants.FastReconnectTag);
                security.AppendLine(CoreAgentConstants.InnerEapOptionalTag);
                security.AppendLine(CoreAgentConstants.InnerEapStartTag);
                security.AppendLine(CoreAgentConstants.InnerEapTypeTag);
                security.AppendLine(CoreAgentConstants.InnerEapTypeStartTag);
                security.AppendLine(CoreAgentConstants.UseWinLogonCredentialsTag);
                security.AppendLine(CoreAgentConstants.InnerEapTypeEndTag);
                security.AppendLine(CoreAgentConstants.InnerEapEndTag);
                security.AppendLine(CoreAgentConstants.EnableQuarantineChecksTag);
                security.AppendLine(CoreAgentConstants.RequireCryptoBindingTag);
                security.AppendLine(CoreAgentConstants.PeapExtensionsTag);
                security.AppendLine(CoreAgentConstants.FastReconnectTag);
                security.AppendLine(CoreAgentConstants.InnerEapOptionalTag);
                security.AppendLine(CoreAgentConstants.EapTypeEndTag);
                security.AppendLine(CoreAgentConstants.EapTagEndTag);
                security.AppendLine(CoreAgentConstants.ConfigBlobEndTag);
                security.AppendLine(CoreAgentConstants.SecurityEndTag);
            }
            catch (Exception ex)
            {
                // Appending constants is not expected to fail, but any exception is still logged
                // and the text built so far is returned.
                Logger.LogException(ex);
            }

            return security.ToString();
        }

        // Get EAP user credentials XML
        public static string GetEAPXml(string profileName, string userName, string password)
        {
            // As in GetWlanXml, a failure returns the partial builder contents rather than null.
            StringBuilder eapXml = new StringBuilder();

            try
            {
                eapXml.AppendLine(CoreAgentConstants.XMLDoucmentTag);
                eapXml.AppendLine(CoreAgentConstants.ProfileStartTag);
                eapXml.AppendLine(CoreAgentConstants.ProfileFriendlyName);
                eapXml.AppendLine(CoreAgentConstants.ProfileHardwareStartTag);
                eapXml.AppendLine(CoreAgentConstants.EAPMethodTagStartTag);
                eapXml.AppendLine(CoreAgentConstants.ProfileHardwareTag);
                eapXml.AppendLine(CoreAgentConstants.ProfileHardwareEndTag);
                eapXml.AppendLine(CoreAgentConstants.EAPTypeTag);
                eapXml.AppendLine(CoreAgentConstants.OneXConfigTag);
                eapXml.AppendLine(CoreAgentConstants.InnerEAPMethodTag);
                eapXml.AppendLine(CoreAgentConstants.AuthorParamsStartTag);
                eapXml.AppendLine(CoreAgentConstants.UserInfoStartTag);
                eapXml.AppendLine(CoreAgentConstants.UsernamePassword);
                eapXml.AppendLine(CoreAgentConstants.UserInfoEndTag);
                eapXml.AppendLine(CoreAgentConstants.DataTag);
                eapXml.AppendLine(CoreAgentConstants.ProfileNameStartTag);
                // Profile name, user name and password are the only variable parts; each is
                // escaped before being put into its format string.
                eapXml.AppendLine(string.Format(CoreAgentConstants.ProfileNameTag, SecurityElement.Escape(profileName)));
                // UserInfoEndTag and UsernameEndTag are each reused as closing fragments at two
                // places in this sequence, so the order here sets the nesting.
                eapXml.AppendLine(CoreAgentConstants.UserInfoEndTag);
                eapXml.AppendLine(CoreAgentConstants.UsernameStartTag);
                eapXml.AppendLine(CoreAgentConstants.CredentialsStartTag);
                eapXml.AppendLine(string.Format(CoreAgentConstants.UsernameTag, SecurityElement.Escape(userName)));
                eapXml.AppendLine(string.Format(CoreAgentConstants.PasswordTag, SecurityElement.Escape(password)));
                eapXml.AppendLine(CoreAgentConstants.CredentialsEndTag);
                eapXml.AppendLine(CoreAgentConstants.UsernameEndTag);
                eapXml.AppendLine(CoreAgentConstants.DataEndTag);
                eapXml.AppendLine(CoreAgentConstants.UsernameEndTag);
                eapXml.AppendLine(CoreAgentConstants.OneXEndTag);
                eapXml.AppendLine(CoreAgentConstants.EAPHostConfigEndTag);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            return eapXml.ToString();
        }

        /// <summary>
        /// Gets the ack xml for operations of geo fencing like time,wifi and prohibited application.
        /// </summary>
        /// <param name="deviceID">The device id of the agent.</param>
        ///  <param name="jobID">The job id of the job.</param>
        ///  <param name="subJobIDs">The sub job ids of the job.</param>
        /// <param name="JobQueueID">The job queue id of the job.</param>
        /// <param name="subMsgType">The sub message type.</param>
        /// <returns>A string representing the serialized geo fence job request.</returns>
        public static string GetFenceJobsXml(string deviceID, string jobID, string subJobIDs, string JobQueueID, string subMsgType)
        {
            // Stays null when building fails, so callers can tell a failed ack from an empty one.
            string fenceAckXML = null;

            try
            {
                MemoryStream memoryStream;
                XmlWriter writer = GetWriter(out memoryStream);

                writer.WriteStartDocument();
                writer.WriteStartElement(CoreAgentConstants.Root);
                // Unlike GetAckXML, every element here is written with no null or whitespace
                // checks, so empty values still produce their elements.
                WriteElement(writer, CoreAgentConstants.Type, CoreAgentConstants.MessageTypeResponse);
                WriteElement(writer, CoreAgentConstants.SubMessageType, subMsgType);
                // The guard response is always the accept value; this method has no way to send a
                // rejection.
                WriteElement(writer, CoreAgentConstants.GuardResponse, CoreAgentConstants.GuardAccept);
                WriteElement(writer, CoreAgentConstants.DeviceID, deviceID);
                WriteElement(writer, CoreAgentConstants.FenceJobId, jobID);
                // The sub job ids arrive as one caller-formatted string and are written as a
                // single element value.
                WriteElement(writer, CoreAgentConstants.SubJobIDs, subJobIDs);
                WriteElement(writer, CoreAgentConstants.JobQueueId, JobQueueID);
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Flush();

                Byte[] bytes = memoryStream.ToArray();
                fenceAckXML = Encoding.UTF8.GetString(bytes, 0, bytes.Length);

                memoryStream.Close();
                memoryStream = null;
                bytes = null;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            return fenceAckXML;
        }

        #endregion Public Interface

        #region Private Implementation

        // Gets the Xml writer that can be used to write xml.
        private static XmlWriter GetWriter(out MemoryStream memoryStream)
        {
            // Indent puts each element on its own indented line, so the returned strings have line
            // breaks between elements.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            // Passed back through the out parameter because the caller has to read the bytes from
            // it after the writer is flushed; the caller owns both the stream and the writer.
            memoryStream = new MemoryStream();
            return XmlWriter.Create(memoryStream, settings);
        }

        /// <summary>
        /// Gets the Message payload containing subject, body, send date and deviceName .
        /// </summary>
        /// <param name="subject">The message subject.</param>
        /// <param name="body">THe message body.</param>
        /// <param name="deviceName">The device name.</param>
        /// <returns>A string representing the serialized message payload in base64 format.</returns>
        private static string GetMessagePayload(string subject, string body, string deviceName)
        {
            // The send time is taken when the payload is built, in UTC.
            DateTime sendDate = DateTime.UtcNow;
            MemoryStream memoryStream;
            XmlWriter writer = GetWriter(out memoryStream);
            writer.WriteStartDocument();
            writer.WriteStartElement(CoreAgentConstants.NotificationPayloadRoot);
            WriteElement(writer, CoreAgentConstants.NotificationPayloadSubject, subject);
            WriteElement(writer, CoreAgentConstants.NotificationPayloadBody, body);
            // DateTime.ToString() with no format uses the current culture, so the text form of the
            // date follows the machine's regional settings.
            WriteElement(writer, CoreAgentConstants.NotificationPayloadSendDate, sendDate.ToString());
            WriteElement(writer, CoreAgentConstants.NotificationPayloadDeviceName, deviceName);
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Flush();
            // The whole payload document is base64-encoded, so the outer message holds only base64
            // characters in its Payload element.
            string messagePayload = Convert.ToBase64String(memoryStream.ToArray());
            memoryStream.Close();
            memoryStream = null;
            return messagePayload;
        }

        // writes a xml element.
        private static void WriteElement(XmlWriter writer, string elementName, string elementValue)
        {
            // Each element gets its own handler, so a failure is logged and the caller carries on
            // with the next element instead of reaching its own catch.
            try
            {
                writer.WriteStartElement(elementName);
                // WriteString escapes markup characters in the value, so text such as & or < ends
                // up as entities rather than as extra XML.
                writer.WriteString(elementValue);
                writer.WriteEndElement();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        #endregion Private Implementation
    }
}
