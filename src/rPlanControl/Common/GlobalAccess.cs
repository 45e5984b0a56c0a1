/*
 * Holds process-wide static settings for access and branding images, shared by every request and
 * user. It also copies image files from one folder to another.
 */
using System.IO;

namespace rPlanControl.Common
{
    public static class GlobalAccess
    {
        public static bool DocumentAccess { get; set; }
        public static string Language { get; set; }
        public static string LoginBackground { get; set; }
        public static string LoginLogo { get; set; }
        public static string Favicon { get; set; }
        public static string NavbarLogo { get; set; }

        /// <summary>
        /// Copies only the files directly in sourceFolder, not its subfolders, and overwrites any
        /// file of the same name in destFolder. Files already in destFolder that are missing from
        /// the source stay there.
        /// </summary>
        public static void ReplaceImageFiles(string sourceFolder, string destFolder)
        {
            // This does nothing when the folder exists, and creates it along with any missing
            // parents otherwise.
            Directory.CreateDirectory(destFolder);
            foreach (string file in Directory.GetFiles(sourceFolder))
            {
                File.Copy(file, Path.Combine(destFolder, Path.GetFileName(file)), true);
            }
        }
    }
}
