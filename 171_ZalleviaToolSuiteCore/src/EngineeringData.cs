/*
 * Keeps a local copy of the engineering component array, refreshing it from an optional remote
 * device-tool service or editing it in place when no service is attached. Assigning the
 * EngineeringComponents property stores the array and raises EngineeringDataRefreshed only when it
 * holds exactly one component, treated as the main component. Setting
 * EngineeringDataDeviceToolService moves the change subscription to the new service. Its change
 * notifications then reload the array unless SetComponentDataAsync has set _updating.
 * SetComponentDataAsync and AddEngineeringComponent both run through _mutex. The read helpers
 * derive names, type codes and part numbers from the first component and its Product.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Zallevia.EngineeringData.Contract;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.EngineeringAttributes;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;

namespace Zallevia.ToolSuite.Core
{
    public class EngineeringData
    {
        private readonly MutexSlim _mutex = new MutexSlim();
        private IEngineeringDataDeviceToolService _engineeringDataDeviceToolService;
        private EngineeringComponent[] _engineeringComponents;
        /// <summary>
        /// True only while SetComponentDataAsync runs, so change notifications that arrive
        /// meanwhile, including those caused by its own UpdateComponentsAsync calls, are dropped.
        /// </summary>
        private bool _updating;
        
        public const string ComponentAttributeNameName = "Name";
        private static readonly Log _logger = new Log(MethodBase.GetCurrentMethod()?.DeclaringType);

        public event EventHandler<EngineeringComponent> EngineeringDataRefreshed;

        /// <summary>
        /// Calls the change handler directly with empty event args, so it reloads from the service
        /// exactly as a remote notification would. It does nothing when no service is set or an
        /// update is running.
        /// </summary>
        public void RefreshRemoteEngineeringData()
        {
            RemoteEngineeringDataChanged(this, new EngineeringDataChangedEventArgs());
        }

        /// <summary>
        /// async void because it is an event handler. Exceptions are not observable by the caller;
        /// a wrong component count is logged and ignored.
        /// </summary>
        private async void RemoteEngineeringDataChanged(object sender, EngineeringDataChangedEventArgs e)
        {
            if (_updating)
            {
                return;
            }

            _logger.Debug(() => $"--> OnEngineeringDataChanged()\n" +
                                $"Changed Component:{e.ComponentId}");

                _logger.Info(() => $"--> OnEngineeringDataChanged Changed Component:{e.ComponentId}");
                _logger.Info(() => $"--> Action:{e.Action}");
                // The field is copied to a local so that replacing the service during the await
                // cannot change which instance is used.
                var engineeringDataService = _engineeringDataDeviceToolService;
                if (engineeringDataService != null)
                {
                    var components = await engineeringDataService.GetComponentsAsync();

                    // Only a result of exactly one component is accepted. Null, empty or
                    // multi-component results leave the current array and subscribers untouched.
                    if (components == null || components.Length != 1)
                    {
                        _logger.Info(() => "Only 1 MainComponent expected");
                        return;
                    }

                    EngineeringComponents = components;
                }
                    _logger.Debug($"<-- OnEngineeringDataChanged()");
        }

            public IEngineeringDataDeviceToolService EngineeringDataDeviceToolService
            {
                get => _engineeringDataDeviceToolService;
                set
                {
                    _logger.Debug($"--> set_EngineeringDataDeviceToolService()");

                    // The handler is detached from the old service before the swap so it is never
                    // subscribed twice. Assigning the same instance again ends with one
                    // subscription, and assigning null just detaches it.
                    if (_engineeringDataDeviceToolService != null)
                    {
                        _engineeringDataDeviceToolService.EngineeringDataChanged -=
                            RemoteEngineeringDataChanged;
                    }

                    _engineeringDataDeviceToolService = value;

                    if (_engineeringDataDeviceToolService != null)
                    {
                        _engineeringDataDeviceToolService.EngineeringDataChanged +=
                            RemoteEngineeringDataChanged;
                    }

                    _logger.Debug($"<-- set_EngineeringDataDeviceToolService()");
                }
            }

            /// <summary>
            /// Returns the first component that has an attribute matching both name and value,
            /// otherwise default. EngineeringComponents must already be set, because foreach over a
            /// null array throws.
            /// </summary>
            public EngineeringComponent? GetComponent(string attributeName,
                        string attributeValue)
            {
                foreach (var engineeringComponent in EngineeringComponents)
                {
                    if (engineeringComponent.Attributes.Any(attribute =>
                            attribute.Name == attributeName && attribute.Value == attributeValue))
                    {
                        return engineeringComponent;
                    }
                }

                return default;
            }

            public void AddEngineeringComponent(EngineeringComponent component)
            {
                _mutex.Run(() =>
                {
                    // Nothing is added before an array has been assigned.
                    if (_engineeringComponents == null)
                    {
                        return;
                    }

                    // A new array is built and sent through the setter. The refresh event fires
                    // only if the result has length 1, so adding to an empty array raises it,
                    // while adding to a one-element array does not.
                    EngineeringComponents = _engineeringComponents.Append(component).ToArray();
                });
            }

            public EngineeringComponent[] EngineeringComponents
            {
                get => _engineeringComponents;
                internal set
                {
                    // Null and empty arrays are both logged as "<null>".
                    var name = value?.Length > 0 ? value[0].Name : "<null>";

                    _logger.Debug(() => "--> EngineeringComponents = '" + name + "'");
                    _engineeringComponents = value;

                    // Any length other than 1 is stored silently without notifying subscribers.
                    if (value?.Length == 1)
                    {
                        EngineeringDataRefreshed?.Invoke(this, value[0]);
                    }
                }
            }

            public string MainComponentName => EngineeringComponents?.Length > 0 ? EngineeringComponents[0].Name : string.Empty;

            public string MainComponentPartnumber =>
                EngineeringComponents?.Length > 0
                    ? GetPartnumberFromEngineeringComponent(EngineeringComponents[0])
                        : string.Empty;

            public string? MainComponentTypeCode => EngineeringComponents[0].Product?.Name;

            /// <summary>
            /// Null when the array is null or the main component has no children; otherwise one
            /// part number per child, with empty strings for children without one.
            /// </summary>
            public List<string>? Partnumbers => EngineeringComponents?[0].Children?.Select(GetPartnumberFromEngineeringComponent)
                .ToList();

            /// <summary>
            /// The name starts as the component name and is replaced by the product name when a
            /// Product exists. The part number comes from the single PartNumberId attribute. If
            /// there is none it stays empty; if there are two or more, ArgumentOutOfRangeException
            /// is thrown.
            /// </summary>
            public void GetNamePartNumberFromSubComponent(EngineeringComponent component, out string name,
                out string partNumber)
            {
                name = component.Name;
                partNumber = string.Empty;

                if (component.Product != null)
                {
                    name = component.Product.Value.Name;

                    if (component.Product.Value.Attributes != null)
                    {
                        if (component.Product.Value.Attributes.Any(attribute =>
                                attribute.Id == KnownEngineeringAttributes.PartNumberId))
                        {
                            var attributes = component.Product.Value.Attributes.Where(attribute =>
                                    attribute.Id == KnownEngineeringAttributes.PartNumberId)
                                .ToList();

                            if (attributes.Count > 1)
                            {
                                throw new ArgumentOutOfRangeException();
                            }
                            if (attributes.Count == 1)
                            {
                                partNumber = attributes[0].Value;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Same part-number rule as above: empty when there is no product, no attribute list or
            /// no PartNumberId attribute, the value when exactly one exists, and
            /// ArgumentOutOfRangeException when there are several.
            /// </summary>
            public static string GetPartnumberFromEngineeringComponent(EngineeringComponent component)
            {
                if (component.Product?.Attributes != null && component.Product.Value.Attributes.Any(
                        attribute =>
                            attribute.Id == KnownEngineeringAttributes.PartNumberId))
                {
                    var attributes = component.Product.Value.Attributes
                        .Where(attribute =>
                            attribute.Id == KnownEngineeringAttributes.PartNumberId)
                        .ToList();

                    if (attributes.Count > 1)
                    {
                        throw new ArgumentOutOfRangeException();
                    }
                    if (attributes.Count == 1)
                    {
                        return attributes[0].Value;
                    }
                }

                return string.Empty;
            }

            public string MainDeviceType
            {
                get
                {
                    // A null array gives an empty string, but a non-null empty array makes the [0]
                    // index throw.
                    if (EngineeringComponents?[0].Product != null)
                    {
                        return EngineeringComponents[0].Product.Value.Name;
                    }

                    return string.Empty;
                }
            }

            public void SetInitialPartNumber(string partNumber)
            {
                // Applies only in local mode, with no service attached and at least one component;
                // otherwise the call is ignored.
                if (_engineeringDataDeviceToolService == null &&
                    EngineeringComponents != null &&
                    EngineeringComponents.Length > 0)
                {
                    if (EngineeringComponents[0].Product == null)
                    {
                        EngineeringComponents[0].Product = new EngineeringProduct();
                    }

                    // Product is a Nullable of a value type, so .Value yields a copy. The edited
                    // copy must be written back to the component, otherwise the new attribute
                    // would be lost.
                    var product = EngineeringComponents[0].Product.Value;
                    var partNumberData = KnownEngineeringAttributes.GetPartNumberAttributeData(partNumber);
                    product.Attributes =
                        product.Attributes.SetAttributeById(
                            new Zallevia.EngineeringData.Contract.EngineeringAttribute(partNumberData.Id, partNumberData.Name,
                                partNumberData.Value, partNumberData.Description, null, null, partNumberData.DataType));
                    EngineeringComponents[0].Product = product;
                }
            }

            /// <summary>
            /// Local mode only, like SetInitialPartNumber. A new product is built from typeCode,
            /// and the existing product's attributes, children, links, parts and roles are copied
            /// over so that only the constructor-supplied data changes.
            /// </summary>
            public void SetInitialTypeCode(string typeCode)
            {
                if (_engineeringDataDeviceToolService == null &&
                    EngineeringComponents != null &&
                    EngineeringComponents.Length > 0)
                {
                    var product = new EngineeringProduct(typeCode);

                    if (EngineeringComponents[0].Product != null)
                    {
                        product.Attributes = EngineeringComponents[0].Product?.Attributes;
                        product.Children = EngineeringComponents[0].Product?.Children;
                        product.Links = EngineeringComponents[0].Product?.Links;
                        product.Parts = EngineeringComponents[0].Product?.Parts;
                        product.SupportedRoles = EngineeringComponents[0].Product?.SupportedRoles;
                    }

                    EngineeringComponents[0].Product = product;
                }
            }


            public Task SetComponentDataAsync(string name, Guid id)
            {
                // The whole update runs through _mutex. _updating is set first so service
                // notifications do not reload the array halfway through.
                return _mutex.RunAsync(async () =>
                {
                    _logger.Info(() => $"--> SetComponentDataAsync('{name}', '{id}')");
                    _updating = true;

                    try
                    {
                        var engineeringDataService = _engineeringDataDeviceToolService;
                        // With a service the current data is read from it; otherwise the local
                        // array is edited directly.
                        var engineeringComponents = engineeringDataService != null
                            ? await engineeringDataService.GetComponentsAsync()
                            : EngineeringComponents;

                        if (engineeringComponents?.Length > 0)
                        {
                            if (engineeringComponents[0].Attributes != null &&
                                engineeringComponents[0].Attributes.Length > 0)
                            {
                                // Every attribute named "Name" is overwritten, not just the first.
                                for (var i = 0; i < engineeringComponents[0].Attributes.Length; i++)
                                {
                                    if (engineeringComponents[0].Attributes[i].Name ==
                                        ComponentAttributeNameName)
                                    {
                                        engineeringComponents[0].Attributes[i].Value = name;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no components at all, a placeholder with Guid.Empty is created
                            // so the name and id can still be set below.
                            engineeringComponents = new[] { new EngineeringComponent(Guid.Empty, null, null, null, null, null) };
                        }

                        if (engineeringDataService != null)
                        {
                            // Name and id are compared and pushed separately, so
                            // UpdateComponentsAsync runs zero, one or two times. For example,
                            // renaming "A" to "B" with an unchanged id makes one call.
                            if (engineeringComponents[0].Name != name)
                            {
                                engineeringComponents[0].Name = name;
                                await engineeringDataService.UpdateComponentsAsync(engineeringComponents);
                            }

                            if (engineeringComponents[0].Id != id)
                            {
                                engineeringComponents[0].Id = id;
                                await engineeringDataService.UpdateComponentsAsync(engineeringComponents);
                            }

                            // The array is read back from the service so the stored data matches
                            // what the service now holds.
                            engineeringComponents = await engineeringDataService.GetComponentsAsync();
                        }
                        else
                        {
                            engineeringComponents[0].Name = name;

                            engineeringComponents[0].Id = id;
                        }

                        // This assignment happens while _updating is still true, so subscribers to
                        // the refresh event run before notifications are accepted again.
                        EngineeringComponents = engineeringComponents;
                    }
                    finally
                    {
                        // Reset in finally so that an exception from the service cannot leave
                        // remote notifications suppressed permanently.
                        _updating = false;
                    }

                    _logger.Debug(() => $"<-- SetComponentDataAsync('{name}', '{id}')");
                });
            }
        }
    }
