/*
 * Lists every permutation of the numbers 1 to 12 in lexicographic order, then prints a time in
 * seconds. Main must call InitializeModules, then EnsureArray, then Sort, because Sort writes
 * through the static ByteArray A, which stays null until EnsureArray creates it. ByteArray wraps a
 * 12-byte array behind a 1-based indexer. Sort permutes that array in place, using static byte
 * fields as its counters.
 */
using App.Sorting;
using System;
using System.Collections;
using System.Collections.Generic;
using static PABCSystem.PABCSystem;

namespace c
{
    [ModuleList(4, "\u0010__RedirectIOMode\u0005Utils\nPABCSystem\u000EPABCExtensions")]
    public class Program
    {
        public static void Main()
        {
            // The initialized flag means only the first call sets up the runtime modules.
            SortDemo.InitializeModules();
            SortDemo.EnsureArray();
            SortDemo.Sort();
            __FinalizeModule__();
        }
    }
}

namespace App.Sorting
{
    [SortMarker]
    public partial class SortDemo
    {
        public const int Size = 12;
        public static byte Outer = 0;
        public static byte Inner = 0;
        public static byte Left = 0;
        public static byte Middle = 0;
        public static bool Doing = false;
        public static double Seconds = 0.0;
        public static bool initialized = false;
        public static ByteArray A;
        
        public static void Placeholder()
        {
        }
        
        public static void SWAP(ref byte A, ref byte B)
        {
            byte Temp = A;
            A = B;
            B = Temp;
        }
        
        /// <summary>
        /// Fills A with 1..12, then moves A to its next lexicographic permutation again and again
        /// until A is descending, then prints Milliseconds()/1000 formatted by FormatValue.
        /// </summary>
        public static void Sort()
        {
            byte N = SortDemo.Size;
            Inner = 1;
            if (Inner <= N) do 
            {
                A[Inner] = Inner;
                // The test comes before the increment, so the loop ends with Inner equal to N
                // rather than one past it.
                if (Inner >= N) break;
                checked {Inner++;}
            } while (true);
            Outer = 1;
            Doing = true;
            while (Doing)
            {
                Outer = (byte)(N - 1);
                // Scans left from N-1 for the rightmost position whose value is smaller than its
                // right neighbour. Everything to the right of that position is descending.
                while (A[Outer] > A[Outer + 1])
                {
                    checked {Outer--;}
                    // This check runs right after the decrement and before the loop condition
                    // reads A[0], which would map to array index -1. Reaching 0 means the whole
                    // array is descending, which is the last permutation.
                    if (Outer == 0)
                    {
                        Doing = false;
                        break;
                    }
                }
                if (!Doing) break;
                Inner = N;
                // Finds the rightmost value larger than A[Outer]. One always exists because
                // A[Outer+1] is larger, so Inner never drops to Outer.
                while (A[Inner] < A[Outer])
                    checked {Inner--;}
                // An indexer cannot be passed by ref, so the swap uses the zero-based array with
                // each index shifted down by one.
                SWAP(ref A.NullBasedArray[Outer - 1], ref A.NullBasedArray[Inner - 1]);
                Left = (byte)checked (Outer + 1);
                // Example with Outer=5 and N=12: Middle=8, so the pairs (6,12), (7,11) and (8,10)
                // are swapped. This reverses A[6..12] into ascending order and leaves A[9] in
                // place.
                Middle = (byte)checked (Outer + (N - Outer) / 2);
                while (Left <= Middle)
                {
                    SWAP(ref A.NullBasedArray[Left - 1], ref A.NullBasedArray[checked (N - Left + Outer + 1) - 1]);
                    checked {Left++;}
                }
            }
            Seconds = PABCSystem.PABCSystem.Milliseconds() / 1000.0;
            PABCSystem.PABCSystem.Writeln(PABCSystem.PABCSystem.FormatValue(Seconds, 0, 2));
        }
        public static void InitializeModules()
        {
            if (SortDemo.initialized == false)
            {
                SortDemo.initialized = true;
                PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
                PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
                __RedirectIOMode.__RedirectIOMode.__InitModule__();
                PABCSystem.PABCSystem.__InitModule__();
                PABCExtensions.PABCExtensions.__InitModule__();
            }
        }
        
        public static void EnsureArray()
        {
            // The cast to object makes this a reference check rather than a call to ByteArray's
            // element-wise == operator.
            if ((object)A == null) A = new ByteArray();
        }
    }

    public class SortMarkerAttribute : Attribute
    {
    }
}

public class ModuleListAttribute : Attribute
{
    public string Modules;
    public int count;
    public ModuleListAttribute(int count, string modules)
    {
        this.count = count;
        this.Modules = modules;
    }
}

namespace App.Sorting
{
    public sealed partial class ByteArray : IEnumerable, IEnumerable<byte>
    {
        public const int UpperIndex = SortDemo.Size;
        public byte[] NullBasedArray;
        
        public ByteArray()
        {
            NullBasedArray = new byte[UpperIndex];
        }
        
        public ByteArray Clone()
        {
            ByteArray result = new ByteArray();
            // All 12 bytes are copied, so the clone does not share storage with the source.
            Array.Copy(this.NullBasedArray, result.NullBasedArray, UpperIndex);
            return result;
        }
        
        [System.Runtime.CompilerServices.IndexerName("index")]
        internal byte this[int index]
        {
            // Index 1..12 maps to slot 0..11; index 0 or 13 throws IndexOutOfRangeException.
            get { return NullBasedArray[index-1];}
            set { NullBasedArray[index-1] = value;}
        }
        
        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return NullBasedArray.GetEnumerator();
        }
        
        public IEnumerator<byte> GetEnumerator()
        {
            return ((IEnumerable<byte>)NullBasedArray).GetEnumerator();
        }
        
        /// <summary>
        /// Compares contents, not references. The result is true only if all 12 bytes are equal.
        /// </summary>
        public static bool operator ==(ByteArray a, ByteArray b)
        {
            for(int index = 0; index < UpperIndex; index++)
            {
                if (a.NullBasedArray[index] != b.NullBasedArray[index]) return false;
            }
            return true;
        }
        
        public static bool operator !=(ByteArray a, ByteArray b)
        {
            for(int index = 0; index < UpperIndex; index++)
            {
                if (a.NullBasedArray[index] != b.NullBasedArray[index]) return true;
            }
            return false;
        }
        
        static ByteArray()
        {
        }
    }

}
