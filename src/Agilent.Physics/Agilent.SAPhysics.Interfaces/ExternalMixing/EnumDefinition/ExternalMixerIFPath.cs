namespace Agilent.SAPhysics.ExternalMixing
{
  /// <summary>
  /// Enumeration representing external mixer IF path options
  /// </summary>
  public enum ExternalMixerIFPath
  {
    /// <summary>
    /// Path 1 is already existing IF path
    /// </summary>
    Normal = 0,
    /// <summary>
    /// used for mixers which has path 2 AUX equipment IF
    /// </summary>
    AuxEquipment,
    /// <summary>
    /// used for mixers which has path 3 for Dual conversion mixers
    /// </summary>
    DualConversion
  }
}
