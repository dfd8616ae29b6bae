/*
 * Parses each embedded file set once into Apdd objects and keeps the results, the failures and
 * summaries of their codes. Each of the three instances is created lazily through Lazy, which by
 * default runs its factory only once, even under concurrent access.
 */
using Zallevia.Common.Contract.IO;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Zallevia.FunctionTool.APServices.ApddHandling.DeviceDescription
{
    public class EmbeddedApddProvider
    {
        private static readonly Lazy<EmbeddedApddProvider> LazyRelease = new Lazy<EmbeddedApddProvider>(() =>
            new EmbeddedApddProvider(nameof(Release), EmbeddedApddFiles.Release));

        private static readonly Lazy<EmbeddedApddProvider> LazyDevelopment = new Lazy<EmbeddedApddProvider>(() =>
            new EmbeddedApddProvider(nameof(Development), EmbeddedApddFiles.Development));

        private static readonly Lazy<EmbeddedApddProvider> LazyStable = new Lazy<EmbeddedApddProvider>(() =>
            new EmbeddedApddProvider(nameof(Stable), EmbeddedApddFiles.Stable));

        public static EmbeddedApddProvider Release => LazyRelease.Value;

        public static EmbeddedApddProvider Development => LazyDevelopment.Value;

        public static EmbeddedApddProvider Stable => LazyStable.Value;

        private EmbeddedApddProvider(string name, IReadOnlyList<IFileInfo> apddFiles)
        {
            this.Name = name;

            var stopwatch = new Stopwatch();
            stopwatch.Start();
            // Bad files do not make reading throw; they come back in failures together with their
            // exceptions. For example, 10 files with 2 failing give 8 descriptions and 8
            // ApddFiles.
            this.DeviceDescriptions = ApddReader.Read(apddFiles, out var failures).ToArray();
            this.InvalidApddFiles = failures;
            // Except also removes duplicate entries from the file list.
            this.ApddFiles = apddFiles.Except(failures.Select(inv => inv.File)).ToArray();
            this.OrderCodes = this.DeviceDescriptions.Select(dd => dd.OrderCode).Distinct().ToArray();
            this.PartNumbers = this.DeviceDescriptions.Select(dd => dd.PartNumber).Distinct().ToArray();
            // The measured duration covers parsing and building the code summaries.
            this.CreationDuration = stopwatch.Elapsed;
        }

        public string Name { get; }

        public IFileInfo[] ApddFiles { get; }

        public (IFileInfo File, Exception Reason)[] InvalidApddFiles { get; }

        public Apdd[] DeviceDescriptions { get; }

        public string[] OrderCodes { get; }

        public uint[] PartNumbers { get; }

        public TimeSpan CreationDuration { get; }
    }
}
