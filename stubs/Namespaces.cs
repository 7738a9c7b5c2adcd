// Stand-in for the namespaces of outside code that the game's scripts import and use nothing from.
namespace UnityEngine.UI { }
namespace UnityEngine.Rendering { }
