/*
 * Extends the base communication adapter with two read-only flags that are fixed when the adapter
 * is built. They mark whether its parameters count as commissioning or as identification
 * parameters. Both constructors pass their leading arguments unchanged to the matching base
 * constructor and only then store the flags.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
    public class CMAXCommunicationAdapter : Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter
    {
        private bool commissioningParameter = false;
        private bool identificationParameter = false;

        public CMAXCommunicationAdapter(string translationKey, string[] uploadMethods, string[] downloadMethods,
            Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit[] synchronisationUnits
            , bool commissioningParameter, bool identificationParameter)
            : base(translationKey, uploadMethods, downloadMethods, synchronisationUnits)
        {
            this.commissioningParameter = commissioningParameter;
            this.identificationParameter = identificationParameter;
        }
        /// <summary>
        /// Works like the first constructor but also passes disableWhenTabPageInvisible to the
        /// base. The flags are handled the same way.
        /// </summary>
        public CMAXCommunicationAdapter(string translationKey, string[] uploadMethods, string[] downloadMethods,
            Zallevia.TORNETOR.PlugInBase.Drives.Communication.SynchronisationUnit[] synchronisationUnits, bool disableWhenTabPageInvisible
            , bool commissioningParameter, bool identificationParameter)
            : base(translationKey, uploadMethods, downloadMethods, synchronisationUnits, disableWhenTabPageInvisible)
        {
            this.commissioningParameter = commissioningParameter;
            this.identificationParameter = identificationParameter;
        }

        /// <summary>
        /// Returns the commissioning flag given to the constructor. It has no setter, so the value
        /// stays fixed for the adapter's lifetime.
        /// </summary>
        public bool IsCommissioningParameter
        {
            get { return commissioningParameter; }
        }

        public bool IsIdentificationParameter
        {
            get { return identificationParameter; }
        }
    }
}
