/*
 * Builds Windows shell thumbnails and hover tooltips for embroidery stitch files by reading the
 * raw bytes of the selected file into a Stitch object. The thumbnail handler works out where the
 * stitch data starts by trying format detection at offset 0 and, failing that, at offset 512. For
 * type 10 it also reads thread colours from a block of 69632 bytes at the start of the file. The
 * tooltip handler instead picks the offset from the file extension. Both handlers call
 * dataFormatJudge, then HoleConversion, and then read results such as ColorChange and the design
 * size from the same Stitch instance.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SharpShell.Attributes;
using SharpShell.SharpThumbnailHandler;

namespace StitchExtension
{
    /// <summary>
    /// Registered for six extensions, including .HP1, which the tooltip handler below does not
    /// list.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("559D72B7-CF48-4242-BFB0-9CD543CF9682")]
    [COMServerAssociation(AssociationType.ClassOfExtension, ".TAP", ".DST", ".DSB", ".DSZ", ".TTH", ".HP1")]
    public class StitchThumbnailHandler : SharpThumbnailHandler
    {
        /// <summary>
        /// Each branch that succeeds disposes the stream and returns early. Any branch that fails
        /// drops to the shared error path at the end.
        /// </summary>
        protected override Bitmap GetThumbnailImage(uint width)
        {
            //  Open the TAP file using a stream.
            try
            {
                int nColorIndex = 0;
                sth = new Stitch();

                //  Array initialization
                Array.Clear(sth.ColorList, 0, sth.ColorList.Length);

                // The whole stream is read at once, so the stream position ends up at its end
                // before any later Seek.
                Byte[] pbData = new byte[SelectedItemStream.Length];
                SelectedItemStream.Read(pbData, 0, pbData.Length);

                // Three results are handled here: -1 retries detection without the first 512
                // bytes, 10 reads colours from an embedded table, and 1 parses from offset 0. Any
                // other value goes straight to the error path.
                int nDataType = sth.dataFormatJudge(0, pbData);
                if (nDataType == -1)
                {
                    Byte[] pbSubData = new byte[SelectedItemStream.Length - 512]; //  Exclude 512 bytes at the beginning.
                    SelectedItemStream.Seek(0, SeekOrigin.Begin);
                    SelectedItemStream.Seek(512, SeekOrigin.Begin);
                    SelectedItemStream.Read(pbSubData, 0, pbSubData.Length);

                    int nSubDataType = sth.dataFormatJudge(0, pbSubData);
                    // Neither offset 0 nor offset 512 gives a known format, so a dedicated error
                    // image is returned.
                    if (nSubDataType == -1)
                    {
                        SelectedItemStream.Dispose();
                        return sth.CreateThumbnailForError(width);
                    }
                    else
                    {
                        // A result of 0 from HoleConversion is taken as success. Any other value
                        // skips to the shared error path.
                        if (sth.HoleConversion(pbSubData) == 0)
                        {
                            if (nColorIndex == 0)
                            {
                                // Fills one colour per colour change by cycling through the table.
                                // For example, with a 4-entry table, n=5 gives nColorIndex=4, so
                                // index 1 is used.
                                for (int n = 0; n < sth.ColorChange; n++)
                                {
                                    if (n % CONSTANTS.TBLCOLOR_DARKRED.Count == 0 && n != 0)
                                    {
                                        nColorIndex += CONSTANTS.TBLCOLOR_DARKRED.Count;
                                    }

                                    sth.ColorList[n] = CONSTANTS.TBLCOLOR_DARKRED[n - nColorIndex];
                                }
                            }

                            SelectedItemStream.Dispose();
                            return sth.CreateThumbnail(width);
                        }
                    }
                }
                else if (nDataType == 10)
                {
                    // Files shorter than the 69632-byte block get a plain bitmap for type 10
                    // instead of a rendered thumbnail.
                    if (SelectedItemStream.Length < 69632)
                    {
                        SelectedItemStream.Dispose();
                        return sth.CreateThumbnailForBitmap(width, 10);
                    }

                    //  Read view inf
                    SelectedItemStream.Seek(0, SeekOrigin.Begin);

                    var szInf = new byte[69632];
                    SelectedItemStream.Read(szInf, 0, szInf.Length);

                    // Each ThreadBin record is nSize bytes long, and the records are packed back
                    // to back from offset 0x1000 inside the block.
                    int nSize = Marshal.SizeOf(typeof(ThreadBin));
                    byte[] sBin = new byte[Marshal.SizeOf(typeof(ThreadBin))];

                    // The buffer is pinned so PtrToStructure can read it through a fixed address.
                    // The same buffer is overwritten for each record.
                    GCHandle pin = GCHandle.Alloc(sBin, GCHandleType.Pinned);
                    // Reads at most 250 records, writing each colour into ColorList at the same
                    // index.
                    for (int nCount = 0; nCount < 250; nCount++)
                    {
                        Buffer.BlockCopy(szInf, 0x1000 + nCount * nSize, sBin, 0, sBin.Length);

                        ThreadBin buf = (ThreadBin)Marshal.PtrToStructure(
                            pin.AddrOfPinnedObject(), typeof(ThreadBin));

                        // A record with sRegisterCode 0 ends the table, so later slots keep the
                        // zeros set by Array.Clear.
                        if (buf.sRegisterCode == 0) { break; }

                        sth.ColorList[nCount] = buf.dwColor;
                    }

                    pin.Free();

                    SelectedItemStream.Seek(0, SeekOrigin.Begin);
                    // The stitch data follows the 69632-byte block and runs to the end of the
                    // file.
                    SelectedItemStream.Seek(69632, SeekOrigin.Begin);

                    byte[] pbData10 = new byte[SelectedItemStream.Length - 69632];
                    SelectedItemStream.Read(pbData10, 0, pbData10.Length);

                    if (sth.HoleConversion(pbData10) == 0)
                    {
                        SelectedItemStream.Dispose();
                        return sth.CreateThumbnail(width);
                    }
                }
                else if (nDataType == 1)
                {
                    // Type 1 parses the full buffer and then applies the cycling table as in the
                    // 512-byte branch.
                    if (sth.HoleConversion(pbData) == 0)
                    {
                        if (nColorIndex == 0)
                        {
                            for (int n = 0; n < sth.ColorChange; n++)
                            {
                                if (n % CONSTANTS.TBLCOLOR_DARKBLUE.Count == 0 && n != 0)
                                {
                                    nColorIndex += CONSTANTS.TBLCOLOR_DARKBLUE.Count;
                                }

                                sth.ColorList[n] = CONSTANTS.TBLCOLOR_DARKBLUE[n - nColorIndex];
                            }
                        }

                        SelectedItemStream.Dispose();
                        return sth.CreateThumbnail(width);
                    }
                }
            }
            catch (Exception exception)
            {
                LogError("An exception occured opening the tap file.", exception);
            }

            // Reached after an exception or whenever parsing did not return early. It returns a
            // bitmap variant with code -1.
            SelectedItemStream.Dispose();
            LogError("??? Error", null);

            return sth.CreateThumbnailForBitmap(width, -1);
        }

        /// <summary>
        /// Recreated on every call, so no parse state carries over between files.
        /// </summary>
        private Stitch sth;
    }

    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("4428BDC8-9825-42F0-9B6E-2079885E22FE")]
    [COMServerAssociation(SharpShell.Attributes.AssociationType.ClassOfExtension, ".TAP", ".DST", ".DSB", ".DSZ", ".TTH")]
    public class StitchInfoTipHandler : SharpShell.SharpInfoTipHandler.SharpInfoTipHandler
    {
        /// <summary>
        /// Only the Basic request type parses the file. The folder request returns just the name,
        /// and any other request returns an empty string.
        /// </summary>
        protected override string GetInfo(SharpShell.SharpInfoTipHandler.RequestedInfoType infoType, bool singleLine)
        {
            //  Open the TAP file using a stream.
            try
            {
                switch (infoType)
                {
                    case SharpShell.SharpInfoTipHandler.RequestedInfoType.Basic:
                        bool blnDstType = false;
                        bool blnTth = false;

                        // The extension alone decides the data offset here; the file content does
                        // not.
                        string szExtName = Path.GetExtension(this.SelectedItemPath);
                        if (szExtName.Equals(".DST", StringComparison.CurrentCultureIgnoreCase) ||
                            szExtName.Equals(".DSB", StringComparison.CurrentCultureIgnoreCase) ||
                            szExtName.Equals(".DSZ", StringComparison.CurrentCultureIgnoreCase))
                        {
                            blnDstType = true;
                        }
                        else if (szExtName.Equals(".TTH", StringComparison.CurrentCultureIgnoreCase))
                        {
                            blnTth = true;
                        }

                        sth = new Stitch();

                        //  Array initialization
                        Array.Clear(sth.ColorList, 0, sth.ColorList.Length);

                        using (Stream stream = new FileStream(this.SelectedItemPath, FileMode.Open, FileAccess.Read))
                        {
                            int nOffset = 0;

                            // .TTH skips the 69632-byte block and .DST/.DSB/.DSZ skip 512 bytes.
                            // Any other extension, such as .TAP, starts at 0.
                            if (blnTth) nOffset = 69632;
                            else if (blnDstType) nOffset = 512;

                            byte[] pbData = new byte[stream.Length - nOffset];
                            stream.Seek(nOffset, SeekOrigin.Begin);
                            stream.Read(pbData, 0, pbData.Length);

                            // Detection runs only at the chosen offset, with no fallback, unlike
                            // the thumbnail handler.
                            if (sth.dataFormatJudge(0, pbData) == -1)
                            {
                                stream.Dispose();
                                return "Format Error";
                            }
                            else
                            {
                                // A nonzero code is shown to the user inside the error text.
                                int nError = sth.HoleConversion(pbData);
                                stream.Dispose();

                                if (nError != 0)
                                {
                                    return string.Format("Stitich data Error [ E-{000} ]", nError);
                                }
                            }
                        }

                        // Design sizes are divided by 10 and printed with one decimal, so a
                        // DesignWidth of 1234 displays as 123.4 mm.
                        return string.Format(
                            "[ {0} ]" + Environment.NewLine +
                            "Stitch count  : {1}" + Environment.NewLine +
                            "Color change  : {2}" + Environment.NewLine +
                            "Design width  : {3:0.0} mm" + Environment.NewLine +
                            "Design height : {4:0.0} mm" + Environment.NewLine,
                            Path.GetFileName(this.SelectedItemPath), sth.StitchCount, sth.ColorChange,
                            sth.DesignWidth / 10f, sth.DesignHeight / 10f
                        );
                    case SharpShell.SharpInfoTipHandler.RequestedInfoType.FolderProperty:
                        return string.Format("Folder '{0}'", Path.GetFileName(this.SelectedItemPath));
                    default:
                        return string.Empty;
                }
            }
            catch (Exception exception)
            {
                // Any failure while opening or parsing is logged, and the method falls through to
                // the generic text below.
                LogError("An exception occured opening the tap file.", exception);
            }

            // Returned only after an exception, because every switch case returns on its own.
            return "Error data";
        }

        /// <summary>
        /// Set anew for each Basic request and read right after parsing to fill the tooltip text.
        /// </summary>
        private Stitch sth;
    }
}
