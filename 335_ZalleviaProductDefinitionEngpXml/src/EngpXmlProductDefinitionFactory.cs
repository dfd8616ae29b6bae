/*
 * Builds product definitions from data containers by handing each one to the first of several
 * version-specific XML interpreters that says it supports the container. The interpreters are
 * created once in the constructor with the shared logger and timing callback, and they are asked
 * in list order, starting with the current interpreter and then from XSD 0.15 down to 0.9.
 * Supports and Create both run the same search, so a container is accepted exactly when some
 * interpreter would build it.
 */
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterCurrent;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_10;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_11;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_12;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_13;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_14;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_15;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ProductDefinition.EngpXmlHandling
{


	public class EngpXmlProductDefinitionFactory : IConcreteProductDefinitionFactory
	{

		private readonly IReadOnlyList<IConcreteProductDefinitionFactory> _factories;

		public EngpXmlProductDefinitionFactory(IProductDefinitionHandlingLogger logger, Action<TimeMeasureInformation> reportTimeMeasureInformation)
		{
			// Order matters because GetFactory stops at the first match; if two interpreters both
			// accepted a container, the one listed earlier would build it.
			_factories = new List<IConcreteProductDefinitionFactory>
			{
				new DeviceXmlInterpreterCurrent(logger, reportTimeMeasureInformation),
				new DeviceXmlInterpreterXSD0_15(logger, reportTimeMeasureInformation),
				new DeviceXmlInterpreterXSD0_14(logger, reportTimeMeasureInformation),
				new DeviceXmlInterpreterXSD0_13(logger, reportTimeMeasureInformation),
				new DeviceXmlInterpreterXSD0_12(logger, reportTimeMeasureInformation),
				new DeviceXmlInterpreterXSD0_11(logger, reportTimeMeasureInformation),
				new DeviceXmlInterpreterXSD0_10(logger, reportTimeMeasureInformation),
				new DeviceXmlInterpreterXSD0_9(logger, reportTimeMeasureInformation)

			};
		}

		public IProductDefinition Create(DataContainer dataContainer)
		{
			return Create(dataContainer, null);
		}

		public IProductDefinition Create(DataContainer dataContainer, IProductDefinition associatedProductDefinition)
		{
			// A null container or one without content returns null before any interpreter is
			// asked; Supports makes no such check and passes the container straight on.
			if (dataContainer?.GetContent() == null)
			{
				return null;
			}

			var factory = GetFactory(dataContainer);

			return factory?.Create(dataContainer, associatedProductDefinition);
		}

		public bool Supports(DataContainer dataContainer)
		{
			return GetFactory(dataContainer) != null;
		}

		/// <summary>
		/// Calls Supports on each interpreter until one returns true; null means that no
		/// interpreter accepts the container, which Create turns into a null result.
		/// </summary>
		private IConcreteProductDefinitionFactory GetFactory(DataContainer dataContainer)
		{
			return _factories.FirstOrDefault(x => x.Supports(dataContainer));
		}

	}
}
