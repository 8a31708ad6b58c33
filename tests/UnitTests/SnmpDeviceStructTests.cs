/*
 * Pins down how a device derives Status from its monitors' rules, which fields equality and hash
 * codes compare, and how Clone copies. The Device helper gives each test control of the reply
 * state through the rules alone.
 */
using System.Collections.Generic;
using AlveNix.Mellalio.Common.NetworkMonitoring;
using Xunit;

namespace UnitTests
{
    public class SnmpDeviceStructTests
    {
        private class DerivedDevice : SnmpDeviceStruct
        {
        }

        private class DerivedMonitor : SnmpMonitorStruct
        {
        }

        private class DerivedRule : SnmpRuleStruct
        {
        }

        /// <summary>
        /// Each rule, null included, gets its own monitor with the same name and OID, so monitors
        /// differ only by their rule.
        /// </summary>
        private static SnmpDeviceStruct Device(params SnmpRuleStruct[] rules)
        {
            var device = new SnmpDeviceStruct { Name = "router", IPAddress = "127.0.0.1" };
            foreach (var rule in rules)
            {
                device.Monitors.Add(new SnmpMonitorStruct { Name = "cpu", OID = "1.3.6.1", Rule = rule });
            }

            return device;
        }

        [Fact]
        public void Status_IsOfflineWithoutAnyReply()
        {
            // Offline covers an empty or null monitor list, rules whose Current and Error are null
            // or empty, and a monitor with no rule.
            Assert.Equal(SnmpDeviceStatus.Offline, new SnmpDeviceStruct().Status);
            Assert.Equal(SnmpDeviceStatus.Offline, new SnmpDeviceStruct { Monitors = null }.Status);
            Assert.Equal(SnmpDeviceStatus.Offline, Device(new SnmpRuleStruct(), new SnmpRuleStruct { Current = "", Error = "" }).Status);
            Assert.Equal(SnmpDeviceStatus.Offline, Device(null, new SnmpRuleStruct()).Status);
        }

        [Fact]
        public void Status_IsOnlineOnAnyReplyAndAlertOverAll()
        {
            // One non-empty Current or Error on any rule is enough for Online, and a null rule
            // beside it is skipped.
            Assert.Equal(SnmpDeviceStatus.Online, Device(new SnmpRuleStruct(), new SnmpRuleStruct { Current = "5" }).Status);
            Assert.Equal(SnmpDeviceStatus.Online, Device(new SnmpRuleStruct { Error = "timeout" }).Status);
            Assert.Equal(SnmpDeviceStatus.Online, Device(null, new SnmpRuleStruct { Current = "5" }).Status);
            // InAlert on one rule makes the device Alert even though only the other rule carries a
            // reply.
            Assert.Equal(SnmpDeviceStatus.Alert, Device(new SnmpRuleStruct { Current = "5" }, new SnmpRuleStruct { InAlert = true }).Status);
        }

        [Fact]
        public void Equals_ComparesConfigurationAndHashesAlike()
        {
            var device = Device(new SnmpRuleStruct { AlertIf = "> 90" });
            // This device has no monitors and different IsEnabled, MonitorUID, SendsEmail,
            // CreatesTicket and Severity, yet it is equal with the same hash, so device equality
            // skips those fields; DeviceUID counts.
            var other = new SnmpDeviceStruct { Name = "router", IPAddress = "127.0.0.1", IsEnabled = false, MonitorUID = "m", SendsEmail = true, CreatesTicket = true, Severity = 3 };
            Assert.Equal(device, other);
            Assert.Equal(device.GetHashCode(), other.GetHashCode());
            other.DeviceUID = "d";
            Assert.NotEqual(device, other);

            // The rule differs only in InAlert, Current, Error and DontEvaluate, which equality
            // ignores; changing AlertIf breaks both rule and monitor equality.
            var rule = new SnmpRuleStruct { AlertIf = "> 90", InAlert = true, Current = "95", Error = "late", DontEvaluate = true };
            var monitor = new SnmpMonitorStruct { Name = "cpu", OID = "1.3.6.1", Rule = rule };
            Assert.Equal(device.Monitors[0].Rule, rule);
            Assert.Equal(device.Monitors[0].Rule.GetHashCode(), rule.GetHashCode());
            Assert.Equal(device.Monitors[0], monitor);
            Assert.Equal(device.Monitors[0].GetHashCode(), monitor.GetHashCode());
            rule.AlertIf = "> 80";
            Assert.NotEqual(device.Monitors[0].Rule, rule);
            Assert.NotEqual(device.Monitors[0], monitor);
        }

        [Fact]
        public void Equals_SubclassNeverEqualsBase()
        {
            var pairs = new List<(object Base, object Derived)>
            {
                (new SnmpDeviceStruct(), new DerivedDevice()),
                (new SnmpMonitorStruct(), new DerivedMonitor()),
                (new SnmpRuleStruct(), new DerivedRule()),
            };
            foreach (var (instance, derived) in pairs)
            {
                Assert.False(instance.Equals(derived));
                Assert.False(derived.Equals(instance));
            }
        }

        [Fact]
        public void Clone_HasItsOwnMonitorsAndRules()
        {
            var device = Device(new SnmpRuleStruct());

            // The original must stay unchanged, which holds only if Clone copies each monitor and
            // rule instead of sharing them.
            var clone = device.Clone();
            clone.Monitors[0].Rule.InAlert = true;
            clone.Monitors[0].Rule.Current = "5";

            // The two stay equal because InAlert and Current are outside equality, while their
            // statuses now differ.
            Assert.Equal(device, clone);
            Assert.Equal(SnmpDeviceStatus.Alert, clone.Status);
            Assert.Equal(SnmpDeviceStatus.Offline, device.Status);
            Assert.Null(device.Monitors[0].Rule.Current);
            Assert.Null(new SnmpDeviceStruct { Monitors = null }.Clone().Monitors);
        }
    }
}
