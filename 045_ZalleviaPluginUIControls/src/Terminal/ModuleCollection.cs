using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Zallevia.Plugin.UI.Controls.Terminal
{
    /// <summary> An observable collection of modules. </summary>
    public class ModuleCollection : ObservableCollection<Module>
    {
        /// <summary>
        /// Creates a <see cref="ModuleCollection"/> from the specified list of modules.
        /// </summary>
        public ModuleCollection(IList<Module> modules)
            : base(modules)
        {
        }

        /// <summary>
        /// Evaluates the slot-in related conditions of the collection.
        /// </summary>
        public void AssertSlotInInvariants()
        {
            this.Count(x => x.IsSlotIn);

            this.Count(x => x.HasSlotIn);

            Module firstModuleContainingSlotIn = this.FirstOrDefault(x => x.HasSlotIn);
        }

        public Module GetModuleOrContainingModule(Module module)
        {
            // A slot-in resolves to the module that holds it. Any other module is returned as is.
            return module.IsSlotIn ? this.FindModuleContainingSlotIn(module) : module;
        }

        /// <summary>
        /// Throws ArgumentException for a module that is not a slot-in. Throws
        /// InvalidOperationException when no module in the collection holds it.
        /// </summary>
        public Module FindModuleContainingSlotIn(Module slotIn)
        {
            if (!slotIn.IsSlotIn)
            {
                throw new ArgumentException("Module is not a slot-in", nameof(slotIn));
            }

            // Static Equals is used, so modules whose SlotIn is null are compared without
            // throwing.
            return this.First(x => Equals(x.SlotIn, slotIn));
        }
    }
}
