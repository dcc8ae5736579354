using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;

namespace Free_Screenshot_Tool
{
    public static partial class Module
    {
        public static class UploaderProviders
        {
            /// <summary>True once a login has stored an access token for the cloud account.</summary>
            public static bool IsLoggedIn
            {
                get { return !string.IsNullOrEmpty(Properties.Settings.Default.fstToken); }
            }

            /// <summary>
            /// Logs in to the cloud account through the account service and keeps the account and its
            /// token in the fst* settings.
            /// </summary>
            public static Enumerations.uploaders_accounts_status AccountMemberLogin(string email, string password, bool remember)
            {
                var store = Properties.Settings.Default;
                string token;
                try
                {
                    token = new Utils.ShareService().Login(email, password);
                }
                catch (Exception ex) when (ex is WebException || ex is HttpRequestException || ex is SocketException)
                {
                    return Enumerations.uploaders_accounts_status.connectionerror;
                }
                catch
                {
                    return Enumerations.uploaders_accounts_status.loginfail;
                }

                if (string.IsNullOrEmpty(token))
                    return Enumerations.uploaders_accounts_status.loginfail;

                store.fstEmail = email;
                store.fstPassword = password;
                store.fstToken = token;
                store.Save();
                return Enumerations.uploaders_accounts_status.loggedin;
            }
        }
    }
}
