/*
 * Defines the play algorithm interface, which exposes a single trigger call that takes a Guid.
 */
using System;
using System.Runtime.CompilerServices;
using Agilent.Physics;


namespace Agilent.SAPhysics.CRFSPlay
{
  /// <summary>
  /// ICRFSPlayAlgorithm
  /// </summary>
  public interface ICRFSPlayAlgorithm
  {
    void SwTrigger(System.Guid guid);
  }
}
