/*
 * Gives the fixed element names and values of the agent's XML messages, and the text pieces that
 * are concatenated into a WLAN profile for one network and into an EAP user-credential document.
 * The WLAN pieces open WLANProfile, SSIDConfig, MSM, security and authEncryption in turn and close
 * them in reverse, with either a shared key or the 802.1X OneX block inside security. An element
 * is often opened in one constant and closed in another, so editing or moving one piece can
 * unbalance the document.
 */
namespace Utility.Constants
{
    /// <summary>
    /// Element names and fixed values of the agent's messages, and the pieces PayloadHelper joins
    /// into Windows WLAN profile and EAP user-credential documents. PayloadHelper appends the
    /// pieces in a fixed order, and some more than once or from more than one builder, so a piece
    /// may hold several elements, and is empty where the document has nothing to put there.
    /// </summary>
    public static class CoreAgentConstants
    {
        #region Messages

        /// <summary>
        /// Element names are matched as exact, case-sensitive text by whoever reads the message, so
        /// renaming one changes what is sent.
        /// </summary>
        public const string Root = "Root";
        public const string Type = "Type";
        public const string SubMessageType = "SubMessageType";
        public const string MessageType = "MessageType";
        public const string JobId = "JobId";
        public const string JobQueueId = "JobQueueId";
        public const string DeviceID = "DeviceID";
        public const string Status = "Status";
        public const string Message = "Message";
        public const string CustomerIdentifier = "CustomerIdentifier";
        public const string Payload = "Payload";
        public const string Platform = "Platform";
        public const string GuardResponse = "GuardResponse";
        public const string FenceJobId = "FenceJobId";
        public const string SubJobIDs = "SubJobIDs";

        /// <summary>
        /// Values rather than element names: the tests expect Response as the Type of acks and
        /// fence replies, and Ack as the SubMessageType of an ack.
        /// </summary>
        public const string MessageTypeResponse = "Response";
        public const string Ack = "Ack";
        public const string CheckCustomer = "CheckCustomer";
        public const string ClientSendMessageMethodName = "ClientSendMessage";
        public const string SendMessage = "SendMessage";
        public const string Notification = "Notification";
        public const string Unknown = "Unknown";
        public const string GuardAccept = "GuardAccept";

        /// <summary>
        /// Elements of the inner notification document, which the tests find Base64-encoded as the
        /// Payload element of a send-message message.
        /// </summary>
        public const string NotificationPayloadRoot = "NotificationPayload";
        public const string NotificationPayloadSubject = "Subject";
        public const string NotificationPayloadBody = "Body";
        public const string NotificationPayloadSendDate = "SendDate";
        public const string NotificationPayloadDeviceName = "DeviceName";

        #endregion

        // Date and time text in the data-usage policy, read with the invariant culture.
        public const string CommonDateFormatWithTime = "yyyy-MM-dd HH:mm:ss";

        #region WLAN profile

        public const string XMLDoucmentTag = "<?xml version=\"1.0\"?>";
        /// <summary>
        /// Root of the profile; its default namespace covers every unprefixed element that follows,
        /// which is why the tests look each element up in that namespace.
        /// </summary>
        public const string WifiProfileTag = "<WLANProfile xmlns=\"http://www.microsoft.com/networking/WLAN/profile/v1\">";
        /// <summary>
        /// Filled with the network name through string formatting; the tests expect name and SSID
        /// to hold the same text.
        /// </summary>
        public const string WifiProfileSSIDTag = "<name>{0}</name>";
        public const string SSIDConfigTag = "<SSIDConfig>";
        public const string SSIDTag = "<SSID>";
        public const string CloseSSIDTag = "</SSID>";
        /// <summary>
        /// Appended only for a hidden network, and only before NonBroadcastTags, since that piece
        /// closes SSIDConfig.
        /// </summary>
        public const string WifiProfileHiddenNetworkTags = "<nonBroadcast>true</nonBroadcast>";
        public const string NonBroadcastTags = "</SSIDConfig>";
        public const string ConnectionMode = "<connectionType>ESS</connectionType>";
        /// <summary>
        /// Each profile gets one of the two connection modes: auto when the model asks for
        /// automatic connection, manual otherwise.
        /// </summary>
        public const string AutomaticWlanProfileTag = "<connectionMode>auto</connectionMode>";
        public const string ManualWlanProfileTag = "<connectionMode>manual</connectionMode>";
        /// <summary>
        /// MSM, security and authEncryption open here in that order and are closed in reverse by
        /// WifiTagEndTag, SSIDTagEndTag and SecondaryClosingTags.
        /// </summary>
        public const string WifiConnectionTypeStartTag = "<MSM>";
        public const string BSSTypeStartTag = "<security>";
        public const string SecurityStart = "<authEncryption>";

