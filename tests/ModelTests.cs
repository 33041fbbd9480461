/*
 * Reads and writes the agent's XML models through XmlSerializer and checks the values they derive:
 * data-usage cycles and limits in bytes, element names of proxy, recovery-key and Wi-Fi settings,
 * DeviceApp equality, and change notification on a setting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Utility.Model;
using Xunit;

public class ModelTests
{
    /// <summary>
    /// Read and Write use the plain XmlSerializer, so the element names each model declares are
    /// what the tests check.
    /// </summary>
    static T Read<T>(string xml)
    {
        return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
    }

    static string Write<T>(T value)
    {
        var writer = new StringWriter();
        new XmlSerializer(typeof(T)).Serialize(writer, value);
        return writer.ToString();
    }

    [Fact]
    public void DataUsagePolicyGivesMonthlyCycleAndLimitsInBytes()
    {
        // Cycle 2 is ByEveryMonth with day 15; no custom date is parsed, so
        // DataUsageCycleDayCustom is expected to stay DateTime.MinValue.
        var policy = Read<DataUsagePolicyModel>(
            "<DataUsagePolicy><IsDefault>false</IsDefault><MobilePolicy>" +
            "<DataUsageCycle>2</DataUsageCycle><DataUsageCycleDay>15</DataUsageCycleDay>" +
            "<WarningLimit>1.5</WarningLimit><WarningLimitType>1</WarningLimitType>" +
            "<ThresholdLimit>2</ThresholdLimit><ThresholdLimitType>2</ThresholdLimitType>" +
            "</MobilePolicy></DataUsagePolicy>");
        MobilePolicyModel mobile = policy.MobilePolicy;

        Assert.False(policy.IsDefault);
        Assert.Equal(2, mobile.DataUsageCycleProp);
        Assert.Equal(15, mobile.DataUsageCycleDayProp);
        Assert.Equal(DateTime.MinValue, mobile.DataUsageCycleDayCustom);
        // Warning 1.5 with type 1, megabytes: 1.5 × 1024 × 1024 = 1572864 bytes; threshold 2 with
        // type 2, gigabytes: 2 × 1024³ = 2147483648.
        Assert.Equal(1572864L, mobile.WarningLimitProp);
        Assert.Equal(2L * 1024 * 1024 * 1024, mobile.ThresholdLimitProp);
    }

    [Fact]
    public void DataUsagePolicyGivesCustomDateMissingValuesAndUnknownUnits()
    {
        // Cycle 3 takes the day text as a date in the fixed format; as an integer that text does
        // not parse, giving 0, while absent elements give -1 and the unknown unit 7 gives a limit
        // of 0.
        var policy = Read<DataUsagePolicyModel>(
            "<DataUsagePolicy><MobilePolicy>" +
            "<DataUsageCycle>3</DataUsageCycle><DataUsageCycleDay>2026-01-31 08:30:00</DataUsageCycleDay>" +
            "<WarningLimit>5</WarningLimit><WarningLimitType>7</WarningLimitType>" +
            "</MobilePolicy></DataUsagePolicy>");
        MobilePolicyModel mobile = policy.MobilePolicy;

        Assert.Equal(new DateTime(2026, 1, 31, 8, 30, 0), mobile.DataUsageCycleDayCustom);
        Assert.Equal(0, mobile.DataUsageCycleDayProp);
        Assert.Equal(-1, mobile.CustomNoOfDaysProp);
        Assert.Equal(-1, mobile.ThresholdLimitTypeProp);
        Assert.Equal(0L, mobile.WarningLimitProp);
        // An empty policy still yields a MobilePolicy, with -1 for the missing cycle.
        Assert.Equal(-1, Read<DataUsagePolicyModel>("<DataUsagePolicy />").MobilePolicy.DataUsageCycleProp);
    }

    [Fact]
    public void XmlMappedSettingsReadAndWriteTheirElements()
    {
        var proxy = Read<ProxySettingsModel>(
            "<ProxySettings><ProxyEnabled>true</ProxyEnabled><ProxyServer>proxy.local</ProxyServer><ProxyPort>8080</ProxyPort></ProxySettings>");
        Assert.True(proxy.ProxyEnabled);
        Assert.Equal("8080", proxy.ProxyPort);
        // Writing is expected to give True capitalised, while reading accepts lower-case true and
        // false.
        Assert.Contains("<ProxyEnabled>True</ProxyEnabled>", Write(proxy));
        Assert.False(Read<ProxySettingsModel>("<ProxySettings><ProxyEnabled>false</ProxyEnabled></ProxySettings>").ProxyEnabled);

        var key = Read<RecoveryKeyModel>(
            "<RecoveryKey><DriveLetter>C:</DriveLetter><VolumeKeyProtectors><VolumeKeyProtector>" +
            "<ProtectorID>{1}</ProtectorID><NumericalPassword>111-222</NumericalPassword>" +
            "</VolumeKeyProtector></VolumeKeyProtectors></RecoveryKey>");
        Assert.Equal("111-222", key.VolumeKeyProtectors[0].NumericalPassword);
        Assert.Contains("<ProtectorID>{1}</ProtectorID>", Write(key));

        // Each WifiDetail becomes one entry of wifiSettingsModel, in document order.
        var wifi = Read<WifiModel>(
            "<WifiDetails><WifiDetail><SSID>home</SSID><SecurityType>WPA2</SecurityType><AutoConnect>true</AutoConnect></WifiDetail>" +
            "<WifiDetail><SSID>office</SSID><UserName>ann</UserName><SecurityType>WPA2_ENTERPRISE</SecurityType></WifiDetail></WifiDetails>");
        Assert.Equal(2, wifi.wifiSettingsModel.Count);
        Assert.True(wifi.wifiSettingsModel[0].AutoConnect);
        Assert.Equal("ann", wifi.wifiSettingsModel[1].UserName);
        Assert.Contains("<SSID>office</SSID>", Write(wifi));
    }

    [Fact]
    public void DeviceAppsAreEqualOnNameIdAndVersion()
    {
        // Equality rests on name, id and version; the last argument does not count, as the first
        // assertion shows.
        var app = new DeviceApp("Notes", default, "id1", "1.0", 0);

        Assert.Equal(app, new DeviceApp("Notes", default, "id1", "1.0", 1));
        Assert.NotEqual(app, new DeviceApp("Notes", default, "id1", "2.0", 0));
        // With an empty version, two otherwise identical apps are expected to be unequal.
        Assert.False(new DeviceApp("Notes", default, "id1", "", 0).Equals(new DeviceApp("Notes", default, "id1", "", 0)));
        // Equal apps must also hash alike for the set to keep only one.
        Assert.Single(new HashSet<DeviceApp> { app, new DeviceApp("Notes", default, "id1", "1.0", 0) });
    }

    [Fact]
    public void SettingIsSelectedRaisesPropertyChanged()
    {
        var model = new IDModel();
        var raised = new List<string>();
        model.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

        // Setting the same value twice is expected to raise PropertyChanged both times.
        model.IsSelected = true;
        model.IsSelected = true;

        Assert.Equal(new[] { "IsSelected", "IsSelected" }, raised);
    }
}
