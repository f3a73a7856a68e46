/*
 * Defines only an empty class and its empty marker attribute.
 */
namespace myStack_implementation______
{
    [StackImplementationAttribute()]
    public class myStack_implementation______
    {
    }

    public class StackImplementationAttribute : System.Attribute
    {
    }
}
