using System;
using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle(AssemblyVersionInformation.AssemblyTitle)]
[assembly: AssemblyProduct(AssemblyVersionInformation.AssemblyProduct)]
[assembly: AssemblyCompany(AssemblyVersionInformation.AssemblyCompany)]
[assembly: AssemblyCopyright(AssemblyVersionInformation.AssemblyCopyright)]
[assembly: AssemblyVersion(AssemblyVersionInformation.AssemblyVersion)]
[assembly: AssemblyFileVersion(AssemblyVersionInformation.AssemblyFileVersion)]
[assembly: InternalsVisibleTo(AssemblyVersionInformation.InternalsVisibleTo)]
[assembly: InternalsVisibleTo(AssemblyVersionInformation.InternalsVisibleTo_1)]
[assembly: InternalsVisibleTo(AssemblyVersionInformation.InternalsVisibleTo_2)]
[assembly: InternalsVisibleTo(AssemblyVersionInformation.InternalsVisibleTo_3)]

namespace System
{
    /// <summary>
    /// Attribute arguments must be compile-time constants, which is why these are const fields
    /// rather than static properties.
    /// </summary>
    internal static class AssemblyVersionInformation
    {
        internal const string InternalsVisibleTo = "UnitTests";
        internal const string InternalsVisibleTo_1 = "UnitTests.Mono";
        internal const string InternalsVisibleTo_2 = "UnitTests.Windows";
        internal const string InternalsVisibleTo_3 = "AlveNix";
        internal const string AssemblyProduct = "Common";
        internal const string AssemblyCompany = "AlveNix";
        internal const string AssemblyCopyright = "AlveNix &#x00A9; 2008";
        /// <summary>
        /// AssemblyVersion forms part of the assembly identity, while AssemblyFileVersion only sets
        /// the file version resource; here both carry the same value.
        /// </summary>
        internal const string AssemblyVersion = "15.1.4.12497";
        internal const string AssemblyFileVersion = "15.1.4.12497";
        internal const string AssemblyTitle = "AlveNix Common";
    }
}