        // authentication, then encryption, then useOneX, as each security type appends them.
        public const string BSSTypeInfrastructureTag = "<authentication>open</authentication>";
        public const string WPA2PersonalAuthMode = "<authentication>WPA2PSK</authentication>";
        public const string WPA2EnterpriseAuthMode = "<authentication>WPA2</authentication>";
        /// <summary>
        /// Per security type the tests expect: OPEN gives open, none, false; WEP gives open, WEP,
        /// false; WPA2 gives WPA2PSK, AES, false; WPA2_ENTERPRISE gives WPA2, AES, true.
        /// </summary>
        public const string OPENAuthAlgorithmTag = "<encryption>none</encryption>";
        public const string WEPEncryptionTypeTag = "<encryption>WEP</encryption>";
        public const string WPA2AuthAlgorithmTag = "<encryption>AES</encryption>";
        public const string NoneEncryptionTypeTag = "<useOneX>false</useOneX>";
        /// <summary>
        /// useOneX true goes only with the enterprise block, which must then follow authEncryption
        /// inside security.
        /// </summary>
        public const string AESEncryptionTypeTag = "<useOneX>true</useOneX>";
        /// <summary>
        /// Closing authEncryption here leaves security open for the shared key or the OneX block.
        /// </summary>
        public const string SecondaryClosingTags = "</authEncryption>";

        // The key material is the plain password, which Windows reads only when protected is false.
        public const string SharedKeyStart = "<sharedKey>";
        public const string WEPKeyType = "<keyType>networkKey</keyType>";
        public const string WPA2PSKKeyType = "<keyType>passPhrase</keyType>";
        public const string ProtectedFalse = "<protected>false</protected>";
        /// <summary>
        /// The tests expect a password with &amp; and &lt; to parse back unchanged, so the value
        /// has to be XML-escaped before it is formatted in.
        /// </summary>
        public const string KeyMaterialTag = "<keyMaterial>{0}</keyMaterial>";
        public const string KeyMaterialEndTag = "</sharedKey>";

        /// <summary>
        /// These three must come last, closing security, MSM and the root in that order.
        /// </summary>
        public const string SSIDTagEndTag = "</security>";
        public const string WifiTagEndTag = "</MSM>";
        public const string WlanProfileEndTag = "</WLANProfile>";

        #endregion

        #region WPA2 enterprise 802.1X block: PEAP with inner EAP-MSCHAPv2

        /// <summary>
        /// An empty piece adds nothing where it is appended; giving one text would insert it at
        /// that spot in every enterprise profile.
        /// </summary>
        public const string EncryptionTags = "";
        public const string AuthModeStartTag = "";
        public const string EncryptionTagStartTag = "";
        public const string RSNTagStartTag = "";
        public const string PrivacyTagStartTag = "";
        /// <summary>
        /// Also appended to the credentials document, so text put here would appear in both.
        /// </summary>
        public const string EAPMethodTagStartTag = "";
        public const string PrivacyEndTag = "";
        /// <summary>
        /// Opens OneX, closed by SecurityEndTag, so the whole 802.1X block sits as a child of
        /// security, where the tests look for it.
        /// </summary>
        public const string OneXConfigTagStartTag = "<OneX xmlns=\"http://www.microsoft.com/networking/OneX/v1\"><authMode>user</authMode>";
        public const string EAPConfigTagStartTag = "<EAPConfig>";
        /// <summary>
        /// Opens EapHostConfig and EapMethod together; EAPMethodTagEndTag closes EapMethod after
        /// the type, vendor and author elements, while EapHostConfig stays open until
        /// ConfigBlobEndTag.
        /// </summary>
        public const string EAPHostConfigStartTag = "<EapHostConfig xmlns=\"http://www.microsoft.com/provisioning/EapHostConfig\"><EapMethod>";
        /// <summary>
        /// Must match OuterEapTypeTag; the tests expect the outer Eap of type 25 and the inner one
        /// of type 26, in that document order.
        /// </summary>
        public const string EAPTypeTag = "<Type xmlns=\"http://www.microsoft.com/provisioning/EapCommon\">25</Type>";
        public const string VendorIdTag = "<VendorId xmlns=\"http://www.microsoft.com/provisioning/EapCommon\">0</VendorId>";
        public const string EapOptionTag = "";
        public const string VendorTypeTag = "<VendorType xmlns=\"http://www.microsoft.com/provisioning/EapCommon\">0</VendorType>";
        public const string AuthorIdTag = "<AuthorId xmlns=\"http://www.microsoft.com/provisioning/EapCommon\">0</AuthorId>";
        public const string EAPMethodTagEndTag = "</EapMethod>";
        public const string ConfigBlobTags = "<Config xmlns=\"http://www.microsoft.com/provisioning/EapHostConfig\">";
        public const string EapTagStartTag = "<Eap xmlns=\"http://www.microsoft.com/provisioning/BaseEapConnectionPropertiesV1\">";
        public const string OuterEapTypeTag = "<Type>25</Type>";
        public const string EapTypeStartTag = "<EapType xmlns=\"http://www.microsoft.com/provisioning/MsPeapConnectionPropertiesV1\">";
        /// <summary>
        /// Opens ServerValidation with the user prompt left enabled; the empty ServerNames and
        /// TrustedRootCA elements follow before ServerValidationEndTag closes it.
        /// </summary>
        public const string ServerValidationStartTag = "<ServerValidation><DisableUserPromptForServerValidation>false</DisableUserPromptForServerValidation>";
        public const string ServerNamesTag = "<ServerNames></ServerNames>";
        public const string TrustedRootCATag = "<TrustedRootCA />";
        // PEAP allows FastReconnect and InnerEapOptional once each, right after ServerValidation;
        // their own tags are appended twice, so they stay empty.
        public const string ServerValidationEndTag = "</ServerValidation><FastReconnect>true</FastReconnect><InnerEapOptional>false</InnerEapOptional>";
        public const string FastReconnectTag = "";
        public const string InnerEapOptionalTag = "";
        /// <summary>
        /// The inner Eap nests inside the outer EapType and is closed by InnerEapTypeEndTag then
        /// InnerEapEndTag, before the remaining PEAP options.
        /// </summary>
        public const string InnerEapStartTag = "<Eap xmlns=\"http://www.microsoft.com/provisioning/BaseEapConnectionPropertiesV1\">";
        public const string InnerEapTypeTag = "<Type>26</Type>";
        public const string InnerEapTypeStartTag = "<EapType xmlns=\"http://www.microsoft.com/provisioning/MsChapV2ConnectionPropertiesV1\">";
        public const string UseWinLogonCredentialsTag = "<UseWinLogonCredentials>false</UseWinLogonCredentials>";
        public const string InnerEapTypeEndTag = "</EapType>";
        public const string InnerEapEndTag = "</Eap>";
        public const string EnableQuarantineChecksTag = "<EnableQuarantineChecks>false</EnableQuarantineChecks>";
        public const string RequireCryptoBindingTag = "<RequireCryptoBinding>false</RequireCryptoBinding>";
        public const string PeapExtensionsTag = "<PeapExtensions />";
        public const string EapTypeEndTag = "</EapType>";
        public const string EapTagEndTag = "</Eap>";
        /// <summary>
        /// Closes Config, EapHostConfig and EAPConfig in one piece, which must come after
        /// EapTagEndTag.
        /// </summary>
        public const string ConfigBlobEndTag = "</Config></EapHostConfig></EAPConfig>";
        public const string SecurityEndTag = "</OneX>";

