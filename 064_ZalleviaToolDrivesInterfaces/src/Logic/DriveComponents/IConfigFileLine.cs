/*
 * Describes one config file line, split into a first entry, a second entry and the remaining
 * entries. UpdateSeparators takes new column and decimal separators, and callers can set the
 * computation state and the error message.
 */
using System.ComponentModel;

namespace Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents
{
    public interface IConfigFileLine
    { 
        void Validate();

        void UpdateSeparators(
            char columnSeparator,
            char decimalSeparator);

        string FirstEntry { get; }

        string SecondEntry { get; }

        string RestEntries { get; }

        ConfigFileLineComputationState ComputationState { get; set; }
        
        string ErrorMessage { get; set; }

        string Line { get; }
        
        event PropertyChangedEventHandler PropertyChanged;
    }
}
