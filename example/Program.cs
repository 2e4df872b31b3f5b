/*
 * Parses the single argument as a mixer setup, prints each band's harmonic, LO doubler and
 * frequency range, then passes the setup's string form to a completion handler made by
 * MixerSetupShim1.
 */
using System;
using Agilent.SAPhysics.ExternalMixing;

namespace Agilent.Physics.Example
{
  /// <summary>
  /// Reads a mixer setup string, prints its bands and hands it on to a completion handler.
  /// </summary>
  public static class Program
  {
    public static int Main(string[] args)
    {
      // Any other argument count exits with code 1, so a setup string containing spaces must be
      // quoted.
      if (args.Length != 1)
      {
        Console.Error.WriteLine("usage: dotnet run --project example -- \"<mixer setup string>\"");
        return 1;
      }

      MixerSetup setup = MixerSetup.Parse(args[0]);
      Console.WriteLine("Mixer: " + setup.MixerID);
      for (int ii = 0; ii < setup.NumBands; ii++)
      {
        // Bands print numbered from 1, while the arrays are indexed from 0.
        Console.WriteLine("Band " + (ii + 1) + ": harmonic " + setup.Harmonic[ii] + ", LO doubler " + setup.LODoubler[ii] +
                          ", " + setup.MinFreq[ii] + " - " + setup.MaxFreq[ii] + " Hz");
      }

      CompleteEventHandler complete = MixerSetupShim1.Create((sender, outputs) => Console.WriteLine("Completed: " + outputs));
      complete(null, setup.ToString());
      return 0;
    }
  }
}
