/*
 * One listener list for an ad event: callers add or remove Action<object[]> handlers, and the
 * owning callback list raises them through the explicit IAdsCallbackInvoke member.
 */
using System;
namespace Project.Script.Ads.Callbacks.CallbackTypes
{
	public sealed class AdsCallback : IAdsCallback, IAdsCallbackInvoke
	{
		public AdsCallback(bool haveArgs)
		{
			HaveArgs = haveArgs;
		}

		private event Action<object[]> _actions;

		public bool HaveArgs { get; private set; }

		//IAdsCallback start
		public void AddLisenter(Action<object[]> action)
		{
			_actions += action;
		}

		public void RemoveLisenter(Action<object[]> action)
		{
			_actions -= action;
		}
		//IAdsCallback end


		//IAdsCallbackInvoke start
		void IAdsCallbackInvoke.Invoke(object[] args)
		{
			// Handlers get the args only when HaveArgs is true; otherwise they receive null.
			if(_actions!=null)
				_actions(HaveArgs?args:null);
		}
		//IAdsCallbackInvoke end
	}
}
