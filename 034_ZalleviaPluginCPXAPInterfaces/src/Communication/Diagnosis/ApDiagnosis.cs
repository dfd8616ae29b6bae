/*
 * Pairs a diagnosis definition with a device diagnosis entry. At construction it fixes the origin
 * and a description whose placeholders are filled from the entry's argument bytes. The remaining
 * properties read through to the two sources and give null or a default value when a source is
 * null.
 */
using Zallevia.Engp.Methods.AP.Diagnosis;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis
{
    public class ApDiagnosis
    {
        /// <summary>
        /// Matches a '%' followed by one character from the ASCII range 'A' to 'z'.
        /// </summary>
        private static readonly Regex FormatSpecifierRegex = new Regex(@"%[A-z]", RegexOptions.Compiled);

        public ApDiagnosis(ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition.IDiagnosisDefinition diagnosisDefinition,
            ApDeviceDiagnosisEntry apDeviceDiagnosisEntry)
        {
            DiagnosisDefinition = diagnosisDefinition;
            ApDeviceDiagnosisEntry = apDeviceDiagnosisEntry;
            Origin = GetDiagnosisOrigin(ApDeviceDiagnosisEntry);
            // Null when there is no definition. Without an entry, the arguments are null and the
            // description is returned with its placeholders intact.
            Description = GetArgumentsIncludedDiagnosisDescription(DiagnosisDefinition?.Description.Value, 
                ApDeviceDiagnosisEntry?.Arguments);
        }

        public ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition.IDiagnosisDefinition DiagnosisDefinition { get; }
        public ApDeviceDiagnosisEntry ApDeviceDiagnosisEntry { get; }
        public IDiagnosisAddress DiagnosisAddress => DiagnosisDefinition?.Address;
        /// <summary>
        /// A missing entry gives the enum's default value instead of null.
        /// </summary>
        public ApDiagnosisStatus DiagnosisStatus => ApDeviceDiagnosisEntry?.Status ?? default(ApDiagnosisStatus);
        public string Name => DiagnosisDefinition?.Name.Value;
        public string Description { get; }
        public ApDiagnosisOrigin Origin { get; }

        private static string GetArgumentsIncludedDiagnosisDescription(string description, IReadOnlyList<byte> arguments)
        {
            if (description == null)
            {
                return null;
            }

            Match match;
            var argumentCounter = 0;
            // Searches again from the start of the string after each replacement. A byte's decimal
            // text never contains '%', so each pass consumes one placeholder. For example, "Ch %d
            // val %d" with [3, 200] becomes "Ch 3 val 200". With only [3], the second %d stays.
            while ((match = FormatSpecifierRegex.Match(description)).Success)
            {
                if (arguments == null || argumentCounter == arguments.Count)
                {
                    break;
                }

                var formatSpecifier = match.Groups[0];
                description = description.Remove(formatSpecifier.Index, formatSpecifier.Length)
                    .Insert(formatSpecifier.Index, arguments[argumentCounter].ToString());
                argumentCounter++;
            }

            return description;
        }

        /// <summary>
        /// Precedence follows the order of the checks: module flag, then submodules, inputs and
        /// outputs. For example, an entry with both input and output channels yields InputChannel.
        /// </summary>
        private static ApDiagnosisOrigin GetDiagnosisOrigin(ApDeviceDiagnosisEntry entry)
        {
            if (entry == null)
            {
                return ApDiagnosisOrigin.Unknown;
            }
            if (entry.IsModuleDiagnostic)
            {
                return ApDiagnosisOrigin.Module;
            }
            if (entry.SubModules.Any())
            {
                return ApDiagnosisOrigin.SubModule;
            }
            if (entry.InputChannels.Any())
            {
                return ApDiagnosisOrigin.InputChannel;
            }
            if (entry.OutputChannels.Any())
            {
                return ApDiagnosisOrigin.OutputChannel;
            }

            return ApDiagnosisOrigin.Unknown;
        }
    }
}
