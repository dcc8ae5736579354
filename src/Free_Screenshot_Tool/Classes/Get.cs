namespace Free_Screenshot_Tool.Classes
{
    public class Get
    {
        private string app_title_;
        private short app_id_;
        /// <summary>
        /// Static, so one status is shared by all instances, unlike title and id.
        /// </summary>
        private static string appStatus_;
    }
}
