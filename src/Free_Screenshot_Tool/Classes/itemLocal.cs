/*
 * Stores an item's name, path and date-time as private strings.
 */
namespace Free_Screenshot_Tool.Classes
{
    public class itemLocal
    {
        private string itemName;
        private string itemPath;
        private string itemDatetime;
    }
}
