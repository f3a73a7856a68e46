namespace myDeque_implementation______
{
    [DequeImplementationAttribute()]
    public class myDeque_implementation______
    {
        /// <summary>
        /// Declared as the growth step; the deque and queue code use the literal 10 instead.
        /// </summary>
        public const int block = 10; //Block used for smart resize
    }

    /// <summary>
    /// Marks the implementation class.
    /// </summary>
    public class DequeImplementationAttribute : System.Attribute
    {
    }
}
