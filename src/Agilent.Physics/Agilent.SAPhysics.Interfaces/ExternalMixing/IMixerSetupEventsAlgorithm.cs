/*
 * Declares the MixerSetup completion callback and the interface for attaching and detaching it,
 * with each call paired with a Guid.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Agilent.Physics;

namespace Agilent.SAPhysics.ExternalMixing
{
  /// <summary>
  /// Handlers receive the sender and outputs as untyped objects, so any typed use needs a cast.
  /// </summary>
  public delegate void CompleteEventHandler(object sender,
                                      object outputs);

  /// <summary>
  /// IMixerSetupEventsAlgorithm
  /// </summary>
  public interface IMixerSetupEventsAlgorithm
  {
    void AddCompleteEventHandler(CompleteEventHandler d,
                        System.Guid guid);
    void RemoveCompleteEventHandler(CompleteEventHandler d,
                           System.Guid guid);
  }
}
