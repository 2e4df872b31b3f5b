/*
 * Holds an external mixer setup for up to five bands: harmonic numbers, LO doubler flags and
 * min/max, cutoff and LPF frequency pairs, plus scalar settings and two LO band GUIDs. The
 * harmonic and doubler arrays each have a shadow twin, and SetupArraysChanged compares the arrays
 * against those twins. A setup moves through three forms that must stay in step: the
 * ToString/Parse text, the keyed entries of GetObjectData and the serialization constructor, and
 * the element-wise copies made by DeepCopy and Clone. Equality and hashing treat every setup whose
 * MixerID is None as the same value, and Clear and DeepCopy run under a per-instance lock.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Agilent.Physics;

namespace Agilent.SAPhysics.ExternalMixing
{
	/// <summary>
	/// Struct providing parameters from UI about mixer setup
	/// Used in mixer calibration physics
	/// </summary>
	/// 
	[ Serializable, 
	PhysicsTestEditor( "MixerSetupEditor" )
	]	
	public class MixerSetup : ISerializable, ICloneable
	{
        /// <summary>
        /// The only member, MaxNumBands, fixes the band count at 5. MaxBands exposes it as an int
        /// and every per-band array is sized from it, while ToString and the MinFreq and MaxFreq
        /// getters hard-code indices 0 to 4 on the same assumption.
        /// </summary>
        private enum ExtMixConsts
        {
            MaxNumBands = 5
        }
        /// <summary>
        /// Allocates all ten per-band arrays before calling Clear, because Clear writes every index
        /// below MaxBands and would throw on a null array. The lock that Clear takes already exists
        /// here, since m_deepCopyLock gets its object from a field initializer, which runs before
        /// any constructor body.
        /// </summary>
        public MixerSetup()
        {
            m_Harmonic = new int[MaxBands];
            m_HarmonicShadow = new int[MaxBands];
            m_LODoubler = new bool[MaxBands];
            m_LODoublerShadow = new bool[MaxBands];
            m_MinFreq = new double[MaxBands];
            m_MaxFreq = new double[MaxBands];
            m_CutoffMaxFreq = new double[MaxBands];
            m_CutoffMinFreq = new double[MaxBands];

            m_LpfMaxLoFreq = new double[MaxBands];
            m_LpfMinLoFreq = new double[MaxBands];

            Clear();
        }

        /// <summary>
        /// Runs the default constructor first, so the arrays exist and everything is cleared, then
        /// stores the mixer straight into the field. Because this skips the MixerID setter, passing
        /// None does not trigger a second Clear, and the LO band IDs are already Guid.Empty from
        /// Clear.
        /// </summary>
        public MixerSetup( MixerSelection mixer ) : this()
        {
            m_MixerID = mixer;
        }

        /// <summary>
        /// The arrays made by this() receive element-by-element copies, so the new setup never
        /// shares an array with source. A null source just leaves the cleared state.
        /// </summary>
        public MixerSetup( MixerSetup source ) : this()
        {
            DeepCopy( source );
        }
        #region API pieces in the runtime implementation that are not used programmatically
        public int MaxBands
        {
            get { return (int)ExtMixConsts.MaxNumBands; }
        }
        /// <summary>
        /// Out-of-range counts are clamped rather than rejected: 7 becomes 5 and -2 becomes 0.
        /// </summary>
        public virtual int NumBands
        {
            get{ return m_NumBands; }
            set
            {
                if( value > MaxBands )
                {
                    value = MaxBands;
                }
                else if( value < 0 )
                {
                    value = 0;
                }             
                // Only an actual change of count resets both LO band IDs to Guid.Empty. Assigning
                // the current count, or a value that clamps to it, keeps them.
                if( value != m_NumBands )
                {
                    m_NumBands = value;
                    m_LOBandID = m_LOBandSigID = Guid.Empty;
                }
            }
        }
        #endregion
        protected int m_NumBands;

        /// <summary>
        /// Assigning the current value does nothing.
        /// </summary>
        public virtual MixerSelection MixerID
        {
            get { return m_MixerID; }
            set
            {
                if( value != m_MixerID )
                {
                    // Switching to None runs Clear, so besides the ID it zeroes the band count,
                    // every array and every scalar. Any other new mixer keeps the band data and
                    // resets only the two LO band IDs.
                    if( value == MixerSelection.None )
                    {
                        Clear();
                    }
                    else
                    {
                        m_MixerID = value;
                        m_LOBandID = m_LOBandSigID = Guid.Empty;
                    }
                }
            }
        }			
        protected MixerSelection m_MixerID;

        /// <summary>
        /// The getter returns the internal array itself, so a caller that writes into it changes
        /// this setup directly. SetupArraysChanged then compares whatever such writes leave in it
        /// against the shadow copy.
        /// </summary>
        public virtual int[] Harmonic
        {
            get{ return m_Harmonic; }
            set{}
        }
        protected int[] m_Harmonic;

        /// <summary>
        /// Twin of m_Harmonic, used for comparison by SetupArraysChanged. Within this class it is
        /// written only by Clear, DeepCopy, Parse and the serialization constructor.
        /// </summary>
        protected int[] m_HarmonicShadow;

        /// <summary>
        /// Like Harmonic, returns the live array, so element writes by a caller go straight into
        /// the setup.
        /// </summary>
        public bool[] LODoubler
        {
            get{ return m_LODoubler; }
            set {}
        }
        protected bool[] m_LODoubler;
        protected bool[] m_LODoublerShadow;

        /// <summary>
        /// Unlike Harmonic, hands out a fresh five-element copy, so a caller cannot alter the
        /// stored minimums through it. The copy reads indices 0 to 4 directly, which requires the
        /// stored array to hold at least five entries.
        /// </summary>
        public virtual double[] MinFreq
        {
            get
            {
                // Every constructor path allocates this array, so it is null only if
                // deserialization supplied null. In that case the null is returned as is.
                if (m_MinFreq != null)
                    return new double[] {m_MinFreq[0], m_MinFreq[1], m_MinFreq[2], m_MinFreq[3], m_MinFreq[4]};
                else
                    return m_MinFreq;
            }
            set { }
        }
        protected double[] m_MinFreq;

        /// <summary>
        /// Same copying rule as MinFreq: a new five-element array, or null when the stored array is
        /// null.
        /// </summary>
        public virtual double[] MaxFreq
        {
            get
            {
                if (m_MaxFreq != null)
                    return new double[]{m_MaxFreq[0], m_MaxFreq[1], m_MaxFreq[2], m_MaxFreq[3], m_MaxFreq[4]};
                else
                    return m_MaxFreq;
            }
            set {}
        }
        protected double[] m_MaxFreq;

        /// <summary>
        /// The cutoff and LPF pairs have no public accessor. Inside this class they are reached
        /// through Clear, DeepCopy, ToString, Parse, serialization, Equals and GetHashCode.
        /// </summary>
        protected double[] m_CutoffMinFreq;
        protected double[] m_CutoffMaxFreq;

        protected double[] m_LpfMinLoFreq;
        protected double[] m_LpfMaxLoFreq;

        /// <summary>
        /// A single value for the whole setup, not one per band.
        /// </summary>
        public virtual double ClipMinFreq
        {
            get{ return m_ClipMinFreq; }
            set{}
        }
        protected double m_ClipMinFreq;

        public virtual double ClipMaxFreq
        {
            get{ return m_ClipMaxFreq; }
            set {}
        }
        protected double m_ClipMaxFreq;

        public double MixerBias
        {
            get { return m_MixerBias; }
            set { m_MixerBias = value; }
        }
        private double m_MixerBias;

        public double CableIFLoss
        {
            get { return m_CableIFLoss; }
            set { m_CableIFLoss = value; }
        }

        private double m_CableIFLoss;


        public virtual Guid LOBandID
        {
            get{ return m_LOBandID; }
            set{}
        }
        protected Guid m_LOBandID;

        public virtual Guid LOBandSigID
        {
            get { return m_LOBandSigID; }
            set {}
        }
        protected Guid m_LOBandSigID;

        public ExternalMixerIFPath IFPath
        {
            get { return m_IFPath; }
            set { m_IFPath = value; }
        }

        public double AuxIFFrequency
        {
            get { return m_AuxIFFrequency; }
            set { m_AuxIFFrequency = value; }
        }

        protected ExternalMixerIFPath m_IFPath;
        protected double m_AuxIFFrequency;
		
		/// <summary>
		/// Scans all MaxBands entries, not just the first NumBands, and stops at the first band
		/// where either the harmonic or the doubler differs from its shadow. Example: Harmonic
		/// {2,0,0,0,0} against shadow {1,0,0,0,0} returns true after index 0. It reads the arrays
		/// without taking m_deepCopyLock.
		/// </summary>
		public bool SetupArraysChanged()
		{
			bool changed = false;
            for (int ii = 0; ii < MaxBands && !changed; ii++)
            {
                if (m_Harmonic[ii] != m_HarmonicShadow[ii] || m_LODoubler[ii] != m_LODoublerShadow[ii]) changed = true;
            }
			return changed;
		}
		
		/// <summary>
		/// Resets every field to its empty value under the lock. The arrays keep their identity and
		/// are zeroed in place, so references already handed out by Harmonic or LODoubler see the
		/// cleared values. IFPath goes back to Normal rather than to a numeric zero. Each array
		/// must hold at least MaxBands entries.
		/// </summary>
		public void Clear()
		{
			lock( m_deepCopyLock )
			{
				m_NumBands = 0;
				m_MixerID = MixerSelection.None;

                for (int ii = 0; ii < MaxBands; ii++)
                {
                    m_Harmonic[ii] = 0;
                    m_HarmonicShadow[ii] = 0;

                    m_LODoubler[ii] = false;
                    m_LODoublerShadow[ii] = false;

                    m_MinFreq[ii] = 0;
                    m_MaxFreq[ii] = 0;
                    m_CutoffMinFreq[ii] = 0;
                    m_CutoffMaxFreq[ii] = 0;

                    m_LpfMinLoFreq[ii] = 0;
                    m_LpfMaxLoFreq[ii] = 0;
                }

				m_ClipMinFreq = 0;
				m_ClipMaxFreq = 0;

                m_MixerBias = 0;
                m_CableIFLoss = 0;

				m_LOBandID = Guid.Empty;
				m_LOBandSigID = Guid.Empty;

                m_IFPath = ExternalMixerIFPath.Normal;
                m_AuxIFFrequency = 0;
			}
		}

        /// <summary>
        /// Copies into this instance's existing arrays instead of taking over the source's arrays,
        /// so the two setups stay independent afterwards.
        /// </summary>
        public void DeepCopy( MixerSetup source )
        {
            lock( m_deepCopyLock )
            {
                // clear if source is empty
                if( null == source )
                {
                    Clear();
                    return;
                }

                // copy all values
                m_NumBands = source.m_NumBands;
                m_MixerID = source.m_MixerID;

                // Each source array is checked for null and length at every index. A missing or
                // short source array therefore leaves the remaining destination entries with their
                // previous values instead of zeroing them. Example: a source m_MinFreq of length 3
                // copies indices 0 to 2 and leaves indices 3 and 4 as they were.
                for( int ii = 0; ii < ((int)ExtMixConsts.MaxNumBands); ii++ )
                {
                    if( null != source.m_Harmonic && source.m_Harmonic.Length > ii )
                        m_Harmonic[ii] = source.m_Harmonic[ii];

                    if( null != source.m_HarmonicShadow && source.m_HarmonicShadow.Length > ii )
                        m_HarmonicShadow[ii] = source.m_HarmonicShadow[ii];

                    if( null != source.m_LODoubler && source.m_LODoubler.Length > ii )
                        m_LODoubler[ii] = source.m_LODoubler[ii];

                    if( null != source.m_LODoublerShadow && source.m_LODoublerShadow.Length > ii )
                        m_LODoublerShadow[ii] = source.m_LODoublerShadow[ii];

                    if( null != source.m_MinFreq && source.m_MinFreq.Length > ii )
                        m_MinFreq[ii] = source.m_MinFreq[ii];

                    if( null != source.m_MaxFreq && source.m_MaxFreq.Length > ii )
                        m_MaxFreq[ii] = source.m_MaxFreq[ii];

                    if( null != source.m_CutoffMinFreq && source.m_CutoffMinFreq.Length > ii )
                        m_CutoffMinFreq[ii] = source.m_CutoffMinFreq[ii];

                    if( null != source.m_CutoffMaxFreq && source.m_CutoffMaxFreq.Length > ii )
                        m_CutoffMaxFreq[ii] = source.m_CutoffMaxFreq[ii];

                    if( null != source.m_LpfMinLoFreq && source.m_LpfMinLoFreq.Length > ii )
                        m_LpfMinLoFreq[ii] = source.m_LpfMinLoFreq[ii];

                    if( null != source.m_LpfMaxLoFreq && source.m_LpfMaxLoFreq.Length > ii )
                        m_LpfMaxLoFreq[ii] = source.m_LpfMaxLoFreq[ii];
                }

                m_ClipMinFreq = source.m_ClipMinFreq;
                m_ClipMaxFreq = source.m_ClipMaxFreq;

                m_MixerBias = source.m_MixerBias;
                m_CableIFLoss = source.m_CableIFLoss;

                m_LOBandID = source.m_LOBandID;
                m_LOBandSigID = source.m_LOBandSigID;
                // Read through the public properties, which return the same fields the other lines
                // read directly.
                m_IFPath = source.IFPath;
                m_AuxIFFrequency = source.AuxIFFrequency;
            }
        }

#region serialization routines
        /// <summary>
        /// Builds "Name:value" pairs separated by semicolons, the format Parse reads back. Each
        /// array entry writes the five primary values followed by the five shadow or maximum
        /// values, e.g. "Harmonic:3,2,0,0,0,3,2,0,0,0;". Band frequencies use the invariant
        /// culture. ClipMinFreq, ClipMaxFreq, MixerBias, CableLoss and AuxIFFrequency use the
        /// current culture, as do their parses, so those scalars round-trip when the text is
        /// written and read under the same culture.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder rtrn = new System.Text.StringBuilder();

            rtrn.Append( "NumBands:" + m_NumBands.ToString() + ";" );
            rtrn.Append( "MixerID:"+ m_MixerID.ToString() + ";" );
            // Indices 0 to 4 are written explicitly, so this relies on every array holding at
            // least five entries.
            rtrn.Append( "Harmonic:" + m_Harmonic[0].ToString()+ "," + m_Harmonic[1].ToString() + "," + m_Harmonic[2].ToString() + "," + m_Harmonic[3].ToString() + "," + m_Harmonic[4].ToString() + "," +
                                       m_HarmonicShadow[0].ToString() + "," + m_HarmonicShadow[1].ToString() + "," + m_HarmonicShadow[2].ToString() + "," + m_HarmonicShadow[3].ToString() + "," + m_HarmonicShadow[4].ToString() + ";" );
            rtrn.Append( "Doubler:" + m_LODoubler[0].ToString() + "," + m_LODoubler[1].ToString() + "," + m_LODoubler[2].ToString() + "," + m_LODoubler[3].ToString() + "," + m_LODoubler[4].ToString() + "," +
                                       m_LODoublerShadow[0].ToString() + "," + m_LODoublerShadow[1].ToString() + "," + m_LODoublerShadow[2].ToString() + "," + m_LODoublerShadow[3].ToString() + "," + m_LODoublerShadow[4].ToString() + ";" );
            rtrn.Append( "Freq:" + m_MinFreq[0].ToString(CultureInfo.InvariantCulture) + "," + m_MinFreq[1].ToString(CultureInfo.InvariantCulture) + "," + m_MinFreq[2].ToString(CultureInfo.InvariantCulture) + "," + m_MinFreq[3].ToString(CultureInfo.InvariantCulture) + "," + m_MinFreq[4].ToString(CultureInfo.InvariantCulture) + "," +
                                   m_MaxFreq[0].ToString(CultureInfo.InvariantCulture) + "," + m_MaxFreq[1].ToString(CultureInfo.InvariantCulture) + "," + m_MaxFreq[2].ToString(CultureInfo.InvariantCulture) + "," + m_MaxFreq[3].ToString(CultureInfo.InvariantCulture) + "," + m_MaxFreq[4].ToString(CultureInfo.InvariantCulture) + ";" );
            rtrn.Append( "CutoffFreq:" + m_CutoffMinFreq[0].ToString(CultureInfo.InvariantCulture) + "," + m_CutoffMinFreq[1].ToString(CultureInfo.InvariantCulture) + "," + m_CutoffMinFreq[2].ToString(CultureInfo.InvariantCulture) + "," + m_CutoffMinFreq[3].ToString(CultureInfo.InvariantCulture) + "," + m_CutoffMinFreq[4].ToString(CultureInfo.InvariantCulture) + "," +
                                             m_CutoffMaxFreq[0].ToString(CultureInfo.InvariantCulture) + "," + m_CutoffMaxFreq[1].ToString(CultureInfo.InvariantCulture) + "," + m_CutoffMaxFreq[2].ToString(CultureInfo.InvariantCulture) + "," + m_CutoffMaxFreq[3].ToString(CultureInfo.InvariantCulture) + "," + m_CutoffMaxFreq[4].ToString(CultureInfo.InvariantCulture) + ";" );
            rtrn.Append( "LPFFreq:" + m_LpfMinLoFreq[0].ToString(CultureInfo.InvariantCulture) + "," + m_LpfMinLoFreq[1].ToString(CultureInfo.InvariantCulture) + "," + m_LpfMinLoFreq[2].ToString(CultureInfo.InvariantCulture) + "," + m_LpfMinLoFreq[3].ToString(CultureInfo.InvariantCulture) + "," + m_LpfMinLoFreq[4].ToString(CultureInfo.InvariantCulture) + "," +
                                        m_LpfMaxLoFreq[0].ToString(CultureInfo.InvariantCulture) + "," + m_LpfMaxLoFreq[1].ToString(CultureInfo.InvariantCulture) + "," + m_LpfMaxLoFreq[2].ToString(CultureInfo.InvariantCulture) + "," + m_LpfMaxLoFreq[3].ToString(CultureInfo.InvariantCulture) + "," + m_LpfMaxLoFreq[4].ToString(CultureInfo.InvariantCulture) + ";" );
            rtrn.Append( "ClipMinFreq:" + m_ClipMinFreq.ToString() + ";" );
            rtrn.Append( "ClipMaxFreq:" + m_ClipMaxFreq.ToString() + ";" );

            rtrn.Append( "MixerBias:" + m_MixerBias.ToString() + ";" );
            rtrn.Append( "CableLoss:" + m_CableIFLoss.ToString() + ";" );

            // Guids use the default hyphenated format, which has no colon, so each piece still
            // matches Parse's name:value pattern.
            rtrn.Append( "LOBandID:"+ m_LOBandID.ToString() + ";" );
            rtrn.Append( "LOBandSigID:"+ m_LOBandSigID.ToString() + ";" );
            rtrn.Append( "IFPath:" + m_IFPath.ToString() + ";" );
            // The last pair has no trailing semicolon, so Split in Parse produces no empty final
            // piece. An empty piece would simply fail the pattern and be skipped anyway.
            rtrn.Append( "AuxIFFrequency:" + m_AuxIFFrequency.ToString() );
            
            return rtrn.ToString();
        }

        /// <summary>
        /// Starts from a cleared setup, so any name missing from the text keeps its cleared
        /// default. Pieces are applied in order, so a repeated name ends with its last value.
        /// Values go straight into fields, bypassing the NumBands clamp and the MixerID setter:
        /// "NumBands:9" leaves m_NumBands at 9.
        /// </summary>
        public static MixerSetup Parse( string s )
        {
            MixerSetup rtrn = new MixerSetup();
            string[] arguments = s.Split( new char[]{';'} );
            for (int ii = 0; ii < arguments.Length; ii++)
            {
                // The greedy name group runs to the last colon in the piece, and both groups need
                // at least one character. A piece such as "NumBands:", or one without a colon,
                // does not match and is ignored.
                System.Text.RegularExpressions.Regex nameAndVal = new System.Text.RegularExpressions.Regex("(?<name>.+):(?<value>.+)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                System.Text.RegularExpressions.Match match = nameAndVal.Match(arguments[ii]);
                if (match.Success)
                {
                    string name = match.Result("${name}");
                    string val = match.Result("${value}");
                    // Name matching downstream uses string.Compare without ignoring case, so the
                    // IgnoreCase option on the pattern does not make "numbands" recognised.
                    AssignValueToName(rtrn, name, val);
                }
            }
            return rtrn;
        }

        /// <summary>
        /// Picks the min/max array pair for Freq, CutoffFreq or LPFFreq and ignores any other name.
        /// The comma list is split in half, with numBands = count / 2: the first half holds
        /// minimums and the second half maximums. Example: "1,2,3,10,20,30" gives numBands 3, bands
        /// 0 to 2 get (1,10), (2,20), (3,30), and bands 3 and 4 are zeroed. An odd count drops the
        /// last value. Twelve values make numBands 6, so maximums start at values[6].
        /// </summary>
        private static void AssignValueToArray(MixerSetup rtrn, string name, string val)
        {
            double[] minF = null;
            double[] maxF = null;
            string[] values = val.Split( new char[]{','} );
            int numBands = values.Length / 2;
            if (0 == string.Compare(name, "Freq"))
            {
                minF = rtrn.m_MinFreq;
                maxF = rtrn.m_MaxFreq;
            }
            else if (0 == string.Compare(name, "CutoffFreq"))
            {
                minF = rtrn.m_CutoffMinFreq;
                maxF = rtrn.m_CutoffMaxFreq;
            }
            else if (0 == string.Compare(name, "LPFFreq"))
            {
                minF = rtrn.m_LpfMinLoFreq;
                maxF = rtrn.m_LpfMaxLoFreq;
            }
            else
            {
                return;
            }

            for (int ii = 0; ii < rtrn.MaxBands; ii++)
            {
                // TryParse writes directly into the target array. If the minimum fails, the
                // maximum is not attempted, and either failure zeroes both entries of that band.
                if (ii >= numBands || !double.TryParse(values[ii], NumberStyles.Float, CultureInfo.InvariantCulture, out minF[ii]) || !double.TryParse(values[ii + numBands], NumberStyles.Float, CultureInfo.InvariantCulture, out maxF[ii]))
                {
                    minF[ii] = 0;
                    maxF[ii] = 0;
                }
            }
        }

        /// <summary>
        /// Dispatches on the exact name, and every failed parse falls back to the same value Clear
        /// uses. Names not listed here are passed to AssignValueToArray, which ignores any it does
        /// not know.
        /// </summary>
        private static void AssignValueToName(MixerSetup rtrn, string name, string val)
        {
            if (0 == string.Compare(name, "NumBands"))
            {
                // Not clamped to 0..MaxBands, unlike the NumBands setter.
                if (!int.TryParse(val, out rtrn.m_NumBands)) rtrn.m_NumBands = 0;
            }
            else if (0 == string.Compare(name, "MixerID"))
            {
                try
                {
                    // Enum.Parse throws on an unknown name, and the catch then falls back to None.
                    rtrn.m_MixerID = (MixerSelection)Enum.Parse(typeof(MixerSelection), val);
                }
                catch
                {
                    rtrn.m_MixerID = MixerSelection.None;
                }
            }
            else if (0 == string.Compare(name, "ClipMinFreq"))
            {
                // double.TryParse without a culture uses the current culture, matching how
                // ToString wrote this value.
                if (!double.TryParse(val, out rtrn.m_ClipMinFreq)) rtrn.m_ClipMinFreq = 0;
            }
            else if (0 == string.Compare(name, "ClipMaxFreq"))
            {
                if (!double.TryParse(val, out rtrn.m_ClipMaxFreq)) rtrn.m_ClipMaxFreq = 0.0;
            }
            else if (0 == string.Compare(name, "MixerBias"))
            {
                if (!double.TryParse(val, out rtrn.m_MixerBias)) rtrn.m_MixerBias = 0.0;
            }
            else if (0 == string.Compare(name, "CableLoss"))
            {
                if (!double.TryParse(val, out rtrn.m_CableIFLoss)) rtrn.m_CableIFLoss = 0.0;
            }
            else if (0 == string.Compare(name, "LOBandID"))
            {
                try
                {
                    // The Guid constructor throws on text that is not a GUID, and the catch then
                    // leaves Guid.Empty.
                    rtrn.m_LOBandID = new Guid(val);
                }
                catch
                {
                    rtrn.m_LOBandID = Guid.Empty;
                }
            }
            else if (0 == string.Compare(name, "LOBandSigID"))
            {
                try
                {
                    rtrn.m_LOBandSigID = new Guid(val);
                }
                catch
                {
                    rtrn.m_LOBandSigID = Guid.Empty;
                }
            }
            else if (0 == string.Compare(name, "Harmonic"))
            {
                // Same halving as the frequency arrays: the first half holds harmonics and the
                // second half shadows. Example: "3,2,0,0,0,1,2,0,0,0" sets Harmonic {3,2,0,0,0}
                // and shadow {1,2,0,0,0}, so SetupArraysChanged then returns true.
                string[] values = val.Split( new char[]{','} );
                int numBands = values.Length / 2;
                for (int ii = 0; ii < rtrn.MaxBands; ii++)
                {
                    if (ii >= numBands || !int.TryParse(values[ii], out rtrn.m_Harmonic[ii]) || !int.TryParse(values[ii + numBands], out rtrn.m_HarmonicShadow[ii]))
                    {
                        rtrn.m_Harmonic[ii] = 0;
                        rtrn.m_HarmonicShadow[ii] = 0;
                    }
                }
            }
            else if (0 == string.Compare(name, "Doubler"))
            {
                string[] values = val.Split(new char[] { ',' });
                int numBands = values.Length / 2;
                for (int ii = 0; ii < rtrn.MaxBands; ii++)
                {
                    // bool.TryParse accepts "True" and "False" in any case, which covers what
                    // ToString writes. Any other text zeroes both flags of that band.
                    if (ii >= numBands || !bool.TryParse(values[ii], out rtrn.m_LODoubler[ii]) || !bool.TryParse(values[ii + numBands], out rtrn.m_LODoublerShadow[ii]))
                    {
                        rtrn.m_LODoubler[ii] = false;
                        rtrn.m_LODoublerShadow[ii] = false;
                    }
                }
            }
            else if (0 == string.Compare(name, "IFPath"))
            {
                try
                {
                    rtrn.m_IFPath = (ExternalMixerIFPath)Enum.Parse( typeof( ExternalMixerIFPath ), val );
                }
                catch
                {
                    rtrn.m_IFPath = ExternalMixerIFPath.Normal;
                }
            }
            else if (0 == string.Compare(name, "AuxIFFrequency"))
            {
                if (!double.TryParse(val, out rtrn.m_AuxIFFrequency)) rtrn.m_AuxIFFrequency = 0;
            }
            else AssignValueToArray(rtrn, name, val);
        }

        // Constructor for persistence
        public MixerSetup( SerializationInfo info, StreamingContext context ) : this()
        {
            // Reads every key written by GetObjectData. The arrays are taken as deserialized and
            // replace the ones this() allocated, so their length is whatever the stream held. If
            // any key is missing, GetValue throws a SerializationException and the catch takes
            // over.
            try
            {
                m_NumBands = (int) info.GetValue( "MixerSetup+m_NumBands",typeof(int) );
                m_MixerID = (MixerSelection) info.GetValue( "MixerSetup+m_MixerID",typeof(MixerSelection) );
                m_Harmonic = (int[])info.GetValue( "MixerSetup+m_Harmonic",typeof( int[] ) );						
                m_HarmonicShadow = (int[])info.GetValue( "MixerSetup+m_HarmonicShadow",typeof( int[] ) );						
                m_LODoubler = (bool[])info.GetValue( "MixerSetup+m_LODoubler",typeof( bool[] ) );						
                m_LODoublerShadow = (bool[])info.GetValue( "MixerSetup+m_LODoublerShadow",typeof( bool[] ) );
                m_MinFreq = (double[])info.GetValue( "MixerSetup+m_MinFreq",typeof( double[] ) );						
                m_MaxFreq = (double[])info.GetValue( "MixerSetup+m_MaxFreq",typeof( double[] ) );						
                m_CutoffMinFreq = (double[])info.GetValue( "MixerSetup+m_CutoffMinFreq",typeof( double[] ) );						
                m_CutoffMaxFreq = (double[])info.GetValue( "MixerSetup+m_CutoffMaxFreq",typeof( double[] ) );						
                m_LpfMinLoFreq = (double[])info.GetValue("MixerSetup+m_LpfMinLoFreq", typeof(double[]));
                m_LpfMaxLoFreq = (double[])info.GetValue("MixerSetup+m_LpfMaxLoFreq", typeof(double[]));
                m_ClipMinFreq = (double)info.GetValue( "MixerSetup+m_ClipMinFreq",typeof( double ) );
                m_ClipMaxFreq = (double)info.GetValue( "MixerSetup+m_ClipMaxFreq",typeof( double ) );
                m_MixerBias = (double)info.GetValue( "MixerSetup+m_MixerBias",typeof( double ) );
                m_CableIFLoss = (double)info.GetValue( "MixerSetup+m_CableIFLoss",typeof( double ) );
                m_LOBandID = (Guid) info.GetValue( "MixerSetup+m_LOBandID",typeof(Guid) );
                m_LOBandSigID = (Guid) info.GetValue( "MixerSetup+m_LOBandSigID",typeof(Guid) );
                m_IFPath = (ExternalMixerIFPath) info.GetValue( "MixerSetup+m_IFPath",typeof( ExternalMixerIFPath ) );						
                m_AuxIFFrequency = (double)info.GetValue( "MixerSetup+m_AuxIFFrequency",typeof( double ) );
            }
            catch
            {
                // Re-reads a smaller key set. Fields outside that set keep whatever the try block
                // assigned before it failed, or the cleared defaults from this(). A key missing
                // here is not caught and propagates to the caller.
                m_NumBands = (int)info.GetValue( "MixerSetup+m_NumBands",typeof(int) );
                m_MixerID = (MixerSelection) info.GetValue( "MixerSetup+m_MixerID",typeof(MixerSelection) );
                m_Harmonic = (int[])info.GetValue( "MixerSetup+m_Harmonic",typeof( int[] ) );						
                m_LODoubler = (bool[])info.GetValue( "MixerSetup+m_LODoubler",typeof( bool[] ) );
                m_MinFreq = (double[])info.GetValue( "MixerSetup+m_MinFreq",typeof( double[] ) );						
                m_MaxFreq = (double[])info.GetValue( "MixerSetup+m_MaxFreq",typeof( double[] ) );						
                m_ClipMinFreq = (double)info.GetValue( "MixerSetup+m_ClipMinFreq",typeof( double ) );
                m_ClipMaxFreq = (double)info.GetValue( "MixerSetup+m_ClipMaxFreq",typeof( double ) );
                m_MixerBias = (double)info.GetValue( "MixerSetup+m_MixerBias",typeof( double ) );
                m_CableIFLoss = (double)info.GetValue( "MixerSetup+m_CableIFLoss",typeof( double ) );
                m_LOBandID = (Guid) info.GetValue( "MixerSetup+m_LOBandID",typeof(Guid) );
            }
        }

        // Function for persistence
        public void GetObjectData( SerializationInfo info, StreamingContext context )
        {
            // Key names must match those read by the serialization constructor exactly. Renaming
            // one on either side stops data written under the other name from being read.
            info.AddValue( "MixerSetup+m_NumBands",m_NumBands );
            info.AddValue( "MixerSetup+m_MixerID",m_MixerID );
            info.AddValue( "MixerSetup+m_Harmonic",m_Harmonic );
            info.AddValue( "MixerSetup+m_HarmonicShadow",m_HarmonicShadow );
            info.AddValue( "MixerSetup+m_LODoubler",m_LODoubler );
            info.AddValue( "MixerSetup+m_LODoublerShadow",m_LODoublerShadow );
            info.AddValue( "MixerSetup+m_MinFreq",m_MinFreq );
            info.AddValue( "MixerSetup+m_MaxFreq",m_MaxFreq );
            info.AddValue( "MixerSetup+m_CutoffMinFreq",m_CutoffMinFreq );
            info.AddValue( "MixerSetup+m_CutoffMaxFreq",m_CutoffMaxFreq );
            info.AddValue( "MixerSetup+m_LpfMinLoFreq", m_LpfMinLoFreq );
            info.AddValue( "MixerSetup+m_LpfMaxLoFreq", m_LpfMaxLoFreq );
            info.AddValue( "MixerSetup+m_ClipMinFreq",m_ClipMinFreq );
            info.AddValue( "MixerSetup+m_ClipMaxFreq",m_ClipMaxFreq );
            info.AddValue( "MixerSetup+m_MixerBias",m_MixerBias );
            info.AddValue( "MixerSetup+m_CableIFLoss",m_CableIFLoss );
            info.AddValue( "MixerSetup+m_LOBandID",m_LOBandID );
            info.AddValue( "MixerSetup+m_LOBandSigID",m_LOBandSigID );
            info.AddValue( "MixerSetup+m_IFPath",m_IFPath );
            info.AddValue( "MixerSetup+m_AuxIFFrequency",m_AuxIFFrequency );
        }
#endregion serialization routines

        /// <summary>
        /// A fresh cleared setup receives element-wise copies, so the clone shares no arrays with
        /// this one.
        /// </summary>
        public Object Clone()
		{
			MixerSetup clone = new MixerSetup();
			clone.DeepCopy(this);
			
			return clone;
		}

        /// <summary>
        /// Routed through the static Equals so that null operands are handled without calling an
        /// instance method on null.
        /// </summary>
        public static bool operator ==(MixerSetup obj1, MixerSetup obj2)
        {
            return Equals(obj1, obj2);
        }

        public static bool operator !=(MixerSetup obj1, MixerSetup obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// Two nulls are equal and a single null is not. Two MixerSetups use the value comparison
        /// below, and any other pair falls back to the first object's virtual Equals. Its signature
        /// matches object.Equals(object, object), so it hides that method for calls made through
        /// MixerSetup.
        /// </summary>
        public static bool Equals(object o, object o2)
        {
            if (null == o)
                return (null == o2);
                
            if (o is MixerSetup && o2 is MixerSetup)
                return ((MixerSetup)o).Equals((MixerSetup) o2);
                
            return o.Equals(o2);
        }

        /// <summary>
        /// Returns false for null or for any object that is not a MixerSetup. When exactly one side
        /// is None, the MixerID comparison below fails, so such a setup never equals a configured
        /// one.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (null == obj || !(obj is MixerSetup))
                return false;
            
            MixerSetup o2 = obj as MixerSetup;

            // if none, it doesn't matter what the numBands are, since we assume the properties don't have values for such cases.
            //    this allows an empty MixerSetup UI provided obj to equal anything previously in the buffer.
            if (o2.m_MixerID == MixerSelection.None && m_MixerID == MixerSelection.None)
                return true;
            
            bool rtrn;
            // Scalars are compared with exact ==, so doubles that differ only in their last bits
            // are unequal. After that, each array pair is compared over all MaxBands entries,
            // including bands beyond NumBands.
            if (m_NumBands == o2.m_NumBands && 
                m_MixerID == o2.m_MixerID && 
                m_ClipMinFreq == o2.m_ClipMinFreq && 
                m_ClipMaxFreq == o2.m_ClipMaxFreq && 
                m_MixerBias == o2.m_MixerBias && 
                m_CableIFLoss == o2.m_CableIFLoss &&
                m_LOBandID == o2.m_LOBandID && 
                m_LOBandSigID == o2.m_LOBandSigID && 
                MaxBands == o2.MaxBands &&
                m_IFPath == o2.m_IFPath &&
                m_AuxIFFrequency == o2.m_AuxIFFrequency)
            {
                // test each array element of the arrays
                rtrn = true;
                // Two null arrays count as equal and exactly one null as unequal. Otherwise every
                // index below MaxBands is compared, which requires both arrays to hold at least
                // five entries.
                if (m_Harmonic == null && o2.m_Harmonic == null)
                    rtrn = true;
                else if (m_Harmonic == null || o2.m_Harmonic == null)
                    rtrn = false;
                else
                {
                    for (int ii = 0; ii < MaxBands; ii++)
                    {
                        rtrn &= (m_Harmonic[ii] == o2.m_Harmonic[ii]);
                    }
                }
                // Each later array is checked only while all earlier ones matched. The order is
                // harmonic, harmonic shadow, doubler, doubler shadow, min, max, cutoff min, cutoff
                // max, LPF min, LPF max, and the first difference ends the comparison.
                if (rtrn)
                {
                    // test each array element of the arrays
                    if (m_HarmonicShadow == null && o2.m_HarmonicShadow == null)
                        rtrn = true;
                    else if (m_HarmonicShadow == null || o2.m_HarmonicShadow == null)
                        rtrn = false;
                    else
                    {
                        for (int ii = 0; ii < MaxBands; ii++)
                        {
                            rtrn &= (m_HarmonicShadow[ii] == o2.m_HarmonicShadow[ii]);
                        }
                    }
                    if (rtrn)
                    {
                        // test each array element of the arrays
                        if (m_LODoubler == null && o2.m_LODoubler == null)
                            rtrn = true;
                        else if (m_LODoubler == null || o2.m_LODoubler == null)
                            rtrn = false;
                        else
                        {
                            for (int ii = 0; ii < MaxBands; ii++)
                            {
                                rtrn &= (m_LODoubler[ii] == o2.m_LODoubler[ii]);
                            }
                        }
                        if (rtrn)
                        {
                            // test each array element of the arrays
                            if (m_LODoublerShadow == null && o2.m_LODoublerShadow == null)
                                rtrn = true;
                            else if (m_LODoublerShadow == null || o2.m_LODoublerShadow == null)
                                rtrn = false;
                            else
                            {
                                for (int ii = 0; ii < MaxBands; ii++)
                                {
                                    rtrn &= (m_LODoublerShadow[ii] == o2.m_LODoublerShadow[ii]);
                                }
                            }
                            if (rtrn)
                            {
                                // test each array element of the arrays
                                if (m_MinFreq == null && o2.m_MinFreq == null)
                                    rtrn = true;
                                else if (m_MinFreq == null || o2.m_MinFreq == null)
                                    rtrn = false;
                                else
                                {
                                    for (int ii = 0; ii < MaxBands; ii++)
                                    {
                                        rtrn &= (m_MinFreq[ii] == o2.m_MinFreq[ii]);
                                    }
                                }
                                if (rtrn)
                                {
                                    // test each array element of the arrays
                                    if (m_MaxFreq == null && o2.m_MaxFreq == null)
                                        rtrn = true;
                                    else if (m_MaxFreq == null || o2.m_MaxFreq == null)
                                        rtrn = false;
                                    else
                                    {
                                        for (int ii = 0; ii < MaxBands; ii++)
                                        {
                                            rtrn &= (m_MaxFreq[ii] == o2.m_MaxFreq[ii]);
                                        }
                                    }
                                    if (rtrn)
                                    {
                                        // test each array element of the arrays
                                        if (m_CutoffMinFreq == null && o2.m_CutoffMinFreq == null)
                                        {
                                            rtrn = true;
                                        }
                                        else if (m_CutoffMinFreq == null || o2.m_CutoffMinFreq == null)
                                        {
                                            rtrn = false;
                                        }
                                        else
                                        {
                                            for (int ii = 0; ii < MaxBands; ii++)
                                            {
                                                rtrn &= (m_CutoffMinFreq[ii] == o2.m_CutoffMinFreq[ii]);
                                            }
                                        }
                                        if (rtrn)
                                        {
                                            // test each array element of the arrays
                                            if (m_CutoffMaxFreq == null && o2.m_CutoffMaxFreq == null)
                                            {
                                                rtrn = true;
                                            }
                                            else if (m_CutoffMaxFreq == null || o2.m_CutoffMaxFreq == null)
                                            {
                                                rtrn = false;
                                            }
                                            else
                                            {
                                                for (int ii = 0; ii < MaxBands; ii++)
                                                {
                                                    rtrn &= (m_CutoffMaxFreq[ii] == o2.m_CutoffMaxFreq[ii]);
                                                }
                                            }
                                            if (rtrn)
                                            {
                                                if (m_LpfMinLoFreq == null && o2.m_LpfMinLoFreq == null)
                                                {
                                                    rtrn = true;
                                                }
                                                else if (m_LpfMinLoFreq == null || o2.m_LpfMinLoFreq == null)
                                                {
                                                    rtrn = false;
                                                }
                                                else
                                                {
                                                    for (int ii = 0; ii < MaxBands; ii++)
                                                    {
                                                        rtrn &= (m_LpfMinLoFreq[ii] == o2.m_LpfMinLoFreq[ii]);
                                                    }
                                                }
                                                if (rtrn)
                                                {
                                                    if (m_LpfMaxLoFreq == null && o2.m_LpfMaxLoFreq == null)
                                                    {
                                                        rtrn = true;
                                                    }
                                                    else if (m_LpfMaxLoFreq == null || o2.m_LpfMaxLoFreq == null)
                                                    {
                                                        rtrn = false;
                                                    }
                                                    else
                                                    {
                                                        for (int ii = 0; ii < MaxBands; ii++)
                                                        {
                                                            rtrn &= (m_LpfMaxLoFreq[ii] == o2.m_LpfMaxLoFreq[ii]);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                rtrn = false;
            }
            return rtrn;
        }

        /// <summary>
        /// Keeps the contract with Equals: every None setup returns 0, since Equals treats all of
        /// them as equal whatever their other fields hold.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = 0;
            // all setups of mixer None are equal, so they share one hash code
            if (m_MixerID == MixerSelection.None)
                return hashCode;
            // Fields are combined with XOR, so the order of these steps does not change the
            // result.
            hashCode ^= m_NumBands.GetHashCode();
            hashCode ^= m_MixerID.GetHashCode();
            // The structural comparer hashes array contents rather than array identity. Two setups
            // with element-wise equal arrays therefore get the same hash, as Equals requires.
            if (m_Harmonic != null) hashCode ^= StructuralComparisons.StructuralEqualityComparer.GetHashCode(m_Harmonic);
            if (m_HarmonicShadow != null) hashCode ^= StructuralComparisons.StructuralEqualityComparer.GetHashCode(m_HarmonicShadow);
            if (m_LODoubler != null) hashCode ^= StructuralComparisons.StructuralEqualityComparer.GetHashCode(m_LODoubler);
            if (m_LODoublerShadow != null) hashCode ^= StructuralComparisons.StructuralEqualityComparer.GetHashCode(m_LODoublerShadow);
            if (m_MinFreq != null) hashCode ^= StructuralComparisons.StructuralEqualityComparer.GetHashCode(m_MinFreq);
            if (m_MaxFreq != null) hashCode ^= StructuralComparisons.StructuralEqualityComparer.GetHashCode(m_MaxFreq);
            if (m_CutoffMaxFreq != null) hashCode ^= StructuralComparisons.StructuralEqualityComparer.GetHashCode(m_CutoffMaxFreq);
            if (m_CutoffMinFreq != null) hashCode ^= StructuralComparisons.StructuralEqualityComparer.GetHashCode(m_CutoffMinFreq);
            if (m_LpfMaxLoFreq != null) hashCode ^= StructuralComparisons.StructuralEqualityComparer.GetHashCode(m_LpfMaxLoFreq);
            if (m_LpfMinLoFreq != null) hashCode ^= StructuralComparisons.StructuralEqualityComparer.GetHashCode(m_LpfMinLoFreq);
            hashCode ^= m_ClipMinFreq.GetHashCode();
            hashCode ^= m_ClipMaxFreq.GetHashCode();
            hashCode ^= m_MixerBias.GetHashCode();
            hashCode ^= m_CableIFLoss.GetHashCode();
            hashCode ^= m_LOBandID.GetHashCode();
            hashCode ^= m_LOBandSigID.GetHashCode();
            hashCode ^= m_IFPath.GetHashCode();
            hashCode ^= m_AuxIFFrequency.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Per-instance lock taken by Clear and DeepCopy. The property accessors, Equals and
        /// GetHashCode do not take it.
        /// </summary>
        protected object m_deepCopyLock = new object();
    }
}
