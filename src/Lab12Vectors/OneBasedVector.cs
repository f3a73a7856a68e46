/*
 * Wraps a fixed array of UpperIndex doubles so callers can address it with indices starting at 1.
 * Enumeration, Clone and the two comparison methods work over the whole backing array, no matter
 * how many slots a caller has filled. Every array is sized from UpperIndex at construction, and
 * Clone and the comparisons walk UpperIndex slots, so all instances are expected to share that
 * length.
 */
using System;
using System.Collections.Generic;
using PABCSystem;
using PABCExtensions;

namespace Lab12Vectors
{
    sealed public partial class OneBasedVector: IEnumerable<double>
    {
        /// <summary>
        /// Read each time a vector is constructed; it takes the program's nmax, so every vector
        /// gets 20 slots.
        /// </summary>
        public static int UpperIndex = VectorProgram.nmax;
        public double[] NullBasedArray;

        [System.Runtime.CompilerServices.IndexerName("index")]
        internal double this[int param]
        {
            get
            {
                // Index 1 maps to slot 0 and UpperIndex to the last slot; 0 or anything above
                // UpperIndex makes the array throw IndexOutOfRangeException.
                return NullBasedArray[param-1];
            }
            set
            {
                NullBasedArray[param-1] = value;
            }
        }
        
        public System.Collections.IEnumerator GetEnumerator()
        {
            return NullBasedArray.GetEnumerator();
        }
        #region IEnumerable<double> Members
        IEnumerator<double> System.Collections.Generic.IEnumerable<double>.GetEnumerator()
        {
            return ((IEnumerable<double>)NullBasedArray).GetEnumerator();
        }
        #endregion
        
        public OneBasedVector()
        {
            NullBasedArray= new double[UpperIndex];
        }
        
        static OneBasedVector()
        {
        }
        
        private void InitElements()
        {
        }
        
        public OneBasedVector Clone()
        {
            OneBasedVector result = new OneBasedVector();
            System.Array.Copy(this.NullBasedArray, result.NullBasedArray, UpperIndex);
            return result;
        }
        
        public static bool op_Equality(OneBasedVector a, OneBasedVector b)
        {
            for (int i = 0; i<=UpperIndex-1; i+=1)
            {
                if (a.NullBasedArray[i]!=b.NullBasedArray[i])
                {
                    return false;
                }
            }
            return true;
        }
        
        public static bool op_Inequality(OneBasedVector a, OneBasedVector b)
        {
            for (int i = 0; i<=UpperIndex-1; i+=1)
            {
                if (a.NullBasedArray[i]!=b.NullBasedArray[i])
                {
                    return true;
                }
            }
            return false;
        }
    }
}
