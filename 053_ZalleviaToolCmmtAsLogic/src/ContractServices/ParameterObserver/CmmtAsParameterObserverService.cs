/*
 * Gives the parameter observer base class two CMMT-AS address sets: the parameters observed by
 * default and the ones whose values use bit format. Both lists are built on first read and cached
 * in a field. Because the service is exported as Shared, every consumer sees the same list
 * instances for the whole lifetime of the container.
 */
using Zallevia.ParameterObserver.Contract;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.LogicBase.ContractServices.ParameterObserver;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Collections.Generic;
using System.Composition;

namespace Zallevia.Tool.CmmtAs.Logic.ContractServices.ParameterObserver
{
    [Export(typeof(IParameterObserverService)), Shared]
    public class CmmtAsParameterObserverService : ParameterObserverService
    {
        /// <summary>
        /// Null until the first read of DefaultObservableParameterAddresses, then holds the cached
        /// list.
        /// </summary>
        private List<ParameterAddress> _defaultObservableParameters;
        public override IEnumerable<ParameterAddress> DefaultObservableParameterAddresses
        {
            get
            {
                // Lazy fill: only the first read builds the list; later reads skip straight to the
                // return.
                if (_defaultObservableParameters == null)
                {
                    _defaultObservableParameters = new List<ParameterAddress>();

                    // Twelve addresses are added in a fixed order, and that order is what readers
                    // enumerate.
                    _defaultObservableParameters.Add(ParameterAddresses.P1_172_0_0);
                    _defaultObservableParameters.Add(ParameterAddresses.P1_840_0_0);
                    _defaultObservableParameters.Add(ParameterAddresses.P1_90_0_0);
                    _defaultObservableParameters.Add(ParameterAddresses.P1_128_0_0);
                    _defaultObservableParameters.Add(ParameterAddresses.P1_2216_0_0);
                    _defaultObservableParameters.Add(ParameterAddresses.P1_1210_0_0);
                    _defaultObservableParameters.Add(ParameterAddresses.P1_86_0_0);
                    _defaultObservableParameters.Add(ParameterAddresses.P1_814_0_0);
                    _defaultObservableParameters.Add(ParameterAddresses.P1_634_0_0);
                    _defaultObservableParameters.Add(ParameterAddresses.P1_6310_0_0);
                    _defaultObservableParameters.Add(ParameterAddresses.P0_653_0_0);
                    _defaultObservableParameters.Add(ParameterAddresses.P1_87_0_0);
                }
                // Returns the cached List itself rather than a copy, so each read yields the same
                // object.
                return _defaultObservableParameters;
            }
        }

        /// <summary>
        /// Same lazy caching as above, for the addresses whose values use bit format.
        /// </summary>
        private List<ParameterAddress> _bitFormatValuesAddresses;
        public override IEnumerable<ParameterAddress> BitFormatValuesAddresses
        {
            get
            {
                if (_bitFormatValuesAddresses == null)
                {
                    _bitFormatValuesAddresses = new List<ParameterAddress>();

                    // Only this single address is treated as bit format.
                    _bitFormatValuesAddresses.Add(ParameterAddresses.P1_4688_0_0);
                }
                return _bitFormatValuesAddresses;
            }
        }
    }
}
