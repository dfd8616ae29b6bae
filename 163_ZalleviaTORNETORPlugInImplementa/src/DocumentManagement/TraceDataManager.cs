/*
 * Turns a saved trace data document into an array of chart-ready trace containers, one for each
 * recorded channel. GetTraceData opens the stream through a document template and reads the
 * timing, unit-system and accuracy settings once for the whole document. It then hands each
 * channel, together with those settings, to CreateTraceContainer. That method switches on the
 * channel's source code to choose a translated name, a physical value, a display unit and a string
 * tag, and converts the raw samples into display numbers. The conversions and the name lookups
 * both go through the service provider given to the constructor. The static helpers at the end
 * pick a random dark plot color for the signals that build their own physical value.
 */
using System;
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
    /// <summary>
    /// Its only state is the service provider, so each GetTraceData call works only from the stream
    /// it is given plus whatever the provider returns at that moment. Nothing from one load is kept
    /// for the next.
    /// </summary>
    public class TraceDataManager
    {
        /// <summary>
        /// Stores the provider exactly as passed, with no null check. Every later parameter lookup,
        /// translation lookup and display value conversion in this class is routed through it.
        /// </summary>
        public TraceDataManager(IEditorServiceProvider serviceProvider)
        {
            // Assigned only here, so the provider stays the same for the whole life of the
            // instance.
            ServiceProvider = serviceProvider;
        }

        /// <summary>
        /// Private setter; nothing in this class writes it after construction.
        /// </summary>
        private IEditorServiceProvider ServiceProvider { get; set; }

        /// <summary>
        /// Calls ParamsAccessor.GetParams again on every read rather than holding a copy, so each
        /// read reflects what the provider returns at that moment. CreateTraceContainer reads it
        /// once per channel, only to reach the enumeration entries of the first trace channel's
        /// configuration for the display name.
        /// </summary>
        private ICMMOBaseVarsT Params
        {
            get
            {
                // Each access goes back to the accessor; the result is not stored in a field here.
                return ParamsAccessor.GetParams(ServiceProvider);
            }
        }

        /// <summary>
        /// Re-fetched from the provider on every read, like Params. Its value is passed straight to
        /// GetTranslatedText so that channel names come out in the active language.
        /// </summary>
        private CMMOBaseTranslationTable Translations
        {
            get
            {
                return TranslationsAccessor.GetTranslations(ServiceProvider);
            }
        }

        /// <summary>
        /// Reads a whole trace document from the stream and returns one container for each channel,
        /// in the channels' own order. A document with no channels gives an empty array. An
        /// exception from opening the document, from a unit conversion or from an unsupported unit
        /// system ends the call without returning any partial result.
        /// </summary>
        public TraceContainer[] GetTraceData(System.IO.Stream stream)
        {
            // A new template is created for each call, so no document state is shared between
            // loads.
            TraceDataDocumentTemplate dt = new TraceDataDocumentTemplate();
            // The explicit cast throws InvalidCastException if the template returns a document of
            // any other type. The document is only used locally and is not kept after the method
            // returns.
            TraceDataDocument td = (TraceDataDocument) dt.OpenDocument(stream);

            // Capacity is set to the channel count, because exactly one container is added for
            // each channel.
            List<TraceContainer> traceContainers = new List<TraceContainer>(td.TraceChannels.Length);

            // Resolution, PreValueCount, unit system and accuracy are document-wide values, so
            // every channel gets the same time axis and the same unit choice.
            foreach (var channel in td.TraceChannels)
            {
                // The unit-system index is shifted down by one to a zero-based value, so a stored
                // 1 becomes 0 (millimetre) and a stored 4 becomes 3 (degree). A stored 0 becomes
                // -1, which only the position, velocity and acceleration channels reject, with
                // NotSupportedException. Convert.ToInt32 throws OverflowException for a numeric
                // value outside the int range.
                traceContainers.Add(CreateTraceContainer(channel, td.Resolution, td.PreValueCount, Convert.ToInt32(td.SystemOfMeasurementIndex) - 1, Convert.ToInt32(td.Accuracy)));
            }

            // Copies the list into the array type the caller expects; the order of the containers
            // matches the order of the channels.
            return traceContainers.ToArray();
        }

        /// <summary>
        /// Builds one container for one channel. The time axis is set first; then a switch on the
        /// channel's source code picks the name, the physical basis and the conversion. If no case
        /// matches the source code, the container is still returned, with only SampleInterval and
        /// XMin set, and has no name, no basis and no values.
        /// </summary>
        private TraceContainer CreateTraceContainer(TraceChannel traceChannel, uint resolution, uint preValueCount, int systemOfMeasurementIndex, int accuracy)
        {
            TraceContainer traceDataContainer = new TraceContainer();
            // Dividing by 1000.0 forces floating point, so a small resolution keeps its fraction.
            // For example, resolution 250 gives a SampleInterval of 0.25, and resolution 1 gives
            // 0.001 rather than the integer result 0.
            traceDataContainer.SampleInterval = resolution / 1000.0;
            // The samples taken before the trigger are placed left of zero. With preValueCount 40
            // and SampleInterval 0.25, XMin is -10. The uint count is multiplied by a double, so
            // the product is a double and the negation cannot wrap the way an unsigned value
            // would.
            traceDataContainer.XMin = preValueCount * traceDataContainer.SampleInterval * -1;
            // The three sets are created fresh for each channel and chained: the type set is built
            // on the unit set, and the value set on the type set. Because of this, the predefined
            // physical values and units used below come from the same chain.
            PhysicalUnitSet punitSet = new PhysicalUnitSet();
            PhysicalTypeSet ptypeSet = new PhysicalTypeSet(punitSet);
            PhysicalValueSet pvalueSet = new PhysicalValueSet(ptypeSet);

            // Source is compared against TracedData values cast to int. Any code without a case
            // falls out of the switch and skips naming and value conversion entirely.
            switch (traceChannel.Source)
            {
                case (int)TracedData.Iactual:
                    // The display name comes from the NumericData enumeration of the first
                    // configured trace channel (Channel[0]), looked up by this channel's source
                    // code, whichever channel is actually being built. If the configuration has no
                    // channels, the index access throws.
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.Iactual, Translations);
                    // Uses the predefined ActualCurrent value in amperes over a millisecond time
                    // axis. Current channels ignore the unit-system index, so they never throw
                    // NotSupportedException.
                    traceDataContainer.SetPhysicalBasis(pvalueSet.ActualCurrent, punitSet.Ampere, ptypeSet.Time, punitSet.Millisecond, "Current");
                    // The output array has the same length as the raw samples; an empty channel
                    // gives an empty value array.
                    double[] iActualData = new double[traceChannel.Values.Length];
                    for (int i = 0; i < iActualData.Length; ++i)
                    {
                        // Each raw sample is cast to int and converted by the current calculator.
                        // Unlike the position, velocity and acceleration paths, no accuracy is
                        // passed here.
                        iActualData[i] = MapToDisplayValue.CalculateCurrentDisplayValue(ServiceProvider, (int)traceChannel.Values[i]);
                    }

                    traceDataContainer.SetValues(iActualData);
                    break;
                // Handled the same way as Iactual; only the name key differs, and the physical
                // basis and conversion are the same.
                case (int)TracedData.Iactual_PowerStage:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.Iactual_PowerStage, Translations);
                    traceDataContainer.SetPhysicalBasis(pvalueSet.ActualCurrent, punitSet.Ampere, ptypeSet.Time, punitSet.Millisecond, "Current");
                    double[] iActualPowerStageData = new double[traceChannel.Values.Length];
                    for (int i = 0; i < iActualPowerStageData.Length; ++i)
                    {
                        iActualPowerStageData[i] = MapToDisplayValue.CalculateCurrentDisplayValue(ServiceProvider, (int)traceChannel.Values[i]);
                    }

                    traceDataContainer.SetValues(iActualPowerStageData);
                    break;
                // Same steps as the actual current cases, but the basis is the predefined
                // NominalCurrent value instead of ActualCurrent.
                case (int)TracedData.Inominal:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.Inominal, Translations);
                    traceDataContainer.SetPhysicalBasis(pvalueSet.NominalCurrent, punitSet.Ampere, ptypeSet.Time, punitSet.Millisecond, "Current");
                    double[] iNominalData = new double[traceChannel.Values.Length];
                    for (int i = 0; i < iNominalData.Length; ++i)
                    {
                        iNominalData[i] = MapToDisplayValue.CalculateCurrentDisplayValue(ServiceProvider, (int)traceChannel.Values[i]);
                    }

                    traceDataContainer.SetValues(iNominalData);
                    break;
                // Same as Inominal apart from the name key.
                case (int)TracedData.Inominal_PowerStage:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.Inominal_PowerStage, Translations);
                    traceDataContainer.SetPhysicalBasis(pvalueSet.NominalCurrent, punitSet.Ampere, ptypeSet.Time, punitSet.Millisecond, "Current");
                    double[] iNominalPowerStageData = new double[traceChannel.Values.Length];
                    for (int i = 0; i < iNominalPowerStageData.Length; ++i)
                    {
                        iNominalPowerStageData[i] = MapToDisplayValue.CalculateCurrentDisplayValue(ServiceProvider, (int)traceChannel.Values[i]);
                    }

                    traceDataContainer.SetValues(iNominalPowerStageData);
                    break;
                // The current error signals have no predefined physical value in the set. Instead
                // they build their own, named with the translated name, of Current type and with a
                // random dark color. The color can therefore differ every time the trace is
                // loaded.
                case (int)TracedData.IError:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.IError, Translations);
                    PhysicalValue physicalValueCurrentError = new PhysicalValue(traceDataContainer.Name, ptypeSet.Current, TraceDataManager.GenerateRandomDarkColor());
                    // Tagged "DeviationCurrent" rather than "Current", unlike the four current
                    // cases above; the unit is still amperes.
                    traceDataContainer.SetPhysicalBasis(physicalValueCurrentError, punitSet.Ampere, ptypeSet.Time, punitSet.Millisecond, "DeviationCurrent");
                    double[] iErrorData = new double[traceChannel.Values.Length];
                    for (int i = 0; i < iErrorData.Length; ++i)
                    {
                        iErrorData[i] = MapToDisplayValue.CalculateCurrentDisplayValue(ServiceProvider, (int)traceChannel.Values[i]);
                    }

                    traceDataContainer.SetValues(iErrorData);
                    break;
                // Identical to IError apart from the name key; it also gets its own random color.
                case (int)TracedData.IErrorFilt:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.IErrorFilt, Translations);
                    PhysicalValue physicalValueCurrentErrorFilt = new PhysicalValue(traceDataContainer.Name, ptypeSet.Current, TraceDataManager.GenerateRandomDarkColor());
                    traceDataContainer.SetPhysicalBasis(physicalValueCurrentErrorFilt, punitSet.Ampere, ptypeSet.Time, punitSet.Millisecond, "DeviationCurrent");
                    double[] iErrorFiltData = new double[traceChannel.Values.Length];
                    for (int i = 0; i < iErrorFiltData.Length; ++i)
                    {
                        iErrorFiltData[i] = MapToDisplayValue.CalculateCurrentDisplayValue(ServiceProvider, (int)traceChannel.Values[i]);
                    }

                    traceDataContainer.SetValues(iErrorFiltData);
                    break;
                // Position channels depend on the unit system, so the physical basis is chosen by
                // a nested switch on the zero-based index after the name is set.
                case (int)TracedData.PosActual:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.PosActual, Translations);
                    // The mapping is 0 = millimetre and 1 = inch with the linear position value,
                    // and 2 = revolution and 3 = degree with the rotative value. The string tag
                    // changes between linear and rotative at the same point.
                    switch (systemOfMeasurementIndex)
                    {
                        case 0:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.ActualPosition, punitSet.Millimeter, ptypeSet.Time, punitSet.Millisecond, "PositionLinear");
                            break;
                        case 1:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.ActualPosition, punitSet.Inch, ptypeSet.Time, punitSet.Millisecond, "PositionLinear");
                            break;
                        case 2:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.ActualPositionRotative, punitSet.Revolution, ptypeSet.Time, punitSet.Millisecond, "PositionRotative");
                            break;
                        case 3:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.ActualPositionRotative, punitSet.Degree, ptypeSet.Time, punitSet.Millisecond, "PositionRotative");
                            break;
                        // Any other index, for example -1 from a stored 0, throws
                        // NotSupportedException. This ends the whole GetTraceData call, not just
                        // this channel.
                        default:
                            throw new NotSupportedException();
                    }

                    // Values are only converted after a basis has been chosen, so an unsupported
                    // unit system throws before any sample work is done.
                    double[] posActualData = new double[traceChannel.Values.Length];
                    for (int i = 0; i < posActualData.Length; ++i)
                    {
                        // Position conversion takes the document-wide accuracy as well as the raw
                        // value, so the same raw sample can give a different display number in
                        // documents with a different accuracy.
                        posActualData[i] = MapToDisplayValue.CalculatePositionDisplayValue(ServiceProvider, (int)traceChannel.Values[i], accuracy);
                    }
                    traceDataContainer.SetValues(posActualData);
                    break;
                // Uses the same four-way unit mapping and the same predefined ActualPosition and
                // ActualPositionRotative values as PosActual; only the name key differs.
                case (int)TracedData.ActualPositionFeedbackEncoder1:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.ActualPositionFeedbackEncoder1, Translations);
                    switch (systemOfMeasurementIndex)
                    {
                        case 0:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.ActualPosition, punitSet.Millimeter, ptypeSet.Time, punitSet.Millisecond, "PositionLinear");
                            break;
                        case 1:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.ActualPosition, punitSet.Inch, ptypeSet.Time, punitSet.Millisecond, "PositionLinear");

                            break;
                        case 2:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.ActualPositionRotative, punitSet.Revolution, ptypeSet.Time, punitSet.Millisecond, "PositionRotative");

                            break;
                        case 3:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.ActualPositionRotative, punitSet.Degree, ptypeSet.Time, punitSet.Millisecond, "PositionRotative");

                            break;
                        default:
                            throw new NotSupportedException();
                    }

                    double[] actualPositionFeedbackEncoder1 = new double[traceChannel.Values.Length];
                    for (int i = 0; i < actualPositionFeedbackEncoder1.Length; ++i)
                    {
                        actualPositionFeedbackEncoder1[i] = MapToDisplayValue.CalculatePositionDisplayValue(ServiceProvider, (int)traceChannel.Values[i], accuracy);
                    }
                    traceDataContainer.SetValues(actualPositionFeedbackEncoder1);
                    break;
                // The same position treatment as PosActual, including NotSupportedException for an
                // index outside 0 to 3.
                case (int)TracedData.ActualPositionProfiler:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.ActualPositionProfiler, Translations);
                    switch (systemOfMeasurementIndex)
                    {
                        case 0:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.ActualPosition, punitSet.Millimeter, ptypeSet.Time, punitSet.Millisecond, "PositionLinear");
                            break;
                        case 1:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.ActualPosition, punitSet.Inch, ptypeSet.Time, punitSet.Millisecond, "PositionLinear");

                            break;
                        case 2:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.ActualPositionRotative, punitSet.Revolution, ptypeSet.Time, punitSet.Millisecond, "PositionRotative");
                            break;
                        case 3:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.ActualPositionRotative, punitSet.Degree, ptypeSet.Time, punitSet.Millisecond, "PositionRotative");
                            break;
                        default:
                            throw new NotSupportedException();
                    }

                    double[] actualPositionProfiler = new double[traceChannel.Values.Length];
                    for (int i = 0; i < actualPositionProfiler.Length; ++i)
                    {
                        actualPositionProfiler[i] = MapToDisplayValue.CalculatePositionDisplayValue(ServiceProvider, (int)traceChannel.Values[i], accuracy);
                    }
                    traceDataContainer.SetValues(actualPositionProfiler);
                    break;
                // Also the same as PosActual; only the translated name distinguishes this trace.
                case (int)TracedData.ActualPositionControler:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.ActualPositionControler, Translations);
                    switch (systemOfMeasurementIndex)
                    {
                        case 0:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.ActualPosition, punitSet.Millimeter, ptypeSet.Time, punitSet.Millisecond, "PositionLinear");
                            break;
                        case 1:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.ActualPosition, punitSet.Inch, ptypeSet.Time, punitSet.Millisecond, "PositionLinear");

                            break;
                        case 2:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.ActualPositionRotative, punitSet.Revolution, ptypeSet.Time, punitSet.Millisecond, "PositionRotative");
                            break;
                        case 3:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.ActualPositionRotative, punitSet.Degree, ptypeSet.Time, punitSet.Millisecond, "PositionRotative");
                            break;
                        default:
                            throw new NotSupportedException();
                    }

                    double[] actualPositionControler = new double[traceChannel.Values.Length];
                    for (int i = 0; i < actualPositionControler.Length; ++i)
                    {
                        actualPositionControler[i] = MapToDisplayValue.CalculatePositionDisplayValue(ServiceProvider, (int)traceChannel.Values[i], accuracy);
                    }
                    traceDataContainer.SetValues(actualPositionControler);
                    break;
                // Like the actual position cases, but the basis uses the predefined
                // NominalPosition and NominalPositionRotative values.
                case (int)TracedData.PosSetpoint:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.PosSetpoint, Translations);
                    switch (systemOfMeasurementIndex)
                    {
                        case 0:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.NominalPosition, punitSet.Millimeter, ptypeSet.Time, punitSet.Millisecond, "PositionLinear");
                            break;
                        case 1:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.NominalPosition, punitSet.Inch, ptypeSet.Time, punitSet.Millisecond, "PositionLinear");
                            break;
                        case 2:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.NominalPositionRotative, punitSet.Revolution, ptypeSet.Time, punitSet.Millisecond, "PositionRotative");
                            break;
                        case 3:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.NominalPositionRotative, punitSet.Degree, ptypeSet.Time, punitSet.Millisecond, "PositionRotative");
                            break;
                        default:
                            throw new NotSupportedException();
                    }

                    double[] posSetPointData = new double[traceChannel.Values.Length];
                    for (int i = 0; i < posSetPointData.Length; ++i)
                    {
                        posSetPointData[i] = MapToDisplayValue.CalculatePositionDisplayValue(ServiceProvider, (int)traceChannel.Values[i], accuracy);
                    }

                    traceDataContainer.SetValues(posSetPointData);
                    break;
                // Identical to PosSetpoint apart from the name key.
                case (int)TracedData.PosSetpointFilt:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.PosSetpointFilt, Translations);
                    switch (systemOfMeasurementIndex)
                    {
                        case 0:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.NominalPosition, punitSet.Millimeter, ptypeSet.Time, punitSet.Millisecond, "PositionLinear");
                            break;
                        case 1:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.NominalPosition, punitSet.Inch, ptypeSet.Time, punitSet.Millisecond, "PositionLinear");
                            break;
                        case 2:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.NominalPositionRotative, punitSet.Revolution, ptypeSet.Time, punitSet.Millisecond, "PositionRotative");
                            break;
                        case 3:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.NominalPositionRotative, punitSet.Degree, ptypeSet.Time, punitSet.Millisecond, "PositionRotative");
                            break;
                        default:
                            throw new NotSupportedException();
                    }

                    double[] posSetPointFiltData = new double[traceChannel.Values.Length];
                    for (int i = 0; i < posSetPointFiltData.Length; ++i)
                    {
                        posSetPointFiltData[i] = MapToDisplayValue.CalculatePositionDisplayValue(ServiceProvider, (int)traceChannel.Values[i], accuracy);
                    }

                    traceDataContainer.SetValues(posSetPointFiltData);
                    break;
                // Same nominal position mapping as PosSetpoint.
                case (int)TracedData.NominalPositionControler:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.NominalPositionControler, Translations);
                    switch (systemOfMeasurementIndex)
                    {
                        case 0:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.NominalPosition, punitSet.Millimeter, ptypeSet.Time, punitSet.Millisecond, "PositionLinear");
                            break;
                        case 1:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.NominalPosition, punitSet.Inch, ptypeSet.Time, punitSet.Millisecond, "PositionLinear");
                            break;
                        case 2:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.NominalPositionRotative, punitSet.Revolution, ptypeSet.Time, punitSet.Millisecond, "PositionRotative");
                            break;
                        case 3:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.NominalPositionRotative, punitSet.Degree, ptypeSet.Time, punitSet.Millisecond, "PositionRotative");
                            break;
                        default:
                            throw new NotSupportedException();
                    }
                    double[] nominalPositionControler = new double[traceChannel.Values.Length];
                    for (int i = 0; i < nominalPositionControler.Length; ++i)
                    {
                        nominalPositionControler[i] = MapToDisplayValue.CalculatePositionDisplayValue(ServiceProvider, (int)traceChannel.Values[i], accuracy);
                    }

                    traceDataContainer.SetValues(nominalPositionControler);
                    break;
                // Same nominal position mapping again; the raw samples go through the same
                // position conversion with accuracy.
                case (int)TracedData.NominalPositionProfiler:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.NominalPositionProfiler, Translations);
                    switch (systemOfMeasurementIndex)
                    {
                        case 0:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.NominalPosition, punitSet.Millimeter, ptypeSet.Time, punitSet.Millisecond, "PositionLinear");
                            break;
                        case 1:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.NominalPosition, punitSet.Inch, ptypeSet.Time, punitSet.Millisecond, "PositionLinear");
                            break;
                        case 2:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.NominalPositionRotative, punitSet.Revolution, ptypeSet.Time, punitSet.Millisecond, "PositionRotative");
                            break;
                        case 3:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.NominalPositionRotative, punitSet.Degree, ptypeSet.Time, punitSet.Millisecond, "PositionRotative");
                            break;
                        default:
                            throw new NotSupportedException();
                    }
                    double[] nominalPositionProfiler = new double[traceChannel.Values.Length];
                    for (int i = 0; i < nominalPositionProfiler.Length; ++i)
                    {
                        nominalPositionProfiler[i] = MapToDisplayValue.CalculatePositionDisplayValue(ServiceProvider, (int)traceChannel.Values[i], accuracy);
                    }

                    traceDataContainer.SetValues(nominalPositionProfiler);
                    break;
                // The following error signals build their own physical value in each branch:
                // Position type for indexes 0 and 1, and PositionRotative for 2 and 3. Each branch
                // draws a new random dark color. The tags are "FollowingErrorLinear" and
                // "FollowingErrorRotative".
                case (int)TracedData.PosError:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.PosError, Translations);
                    switch (systemOfMeasurementIndex)
                    {
                        case 0:
                            // The translated name assigned above is reused as the physical value's
                            // name, so the name must be set before this line.
                            PhysicalValue physicalValueLinear = new PhysicalValue(traceDataContainer.Name, ptypeSet.Position, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueLinear, punitSet.Millimeter, ptypeSet.Time, punitSet.Millisecond, "FollowingErrorLinear");
                            break;
                        case 1:
                            PhysicalValue physicalValueLinearInch = new PhysicalValue(traceDataContainer.Name, ptypeSet.Position, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueLinearInch, punitSet.Inch, ptypeSet.Time, punitSet.Millisecond, "FollowingErrorLinear");
                            break;
                        case 2:
                            PhysicalValue physicalValueRotative = new PhysicalValue(traceDataContainer.Name, ptypeSet.PositionRotative, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueRotative, punitSet.Revolution, ptypeSet.Time, punitSet.Millisecond, "FollowingErrorRotative");
                            break;
                        case 3:
                            PhysicalValue physicalValueRotativeDeg = new PhysicalValue(traceDataContainer.Name, ptypeSet.PositionRotative, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueRotativeDeg, punitSet.Degree, ptypeSet.Time, punitSet.Millisecond, "FollowingErrorRotative");
                            break;
                        default:
                            throw new NotSupportedException();
                    }

                    double[] posErrorData = new double[traceChannel.Values.Length];
                    for (int i = 0; i < posErrorData.Length; ++i)
                    {
                        posErrorData[i] = MapToDisplayValue.CalculatePositionDisplayValue(ServiceProvider, (int)traceChannel.Values[i], accuracy);
                    }
                    traceDataContainer.SetValues(posErrorData);
                    break;
                // Identical to PosError apart from the name key; it uses the same four branches
                // and tags.
                case (int)TracedData.PosErrorFilt:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.PosErrorFilt, Translations);
                    switch (systemOfMeasurementIndex)
                    {
                        case 0:
                            PhysicalValue physicalValueLinear = new PhysicalValue(traceDataContainer.Name, ptypeSet.Position, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueLinear, punitSet.Millimeter, ptypeSet.Time, punitSet.Millisecond, "FollowingErrorLinear");
                            break;
                        case 1:
                            PhysicalValue physicalValueLinearInch = new PhysicalValue(traceDataContainer.Name, ptypeSet.Position, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueLinearInch, punitSet.Inch, ptypeSet.Time, punitSet.Millisecond, "FollowingErrorLinear");
                            break;
                        case 2:
                            PhysicalValue physicalValueRotative = new PhysicalValue(traceDataContainer.Name, ptypeSet.PositionRotative, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueRotative, punitSet.Revolution, ptypeSet.Time, punitSet.Millisecond, "FollowingErrorRotative");
                            break;
                        case 3:
                            PhysicalValue physicalValueRotativeDeg = new PhysicalValue(traceDataContainer.Name, ptypeSet.PositionRotative, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueRotativeDeg, punitSet.Degree, ptypeSet.Time, punitSet.Millisecond, "FollowingErrorRotative");
                            break;
                        default:
                            throw new NotSupportedException();
                    }

                    double[] posErrorFiltData = new double[traceChannel.Values.Length];
                    for (int i = 0; i < posErrorFiltData.Length; ++i)
                    {
                        posErrorFiltData[i] = MapToDisplayValue.CalculatePositionDisplayValue(ServiceProvider, (int)traceChannel.Values[i], accuracy);
                    }

                    traceDataContainer.SetValues(posErrorFiltData);
                    break;
                // Velocity channels map the index to mm/s, in/s, rpm and deg/s, in that order,
                // using the predefined ActualVelocity and ActualVelocityRotative values.
                case (int)TracedData.Vactual:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.Vactual, Translations);
                    switch (systemOfMeasurementIndex)
                    {
                        case 0:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.ActualVelocity, punitSet.MillimetersPerSecond, ptypeSet.Time, punitSet.Millisecond, "VelocityLinear");
                            break;
                        case 1:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.ActualVelocity, punitSet.InchPerSecond, ptypeSet.Time, punitSet.Millisecond, "VelocityLinear");
                            break;
                        case 2:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.ActualVelocityRotative, punitSet.RevolutionsPerMinute, ptypeSet.Time, punitSet.Millisecond, "VelocityRotative");
                            break;
                        case 3:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.ActualVelocityRotative, punitSet.DegreePerSecond, ptypeSet.Time, punitSet.Millisecond, "VelocityRotative");
                            break;
                        default:
                            throw new NotSupportedException();
                    }

                    double[] velActualData = new double[traceChannel.Values.Length];
                    for (int i = 0; i < velActualData.Length; ++i)
                    {
                        // Velocity samples go through the velocity calculator with the document
                        // accuracy, in the same way positions do.
                        velActualData[i] = MapToDisplayValue.CalculateVelocityDisplayValue(ServiceProvider, (int)traceChannel.Values[i], accuracy);
                    }

                    traceDataContainer.SetValues(velActualData);
                    break;
                // Same velocity treatment as Vactual; only the name key differs.
                case (int)TracedData.ActualVelocityControler:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.ActualVelocityControler, Translations);
                    switch (systemOfMeasurementIndex)
                    {
                        case 0:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.ActualVelocity, punitSet.MillimetersPerSecond, ptypeSet.Time, punitSet.Millisecond, "VelocityLinear");
                            break;
                        case 1:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.ActualVelocity, punitSet.InchPerSecond, ptypeSet.Time, punitSet.Millisecond, "VelocityLinear");
                            break;
                        case 2:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.ActualVelocityRotative, punitSet.RevolutionsPerMinute, ptypeSet.Time, punitSet.Millisecond, "VelocityRotative");
                            break;
                        case 3:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.ActualVelocityRotative, punitSet.DegreePerSecond, ptypeSet.Time, punitSet.Millisecond, "VelocityRotative");
                            break;
                        default:
                            throw new NotSupportedException();
                    }

                    double[] actualVelocityControler = new double[traceChannel.Values.Length];
                    for (int i = 0; i < actualVelocityControler.Length; ++i)
                    {
                        actualVelocityControler[i] = MapToDisplayValue.CalculateVelocityDisplayValue(ServiceProvider, (int)traceChannel.Values[i], accuracy);
                    }
                    traceDataContainer.SetValues(actualVelocityControler);
                    break;
                // Like Vactual but with the predefined NominalVelocity and NominalVelocityRotative
                // values.
                case (int)TracedData.VNominal:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.VNominal, Translations);
                    switch (systemOfMeasurementIndex)
                    {
                        case 0:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.NominalVelocity, punitSet.MillimetersPerSecond, ptypeSet.Time, punitSet.Millisecond, "VelocityLinear");
                            break;
                        case 1:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.NominalVelocity, punitSet.InchPerSecond, ptypeSet.Time, punitSet.Millisecond, "VelocityLinear");
                            break;
                        case 2:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.NominalVelocityRotative, punitSet.RevolutionsPerMinute, ptypeSet.Time, punitSet.Millisecond, "VelocityRotative");
                            break;
                        case 3:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.NominalVelocityRotative, punitSet.DegreePerSecond, ptypeSet.Time, punitSet.Millisecond, "VelocityRotative");
                            break;
                        default:
                            throw new NotSupportedException();
                    }

                    double[] vNominalData = new double[traceChannel.Values.Length];
                    for (int i = 0; i < vNominalData.Length; ++i)
                    {
                        vNominalData[i] = MapToDisplayValue.CalculateVelocityDisplayValue(ServiceProvider, (int)traceChannel.Values[i], accuracy);
                    }
                    traceDataContainer.SetValues(vNominalData);
                    break;
                // Identical to VNominal apart from the name key.
                case (int)TracedData.NominalVelocityControler:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.NominalVelocityControler, Translations);
                    switch (systemOfMeasurementIndex)
                    {
                        case 0:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.NominalVelocity, punitSet.MillimetersPerSecond, ptypeSet.Time, punitSet.Millisecond, "VelocityLinear");
                            break;
                        case 1:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.NominalVelocity, punitSet.InchPerSecond, ptypeSet.Time, punitSet.Millisecond, "VelocityLinear");
                            break;
                        case 2:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.NominalVelocityRotative, punitSet.RevolutionsPerMinute, ptypeSet.Time, punitSet.Millisecond, "VelocityRotative");
                            break;
                        case 3:
                            traceDataContainer.SetPhysicalBasis(pvalueSet.NominalVelocityRotative, punitSet.DegreePerSecond, ptypeSet.Time, punitSet.Millisecond, "VelocityRotative");
                            break;
                        default:
                            throw new NotSupportedException();
                    }

                    double[] nominalVelocityControler = new double[traceChannel.Values.Length];
                    for (int i = 0; i < nominalVelocityControler.Length; ++i)
                    {
                        nominalVelocityControler[i] = MapToDisplayValue.CalculateVelocityDisplayValue(ServiceProvider, (int)traceChannel.Values[i], accuracy);
                    }
                    traceDataContainer.SetValues(nominalVelocityControler);
                    break;

                // Velocity errors build their own physical value of Velocity or VelocityRotative
                // type with a random dark color, tagged "DeviationVelocityLinear" or
                // "DeviationVelocityRotative". The units are the same four as for the other
                // velocity channels.
                case (int)TracedData.VError:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.VError, Translations);
                    switch (systemOfMeasurementIndex)
                    {
                        case 0:
                            PhysicalValue physicalValueLinear = new PhysicalValue(traceDataContainer.Name, ptypeSet.Velocity, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueLinear, punitSet.MillimetersPerSecond, ptypeSet.Time, punitSet.Millisecond, "DeviationVelocityLinear");
                            break;
                        case 1:
                            PhysicalValue physicalValueInch = new PhysicalValue(traceDataContainer.Name, ptypeSet.Velocity, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueInch, punitSet.InchPerSecond, ptypeSet.Time, punitSet.Millisecond, "DeviationVelocityLinear");
                            break;
                        case 2:
                            PhysicalValue physicalValueRotative = new PhysicalValue(traceDataContainer.Name, ptypeSet.VelocityRotative, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueRotative, punitSet.RevolutionsPerMinute, ptypeSet.Time, punitSet.Millisecond, "DeviationVelocityRotative");
                            break;
                        case 3:
                            PhysicalValue physicalValueDeg = new PhysicalValue(traceDataContainer.Name, ptypeSet.VelocityRotative, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueDeg, punitSet.DegreePerSecond, ptypeSet.Time, punitSet.Millisecond, "DeviationVelocityRotative");
                            break;
                        default:
                            throw new NotSupportedException();
                    }

                    double[] vErrorData = new double[traceChannel.Values.Length];
                    for (int i = 0; i < vErrorData.Length; ++i)
                    {
                        vErrorData[i] = MapToDisplayValue.CalculateVelocityDisplayValue(ServiceProvider, (int)traceChannel.Values[i], accuracy);
                    }
                    traceDataContainer.SetValues(vErrorData);
                    break;
                // Identical to VError apart from the name key.
                case (int)TracedData.VErrorFilt:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.VErrorFilt, Translations);
                    switch (systemOfMeasurementIndex)
                    {
                        case 0:
                            PhysicalValue physicalValueLinear = new PhysicalValue(traceDataContainer.Name, ptypeSet.Velocity, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueLinear, punitSet.MillimetersPerSecond, ptypeSet.Time, punitSet.Millisecond, "DeviationVelocityLinear");
                            break;
                        case 1:
                            PhysicalValue physicalValueInch = new PhysicalValue(traceDataContainer.Name, ptypeSet.Velocity, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueInch, punitSet.InchPerSecond, ptypeSet.Time, punitSet.Millisecond, "DeviationVelocityLinear");
                            break;
                        case 2:
                            PhysicalValue physicalValueRotative = new PhysicalValue(traceDataContainer.Name, ptypeSet.VelocityRotative, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueRotative, punitSet.RevolutionsPerMinute, ptypeSet.Time, punitSet.Millisecond, "DeviationVelocityRotative");
                            break;
                        case 3:
                            PhysicalValue physicalValueDeg = new PhysicalValue(traceDataContainer.Name, ptypeSet.VelocityRotative, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueDeg, punitSet.DegreePerSecond, ptypeSet.Time, punitSet.Millisecond, "DeviationVelocityRotative");
                            break;
                        default:
                            throw new NotSupportedException();
                    }

                    double[] vErrorFilt = new double[traceChannel.Values.Length];
                    for (int i = 0; i < vErrorFilt.Length; ++i)
                    {
                        vErrorFilt[i] = MapToDisplayValue.CalculateVelocityDisplayValue(ServiceProvider, (int)traceChannel.Values[i], accuracy);
                    }
                    traceDataContainer.SetValues(vErrorFilt);
                    break;
                // Units and tags match Vactual ("VelocityLinear" and "VelocityRotative"). The
                // difference is that this case builds its own physical value with a random dark
                // color instead of using the predefined ActualVelocity.
                case (int)TracedData.SpeedActual:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.SpeedActual, Translations);
                    switch (systemOfMeasurementIndex)
                    {
                        case 0:
                            PhysicalValue physicalValueLinear = new PhysicalValue(traceDataContainer.Name, ptypeSet.Velocity, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueLinear, punitSet.MillimetersPerSecond, ptypeSet.Time, punitSet.Millisecond, "VelocityLinear");
                            break;
                        case 1:
                            PhysicalValue physicalValueInch = new PhysicalValue(traceDataContainer.Name, ptypeSet.Velocity, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueInch, punitSet.InchPerSecond, ptypeSet.Time, punitSet.Millisecond, "VelocityLinear");
                            break;
                        case 2:
                            PhysicalValue physicalValueRotative = new PhysicalValue(traceDataContainer.Name, ptypeSet.VelocityRotative, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueRotative, punitSet.RevolutionsPerMinute, ptypeSet.Time, punitSet.Millisecond, "VelocityRotative");
                            break;
                        case 3:
                            PhysicalValue physicalValueDeg = new PhysicalValue(traceDataContainer.Name, ptypeSet.VelocityRotative, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueDeg, punitSet.DegreePerSecond, ptypeSet.Time, punitSet.Millisecond, "VelocityRotative");
                            break;
                        default:
                            throw new NotSupportedException();
                    }

                    double[] vspeedActualData = new double[traceChannel.Values.Length];
                    for (int i = 0; i < vspeedActualData.Length; ++i)
                    {
                        vspeedActualData[i] = MapToDisplayValue.CalculateVelocityDisplayValue(ServiceProvider, (int)traceChannel.Values[i], accuracy);
                    }

                    traceDataContainer.SetValues(vspeedActualData);
                    break;
                // Handled exactly like SpeedActual, including a newly drawn random color.
                case (int)TracedData.ActualSetSpeed:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.ActualSetSpeed, Translations);
                    switch (systemOfMeasurementIndex)
                    {
                        case 0:
                            PhysicalValue physicalValueLinear = new PhysicalValue(traceDataContainer.Name, ptypeSet.Velocity, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueLinear, punitSet.MillimetersPerSecond, ptypeSet.Time, punitSet.Millisecond, "VelocityLinear");
                            break;
                        case 1:
                            PhysicalValue physicalValueInch = new PhysicalValue(traceDataContainer.Name, ptypeSet.Velocity, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueInch, punitSet.InchPerSecond, ptypeSet.Time, punitSet.Millisecond, "VelocityLinear");
                            break;
                        case 2:
                            PhysicalValue physicalValueRotative = new PhysicalValue(traceDataContainer.Name, ptypeSet.VelocityRotative, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueRotative, punitSet.RevolutionsPerMinute, ptypeSet.Time, punitSet.Millisecond, "VelocityRotative");
                            break;
                        case 3:
                            PhysicalValue physicalValueDeg = new PhysicalValue(traceDataContainer.Name, ptypeSet.VelocityRotative, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueDeg, punitSet.DegreePerSecond, ptypeSet.Time, punitSet.Millisecond, "VelocityRotative");
                            break;
                        default:
                            throw new NotSupportedException();
                    }

                    double[] vspeedActualSetData = new double[traceChannel.Values.Length];
                    for (int i = 0; i < vspeedActualSetData.Length; ++i)
                    {
                        vspeedActualSetData[i] = MapToDisplayValue.CalculateVelocityDisplayValue(ServiceProvider, (int)traceChannel.Values[i], accuracy);
                    }

                    traceDataContainer.SetValues(vspeedActualSetData);
                    break;
                // The variable is declared before the switch and assigned in each of the four
                // branches. Because the default branch throws, the compiler sees it as definitely
                // assigned after the switch.
                case (int)TracedData.Aactual:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.Aactual, Translations);
                    PhysicalValue physicalValueAcceleration;
                    switch (systemOfMeasurementIndex)
                    {
                        case 0:
                            physicalValueAcceleration = new PhysicalValue(traceDataContainer.Name, ptypeSet.Acceleration, TraceDataManager.GenerateRandomDarkColor());
                            // The metric linear branch uses metres per second squared, not
                            // millimetres as position and velocity do. The inch branch uses inches
                            // per second squared, and the rotative branches use rpm per second and
                            // degrees per second squared.
                            traceDataContainer.SetPhysicalBasis(physicalValueAcceleration, punitSet.MetersPerSecondSquared, ptypeSet.Time, punitSet.Millisecond, "AccelerationLinear");
                            break;
                        case 1:
                            physicalValueAcceleration = new PhysicalValue(traceDataContainer.Name, ptypeSet.Acceleration, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueAcceleration, punitSet.InchPerSecondSquared, ptypeSet.Time, punitSet.Millisecond, "AccelerationLinear");
                            break;
                        case 2:
                            physicalValueAcceleration = new PhysicalValue(traceDataContainer.Name, ptypeSet.AccelerationRotative, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueAcceleration, punitSet.RevolutionsPerMinutePerSecond, ptypeSet.Time, punitSet.Millisecond, "AccelerationRotative");
                            break;
                        case 3:
                            physicalValueAcceleration = new PhysicalValue(traceDataContainer.Name, ptypeSet.AccelerationRotative, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueAcceleration, punitSet.DegreePerSecondSquared, ptypeSet.Time, punitSet.Millisecond, "AccelerationRotative");
                            break;
                        default:
                            throw new NotSupportedException();
                    }

                    double[] actualAccelerationData = new double[traceChannel.Values.Length];
                    for (int i = 0; i < actualAccelerationData.Length; ++i)
                    {
                        // Acceleration samples use their own calculator, which also takes the
                        // document accuracy.
                        actualAccelerationData[i] = MapToDisplayValue.CalculateAccelerationDisplayValue(ServiceProvider, (int)traceChannel.Values[i], accuracy);
                    }
                    traceDataContainer.SetValues(actualAccelerationData);
                    break;
                // Identical to Aactual apart from the name key and its own variable.
                case (int)TracedData.ANominal:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.ANominal, Translations);
                    PhysicalValue physicalValueNominalAcceleration;
                    switch (systemOfMeasurementIndex)
                    {
                        case 0:
                            physicalValueNominalAcceleration = new PhysicalValue(traceDataContainer.Name, ptypeSet.Acceleration, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueNominalAcceleration, punitSet.MetersPerSecondSquared, ptypeSet.Time, punitSet.Millisecond, "AccelerationLinear");
                            break;
                        case 1:
                            physicalValueNominalAcceleration = new PhysicalValue(traceDataContainer.Name, ptypeSet.Acceleration, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueNominalAcceleration, punitSet.InchPerSecondSquared, ptypeSet.Time, punitSet.Millisecond, "AccelerationLinear");
                            break;
                        case 2:
                            physicalValueNominalAcceleration = new PhysicalValue(traceDataContainer.Name, ptypeSet.AccelerationRotative, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueNominalAcceleration, punitSet.RevolutionsPerMinutePerSecond, ptypeSet.Time, punitSet.Millisecond, "AccelerationRotative");
                            break;
                        case 3:
                            physicalValueNominalAcceleration = new PhysicalValue(traceDataContainer.Name, ptypeSet.AccelerationRotative, TraceDataManager.GenerateRandomDarkColor());
                            traceDataContainer.SetPhysicalBasis(physicalValueNominalAcceleration, punitSet.DegreePerSecondSquared, ptypeSet.Time, punitSet.Millisecond, "AccelerationRotative");
                            break;
                        default:
                            throw new NotSupportedException();
                    }

                    double[] nominalAccelerationData = new double[traceChannel.Values.Length];
                    for (int i = 0; i < nominalAccelerationData.Length; ++i)
                    {
                        nominalAccelerationData[i] = MapToDisplayValue.CalculateAccelerationDisplayValue(ServiceProvider, (int)traceChannel.Values[i], accuracy);
                    }
                    traceDataContainer.SetValues(nominalAccelerationData);
                    break;
                // Temperature is always shown in degrees Celsius, whatever the unit-system index
                // is, so this case never throws NotSupportedException.
                case (int)TracedData.Temperature:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.Temperature, Translations);
                    traceDataContainer.SetPhysicalBasis(pvalueSet.Temperature, punitSet.DegreeCelsius, ptypeSet.Time, punitSet.Millisecond, "Temperature");
                    double[] temperatureData = new double[traceChannel.Values.Length];
                    for (int i = 0; i < temperatureData.Length; ++i)
                    {
                        // The temperature conversion takes no accuracy argument.
                        temperatureData[i] = MapToDisplayValue.CalculateTemperatureDisplayValue(ServiceProvider, (int)traceChannel.Values[i]);
                    }

                    traceDataContainer.SetValues(temperatureData);
                    break;
                // The raw samples are copied unscaled through GetRawValues. The basis is a stepped
                // numeric type with an integer unit, a new random dark color and the
                // "RecordNumber" tag.
                case (int)TracedData.CompensatedForceValue:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.CompensatedForceValue, Translations);
                    PhysicalValue physicalValueNumber = new PhysicalValue(traceDataContainer.Name, ptypeSet.Numeric_Stepped, TraceDataManager.GenerateRandomDarkColor());
                    traceDataContainer.SetPhysicalBasis(physicalValueNumber, punitSet.Numeric_Integer, ptypeSet.Time, punitSet.Millisecond, "RecordNumber");
                    traceDataContainer.SetValues(GetRawValues(traceChannel));
                    break;
                // Uses the same stepped numeric basis and "RecordNumber" tag as
                // CompensatedForceValue, with unscaled raw values.
                case (int)TracedData.PressureDataLogBuffer:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.PressureDataLogBuffer, Translations);
                    PhysicalValue physicalValuePressureData = new PhysicalValue(traceDataContainer.Name, ptypeSet.Numeric_Stepped, TraceDataManager.GenerateRandomDarkColor());
                    traceDataContainer.SetPhysicalBasis(physicalValuePressureData, punitSet.Numeric_Integer, ptypeSet.Time, punitSet.Millisecond, "RecordNumber");
                    traceDataContainer.SetValues(GetRawValues(traceChannel));
                    break;
                // Stepped numeric basis with unscaled raw values; the tag passed here is "Faults",
                // the same tag the Faults case uses.
                case (int)TracedData.PressureSetpoint:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.PressureSetpoint, Translations);
                    PhysicalValue physicalValueFaults = new PhysicalValue(traceDataContainer.Name, ptypeSet.Numeric_Stepped, TraceDataManager.GenerateRandomDarkColor());
                    traceDataContainer.SetPhysicalBasis(physicalValueFaults, punitSet.Numeric_Integer, ptypeSet.Time, punitSet.Millisecond, "Faults");
                    traceDataContainer.SetValues(GetRawValues(traceChannel));
                    break;
                // Stepped integer basis with the raw fault values copied as they are.
                case (int)TracedData.Faults:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.Faults, Translations);
                    PhysicalValue physicalValueFaults2 = new PhysicalValue(traceDataContainer.Name, ptypeSet.Numeric_Stepped, TraceDataManager.GenerateRandomDarkColor());
                    traceDataContainer.SetPhysicalBasis(physicalValueFaults2, punitSet.Numeric_Integer, ptypeSet.Time, punitSet.Millisecond, "Faults");
                    traceDataContainer.SetValues(GetRawValues(traceChannel));
                    break;
                // Shown in percent on a percentage type with a random dark color. The values are
                // scaled here directly rather than through a calculator.
                case (int)TracedData.I2TLevel:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.EnumEntries.GetTranslatedText((int)TracedData.I2TLevel, Translations);
                    PhysicalValue physicalValueI2TLevel = new PhysicalValue(traceDataContainer.Name, ptypeSet.Numeric_Percentage, TraceDataManager.GenerateRandomDarkColor());
                    traceDataContainer.SetPhysicalBasis(physicalValueI2TLevel, punitSet.Percent, ptypeSet.Time, punitSet.Millisecond, "I2TLevel");
                    double[] i2TData = new double[traceChannel.Values.Length];
                    for (int i = 0; i < i2TData.Length; ++i)
                    {
                        // The cast to double comes before the division, so the result keeps its
                        // fraction. For example, a raw value of 8750 becomes 87.5 and a raw value
                        // of 5 becomes 0.05.
                        i2TData[i] = (double)traceChannel.Values[i] / 100;
                    }

                    traceDataContainer.SetValues(i2TData);
                    break;
                // Digital signals take their name from the DigitalData enumeration entries of
                // Channel[0], not from NumericData. They are drawn in fixed black instead of a
                // random color.
                case (int)TracedData.PowerStageActive:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].DigitalData.EnumEntries.GetTranslatedText((int)TracedData.PowerStageActive, Translations);
                    PhysicalValue physicalValuePowerStageActive = new PhysicalValue(traceDataContainer.Name, ptypeSet.Digital, System.Drawing.Color.Black);
                    traceDataContainer.SetPhysicalBasis(physicalValuePowerStageActive, punitSet.Digital, ptypeSet.Time, punitSet.Millisecond, "PowerStageActive");
                    // Digital samples are copied unscaled, so whatever values the device recorded
                    // are plotted as they are.
                    traceDataContainer.SetValues(GetRawValues(traceChannel));
                    break;

                // Uses the predefined Enable value directly, tagged "ControllerEnable"; only the
                // name and values vary.
                case (int)TracedData.Enable:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].DigitalData.EnumEntries.GetTranslatedText((int)TracedData.Enable, Translations);
                    traceDataContainer.SetPhysicalBasis(pvalueSet.Enable, punitSet.Digital, ptypeSet.Time, punitSet.Millisecond, "ControllerEnable");
                    traceDataContainer.SetValues(GetRawValues(traceChannel));
                    break;

                case (int)TracedData.Error:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].DigitalData.EnumEntries.GetTranslatedText((int)TracedData.Error, Translations);
                    // Sets a fixed short text in addition to the translated name, and uses the
                    // predefined Error value.
                    traceDataContainer.InternationalShortText = "ERROR";
                    traceDataContainer.SetPhysicalBasis(pvalueSet.Error, punitSet.Digital, ptypeSet.Time, punitSet.Millisecond, "Error");
                    traceDataContainer.SetValues(GetRawValues(traceChannel));
                    break;

                case (int)TracedData.Warning:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].DigitalData.EnumEntries.GetTranslatedText((int)TracedData.Warning, Translations);
                    // Same pattern as Error, with the fixed short text "WARN" and the predefined
                    // Warning value.
                    traceDataContainer.InternationalShortText = "WARN";
                    traceDataContainer.SetPhysicalBasis(pvalueSet.Warning, punitSet.Digital, ptypeSet.Time, punitSet.Millisecond, "Warning");
                    traceDataContainer.SetValues(GetRawValues(traceChannel));
                    break;

                case (int)TracedData.PositionComparatorActive:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].DigitalData.EnumEntries.GetTranslatedText((int)TracedData.PositionComparatorActive, Translations);
                    // The container's Name is translated, but the physical value gets a fixed
                    // literal name here instead of that translation. The other comparator and
                    // limit cases below follow this pattern.
                    PhysicalValue physicalValuePositionComparatorActive = new PhysicalValue("PKOMP", ptypeSet.Digital, System.Drawing.Color.Black);
                    traceDataContainer.SetPhysicalBasis(physicalValuePositionComparatorActive, punitSet.Digital, ptypeSet.Time, punitSet.Millisecond, "PositionComparatorActive");
                    traceDataContainer.SetValues(GetRawValues(traceChannel));
                    break;

                case (int)TracedData.VelocityComparatorActive:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].DigitalData.EnumEntries.GetTranslatedText((int)TracedData.VelocityComparatorActive, Translations);
                    // Same literal-named, black digital basis as the position comparator, with its
                    // own tag.
                    PhysicalValue physicalValueVelocityComparatorActive = new PhysicalValue("VKOMP", ptypeSet.Digital, System.Drawing.Color.Black);
                    traceDataContainer.SetPhysicalBasis(physicalValueVelocityComparatorActive, punitSet.Digital, ptypeSet.Time, punitSet.Millisecond, "VelocityComparatorActive");
                    traceDataContainer.SetValues(GetRawValues(traceChannel));
                    break;

                case (int)TracedData.ForceComparatorActive:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].DigitalData.EnumEntries.GetTranslatedText((int)TracedData.ForceComparatorActive, Translations);
                    // Same pattern: literal physical value name, black color and raw digital
                    // values.
                    PhysicalValue physicalValueForceComparatorActive = new PhysicalValue("FKOMP", ptypeSet.Digital, System.Drawing.Color.Black);
                    traceDataContainer.SetPhysicalBasis(physicalValueForceComparatorActive, punitSet.Digital, ptypeSet.Time, punitSet.Millisecond, "ForceComparatorActive");
                    traceDataContainer.SetValues(GetRawValues(traceChannel));
                    break;

                case (int)TracedData.TimeComparatorActive:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].DigitalData.EnumEntries.GetTranslatedText((int)TracedData.TimeComparatorActive, Translations);
                    // Same pattern as the other comparator signals.
                    PhysicalValue physicalValueTimeComparatorActive = new PhysicalValue("TKOMP", ptypeSet.Digital, System.Drawing.Color.Black);
                    traceDataContainer.SetPhysicalBasis(physicalValueTimeComparatorActive, punitSet.Digital, ptypeSet.Time, punitSet.Millisecond, "TimeComparatorActive");
                    traceDataContainer.SetValues(GetRawValues(traceChannel));
                    break;

                case (int)TracedData.MotionComplete:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].DigitalData.EnumEntries.GetTranslatedText((int)TracedData.MotionComplete, Translations);
                    // Unlike the comparators, the physical value here reuses the translated name,
                    // so the name must be assigned first.
                    PhysicalValue physicalValueMotionComplete = new PhysicalValue(traceDataContainer.Name, ptypeSet.Digital, System.Drawing.Color.Black);
                    traceDataContainer.SetPhysicalBasis(physicalValueMotionComplete, punitSet.Digital, ptypeSet.Time, punitSet.Millisecond, "MotionComplete");
                    traceDataContainer.SetValues(GetRawValues(traceChannel));
                    break;

                case (int)TracedData.ForceLimitReached:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].DigitalData.EnumEntries.GetTranslatedText((int)TracedData.ForceLimitReached, Translations);
                    // Literal physical value name, black color, raw digital values.
                    PhysicalValue physicalValueForceLimitReached = new PhysicalValue("KR", ptypeSet.Digital, System.Drawing.Color.Black);
                    traceDataContainer.SetPhysicalBasis(physicalValueForceLimitReached, punitSet.Digital, ptypeSet.Time, punitSet.Millisecond, "ForceLimitReached");
                    traceDataContainer.SetValues(GetRawValues(traceChannel));
                    break;

                case (int)TracedData.StrokeLimitReached:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].DigitalData.EnumEntries.GetTranslatedText((int)TracedData.StrokeLimitReached, Translations);
                    // Same literal-named digital pattern as ForceLimitReached.
                    PhysicalValue physicalValueStrokeLimitReached = new PhysicalValue("HR", ptypeSet.Digital, System.Drawing.Color.Black);
                    traceDataContainer.SetPhysicalBasis(physicalValueStrokeLimitReached, punitSet.Digital, ptypeSet.Time, punitSet.Millisecond, "StrokeLimitReached");
                    traceDataContainer.SetValues(GetRawValues(traceChannel));
                    break;

                case (int)TracedData.VelocityLimitReached:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].DigitalData.EnumEntries.GetTranslatedText((int)TracedData.VelocityLimitReached, Translations);
                    // Same literal-named digital pattern.
                    PhysicalValue physicalValueVelocityLimitReached = new PhysicalValue("VR", ptypeSet.Digital, System.Drawing.Color.Black);
                    traceDataContainer.SetPhysicalBasis(physicalValueVelocityLimitReached, punitSet.Digital, ptypeSet.Time, punitSet.Millisecond, "VelocityLimitReached");
                    traceDataContainer.SetValues(GetRawValues(traceChannel));
                    break;

                case (int)TracedData.QuickStop:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].DigitalData.EnumEntries.GetTranslatedText((int)TracedData.QuickStop, Translations);
                    // Named from the translated Name, as MotionComplete is, rather than from a
                    // literal.
                    PhysicalValue QuickStop = new PhysicalValue(traceDataContainer.Name, ptypeSet.Digital, System.Drawing.Color.Black);
                    traceDataContainer.SetPhysicalBasis(QuickStop, punitSet.Digital, ptypeSet.Time, punitSet.Millisecond, "QuickStop");
                    traceDataContainer.SetValues(GetRawValues(traceChannel));
                    break;

                case (int)TracedData.LimitSwitchNegative:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].DigitalData.EnumEntries.GetTranslatedText((int)TracedData.LimitSwitchNegative, Translations);
                    // Limit switches, the homing switch and the index pulse each use a fixed
                    // literal physical value name with a black digital basis.
                    PhysicalValue ESNEG = new PhysicalValue("ESNEG", ptypeSet.Digital, System.Drawing.Color.Black);
                    traceDataContainer.SetPhysicalBasis(ESNEG, punitSet.Digital, ptypeSet.Time, punitSet.Millisecond, "LimitSwitchNegative");
                    traceDataContainer.SetValues(GetRawValues(traceChannel));
                    break;

                case (int)TracedData.LimitSwitchPositive:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].DigitalData.EnumEntries.GetTranslatedText((int)TracedData.LimitSwitchPositive, Translations);
                    // Same as LimitSwitchNegative, with its own literal name and tag.
                    PhysicalValue ESPOS = new PhysicalValue("ESPOS", ptypeSet.Digital, System.Drawing.Color.Black);
                    traceDataContainer.SetPhysicalBasis(ESPOS, punitSet.Digital, ptypeSet.Time, punitSet.Millisecond, "LimitSwitchPositive");
                    traceDataContainer.SetValues(GetRawValues(traceChannel));
                    break;

                case (int)TracedData.HomingSwitch:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].DigitalData.EnumEntries.GetTranslatedText((int)TracedData.HomingSwitch, Translations);
                    // Same literal-named digital pattern.
                    PhysicalValue REFSW = new PhysicalValue("REFSW", ptypeSet.Digital, System.Drawing.Color.Black);
                    traceDataContainer.SetPhysicalBasis(REFSW, punitSet.Digital, ptypeSet.Time, punitSet.Millisecond, "HomingSwitch");
                    traceDataContainer.SetValues(GetRawValues(traceChannel));
                    break;

                case (int)TracedData.EncoderIndexPulse:
                    traceDataContainer.Name = Params.CmmoBase.Data.Trace.Configuration.Channel[0].DigitalData.EnumEntries.GetTranslatedText((int)TracedData.EncoderIndexPulse, Translations);
                    // The last handled source; any code after this one reaches the return with no
                    // name or values set.
                    PhysicalValue IDXIMP = new PhysicalValue("IDXIMP", ptypeSet.Digital, System.Drawing.Color.Black);
                    traceDataContainer.SetPhysicalBasis(IDXIMP, punitSet.Digital, ptypeSet.Time, punitSet.Millisecond, "EncoderIndexPulse");
                    traceDataContainer.SetValues(GetRawValues(traceChannel));
                    break;
            }
            // Returned in every case that does not throw, even when no case matched.
            return traceDataContainer;
        }

        /// <summary>
        /// Copies each raw sample into a new double array with no scaling or unit conversion. The
        /// array has the channel's length, so an empty channel gives an empty array.
        /// </summary>
        private static double[] GetRawValues(TraceChannel traceChannel)
        {
            double[] values = new double[traceChannel.Values.Length];
            for (int i = 0; i < values.Length; ++i)
            {
                values[i] = Convert.ToDouble(traceChannel.Values[i]);
            }

            return values;
        }

        /// <summary>
        /// Returns a random known color whose red, green and blue add up to at most 400. This keeps
        /// plot lines visible on a light background.
        /// </summary>
        public static System.Drawing.Color GenerateRandomDarkColor()
        {
            System.Drawing.Color newColor;

            // A rejection loop that keeps drawing until a color passes the test. Black (sum 0)
            // passes and White (sum 765) is rejected, and because many known colors pass, the loop
            // ends quickly. The alpha channel is not checked.
            do
            {
                newColor = GenerateRandomColor();
            } while (newColor.B + newColor.G + newColor.R > 400);

            return newColor;
        }

        /// <summary>
        /// Picks one member of the KnownColor enumeration uniformly by index and converts it to a
        /// Color. This includes system colors, whose values come from the current system settings.
        /// </summary>
        public static System.Drawing.Color GenerateRandomColor()
        {
            // The enum values are read again on each call; the array length sets the range of the
            // random index.
            System.Drawing.KnownColor[] colorEnumArray = (System.Drawing.KnownColor[])Enum.GetValues(typeof(System.Drawing.KnownColor));
            // GenerateRandomNumber returns a value from 0 to one less than the length, so the
            // index is always inside the array.
            return System.Drawing.Color.FromKnownColor(colorEnumArray[GenerateRandomNumber(colorEnumArray.Length)]);
        }

        /// <summary>
        /// Generates a random number from 0 up to, but not including, maxValue.
        /// </summary>
        public static int GenerateRandomNumber(int maxValue)
        {
            // A new generator is created and disposed on every call, so no generator object is
            // shared between calls.
            System.Security.Cryptography.RandomNumberGenerator random = System.Security.Cryptography.RandomNumberGenerator.Create();
            byte[] randomNumber = new byte[4];
            // Four random bytes are exactly enough for one Int32.
            random.GetBytes(randomNumber);
            random.Dispose();
            // The four bytes are read as a signed int in machine byte order, so the value can be
            // negative.
            int asciiValueOfRandomCharacter = BitConverter.ToInt32(randomNumber, 0);
            // The remainder has the sign of the dividend, and Math.Abs folds it back into range.
            // With maxValue 10, 42 gives 2 and -37 gives -7, which becomes 7. The remainder's
            // magnitude is always below maxValue, so Math.Abs cannot overflow. A maxValue of 0
            // throws DivideByZeroException.
            return Math.Abs(asciiValueOfRandomCharacter % maxValue);
        }

        
    }
}
