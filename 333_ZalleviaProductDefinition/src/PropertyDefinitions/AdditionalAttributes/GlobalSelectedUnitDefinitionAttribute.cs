/*
 * Keeps a selected physical unit that can change after construction through two setters. The
 * setters differ only in the event they raise: one signals a plain change, the other a change that
 * also requests recalculation.
 */
using System;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    public sealed class GlobalSelectedUnitDefinitionAttribute : IPropertyDefinitionAttribute
    {
        public event EventHandler SelectedUnitDefinitionChanged;
        public event EventHandler SelectedUnitDefinitionChangedAndRecalculationRequest;

        public GlobalSelectedUnitDefinitionAttribute(IPhysicalUnitDefinition selectedUnitDefinition, IUnitConverter unitConverter = null)
        {
            this.SelectedUnitDefinition = selectedUnitDefinition;
            this.UnitConverter = unitConverter;
        }

        public IPhysicalUnitDefinition SelectedUnitDefinition { get; private set; }
        public IUnitConverter UnitConverter { get; set; }
        /// <summary>
        /// Turns true on the first real change through either setter and is never set back.
        /// </summary>
        public bool WasManipulated { get; private set; }

        public void SetSelectedUnitDefinitionWithRecalculationRequest(IPhysicalUnitDefinition newSelectedUnitDefinition)
        {
            // The static object.Equals treats two nulls as equal and otherwise defers to the new
            // value's Equals. Re-selecting the same unit therefore raises no event and leaves
            // WasManipulated untouched.
            if (Equals(newSelectedUnitDefinition, this.SelectedUnitDefinition))
            {
                return;
            }
            this.SelectedUnitDefinition = newSelectedUnitDefinition;

            // The property is assigned before the event fires, so handlers read the new unit.
            // WasManipulated is only set afterwards, so it still reads false inside handlers
            // during the first change.
            this.SelectedUnitDefinitionChangedAndRecalculationRequest?.Invoke(this, EventArgs.Empty);

            this.WasManipulated = true;
        }

        public void SetSelectedUnitDefinitionWithOutRecalculationRequest(IPhysicalUnitDefinition newSelectedUnitDefinition)
        {
            if (Equals(newSelectedUnitDefinition, this.SelectedUnitDefinition))
            {
                return;
            }
            this.SelectedUnitDefinition = newSelectedUnitDefinition;

            this.SelectedUnitDefinitionChanged?.Invoke(this, EventArgs.Empty);

            this.WasManipulated = true;
        }
    }
}
