using System;
using System.Collections.Generic;

namespace Zallevia.Engp.Contract.Services.Ap.ApTopology.ApTopologyService
{
	/// <summary>
	///     Represents a basic topology of a set of <see cref="ApTopologyNode"/>s.
	/// </summary>
	[Serializable]
	public struct ApTopology
	{
		/// <summary>
		///     The starting <see cref="ApTopologyNode"/>.
		/// </summary>
		public ApTopologyNode Root { get; set; }

		/// <summary>
		///     All <see cref="ApTopologyNode"/>s of the current topology.
		/// </summary>
		public IReadOnlyList<ApTopologyNode> AllNodes { get; set; }
	}

	/// <summary>
	///     Atomic representation of an ApTopology.
	/// </summary>
	[Serializable]
	public struct ApTopologyNode
	{
		/// <summary>
		///     <inheritdoc cref="ApTopologyNodeNeighbor"/>.
		/// </summary>
		public ApTopologyNodeNeighbor LeftNeighbor { get; set; }

		/// <summary>
		///     <inheritdoc cref="ApTopologyNodeNeighbor"/>.
		/// </summary>
		public ApTopologyNodeNeighbor RightNeighbor { get; set; }

		/// <summary>
		///     <inheritdoc cref="ApTopologyNodeNeighbor"/>.
		/// </summary>
		public ApTopologyNodeNeighbor UpLinkDevice { get; set; }

		/// <summary>
		///     <inheritdoc cref="ApTopologyNodeNeighbor"/>.
		/// </summary>
		public ApTopologyNodeNeighbor DownLinkDevice { get; set; }

		/// <summary>
		///     The module code of the current node.
		/// </summary>
		public uint ModuleCode { get; set; }

		/// <summary>
		///     The module ID of the current node.
		/// </summary>
		public uint ManKaID { get; set; }

		/// <summary>
		///     The KoKa logic address of the current node.
		///     Will be zero if the current node was never configured - hence, the KoKa address is not assigned.
		/// </summary>
		public ushort KoKaAddress { get; set; }

		/// <summary>
		///     True if the node is a visible device that can be queried on the eng-p network. False otherwise.
		/// </summary>
		public bool IsVisible { get; set; }
	}

	/// <summary>
	///     The neighbor of a particular <see cref="ApTopologyNode"/>.
	/// </summary>
	[Serializable]
	public struct ApTopologyNodeNeighbor
	{
		/// <summary>
		///     The module ID of the neighbor.
		/// </summary>
		public uint ManKaId { get; set; }

		/// <summary>
		///     The cable length in mm between the two <see cref="ApTopologyNode"/>s at this point.
		/// </summary>
		public uint CableLengthInMillimeter { get; set; }
	}
}
