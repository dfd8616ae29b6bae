/*
 * Describes one module's force inputs or force outputs as a name and a list of channel bit sizes.
 * The byte and pixel widths are derived from those sizes.
 */
using Zallevia.CPX.Control;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.CPX.Control.View
{
    public class IOModuleVM
    {
        /// <summary>
        /// The channels are copied once, here. Later changes to the module's channel settings do
        /// not reach this object.
        /// </summary>
        public IOModuleVM(ModuleInstance m, IOViewIOType type)
        {
            this.Name = m.Type;
            this.Channels = new ObservableCollection<IOChannelVM>();

            foreach (Model.IOChannel ch in type == IOViewIOType.Input ? m.ChannelSettings.ForceIChannels : m.ChannelSettings.ForceOChannels)
            {
                this.Channels.Add(new IOChannelVM() { Bitsize = ch.Size });
            }
        }
      
        public String Name { get; set; }
        public ObservableCollection<IOChannelVM> Channels { get; set; }

        public int PxSize { get { return ByteSize * 8 * 5; } }
        /// <summary>
        /// The width is the sum of the bit sizes in whole bytes, found by integer division, with a
        /// total of exactly 4 counted as one byte. For example, 16 bits gives 2, 12 bits gives 1
        /// and 2 bits gives 0. PxSize then gives 5 pixels per bit, so 2 bytes are 80 pixels.
        /// </summary>
        public int ByteSize { get { 
            int s = Channels.Sum(x => x.Bitsize);
            if (s == 4)
                return 1;

            return (s / 8);
        } }
      
    }
}
