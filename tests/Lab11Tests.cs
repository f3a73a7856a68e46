/*
 * Runs the lab11 program once on a numbers file and a fixed set of typed lines, then checks the
 * stack, queue and deque it prints at each stage. It also checks the error message that ends the
 * output when the argument, the file or a typed count is wrong. Further tests drive the myQueue
 * and myDeque units and the deque filter directly: they fill a structure by ref, drain it from the
 * front and compare the resulting sequence.
 */
using System.Collections.Generic;
using Xunit;

namespace tests
{
    public class Lab11Tests
    {
        // 60 is outside -50..50 and is dropped; typed 100 is warned of and skipped.
        const string Numbers = "1 2 3\n4 60 5\n6\n";
        /// <summary>
        /// Three groups follow, one per structure. The stack gets 7, 100 and 8, then x, then a
        /// count of 2 removals. The queue gets 9 and 10, then q, then 1 removal. The deque gets 12
        /// and 8 at the front, then z, then 14 and 16 at the end, then z, then 1 removal from the
        /// front and 1 from the end, as the expected lines show.
        /// </summary>
        const string Typed = "7\n100\n8\nx\n2\n" + "9\n10\nq\n1\n" + "12\n8\nz\n14\n16\nz\n1\n1\n";
        /// <summary>
        /// Built once when the class is first used and shared by the three facts below, so every
        /// assertion reads the same run's output.
        /// </summary>
        static readonly string Output = Programs.Run(Programs.NewFolder("numbers.txt", Numbers), "lab11", Typed, "numbers.txt");

        [Fact]
        public void StackIsFilledTrimmedAndFiltered()
        {
            Assert.Contains("Стек после ввода из файла: \n6 5 4 3 2 1 \n", Output);
            Assert.Contains("Элемент вне границ диапазона. Элемент не добавлен\nСтек после добавления элементов: \n8 7 6 5 4 3 2 1 \n", Output);
            Assert.Contains("Стек после удаления 2 элементов:\n6 5 4 3 2 1 \n", Output);
            // The stack 6 5 4 3 2 1 loses its even values, leaving 5 3 1.
            Assert.Contains("После удаления элементов из стека по заданному условию\n5 3 1 \n", Output);
        }

        [Fact]
        public void QueueReadsTheFileAgainAndKeepsItsOrder()
        {
            Assert.Contains("Очередь после ввода из файла: \n1 2 3 4 5 6 \n", Output);
            Assert.Contains("Очередь после добавления элементов: \n1 2 3 4 5 6 9 10 \n", Output);
            Assert.Contains("Очередь после удаления 1 элементов:\n2 3 4 5 6 9 10 \n", Output);
            // The queue 2 3 4 5 6 9 10 keeps only its odd values, in their queue order.
            Assert.Contains("После удаления элементов из очереди по заданному условию\n3 5 9 \n", Output);
        }

        [Fact]
        public void DequeIsFilledAtBothEndsAndTrimmedFromBoth()
        {
            Assert.Contains("Дек после ввода из файла: \n6 3 1 2 4 5 \n", Output);
            Assert.Contains("Дек после добавления в начало: \n8 12 6 3 1 2 4 5 \n", Output);
            Assert.Contains("Дек после добавления в конец: \n8 12 6 3 1 2 4 5 14 16 \n", Output);
            Assert.Contains("Дек после удаления из начала 1 элементов:\n12 6 3 1 2 4 5 14 16 \n", Output);
            Assert.Contains("Дек после удаления с конца 1 элементов:\n12 6 3 1 2 4 5 14 \n", Output);
            // EndsWith because the deque result is printed last. The ends 12 and 14 are both even
            // and are dropped; then 6 and 5 are not both even, so the rest stays.
            Assert.EndsWith("После удаления элементов из дека по заданному условию\n6 3 1 2 4 5 \n", Output);
        }

