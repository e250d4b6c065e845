/*
 * xUnit facts checking that running the program leaves SortDemo.A descending from Size to 1 and
 * prints one two-decimal number, that module setup and array creation can repeat, and that a
 * cloned ByteArray stays equal only until a byte differs.
 */
using System;
using System.IO;
using System.Linq;
using App.Sorting;
using Xunit;

namespace Tests
{
    public class ProgramTests
    {
        [Fact]
        public void MainStepsToTheLastPermutationAndPrintsTheSeconds()
        {
            TextWriter saved = Console.Out;
            StringWriter output = new StringWriter();
            // Capturing output lets the printed line be matched; the finally restores the console
            // even if Main throws.
            Console.SetOut(output);
            try
            {
                c.Program.Main();
            }
            finally
            {
                Console.SetOut(saved);
            }
            // Exactly one line of digits, a point and two digits, ending in either newline style.
            Assert.Matches(@"^\d+\.\d\d\r?\n$", output.ToString());
            // For Size 3 this expects bytes 3, 2, 1.
            Assert.Equal(Enumerable.Range(1, SortDemo.Size).Reverse().Select(i => (byte)i), SortDemo.A);
        }

        [Fact]
        public void InitializeModulesAndEnsureArrayMayRunTwice()
        {
            SortDemo.InitializeModules();
            SortDemo.InitializeModules();
            SortDemo.EnsureArray();
            ByteArray first = SortDemo.A;
            SortDemo.EnsureArray();
            // Same compares references, so the second call must keep the existing array.
            Assert.Same(first, SortDemo.A);
        }

        [Fact]
        public void CloneIsEqualUntilOneByteChanges()
        {
            ByteArray original = new ByteArray();
            original.NullBasedArray[3] = 7;
            ByteArray copy = original.Clone();
            Assert.True(copy == original);
            Assert.False(copy != original);
            copy.NullBasedArray[11] = 1;
            Assert.True(copy != original);
            Assert.False(copy == original);
            // Index 11 in the original staying 0 shows the copy has separate storage.
            Assert.Equal(0, original.NullBasedArray[11]);
        }
    }
}
