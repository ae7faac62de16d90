/*
 * Runs the stitch shell handlers on one file outside Explorer, as a console tool. Main first asks
 * Handles whether each handler type's COM association lists the file's extension, then runs only
 * the handlers that pass. Their output is written as a PNG thumbnail, a printed info tip and an
 * ICO icon.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using SharpShell.Attributes;
using SharpShell.SharpInfoTipHandler;
using StitchExtension;

namespace ShellPreview
{
    /// <summary>
    /// Does the host's part for one stitch file, as Explorer would: each handler registered for the
    /// file's extension is handed the file, and its thumbnail, info tip and icon are written out.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: ShellPreview <stitch file> [thumbnail width]");
                // Exit code 2 marks a usage error; a run that gets through returns 0, even when no
                // handler took the extension.
                return 2;
            }
            string path = args[0];
            // The width is the side of the square thumbnail in pixels, 256 unless given; text that
            // is no whole non-negative number makes uint.Parse throw.
            uint width = args.Length > 1 ? uint.Parse(args[1]) : 256;
            // The extension keeps its dot and its case, e.g. "a.DST" gives ".DST"; Handles
            // compares it ignoring case.
            string ext = Path.GetExtension(path);

            if (Handles(typeof(StitchThumbnailHandler), ext))
            {
                var thumbnail = new StitchThumbnailHandler();
                thumbnail.Initialize(new FileStream(path, FileMode.Open, FileAccess.Read));
                using (Bitmap bmp = thumbnail.GetThumbnail(width))
                {
                    // The picture is written beside the input with the whole name kept, e.g. a.dst
                    // becomes a.dst.png.
                    bmp.Save(path + ".png", ImageFormat.Png);
                }
                Console.WriteLine("thumbnail: " + path + ".png");
            }
            if (Handles(typeof(StitchInfoTipHandler), ext))
            {
                var infoTip = new StitchInfoTipHandler();
                infoTip.Load(path);
                Console.WriteLine(infoTip.GetInfoTip(RequestedInfoType.Basic, false));
            }
            if (Handles(typeof(StitchIconHandler), ext))
            {
                var iconHandler = new StitchIconHandler();
                iconHandler.Load(path);
                using (Icon icon = iconHandler.GetFileIcon(false, 32))
                using (var file = new FileStream(path + ".ico", FileMode.Create))
                {
                    icon.Save(file);
                }
                Console.WriteLine("icon: " + path + ".ico");
            }
            return 0;
        }

        /// <summary>
        /// Whether the handler is registered for the extension.
        /// </summary>
        private static bool Handles(Type handler, string ext)
        {
            // Only attributes declared on the handler type itself are read, not inherited ones;
            // any one association matching is enough.
            bool registered = handler.GetCustomAttributes(typeof(COMServerAssociationAttribute), false)
                .Cast<COMServerAssociationAttribute>()
                .Any(a => a.Associations.Any(x => x.Equals(ext, StringComparison.OrdinalIgnoreCase)));
            if (!registered) Console.WriteLine(handler.Name + " is not registered for " + ext);
            return registered;
        }
    }
}
