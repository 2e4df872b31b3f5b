/*
 * Declares the CRFSArbMemoryConfigure completion callback and the interface for attaching and
 * detaching it, with each call paired with a Guid.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Agilent.Physics;

namespace Agilent.SAPhysics.CRFSArbMemoryConfigure
{
  /// <summary>
  /// EventShim1.Create in this namespace wraps handlers of this delegate type.
  /// </summary>
  public delegate void CompleteEventHandler(object sender,
                                            object outputs);

  /// <summary>
  /// ICRFSArbMemoryConfigureEventsAlgorithm
  /// </summary>
  public interface ICRFSArbMemoryConfigureEventsAlgorithm
  {
    void AddCompleteEventHandler(CompleteEventHandler d,
                        System.Guid guid);
    void RemoveCompleteEventHandler(CompleteEventHandler d,
                           System.Guid guid);
  }
}
