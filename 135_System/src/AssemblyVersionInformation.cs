namespace System {
    internal static class AssemblyVersionInformation {
        internal const string AssemblyProduct = "Zallevia Application Framework";
        internal const string AssemblyCompany = "Zallevia AG & Co. KG";
        /// <summary>
        /// The three version constants carry identical values, so editing one alone makes them
        /// disagree.
        /// </summary>
        internal const string AssemblyVersion = "1.3.0.2";
        internal const string AssemblyFileVersion = "1.3.0.2";
        internal const string AssemblyInformationalVersion = "1.3.0.2";
        internal const string AssemblyMetadata_hgrepo = "https://repo.example/faf_file_format";
        internal const string AssemblyMetadata_hghash = "869a173b885f";
        internal const string AssemblyCopyright = "© Zallevia AG & Co. KG. All rights reserved.";
    }
}
