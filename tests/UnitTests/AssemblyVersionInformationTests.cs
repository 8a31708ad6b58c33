/*
 * Checks that the assembly holding SnmpDeviceStruct carries the version and title kept in
 * AssemblyVersionInformation.
 */
using System;
using System.Reflection;
using AlveNix.Mellalio.Common.NetworkMonitoring;
using Xunit;

namespace UnitTests
{
    public class AssemblyVersionInformationTests
    {
        [Fact]
        public void Assembly_CarriesVersionAndTitleFromConstants()
        {
            var assembly = typeof(SnmpDeviceStruct).Assembly;

            // The version constant is a string, so it is parsed into a Version before the
            // comparison.
            Assert.Equal(new Version(AssemblyVersionInformation.AssemblyVersion), assembly.GetName().Version);
            Assert.Equal(AssemblyVersionInformation.AssemblyTitle, assembly.GetCustomAttribute<AssemblyTitleAttribute>().Title);
        }
    }
}
