/*
 * Defines only an empty class and its empty marker attribute.
 */
namespace myQueue_implementation______
{
    [QueueImplementationAttribute()]
    public class myQueue_implementation______
    {
    }

    public class QueueImplementationAttribute : System.Attribute
    {
    }
}
