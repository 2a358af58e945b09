/*
 * Serves each named image as a freshly made square bitmap, all of them produced by the one Blank
 * helper with a size fixed in the property. Nothing is cached: every read of a property builds a
 * new Bitmap, so two reads never return the same object, and the caller owns each one and should
 * dispose it when done. No file or embedded resource is read, so these images cannot fail to load.
 */
using System;
using System.Drawing;

namespace Valrovio.VisualFramework.Properties
{
    /// <summary>
    /// The library's images. The original artwork is not part of this source: each image is a blank placeholder
    /// of the size its name gives (16 pixels otherwise).
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The Database images are the only ones with a size other than 16: the number ending each
        /// of these names, 24, 32 or 48, is the side length in pixels, so DatabaseCheck48 is a 48
        /// by 48 bitmap.
        /// </summary>
        public static Bitmap DatabaseCheck32 { get { return Blank(32); } }
        public static Bitmap DatabaseCheck48 { get { return Blank(48); } }
        public static Bitmap DatabaseFind48 { get { return Blank(48); } }
        public static Bitmap DatabaseImport24 { get { return Blank(24); } }
        public static Bitmap DatabaseImport32 { get { return Blank(32); } }
        public static Bitmap add { get { return Blank(16); } }
        public static Bitmap arrow_right_green1 { get { return Blank(16); } }
        public static Bitmap bullet_ball_glass_green { get { return Blank(16); } }
        public static Bitmap bullet_ball_glass_red { get { return Blank(16); } }
        public static Bitmap calendar_down { get { return Blank(16); } }
        public static Bitmap chat_icon { get { return Blank(16); } }
        public static Bitmap check { get { return Blank(16); } }
        public static Bitmap check2 { get { return Blank(16); } }
        /// <summary>
        /// A trailing number does not set the size outside the Database images: check21, like
        /// data_disk1 and delete21, is 16 by 16.
        /// </summary>
        public static Bitmap check21 { get { return Blank(16); } }
        public static Bitmap clients { get { return Blank(16); } }
        public static Bitmap column { get { return Blank(16); } }
        public static Bitmap console_run { get { return Blank(16); } }
        public static Bitmap data_connection { get { return Blank(16); } }
        public static Bitmap data_disk { get { return Blank(16); } }
        public static Bitmap data_disk1 { get { return Blank(16); } }
        public static Bitmap data_into { get { return Blank(16); } }
        public static Bitmap data_out { get { return Blank(16); } }
        public static Bitmap data_out1 { get { return Blank(16); } }
        public static Bitmap delete { get { return Blank(16); } }
        public static Bitmap delete1 { get { return Blank(16); } }
        public static Bitmap delete2 { get { return Blank(16); } }
        public static Bitmap delete21 { get { return Blank(16); } }
        public static Bitmap disk_blue { get { return Blank(16); } }
        public static Bitmap disk_blue1 { get { return Blank(16); } }
        public static Bitmap door { get { return Blank(16); } }
        public static Bitmap door1 { get { return Blank(16); } }
        public static Bitmap earth_network { get { return Blank(16); } }
        public static Bitmap element_up { get { return Blank(16); } }
        public static Bitmap firewall_ok { get { return Blank(16); } }
        public static Bitmap flag_green { get { return Blank(16); } }
        public static Bitmap flag_red { get { return Blank(16); } }
        public static Bitmap folder { get { return Blank(16); } }
        public static Bitmap help21 { get { return Blank(16); } }
        public static Bitmap key12 { get { return Blank(16); } }
        public static Bitmap nav_refresh_red { get { return Blank(16); } }
        public static Bitmap phone_conference { get { return Blank(16); } }
        public static Bitmap remotecontrol_preferences { get { return Blank(16); } }
        public static Bitmap server_client { get { return Blank(16); } }
        public static Bitmap server_from_client { get { return Blank(16); } }
        public static Bitmap server_network { get { return Blank(16); } }
        public static Bitmap shield_ok { get { return Blank(16); } }
        public static Bitmap stethoscope { get { return Blank(16); } }
        public static Bitmap table { get { return Blank(16); } }
        public static Bitmap text_code_line { get { return Blank(16); } }
        public static Bitmap text_code_line1 { get { return Blank(16); } }
        public static Bitmap text_rich { get { return Blank(16); } }
        public static Bitmap text_rich_colored { get { return Blank(16); } }
        public static Bitmap undo { get { return Blank(16); } }
        public static Bitmap view { get { return Blank(16); } }
        public static Bitmap window_view { get { return Blank(16); } }
        /// <summary>
        /// The last entry is 16 by 16 as well, like every other image outside the Database group.
        /// </summary>
        public static Bitmap wizard_banner { get { return Blank(16); } }

        /// <summary>
        /// Builds a size by size bitmap in the default 32-bit ARGB format, whose pixels all start
        /// at zero and so are fully transparent; a size of zero or less would make the Bitmap
        /// constructor throw ArgumentException, but every caller here passes 16, 24, 32 or 48.
        /// </summary>
        private static Bitmap Blank(int size)
        {
            return new Bitmap(size, size);
        }
    }
}
