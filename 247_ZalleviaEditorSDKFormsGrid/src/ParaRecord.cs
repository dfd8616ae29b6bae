/*
 * Models a parameter as a composite variable with four named children, Parameter, Value,
 * DisplayFormat and EditFormat, plus optional enumeration entries, a flags switch and validators.
 * CopyTo pushes each child's value into a child of the same name on another composite variable.
 * When the target has a Value child, CopyTo also gives it a new enum list and new validators built
 * from this record's. The copy constructor binds the four fields by name and clones the optional
 * collections.
 */
using System;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.EditorSDK.Forms.Grid
{
    /// <summary>
    /// Represents a device parameter entity.
    /// </summary>
    public class ParaRecord : ComplexVar
    {
        #region Constructors

        /// <summary>
        /// The children are added under these names, and the copy constructor and CopyTo look them
        /// up by name, so a rename here must be matched there.
        /// </summary>
        private ParaRecord()
        {
            nameVar = new SimpleVar("string", "Parameter");
            valueVar = new SimpleVar("variant", "Value");
            displayFormatVar = new SimpleVar("string", "DisplayFormat");
            editFormatVar = new SimpleVar("string", "EditFormat");
            Add(nameVar);
            Add(valueVar);
            Add(displayFormatVar);
            Add(editFormatVar);
        }

        public ParaRecord(string name, Variant value) : this()
        {
            nameVar.Value = name;
            valueVar.Value = value;
        }

        public ParaRecord(string name, Variant value, string displayFormat, string editFormat) : this(name, value)
        {
            displayFormatVar.Value = displayFormat;
            editFormatVar.Value = editFormat;
        }

        /// <summary>
        /// The four fields are fetched by name from this instance's children rather than taken from
        /// source; each cast throws InvalidCastException if that child is not a SimpleVar.
        /// </summary>
        protected ParaRecord(ParaRecord source, bool beginInit, bool excludeExpressions)
            : base(source, beginInit, excludeExpressions)
        {
            nameVar = (SimpleVar) this["Parameter"];
            valueVar = (SimpleVar) this["Value"];
            displayFormatVar = (SimpleVar) this["DisplayFormat"];
            editFormatVar = (SimpleVar) this["EditFormat"];
            flags = source.flags;

            if (source.enumEntries != null)
                enumEntries = (ParaEnum) source.enumEntries.Clone();

            if (source.validators != null)
                validators = (ValidatorCollection) source.validators.Clone(beginInit, excludeExpressions);
        }

        #endregion

        #region Init

        /// <summary>
        /// Validators enter init together with the base; with no validators only the base runs.
        /// </summary>
        protected override void DoBeginInit()
        {
            base.DoBeginInit();

            if (validators != null)
                validators.BeginInit();
        }

        /// <summary>
        /// Validators leave init together with the base, matching DoBeginInit.
        /// </summary>
        protected override void DoEndInit()
        {
            base.DoEndInit();

            if (validators != null)
                validators.EndInit();
        }

        #endregion

        #region Properties

        /// <summary>
        /// This bool is handed to the ParaEnum that CopyEnum builds for a target.
        /// </summary>
        public bool Flags
        {
            get { return flags; }
            set
            {
                flags = value;
            }
        }

        #endregion

        #region Methods

        public void AddEnumEntry(string text, int value)
        {
            // A null text throws before the enum list is created; the list is created only on
            // first use.
            if (text == null) throw new ArgumentNullException("text");

            if (enumEntries == null) enumEntries = new ParaEnum();
            enumEntries.Add(text, value);
        }

        public void AddValidator(Validator validator)
        {
            // A null validator throws before the collection is created; the collection is created
            // only on first use.
            if (validator == null) throw new ArgumentNullException("validator");

            if (validators == null) validators = new ValidatorCollection();
            validators.Add(validator);
        }

        public virtual void CopyTo(Variable target)
        {
            // A target that is not a composite variable is left unchanged. Values are copied only
            // for names present on both sides; other children are skipped.
            var record = target as ComplexVar;
            if (record != null)
            {
                foreach (Variable source in this)
                    if (record.Contains(source.Name))
                        record[source.Name].Value = source.Value;

                if (record.Contains("Value"))
                {
                    var valueVar = record["Value"] as SimpleVar;
                    // A Value child of any other kind throws VarException after the child values
                    // have already been copied.
                    if (valueVar == null)
                        throw new VarException("ParaRecord.CopyTo(): Value var is not a SimpleVar!");

                    CopyEnum(valueVar);
                    CopyValidators(valueVar);
                }
            }
        }

        protected void CopyEnum(SimpleVar target)
        {
            if (enumEntries != null)
            {
                // The target gets a new list built with the flags setting, holding the same
                // entries, instead of this record's list.
                var enums = new ParaEnum(flags);
                foreach (ParaEnumEntry enumEntry in enumEntries)
                    enums.Add(enumEntry);
                target.EnumEntries = enums;
            }
        }

        protected void CopyValidators(SimpleVar target)
        {
            // Each validator is rebuilt from its expression and message; nothing is removed from
            // the target first.
            if (validators != null)
            {
                foreach (Validator validator in validators)
                    target.AddValidator(new Validator(validator.Expression, validator.Message));
            }
        }

        #endregion

        #region Fields

        private readonly SimpleVar nameVar;
        private readonly SimpleVar valueVar;
        private readonly SimpleVar displayFormatVar;
        private readonly SimpleVar editFormatVar;
        private bool flags;
        private ParaEnum enumEntries;
        private ValidatorCollection validators;

        #endregion
    }
}
