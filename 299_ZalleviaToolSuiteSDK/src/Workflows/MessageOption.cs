/*
 * Holds one choice offered in a message: a label, a numeric id, and flags marking the default and
 * the cancel choice. Four predefined instances take their labels from the nested Localized class,
 * which picks them once from the current thread's UI culture. Two options are equal only when all
 * four values match. The hash uses only Id, which equal options always share.
 */
using System.Collections.Generic;
using System.Threading;

namespace Zallevia.ToolSuite.SDK.Workflows
{
    public class MessageOption
    {
        public MessageOption(string label, int id, bool isDefault, bool isCancel)
        {
            Label = label;
            Id = id;
            IsDefault = isDefault;
            IsCancel = isCancel;
        }

        public MessageOption(string label, int id)
            : this(label, id, false, false)
        {
        }

        public string Label { get; }
        public int Id { get; }
        public bool IsDefault { get; }
        public bool IsCancel { get; }

        #region Predefined

        /// <summary>
        /// The predefined ids are 1 to 4; only Ok is the default and only Cancel is the cancel
        /// choice. Reading Localized here runs its static constructor while MessageOption itself is
        /// being initialized.
        /// </summary>
        public static MessageOption Cancel { get; } = new MessageOption(Localized.Cancel, 1, false, true);
        public static MessageOption No { get; } = new MessageOption(Localized.No, 2);
        public static MessageOption Ok { get; } = new MessageOption(Localized.Ok, 3, true, false);
        public static MessageOption Yes { get; } = new MessageOption(Localized.Yes, 4);

        #endregion Predefined

        #region Comparisons

        public override bool Equals(object obj)
        {
            var other = obj as MessageOption;
            // This goes through the overloaded ==, which resolves to object.Equals(other, null)
            // and returns without calling this method again.
            if (other == null)
            {
                return false;
            }
            return other.Id == Id && other.IsDefault == IsDefault && other.IsCancel == IsCancel && other.Label == Label;
        }

        public override int GetHashCode()
        {
            // Options with the same Id but different labels hash alike yet are unequal, which is
            // allowed for hash codes.
            return Id.GetHashCode();
        }

        /// <summary>
        /// The static object.Equals returns true for the same reference or two nulls and false when
        /// only one side is null; otherwise it calls the override, so neither operator recurses.
        /// </summary>
        public static bool operator ==(MessageOption a, MessageOption b) => Equals(a, b);

        public static bool operator !=(MessageOption a, MessageOption b) => !Equals(a, b);

        #endregion Comparisons

        #region Localized labels

        private static class Localized
        {
            private static readonly Dictionary<string, string> LocalizedStrings;

            static Localized()
            {
                LocalizedStrings = new Dictionary<string, string>();
                // The culture is read once, on the thread that first touches Localized, and later
                // changes to CurrentUICulture do not update the labels. The two-letter name means
                // "de-AT" matches "de"; any language besides de, fr and es gets the English
                // labels.
                var culture = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
                switch (culture)
                {
                    case "de":
                        LocalizedStrings["Ok"] = "Ok";
                        LocalizedStrings["Yes"] = "Ja";
                        LocalizedStrings["No"] = "Nein";
                        LocalizedStrings["Cancel"] = "Abbrechen";
                        break;

                    case "fr":
                        LocalizedStrings["Ok"] = "Ok";
                        LocalizedStrings["Yes"] = "Oui";
                        LocalizedStrings["No"] = "Non";
                        LocalizedStrings["Cancel"] = "Annuler";
                        break;

                    case "es":
                        LocalizedStrings["Ok"] = "Ok";
                        LocalizedStrings["Yes"] = "Sí";
                        LocalizedStrings["No"] = "No";
                        LocalizedStrings["Cancel"] = "Cancelar";
                        break;

                    default:
                        LocalizedStrings["Ok"] = "Ok";
                        LocalizedStrings["Yes"] = "Yes";
                        LocalizedStrings["No"] = "No";
                        LocalizedStrings["Cancel"] = "Cancel";
                        break;
                }
            }

            /// <summary>
            /// Every branch of the switch sets all four keys, so these lookups cannot miss.
            /// </summary>
            public static string Ok => LocalizedStrings["Ok"];
            public static string Yes => LocalizedStrings["Yes"];
            public static string No => LocalizedStrings["No"];
            public static string Cancel => LocalizedStrings["Cancel"];
        }

        #endregion Localized labels
    }
}
