// Namespaces that GameController*.cs import and that hold nothing the game uses.
namespace Assets.Scripts { }

namespace TalroDor.Ads { }

namespace UnityEngine.Networking { }

namespace UnityEngine.SocialPlatforms { }

namespace UnityEngine.UI.Extensions { }

namespace SWS { }

namespace DanielLochner.Assets.SimpleScrollSnap { }

namespace RenderHeads.Media.AVProVideo { }

// Namespaces that InAppController.cs imports and that hold nothing it uses.
namespace DG.Tweening.Core.Enums { }
