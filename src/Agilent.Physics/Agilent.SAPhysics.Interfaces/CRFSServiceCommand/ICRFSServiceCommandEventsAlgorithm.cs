/*
 * Declares the CRFSServiceCommand completion callback and the interface for attaching and
 * detaching it, with each call paired with a Guid.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Agilent.Physics;

namespace Agilent.SAPhysics.CRFSServiceCommand
{
  public delegate void CompleteEventHandler(object sender,
                                            object outputs);

  /// <summary>
  /// ICRFSServiceCommandEventsAlgorithm
  /// </summary>
  public interface ICRFSServiceCommandEventsAlgorithm
  {
    /// <summary>
    /// Removing takes the same two arguments as adding: a handler and a Guid.
    /// </summary>
    void AddCompleteEventHandler(CompleteEventHandler d,
                        System.Guid guid);
    void RemoveCompleteEventHandler(CompleteEventHandler d,
                           System.Guid guid);
  }
}
