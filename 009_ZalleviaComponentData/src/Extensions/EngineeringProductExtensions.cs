using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Device;
using System.Linq;

namespace Zallevia.ComponentData.Extensions
{
    /// <summary>
    /// Extension methods for the <see cref="EngineeringProductData"/> class.
    /// </summary>
    public static class EngineeringProductExtensions
    {
        public const string AltIdentificationsParamName = "AltIdentifications";

        /// <summary>
        /// Sets the alternative identifications of the given product.
        /// </summary>
        /// <param name="ep">The engineering product.</param>
        /// <param name="altIdentifications">The alternative identifiations.</param>
        public static void SetAltIdentifications(this EngineeringProductData ep,
            AlternativeIdentifications altIdentifications)
        {
            // Creates the parameter set when the product has none, and assigns it back so the new
            // set is kept.
            var parameterSet = ep.ParameterSet ?? new ParameterSetData();
            // Stored as a string parameter; GetAltIdentifications reads it back through
            // AlternativeIdentifications.Parse.
            var parameterData = new ParameterData<string>(AltIdentificationsParamName, altIdentifications.ToString());
            parameterSet.AddOrReplaceParameter(parameterData);
            ep.ParameterSet = parameterSet;
        }

        /// <summary>
        /// Sets the alternative identifications of the given product.
        /// </summary>
        /// <param name="ep">The engineering product.</param>
        /// <param name="altIdentifications">The alternative identifiations.</param>
        public static void SetAltIdentifications(this IEngineeringProduct ep, AlternativeIdentifications altIdentifications)
        {
            // Only updates an existing parameter: SetValue does nothing when the parameter is
            // missing, so nothing is added here.
            ep.ParameterSet.SetValue(AltIdentificationsParamName, altIdentifications.ToString());
        }

        /// <summary>
        /// Gets the alternative identifications of the given product.
        /// </summary>
        /// <param name="ep">The engineering product.</param>
        /// <returns>Returns the <see cref="AlternativeIdentifications"/> of the given product if specifed, otherwise <c>null</c>.</returns>
        public static AlternativeIdentifications GetAltIdentifications(this EngineeringProductData ep)
        {
            // A product without a parameter set gives null, the same as one without the parameter.
            var paramData = ep.ParameterSet?.FirstOrDefault(p => p.Name == AltIdentificationsParamName);
            if (paramData != null)
                return AlternativeIdentifications.Parse(paramData.GetValue<string>());
            else
                return null;
        }

        /// <summary>
        /// Gets the alternative identifications of the given product.
        /// </summary>
        /// <param name="ep">The engineering product.</param>
        /// <returns>Returns the <see cref="AlternativeIdentifications"/> of the given product if specifed, otherwise <c>null</c>.</returns>
        public static AlternativeIdentifications GetAltIdentifications(this IEngineeringProduct ep)
        {
            // Unlike the data overload, a null ParameterSet is not guarded here.
            var paramData = ep.ParameterSet.Parameters.FirstOrDefault(p => p.Name == AltIdentificationsParamName);
            if (paramData != null)
                return AlternativeIdentifications.Parse(paramData.GetValue<string>());
            else
                return null;
        }

        /// <summary>
        /// Removes the alternative identifications of the given product.
        /// </summary>
        /// <param name="ep">The engineering product.</param>
        /// <returns>Returns <c>true</c>, if the parameter could be removed, otherwise <c>false</c>.</returns>
        public static bool RemoveAltIdentifications(this EngineeringProductData ep)
        {
            var paramSet = ep.ParameterSet;
            if (paramSet == null)
                return false;

            // Only the first parameter with this name is removed.
            var index = paramSet.FindIndex(p => p.Name == AltIdentificationsParamName);
            if (index >= 0)
            {
                paramSet.RemoveAt(index);
                // An emptied set is reset to null so the product looks as if it never had
                // parameters.
                if (paramSet.Count == 0)
                    ep.ParameterSet = null;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Removes the alternative identifications of the given product.
        /// </summary>
        /// <param name="ep">The engineering product.</param>
        /// <returns>Returns <c>true</c>, if the parameter could be removed, otherwise <c>false</c>.</returns>
        public static bool RemoveAltIdentifications(this IEngineeringProduct ep)
        {
            return ep.ParameterSet.RemoveParameters(AltIdentificationsParamName);
        }
    }
}
