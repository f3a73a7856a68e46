namespace myDeque_implementation______
{
    [DequeImplementationAttribute()]
    public class myDeque_implementation______
    {
        /// <summary>
        /// The deque's growth step; the queue grows by the literal 10.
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
