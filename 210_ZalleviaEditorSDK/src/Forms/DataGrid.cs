/*
 * Extends the framework data grid so that DataSource can also be a variable name or a Variable.
 * Such a value is kept in dataSource and the base source is cleared. Init then resolves it,
 * looking names up in ServiceProvider.GlobalVariables, and binds the grid to a VarDataTable built
 * over the variable. Init runs again whenever a different ServiceProvider is set, so a name
 * assigned before the provider binds once the provider arrives. The key-processing overrides only
 * write the message's WParam to debug output before calling the base.
 */
namespace Zallevia.EditorSDK.Forms
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Windows.Forms;
	using System.Diagnostics;
	using System.Security.Permissions;
	using System.Drawing.Design;

	using Zallevia.EditorSDK.Data;
	using Message = System.Windows.Forms.Message;

	/// <summary>
	/// Summary description for DataGrid.
	/// </summary>
	public class DataGrid : System.Windows.Forms.DataGrid, IEditorService
	{
		public DataGrid() {
		}

		#region Dispose
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				// free other managed objects that implement
				// IDisposable only
				DataSource = null;
				ServiceProvider = null;
			}
			base.Dispose(disposing);
		}
		#endregion

		/// <summary>
		/// The collection editor offers only VarDataGridTableStyle as the type for new table
		/// styles.
		/// </summary>
		[Editor(typeof(TableStylesCollectionEditor), typeof(UITypeEditor))]
		public GridTableStylesCollection TableStyles
		{
			get { return base.TableStyles; }
		}

		private class TableStylesCollectionEditor : System.ComponentModel.Design.CollectionEditor {
			public TableStylesCollectionEditor(Type type) : base(type) {}

			protected override Type[] CreateNewItemTypes() {
				return new Type[] {typeof(VarDataGridTableStyle)};
			}
		}

		#region DataSource
		private object dataSource;
		private IEditorServiceProvider serviceProvider;

		[DefaultValue(null)]
		[TypeConverter(typeof(DataSourceConverter))]
		public new object DataSource {
			get { 
				// In the designer, the stored name or Variable is returned so it is what gets
				// shown and serialized. Otherwise the base value is returned, which after Init is
				// the VarDataTable binding.
				if(dataSource!=null && DesignMode) {
					return dataSource;
				} else {
					return base.DataSource;
				}
			}
			set { 
				if(value is string || value is Variable) {
					if(value==null) throw new ArgumentNullException("value");
					// An empty name counts as no source: dataSource becomes null and Init binds
					// nothing.
					if(value.Equals(string.Empty)) value = null;
					base.DataSource = null;
					dataSource = value;
					Init();
				} else {
					// Any other value, null included, goes straight to the base grid and discards
					// a stored name or Variable.
					base.DataSource = value;
					dataSource = null;
				}
			}
		}
		#endregion

		#region Input
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown (e);
		}
		#endregion

		#region IEditorService implementation
		private void Init() {
			if(dataSource!=null) {
				string varName = dataSource as string;
				Variable var;
				// A name is only resolved when a provider is set. Without one, the string is not a
				// Variable, so var stays null and nothing is bound until a provider arrives.
				if(varName!=null && serviceProvider!=null)
					var = serviceProvider.GlobalVariables.TryGetVariable(varName);
				else
					var = dataSource as Variable;

				// No binding is made when the lookup finds nothing.
				if(var!=null) {
					SetDataBinding(new VarDataTable(var),"");
				}
			}
		}

		protected override void OnKeyDown( KeyEventArgs e ) {
			base.OnKeyDown (e);
		}

		protected override void OnKeyPress( KeyPressEventArgs e ) {
			base.OnKeyPress (e);
		}

		protected override void OnKeyUp( KeyEventArgs e ) {
			base.OnKeyUp (e);
		}

		protected override bool ProcessKeyMessage(ref Message m) {
			Debug.WriteLine(string.Format("DataGrid.ProcessKeyMessage({0})",m.WParam));
			return base.ProcessKeyMessage(ref m);
		}

		protected override bool ProcessKeyEventArgs(ref Message m) {
			Debug.WriteLine(string.Format("DataGrid.ProcessKeyEventArgs({0})",m.WParam));
			return base.ProcessKeyEventArgs(ref m);
		}

		[SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode=true)]
		protected override bool ProcessKeyPreview(ref Message m) {
			Debug.WriteLine(string.Format("DataGrid.ProcessKeyPreview({0})",m.WParam));
			return base.ProcessKeyPreview(ref m);
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IEditorServiceProvider ServiceProvider {
			get {
				return serviceProvider;
			}
			set {
				// Assigning the same provider again skips the rebinding in Init.
				if(!ReferenceEquals(value,serviceProvider)) {
					serviceProvider = value;
					Init();
				}
			}
		}
		#endregion
	}
}
