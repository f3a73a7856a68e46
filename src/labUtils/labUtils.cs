/*
 * Provides file loading, printing and odd-value filtering for the stack, queue and deque, using
 * only each structure's own operations. Printing and filtering drain the structure into a
 * temporary one and then move the elements back. As a result, printing leaves the caller's
 * structure as it was, and filtering leaves the kept elements in their original order. The readers
 * stop at end of file and silently skip numbers outside -50..50, the same range lab11 applies to
 * typed input.
 */
namespace labUtils
{
    [LabUtilsAttribute()]
    public class labUtils
    {
        /// <summary>
        /// Checks Eof before every Read, so no read is attempted past the end, and pushes the
        /// numbers in file order.
        /// </summary>
        public static void readStack(ref myStack.TStack thisStack, PABCSystem.Text fin)
        {
            int tmpNum = default(int);
            while (true) {
                if (PABCSystem.PABCSystem.Eof(fin)) break;
                PABCSystem.PABCSystem.Read(fin, ref tmpNum);
                // Out-of-range numbers are dropped without a message.
                if (-50 <= tmpNum && tmpNum <= 50)
                    myStack.myStack.push(ref thisStack, tmpNum);
            }
        }

        /// <summary>
        /// Prints from top to bottom; a stack pushed with 1, 2, 3 prints "3 2 1 ". The first loop
        /// reverses the elements into tmpStack, and the second reverses them again, restoring the
        /// original order.
        /// </summary>
        public static void printStack(ref myStack.TStack thisStack)
        {
            int tmpNum;
            myStack.TStack tmpStack = default(myStack.TStack);
            tmpStack.init();
            myStack.myStack.init(ref tmpStack);
            while (!(myStack.myStack.isEmpty(thisStack))) {
                tmpNum = myStack.myStack.pop(ref thisStack);
                PABCSystem.PABCSystem.Write(tmpNum, ' ');
                myStack.myStack.push(ref tmpStack, tmpNum);
            }
            PABCSystem.PABCSystem.Writeln(); //writeln after array printed
            while (!(myStack.myStack.isEmpty(tmpStack))) {
                tmpNum = myStack.myStack.pop(ref tmpStack);
                myStack.myStack.push(ref thisStack, tmpNum);
            }
        }

        /// <summary>
        /// Adds the numbers in file order, so the queue's front is the first in-range number read.
        /// </summary>
        public static void readQueue(ref myQueue.TQueue thisQueue, PABCSystem.Text fin)
        {
            int tmpNum = default(int);
            while (true) {
                if (PABCSystem.PABCSystem.Eof(fin)) break;
                PABCSystem.PABCSystem.Read(fin, ref tmpNum);
                if (-50 <= tmpNum && tmpNum <= 50)
                    myQueue.myQueue.add(ref thisQueue, tmpNum);
            }
        }

        /// <summary>
        /// Prints from front to back; every element leaves and rejoins a temporary queue, and
        /// because both moves keep FIFO order, the queue ends up as it started.
        /// </summary>
        public static void printQueue(ref myQueue.TQueue thisQueue)
        {
            int tmpNum;
            myQueue.TQueue tmpQueue = default(myQueue.TQueue);
            tmpQueue.init();
            myQueue.myQueue.init(ref tmpQueue);
            while (!(myQueue.myQueue.isEmpty(thisQueue))) {
                tmpNum = myQueue.myQueue.get(ref thisQueue);
                PABCSystem.PABCSystem.Write(tmpNum, ' ');
                myQueue.myQueue.add(ref tmpQueue, tmpNum);
            }
            PABCSystem.PABCSystem.Writeln(); //writeln after queue printed
            while (!(myQueue.myQueue.isEmpty(tmpQueue))) {
                tmpNum = myQueue.myQueue.get(ref tmpQueue);
                myQueue.myQueue.add(ref thisQueue, tmpNum);
            }
        }

        /// <summary>
        /// Reads the numbers in pairs: the first of each pair goes to the front and the second to
        /// the back, so the file 1 2 3 4 5 yields 5 3 1 2 4. A skipped out-of-range number still
        /// takes its place in the pair, so the next number keeps its side.
        /// </summary>
        public static void readDeque(ref myDeque.TDeque thisDeque, PABCSystem.Text fin)
        {
            int tmpNum = default(int);
            while (true) {
                if (PABCSystem.PABCSystem.Eof(fin)) break;
                PABCSystem.PABCSystem.Read(fin, ref tmpNum);
                if (-50 <= tmpNum && tmpNum <= 50)
                    myDeque.myDeque.addToBegin(ref thisDeque, tmpNum);
                // This second Eof check handles a file with an odd count of numbers, where the
                // last number has no partner.
                if (!(PABCSystem.PABCSystem.Eof(fin))) {
                    PABCSystem.PABCSystem.Read(fin, ref tmpNum);
                    if (-50 <= tmpNum && tmpNum <= 50)
                        myDeque.myDeque.addToEnd(ref thisDeque, tmpNum);
                }
            }
        }

        /// <summary>
        /// Prints from front to back; both loops take from the front and add at the back, so the
        /// deque's order survives the round trip.
        /// </summary>
        public static void printDeque(ref myDeque.TDeque thisDeque)
        {
            int tmpNum;
            myDeque.TDeque tmpDeque = default(myDeque.TDeque);
            tmpDeque.init();
            myDeque.myDeque.init(ref tmpDeque);
            while (!(myDeque.myDeque.isEmpty(thisDeque))) {
                tmpNum = myDeque.myDeque.getFromBegin(ref thisDeque);
                PABCSystem.PABCSystem.Write(tmpNum, ' ');
                myDeque.myDeque.addToEnd(ref tmpDeque, tmpNum);
            }
            PABCSystem.PABCSystem.Writeln(); //writeln after deque printed
            while (!(myDeque.myDeque.isEmpty(tmpDeque))) {
                tmpNum = myDeque.myDeque.getFromBegin(ref tmpDeque);
                myDeque.myDeque.addToEnd(ref thisDeque, tmpNum);
            }
        }

