/*
 * Holds three optional feature settings, IsProxy, KokaInvisible and KokaNeedProxy, as ints.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class OptionalFeatures
    {
        #region Constructors and Destructors

        /// <summary>
        /// These are ints rather than bools, so any int value is accepted. The constructor order is
        /// alphabetical, with isProxy first.
        /// </summary>
        public OptionalFeatures(int isProxy, int kokaInvisible, int kokaNeedProxy)
        {
            KokaInvisible = kokaInvisible;
            KokaNeedProxy = kokaNeedProxy;
            IsProxy = isProxy;
        }

        #endregion

        #region Public Properties

        public int KokaInvisible { get; }
        public int KokaNeedProxy { get; }
        public int IsProxy { get; }

        #endregion
    }
}
