// Namespaces the scripts import and use nothing from.
namespace LC.MiniCO { }
namespace SH.Utils { }
namespace SceneState { }
namespace GameSystem { }
namespace NGUI { }
namespace AssetBundles { }
