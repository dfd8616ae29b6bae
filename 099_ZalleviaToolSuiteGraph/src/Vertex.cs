using System;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Graph {
	/// <summary>
	///   Represents a vertex in a graph.
	/// </summary>
	public class Vertex : GraphItem {
		#region Constructors

		/// <summary>
		///   Initializes a new instance of the <see cref="Vertex" /> class.
		/// </summary>
		public Vertex() { }

		/// <summary>
		///   Initializes a new instance of the <see cref="Vertex" /> class.
		/// </summary>
		/// <param name="id"> The id. </param>
		public Vertex(Guid id) : base(id) { }

		#endregion

		#region Properties

		/// <summary>
		///   Name of the vertex.
		/// </summary>
		public string Name {
			get { return _name; }
			set {
				// Setting the same value again raises no change notification.
				if (value == _name) {
					return;
				}
				// Invalid names are dropped silently: the old name stays and no notification is
				// raised, so callers cannot tell the assignment failed.
				if (!ValidName(value)) {
					return;
				}
				_name = value;
				OnPropertyChanged("Name");
			}
		}

		#endregion

		/// <summary>
		/// A name is valid only if it holds at least one non-whitespace character; null, "" and "
		/// " are all rejected.
		/// </summary>
		public virtual bool ValidName(string name) {
			if (string.IsNullOrEmpty(name) || name.Trim() == string.Empty) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns> A <see cref="System.String" /> that represents this instance. </returns>
		public override string ToString() {
			// Gives for example Vertex("Start"); a vertex whose name was never set shows as
			// Vertex("").
			return GetType().Name + "(\"" + Name + "\")";
		}

		/// <summary>
		///   Determines whether the other object is equivalent to this vertex.
		/// </summary>
		/// <param name="other">The other vertex object.</param>
		/// <returns>Identifies whether a vertex is equivalent to this.</returns>
		public override bool IsEquivalentTo(object other) {
			if (!base.IsEquivalentTo(other)) {
				return false;
			}
			// The cast relies on the base check having already rejected objects of another type.
			var vertex = (Vertex)other;
			return Equals(Name, vertex.Name);
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns> A new object that is a copy of this instance. </returns>
		public override object Clone() {
			// The base copy is returned as is; the cast only checks that it is a Vertex.
			return (Vertex)base.Clone();
		}

		#region Private members

		private string _name;

		#endregion
	}
}
