/*
 * Implements a FIFO queue of ints as a circular buffer. first indexes the front, last indexes the
 * free slot after the back, and both wrap to 0 at size. Because first equals last both when the
 * queue is empty and when it is full, count is what tells the two apart. add grows a full buffer
 * by multiples of 10 and copies the wrapped slots before first past the old end, so the elements
 * stay contiguous from first; get on an empty queue returns 0 without changing anything.
 */
namespace myQueue
{
    public struct TQueue
    {
        public int size;
        public int count;
        public int first;
        public int last;
        public int[] queue;

        public void init()
        {
            size = 0;
            count = 0;
            first = 0;
            last = 0;
            queue = new int[0];
        }
    }

    [QueueAttribute()]
    public class myQueue
    {
        public static void init(ref TQueue thisQueue)
        {
            thisQueue.size = 10;
            System.Array.Resize(ref thisQueue.queue, thisQueue.size);
            thisQueue.count = 0;
            thisQueue.first = 0;
            thisQueue.last = 0;
        }

        /// <summary>
        /// Taking the struct by value is fine, because the method only reads count.
        /// </summary>
        public static bool isEmpty(TQueue thisQueue)
        {
            return thisQueue.count == 0;
        }

        public static void add(ref TQueue thisQueue, int info)
        {
            if (thisQueue.count == thisQueue.size)
            {
                // times * 10 always exceeds first, so the copied slots fit; with size 20 and first
                // 12, times is 2 and the array grows to 40, and slots 0..11 move to 20..31.
                int times = thisQueue.first / 10 + 1;
                System.Array.Resize(ref thisQueue.queue, thisQueue.size + times * 10);  //increase the size of queue by times×10 elements
                for (int i = 0; i <= thisQueue.first - 1; i++)
                {
                    thisQueue.queue[i + thisQueue.size] = thisQueue.queue[i];
                }
                // last moves by the old size along with the copied slots, keeping it one past the
                // back.
                thisQueue.last = thisQueue.last + thisQueue.size;
                thisQueue.size = thisQueue.size + times * 10;
            }
            thisQueue.queue[thisQueue.last] = info;
            thisQueue.last++;
            if (thisQueue.last == thisQueue.size)
            {
                thisQueue.last = 0;
            }
            thisQueue.count++;
        }

        public static int get(ref TQueue thisQueue)
        {
            int result = default(int);
            if (thisQueue.count != 0)
            {
                result = thisQueue.queue[thisQueue.first];
                thisQueue.count--;
                thisQueue.first++;
                // Moving past the last array slot wraps first back to index 0.
                if (thisQueue.first == thisQueue.size)
                {
                    thisQueue.first = 0;
                }
            }
            return result;
        }
    }

    public class QueueAttribute : System.Attribute
    {
    }
}
