using System;

namespace Common
{
    public class BaseObject
    {
        /// <summary>
        /// The running program's folder, where its data files are copied.
        /// </summary>
        public static string ApplicationFolder
        {
            get { return AppContext.BaseDirectory; }
        }
    }
}
