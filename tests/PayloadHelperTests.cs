/*
 * Builds each agent message and WLAN or EAP document through PayloadHelper, parses it back and
 * checks element values, so escaping and tag balance are tested together. Acks leave blank fields
 * out, the send-message payload is an inner XML document in Base64, and the WLAN profile is
 * checked once per security type plus once for a hidden, manual network with characters that need
 * escaping.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Utility.Enums;
using Utility.Model;
using Utility.Payload;
using Xunit;

public class PayloadHelperTests
{
    /// <summary>
    /// Default namespace of every WLAN profile element, needed for each Element lookup.
    /// </summary>
    static readonly XNamespace Wlan = "http://www.microsoft.com/networking/WLAN/profile/v1";

    // Reads the message as a receiver of its UTF-8 bytes would.
    static XElement Received(string xml)
    {
        return XDocument.Load(new MemoryStream(Encoding.UTF8.GetBytes(xml))).Root;
    }

    static string Single(XElement root, string localName)
    {
        // Enumerable.Single throws when the element is missing or repeated, so this also checks
        // that it occurs once.
        return root.Descendants().Single(e => e.Name.LocalName == localName).Value;
    }

    [Fact]
    public void AckHoldsItsFieldsAndLeavesBlankOnesOut()
    {
        XElement ack = Received(PayloadHelper.GetAckXML("j1", "q1", "d1", true, "done"));
        Assert.Equal("Response", (string)ack.Element("Type"));
        Assert.Equal("Ack", (string)ack.Element("SubMessageType"));
        Assert.Equal("j1", (string)ack.Element("JobId"));
        Assert.Equal("q1", (string)ack.Element("JobQueueId"));
        Assert.Equal("d1", (string)ack.Element("DeviceID"));
        // The bool status is expected as True, capitalised.
        Assert.Equal("True", (string)ack.Element("Status"));
        Assert.Equal("done", (string)ack.Element("Message"));

        // A whitespace job id, a null queue id and an empty message are left out; the remaining
        // elements keep their order.
        XElement blank = Received(PayloadHelper.GetAckXML(" ", null, "d1", false, ""));
        Assert.Equal(new[] { "Type", "SubMessageType", "DeviceID", "Status" },
            blank.Elements().Select(e => e.Name.LocalName));
    }

    [Fact]
    public void ServerPathAndFenceRequestsHoldTheirValues()
    {
        XElement path = Received(PayloadHelper.GetSeverPathXml("c42"));
        Assert.Equal("CheckCustomer", (string)path.Element("Type"));
        Assert.Equal("c42", (string)path.Element("CustomerIdentifier"));

        // Arguments in order: device, fence job, sub-job list, queue id and the SubMessageType
        // value.
        XElement fence = Received(PayloadHelper.GetFenceJobsXml("d1", "j1", "s1,s2", "q1", "TimeFence"));
        Assert.Equal("Response", (string)fence.Element("Type"));
        Assert.Equal("TimeFence", (string)fence.Element("SubMessageType"));
        Assert.Equal("GuardAccept", (string)fence.Element("GuardResponse"));
        Assert.Equal("j1", (string)fence.Element("FenceJobId"));
        Assert.Equal("s1,s2", (string)fence.Element("SubJobIDs"));
        Assert.Equal("q1", (string)fence.Element("JobQueueId"));
    }

    [Fact]
    public void SendMessagePayloadIsBase64OfSubjectBodyDateAndDevice()
    {
        // Angle brackets in the body must survive the Base64 round trip and parse back as text.
        XElement message = Received(PayloadHelper.GetSendMessageXml("Hello <there>", "Hi", "d1", "laptop"));
        Assert.Equal("SendMessage", (string)message.Element("SubMessageType"));
        Assert.Equal("Notification", (string)message.Element("MessageType"));
        Assert.Equal("Unknown", (string)message.Element("Platform"));

        byte[] payload = Convert.FromBase64String((string)message.Element("Payload"));
        XElement inner = XDocument.Load(new MemoryStream(payload)).Root;
        Assert.Equal("Hi", (string)inner.Element("Subject"));
        Assert.Equal("Hello <there>", (string)inner.Element("Body"));
        Assert.Equal("laptop", (string)inner.Element("DeviceName"));
        // The send date is only checked for presence, not for its value.
        Assert.False(string.IsNullOrEmpty((string)inner.Element("SendDate")));
    }

    /// <summary>
    /// Each row gives the security type, then the expected authentication, encryption and useOneX
    /// text, and whether a shared key is present.
    /// </summary>
    [Theory]
    [InlineData(WifiSecurityType.OPEN, "open", "none", "false", false)]
    [InlineData(WifiSecurityType.WEP, "open", "WEP", "false", true)]
    [InlineData(WifiSecurityType.WPA2, "WPA2PSK", "AES", "false", true)]
    [InlineData(WifiSecurityType.WPA2_ENTERPRISE, "WPA2", "AES", "true", false)]
    public void WlanProfileFitsEachSecurityType(WifiSecurityType type, string authentication, string encryption, string useOneX, bool sharedKey)
    {
        // Arguments: network name, user, password, security type, automatic connection, hidden;
        // here auto and not hidden.
        XElement profile = XDocument.Parse(PayloadHelper.GetWlanXml(
            new WifiConfigurationModel("net", "ann", "secret", type, true, false))).Root;
        XElement security = profile.Element(Wlan + "MSM").Element(Wlan + "security");

        Assert.Equal(Wlan + "WLANProfile", profile.Name);
        Assert.Equal("auto", (string)profile.Element(Wlan + "connectionMode"));
        Assert.Null(profile.Element(Wlan + "SSIDConfig").Element(Wlan + "nonBroadcast"));
        Assert.Equal(authentication, Single(security, "authentication"));
        Assert.Equal(encryption, Single(security, "encryption"));
        Assert.Equal(useOneX, Single(security, "useOneX"));
        // Only WEP and WPA2 personal carry a sharedKey; enterprise carries OneX instead.
        Assert.Equal(sharedKey, security.Element(Wlan + "sharedKey") != null);
        Assert.Equal(type == WifiSecurityType.WPA2_ENTERPRISE,
            security.Elements().Any(e => e.Name.LocalName == "OneX"));
        // The outer Eap type 25 must precede the inner type 26 in document order.
        if (type == WifiSecurityType.WPA2_ENTERPRISE)
            Assert.Equal(new[] { "25", "26" }, security.Descendants().Where(e => e.Name.LocalName == "Type"
                && e.Parent.Name.LocalName == "Eap").Select(e => e.Value));
    }

    [Fact]
    public void WlanProfileHonoursHiddenManualAndEscapesValues()
    {
        // Hidden and manual, with a null user and with & and < in the name and password to check
        // escaping.
        XElement profile = XDocument.Parse(PayloadHelper.GetWlanXml(
            new WifiConfigurationModel("a&b<c", null, "p&<w", WifiSecurityType.WPA2, false, true))).Root;

        Assert.Equal("a&b<c", (string)profile.Element(Wlan + "name"));
        Assert.Equal("a&b<c", Single(profile, "SSID"));
        Assert.Equal("true", (string)profile.Element(Wlan + "SSIDConfig").Element(Wlan + "nonBroadcast"));
        Assert.Equal("manual", (string)profile.Element(Wlan + "connectionMode"));
        Assert.Equal("p&<w", Single(profile, "keyMaterial"));
        Assert.Equal("false", Single(profile, "protected"));
    }

    [Fact]
    public void EapCredentialsHoldProfileUserAndPassword()
    {
        // Arguments: profile name, user name, password, each holding a character that must be
        // escaped.
        XElement eap = XDocument.Parse(PayloadHelper.GetEAPXml("corp&1", "ann<", "pa&ss")).Root;

        Assert.Equal("corp&1", Single(eap, "ProfileName"));
        Assert.Equal("ann<", Single(eap, "Username"));
        Assert.Equal("pa&ss", Single(eap, "Password"));
    }
}
