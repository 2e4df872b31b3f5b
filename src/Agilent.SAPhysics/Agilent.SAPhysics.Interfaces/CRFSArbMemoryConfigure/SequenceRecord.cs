/*
 * Holds one sequence record: an ID, a repetition count and four marker flags, exposed as
 * unvalidated get/set properties. It round-trips through .NET serialization by writing each field
 * under a fixed key in GetObjectData and reading the same keys back in the serialization
 * constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Agilent.SAPhysics.CRFSArbMemoryConfigure
{
  // Serializable =  allow user to save fragments
  [Serializable()]
  public class SequenceRecord : ISerializable
  {
    private String m_ID;
    /// <summary>
    /// The count is unsigned, so it can never be negative; the parameterless constructor sets it to
    /// 0.
    /// </summary>
    private UInt32 m_Repetitions;
    /// <summary>
    /// As fields the marker flags default to false, but the parameterless constructor sets all four
    /// to true, so a record built without arguments has every marker enabled.
    /// </summary>
    private Boolean m_Marker1Enabled;
    private Boolean m_Marker2Enabled;
    private Boolean m_Marker3Enabled;
    private Boolean m_Marker4Enabled;


    public String ID
    {
      get { return m_ID; }
      set { m_ID = value; }
    }

    public UInt32 Repetitions
    {
      get { return m_Repetitions; }
      set { m_Repetitions = value; }
    }

    public Boolean Marker1Enabled
    {
      get { return m_Marker1Enabled; }
      set { m_Marker1Enabled = value; }
    }

    public Boolean Marker2Enabled
    {
      get { return m_Marker2Enabled; }
      set { m_Marker2Enabled = value; }
    }

    public Boolean Marker3Enabled
    {
      get { return m_Marker3Enabled; }
      set { m_Marker3Enabled = value; }
    }

    public Boolean Marker4Enabled
    {
      get { return m_Marker4Enabled; }
      set { m_Marker4Enabled = value; }
    }


    public SequenceRecord(String id,
                          UInt32 repetitions,
                          Boolean marker1Enabled,
                          Boolean marker2Enabled,
                          Boolean marker3Enabled,
                          Boolean marker4Enabled)
    {
      m_ID = id;
      m_Repetitions = repetitions;
      m_Marker1Enabled = marker1Enabled;
      m_Marker2Enabled = marker2Enabled;
      m_Marker3Enabled = marker3Enabled;
      m_Marker4Enabled = marker4Enabled;
    }

    public SequenceRecord()
    {
      m_ID = "";
      m_Repetitions = 0;
      m_Marker1Enabled = true;
      m_Marker2Enabled = true;
      m_Marker3Enabled = true;
      m_Marker4Enabled = true;
    }


    /// <summary>
    /// Each GetValue call reads a key written by GetObjectData; a key absent from the stored data
    /// makes GetValue throw, so deserialization fails.
    /// </summary>
    public SequenceRecord(SerializationInfo info, StreamingContext context)
    {
      m_ID = (String)info.GetValue("SequenceRecord+m_ID", typeof(String));
      m_Repetitions = (UInt32)info.GetValue("SequenceRecord+m_Repetitions", typeof(UInt32));
      m_Marker1Enabled = (Boolean)info.GetValue("SequenceRecord+m_Marker1Enabled", typeof(Boolean));
      m_Marker2Enabled = (Boolean)info.GetValue("SequenceRecord+m_Marker2Enabled", typeof(Boolean));
      m_Marker3Enabled = (Boolean)info.GetValue("SequenceRecord+m_Marker3Enabled", typeof(Boolean));
      m_Marker4Enabled = (Boolean)info.GetValue("SequenceRecord+m_Marker4Enabled", typeof(Boolean));
    }


    // Serializable interface
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // These keys must match the constructor's keys one for one; renaming any of them breaks
      // reading of previously saved records.
      info.AddValue("SequenceRecord+m_ID", m_ID);
      info.AddValue("SequenceRecord+m_Repetitions", m_Repetitions);
      info.AddValue("SequenceRecord+m_Marker1Enabled", m_Marker1Enabled);
      info.AddValue("SequenceRecord+m_Marker2Enabled", m_Marker2Enabled);
      info.AddValue("SequenceRecord+m_Marker3Enabled", m_Marker3Enabled);
      info.AddValue("SequenceRecord+m_Marker4Enabled", m_Marker4Enabled);
    }
  }
}
