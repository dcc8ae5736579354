/*
 * Stores an item's service, URL and date-time as private strings.
 */
namespace Free_Screenshot_Tool.Classes
{
    public class itemRemote
    {
        private string itemService;
        private string itemUrl;
        private string itemDatetime;
    }
}
