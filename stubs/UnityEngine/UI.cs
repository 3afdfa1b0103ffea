// Stand-in for the Unity engine's UI (UnityEngine.UI), and the two namespaces level.cs names in its using lines.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.black;
	}

	public class ScrollRect : Behaviour
	{
		public RectTransform content;
	}
}

namespace UnityEngine.EventSystems
{
	class Namespace { }
}

namespace UnityEngine.SocialPlatforms
{
	class Namespace { }
}
