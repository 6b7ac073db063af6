using System.Drawing;

namespace IxneMex.Properties
{
    /// <summary>
    /// The program's pictures; the image files are not in the repository, so each is a blank
    /// placeholder of the same type.
    /// </summary>
    internal class Resources
    {
        private static Bitmap blank() { return new Bitmap(32, 32); }
        internal static Bitmap DOWN { get { return blank(); } }
        internal static Bitmap UP { get { return blank(); } }
        internal static Bitmap email { get { return blank(); } }
        internal static Bitmap folder { get { return blank(); } }
        internal static Bitmap search { get { return blank(); } }
        internal static Bitmap setting { get { return blank(); } }
        internal static Bitmap upload { get { return blank(); } }
        internal static Bitmap ic_local_print_shop_128_28446 { get { return blank(); } }
        internal static Bitmap configuration_config_system_1540 { get { return blank(); } }
        internal static Bitmap bootloader_users_person_people_6080 { get { return blank(); } }
    }
}
