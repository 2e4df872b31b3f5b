/*
 * Checks that a SequenceRecord keeps its name, repetition count and four marker flags through
 * GetObjectData and the SerializationInfo constructor. Also checks that the event shims from four
 * namespaces each hand the sender and the output on to their target.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Agilent.SAPhysics.CRFSArbMemoryConfigure;
using Xunit;

namespace Agilent.Physics.Tests
{
  public class SequenceRecordAndShimTests
  {
    [Fact]
    public void SequenceRecordPersistenceKeepsEveryField()
    {
      // The arguments map to ID, Repetitions and markers 1 to 4, going by the assertions below.
      SequenceRecord record = new SequenceRecord("seg1.wfm", 7, true, false, true, false);
      SerializationInfo info = new SerializationInfo(typeof(SequenceRecord), new FormatterConverter());
      record.GetObjectData(info, new StreamingContext());
      SequenceRecord back = new SequenceRecord(info, new StreamingContext());

      Assert.Equal("seg1.wfm", back.ID);
      Assert.Equal(7u, back.Repetitions);
      Assert.Equal(new[] { true, false, true, false },
                   new[] { back.Marker1Enabled, back.Marker2Enabled, back.Marker3Enabled, back.Marker4Enabled });
    }

    [Fact]
    public void EachShimPassesSenderAndOutputsToItsTarget()
    {
      List<object[]> calls = new List<object[]>();
      object sender = new object();

      // Create returns a delegate, and it is invoked at once, so calls records the shims in this
      // order.
      EventShim1.Create((s, o) => calls.Add(new[] { s, o }))(sender, "arb");
      Agilent.SAPhysics.CRFSServiceCommand.EventShim1.Create((s, o) => calls.Add(new[] { s, o }))(sender, "service");
      Agilent.SAPhysics.CRFSPlay.EventShim1.Create((s, o) => calls.Add(new[] { s, o }))(sender, "play");
      Agilent.SAPhysics.ExternalMixing.MixerSetupShim1.Create((s, o) => calls.Add(new[] { s, o }))(sender, "mixer");

      Assert.Equal(new[] { "arb", "service", "play", "mixer" }, calls.ConvertAll(c => (string)c[1]));
      // The same sender object must reach every target unchanged.
      Assert.All(calls, c => Assert.Same(sender, c[0]));
    }
  }
}
