/*
 * Holds an alert rule's text fields plus the InAlert, Current and Error values that
 * SnmpDeviceStruct.Status reads to decide a device's status. Equality and hashing use only
 * Description and AlertIf, so changing InAlert, Current, Error or DontEvaluate never alters a
 * rule's equality or hash.
 */
using System;
using Newtonsoft.Json;

namespace AlveNix.Mellalio.Common.NetworkMonitoring
{
    [JsonObject]
    public class SnmpRuleStruct : IEquatable<SnmpRuleStruct>
    {
        /// <summary>
        /// AlertIf and Description start as empty strings, but Current and Error start null; Status
        /// treats null and empty alike through string.IsNullOrEmpty.
        /// </summary>
        public SnmpRuleStruct()
        {
            AlertIf = string.Empty;
            Description = string.Empty;
            InAlert = false;
            DontEvaluate = false;
        }

        [JsonProperty("dontEvaluate")]
        public bool DontEvaluate { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("alertif")]
        public string AlertIf { get; set; }

        [JsonProperty("inalert")]
        public bool InAlert { get; set; }

        [JsonProperty("current")]
        public string Current { get; set; }

        [JsonProperty("error")]
        public string Error { get; set; }

        /// <summary>
        /// A shallow copy is complete here, since every field is a string or a bool.
        /// </summary>
        public SnmpRuleStruct Clone()
        {
            return (SnmpRuleStruct)MemberwiseClone();
        }

        #region IEquatable<SnmpRuleStruct> Members
        public bool Equals(SnmpRuleStruct other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return Equals(other.Description, Description) &&
                Equals(other.AlertIf, AlertIf);
        }

        #endregion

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

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((SnmpRuleStruct)obj);
        }

        /// <summary>
        /// Hashes the same two fields Equals uses, so equal rules always share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var result = (Description != null ? Description.GetHashCode() : 0);
                result = (result * 397) ^ (AlertIf != null ? AlertIf.GetHashCode() : 0);
                return result;
            }
        }
    }
}
