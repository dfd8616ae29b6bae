/*
 * Supporting types for a folder browser: a filter that tests names against a list of
 * regular-expression specs, and event-argument classes for a changed selection and a failed
 * validation.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Security.Permissions;

namespace Zallevia.Common.ToolSupport.Forms
{
	public class FolderBrowserFilter
	{
		/// <summary>
		/// Only stored here; ShouldFilter does not read it.
		/// </summary>
		private bool applyFilter = false;
		public bool ApplyFilter
		{
			get { return applyFilter; }
			set { applyFilter = value; }
		}

		protected FileFilterSpecificationCollection items = null;
		public FileFilterSpecificationCollection Items { get { return items; } }

		public FolderBrowserFilter()
		{
			items = new FileFilterSpecificationCollection();
		}

		/// <summary>
		/// Keeps the given collection as is; it must not be null, since ShouldFilter reads its
		/// Count.
		/// </summary>
		public FolderBrowserFilter(FileFilterSpecificationCollection items)
		{
			this.items = items;
		}

		public virtual bool ShouldFilter(string file, bool isFolder)
		{
			// True only if some spec applies to this kind of entry and none of the applicable
			// specs matches. Any match returns false at once. An empty list, or one with no
			// applicable spec, gives false. Example: folder specs ^bin$ and ^obj$ give true for
			// "src" and false for "bin".
			bool accepted = false;

			if (items.Count > 0)
			{
				foreach (FileFilterSpecification spec in items)
				{
                    if (isFolder)
                    {
                        if (spec.ApplyToFolder)
                        {
                            if (spec.RegularExpression.IsMatch(file))
                            {
                                accepted = false;
                                break;
                            }
                            else
                                accepted = true;
                        }
                    }
                    else
                    {
                        if (spec.ApplyToFile)
                        {
                            if (spec.RegularExpression.IsMatch(file))
                            {
                                accepted = false;
                                break;
                            }
                            else
                                accepted = true;
                        }
                    }
				}
			}

			return accepted;
		}
	}

	public class SelectionChangedEventArgs
	{
		public IntPtr Pidl { get { return pidl.Pidl; } }
		public string Path { get { return pidl.Path; } }

		private FolderBrowser.SafePidl pidl = null;
		internal SelectionChangedEventArgs(FolderBrowser.SafePidl pidl) 
		{
			this.pidl = pidl;
		}
	}

	public class ValidationFailedEventArgs
	{
		public string Message { get { return message; } }
		public bool Cancel { get { return cancel; } set { cancel = value; } }

		/// <summary>
		/// The only constructor always replaces this default, even with null.
		/// </summary>
		private string message = "Invalid folder selected, please select again.";
		/// <summary>
		/// Starts true; a handler may set it to false.
		/// </summary>
		private bool cancel = true;
		internal ValidationFailedEventArgs(string message) 
		{
			this.message = message;
		}
	}
}
