using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU
{
    /// <summary>
    /// Contains exportation Data
    /// </summary>
    public class PNUExportData
    {
        /// <summary>
        /// The default value var
        /// </summary>
        private readonly BoolVar m_DefaultValueVar;

        /// <summary>
        /// True, if the parameter is developer only, otherwise false
        /// </summary>
        private readonly bool m_DeveloperOnly;

        /// <summary>
        /// Returns true, if the paramter is a comment, otherwise false
        /// </summary>
        private readonly bool m_IsComment;

        /// <summary>
        /// True, if the parameter is read-only, otherwise false
        /// </summary>
        private readonly bool m_ReadOnly;

        /// <summary>
        /// The variable
        /// </summary>
        private readonly Variable m_Variable;

        /// <summary>
        /// Initializes a new instance of the <see cref="PNUExportData"/> class.
        /// </summary>
        /// <param name="variable">The variable.</param>
        /// <param name="readOnly">if set to <c>true</c> [read only].</param>
        public PNUExportData(Variable variable) : this(variable, false)
        {
        }

        public PNUExportData(Variable variable, bool readOnly) : this(null, variable, readOnly, null, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PNUExportData"/> class.
        /// </summary>
        /// <param name="variable">The variable.</param>
        /// <param name="readOnly">if set to <c>true</c> [read only].</param>
        /// <param name="developerOnly">if set to <c>true</c> [developer only].</param>
        public PNUExportData(Variable variable, bool readOnly, bool developerOnly)
            : this(null, variable, readOnly, false, null, null, developerOnly)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PNUExportData"/> class.
        /// </summary>
        /// <param name="variable">The variable.</param>
        /// <param name="readOnly">if set to <c>true</c> [read only].</param>
        /// <param name="defaultValueVar">The default value var.</param>
        public PNUExportData(Variable variable, bool readOnly, BoolVar defaultValueVar)
            : this(null, variable, readOnly, defaultValueVar, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PNUExportData"/> class.
        /// </summary>
        /// <param name="variable">The variable.</param>
        /// <param name="readOnly">if set to <c>true</c> [read only].</param>
        /// <param name="deviceFactorName">Name of the device factor.</param>
        public PNUExportData(Variable variable, bool readOnly, String deviceFactorName)
            : this(null, variable, readOnly, null, deviceFactorName)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PNUExportData"/> class.
        /// </summary>
        /// <param name="variable">The variable.</param>
        /// <param name="readOnly">if set to <c>true</c> [read only].</param>
        /// <param name="defaultValueVar">The default value var.</param>
        /// <param name="deviceFactorName">Name of the device factor.</param>
        public PNUExportData(Variable variable, bool readOnly, BoolVar defaultValueVar, String deviceFactorName)
            : this(null, variable, readOnly, false, defaultValueVar, deviceFactorName, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PNUExportData"/> class.
        /// </summary>
        /// <param name="variable">The variable.</param>
        /// <param name="readOnly">if set to <c>true</c> [read only].</param>
        /// <param name="isComment">if set to <c>true</c> [is comment].</param>
        /// <param name="defaultValueVar">The default value var.</param>
        /// <param name="deviceFactorName">Name of the device factor.</param>
        /// <param name="developerOnly">if set to <c>true</c> [developer only].</param>
        public PNUExportData(Variable variable, bool readOnly, bool isComment, BoolVar defaultValueVar,
                             String deviceFactorName, bool developerOnly)
            : this(null, variable, readOnly, isComment, defaultValueVar, deviceFactorName, developerOnly)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PNUExportData"/> class.
        /// </summary>
        /// <param name="translationKey">The translation key.</param>
        /// <param name="variable">The variable.</param>
        /// <param name="readOnly">if set to <c>true</c> [read only].</param>
        public PNUExportData(String translationKey, Variable variable, bool readOnly)
            : this(translationKey, variable, readOnly, null, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PNUExportData"/> class.
        /// </summary>
        /// <param name="translationKey">The translation key.</param>
        /// <param name="variable">The variable.</param>
        /// <param name="readOnly">if set to <c>true</c> [read only].</param>
        /// <param name="developerOnly">if set to <c>true</c> [developer only].</param>
        public PNUExportData(String translationKey, Variable variable, bool readOnly, bool developerOnly)
            : this(translationKey, variable, readOnly, false, null, null, developerOnly)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PNUExportData"/> class.
        /// </summary>
        /// <param name="translationKey">The translation key.</param>
        /// <param name="variable">The variable.</param>
        /// <param name="readOnly">if set to <c>true</c> [read only].</param>
        /// <param name="defaultValueVar">The default value var.</param>
        public PNUExportData(String translationKey, Variable variable, bool readOnly, BoolVar defaultValueVar)
            : this(translationKey, variable, readOnly, defaultValueVar, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PNUExportData"/> class.
        /// </summary>
        /// <param name="translationKey">The translation key.</param>
        /// <param name="variable">The variable.</param>
        /// <param name="readOnly">if set to <c>true</c> [read only].</param>
        /// <param name="deviceFactorName">Name of the device factor.</param>
        public PNUExportData(String translationKey, Variable variable, bool readOnly, String deviceFactorName)
            : this(translationKey, variable, readOnly, null, deviceFactorName)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PNUExportData"/> class.
        /// </summary>
        /// <param name="translationKey">The translation key.</param>
        /// <param name="variable">The variable.</param>
        /// <param name="readOnly">if set to <c>true</c> [read only].</param>
        /// <param name="defaultValueVar">The default value var.</param>
        /// <param name="deviceFactorName">Name of the device factor.</param>
        public PNUExportData(String translationKey, Variable variable, bool readOnly, BoolVar defaultValueVar,
                             string deviceFactorName)
            : this(translationKey, variable, readOnly, false, defaultValueVar, deviceFactorName, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PNUExportData"/> class.
        /// </summary>
        /// <param name="translationKey">The translation key.</param>
        /// <param name="variable">The variable.</param>
        /// <param name="readOnly">if set to <c>true</c> [read only].</param>
        /// <param name="isComment">if set to <c>true</c> [is comment].</param>
        /// <param name="defaultValueVar">The default value var.</param>
        /// <param name="deviceFactorName">Name of the device factor.</param>
        /// <param name="developerOnly">if set to <c>true</c> [developer only].</param>
        public PNUExportData(String translationKey, Variable variable, bool readOnly, bool isComment,
                             BoolVar defaultValueVar, String deviceFactorName, bool developerOnly)
        {
            // All other constructors end here; flags left out by a shorter overload default to
            // false, names and default value to null.
            TranslationKey = translationKey;
            m_Variable = variable;
            m_ReadOnly = readOnly;
            m_IsComment = isComment;
            m_DefaultValueVar = defaultValueVar;
            DeviceFactorName = deviceFactorName;
            m_DeveloperOnly = developerOnly;
            // Starts exportable; only the setter can mark it otherwise.
            IsNotExportable = false;
        }

        /// <summary>
        /// Gets the default value var.
        /// </summary>
        /// <value>The default value var.</value>
        public BoolVar DefaultValueVar
        {
            get { return m_DefaultValueVar; }
        }

        /// <summary>
        /// Gets or sets the name of the device factor.
        /// </summary>
        /// <value>The name of the device factor.</value>
        public String DeviceFactorName { get; set; }

        /// <summary>
        /// Returns true, if its a Comment Variable, otherwise false
        /// </summary>
        public bool IsComment
        {
            get { return m_IsComment; }
        }

        /// <summary>
        /// Returns true, if its a Developer only Parameter, otherwise false
        /// </summary>
        public bool IsDeveloperOnlyParameter
        {
            get { return m_DeveloperOnly; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is not exportable.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is not exportable; otherwise, <c>false</c>.
        /// </value>
        public bool IsNotExportable { get; set; }

        /// <summary>
        /// Returns true, if the Parameter is read-only, otherwise false.
        /// </summary>
        public bool IsReadOnlyParameter
        {
            get { return m_ReadOnly; }
        }

        /// <summary>
        /// Returns true, if the Parameter is a string parameter, otherwise false.
        /// </summary>
        public bool IsStringParameter
        {
            // True only for string variables; a null variable gives false.
            get { return m_Variable is StringVar; }
        }

        /// <summary>
        /// Gets the variable.
        /// </summary>
        /// <value>The variable.</value>
        public Variable Variable
        {
            get { return m_Variable; }
        }

        /// <summary>
        /// Gets or sets the translation key.
        /// </summary>
        /// <value>The translation key.</value>
        public string TranslationKey { get; set; }

    }
}
