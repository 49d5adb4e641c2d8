/*
 * Base for per-ad-type event tables: subclasses fill Callbacks in their constructors and raise
 * events through Invoke, while outside code reads entries through the indexer to add listeners.
 */
using System.Collections.Generic;

namespace Project.Script.Ads.Callbacks
{
	public abstract class BaseAdsCallbacksList
	{
		public enum TypeCallback
		{
			Loaded,
			FailedToLoad,
			Shown,
			Finished,
			Closed,
			Clicked,
		}

		protected Dictionary<TypeCallback, IAdsCallback> Callbacks;

		public bool HaveCallback(TypeCallback type)
		{
			return Callbacks.ContainsKey(type);
		}

		public IAdsCallback this[TypeCallback type]
		{
			get { return HaveCallback(type) ? Callbacks[type] : null; }
		}

		/// <summary>
		/// Requires the type to be in Callbacks; a missing key throws.
		/// </summary>
		protected void Invoke(TypeCallback type, params object[] args)
		{
			((IAdsCallbackInvoke) Callbacks[type]).Invoke(args);
		}

		protected void Invoke(TypeCallback type)
		{
			((IAdsCallbackInvoke)Callbacks[type]).Invoke(null);
		}
	}
}
