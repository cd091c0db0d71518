/*
 * Runs the MemApp program's entry point in-process, with console input and output swapped for
 * in-memory readers and writers and a trace listener capturing its debug output. The test then
 * checks the printed steps and the rendering of MemTarget's string.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace MemApp.Tests
{
    public class MemAppTests
    {
        [Fact]
        public void ProgramPrintsItsStepsAndDebugRenderings()
        {
            var stdout = new StringWriter();
            var debug = new StringWriter();
            var listener = new TextWriterTraceListener(debug);
            TextReader oldIn = Console.In;
            TextWriter oldOut = Console.Out;
            // A single newline answers the final ENTER prompt, so the program returns instead of
            // waiting for input.
            Console.SetIn(new StringReader(Environment.NewLine));
            Console.SetOut(stdout);
            Trace.Listeners.Add(listener);
            try
            {
                typeof(MemTarget).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                // Restoring in finally keeps the listener and the redirected console from leaking
                // into other tests if the program throws.
                Trace.Listeners.Remove(listener);
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }

            // Empty entries are dropped, so blank lines do not affect the comparison.
            Assert.Equal(new[]
            {
                "Creating a bunch of objects...",
                "Creating a single object...",
                "First GC",
                "Creating an array of objects...",
                "Second GC",
                "Third GC",
                "Creating an unreferenced exception object...",
                "Fourth GC",
                "Finished, press the ENTER key to continue...",
            }, stdout.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
            string seen = debug.ToString();
            Assert.Contains("Values: 1 Inner[0]==0 ", seen);
            Assert.Contains("Values: 2 Inner[0]==0 Inner[1]==1 ", seen);
        }

        /// <summary>
        /// An input of 2 yields two Inner entries, while 0 yields only the count.
        /// </summary>
        [Theory]
        [InlineData(2, "Values: 2 Inner[0]==0 Inner[1]==1 ")]
        [InlineData(0, "Values: 0 ")]
        public void MemTargetRendersItsInnerValues(int i, string expected)
        {
            Assert.Equal(expected, new MemTarget(i).ToString());
        }
    }
}
