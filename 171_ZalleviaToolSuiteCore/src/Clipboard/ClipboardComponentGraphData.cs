/*
 * Builds a serializable clipboard snapshot of selected suite components and connections, and can
 * then embed CODESYS device data in it. CreateAsync first makes the selection consistent according
 * to the consolidation option. The private constructor then exports components and connections
 * through one shared export cache, and CreateAsync afterwards gathers each component's tool data
 * sets, keyed by component id. ProcessCodesysDataAsync runs on that finished snapshot, rewrites
 * connector parameter sets in place and returns the same object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Graph;
using Zallevia.ToolSuite.SDK;
using Task = System.Threading.Tasks.Task;
using Zallevia.ToolData.Contract;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.CoDeSys.Contract;
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using Zallevia.ToolManagement;

namespace Zallevia.ToolSuite.Core.Clipboard
{
	public enum GraphDataConsolidationOption
	{
		/// <summary>
		/// Adds both endpoint components of every selected connection to the copied set.
		/// </summary>
		AddConnectionClosingComponents,
		/// <summary>
		/// Drops selected connections whose source or target component was not selected.
		/// </summary>
		RemoveIncompleteConnections
	}

	[Serializable]
	public class ClipboardComponentGraphData
	{
		public static async Task<ClipboardComponentGraphData> CreateAsync(IEnumerable<SuiteComponent> components,
		                                                                  IEnumerable<SuiteConnection> connections,
		                                                                  GraphDataConsolidationOption consolidationOption)
		{
			// A set, so an endpoint that is already selected is not added or exported twice.
			var componentsToCopy = components.ToHashSet();
			var connectionsToCopy = connections.ToList();

			if (consolidationOption == GraphDataConsolidationOption.AddConnectionClosingComponents)
			{
				foreach (var connection in connectionsToCopy)
				{
					componentsToCopy.Add(connection.SourceComponent);
					componentsToCopy.Add(connection.TargetComponent);
				}
			}
			else if (consolidationOption == GraphDataConsolidationOption.RemoveIncompleteConnections)
			{
				// Example: components {A, B} with connections A-B and B-C keeps only A-B.
				connectionsToCopy = connectionsToCopy
					.Where(c => componentsToCopy.Contains(c.SourceComponent)
					         && componentsToCopy.Contains(c.TargetComponent))
					.ToList();
			}

			var result = new ClipboardComponentGraphData(componentsToCopy, connectionsToCopy);

			foreach (var component in componentsToCopy)
			{
				// A component without an IToolDataService still gets an entry, built from a
				// transaction with no data sets added.
				var toolDataService = component.GetService<IToolDataService>();
				var transaction = new ToolDataTransaction();
				var dataSets = toolDataService != null
					               ? await toolDataService.CopyToAsync()
					               : null;
				
				if (dataSets != null)
				{
					foreach (var dataSet in dataSets)
					{
						transaction.AddDataSet(dataSet);
					}
				}
				
				// Only the transaction's data sets to persist are stored, each wrapped in a
				// MemoryCacheDataSet; Dictionary.Add requires every component Id to be unique.
				result.ComponentData.Add(component.Id, transaction.DataSetsToPersist.Select(ds => new MemoryCacheDataSet(ds)).ToArray());
			}
			
			return result;
		}

		private ClipboardComponentGraphData(HashSet<SuiteComponent> componentsToCopy, List<SuiteConnection> connectionsToCopy)
		{
			// One cache is passed to every ExportData call, components first and connections
			// after.
			var exportCache = new Dictionary<object, object>();
			this.Components = componentsToCopy.Select(c => c.ExportData(exportCache)).Cast<SuiteComponentData>().ToArray();
			this.Connections = connectionsToCopy.Select(c => c.ExportData(exportCache)).Cast<SuiteConnectionData>().ToArray();
		}

		public SuiteComponentData[] Components { get; }
		public SuiteConnectionData[] Connections { get; }
		public Dictionary<Guid, MemoryCacheDataSet[]> ComponentData { get; } = new Dictionary<Guid, MemoryCacheDataSet[]>();
	}

	public static class ClipboardDataExtensions
	{
		/// <summary>
		/// Replaces each copied connector's CODESYS object id with a serialized copy of that
		/// device's node from the open project. Returns the same instance, left untouched when no
		/// ICoDeSys service is available.
		/// </summary>
		public static async Task<ClipboardComponentGraphData> ProcessCodesysDataAsync(this ClipboardComponentGraphData data,
			IComponentManager componentManager,
			IToolServiceLocator serviceLocator)
		{
			var codesys = await serviceLocator.GetServiceAsync<ICoDeSys>();

			if (codesys == null)
			{
				return data;
			}

			ICdsProjectStructure projectStructure = null;
			var componentGraph = componentManager.ComponentGraph;

			// Usually we have 2 binary blobs to transfer. One in the component and one in the connector
			// data of the respective components. However, it is possible that the component template
			// contains a connector that has the same network roles. In this case the codesysDeviceObject 
			// in the component as well as the codesysDeviceObject of the connector will be copied twice
			// in the result. To prevent this, we create a list/map that tell us which objectIds are already
			// copied together with the in network connected devices and keeps track. The connector objects
			// will be copied only when the objectId has not been serialized before.
			foreach (var componentData in data.Components.Safe())
			{
				// Component data whose id is no longer in the live graph is skipped and keeps its
				// id parameters.
				if (!componentGraph.TryGetVertex(componentData.Id.Value, out var component))
				{
					continue;
				}

				// Every other connector in the networks that this component's connectors belong
				// to; each connector itself is excluded and duplicates are removed.
				var connectorsInNetwork = component.GetConnectors()
					.SelectMany(c => componentGraph.GetNetworkConnectors(c).Where(current => current != c))
					.Distinct()
					.ToArray();
					
				var allDescendantObjectGuids = connectorsInNetwork
					.Select(c => c.GetCodesysDeviceObjectGuid())
					.Where(id => id != Guid.Empty)
					.ToHashSet();
				
				foreach (var engineeringComponentData in componentData.EngineeringComponents.Safe())
				{
					foreach (var connectorData in engineeringComponentData.Connectors.Safe())
					{
						var objectGuidParameter = connectorData.ParameterSet?
							.FirstOrDefault(p => p.Name == ParameterName.CodesysDeviceObjectId);

						// A connector without an object id parameter has nothing to serialize.
						if (objectGuidParameter == null)
						{
							continue;
						}

						var objectGuid = objectGuidParameter.GetValue<Guid>();

						// The project structure is read at most once per call, and only when a
						// connector needs it; Task.Run moves that read onto the thread pool.
						if (projectStructure == null)
						{
							projectStructure = await Task.Run(() => codesys.ProjectManager.ProjectStructure);
						}

						// When no node is found, the connector keeps its parameters unchanged.
						var node = projectStructure?.FindNode(objectGuid, true);

						if (node != null)
						{
							var guids = node.Flatten(n => !allDescendantObjectGuids.Contains(n.ObjectGuid))
								.Select(n => n.ObjectGuid)
								.ToArray();

							using var memoryStream = new SegmentedMemoryStream(65536);
							projectStructure.CopyToStream(guids, memoryStream, false);
							memoryStream.Position = 0;

							// An existing serialized parameter is overwritten; otherwise a new one
							// is added.
							var serializedDeviceParameter = connectorData.ParameterSet
								.FirstOrDefault(p => p.Name == ParameterName.CodesysSerializedDeviceObject);

							if (serializedDeviceParameter == null)
							{
								connectorData.ParameterSet.Add(new ParameterData<byte[]>(ParameterName.CodesysSerializedDeviceObject,
									memoryStream.ToArray()));
							}
							else
							{
								serializedDeviceParameter.SetValue(memoryStream.ToArray());
							}
							
							// The id parameter is removed only after the bytes are stored.
							connectorData.ParameterSet.Remove(objectGuidParameter);
						}
					}
				}
			}

			return data;
		}
	}
}
