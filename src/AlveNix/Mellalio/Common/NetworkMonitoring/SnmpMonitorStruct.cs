/*
 * Models one monitored OID with a display name and an optional rule, with value equality over all
 * three and a Clone that also copies the rule.
 */
using Newtonsoft.Json;

namespace AlveNix.Mellalio.Common.NetworkMonitoring
{
    [JsonObject]
    public class SnmpMonitorStruct : System.IEquatable<SnmpMonitorStruct>
    {
        [JsonProperty("description")]
        public string Name { get; set; }

        [JsonProperty("oid")]
        public string OID { get; set; }

        [JsonProperty("rule")]
        public SnmpRuleStruct Rule { get; set; }

        public bool Equals(SnmpMonitorStruct other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Rules compare through SnmpRuleStruct.Equals, which looks only at Description and
            // AlertIf, so monitors whose rules differ only in current value, error or alert state
            // still compare equal.
            return Equals(other.Name, Name) &&
                   Equals(other.OID, OID) &&
                   Equals(other.Rule, Rule);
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

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((SnmpMonitorStruct)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var result = (Name != null ? Name.GetHashCode() : 0);
                result = (result * 397) ^ (OID != null ? OID.GetHashCode() : 0);
                result = (result * 397) ^ (Rule != null ? Rule.GetHashCode() : 0);
                return result;
            }
        }

        public SnmpMonitorStruct Clone()
        {
            // The rule is cloned rather than shared, so setting Current or InAlert on the copy
            // leaves the original monitor's rule unchanged.
            var clone = (SnmpMonitorStruct)MemberwiseClone();
            clone.Rule = Rule != null ? Rule.Clone() : null;
            return clone;
        }
    }
}
