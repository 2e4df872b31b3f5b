using System.Runtime.CompilerServices;
using Agilent.Physics;

namespace Agilent.SAPhysics.CRFSArbMemoryConfigure
{
  /// <summary>
  /// Shim class to forward a completion callback to a proper delegate (CompleteEventHandler in this case)
  /// This must be available even to clients who have no common knowledge of the algorithm
  /// (otherwise they would just reference it normally).
  /// </summary>
  public class EventShim1 : PhysicsResultShim1
  {
    private CompleteEventHandler m_CompleteEvent;

    private EventShim1(CompleteEventHandler completeEvent)
    {
      this.m_CompleteEvent += completeEvent;
    }

    public void CompleteEventShim(object sender,
                              object outputs)
    {
      this.m_CompleteEvent(sender, outputs);
    }

    public static CompleteEventHandler Create(CompleteEventHandler target)
    {
      return new CompleteEventHandler(new EventShim1(target).CompleteEventShim);
    }
  }
}
