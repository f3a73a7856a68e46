/*
 * Implements an int stack in an array that push, pop and init resize so its length matches n, the
 * element count, with the top at stack[n - 1]. pop on an empty stack returns 0 and leaves it
 * unchanged. Each push or pop reallocates the array.
 */
namespace myStack
{
    public struct TStack
    {
        public int n;
        public int[] stack;

        public void init()
        {
            n = 0;
            stack = new int[0];
        }
    }

    [StackAttribute()]
    public class myStack
    {
        public static void push(ref TStack thisStack, int info)
        {
            thisStack.n++;
            System.Array.Resize(ref thisStack.stack, thisStack.n);
            thisStack.stack[thisStack.n - 1] = info;
        }

        public static void init(ref TStack thisStack)
        {
            thisStack.n = 0;
            System.Array.Resize(ref thisStack.stack, 0);
        }

        public static bool isEmpty(TStack thisStack)
        {
            return thisStack.n == 0;
        }

        public static int pop(ref TStack thisStack)
        {
            int result = default(int);
            if (thisStack.n != 0)
            {
                result = thisStack.stack[thisStack.n - 1];
                thisStack.n--;
                System.Array.Resize(ref thisStack.stack, thisStack.n);
            }
            return result;
        }
    }

    public class StackAttribute : System.Attribute
    {
    }
}
