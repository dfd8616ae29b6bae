using System.Diagnostics.CodeAnalysis;
using System.Windows;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Dictionaries
{
    /// <summary>
    /// Core Resource Dictionary for the Trace Module. Contains the basic elements such as controlTemplate, Styles, etc.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class TraceThemeDictionary : ResourceDictionary
    {
        #region Constructors
        /// <summary>
        /// Constructor to handle loading in the XAML file into the resource dictionary
        /// </summary>
        public TraceThemeDictionary()
        {
            // Loads the XAML half of this dictionary; without it the dictionary is empty.
            InitializeComponent();
        }
        #endregion
    }
}
