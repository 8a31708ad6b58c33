namespace System
{
    /// <summary>
    /// Shared constants for the assembly attributes. The InternalsVisibleTo entries name the
    /// assemblies given access to internal members.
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
        internal const string AssemblyVersion = "15.1.4.12497";
        internal const string AssemblyFileVersion = "15.1.4.12497";
        internal const string AssemblyTitle = "AlveNix Common";
    }
}
