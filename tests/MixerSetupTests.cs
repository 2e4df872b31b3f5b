/*
 * Exercises MixerSetup through its public surface: the semicolon-separated text form read by Parse
 * and written by ToString, persistence through GetObjectData and the SerializationInfo
 * constructor, copying, equality, and the rules its property setters apply. Most tests start from
 * the same Sample string, so the expected values in the assertions can be traced back to it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using Agilent.SAPhysics.ExternalMixing;
using Xunit;

namespace Agilent.Physics.Tests
{
  public class MixerSetupTests
  {
    private static readonly Guid s_LOBand = new Guid("0f8fad5b-d9cb-469f-a165-70867728950e");

    /// <summary>
    /// Each entry is key:value, and list values are comma-separated. As the assertions read it, the
    /// first five Freq values are MinFreq and the next five are MaxFreq, so MaxFreq[1] is the
    /// seventh value, 110e9.
    /// </summary>
    private const string Sample = "NumBands:2;MixerID:USBW;Harmonic:6,8,0,0,0,6,8,0,0,0;" +
      "Doubler:False,True,False,False,False,False,True,False,False,False;" +
      "Freq:75000000000,90000000000,0,0,0,90000000000,110000000000,0,0,0;" +
      "ClipMinFreq:75000000000;ClipMaxFreq:110000000000;MixerBias:2;CableLoss:3;" +
      "LOBandID:0f8fad5b-d9cb-469f-a165-70867728950e;IFPath:AuxEquipment;AuxIFFrequency:322500000";

    [Fact]
    public void TextFormRoundTripsAndToleratesMistakes()
    {
      MixerSetup setup = MixerSetup.Parse(Sample);
      // Parsing the output of ToString must give a setup equal to the one that produced it.
      MixerSetup back = MixerSetup.Parse(setup.ToString());

      Assert.True(back == setup);
      Assert.Equal(2, back.NumBands);
      Assert.Equal(MixerSelection.USBW, back.MixerID);
      Assert.Equal(new[] { 6, 8, 0, 0, 0 }, back.Harmonic);
      Assert.Equal(new[] { false, true, false, false, false }, back.LODoubler);
      Assert.Equal(90e9, back.MinFreq[1]);
      Assert.Equal(110e9, back.MaxFreq[1]);
      Assert.Equal(75e9, back.ClipMinFreq);
      Assert.Equal(110e9, back.ClipMaxFreq);
      Assert.Equal(2, back.MixerBias);
      Assert.Equal(3, back.CableIFLoss);
      Assert.Equal(s_LOBand, back.LOBandID);
      Assert.Equal(ExternalMixerIFPath.AuxEquipment, back.IFPath);
      Assert.Equal(322.5e6, back.AuxIFFrequency);

      // Unreadable values do not throw. Each field falls back to its default: None, 0 or
      // Guid.Empty.
      MixerSetup bad = MixerSetup.Parse("NumBands:two;MixerID:NoSuchMixer;LOBandID:not-a-guid");
      Assert.Equal(MixerSelection.None, bad.MixerID);
      Assert.Equal(0, bad.NumBands);
      Assert.Equal(Guid.Empty, bad.LOBandID);

      CultureInfo before = CultureInfo.CurrentCulture;
      // This culture swaps the decimal and group separators, so text written or read with the
      // current culture would misplace the fraction.
      CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
      comma.NumberFormat.NumberDecimalSeparator = ",";
      comma.NumberFormat.NumberGroupSeparator = ".";
      try
      {
        CultureInfo.CurrentCulture = comma;
        // The leading semicolon keeps the replacement off ClipMinFreq. Only MinFreq[0] gains a
        // fractional .5, and that value must survive both the write and the reread.
        MixerSetup fraction = MixerSetup.Parse(Sample.Replace(";Freq:75000000000,", ";Freq:75000000000.5,"));
        MixerSetup fractionBack = MixerSetup.Parse(fraction.ToString());
        Assert.Equal(75000000000.5, fractionBack.MinFreq[0]);
        Assert.Equal(110e9, fractionBack.MaxFreq[1]);
      }
      finally
      {
        // The culture is restored in finally, so a failed assertion does not change the number
        // formatting seen by later tests.
        CultureInfo.CurrentCulture = before;
      }
    }

    [Fact]
    public void PersistenceRoundTripsAndReadsOlderKeys()
    {
      MixerSetup setup = MixerSetup.Parse(Sample);
      SerializationInfo info = new SerializationInfo(typeof(MixerSetup), new FormatterConverter());
      setup.GetObjectData(info, new StreamingContext());
      // An object rebuilt from the data it wrote must equal the original.
      Assert.True(new MixerSetup(info, new StreamingContext()) == setup);

      // These keys carry a type-name prefix, and there are no IFPath or AuxIFFrequency entries, so
      // the constructor has to accept both that key form and the missing values.
      SerializationInfo old = new SerializationInfo(typeof(MixerSetup), new FormatterConverter());
      old.AddValue("MixerSetup+m_NumBands", 2);
      old.AddValue("MixerSetup+m_MixerID", MixerSelection.A11970);
      old.AddValue("MixerSetup+m_Harmonic", new[] { 6, 8, 0, 0, 0 });
      old.AddValue("MixerSetup+m_LODoubler", new[] { false, true, false, false, false });
      old.AddValue("MixerSetup+m_MinFreq", new[] { 26e9, 30e9, 0, 0, 0 });
      old.AddValue("MixerSetup+m_MaxFreq", new[] { 30e9, 40e9, 0, 0, 0 });
      old.AddValue("MixerSetup+m_ClipMinFreq", 26e9);
      old.AddValue("MixerSetup+m_ClipMaxFreq", 40e9);
      old.AddValue("MixerSetup+m_MixerBias", 1.0);
      old.AddValue("MixerSetup+m_CableIFLoss", 4.0);
      old.AddValue("MixerSetup+m_LOBandID", s_LOBand);
      MixerSetup loaded = new MixerSetup(old, new StreamingContext());

      Assert.Equal(2, loaded.NumBands);
      Assert.Equal(MixerSelection.A11970, loaded.MixerID);
      Assert.Equal(8, loaded.Harmonic[1]);
      Assert.True(loaded.LODoubler[1]);
      Assert.Equal(30e9, loaded.MinFreq[1]);
      Assert.Equal(40e9, loaded.MaxFreq[1]);
      Assert.Equal(40e9, loaded.ClipMaxFreq);
      Assert.Equal(1.0, loaded.MixerBias);
      Assert.Equal(4.0, loaded.CableIFLoss);
      Assert.Equal(s_LOBand, loaded.LOBandID);
      // A setup loaded this way still round-trips through the text form and Clone.
      Assert.True(MixerSetup.Parse(loaded.ToString()) == loaded);
      Assert.True((MixerSetup)loaded.Clone() == loaded);
    }

    [Fact]
    public void CopiesAreEqualAndIndependent()
    {
      MixerSetup source = MixerSetup.Parse(Sample);
      MixerSetup clone = (MixerSetup)source.Clone();
      MixerSetup copy = new MixerSetup(source);
      Assert.True(clone == source);
      Assert.True(copy == source);
      // The HashSet lookup relies on GetHashCode agreeing with equality for equal copies.
      Assert.Contains(clone, new HashSet<MixerSetup> { source });

      // Changing the source after copying shows that Clone and the copy constructor get arrays of
      // their own, not shared references.
      source.Harmonic[1] = 10;
      source.MixerBias = 9;
      Assert.Equal(8, clone.Harmonic[1]);
      Assert.Equal(8, copy.Harmonic[1]);
      Assert.Equal(2, copy.MixerBias);

      // With a null source, DeepCopy resets the copy to defaults rather than throwing.
      copy.DeepCopy(null);
      Assert.Equal(MixerSelection.None, copy.MixerID);
      Assert.Equal(0, copy.NumBands);
      Assert.Equal(0, copy.Harmonic[1]);
    }

    [Fact]
    public void EqualityComparesBandsUnlessBothAreNone()
    {
      MixerSetup setup = MixerSetup.Parse(Sample);
      // Only the last Freq entry changes, so MaxFreq[1] becomes 100e9 and nothing else differs.
      MixerSetup other = MixerSetup.Parse(Sample.Replace("110000000000,0,0,0;", "100000000000,0,0,0;"));
      Assert.True(setup != other);

      // Two setups with MixerID None count as equal and hash alike, even when their band count and
      // bias differ.
      MixerSetup none = new MixerSetup();
      MixerSetup noneWithBands = new MixerSetup();
      noneWithBands.NumBands = 3;
      noneWithBands.MixerBias = 5;
      Assert.True(none == noneWithBands);
      Assert.Equal(none.GetHashCode(), noneWithBands.GetHashCode());

      // The operators accept null on either side, and two nulls compare equal.
      Assert.True(setup != null);
      Assert.False(null == setup);
      Assert.True((MixerSetup)null == null);
    }

    [Fact]
    public void BandRulesClampAndClear()
    {
      MixerSetup setup = MixerSetup.Parse(Sample);
      // Setting the band count it already has keeps LOBandID. A count of 9 is clamped to 5 and
      // clears LOBandID, and -1 is clamped to 0.
      setup.NumBands = 2;
      Assert.Equal(s_LOBand, setup.LOBandID);
      setup.NumBands = 9;
      Assert.Equal(5, setup.NumBands);
      Assert.Equal(Guid.Empty, setup.LOBandID);
      setup.NumBands = -1;
      Assert.Equal(0, setup.NumBands);

      setup = MixerSetup.Parse(Sample);
      // Switching to another mixer clears LOBandID but keeps the bands. Switching to None also
      // zeroes the bands, harmonics and clip limits.
      setup.MixerID = MixerSelection.USBV;
      Assert.Equal(Guid.Empty, setup.LOBandID);
      Assert.Equal(2, setup.NumBands);
      setup.MixerID = MixerSelection.None;
      Assert.Equal(0, setup.NumBands);
      Assert.Equal(0, setup.Harmonic[0]);
      Assert.Equal(0, setup.ClipMaxFreq);
    }

    [Fact]
    public void SetupArraysChangedComparesWithShadows()
    {
      MixerSetup setup = MixerSetup.Parse(Sample);
      // Right after parsing, the arrays match their shadow copies. Changing any element of
      // Harmonic or LODoubler is then reported as a change.
      Assert.False(setup.SetupArraysChanged());
      setup.Harmonic[4] = 2;
      Assert.True(setup.SetupArraysChanged());

      setup = MixerSetup.Parse(Sample);
      setup.LODoubler[0] = true;
      Assert.True(setup.SetupArraysChanged());
    }
  }
}
