/*
 * Models SNMP monitoring configuration mapped to JSON: a document holds groups, a group holds
 * devices, and a device holds connection settings plus a list of monitors. A device's Status is
 * worked out on each read from its monitors' rules and is never serialized. Equality and hashing
 * use only connection and identity fields, leaving out monitors, enablement, alert options and
 * MonitorUID. Clone copies a device and deep-copies each monitor through the monitor's own Clone.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Newtonsoft.Json;

namespace AlveNix.Mellalio.Common.NetworkMonitoring
{
    [JsonObject]
    [DebuggerDisplay("Name={Name}, IP={IPAddress}")]
    public class SnmpDeviceStruct : IEquatable<SnmpDeviceStruct>
    {
        /// <summary>
        /// Json.NET calls this constructor and then sets only the properties present in the JSON,
        /// so a missing "version" stays v1_v2 and a missing "is_enabled" stays true. Authentication
        /// and Encryption are left at their first members, MD5 and DES, not None.
        /// </summary>
        public SnmpDeviceStruct()
        {
            Monitors = new List<SnmpMonitorStruct>();
            SnmpVersion = SnmpVersion.v1_v2;
            IsEnabled = true;
        }

        [JsonProperty("description")]
        public string Name { get; set; }

        [JsonProperty("ip")]
        public string IPAddress { get; set; }

        [JsonIgnore]
        public SnmpDeviceStatus Status
        {
            get
            {
                // Starts as Offline, which is also the result when Monitors is null or empty.
                var status = SnmpDeviceStatus.Offline;
                
                if (Monitors != null && Monitors.Any())
                {
                    
                    // An alerting rule on any monitor gives Alert, whatever the other monitors
                    // report.
                    if (Monitors.Any(i => i.Rule != null && i.Rule.InAlert))
                    {
                        status = SnmpDeviceStatus.Alert;
                    }
                    else
                    {
                        // Offline only when every monitor has neither a current value nor an
                        // error. A single error still counts as a reply and gives Online.
                        // A monitor with no rule has neither.
                        if (Monitors.All(i => i.Rule == null || (string.IsNullOrEmpty(i.Rule.Current) && string.IsNullOrEmpty(i.Rule.Error))))
                        {
                            status = SnmpDeviceStatus.Offline;
                        }
                        else
                        {
                            status = SnmpDeviceStatus.Online;
                        }
                    }
                }

                return status;
            }
        }

        [JsonProperty("is_enabled")]
        public bool IsEnabled { get; set; }

        [JsonProperty("version")]
        public SnmpVersion SnmpVersion { get; set; }

        [JsonProperty("community")]
        public string Community { get; set; }

        [JsonProperty("v3password")]
        public string V3Password { get; set; }

        [JsonProperty("v3user")]
        public string V3User { get; set; }

        [JsonProperty("v3encryption_key")]
        public string V3EncryptionKey { get; set; }

        [JsonProperty("context")]
        public string Context { get; set; }

        [JsonProperty("authentication", NullValueHandling = NullValueHandling.Ignore)]
        public SnmpAuth Authentication { get; set; }

        [JsonProperty("encryption", NullValueHandling = NullValueHandling.Ignore)]
        public SnmpEnc Encryption { get; set; }

        [JsonProperty("deviceuid")]
        public string DeviceUID { get; set; }
        
        [JsonProperty("monitoruid")]
        public string MonitorUID { get; set; }

        [JsonProperty("sendsEmail")]
        public bool SendsEmail { get; set; }

        [JsonProperty("createsTicket")]
        public bool CreatesTicket { get; set; }

        [JsonProperty("severity")]
        public int Severity { get; set; }

        /// <summary>
        /// Becomes null if the JSON gives null here, and both Status and Clone check for that.
        /// </summary>
        [JsonProperty("snmp")]
        public List<SnmpMonitorStruct> Monitors { get; set; }

        /// <summary>
        /// Fields are compared with the static object.Equals, so two nulls match and strings match
        /// by content. Monitors are not compared, so devices with different monitor lists can still
        /// be equal.
        /// </summary>
        public bool Equals(SnmpDeviceStruct other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return Equals(other.Name, Name) &&
                   Equals(other.IPAddress, IPAddress) &&
                   Equals(other.SnmpVersion, SnmpVersion) &&
                   Equals(other.Community, Community) &&
                   Equals(other.V3Password, V3Password) &&
                   Equals(other.V3User, V3User) &&
                   Equals(other.V3EncryptionKey, V3EncryptionKey) &&
                   Equals(other.Context, Context) &&
                   Equals(other.Authentication, Authentication) &&
                   Equals(other.Encryption, Encryption) &&
                   Equals(other.DeviceUID, DeviceUID);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // An exact type match is required, so an instance of a derived type never equals an
            // instance of this type.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((SnmpDeviceStruct)obj);
        }

        /// <summary>
        /// Folds the same eleven fields that Equals compares, multiplying by 397 and XOR-ing each,
        /// with a null string counting as 0; unchecked lets the product wrap on overflow. These
        /// fields all have public setters, so changing one after the device is put in a hash set or
        /// used as a dictionary key changes its hash.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var result = (Name != null ? Name.GetHashCode() : 0);
                result = (result * 397) ^ (IPAddress != null ? IPAddress.GetHashCode() : 0);
                result = (result * 397) ^ (SnmpVersion.GetHashCode());
                result = (result * 397) ^ (Community != null ? Community.GetHashCode() : 0);
                result = (result * 397) ^ (V3Password != null ? V3Password.GetHashCode() : 0);
                result = (result * 397) ^ (V3User != null ? V3User.GetHashCode() : 0);
                result = (result * 397) ^ (V3EncryptionKey != null ? V3EncryptionKey.GetHashCode() : 0);
                result = (result * 397) ^ (Context != null ? Context.GetHashCode() : 0);
                result = (result * 397) ^ (Authentication.GetHashCode());
                result = (result * 397) ^ (Encryption.GetHashCode());
                result = (result * 397) ^ (DeviceUID != null ? DeviceUID.GetHashCode() : 0);
                return result;
            }
        }

        /// <summary>
        /// MemberwiseClone shares the strings, which are immutable, but would also share the
        /// monitor list, so the list is rebuilt from cloned monitors and edits to the clone's
        /// monitors or rules leave this device untouched. A null list stays null.
        /// </summary>
        public SnmpDeviceStruct Clone()
        {
            var clone = (SnmpDeviceStruct)MemberwiseClone();
            clone.Monitors = Monitors != null ? Monitors.Select(i => i.Clone()).ToList() : null;
            return clone;
        }
    }
    
    /// <summary>
    /// Root of the JSON document; Version defaults to "1" and the group list starts empty rather
    /// than null.
    /// </summary>
    [JsonObject]
    public class SnmpDocumentStruct
    {
        public SnmpDocumentStruct()
        {
            Version = "1";
            Groups = new List<SnmpGroupStruct>();
        }

        [JsonProperty("version")]
        public string Version { get; set; }

        [JsonProperty("group")]
        public List<SnmpGroupStruct> Groups { get; set; }
    }

    [JsonObject]
    public class SnmpGroupStruct
    {
        public SnmpGroupStruct()
        {
            Devices = new List<SnmpDeviceStruct>();
        }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("device")]
        public List<SnmpDeviceStruct> Devices { get; set; }
    }
}
