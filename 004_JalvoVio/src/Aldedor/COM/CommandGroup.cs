using System;

namespace Aldedor.COM
{
    /// <summary>
    /// Definitions for the Command targets used in Command Filtering. 
    /// </summary>
    class CommandGroup
    {
        /// <summary>
        /// Command targets defined by MSHTML 
        /// </summary>
        public static Guid CGID_MSHTML=new Guid("de4ba900-59ca-11cf-9592-444553540000");
    }
}
