/*
 * Designer for a VarDataSet that, when the data set is deleted at design time, also removes and
 * destroys each of its DataTable components. Initialize subscribes to the change service's
 * ComponentRemoving event and Dispose unsubscribes it, while AssociatedComponents reports the
 * tables so the designer handles them together with the data set.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Collections;

using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;




namespace Zallevia.EditorSDK.Data
{
	#region VarDataSetDesigner
	
	internal class VarDataSetDesigner : ComponentDesigner
	{
		private VarDataSet dataSet;
		
		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
			
			this.dataSet = (VarDataSet)component;
			IComponentChangeService cs = (IComponentChangeService)this.GetService(typeof(IComponentChangeService));
			cs.ComponentRemoving += new ComponentEventHandler(this.Component_Removing);
		}
		
		private void Component_Removing(object sender, ComponentEventArgs e)
		{
			IComponentChangeService cs = (IComponentChangeService)this.GetService(typeof(IComponentChangeService));
			IDesignerHost host = (IDesignerHost)this.GetService(typeof(IDesignerHost));

			// check if the dataset itself is being removed
			if(e.Component == this.dataSet)
			{
				// Walks backwards so that removing a table does not shift the indices still to
				// visit; each removal is wrapped in changing and changed notifications so the
				// designer records it as a change to the data set.
				for(int i = this.dataSet.Tables.Count - 1; i >= 0; i--)
				{
					DataTable table = this.dataSet.Tables[i];
					cs.OnComponentChanging(this.dataSet, null);
					this.dataSet.Tables.Remove(table);
					host.DestroyComponent(table);
					cs.OnComponentChanged(this.dataSet, null, null, null);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			IComponentChangeService cs = (IComponentChangeService)this.GetService(typeof(IComponentChangeService));
			if(cs != null)
				cs.ComponentRemoving -= new ComponentEventHandler(this.Component_Removing);
			base.Dispose(disposing);
		}
		
		public override System.Collections.ICollection AssociatedComponents
		{
			get
			{
				return dataSet.Tables;
			}
		}
	}
	#endregion
}
