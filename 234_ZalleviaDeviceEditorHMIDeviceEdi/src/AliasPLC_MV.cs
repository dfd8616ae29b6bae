/*
 * View model for one alias entry, a device name and an IP address, owned by a CodesysPLC_VM. Each
 * real change to either value, and each removal, raises change notification where it applies and
 * calls CreateAllFiles on the owner's parent, so Parent and Parent.Parent must be set before any
 * setter or the remove command runs.
 */
using System.Collections.Generic;
using Zallevia.DeviceEditorHMI;
using System.Windows.Input;

namespace Zallevia.DeviceEditorHMI.DeviceEditor
{
    public class AliasPLC_MV : ViewModelBase
    {
        /// <summary>
        /// Writes the backing fields directly, so building an entry neither notifies nor
        /// regenerates files; the caller does that.
        /// </summary>
        public AliasPLC_MV(string DeviceName, string IPAddress, CodesysPLC_VM Parent)
        {
            this._DeviceName = DeviceName;
            this._IPAddress = IPAddress;
            this.Parent = Parent;
        }

        public CodesysPLC_VM Parent { get; set;}

        #region Remove Alias config command
        private RelayCommand _RemoveCommand = null;
        public ICommand RemoveCommand
        {
            get
            {
                if (_RemoveCommand == null)
                {
                    _RemoveCommand = new RelayCommand(
                        (object p) => this.RemoveCommandExecute(p),
                        null
                        );
                }
                return _RemoveCommand;
            }

        }
        /// <summary>
        /// Removes this entry from the owner's list first, so the regenerated files no longer
        /// include it.
        /// </summary>
        void RemoveCommandExecute(object context)
        {
            this.Parent.AliasList.Remove(this);
            this.Parent.Parent.CreateAllFiles();
        }
        #endregion

       private string _IPAddress;

        public string IPAddress
        {
            get
            {
                return this._IPAddress;
            }
            set
            {
                // Assigning the current value does nothing, which avoids needless file
                // regeneration.
                if (this._IPAddress != value)
                {
                    this._IPAddress = value;
                    this.FirePropertyChanged("IPAddress");
                    this.Parent.Parent.CreateAllFiles();
                }
            }
        }

        private string _DeviceName;

        public string DeviceName
        {
            get
            {
                return _DeviceName;
            }
            set
            {
                if (_DeviceName != value)
                {
                    this._DeviceName = value;
                    this.FirePropertyChanged("DeviceName");
                    this.Parent.Parent.CreateAllFiles();
                }
            }
        }




    }
}
