// Stand-in for Unity's UI module (UnityEngine.UI): the few widgets the scripts name keep their state; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour { public string text { get; set; } = ""; }
	public class Button : Behaviour
	{
		public bool interactable { get; set; } = true;
	}
}
