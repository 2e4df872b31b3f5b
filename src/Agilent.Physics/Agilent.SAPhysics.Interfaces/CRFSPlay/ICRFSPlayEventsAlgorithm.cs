/*
 * Declares the CRFSPlay completion callback and the interface for attaching and detaching it, with
 * each call paired with a Guid.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Agilent.Physics;

namespace Agilent.SAPhysics.CRFSPlay
{
  /// <summary>
  /// This is a distinct type from the other namespaces' CompleteEventHandler delegates, even though
  /// the signature is the same.
  /// </summary>
  public delegate void CompleteEventHandler(object sender,
                                      object outputs);

  /// <summary>
  /// ICRFSPlayEventsAlgorithm
  /// </summary>
  public interface ICRFSPlayEventsAlgorithm
  {
    void AddCompleteEventHandler(CompleteEventHandler d,
                        System.Guid guid);
    void RemoveCompleteEventHandler(CompleteEventHandler d,
                           System.Guid guid);
  }
}