        #endregion

        #region EAP user credentials (EAPMethodTagStartTag and EAPTypeTag are shared with the block above)

        public const string ProfileStartTag = "<EapHostUserCredentials xmlns=\"http://www.microsoft.com/provisioning/EapHostUserCredentials\">";
        public const string ProfileFriendlyName = "";
        public const string ProfileHardwareStartTag = "";
        public const string ProfileHardwareTag = "";
        public const string ProfileHardwareEndTag = "<EapMethod>";
        public const string OneXConfigTag = "<AuthorId xmlns=\"http://www.microsoft.com/provisioning/EapCommon\">0</AuthorId>";
        public const string InnerEAPMethodTag = "</EapMethod>";
        /// <summary>
        /// Declares the three prefixes used by every element down to OneXEndTag, which closes
        /// Credentials.
        /// </summary>
        public const string AuthorParamsStartTag = "<Credentials xmlns:baseEap=\"http://www.microsoft.com/provisioning/BaseEapUserPropertiesV1\" xmlns:MsPeap=\"http://www.microsoft.com/provisioning/MsPeapUserPropertiesV1\" xmlns:MsChapV2=\"http://www.microsoft.com/provisioning/MsChapV2UserPropertiesV1\">";
        /// <summary>
        /// The outer Eap of type 25 opens here; DataTag then opens its MsPeap EapType, inside which
        /// UsernameStartTag and CredentialsStartTag open the type 26 Eap and its MsChapV2 EapType.
        /// </summary>
        public const string UserInfoStartTag = "<baseEap:Eap>";
        public const string UsernamePassword = "<baseEap:Type>25</baseEap:Type>";
        // Appended twice, between elements that need nothing closed.
        public const string UserInfoEndTag = "";
        public const string DataTag = "<MsPeap:EapType>";
        public const string ProfileNameStartTag = "";
        /// <summary>
        /// Filled with the profile name; the tests expect &amp; in it to parse back intact, so it
        /// must be escaped before formatting.
        /// </summary>
        public const string ProfileNameTag = "<ProfileName>{0}</ProfileName>";
        public const string UsernameStartTag = "<baseEap:Eap>";
        public const string CredentialsStartTag = "<baseEap:Type>26</baseEap:Type><MsChapV2:EapType>";
        /// <summary>
        /// The tests expect a user name with &lt; and a password with &amp; to parse back
        /// unchanged.
        /// </summary>
        public const string UsernameTag = "<MsChapV2:Username>{0}</MsChapV2:Username>";
        public const string PasswordTag = "<MsChapV2:Password>{0}</MsChapV2:Password>";
        public const string CredentialsEndTag = "</MsChapV2:EapType>";
        // Appended twice: closes the inner MSCHAPv2 Eap, then after DataEndTag the outer PEAP Eap.
        public const string UsernameEndTag = "</baseEap:Eap>";
        public const string DataEndTag = "</MsPeap:EapType>";
        public const string OneXEndTag = "</Credentials>";
        public const string EAPHostConfigEndTag = "</EapHostUserCredentials>";

        #endregion
    }
}
