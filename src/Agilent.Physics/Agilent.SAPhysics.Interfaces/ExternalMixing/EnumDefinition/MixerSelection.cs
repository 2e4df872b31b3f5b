namespace Agilent.SAPhysics.ExternalMixing
{
  /// <summary>
  /// Enumeration representing mixer setups
  /// </summary>
  public enum MixerSelection
  {
    /// <summary>
    /// None
    /// </summary>
    None = 0,
    /// <summary>
    /// 11974Q Q-Band Millimeter Harmonic Mixer
    /// </summary>
    USBV = 1,
    /// <summary>
    /// 11974V V-Band Millimeter Harmonic Mixer
    /// </summary>
    USBVEXT = 2,
    /// <summary>
    /// W 11974W W-Band Millimeter Harmonic Mixer
    /// </summary>
    USBW = 3,
    /// <summary>
    /// 116XXA IF Coaxial Mixer
    /// </summary>
    USBCoax = 4,
    /// <summary>
    /// 11970A K-Band Harmonic Mixers
    /// </summary>
    A11970 = 5,
    /// <summary>
    /// 11970Q K-Band Harmonic Mixers
    /// </summary>
    Q11970 = 6,
    /// <summary>
    /// 11970V K-Band Harmonic Mixers
    /// </summary>
    V11970 = 7,
    /// <summary>
    /// 11970U K-Band Harmonic Mixers
    /// </summary>
    U11970 = 8,
    /// <summary>
    /// 11970W K-Band Harmonic Mixers
    /// </summary>
    W11970 = 9,
    /// <summary>
    /// A A-Band Antenna
    /// </summary>
    ABand = 10,
    /// <summary>
    /// D D-Band Antenna
    /// </summary>
    DBand = 11,
    /// <summary>
    /// E E-Band Antenna
    /// </summary>
    EBand = 12,
    /// <summary>
    /// F F-Band Antenna
    /// </summary>
    FBand = 13,
    /// <summary>
    /// G G-Band Antenna
    /// </summary>
    GBand = 14,
    /// <summary>
    /// K K-Band Antenna
    /// </summary>
    KBand = 15,
    /// <summary>
    /// J J-Band Antenna
    /// </summary>
    JBand = 16,
    /// <summary>
    /// Q Q-Band Antenna
    /// </summary>
    QBand = 17,
    /// <summary>
    /// V V-Band Antenna
    /// </summary>
    VBand = 18,
    /// <summary>
    /// U U-Band Antenna
    /// </summary>
    UBand = 19,
    /// <summary>
    /// W W-Band Antenna
    /// </summary>
    WBand = 20,
    /// <summary>
    /// Y Band Antenna
    /// </summary>
    YBand = 21,
    /// <summary>
    /// Extended External Frequency start range
    /// </summary>
    Extended = 22,
    /// <summary>
    /// Every member has an explicit value, so reordering lines never renumbers them. A new member
    /// needs an unused number; 45 to 98 are free below Custom at 99.
    /// </summary>
    DBandDoubler = 23,
    FBandDoubler = 24,
    GBandDoubler = 25,
    JBandDoubler = 26,
    KBandDoubler = 27,
    QBandDoubler = 28,
    VBandDoubler = 29,
    WBandDoubler = 30,
    YBandDoubler = 31,
    ExtendedDoubler = 32,
    AMultiBand = 33,
    EMultiBand = 34,
    UMultiBand = 35,
    /// <summary>
    /// USB mixer entries resume here and run through 41. The Compatibility entries 42 to 44 are
    /// separate values from A11970, Q11970 and V11970, even though they share band letters.
    /// </summary>
    USBE = 36,
    USBVLimited = 37,
    /// <summary>
    /// 34503A USB mixer with 85301A attached (E-band DC mixer/doubler)
    /// </summary>
    USBEDualConversion = 38,
    /// <summary>
    /// 34503A USB mixer with 85301A attached (NEW E-band antenna)
    /// </summary>
    USBEExtended = 39,
    /// <summary>
    /// 34504A USB mixer with 85302A attached (V-band mixer/doubler)
    /// </summary>
    USBVDualConversion = 40,
    /// <summary>
    /// 34505A USB mixer with 85303A attached (W-band mixer/doubler)
    /// </summary>
    USBWDualConversion = 41,
    /// <summary>
    /// Ka-Band External mixer
    /// </summary>
    A11970Compatibility = 42,
    /// <summary>
    /// Q-Band External mixer
    /// </summary>
    Q11970Compatibility = 43,
    /// <summary>
    /// V-Band External mixer
    /// </summary>
    V11970Compatibility = 44,
    /// <summary>
    /// Custom
    /// </summary>
    Custom = 99
  }
}
