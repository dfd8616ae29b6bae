/*
 * Turns a parsed parameter description into a typed tool parameter and hands it on to be added to
 * a caller-supplied list. The method tests the description against fourteen element types in a
 * fixed order. The first match picks the container class for that type and builds three containers
 * from the same description and unit lookup. It wraps them with this model's Messenger in a
 * ToolParameter of that type, sets UI writability and carries over information from a previous
 * parameter object. It then passes the result to the two-argument AddNewToolParameter overload. A
 * null description, or one whose type matches no branch, yields false and leaves the list
 * untouched.
 */
using System.Collections.Generic;
using Zallevia.Tool.Drives.DataModelBase.ToolParameter;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.DataModelBase
{
    public abstract partial class DataModelBase
    {
        /// <summary>
        /// Returns whatever the two-argument overload returns for the built parameter, or false
        /// when nothing is built. oldObject is passed unchanged to CopyToolParameterInformation in
        /// every branch, so how an old object, including null, is handled is decided there. The
        /// branches differ only in the T of IParameterInfo&lt;T&gt;, the container class and
        /// ToolParameter&lt;T&gt;. Adding a supported type means adding a branch of the same shape,
        /// placed before the IParameterInfo&lt;object&gt; test so that the catch-all case stays
        /// last.
        /// </summary>
        private bool AddNewToolParameter(IParameterInfo @var, IList<IToolParameter> targetList, IToolParameter oldObject)
        {
            // For null the result is the same as falling through every is-test to the final return
            // false, but this exits before any type test or unit lookup runs.
            if (@var == null) return false;

            // Check if IParameterInfo is integer based
            if (@var is IParameterInfo<byte>)
            {
                // After a successful is-test the as-cast cannot yield null, so the
                // null-conditional reads of PhysicalQuantity in this and every other branch always
                // reach the property.
                var varInstance = @var as IParameterInfo<byte>;
                // The unit definition comes from the parameter info and its PhysicalQuantity. The
                // lookup is called once for each of the three containers built in a branch, so
                // every successful branch makes three calls with identical arguments.
                var parameterValueContainer =
                    new ToolParameterValueContainer.ByteToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                // The preview container is a separate object from the value container, built from
                // the same inputs. The ToolParameter therefore receives two distinct instances for
                // its second and third constructor arguments, not one shared reference.
                var parameterPreviewValueContainer =
                    new ToolParameterValueContainer.ByteToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                // The constructor takes three containers of the same type followed by the
                // Messenger. The first one is built inline here rather than kept in a local, so
                // this method holds no reference to it after construction.
                var toolParameter =
                    new Zallevia.Tool.Drives.DataModelBase.ToolParameter.ToolParameter<byte>(
                        new ToolParameterValueContainer.ByteToolParameterValueContainer(varInstance,
                            GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity)),
                        parameterValueContainer, parameterPreviewValueContainer, this.Messenger);

                // Writability is computed from the fully constructed parameter and assigned before
                // CopyToolParameterInformation runs, so that call sees IsUIWriteable already set
                // on the new object.
                toolParameter.IsUIWriteable = this.IsUIWritable(toolParameter);
                // keep information related to layout
                CopyToolParameterInformation(toolParameter, oldObject);
                // The overload's result becomes this method's result. To a caller, a false from it
                // looks the same as the null or no-match cases.
                return this.AddNewToolParameter(toolParameter, targetList);
            }

            // Same steps as the byte branch, using BoolToolParameterValueContainer and
            // ToolParameter<bool>.
            if (@var is IParameterInfo<bool>)
            {
                var varInstance = @var as IParameterInfo<bool>;
                var parameterValueContainer =
                    new ToolParameterValueContainer.BoolToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var parameterPreviewValueContainer =
                    new ToolParameterValueContainer.BoolToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var toolParameter =
                    new Zallevia.Tool.Drives.DataModelBase.ToolParameter.ToolParameter<bool>(
                        new ToolParameterValueContainer.BoolToolParameterValueContainer(varInstance,
                            GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity)),
                        parameterValueContainer, parameterPreviewValueContainer, this.Messenger);

                toolParameter.IsUIWriteable = this.IsUIWritable(toolParameter);
                // keep information related to layout
                CopyToolParameterInformation(toolParameter, oldObject);
                return this.AddNewToolParameter(toolParameter, targetList);
            }

            // Double is tested before float. Generic variance never applies to value-type
            // arguments, so an IParameterInfo<float> fails this test and reaches the next branch.
            // The order among value-type branches therefore does not change which branch runs.
            if (@var is IParameterInfo<double>)
            {
                var varInstance = @var as IParameterInfo<double>;
                var parameterValueContainer =
                    new ToolParameterValueContainer.DoubleToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var parameterPreviewValueContainer =
                    new ToolParameterValueContainer.DoubleToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var toolParameter =
                    new Zallevia.Tool.Drives.DataModelBase.ToolParameter.ToolParameter<double>(
                        new ToolParameterValueContainer.DoubleToolParameterValueContainer(varInstance,
                            GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity)),
                        parameterValueContainer, parameterPreviewValueContainer, this.Messenger);

                toolParameter.IsUIWriteable = this.IsUIWritable(toolParameter);
                // keep information related to layout
                CopyToolParameterInformation(toolParameter, oldObject);
                return this.AddNewToolParameter(toolParameter, targetList);
            }

            // Float parameters get FloatToolParameterValueContainer. Apart from the type and
            // container class, the steps match the branches above.
            if (@var is IParameterInfo<float>)
            {
                var varInstance = @var as IParameterInfo<float>;
                var parameterValueContainer =
                    new ToolParameterValueContainer.FloatToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var parameterPreviewValueContainer =
                    new ToolParameterValueContainer.FloatToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var toolParameter =
                    new Zallevia.Tool.Drives.DataModelBase.ToolParameter.ToolParameter<float>(
                        new ToolParameterValueContainer.FloatToolParameterValueContainer(varInstance,
                            GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity)),
                        parameterValueContainer, parameterPreviewValueContainer, this.Messenger);

                toolParameter.IsUIWriteable = this.IsUIWritable(toolParameter);
                // keep information related to layout
                CopyToolParameterInformation(toolParameter, oldObject);
                return this.AddNewToolParameter(toolParameter, targetList);
            }

            // Check if IParameterInfo is integer based
            if (@var is IParameterInfo<int>)
            {
                // The signed integer types int, long, sbyte and short follow in that order, each
                // with its own container class. For example, an IParameterInfo<int> is not an
                // IParameterInfo<long>, so it is always handled here and never widened into the
                // long branch.
                var varInstance = @var as IParameterInfo<int>;
                var parameterValueContainer =
                    new ToolParameterValueContainer.IntToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var parameterPreviewValueContainer =
                    new ToolParameterValueContainer.IntToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var toolParameter =
                    new Zallevia.Tool.Drives.DataModelBase.ToolParameter.ToolParameter<int>(
                        new ToolParameterValueContainer.IntToolParameterValueContainer(varInstance,
                            GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity)),
                        parameterValueContainer, parameterPreviewValueContainer, this.Messenger);

                toolParameter.IsUIWriteable = this.IsUIWritable(toolParameter);
                // keep information related to layout
                CopyToolParameterInformation(toolParameter, oldObject);
                return this.AddNewToolParameter(toolParameter, targetList);
            }

            // Check if IParameterInfo is integer based
            if (@var is IParameterInfo<long>)
            {
                // Long parameters get LongToolParameterValueContainer and ToolParameter<long>.
                var varInstance = @var as IParameterInfo<long>;
                var parameterValueContainer =
                    new ToolParameterValueContainer.LongToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var parameterPreviewValueContainer =
                    new ToolParameterValueContainer.LongToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var toolParameter =
                    new Zallevia.Tool.Drives.DataModelBase.ToolParameter.ToolParameter<long>(
                        new ToolParameterValueContainer.LongToolParameterValueContainer(varInstance,
                            GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity)),
                        parameterValueContainer, parameterPreviewValueContainer, this.Messenger);

                toolParameter.IsUIWriteable = this.IsUIWritable(toolParameter);
                // keep information related to layout
                CopyToolParameterInformation(toolParameter, oldObject);
                return this.AddNewToolParameter(toolParameter, targetList);
            }

            // Check if IParameterInfo is integer based
            if (@var is IParameterInfo<sbyte>)
            {
                // Sbyte is tested separately from byte, which was the very first branch. The two
                // are distinct generic arguments, so neither test can catch the other's
                // descriptions.
                var varInstance = @var as IParameterInfo<sbyte>;
                var parameterValueContainer =
                    new ToolParameterValueContainer.SByteToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var parameterPreviewValueContainer =
                    new ToolParameterValueContainer.SByteToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var toolParameter =
                    new Zallevia.Tool.Drives.DataModelBase.ToolParameter.ToolParameter<sbyte>(
                        new ToolParameterValueContainer.SByteToolParameterValueContainer(varInstance,
                            GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity)),
                        parameterValueContainer, parameterPreviewValueContainer, this.Messenger);

                toolParameter.IsUIWriteable = this.IsUIWritable(toolParameter);
                // keep information related to layout
                CopyToolParameterInformation(toolParameter, oldObject);
                return this.AddNewToolParameter(toolParameter, targetList);
            }

            // Check if IParameterInfo is integer based
            if (@var is IParameterInfo<short>)
            {
                // Short is the last signed integer branch; it uses
                // ShortToolParameterValueContainer.
                var varInstance = @var as IParameterInfo<short>;
                var parameterValueContainer =
                    new ToolParameterValueContainer.ShortToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var parameterPreviewValueContainer =
                    new ToolParameterValueContainer.ShortToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var toolParameter =
                    new Zallevia.Tool.Drives.DataModelBase.ToolParameter.ToolParameter<short>(
                        new ToolParameterValueContainer.ShortToolParameterValueContainer(varInstance,
                            GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity)),
                        parameterValueContainer, parameterPreviewValueContainer, this.Messenger);

                toolParameter.IsUIWriteable = this.IsUIWritable(toolParameter);
                // keep information related to layout
                CopyToolParameterInformation(toolParameter, oldObject);
                return this.AddNewToolParameter(toolParameter, targetList);
            }

            // String parameters get TextToolParameterValueContainer. Because this test runs before
            // the IParameterInfo<object> test, a string description is handled here even if it
            // would also satisfy the later object test.
            if (@var is IParameterInfo<string>)
            {
                // Same cast pattern as the other branches. The string element type only changes
                // which container and ToolParameter closed type are created.
                var varInstance = @var as IParameterInfo<string>;
                var parameterValueContainer =
                    new ToolParameterValueContainer.TextToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var parameterPreviewValueContainer =
                    new ToolParameterValueContainer.TextToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var toolParameter =
                    new Zallevia.Tool.Drives.DataModelBase.ToolParameter.ToolParameter<string>(
                        new ToolParameterValueContainer.TextToolParameterValueContainer(varInstance,
                            GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity)),
                        parameterValueContainer, parameterPreviewValueContainer, this.Messenger);

                toolParameter.IsUIWriteable = this.IsUIWritable(toolParameter);
                // keep information related to layout
                CopyToolParameterInformation(toolParameter, oldObject);
                return this.AddNewToolParameter(toolParameter, targetList);
            }

            // Check if IParameterInfo is integer based
            if (@var is IParameterInfo<uint>)
            {
                // The unsigned integer types uint, ulong and ushort follow, each with its own
                // container class and ToolParameter closed type.
                var varInstance = @var as IParameterInfo<uint>;
                var parameterValueContainer =
                    new ToolParameterValueContainer.UIntToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var parameterPreviewValueContainer =
                    new ToolParameterValueContainer.UIntToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var toolParameter =
                    new Zallevia.Tool.Drives.DataModelBase.ToolParameter.ToolParameter<uint>(
                        new ToolParameterValueContainer.UIntToolParameterValueContainer(varInstance,
                            GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity)),
                        parameterValueContainer, parameterPreviewValueContainer, this.Messenger);

                toolParameter.IsUIWriteable = this.IsUIWritable(toolParameter);
                // keep information related to layout
                CopyToolParameterInformation(toolParameter, oldObject);
                return this.AddNewToolParameter(toolParameter, targetList);
            }

            // Check if IParameterInfo is integer based
            if (@var is IParameterInfo<ulong>)
            {
                // Ulong parameters get ULongToolParameterValueContainer. The steps, including the
                // three separate unit lookups, match every other branch.
                var varInstance = @var as IParameterInfo<ulong>;
                var parameterValueContainer =
                    new ToolParameterValueContainer.ULongToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var parameterPreviewValueContainer =
                    new ToolParameterValueContainer.ULongToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var toolParameter =
                    new Zallevia.Tool.Drives.DataModelBase.ToolParameter.ToolParameter<ulong>(
                        new ToolParameterValueContainer.ULongToolParameterValueContainer(varInstance,
                            GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity)),
                        parameterValueContainer, parameterPreviewValueContainer, this.Messenger);

                toolParameter.IsUIWriteable = this.IsUIWritable(toolParameter);
                // keep information related to layout
                CopyToolParameterInformation(toolParameter, oldObject);
                return this.AddNewToolParameter(toolParameter, targetList);
            }

            // Check if IParameterInfo is integer based
            if (@var is IParameterInfo<ushort>)
            {
                // Worked trace: an IParameterInfo<ushort> fails the eleven earlier tests (byte,
                // bool, double, float, int, long, sbyte, short, string, uint and ulong) before
                // matching here. It is never compared against the EnumEntry or object tests below.
                var varInstance = @var as IParameterInfo<ushort>;
                var parameterValueContainer =
                    new ToolParameterValueContainer.UShortToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var parameterPreviewValueContainer =
                    new ToolParameterValueContainer.UShortToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var toolParameter =
                    new Zallevia.Tool.Drives.DataModelBase.ToolParameter.ToolParameter<ushort>(
                        new ToolParameterValueContainer.UShortToolParameterValueContainer(varInstance,
                            GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity)),
                        parameterValueContainer, parameterPreviewValueContainer, this.Messenger);

                toolParameter.IsUIWriteable = this.IsUIWritable(toolParameter);
                // keep information related to layout
                CopyToolParameterInformation(toolParameter, oldObject);
                return this.AddNewToolParameter(toolParameter, targetList);
            }

            // Enumeration entries are matched by IParameterInfo<EnumEntry> and wrapped in
            // EnumEntryToolParameterValueContainer. This test runs before the catch-all object
            // test.
            if (@var is IParameterInfo<EnumEntry>)
            {
                // The EnumEntry element type flows through unchanged into
                // ToolParameter<EnumEntry>. Apart from the type, this branch's steps match every
                // other branch.
                var varInstance = @var as IParameterInfo<EnumEntry>;
                var parameterValueContainer =
                    new ToolParameterValueContainer.EnumEntryToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var parameterPreviewValueContainer =
                    new ToolParameterValueContainer.EnumEntryToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var toolParameter =
                    new Zallevia.Tool.Drives.DataModelBase.ToolParameter.ToolParameter<EnumEntry>(
                        new ToolParameterValueContainer.EnumEntryToolParameterValueContainer(varInstance,
                            GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity)),
                        parameterValueContainer, parameterPreviewValueContainer, this.Messenger);

                toolParameter.IsUIWriteable = this.IsUIWritable(toolParameter);
                // keep information related to layout
                CopyToolParameterInformation(toolParameter, oldObject);
                return this.AddNewToolParameter(toolParameter, targetList);
            }

            // This is the last type test. IParameterInfo<object> descriptions are wrapped in
            // UnionDefinitionToolParameterValueContainer. A value-type description such as
            // IParameterInfo<decimal> still fails here, because variance does not apply to
            // value-type arguments.
            if (@var is IParameterInfo<object>)
            {
                // As in every branch, the as-cast cannot be null after the is-test. The
                // object-typed parameter info feeds all three union containers.
                var varInstance = @var as IParameterInfo<object>;
                var parameterValueContainer =
                    new ToolParameterValueContainer.UnionDefinitionToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var parameterPreviewValueContainer =
                    new ToolParameterValueContainer.UnionDefinitionToolParameterValueContainer(varInstance,
                        GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity));
                var toolParameter =
                    new Zallevia.Tool.Drives.DataModelBase.ToolParameter.ToolParameter<object>(
                        new ToolParameterValueContainer.UnionDefinitionToolParameterValueContainer(varInstance,
                            GetActualPhysicalUnitDefinitionForPhysicalQuantity(varInstance, varInstance?.PhysicalQuantity)),
                        parameterValueContainer, parameterPreviewValueContainer, this.Messenger);

                // Writability is set first and old information copied second, matching the order
                // used in every other branch.
                toolParameter.IsUIWriteable = this.IsUIWritable(toolParameter);
                // keep information related to layout
                CopyToolParameterInformation(toolParameter, oldObject);
                // This is the last place a parameter can be handed to the two-argument overload.
                // Every earlier branch returns from inside its block, so at most one overload call
                // happens per invocation.
                return this.AddNewToolParameter(toolParameter, targetList);
            }

            // Reached for any non-null description whose runtime type implements none of the
            // fourteen tested interfaces, for example IParameterInfo<decimal> or
            // IParameterInfo<char>. No parameter is built, no unit lookup runs and targetList is
            // never passed anywhere.
            return false;
        }
    }
}
