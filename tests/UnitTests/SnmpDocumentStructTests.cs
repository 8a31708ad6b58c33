/*
 * Writes a one-group, one-device document with Json.NET to fix its JSON names and field order,
 * then reads it back to check that nothing is lost.
 */
using AlveNix.Mellalio.Common.NetworkMonitoring;
using Newtonsoft.Json;
using Xunit;

namespace UnitTests
{
    public class SnmpDocumentStructTests
    {
        [Fact]
        public void Document_IsWrittenUnderJsonPropertyNamesAndReadBack()
        {
            var device = new SnmpDeviceStruct { Name = "router", IPAddress = "127.0.0.1", Community = "public", Authentication = SnmpAuth.None };
            var rule = new SnmpRuleStruct { Description = "load", AlertIf = "> 90", InAlert = true, Current = "95", Error = "late" };
            device.Monitors.Add(new SnmpMonitorStruct { Name = "cpu", OID = "1.3.6.1", Rule = rule });
            var document = new SnmpDocumentStruct();
            document.Groups.Add(new SnmpGroupStruct { Name = "core", Devices = { device } });

            var json = JsonConvert.SerializeObject(document);

            // The prefix fixes order as well as names: Name is written as description, IPAddress
            // as ip, and IsEnabled defaults to true.
            Assert.StartsWith("{\"version\":\"1\",\"group\":[{\"name\":\"core\",\"device\":[{\"description\":\"router\",\"ip\":\"127.0.0.1\",\"is_enabled\":true,\"version\":1,\"community\":\"public\",", json);
            // SnmpAuth.None is written as its number, 2, not as its name.
            Assert.Contains("\"authentication\":2,", json);
            Assert.Contains("\"snmp\":[{\"description\":\"cpu\",\"oid\":\"1.3.6.1\",\"rule\":{\"dontEvaluate\":false,\"description\":\"load\",\"alertif\":\"> 90\",\"inalert\":true,\"current\":\"95\",\"error\":\"late\"}}]", json);
            // This matches both Status and status, so the derived status is never written.
            Assert.DoesNotContain("tatus", json);

            var read = JsonConvert.DeserializeObject<SnmpDocumentStruct>(json);
            var readDevice = Assert.Single(Assert.Single(read.Groups).Devices);
            Assert.Equal(device, readDevice);
            Assert.Equal(device.Monitors, readDevice.Monitors);
            Assert.Equal(rule, readDevice.Monitors[0].Rule);
            // Alert after the read shows that InAlert and Current survive the round trip, even
            // though equality ignores them.
            Assert.Equal(SnmpDeviceStatus.Alert, readDevice.Status);
        }
    }
}
