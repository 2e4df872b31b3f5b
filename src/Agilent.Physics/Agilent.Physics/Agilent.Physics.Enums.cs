using System;

namespace Agilent.Physics
{
  public enum CRFSModulationType
  {
    /// <summary>
    /// Amplitude modulation
    /// </summary>
    AM = 0,

    /// <summary>
    /// Frequency modulation.
    /// </summary>
    FM = 1,

    /// <summary>
    /// Phase modulation.
    /// </summary>
    PM = 2,

    /// <summary>
    /// Quadrature Amplitude modulation.
    /// </summary>
    QAM = 3,
  }

  public enum CRFSNextTriggerAction
  {
    Ignore = 0,

    Restart = 1,

    BufferedRestart = 2,

    AdvanceSegment = 3,
  }

  public enum CRFSOperatingMode
  {
    /// <summary>
    /// Use MXG list mechanisms to download waveforms and sequences.
    /// </summary>
    MXGMode = 0,
    
    /// <summary>
    /// Use ListSequence mechanisms to download waveforms and sequences.
    /// </summary>
    ListSequence = 1,

    PowerSearch = 2,
  }

  public enum CRFSPlaybackMode
  {
    PlayDuration = 0,

    PlayNTimes = 1,

    Continuous = 2,

    ContinuousAbort = 3,
  }

  public enum CRFSTriggerOutSelection
  {
    Ignore = 0,

    BeginningOfStep = 1,
    DataMarker = 2,
  }

  public enum CRFSTriggerOutput
  {
    /// <summary>
    /// Trigger events do not cause a trigger output.
    /// </summary>
    None = 0,

    Receiver = 1,
    ExtOut2 = 2,
    ExtOut1 = 3,
    ExtOut3 = 4,
    ExtOut4 = 5,

    /// <summary>
    /// PXI Backplane Starmode 10: used when source is free running with M9302A PXI ExtRef board.
    /// </summary>
    PXIOut = 6,
  }

  public enum CRFSTriggerSource
  {
    /// <summary>
    /// Hardware trigger from bus.
    /// </summary>
    Bus = 0,

    /// <summary>
    /// Used as source for M9301, M9302 boards: External trigger via Ext 2 connector.
    /// </summary>
    Ext2 = 2,

    /// <summary>
    /// Trigger provided by the trigger in of the signal generator.
    /// </summary>
    Receiver = 3,

    /// <summary>
    /// Running continuously (i.e. with no trigger), waiting for the play command.
    /// </summary>
    Free = 5,

    /// <summary>
    /// Used as source for M9301, M9302 boards: External trigger works via Ext 1 connector.
    /// </summary>
    Ext1 = 6,

    /// <summary>
    /// Used as source for M9301, M9302 boards: External trigger works via Ext 3 connector.
    /// </summary>
    Ext3 = 7,

    /// <summary>
    /// Used as source for M9301, M9302 boards: External trigger works via Ext 4 connector.
    /// </summary>
    Ext4 = 8,

    PxiTrig0 = 9,

    PxiTrig1 = 10,

    PxiTrig2 = 11,

    PxiTrig3 = 12,

    PxiTrig4 = 13,

    PxiTrig5 = 14,

    PxiTrig6 = 15,

    PxiTrig7 = 16,
  }

  /// <summary>
  /// Do not change the enumeration values. They correspond to specific values of the CRFS:GEN:WAV:STYPE instrument command.
  /// </summary>
  public enum CRFSWaveformType
  {
    /// <summary>
    /// Constant (no modulation) RF waveform.
    /// </summary>
    CW = 0,

    /// <summary>
    /// Single .wfm file.
    /// </summary>
    ARB = 1,

    /// <summary>
    /// .seq file that references one or more .wfm files.
    /// </summary>
    Sequence = 2,

    /// <summary>
    /// Special string that indicates "As Previous" waveform type.
    /// </summary>
    AsPrevious = 3,
  }

  /// <summary>
  /// Source RF output port.
  /// </summary>
  /// <remarks>
  /// These enums are required to support the CRFSRFSource SPA object.
  ///</remarks>
  public enum CRFSourceRFIO
  {
    /// <summary>
    /// Source RFIO (Rear RFOUT 1; select if an instrument with separate output connectors only one)
    /// </summary>
    RFO_1 = 0,

    /// <summary>
    /// Source RFIO (Rear RFIO 2)
    /// </summary>
    RFIO_2 = 1,

    /// <summary>
    /// Source RFIO (Front RFIO 1; select if an instrument combination output connector)
    /// </summary>
    RFIO_1 = 2,

    /// <summary>
    /// Source none (i.e. External Local Oscillator Source
    /// </summary>
    No_RFIO = 3,

    /// <summary>
    /// Source RFIO derived from the GPS Option
    /// </summary>
    RFO_GPS = 4,

    /// <summary>
    /// Source Half Duplex RFIO 1.
    /// </summary>
    RFHalfDuplex_1 = 5,

    /// <summary>
    /// Source Half Duplex RFIO 2.
    /// </summary>
    RFHalfDuplex_2 = 6,

    /// <summary>
    /// Source Loopback RFIO 1.
    /// </summary>
    Loopback_1 = 7,

    /// <summary>
    /// Source Loopback RFIO 2.
    /// </summary>
    Loopback_2 = 8,

    /// <summary>
    /// Source RFIO (no name).
    /// </summary>
    RFIO_3 = 9,

    /// <summary>
    /// Source Baseband RFIO (no name).
    /// </summary>
    RFIO_4 = 10,

    /// <summary>
    /// IF Input/Output port
    /// </summary>
    IFInputOutput1 = 11,
    IFInputOutput2 = 12,

    /// <summary>
    /// Option 550 - Source Baseband I/Q
    /// </summary>
    BasebandIQ = 13,

    /// <summary>
    /// Option 556 - Source Half Duplex RFIO 3
    /// </summary>
    RFHalfDuplex_3 = 14,

    /// <summary>
    /// Option 556 - Source Half Duplex RFIO 4
    /// </summary>
    RFHalfDuplex_4 = 15,

    /// <summary>
    /// Option 556 - Source Half Duplex RFIO 5
    /// </summary>
    RFHalfDuplex_5 = 16,

    /// <summary>
    /// Option 556 - Source Half Duplex RFIO 6
    /// </summary>
    RFHalfDuplex_6 = 17,

    /// <summary>
    /// Option 431 - Dual Path Mode Half Duplex RFIO 1
    /// </summary>
    DpHalfDuplex_1 = 18,

    /// <summary>
    /// Option 431 - Dual Path Mode Half Duplex RFIO 2
    /// </summary>
    DpHalfDuplex_2 = 19,

    /// <summary>
    /// Option 431 - Dual Path Mode Half Duplex RFIO 3
    /// </summary>
    DpHalfDuplex_3 = 20,

    /// <summary>
    /// Option 431 - Dual Path Mode Half Duplex RFIO 4
    /// </summary>
    DpHalfDuplex_4 = 21,

    /// <summary>
    /// Option 431 - Dual Path Mode Half Duplex RFIO 5
    /// </summary>
    DpHalfDuplex_5 = 22,

    /// <summary>
    /// Option 431 - Dual Path Mode Half Duplex RFIO 6
    /// </summary>
    DpHalfDuplex_6 = 23,
  }
}
