// Namespaces that GameController.10.cs imports and that hold nothing the game uses.
namespace Assets.Scripts { }

namespace TalroDor.Ads { }

// Namespaces that InAppController.cs imports and that hold nothing it uses.
namespace DG.Tweening.Core.Enums { }
