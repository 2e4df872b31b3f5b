/*
 * Create builds an EventShim1 around the given completion handler and returns a
 * CompleteEventHandler pointing at its CompleteEventShim. Each later call passes sender and
 * outputs straight through to the stored handler, and the returned delegate keeps the shim
 * instance alive.
 */
using System;
using Agilent.Physics;
namespace Agilent.SAPhysics.CRFSServiceCommand
{
	public class EventShim1: PhysicsResultShim1
	{
		private CompleteEventHandler	m_CompleteEvent;
		private EventShim1(CompleteEventHandler completeEvent)
		{
			m_CompleteEvent	+=completeEvent;
		}
		/// <summary>
		/// EventShim1::CompleteEventShim
		/// <para>
		///	  Renaming this function requires renamimg of CRFSServiceCommand.idf&lt;physicsInstantiationType&gt;EventShim&lt;shimNumber&gt;&lt;/physicsInstantiationType&gt;
		/// </para>
		/// </summary>
		public void CompleteEventShim(Object sender, object outputs)
		{
			m_CompleteEvent(sender, outputs);
		}
		public static CompleteEventHandler Create(CompleteEventHandler target)
		{
			return new CompleteEventHandler(new EventShim1(target).CompleteEventShim);
		}
	}
}
