/*
 * Base for factories that turn a data container into a translation interpretation result: Accepts
 * reports whether the container can be handled, and Create builds the result, with both receiving
 * a callback for timing information.
 */
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using System;

namespace Zallevia.ProductDefinition.EngpXmlHandling
{
	public abstract class TranslationInterpreterFactory<T> where T: ITranslationInterpretationResult
	{
		public abstract bool Accepts(DataContainer dataContainer, Action<TimeMeasureInformation> reportTimeMeasureInformation);
		public abstract T Create(DataContainer dataContainer, Action<TimeMeasureInformation> reportTimeMeasureInformation);
	}
}
