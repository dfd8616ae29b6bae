/*
 * Draws position-table grid cells in dark gray while their value still counts as a default and in
 * the window text colour once it has been set. It copies display format, edit format, alignment
 * and border from an original VModelText, and copies them again whenever that model raises Change.
 * The default test maps the cell's variable to a PositionTableConstants.BitPosition, either given
 * to the constructor or resolved from the first cell checked. It then asks
 * PositionTableParameterManager whether that bit is set in the PNU 403 value of the row's
 * position-table entry. Subclasses can override the foreground, background and default decisions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.VisualModels;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class CustomVModel : VModelText
    {
        #region Attributes

        private IEditorServiceProvider m_serviceProvider;
        private int m_axisIndex;
        private PositionTableParameterManager m_positionTableParameterManager;
        /// <summary>
        /// The PNU 403 bit that marks this column's value as set. It is meaningful only while
        /// m_isDefaultVariable is true.
        /// </summary>
        private PositionTableConstants.BitPosition m_bitPosition;
        /// <summary>
        /// Set once, by the bit-position constructor or by the first IsDefaultValue call. After
        /// that, the bit resolved from the first cell is used for every cell this instance draws.
        /// </summary>
        private bool m_initialized;
        /// <summary>
        /// indicates whether m_bitPosition is default variable or not
        /// </summary>
        private bool m_isDefaultVariable;
        private VModelText m_original;
        #endregion

        #region Construction

        /// <summary>
        /// Throws ArgumentNullException for a null provider, manager or original model. axisIndex
        /// is not range-checked here and is used later as an index into the axis list.
        /// </summary>
        public CustomVModel(IEditorServiceProvider serviceProvider, int axisIndex,
            PositionTableParameterManager positionTableParameterManager, VModelText original)
        {
            if (serviceProvider == null)
            {
                throw new ArgumentNullException("serviceProvider");
            }

            if (positionTableParameterManager == null)
            {
                throw new ArgumentNullException("positionTableParameterManager");
            }

            if (original == null)
            {
                throw new ArgumentNullException("original");
            }

            ServiceProvider = serviceProvider;
            AxisIndex = axisIndex;
            PositionTableParameterManager = positionTableParameterManager;

            m_original = original;
            // Subscribes first and then copies once, so the model matches the original right away
            // and follows its later changes.
            m_original.Change += OnOriginalVisualModelChange;
            UpdateVisualModel();
        }

        /// <summary>
        /// An explicit bit skips the name-based lookup in InitializeBitPosition and marks the
        /// column as one that can hold a default.
        /// </summary>
        public CustomVModel(IEditorServiceProvider serviceProvider, int axisIndex, PositionTableParameterManager positionTableParameterManager, VModelText original, PositionTableConstants.BitPosition bitPosition)
            : this(serviceProvider, axisIndex, positionTableParameterManager, original)
        {
            m_bitPosition = bitPosition;
            m_initialized = true;
            m_isDefaultVariable = true;
        }

        #endregion

        #region Properties
        private PositionTableConstants.BitPosition BitPosition
        {
            get { return m_bitPosition; }
        }

        private bool IsDefaultVariable
        {
            get { return m_isDefaultVariable; }
        }

        protected int AxisIndex
        {
            get { return m_axisIndex; }
            set { m_axisIndex = value; }
        }
        protected IEditorServiceProvider ServiceProvider
        {
            get { return m_serviceProvider; }
            set { m_serviceProvider = value; }
        }

        protected ICMAXVarsT Params
        {
            // The cast throws InvalidCastException if the provider's global variables are not an
            // ICMAXVarsT.
            get { return (ICMAXVarsT) ServiceProvider.GlobalVariables; }
        }

        protected PositionTableParameterManager PositionTableParameterManager
        {
            get { return m_positionTableParameterManager; }
            set { m_positionTableParameterManager = value; }
        }
        #endregion

        /// <summary>
        /// Maps the variable name to a BitPosition member through a case-sensitive Enum.Parse. An
        /// ArgumentException from a non-matching name is caught, and the cell is then treated as
        /// never showing a default.
        /// </summary>
        private void InitializeBitPosition(DataCell dataCell)
        {
            try
            {
                //position and forceshould be considered as separate editor properties, so that default values can be set separately
                String cellName = dataCell.Variable.Name;
                // Position and Force variables take their parent's name, so a Position variable
                // whose parent is named after a BitPosition member resolves to that member.
                if ((cellName == "Position") || (cellName == "Force"))
                {
                    cellName = dataCell.Variable.Parent.Name;
                }

                m_bitPosition = (PositionTableConstants.BitPosition)Enum.Parse(typeof(PositionTableConstants.BitPosition), cellName);
                m_isDefaultVariable = true;
            }
            catch (ArgumentException)
            {
                m_isDefaultVariable = false;
            }

            // Set even when parsing failed, so a name that does not match is not parsed again on
            // every draw.
            m_initialized = true;
        }

        #region Methods

        /// <summary>
        /// The colours are set on this shared model just before the base draw uses them, so they
        /// must be recomputed for each cell. Drawing before setting them would show the previous
        /// cell's colours.
        /// </summary>
        public override void DrawCell(ICellVirtual p_Cell, Position p_CellPosition, PaintEventArgs e, Rectangle p_ClientRectangle)
        {
            SetForeColor(p_Cell, p_CellPosition);
            SetBackColor(p_Cell, p_CellPosition);

            //writing to view using underlying DrawCell algorith which renders visual input model.
            base.DrawCell(p_Cell, p_CellPosition, e, p_ClientRectangle);
        }

        protected virtual void SetForeColor(ICellVirtual p_Cell, Position p_CellPosition)
        {
            if (IsDefaultValue(p_Cell as DataCell))
            {
                ForeColor = Color.DarkGray;
            }
            else
            {
                ForeColor = SystemColors.WindowText;
            }
        }

        /// <summary>
        /// An empty hook, so cells keep the background of the model unless a subclass changes it.
        /// </summary>
        protected virtual void SetBackColor(ICellVirtual p_Cell, Position p_CellPosition)
        {
        }

        /// <summary>
        /// Expects a non-null DataCell. A cell of another type arrives here as null and fails on
        /// the first name or row access.
        /// </summary>
        protected virtual bool IsDefaultValue(DataCell dataCell)
        {
            if (!m_initialized)
            {
                InitializeBitPosition(dataCell);
            }

            if (IsDefaultVariable)
            {
                // the value counts as default while its bit in PNU 403 is not set
                return !PositionTableParameterManager.GetPNU403Bit(Params.CMAX.Axis[AxisIndex].PositionTable[dataCell.Row - 1], BitPosition);
            }
            return false;
        }

        /// <summary>
        /// Only these four properties are mirrored from the original. Its other settings, such as
        /// colours, are not copied.
        /// </summary>
        private void UpdateVisualModel()
        {
            DisplayFormat = m_original.DisplayFormat;
            EditFormat = m_original.EditFormat;
            TextAlignment = m_original.TextAlignment;
            Border = m_original.Border;
        }

        private void OnOriginalVisualModelChange(Object sender, EventArgs e)
        {
            UpdateVisualModel();
        }

        #endregion
    }
}
