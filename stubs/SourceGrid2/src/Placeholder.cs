namespace SourceGrid2 { internal class Ph { } }
namespace SourceGrid2.Cells { internal class Ph { } }
namespace SourceGrid2.Cells.Real { internal class Ph { } }
namespace SourceGrid2.Cells.Virtual { internal class Ph { } }
namespace SourceGrid2.VisualModels { internal class Ph { } }
namespace SourceGrid2.BehaviorModels { internal class Ph { } }
namespace SourceGrid2.DataModels { internal class Ph { } }
