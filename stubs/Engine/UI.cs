// Stand-in for Unity's UI module (UnityEngine.UI): the few widgets the scripts name keep their state; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		readonly List<Action> listeners = new List<Action>();
		public void AddListener(Action a) => listeners.Add(a);
		public void RemoveAllListeners() => listeners.Clear();
		public void Invoke() { foreach (var a in listeners.ToArray()) a(); }
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour { public Color color { get; set; } = Color.white; }
	public class Text : Graphic { public string text { get; set; } = ""; }
	public class Image : Graphic { public Sprite sprite { get; set; } public float fillAmount { get; set; } = 1f; }
	public class Button : Behaviour
	{
		public bool interactable { get; set; } = true;
		public Events.UnityEvent onClick { get; } = new Events.UnityEvent();
	}
}
