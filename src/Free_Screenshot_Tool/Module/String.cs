using System;

namespace Free_Screenshot_Tool
{
    public static partial class Module
    {
        /// <summary>
        /// Stand-in for the program's hidden string table: this build holds none of its strings, so
        /// every lookup fails with an exception that names the string asked for.
        /// </summary>
        public static class String
        {
            public static string Invoke(int n)
            {
                throw new NotSupportedException("String " + n + " is hidden in this build.");
            }
        }
    }
}
