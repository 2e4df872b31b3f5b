namespace Agilent.SAPhysics.ExternalMixing
{
  /// <summary>
  /// Enumeration representing external mixer PLL states
  /// </summary>
  public enum ExternalMixerPLLState
  {
    /// <summary>
    /// External 1000 MHz PLL Unlocked
    /// </summary>
    Unlocked = 0,
    /// <summary>
    /// External 1000 MHz PLL Locked
    /// </summary>
    Locked,
    /// <summary>
    /// External 1000 MHz PLL Disabled
    /// </summary>
    Disabled,
  }
}
