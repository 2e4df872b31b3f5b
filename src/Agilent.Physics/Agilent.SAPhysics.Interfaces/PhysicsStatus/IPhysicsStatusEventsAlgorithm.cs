namespace Agilent.SAPhysics.PhysicsStatus
{
  /// <summary>
  /// IPhysicsStatusEventsAlgorithm
  /// </summary>
  public interface IPhysicsStatusEventsAlgorithm
  {
  }
}
