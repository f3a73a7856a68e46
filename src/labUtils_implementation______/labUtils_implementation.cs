/*
 * Defines only an empty class and its empty marker attribute.
 */
namespace labUtils_implementation______
{
    [LabUtilsImplementationAttribute()]
    public class labUtils_implementation______
    {
    }

    public class LabUtilsImplementationAttribute : System.Attribute
    {
    }
}
