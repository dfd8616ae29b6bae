using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Provides the ability that classes can react on MouseMove and MouseClick events.
	/// </summary>
	[ProvideProperty("HotSpots", typeof(Control))]
	public class HotSpotProvider : System.ComponentModel.Component, IExtenderProvider
	{
		/// <summary>
		/// Maps each extended control to its HotSpot array; the same table is looked up by sender
		/// in the mouse handlers.
		/// </summary>
		private Hashtable componentSettings;
		/// <summary>
		/// Only one hot spot is active at a time across all extended controls, so a leave is raised
		/// before any other enter.
		/// </summary>
		private HotSpotProvider.HotSpot lastHotSpot;
		private bool changeMouseCursor;

		/// <summary>
		/// Initializes a new instance of the <see cref="HotSpotProvider"/> class.
		/// </summary>
		public HotSpotProvider()
		{
			componentSettings = new Hashtable();
			InitializeComponent();
		}

		private void InitializeComponent()
		{}

		/// <summary>
		/// Specifies which components may be extended.
		/// </summary>
		/// <param name="extendee">The extendee.</param>
		/// <returns>True: can be extended; False: can not be extended</returns>
		public bool CanExtend(object extendee)
		{
			if(extendee is Control)
			{  
				return true;
			}

			return false;
		}

		/// <summary>
		/// Specifies the HotSpots that should be provided for the given control.
		/// </summary>
		/// <param name="control">The control</param>
		/// <param name="collection">The collection.</param>
		public void SetHotSpots(Control control, HotSpot[] collection)
		{
			if(control == null)
				throw new ArgumentNullException("control");

			// Handlers are attached only for a non-empty array; a null or empty array is still
			// stored so GetHotSpots reflects it.
			if((collection != null) && (collection.Length!=0))
			{
				// Each call with a non-empty array adds another subscription, so setting twice
				// raises the handlers twice per move.
				control.MouseMove += new MouseEventHandler(hotspot_MouseMove);
				control.MouseEnter += new EventHandler(hotspot_MouseEnter);
				control.MouseLeave += new EventHandler(hotspot_MouseLeave);
			}

			componentSettings[control] = collection;
		}

		/// <summary>
		/// Gets the HotSpots that are provided for the given control.
		/// </summary>
		/// <param name="control">The control</param>
		/// <returns>An array of hotspots.</returns>
		public HotSpot[] GetHotSpots(Control control)
		{
			HotSpot[] collection = (HotSpot[])componentSettings[control];

			if(collection == null)
			{
				// Returns an empty array rather than null for controls without hot spots.
				collection = new HotSpot[0];
			}

			return collection;
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("Settings")]
		[Description("If set to true, the cursor will be changed when the mouse cursor is over the hotspot")]
		public bool ChangeMouseCursor
		{
			get 
			{
				return changeMouseCursor;
			}
			set 
			{ 
				changeMouseCursor = value;
			}
		}

		private void hotspot_MouseMove(object sender, MouseEventArgs e)
		{
			bool foundHotSpot = false;

			// The sender is the control whose handlers were attached in SetHotSpots; its entry may
			// since have been set to null, which GetHotSpots returns as an empty array.
			HotSpot[] colMouspots = GetHotSpots((Control)sender);
			// The first rectangle containing the point wins when hot spots overlap; order in the
			// array sets priority.
			foreach(HotSpot m in colMouspots)
			{
				if(m.Rect.Contains(e.X,e.Y))
				{
					// Enter fires only on a change of hot spot, not on every move inside the same
					// one.
					if(lastHotSpot != m)
					{
						// Leave of the previous hot spot is raised before Enter of the new one.
						ResetLastHotSpot();

						lastHotSpot = m;
						m.OnEnter();
					}
					
					// The hand cursor is reapplied on each move because the control may reset the
					// cursor between moves.
					if(changeMouseCursor && (Cursor.Current != Cursors.Hand))
					{
						Cursor.Current = Cursors.Hand;
					}

					foundHotSpot = true;
					break;
				}
			}

			if(!foundHotSpot)
			{
				ResetLastHotSpot();
			}
		}

		/// <summary>
		/// Raises Leave once and clears the active hot spot; does nothing when none is active, so
		/// repeated calls are harmless.
		/// </summary>
		private void ResetLastHotSpot()
		{
			if(lastHotSpot != null)
			{
				lastHotSpot.OnLeave();
				lastHotSpot = null;

				if(changeMouseCursor)
				{
					Cursor.Current = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Entering or leaving a control ends any hot spot left active, including one on another
		/// control.
		/// </summary>
		private void hotspot_MouseEnter(object sender, EventArgs e)
		{
			ResetLastHotSpot();
		}

		private void hotspot_MouseLeave(object sender, EventArgs e)
		{
			ResetLastHotSpot();
		}

		/// <summary>
		/// Used to define a MouseSpot.
		/// </summary>
		[System.ComponentModel.ToolboxItem(false)]
		public class HotSpot : System.ComponentModel.Component
		{
			/// <summary>
			/// This event will be called when the mouse enters the hot spot
			/// </summary>
			[Category("Mouse - Events")]
			[Description("This event will be called when the mouse enters the hot spot")]
			public event EventHandler Enter; 

			/// <summary>
			/// This event will be called when the mouse leaves the hot spot.
			/// </summary>
			[Category("Mouse - Events")]
			[Description("This event will be called when the mouse leaves the hot spot")]
			public event EventHandler Leave;

			private Rectangle rect;

			/// <summary>
			/// This property defines the hot spot area.
			/// </summary>
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			[Category("Settings")]
			[Description("Defines the rectangle of the hot spot. The coordinates are given in pixels.")]
			public Rectangle Rect 
			{
				get 
				{
					return rect;
				}
				set 
				{ 
					rect = value;
				}
			}

			/// <summary>
			/// Internally called if the mouse enters the hot spot.
			/// </summary>
			internal void OnEnter()
			{
				if(Enter!=null)
				{
					Enter(this, new EventArgs());
				}
			}

			/// <summary>
			/// Internally called if the mouse leaves the hot spot.
			/// </summary>
			internal void OnLeave()
			{
				if(Leave!=null)
				{
					Leave(this, new EventArgs());
				}
			}
		}
	}
}
