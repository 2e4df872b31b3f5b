/*
 * Wraps a completion handler in a new delegate whose target is a private shim instance, which
 * forwards the sender and outputs of each call to the wrapped handler.
 */
using System;
using Agilent.Physics;
namespace Agilent.SAPhysics.ExternalMixing
{
	public class MixerSetupShim1: PhysicsResultShim1
	{
		private CompleteEventHandler	m_CompleteEvent;
		/// <summary>
		/// Private, so instances come only from Create.
		/// </summary>
		private MixerSetupShim1(CompleteEventHandler CompleteHandler)
		{
			m_CompleteEvent	+=CompleteHandler;
		}
		public void CompleteEventShim(Object sender, object outputs)
		{
			m_CompleteEvent(sender, outputs);
		}
		public static CompleteEventHandler Create(CompleteEventHandler target)
		{
			return new CompleteEventHandler(new MixerSetupShim1(target).CompleteEventShim);
		}
	}
}
