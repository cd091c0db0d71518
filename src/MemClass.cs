/*
 * Runs a fixed sequence of allocations and forced collections for a profiler to observe. Discarded
 * batches and an unthrown exception become garbage, while simpleTarget and arrayOfTargets are
 * still read after the collections that follow their creation; the final ReadLine holds the
 * process open for inspection.
 */
using System;

namespace MemApp
{
    class MemClass
    {
        static void Main(string[] args)
        {
            Console.WriteLine("Creating a bunch of objects...");
            // Each iteration leaves a MemTarget, its ten-element array and ten inner objects
            // unreferenced, twelve objects in all.
            for (int i = 0; i < 100; i++)
                new MemTarget(10);


            Console.WriteLine("Creating a single object...");
            MemTarget simpleTarget = new MemTarget(1);
            Console.WriteLine("First GC");
            GC.Collect();
            System.Diagnostics.Debug.WriteLine("MemApp", simpleTarget.ToString());

            Console.WriteLine("Creating an array of objects...");
            MemTarget[] arrayOfTargets = new MemTarget[5];
            for (int i = 0; i < 5; i++ )
                arrayOfTargets[i] = new MemTarget(i);
            Console.WriteLine("Second GC");
            GC.Collect();
            System.Diagnostics.Debug.WriteLine("MemApp", arrayOfTargets[2].ToString());
            Console.WriteLine("Third GC");
            GC.Collect();

            Console.WriteLine("Creating an unreferenced exception object...");
            new System.ArithmeticException("Not enough math used!");
            Console.WriteLine("Fourth GC");
            GC.Collect();

            Console.WriteLine("Finished, press the ENTER key to continue...");
            Console.ReadLine();
        }

    }
}
