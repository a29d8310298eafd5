/*
 * Prints the default noise threshold and the array sizes that ProcessResult.Create and
 * ProcessResult.Init produce, taking the per-altitude length from the first command-line argument.
 */
using System;

namespace DSP.Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Throws if no argument is given or it is not an integer.
            int length = int.Parse(args[0]);
            var config = new DataComputingConfig();
            Console.WriteLine($"RangeOfNoise: {config.RangeOfNoise}");

            var result = ProcessResult.Create(length, true);
            Console.WriteLine($"Create({length}, true): CHAPR2 {result.CHAPR2.Length}, PBL {result.PBL.Length}, " +
                $"Cloudbase {result.Cloudbase.Length}, HorVisibilityParams {result.HorVisibilityParams.Length}, " +
                $"CHARAW {result.CHARAW.Length}");

            var empty = ProcessResult.Init();
            // CHARAW is left out because Init without the flag leaves diagnostic arrays null.
            Console.WriteLine($"Init(): CHAPR2 {empty.CHAPR2.Length}, PBL {empty.PBL.Length}, " +
                $"Cloudbase {empty.Cloudbase.Length}, HorVisibilityParams {empty.HorVisibilityParams.Length}");
        }
    }
}
