/*
 * Enumerations for SNMP protocol version, value type, authentication and encryption algorithms,
 * and device status.
 */
namespace AlveNix.Mellalio.Common.NetworkMonitoring
{
    public enum SnmpVersion
    {
        v1,
        v1_v2,
        /// <summary>
        /// v3 is set to 3 while v1 and v1_v2 are 0 and 1, so no member has the value 2.
        /// </summary>
        v3 = 3
    }

    public enum SnmpType
    {
        Int,
        Text
    }

    public enum SnmpAuth
    {
        MD5,
        SHA1,
        None
    }

    public enum SnmpEnc
    {
        DES,
        AES128,
        AES192,
        AES256,
        TripleDES,
        None
    }

    public enum SnmpDeviceStatus
    {
        Online,
        Offline,
        Alert,
        Unknown
    }

    public enum SnmpAuthenticationType
    {
        SHA,
        MD5
    }
}
