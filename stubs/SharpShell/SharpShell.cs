// Stand-in for the SharpShell package, which is not served here. It holds only the members the
// stitch handlers of 002_StitchExtension use, plus the calls through which a host (Windows
// Explorer, or examples/ShellPreview) hands in the selected item and asks for the result. There is
// no COM registration and no shell interface: a host creates the handler and calls it directly.
using System;
using System.Drawing;
using System.IO;

namespace SharpShell.Attributes
{
    /// <summary>
    /// How a handler is associated with files.
    /// </summary>
    public enum AssociationType
    {
        /// <summary>The class of each file extension named.</summary>
        ClassOfExtension
    }

    /// <summary>
    /// Names the file extensions a handler is registered for; a host asks for the handler only
    /// for those files.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class COMServerAssociationAttribute : Attribute
    {
        public COMServerAssociationAttribute(AssociationType associationType, params string[] associations)
        {
            AssociationType = associationType;
            Associations = associations;
        }

        public AssociationType AssociationType { get; }

        public string[] Associations { get; }
    }
}

namespace SharpShell
{
    /// <summary>
    /// What every handler shares: its error log, written to the standard error stream.
    /// </summary>
    public abstract class SharpShellServer
    {
        protected void LogError(string message, Exception exception)
        {
            Console.Error.WriteLine(exception == null ? message : message + " " + exception.Message);
        }
    }

    /// <summary>
    /// A handler that the host initialises with the path of the selected file.
    /// </summary>
    public abstract class SharpFileHandler : SharpShellServer
    {
        protected string SelectedItemPath { get; private set; }

        /// <summary>Host side: hands in the selected file.</summary>
        public void Load(string path)
        {
            SelectedItemPath = path;
        }
    }
}

namespace SharpShell.SharpThumbnailHandler
{
    /// <summary>
    /// A thumbnail handler, initialised with a stream over the selected file.
    /// </summary>
    public abstract class SharpThumbnailHandler : SharpShellServer
    {
        protected Stream SelectedItemStream { get; private set; }

        /// <summary>Host side: hands in the selected file's data.</summary>
        public void Initialize(Stream stream)
        {
            SelectedItemStream = stream;
        }

        /// <summary>Host side: asks for a thumbnail of the given width.</summary>
        public Bitmap GetThumbnail(uint width)
        {
            return GetThumbnailImage(width);
        }

        protected abstract Bitmap GetThumbnailImage(uint width);
    }
}

namespace SharpShell.SharpIconHandler
{
    /// <summary>
    /// An icon handler, initialised with the selected file's path.
    /// </summary>
    public abstract class SharpIconHandler : SharpFileHandler
    {
        /// <summary>Host side: asks for the file's icon.</summary>
        public Icon GetFileIcon(bool smallIcon, uint iconSize)
        {
            return GetIcon(smallIcon, iconSize);
        }

        protected abstract Icon GetIcon(bool smallIcon, uint iconSize);

        /// <summary>
        /// The image of the icon that is nearest to the size asked for.
        /// </summary>
        protected Icon GetIconSpecificSize(Icon icon, Size size)
        {
            return new Icon(icon, size);
        }
    }
}

namespace SharpShell.SharpInfoTipHandler
{
    /// <summary>
    /// The kind of info tip the host asks for.
    /// </summary>
    public enum RequestedInfoType
    {
        Basic,
        FolderProperty
    }

    /// <summary>
    /// An info-tip handler, initialised with the selected file's path.
    /// </summary>
    public abstract class SharpInfoTipHandler : SharpFileHandler
    {
        /// <summary>Host side: asks for the tip shown when the pointer rests on the file.</summary>
        public string GetInfoTip(RequestedInfoType infoType, bool singleLine)
        {
            return GetInfo(infoType, singleLine);
        }

        protected abstract string GetInfo(RequestedInfoType infoType, bool singleLine);
    }
}
