#region Using directives

using System;
using System.Collections;

#endregion

namespace Zallevia.EditorSDK.Data
{
	/// <summary>
	/// This class provides a stash structure of <tt>Variant</tt> object,
	/// and maintaining an global stash from a 'static' access point.
	/// </summary>
	public class VariantStaticStash
	{
		/// <summary>
		/// Each thread gets its own stack, starting as null; every member creates it lazily before
		/// use.
		/// </summary>
		[ThreadStatic]
		private static Stack stack;

		public VariantStaticStash()
		{
		}

		/// <summary>
		/// Clears the stack.
		/// </summary>
		public static void Clear()
		{
			if(stack == null) stack = new Stack();
			stack.Clear();
		}

		/// <summary>
		/// Clones the stack.
		/// </summary>
		/// <returns></returns>
		public static object Clone()
		{
			if(stack == null) stack = new Stack();
			// A shallow copy: the clone holds the same Variant references.
			return stack.Clone() as Stack;
		}

		/// <summary>
		/// Determines whether an element is in the stack.
		/// </summary>
		/// <param name="obj">The object to locate in stack.</param>
		/// <returns>true if item is found in the stack; otherwise, false.</returns>
		public static bool Contains(Variant obj)
		{
			if(stack == null) stack = new Stack();
			return stack.Contains(obj);
		}

		/// <summary>
		/// Copy the stack to a new array.
		/// </summary>
		/// <param name="array">The one dimensional array that is the destination of the elements
		/// copied from Stack. The array must have zero-based indexing.</param>
		/// <param name="index">The zero-based index in array at which copying begins.</param>
		public static void CopyTo(Variant[] array, int index)
		{
			if(stack == null) stack = new Stack();
			stack.CopyTo(array, index);
		}

		/// <summary>
		/// Gets the number of Variants contained in the stack.
		/// </summary>
		public static int Count
		{
			get
			{
				if(stack == null) stack = new Stack();
				return stack.Count;
			}
		}

		/// <summary>
		/// An instance equals itself; otherwise this compares this thread's stack with obj, so two
		/// distinct stash objects are never equal to each other.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(stack == null) stack = new Stack();
			return ReferenceEquals(this, obj) || stack.Equals(obj);
		}

		/// <summary>
		/// Returns an enumerator that iterates through the stack.
		/// </summary>
		/// <returns>An IEnumerator for the stack.</returns>
		public static IEnumerator GetEnumerator()
		{
			if(stack == null) stack = new Stack();
			return stack.GetEnumerator();
		}

		public override int GetHashCode()
		{
			if(stack == null) stack = new Stack();
			return stack.GetHashCode();
		}

		/// <summary>
		/// Gets a value indicating whether the stack is synchronized.
		/// </summary>
		public static bool IsSynchronized
		{
			get
			{
				// Returns true without locking; thread safety comes only from each thread having
				// its own stack.
				return true;
			}
		}

		/// <summary>
		/// Gets an object that can be used to synchronize access to the stack.
		/// </summary>
		public static object SyncRoot
		{
			get
			{
				if(stack == null) stack = new Stack();
				return stack.SyncRoot;
			}
		}

		/// <summary>
		/// Copies the stack to a new array.
		/// </summary>
		/// <returns>A new array containing copies of the elements of the stack.</returns>
		public static Variant[] ToArray()
		{
			if(stack == null) stack = new Stack();
			Variant[] array = new Variant[stack.Count];
			// Stack.CopyTo writes top first, so index 0 holds the most recently pushed Variant.
			stack.CopyTo(array, 0);
			return array;
		}

		public override string ToString()
		{
			if(stack == null) stack = new Stack();
			return stack.ToString();
		}
	
		/// <summary>
		/// Returns the object at the top of the stash without removing it.
		/// </summary>
		/// <returns>The <tt>Variant</tt> at the top of the stash.</returns>
		public static Variant Peek()
		{
			if(stack == null) stack = new Stack();
			// Throws InvalidOperationException when the stack is empty.
			return stack.Peek() as Variant;
		}

		/// <summary>
		/// Removes and returns the object at the top of the stash.
		/// </summary>
		/// <returns>The <tt>Variant</tt> at the top of the stash.</returns>
		public static Variant Pop()
		{
			if(stack == null) stack = new Stack();
			// Throws InvalidOperationException when the stack is empty.
			return stack.Pop() as Variant;
		}

		/// <summary>
		/// Inserts an object at the top of the stash.
		/// </summary>
		/// <param name="obj">The <tt>Variant</tt> to push onto the stash.</param>
		public static void Push(Variant obj)
		{
			// A null argument is ignored, so Pop never returns a null that was pushed.
			if(obj != null)
			{
				if(stack == null) stack = new Stack();
				stack.Push(obj);
			}
		}
	}
}
