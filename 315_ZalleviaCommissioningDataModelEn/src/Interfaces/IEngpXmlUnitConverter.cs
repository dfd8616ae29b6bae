namespace Zallevia.Commissioning.DataModel.EngpXml.Interfaces
{
    using Commissioning.Common.Types;
    using Zallevia.Commissioning.DataModel.EngpXml.Helpers;
    using ProductDefinition.Interfaces.UnitConverter;

    /// <summary>
    /// Defines a set of methods and properties that a unit converter
    /// must implement to provide the functionality to convert navigation in engp xml.
    /// </summary>
    public interface IEngpXmlUnitConverter : IUnitConverter
    {
        /// <summary>
        /// Gets or sets the faktor f1.
        /// </summary>
        /// <value>
        /// The faktor f1.
        /// </value>
        float GearboxFactor { get; set; }

        /// <summary>
        /// Gets or sets the gearbox.
        /// </summary>
        /// <value>
        /// The gearbox.
        /// </value>
        Fraction Gearbox { get; set; }

        /// <summary>
        /// Gets or sets the feed constant.
        /// </summary>
        /// <value>
        /// The feed constant.
        /// </value>
        Fraction FeedConstant { get; set; }

        /// <summary>
        /// Gets or sets the gearbox and feed constant.
        /// </summary>
        /// <value>
        /// The gearbox and feed constant.
        /// </value>
        Fraction GearboxAndFeedConstant { get; set; }

        /// <summary>
        /// Gets or sets the faktor gk.
        /// </summary>
        /// <value>
        /// The faktor gk.
        /// </value>
        float FeedConstantFactor { get; set; }

        /// <summary>
        /// Gets or sets the faktor gk.
        /// </summary>
        /// <value>
        /// The faktor gk.
        /// </value>
        float GearboxAndFeedConstantFactor { get; set; }

        /// <summary>
        /// Gets the factor for conversion between user units of position.
        /// </summary>
        /// <param name="sourceUnit">The source unit.</param>
        /// <param name="targetUnit">The target unit.</param>
        /// <param name="conversionFactor">The conversion factor.</param>
        /// <returns>True if success</returns>
        bool GetFactorForUnitX(UserUnit sourceUnit, UserUnit targetUnit, ref float conversionFactor);

        /// <summary>
        /// Gets the conversion between user units of position as two integer fractions instead of
        /// one float factor, so position values can be scaled exactly without float rounding. The
        /// static pair is numerator and denominator of the fixed part of the conversion. The
        /// dynamic pair is numerator and denominator of the part that depends on gearbox and feed
        /// constant. All four are passed by ref and are only meaningful when the method returns
        /// true. A caller should treat a false result as "no conversion available" and leave its
        /// values untouched rather than use the ref arguments.
        /// </summary>
        bool GetFractionsForUnitX(UserUnit sourceUnit, UserUnit targetUnit, ref int numeratorStatic, ref int denominatorStatic, ref int numeratorDynamic, ref int denominatorDynamic);

        /// <summary>
        /// Gets the factor for conversion between user units of speed.
        /// </summary>
        /// <param name="sourceUnit">The source unit.</param>
        /// <param name="targetUnit">The target unit.</param>
        /// <param name="conversionFactor">The conversion factor.</param>
        /// <returns>
        /// True if success
        /// </returns>
        bool GetFactorForUnitV(UserUnit sourceUnit, UserUnit targetUnit, ref float conversionFactor);

        /// <summary>
        /// Gets the factor for conversion between user units of acceleration.
        /// </summary>
        /// <param name="sourceUnit">The source unit.</param>
        /// <param name="targetUnit">The target unit.</param>
        /// <param name="conversionFactor">The conversion factor.</param>
        /// <returns>
        /// True if success
        /// </returns>
        bool GetFactorForUnitA(UserUnit sourceUnit, UserUnit targetUnit, ref float conversionFactor);

        /// <summary>
        /// Gets the factor for conversion between user units of jerk.
        /// </summary>
        /// <param name="sourceUnit">The source unit.</param>
        /// <param name="targetUnit">The target unit.</param>
        /// <param name="conversionFactor">The conversion factor.</param>
        /// <returns>
        /// True if success
        /// </returns>
        bool GetFactorForUnitJ(UserUnit sourceUnit, UserUnit targetUnit, ref float conversionFactor);

        /// <summary>
        /// Gets the number decimal places for different units.
        /// </summary>
        /// <param name="selectedUnit">The selected unit.</param>
        /// <param name="noDecimalPlaces">The no decimal places.</param>
        /// <returns>True if success</returns>
        bool GetNumberOfDecimalPlacesForUnitX(UserUnit selectedUnit, ref uint noDecimalPlaces);

        /// <summary>
        /// Gets the conversion factor for position to speed.
        /// </summary>
        /// <param name="selectedUnit">The selected unit.</param>
        /// <param name="factor">The factor.</param>
        /// <returns></returns>
        bool GetConversionFactorPositionToSpeed(UserUnit selectedUnit, ref float factor);

        /// <summary>
        /// Gets the time base for unit v in s.
        /// </summary>
        /// <param name="selectedUnit">The selected unit.</param>
        /// <param name="timeBaseInS">The time base in ms.</param>
        /// <returns></returns>
        bool GetTimeBaseForUnitV(UserUnit selectedUnit, ref float timeBaseInS);

        /// <summary>
        /// Gets the time base for unit a in s.
        /// </summary>
        /// <param name="selectedUnit">The selected unit.</param>
        /// <param name="timeBaseInS">The time base in ms.</param>
        /// <returns></returns>
        bool GetTimeBaseForUnitA(UserUnit selectedUnit, ref float timeBaseInS);

        /// <summary>
        /// Gets the time base for unit j in s.
        /// </summary>
        /// <param name="selectedUnit">The selected unit.</param>
        /// <param name="timeBaseInS">The time base in ms.</param>
        /// <returns></returns>
        bool GetTimeBaseForUnitJ(UserUnit selectedUnit, ref float timeBaseInS);

        /// <summary>
        /// Converts position values between two units of measure.
        /// </summary>
        /// <param name="sourceUnit">The source unit.</param>
        /// <param name="targetUnit">The target unit.</param>
        /// <param name="sourceValue">The source value.</param>
        /// <param name="targetValue">The target value.</param>
        /// <returns>
        /// True if success
        /// </returns>
        bool ConvertUnitX(UserUnit sourceUnit, UserUnit targetUnit, long sourceValue, ref long targetValue);

        /// <summary>
        /// Converts position values between two units of measure.
        /// </summary>
        /// <param name="sourceUnit">The source unit.</param>
        /// <param name="targetUnit">The target unit.</param>
        /// <param name="sourceValue">The source value.</param>
        /// <param name="targetValue">The target value.</param>
        /// <returns>
        /// True if success
        /// </returns>
        bool ConvertUnitX(UserUnit sourceUnit, UserUnit targetUnit, float sourceValue, ref float targetValue);
        
        /// <summary>
        /// Converts speed values between two units of measure.
        /// </summary>
        /// <param name="sourceUnit">The source unit.</param>
        /// <param name="targetUnit">The target unit.</param>
        /// <param name="sourceValue">The source value.</param>
        /// <param name="targetValue">The target value.</param>
        /// <returns>True if success</returns>
        bool ConvertUnitV(UserUnit sourceUnit, UserUnit targetUnit, float sourceValue, ref float targetValue);

        /// <summary>
        /// Converts acceleration values between two units of measure.
        /// </summary>
        /// <param name="sourceUnit">The source unit.</param>
        /// <param name="targetUnit">The target unit.</param>
        /// <param name="sourceValue">The source value.</param>
        /// <param name="targetValue">The target value.</param>
        /// <returns>
        /// True if success
        /// </returns>
        bool ConvertUnitA(UserUnit sourceUnit, UserUnit targetUnit, float sourceValue, ref float targetValue);

        /// <summary>
        /// Converts jerk values between two units of measure.
        /// </summary>
        /// <param name="sourceUnit">The source unit.</param>
        /// <param name="targetUnit">The target unit.</param>
        /// <param name="sourceValue">The source value.</param>
        /// <param name="targetValue">The target value.</param>
        /// <returns>
        /// True if success
        /// </returns>
        bool ConvertUnitJ(UserUnit sourceUnit, UserUnit targetUnit, float sourceValue, ref float targetValue);

        /// <summary>
        /// Gets the dynamic factor for converting speed acceleration jerk.
        /// </summary>
        /// <param name="sourceUnit">The source unit.</param>
        /// <param name="targetUnit">The target unit.</param>
        /// <returns>
        /// Returns the factor as float
        /// </returns>
        float GetDynamicFactorForConvertingSpeedAccelerationJerk(UserUnit sourceUnit, UserUnit targetUnit);
    }
}
