/*
 * Loads the add-in's icon from a resource embedded in the assembly, building a new Icon on each
 * read of AppIcon and closing the stream afterwards.
 */
using System.Drawing;

namespace OfficeBySquare.Properties
{
    /// <summary>
    /// The add-in's resources, embedded in the assembly.
    /// </summary>
    internal static class Resources
    {
        internal static Icon AppIcon
        {
            get
            {
                using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("OfficeBySquare.Resources.AppIcon.ico"))
                {
                    return new Icon(stream);
                }
            }
        }
    }
}
