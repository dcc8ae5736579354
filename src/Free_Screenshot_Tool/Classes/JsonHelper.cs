/*
 * Holds a four-space indent string as its single constant.
 */
namespace Free_Screenshot_Tool.Classes
{
    internal class JsonHelper
    {
        private const string INDENT_STRING = "    ";
    }
}
