namespace Agilent.Physics
{
  /// <summary>
  /// Base class of the completion shims that forward a completion callback to a handler.
  /// </summary>
  public class PhysicsResultShim1
  {
  }
}
