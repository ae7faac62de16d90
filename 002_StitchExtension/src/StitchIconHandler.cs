/*
 * Supplies the Explorer icon for files with the six listed embroidery extensions. GetIcon opens
 * the selected file and skips a 512-byte header for .DST, .DSB and .DSZ. It passes the remaining
 * bytes to a new Stitch instance's dataFormatJudge. The returned code, the header flag and, for
 * code 10, the file length together pick one icon resource. That icon is scaled to the requested
 * square size and disposed, and nothing is kept between calls.
 */
using SharpShell.Attributes;
using SharpShell.SharpIconHandler;
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace StitchExtension
{
    /// <summary>
    /// The Stitch icon handler.
    /// </summary>
    [COMServerAssociation(AssociationType.ClassOfExtension, ".TAP",
        ".DST", ".DSB", ".DSZ", ".TTH", ".HP1")]
    [ComVisible(true), Guid("55211DE0-5F23-4EF9-9534-F251A112B35D"), ClassInterface(ClassInterfaceType.None)]
    public class StitchIconHandler : SharpIconHandler
    {
        /// <summary>
        /// Gets the icon.
        /// </summary>
        /// <param name="smallIcon">if set to <c>true</c> [small icon].</param>
        /// <param name="iconSize">Size of the icon.</param>
        /// <returns>
        /// The icon for the selected file.
        /// </returns>
        protected override Icon GetIcon(bool smallIcon, uint iconSize)
        {
            // 「Stitch」抽象化C#クラスのインスタンスを生成
            Stitch clsStitch = new Stitch();
            // Holds the code from dataFormatJudge. Only 1, 2, 3 and 10 pick a specific icon; any
            // other value falls through to the error icon.
            int Ret = 0;
            bool bHeaderFile = false;          // 個体刺しゅうデータフラグ
            // Set only when the code is 10, where it chooses between the TTH and HP1 icons.
            bool bSize35 = false;

            //拡張子に応じて、刺繍アイコン用のアイコンを選択
            string ext = Path.GetExtension(SelectedItemPath);
            // The check ignores case, so "sample.dst" counts as a header file; every other
            // extension is read from byte 0.
            if (ext.Equals(".DST", StringComparison.CurrentCultureIgnoreCase) ||
                ext.Equals(".DSB", StringComparison.CurrentCultureIgnoreCase) ||
                ext.Equals(".DSZ", StringComparison.CurrentCultureIgnoreCase))
            {
                bHeaderFile = true;
            }

            // Opened read-only; a missing or unreadable path throws out of GetIcon before any icon
            // is chosen.
            using (var stream = new FileStream(SelectedItemPath, FileMode.Open, FileAccess.Read))
            {
                // ヘッダをスキップする
                int iCntPtr = 0;
                if (bHeaderFile == true)
                {
                    // 個体刺しゅうの場合、ヘッダ分のオフセットを指定
                    iCntPtr = 512;
                    // After the seek, dataArray starts at the first byte past the header and is
                    // 512 bytes shorter than the file; a file shorter than the header gives none.
                    stream.Seek(512, SeekOrigin.Begin);
                }

                // メモリ領域を獲得
                byte[] dataArray = new byte[Math.Max(stream.Length - iCntPtr, 0)];
                // ファイル情報を読込む
                stream.Read(dataArray, 0, dataArray.Length);


                // Stitchクラスのインスタンスを使用して、処理を実行
                Ret = clsStitch.dataFormatJudge(0, dataArray);
                // The length tested is the whole file, header included, because stream.Length does
                // not change with the earlier seek. For example, a 70000-byte file gives the TTH
                // icon and a 60000-byte file gives HP1.
                if (Ret == 10)
                {
                    // 実寸ファイルの場合、35センチのカバーか否かをチェック
                    if (stream.Length < 69632)
                    {
                        bSize35 = false;
                    }
                    else
                    {
                        bSize35 = true;
                    }
                }

                // 刺しゅうデータなら、刺しゅうのアイコンを取得
                // Each resource read makes a new Icon, so only the one chosen below is read, and
                // it is disposed once its sized copy is made.
                Icon icon_ret;
                switch (Ret)
                {
                    // The same code yields the DST icon for header files and the TAP icon
                    // otherwise, so the icon follows the extension as well as the content.
                    case 1:     // TAP
                        {
                            if (bHeaderFile == true)
                            {
                                icon_ret = Properties.Resource.StitchIcon_DST;
                            }
                            else
                            {
                                icon_ret = Properties.Resource.StitchIcon_TAP;
                            }
                        }
                        break;
                    // The header flag plays no part here; only the file length decides.
                    case 10:    // fileformat==formatJETS == 10
                        {
                            if (bSize35 == true)
                            {
                                icon_ret = Properties.Resource.StitchIcon_TTH;
                            }
                            else
                            {
                                icon_ret = Properties.Resource.StitchIcon_HP1;
                            }
                        }
                        break;
                    // Codes 2 and 3 get their own icons only when there is a header; without one,
                    // both share Que_ico.
                    case 2:     // fileformat==formatTBIN
                        {
                            if (bHeaderFile == true)
                            {
                                icon_ret = Properties.Resource.StitchIcon_DSB;
                            }
                            else
                            {
                                icon_ret = Properties.Resource.Que_ico;
                            }
                        }
                        break;
                    case 3:     // fileformat==formatTCODE
                        {
                            if (bHeaderFile == true)
                            {
                                icon_ret = Properties.Resource.StitchIcon_DSZ;
                            }
                            else
                            {
                                icon_ret = Properties.Resource.Que_ico;
                            }
                        }
                        break;
                    // Covers 0 and every other code not listed above.
                    default:    // 上記以外は、汎用のアイコンを取得
                        {
                            icon_ret = Properties.Resource.StitchIcon_ERR;
                        }
                        break;
                }
                using (icon_ret)
                {
                    // The requested size is used for both width and height, so 32 gives a 32×32
                    // copy. Returning inside both using blocks disposes the source icon and closes
                    // the file once the copy exists.
                    return GetIconSpecificSize(icon_ret, new Size((int)iconSize, (int)iconSize));
                }
            }
        }
    }
}
