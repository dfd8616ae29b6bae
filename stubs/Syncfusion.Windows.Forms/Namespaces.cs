// Stand-in for Syncfusion Windows Forms: namespaces the teach-language editor imports without using a type from them
// (a namespace shows in an assembly's metadata only through a type, so each holds an internal marker).
namespace Syncfusion { internal static class NamespaceMarker { } }
namespace Syncfusion.Collections { internal static class NamespaceMarker { } }
namespace Syncfusion.Configuration { internal static class NamespaceMarker { } }
namespace Syncfusion.Edit { internal static class NamespaceMarker { } }
namespace Syncfusion.Tools.Windows { internal static class NamespaceMarker { } }
namespace Syncfusion.WinForms { internal static class NamespaceMarker { } }
namespace Syncfusion.Windows { internal static class NamespaceMarker { } }
namespace Syncfusion.Windows.Forms.Edit.DefaultConfigs { internal static class NamespaceMarker { } }
namespace Syncfusion.Windows.Forms.Edit.Definitions.Constants { internal static class NamespaceMarker { } }
namespace Syncfusion.Windows.Forms.Edit.Events { internal static class NamespaceMarker { } }
namespace Syncfusion.Windows.Forms.Edit.Forms { internal static class NamespaceMarker { } }
namespace Syncfusion.Windows.Forms.Edit.Implementation.Lexems { internal static class NamespaceMarker { } }
namespace Syncfusion.Windows.Forms.Edit.Implementation.Parsing { internal static class NamespaceMarker { } }
namespace Syncfusion.Windows.Forms.Edit.Lexems { internal static class NamespaceMarker { } }
namespace Syncfusion.Windows.Forms.Edit.Structures { internal static class NamespaceMarker { } }
namespace Syncfusion.Windows.Forms.Tools.Enums { internal static class NamespaceMarker { } }
