/*
 * Extends IPhysicsStatusEventsAlgorithm with three more events: connection, hardware status and
 * measurement. Each has its own Add/Remove pair that takes a System.EventHandler and a Guid.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Agilent.Physics;

namespace Agilent.SAPhysics.PhysicsStatus
{
  /// <summary>
  /// IPhysicsStatusEventsAlgorithm2
  /// </summary>
  public interface IPhysicsStatusEventsAlgorithm2 : IPhysicsStatusEventsAlgorithm
  {
    /// <summary>
    /// These use the standard System.EventHandler, so subscribers receive an EventArgs rather than
    /// the untyped outputs object of the completion delegates.
    /// </summary>
    void AddConnectionEventHandler(System.EventHandler d,
                                   System.Guid guid);
    void RemoveConnectionEventHandler(System.EventHandler d,
                                      System.Guid guid);

    void AddHardwareStatusEventHandler(System.EventHandler d,
                                       System.Guid guid);
    void RemoveHardwareStatusEventHandler(System.EventHandler d,
                                          System.Guid guid);
    
    void AddMeasurementEventHandler(System.EventHandler d,
                                    System.Guid guid);
    void RemoveMeasurementEventHandler(System.EventHandler d,
                                       System.Guid guid);
  }
}
