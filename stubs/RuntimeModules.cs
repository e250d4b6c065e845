// Stand-in for the runtime modules that src/Program.cs calls, written from the program's calls alone:
// only the members it uses, doing their work with the .NET base library.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;

namespace PABCSystem
{
    public static class PABCSystem
    {
        // Settings; Add refuses a key that is already there.
        public static Dictionary<string, string> __CONFIG__ = new Dictionary<string, string>();
        static Stopwatch clock;

        // Starts the clock that Milliseconds reads.
        public static void __InitModule__()
        {
            clock = Stopwatch.StartNew();
        }

        // Whole milliseconds since __InitModule__.
        public static long Milliseconds()
        {
            return clock.ElapsedMilliseconds;
        }

        public static void Writeln(object value)
        {
            Console.WriteLine(value);
        }

        // Fixed point with that many decimals and '.' as the separator, padded on the left to width.
        public static string FormatValue(double value, int width, int decimals)
        {
            return value.ToString("F" + decimals, CultureInfo.InvariantCulture).PadLeft(width);
        }

        public static void __FinalizeModule__()
        {
            Console.Out.Flush();
        }
    }
}

namespace PABCExtensions
{
    // The program uses nothing of this module but its start, which has nothing to do here.
    public static class PABCExtensions
    {
        public static void __InitModule__()
        {
        }
    }
}

namespace __RedirectIOMode
{
    // The program uses nothing of this module but its start, which has nothing to do here.
    public static class __RedirectIOMode
    {
        public static void __InitModule__()
        {
        }
    }
}
