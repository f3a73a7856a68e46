/*
 * Implements an int deque as a circular buffer in a growable array. first indexes the front
 * element, last indexes the slot just past the back element and wraps to 0, count holds the number
 * of elements, and size holds the array length. TDeque.init leaves a zero-length buffer, and
 * myDeque.init sets a capacity of 10. Every change goes through ref parameters, because TDeque is
 * a struct and a by-value copy would lose updates to its counters. Both add methods grow a full
 * array by whole blocks, while removing from either end of an empty deque returns 0 and changes
 * nothing.
 */
using static myDeque_implementation______.myDeque_implementation______;

namespace myDeque
{
    public struct TDeque
    {
        public int size;
        public int count;
        public int first;
        /// <summary>
        /// Stays below size by wrapping to 0, so in a full buffer last equals first.
        /// </summary>
        public int last;
        public int[] deque;

        public void init()
        {
            size = 0;
            count = 0;
            first = 0;
            last = 0;
            deque = new int[0];
        }
    }

    [DequeAttribute()]
    public class myDeque
    {
        /// <summary>
        /// Array.Resize keeps any old values, but resetting count, first and last makes the deque
        /// read as empty.
        /// </summary>
        public static void init(ref TDeque thisDeque)
        {
            thisDeque.size = 10;
            System.Array.Resize(ref thisDeque.deque, thisDeque.size);
            thisDeque.count = 0;
            thisDeque.first = 0;
            thisDeque.last = 0;
        }

        /// <summary>
        /// Taking the struct by value is enough here, because the method only reads count.
        /// </summary>
        public static bool isEmpty(TDeque thisDeque)
        {
            return thisDeque.count == 0;
        }

        /// <summary>
        /// On an empty deque this returns 0 and leaves the state untouched; the lab loops call
        /// isEmpty before each removal.
        /// </summary>
        public static int getFromBegin(ref TDeque thisDeque)
        {
            int result = default(int);
            if (thisDeque.count != 0)
            {
                result = thisDeque.deque[thisDeque.first];
                thisDeque.count--;
                thisDeque.first++;
                // Moving past the last array slot wraps first back to index 0.
                if (thisDeque.first == thisDeque.size)
                {
                    thisDeque.first = 0;
                }
            }
            return result;
        }

        public static int getFromEnd(ref TDeque thisDeque)
        {
            int result = default(int);
            if (thisDeque.count != 0)
            {
                // last == 0 means the back element sits in the final slot; with size 10 and last
                // 0, index 9 is read and last becomes 9.
                if (thisDeque.last == 0)
                {
                    thisDeque.last = thisDeque.size;
                }
                result = thisDeque.deque[thisDeque.last - 1];
                thisDeque.count--;
                thisDeque.last--;
            }
            return result;
        }

        /// <summary>
        /// When the buffer is full it grows by first/block+1 blocks. The slots before first are
        /// copied past the old size and last moves with them, so the order is kept.
        /// </summary>
        public static void addToBegin(ref TDeque thisDeque, int info)
        {
            if (thisDeque.count == thisDeque.size)
            {
                // The growth has to make room for the first slots that get copied past the old
                // end. With size 10 and first 3, times is 1: the array grows to 20, slots 0..2
                // move to 10..12, and last goes from 3 to 13. With first 25, times is 3 and the
                // array grows by 30.
                int times = thisDeque.first / block + 1;
                System.Array.Resize(ref thisDeque.deque, thisDeque.size + times * block);  //increase the size of deque by times blocks
                if (thisDeque.first != 0)
                {
                    //Form a gap
                    for (int i = 0; i <= thisDeque.first - 1; i++)
                    {
                        thisDeque.deque[i + thisDeque.size] = thisDeque.deque[i];
                    }
                }
                thisDeque.last = thisDeque.last + thisDeque.size;
                thisDeque.size = thisDeque.size + times * block;
            }
            // When there is a free slot before first, the new element simply goes one slot back.
            if (thisDeque.first != 0)
            {
                thisDeque.first--;
            }
            else
            {
                // With first at 0 the elements fill 0..last-1 without wrapping, so each one moves
                // up a slot to free index 0; this costs one move per element.
                for (int i = thisDeque.last; i >= 1; i--)
                {
                    thisDeque.deque[i] = thisDeque.deque[i - 1];
                }
                thisDeque.last = thisDeque.last + 1;
            }
            thisDeque.deque[thisDeque.first] = info;
            // The shift can raise last to size, and then it wraps to 0.
            if (thisDeque.last == thisDeque.size)
            {
                thisDeque.last = 0;
            }
            thisDeque.count++;
        }

        public static void addToEnd(ref TDeque thisDeque, int info)
        {
            if (thisDeque.count == thisDeque.size)
            {
                // Uses the same growth rule as addToBegin, so the wrapped slots before first end
                // up contiguous after the old end.
                int times = thisDeque.first / block + 1;
                System.Array.Resize(ref thisDeque.deque, thisDeque.size + times * block);  //increase the size of deque by times blocks
                for (int i = 0; i <= thisDeque.first - 1; i++)
                {
                    thisDeque.deque[i + thisDeque.size] = thisDeque.deque[i];
                }
                thisDeque.last = thisDeque.last + thisDeque.size;
                thisDeque.size = thisDeque.size + times * block;
            }
            // last always points at a free slot here, because the growth above ran whenever count
            // equalled size.
            thisDeque.deque[thisDeque.last] = info;
            thisDeque.last++;
            if (thisDeque.last == thisDeque.size)
            {
                thisDeque.last = 0;
            }
            thisDeque.count++;
        }
    }

    public class DequeAttribute : System.Attribute
    {
    }
}
