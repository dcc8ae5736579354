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

        public short App_id
        {
            get { return app_id_; }
            set { app_id_ = value; }
        }

        public string App_title
        {
            get { return app_title_; }
            set { app_title_ = value; }
        }

        public short ID()
        {
            return app_id_;
        }

        public string Title()
        {
            return app_title_;
        }

        /// <summary>
        /// The licence key's public half; this build holds no key, so it is empty.
        /// </summary>
        public string RSAPublicKey()
        {
            return "";
        }
    }
}
