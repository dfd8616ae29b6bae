/*
 * Shows one byte variable as a row of bit checkboxes and keeps the byte and its bits in step in
 * both directions. Setting ByteVarName points the grid at the "<name>.Bit" array variable; the
 * DataSource setter makes the grid cells read-only and then subscribes to the byte, to each
 * "Nr<i>.Value" bit and to the drive's online status. A byte change rewrites every bit, a bit
 * change sets or clears one bit in the byte, and going offline writes 0 to the byte. Each setter
 * that changes these links calls unLinkEvents before and linkEvents after, so handlers stay
 * attached to exactly one set of variables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Drives;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Real;
using SourceGrid2.Cells.Virtual;
using SourceGrid2.DataModels;
using SourceGrid2.VisualModels;
using VModelText = Zallevia.EditorSDK.Forms.Grid.VModelText;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    /// <summary>
    /// Usercontrol for showing a byte var.
    /// </summary>
    public class ShowByteControl : CMAXBaseUserControl
    {
        #region Private Fields
        /// <summary>
        /// Value of Byte.
        /// </summary>
        private byte byteValue;

        /// <summary>
        /// Are the bits of the byte toggleable.
        /// </summary>
        private bool enableToggleBits;
        /// <summary>
        /// Name of the byte-variablen.
        /// Name includes [ARRAY].
        /// </summary>
        private string byteVarName;

        /// <summary>
        /// Column style bound to the "Value" field of each bit row, with caption "Bit".
        /// </summary>
        private CheckBoxColumnStyle cbxBitNr;
        private TextBoxColumnStyle tbBitName;
        /// <summary>
        /// Grid that lists the bit array; its DataSource is the bit array's variable name as a
        /// string.
        /// </summary>
        private SDataGrid sBitGrid;
        /// <summary>
        /// Label above the grid; linkEvents binds it to the "&lt;name&gt;.Name" variable.
        /// </summary>
        private Zallevia.EditorSDK.Forms.Label lbByteName;
        #endregion


        #region Konstructor

        /// <summary>
        /// Standard Konstructor.
        /// </summary>
        public ShowByteControl()
        {
            // Places the label at the top (y 0) and the grid 20 pixels below it.
            InitializeComponent();
        }
        #endregion

        #region Sprecific Properties
        
        /// <summary>
        /// ServiceProvider with the Method to get the variables.
        /// </summary>
        public override IEditorServiceProvider ServiceProvider
        {
            get 
            {
                return base.ServiceProvider; 
            }
            set 
            {
                // Handlers are removed through the old provider first, because linkEvents looks
                // the variables up on whichever provider is current.
                unLinkEvents();
                base.ServiceProvider = value;
                linkEvents();
            }
        }

        /// <summary>
        /// The Value of the byte.
        /// </summary>
        [DefaultValue(0)]
        [Category("PlugIn") ]
        public byte ByteValue
        {
            get { return byteValue; }
            set { byteValue = value; }
        }

        /// <summary>
        /// The Name of the byte.
        /// </summary>
        [DefaultValue(0)]
        [Category("PlugIn")]
        public string ByteName
        {
            get { return lbByteName.Text ; }
            set { lbByteName.Text = value; }
        }

        /// <summary>
        /// datasource of GridControl.
        /// </summary>
        [Category("PlugIn")]
        public object DataSource
        {
            get { return sBitGrid.DataSource; }
            set
            {
                unLinkEvents();                
                // The grid is rebound between the two link calls, so unLinkEvents still sees the
                // previous source and linkEvents sees the new one.
                sBitGrid.DataSource = value;
                // This sets EnableEdit back to false on every data cell, so EnableToggleBits must
                // be set again after each new data source.
                initEditMode();
                linkEvents();                
            }
        }

        /// <summary>
        /// Name of the Variable.
        /// </summary>
        [Category("PlugIn")]
        public string ByteVarName
        {
            get
            {
                return byteVarName;                
            } 
            set
            {                
                // Runs while byteVarName still holds the old name, so handlers on the previous
                // byte and bits are removed before the field changes.
                unLinkEvents();
                byteVarName = value;
                if (value == null)
                {
                    // A null DataSource makes linkEvents skip all subscriptions.
                    DataSource = null;
                }
                else
                {
                    // For example, "Drive.Status" gives the bit array "Drive.Status.Bit", whose
                    // items are read as "Nr0.Value", "Nr1.Value" and so on.
                    DataSource = value + ".Bit";
                }
            }
        }

        /// <summary>
        /// Are the bits of the byte toggleable
        /// </summary>
        [Category("PlugIn")]
        public bool EnableToggleBits
        {
            get 
            {
                return enableToggleBits;
            }
            set
            {
                enableToggleBits = value;

                // Without a bound table there are no cells to update; the flag is still stored.
                if (sBitGrid.DataTable != null)
                {
                    for (int row = 0; row < sBitGrid.Rows.Count; row++)
                    {
                        if (sBitGrid[row, 1].DataModel != null)
                        {
                            // Only column 1 is changed; initEditMode leaves every other data
                            // column read-only.
                            sBitGrid[row, 1].DataModel.EnableEdit = enableToggleBits;
                        }
                    }
                }
                  
                // Redraws the grid so the changed edit state shows at once.
                sBitGrid.Refresh(); 
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// unlink the events to the variables.
        /// </summary>
        private void unLinkEvents()
        {
            // All three must be set, since the variable names used below are built from
            // byteVarName and DataSource.
            if (ServiceProvider != null && byteVarName != null &&
                DataSource != null)
            {
                ArrayVar bits = (ArrayVar)ServiceProvider.GlobalVariables[DataSource.ToString()];
                for (int i = 0; i < bits.Count; i++)
                {
                    // Removing a new delegate works because delegates to the same method on the
                    // same instance compare equal.
                    bits["Nr" + i + ".Value"].ValueChanged -= new EventHandler(bitValueChanged);
                }
             
                ServiceProvider.GlobalVariables[byteVarName + ".Value"].ValueChanged -= new EventHandler(byteValueChanged);
                ((EditorSDK.Data.Variable)((IDrivesVarsT)Params).Drives.Device.Status.Online).AsyncValueChanged -= new EventHandler(onlineValueChanged);
            }
        }


        /// <summary>
        /// Link the events to the variables.
        /// </summary>
        private void linkEvents()
        {
            if (ServiceProvider != null && byteVarName != null &&
                DataSource != null)
            {                
                // Subscribes to the byte before the bits, so byteValueChanged sees later changes
                // of the byte.
                ServiceProvider.GlobalVariables[byteVarName + ".Value"].ValueChanged += new EventHandler(byteValueChanged);
                
                ArrayVar bits = (ArrayVar)ServiceProvider.GlobalVariables[DataSource.ToString()];
                for (int i = 0; i < bits.Count; i++)
                {
                    bits["Nr" + i + ".Value"].ValueChanged += new EventHandler(bitValueChanged);

                }

                lbByteName.TextVar = byteVarName + ".Name";
                //Set initial value
                for (int i = 0; i < bits.Count; i++)
                {
                    // Gives each bit its starting value from the byte: with byte 5 (binary 101),
                    // Nr0 and Nr2 become true and Nr1 false.
                    bits["Nr" + i + ".Value"].Value = ((ServiceProvider.GlobalVariables[byteVarName + ".Value"].Value.IntValue & (1 << i)) > 0);
                }

                ((EditorSDK.Data.Variable)((IDrivesVarsT)Params).Drives.Device.Status.Online).AsyncValueChanged += new EventHandler(onlineValueChanged);
            }
        }

        /// <summary>
        /// Initilize the SDataGrid in EditMode.
        /// </summary>
        private void initEditMode()
        {
            // Data columns start at index 1; column 0 is not touched.
            if (sBitGrid.DataTable != null)
            {
                for (int column = 1; column < sBitGrid.Columns.Count; column++)
                {
                    for (int row = 0; row < sBitGrid.Rows.Count; row++)
                    {
                        if (sBitGrid[row, column].DataModel != null)
                        {
                            // Both the editable mode and EnableEdit are cleared, so a cell cannot
                            // be edited by any key or mouse action.
                            sBitGrid[row, column].DataModel.EditableMode = SourceGrid2.EditableMode.None;
                            sBitGrid[row, column].DataModel.EnableEdit = false;
                        }
                    }
                }
            }
        }
 
        #endregion

        #region EventHandler

        #region Variablenevents
        /// <summary>
        /// Called when the byte variable has changed. Updates the datasource.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void byteValueChanged(object sender, EventArgs e)
        {            
            if ( ServiceProvider != null && DataSource != null)
            {
                //Update the Bits in the datasource
                ArrayVar bits = (ArrayVar)ServiceProvider.GlobalVariables[DataSource.ToString()];
                // Reads the new byte from the sender rather than from the global variable list.
                int byteActualValue = ((SimpleVar)sender).Value.IntValue; 
                for (int i = 0; i < bits.Count; i++)
                {
                    // Bit i is true when bit i of the byte is set; for byte 6, Nr1 and Nr2 are
                    // true.
                    bits["Nr" + i + ".Value"].Value = ((byteActualValue & (1 << i)) > 0);
                }

            }            
        }


        /// <summary>
        /// Called when the bit-variablen has changed. Updates the Byte Variable.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void bitValueChanged(object sender, EventArgs e)
        {            
            // Nothing is written until a byte variable name is linked.
            if( ServiceProvider != null && byteVarName != null)
            {
                //var for changed bit
                EditorSDK.Data.VariableChangedEventArgs c = e as EditorSDK.Data.VariableChangedEventArgs;
                //Actual value of the byte
                byte newByteValue = (byte)ServiceProvider.GlobalVariables[byteVarName + ".Value"].Value.IntValue;
                // Only VariableChangedEventArgs carry the changed bit, so other event arguments
                // leave the byte as it is.
                if (c != null)
                {

                    //Find out wich bit changed
                    string[] strArray = ((SimpleVar)sender).FullName.Split(new char[] { '.' });
                    // The bit index comes from the sixth dot-separated part of the variable's full
                    // name, read without the "Nr" prefix; for "Nr3" the index is 3.
                    byte bitIndex = Convert.ToByte(strArray[5].Replace("Nr", ""), CultureInfo.InvariantCulture);
                    //Update the value of the bit, only 1 bit is updated because bit count is 1
                    if (c.Variable.Value == true)
                    {
                        // Sets the bit in the current byte: byte 5 with bit 3 gives 5 | 8 = 13.
                        ServiceProvider.GlobalVariables[byteVarName + ".Value"].Value = (newByteValue|(1<<bitIndex));
                    }
                    else
                    {
                        // Clears the bit: byte 13 with bit 3 gives 13 & ~8 = 5; the other bits
                        // stay as they were.
                        ServiceProvider.GlobalVariables[byteVarName + ".Value"].Value = (newByteValue & ~(1 << bitIndex));
                    }
                }
                
            }            
       }


        /// <summary>
        /// Handles the OnlineValueChanged Event and resets the values of each bit.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onlineValueChanged(object sender, EventArgs e)
        {
            if (ServiceProvider != null && byteVarName != null)
            {
                // The sender is the drive's online status variable that linkEvents subscribed to.
                bool onlineState = ((EditorSDK.Data.Variable)sender).Value.BoolValue ;
                if (!onlineState)
                {
                    // Writing 0 raises the byte's change event, which then clears every bit
                    // through byteValueChanged.
                    ServiceProvider.GlobalVariables[byteVarName + ".Value"].Value = 0;
                }
            }
        }
        #endregion

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Initilize the usercontrol.
        /// </summary>
        private void InitializeComponent()
        {
            this.sBitGrid = new SDataGrid();
            this.cbxBitNr = new CheckBoxColumnStyle();
            this.tbBitName = new TextBoxColumnStyle();
            this.lbByteName = new Zallevia.EditorSDK.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.sBitGrid)).BeginInit();
            this.SuspendLayout();
            // sBitGrid
            this.sBitGrid.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                | AnchorStyles.Right)));
            this.sBitGrid.BorderStyle = BorderStyle.Fixed3D;
            this.sBitGrid.ColumnScaleMode = ColScaleModes.Proportional;

            this.sBitGrid.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            cbxBitNr,
            tbBitName
            });
            this.sBitGrid.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.sBitGrid.DataSource = null;
            this.sBitGrid.FixedColumns = 0;
            this.sBitGrid.GridToolTipActive = true;
            this.sBitGrid.HelpInfo.Events.GotFocusEvent = false;
            this.sBitGrid.HelpInfo.Events.MouseDownEvent = true;
            this.sBitGrid.Location = new System.Drawing.Point(0,20);
            this.sBitGrid.Name = "sBitGrid";

            // rowheader column
            this.sBitGrid.RowHeaderColumn.Caption = "Number";
            this.sBitGrid.RowHeaderColumn.DataHeight = 15;
            this.sBitGrid.RowHeaderColumn.HeaderStyle.WordWrap = true;
            this.sBitGrid.RowHeaderColumn.Translate = true;
            this.sBitGrid.SelectionMode = SourceGrid2.GridSelectionMode.Row;
            this.sBitGrid.ShowColHeader = false;
            this.sBitGrid.ShowRowHeader = false;
            this.sBitGrid.Size = new System.Drawing.Size(150, 130);
        
            this.sBitGrid.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.sBitGrid.TabIndex = 31;
            // cbxBitNr
            this.cbxBitNr.Caption = "Bit";
            this.cbxBitNr.MappingName = "Value";
            this.cbxBitNr.Width = 25; 
            // tbBitName
            this.tbBitName.Caption = "Name";
            this.tbBitName.MappingName = "Name";
            this.tbBitName.Translate = true;
            this.tbBitName.Width = 110;

            // lbByteName
            this.lbByteName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                | AnchorStyles.Right)));
            this.lbByteName.BorderStyle = BorderStyle.Fixed3D;
            this.lbByteName.Location = new System.Drawing.Point(0, 0);
            this.lbByteName.Name = "lbByteName";
            this.lbByteName.Size = new System.Drawing.Size(150, 20);
            this.lbByteName.TabIndex = 33;
            this.lbByteName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbByteName.TextVarLink = null;


            // ShowByteControl
            this.Controls.Add(this.lbByteName);
            this.Controls.Add(this.sBitGrid);
            this.HelpInfo.Events.GotFocusEvent = false;
            this.HelpInfo.Events.MouseDownEvent = true;
            this.Name = "ShowByteControl";
            this.Size = new System.Drawing.Size(150, 155);
            this.SizeHeight = "155";
            this.SizeWidth = "150";
            ((System.ComponentModel.ISupportInitialize)(this.sBitGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
