/*
 * Declares the onedrive class with only a parameterless constructor and no other members.
 */
using System.Net.Http;
using System.Net.Http.Headers;

namespace Free_Screenshot_Tool.Utils
{
    public class onedrive
    {
        public onedrive()
        {
        }
    }
}