        /// <summary>
        /// Prints from back to front; taking from the end and adding at the front keeps tmpDeque in
        /// the original order, and the second loop repeats this back into thisDeque.
        /// </summary>
        public static void printDequeReverse(ref myDeque.TDeque thisDeque)
        {
            int tmpNum;
            myDeque.TDeque tmpDeque = default(myDeque.TDeque);
            tmpDeque.init();
            myDeque.myDeque.init(ref tmpDeque);
            while (!(myDeque.myDeque.isEmpty(thisDeque))) {
                tmpNum = myDeque.myDeque.getFromEnd(ref thisDeque);
                PABCSystem.PABCSystem.Write(tmpNum, ' ');
                myDeque.myDeque.addToBegin(ref tmpDeque, tmpNum);
            }
            PABCSystem.PABCSystem.Writeln(); //writeln after deque printed
            while (!(myDeque.myDeque.isEmpty(tmpDeque))) {
                tmpNum = myDeque.myDeque.getFromEnd(ref tmpDeque);
                myDeque.myDeque.addToBegin(ref thisDeque, tmpNum);
            }
        }

        /// <summary>
        /// Keeps only odd values; tmpNum % 2 is -1 for a negative odd number, so the != 0 test
        /// keeps those too. Draining reverses the order and pouring back reverses it again, so 1 2
        /// 3 4 (bottom to top) becomes 1 3.
        /// </summary>
        public static void deleteElemsByConditionFromStack(ref myStack.TStack thisStack)
        {
            int tmpNum;
            myStack.TStack tmpStack = default(myStack.TStack);
            tmpStack.init();
            myStack.myStack.init(ref tmpStack);
            while (!(myStack.myStack.isEmpty(thisStack))) {
                tmpNum = myStack.myStack.pop(ref thisStack);
                if (tmpNum % 2 != 0)
                    myStack.myStack.push(ref tmpStack, tmpNum);
            }
            while (!(myStack.myStack.isEmpty(tmpStack))) {
                tmpNum = myStack.myStack.pop(ref tmpStack);
                myStack.myStack.push(ref thisStack, tmpNum);
            }
        }

        /// <summary>
        /// Keeps only odd values; both loops preserve FIFO order, so 2 5 -3 8 becomes 5 -3.
        /// </summary>
        public static void deleteElemsByConditionFromQueue(ref myQueue.TQueue thisQueue)
        {
            int tmpNum;
            myQueue.TQueue tmpQueue = default(myQueue.TQueue);
            tmpQueue.init();
            myQueue.myQueue.init(ref tmpQueue);
            while (!(myQueue.myQueue.isEmpty(thisQueue))) {
                tmpNum = myQueue.myQueue.get(ref thisQueue);
                if (tmpNum % 2 != 0)
                    myQueue.myQueue.add(ref tmpQueue, tmpNum);
            }
            while (!(myQueue.myQueue.isEmpty(tmpQueue))) {
                tmpNum = myQueue.myQueue.get(ref tmpQueue);
                myQueue.myQueue.add(ref thisQueue, tmpNum);
            }
        }

        /// <summary>
        /// Takes values in pairs from both ends at once and drops a pair only when both values are
        /// even; otherwise both are kept. A lone middle element, left over when the count is odd,
        /// is always kept. Example: 2 3 4 6 8 gives the pairs (2,8), dropped, and (3,6), kept, plus
        /// the lone 4, so the result is 3 4 6.
        /// </summary>
        public static void deleteElemsByConditionFromDeque(ref myDeque.TDeque thisDeque)
        {
            int x, y;
            myDeque.TDeque tmpDeque1 = default(myDeque.TDeque);
            tmpDeque1.init();
            myDeque.TDeque tmpDeque2 = default(myDeque.TDeque);
            tmpDeque2.init();
            myDeque.myDeque.init(ref tmpDeque1);
            myDeque.myDeque.init(ref tmpDeque2);
            while (!(myDeque.myDeque.isEmpty(thisDeque))) {
                x = myDeque.myDeque.getFromBegin(ref thisDeque);
                if (!(myDeque.myDeque.isEmpty(thisDeque))) {
                    y = myDeque.myDeque.getFromEnd(ref thisDeque);
                    if (x % 2 != 0 || y % 2 != 0) {
                        // Kept front values go in order to the back of tmpDeque1, and kept back
                        // values go to the front of tmpDeque2, so both halves keep their original
                        // order.
                        myDeque.myDeque.addToEnd(ref tmpDeque1, x);
                        myDeque.myDeque.addToBegin(ref tmpDeque2, y);
                    }
                }
                else {
                    myDeque.myDeque.addToEnd(ref tmpDeque1, x);
                }
            }
            // thisDeque is empty here; taking tmpDeque1 from its end and adding each value at the
            // front rebuilds the front half in order.
            while (!(myDeque.myDeque.isEmpty(tmpDeque1))) {
                x = myDeque.myDeque.getFromEnd(ref tmpDeque1);
                myDeque.myDeque.addToBegin(ref thisDeque, x);
            }
            // The back half is then appended from the front of tmpDeque2, restoring its original
            // order after the front half.
            while (!(myDeque.myDeque.isEmpty(tmpDeque2))) {
                y = myDeque.myDeque.getFromBegin(ref tmpDeque2);
                myDeque.myDeque.addToEnd(ref thisDeque, y);
            }
        }
    }

    public class LabUtilsAttribute : System.Attribute
    {
    }
}