        /// <summary>
        /// In the last case x is accepted, but many stands where a count is expected and cannot be
        /// parsed, so the format message ends the output.
        /// </summary>
        [Theory]
        [InlineData(null, "", lab11.lab11.INDEX_EXCEPTION)]
        [InlineData("missing.txt", "", lab11.lab11.FILE_EXCEPTION)]
        [InlineData("words.txt", "", lab11.lab11.FORMAT_EXCEPTION)]
        [InlineData("numbers.txt", "x\nmany\n", lab11.lab11.FORMAT_EXCEPTION)]
        public void ErrorsAreReported(string file, string typed, string message)
        {
            string dir = Programs.NewFolder("numbers.txt", Numbers, "words.txt", "1 two 3\n");
            // A null file passes no argument at all, so the program's lookup of its first
            // parameter fails and the index message is printed.
            string output = file == null ? Programs.Run(dir, "lab11", typed) : Programs.Run(dir, "lab11", typed, file);
            Assert.EndsWith(message + "\n", output);
        }

        /// <summary>
        /// Removes from the front until empty and returns the values in removal order, so the list
        /// shows the order the queue held them in.
        /// </summary>
        static List<int> Drain(ref myQueue.TQueue queue)
        {
            var values = new List<int>();
            while (!myQueue.myQueue.isEmpty(queue))
                values.Add(myQueue.myQueue.get(ref queue));
            return values;
        }

        static List<int> Drain(ref myDeque.TDeque deque)
        {
            var values = new List<int>();
            while (!myDeque.myDeque.isEmpty(deque))
                values.Add(myDeque.myDeque.getFromBegin(ref deque));
            return values;
        }

        [Fact]
        public void QueueGrowsPastTenAfterWrappingAndKeepsOrder()
        {
            var queue = default(myQueue.TQueue);
            myQueue.myQueue.init(ref queue);
            for (int i = 0; i < 10; i++) myQueue.myQueue.add(ref queue, i);
            for (int i = 0; i < 3; i++) myQueue.myQueue.get(ref queue);
            // Three removals free slots at the front, and six more additions bring the count to
            // 13, past the ten first added; the order must still run from 3 through 15.
            for (int i = 10; i < 16; i++) myQueue.myQueue.add(ref queue, i);
            Assert.Equal(new[] { 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 }, Drain(ref queue));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void DequeGrowsPastTenAfterWrappingAndKeepsOrder(bool growAtFront)
        {
            var deque = default(myDeque.TDeque);
            myDeque.myDeque.init(ref deque);
            for (int i = 1; i <= 10; i++) myDeque.myDeque.addToEnd(ref deque, i);
            for (int i = 0; i < 3; i++) myDeque.myDeque.getFromBegin(ref deque);
            // Adding 1..10, removing 1..3 and adding 11..13 leaves ten values, 4..13. The next two
            // additions at either end push the count to twelve.
            for (int i = 11; i <= 13; i++) myDeque.myDeque.addToEnd(ref deque, i);
            if (growAtFront)
            {
                myDeque.myDeque.addToBegin(ref deque, 0);
                myDeque.myDeque.addToBegin(ref deque, -1);
                Assert.Equal(new[] { -1, 0, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 }, Drain(ref deque));
            }
            else
            {
                myDeque.myDeque.addToEnd(ref deque, 14);
                myDeque.myDeque.addToEnd(ref deque, 15);
                Assert.Equal(new[] { 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 }, Drain(ref deque));
            }
        }

        [Fact]
        public void DequeFilterDropsEvenEndPairsAndKeepsTheLoneMiddle()
        {
            var deque = default(myDeque.TDeque);
            myDeque.myDeque.init(ref deque);
            foreach (int value in new[] { 2, 3, 8, 4, 6 })
                myDeque.myDeque.addToEnd(ref deque, value);
            // 2 and 6 are both even and go. The new ends 3 and 4 are not both even, so 3 8 4 stay.
            labUtils.labUtils.deleteElemsByConditionFromDeque(ref deque);
            Assert.Equal(new[] { 3, 8, 4 }, Drain(ref deque));
        }
    }
}
