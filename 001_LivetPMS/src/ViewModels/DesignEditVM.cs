using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;
using Livet;
using Livet.Commands;
using Livet.Messaging.Windows;
using LivetPMS.Models;
using LivetPMS.Properties;
using LivetPMS.ValueConverter;
using LivetPMS.Views;
using StitchExtension;

namespace LivetPMS.ViewModels
{
    /// <summary>
    /// The design editor (frmDesignEdit), opened by MainVM for a design file that passed its
    /// format check. It shows the design and lets the user set the header values and a thread
    /// for each colour block, then saves the design as an .HP1 file. MainVM's
    /// IsShowEditDesignWindow is false while it is open.
    /// </summary>
    public class DesignEditVM : ViewModel
    {
        /// <summary>
        /// The width in pixels of the preview.
        /// </summary>
        private const uint ThumbnailWidth = 240;

        private readonly MainVM mainVM;

        private readonly string path;

        private readonly Stitch design;

        /// <summary>
        /// The header the file is saved with: the one read from an .HP1 file, else a blank one.
        /// </summary>
        private HP1HED header;

        /// <summary>
        /// HoleConversion's result; the editor closes at once when it is not 0.
        /// </summary>
        private readonly int error;

        private frmDesignEdit ViewInstance;

        /// <summary>
        /// One colour block of the design: its stitches and the thread chosen for it.
        /// </summary>
        public class ThreadBlock : NotificationObject
        {
            public int Number { get; set; }

            public int StitchCount { get; set; }

            public DispatcherCollection<ThreadData> Threads { get; set; }

            private ThreadData _Thread;
            public ThreadData Thread
            {
                get { return _Thread; }
                set
                {
                    if (_Thread == value)
                        return;
                    _Thread = value;
                    RaisePropertyChanged("Thread");
                    RaisePropertyChanged("ColorBrush");
                }
            }

            public Brush ColorBrush => Thread == null ? null : new SolidColorBrush(Color.FromRgb((byte)(Thread.Color >> 16), (byte)(Thread.Color >> 8), (byte)Thread.Color));
        }

        /// <summary>
        /// Reads the design as MainVM's format check did: an .HP1 file (judged 10) with its header
        /// and thread records, any other file from byte 512 for .DST, .DSB and .DSZ and from byte
        /// 0 otherwise.
        /// </summary>
        public DesignEditVM(string path, MainVM mainVM)
        {
            this.path = path;
            this.mainVM = mainVM;
            LoadedCommand = new DelegateCommand<object>(ExecuteLoadedCommand);

            byte[] file = File.ReadAllBytes(path);
            design = Hp1File.Read(file);
            bool isHp1 = design != null;
            List<ThreadBin> threads = isHp1 ? Hp1File.Threads(file) : new List<ThreadBin>();
            if (!isHp1)
            {
                design = new Stitch();
                // A header read from zero bytes has every array at its marshalled size.
                design.Hp1HeaderUpdate(new byte[Hp1File.HeaderSize]);
                string extension = Path.GetExtension(path).ToUpperInvariant();
                int offset = extension == ".DST" || extension == ".DSB" || extension == ".DSZ" ? 512 : 0;
                error = design.HoleConversion(file.Skip(offset).ToArray());
            }
            header = design.Hp1Header;
            if (!isHp1)
            {
                // A new header is named after the file, as far as its 7 characters go, and sews
                // the design once, at full scale, as one piece.
                string name = Path.GetFileNameWithoutExtension(path);
                header.bPatternName = name.Length > 7 ? name.Substring(0, 7) : name;
                header.sRepeat = 1;
                header.sScaleX = header.sScaleY = 100;
                header.bPieceX = header.bPieceY = 1;
            }

            PatternName = header.bPatternName;
            Repeat = header.sRepeat;
            Priority = header.sPriority;
            MirrorButtons = DropDownButtonSettingMirror.Create();
            // The mirror entries are the four rotations, then the same four mirrored.
            SelectedMirror = MirrorButtons[(header.sAngle / 90 % 4 + 4) % 4 + (header.sMirror != 0 ? 4 : 0)];
            // The header keeps the frame code to 15 characters and a terminating zero, so the
            // frame is the one whose size is also the header's frame out.
            SelectedFrame = Frames.FirstOrDefault(x => x.FrameCode != null && x.FrameCode.Substring(0, Math.Min(15, x.FrameCode.Length)) == header.stOrd.byOrderFrame
                && x.FrameSizeX == header.sFrmoutX && x.FrameSizeY == header.sFrmoutY);
            // The values the mirror box and the frame box set are then the header's own.
            Angle = header.sAngle;
            ScaleX = header.sScaleX;
            ScaleY = header.sScaleY;
            Width = header.sWidth;
            FrameOutX = header.sFrmoutX;
            FrameOutY = header.sFrmoutY;
            OffsetX = header.sOffsetX;
            OffsetY = header.sOffsetY;
            PieceX = header.bPieceX;
            PieceY = header.bPieceY;
            SpaceX = header.sSpaceX;
            SpaceY = header.sSpaceY;

            ThreadBlocks = new List<ThreadBlock>();
            for (int i = 0; i <= design.ColorChange; i++)
            {
                ThreadBlocks.Add(new ThreadBlock { Number = i + 1, Threads = mainVM.MainThreadDataList });
            }
            int block = 0;
            foreach (StitchData s in design.StitchDataList)
            {
                if (s.Func == 64)
                {
                    block++;
                }
                else if (s.Func != 15)
                {
                    ThreadBlocks[block].StitchCount++;
                }
            }
            // A thread of the file is found again by its maker and number, as a machine's
            // threads are.
            for (int i = 0; i < threads.Count && i < ThreadBlocks.Count; i++)
            {
                ThreadBin t = threads[i];
                ThreadBlocks[i].Thread = mainVM.MainThreadDataList.FirstOrDefault(x => x.MakerCode == BitConverter.ToUInt16(t.byMakerCode, 0) && x.ThreadNumber == t.sThreadNum);
            }
            foreach (ThreadBlock b in ThreadBlocks)
            {
                b.PropertyChanged += (s, e) => UpdateThumbnail();
            }
            UpdateThumbnail();

            mainVM.ViewModelDesignEdit = this;
            mainVM.IsShowEditDesignWindow = false;
        }

        public ICommand LoadedCommand { get; private set; }

        public int StitchCount => design.StitchCount;

        public int ColorChange => design.ColorChange;

        public double DesignWidthMm => design.DesignWidth / 10.0;

        public double DesignHeightMm => design.DesignHeight / 10.0;

        private System.Drawing.Bitmap _Thumbnail;
        public System.Drawing.Bitmap Thumbnail
        {
            get { return _Thumbnail; }
            set
            {
                _Thumbnail = value;
                RaisePropertyChanged("Thumbnail");
            }
        }

        /// <summary>
        /// The pattern name; the header keeps 7 characters.
        /// </summary>
        public string PatternName { get; set; }

        public short Repeat { get; set; }

        public short Priority { get; set; }

        public ObservableCollection<DropDownButtonSrc> MirrorButtons { get; }

        private DropDownButtonSrc _SelectedMirror;
        /// <summary>
        /// The chosen entry of MirrorButtons; its Id is the SettingMirrorEnum value. Choosing one
        /// of another rotation sets the angle to that rotation.
        /// </summary>
        public DropDownButtonSrc SelectedMirror
        {
            get { return _SelectedMirror; }
            set
            {
                if (_SelectedMirror == value)
                    return;
                if (_SelectedMirror == null || _SelectedMirror.Id % 4 != value.Id % 4)
                    Angle = (short)(value.Id % 4 * 90);
                _SelectedMirror = value;
            }
        }

        private short _Angle;
        /// <summary>
        /// The angle in degrees (sAngle).
        /// </summary>
        public short Angle
        {
            get { return _Angle; }
            set
            {
                if (_Angle == value)
                    return;
                _Angle = value;
                RaisePropertyChanged("Angle");
            }
        }

        /// <summary>
        /// The scale of the width and of the height in % (sScaleX, sScaleY).
        /// </summary>
        public short ScaleX { get; set; }

        public short ScaleY { get; set; }

        /// <summary>
        /// The stitch width in mm (sWidth).
        /// </summary>
        public short Width { get; set; }

        public DispatcherCollection<FrameData> Frames => mainVM.MainFrameDataList;

        private FrameData _SelectedFrame;
        /// <summary>
        /// The chosen frame; choosing one sets the frame out to its size.
        /// </summary>
        public FrameData SelectedFrame
        {
            get { return _SelectedFrame; }
            set
            {
                if (_SelectedFrame == value)
                    return;
                _SelectedFrame = value;
                if (value != null)
                {
                    FrameOutX = value.FrameSizeX;
                    FrameOutY = value.FrameSizeY;
                }
            }
        }

        private short _FrameOutX;
        /// <summary>
        /// The frame out across and down (sFrmoutX, sFrmoutY).
        /// </summary>
        public short FrameOutX
        {
            get { return _FrameOutX; }
            set
            {
                if (_FrameOutX == value)
                    return;
                _FrameOutX = value;
                RaisePropertyChanged("FrameOutX");
            }
        }

        private short _FrameOutY;
        public short FrameOutY
        {
            get { return _FrameOutY; }
            set
            {
                if (_FrameOutY == value)
                    return;
                _FrameOutY = value;
                RaisePropertyChanged("FrameOutY");
            }
        }

        /// <summary>
        /// The offset across and down (sOffsetX, sOffsetY).
        /// </summary>
        public short OffsetX { get; set; }

        public short OffsetY { get; set; }

        /// <summary>
        /// The pieces across and down (bPieceX, bPieceY) and their spacing (sSpaceX, sSpaceY).
        /// </summary>
        public byte PieceX { get; set; }

        public byte PieceY { get; set; }

        public short SpaceX { get; set; }

        public short SpaceY { get; set; }

        public List<ThreadBlock> ThreadBlocks { get; }

        private ViewModelCommand _SaveCommand;
        public ViewModelCommand SaveCommand
        {
            get
            {
                if (_SaveCommand == null)
                    _SaveCommand = new ViewModelCommand(Save);
                return _SaveCommand;
            }
        }

        private ViewModelCommand _CancelCommand;
        public ViewModelCommand CancelCommand
        {
            get
            {
                if (_CancelCommand == null)
                    _CancelCommand = new ViewModelCommand(Close);
                return _CancelCommand;
            }
        }

        /// <summary>
        /// Asks for the file and saves the design as .HP1 with the header values and threads set
        /// here, then closes the editor. Each colour block needs a thread, and the header holds
        /// at most 250.
        /// </summary>
        public void Save()
        {
            if (ThreadBlocks.Count > Hp1File.MaxThreads)
            {
                MahappsAPI.ShowModalMessageExternal(ViewInstance, Resources.DesignEdit_DialogMessage_Title_Error, Resources.DesignEdit_DialogMessage_ThreadChangeCountError, SoundPlay.Hand);
                return;
            }
            if (ThreadBlocks.Any(x => x.Thread == null))
            {
                MahappsAPI.ShowModalMessageExternal(ViewInstance, Resources.DesignEdit_DialogMessage_NotSelectedThread, Resources.DesignEdit_DialogMessage_NotSelectedThread2, SoundPlay.Hand);
                return;
            }

            Microsoft.Win32.SaveFileDialog sfd = new Microsoft.Win32.SaveFileDialog();
            sfd.Title = Resources.DesignEdit_DialogMessage_SaveTitle;
            sfd.Filter = Resources.Hp1FileFilter;
            sfd.InitialDirectory = Path.GetDirectoryName(path);
            sfd.FileName = Path.GetFileNameWithoutExtension(path) + ".HP1";
            if (sfd.ShowDialog() != true)
            {
                return;
            }

            SettingMirrorEnum mirror = (SettingMirrorEnum)SelectedMirror.Id;
            header.bPatternName = PatternName;
            header.sRepeat = Repeat;
            header.sPriority = Priority;
            header.sAngle = Angle;
            header.sMirror = (short)(mirror >= SettingMirrorEnum.REVERSE ? 1 : 0);
            header.sScaleX = ScaleX;
            header.sScaleY = ScaleY;
            header.sWidth = Width;
            header.sOffsetX = OffsetX;
            header.sOffsetY = OffsetY;
            header.bPieceX = PieceX;
            header.bPieceY = PieceY;
            header.sSpaceX = SpaceX;
            header.sSpaceY = SpaceY;
            // The frame is recorded by its code and offered by the frame out, its size unless
            // changed here.
            if (SelectedFrame != null)
            {
                header.stOrd.byOrderFrame = SelectedFrame.FrameCode;
            }
            header.sFrmoutX = FrameOutX;
            header.sFrmoutY = FrameOutY;
            Hp1File.Save(sfd.FileName, design, header, ThreadBlocks.Select(x => x.Thread).ToList());
            Close();
        }

        public void Close()
        {
            Messenger.Raise(new WindowActionMessage(WindowAction.Close, "Close"));
        }

        /// <summary>
        /// The window hands itself in when it is loaded; a design that could not be decoded is
        /// reported and the editor closed.
        /// </summary>
        private void ExecuteLoadedCommand(object x)
        {
            ViewInstance = x as frmDesignEdit;
            if (error != 0)
            {
                MahappsAPI.ShowModalMessageExternal(ViewInstance, Resources.MessageBox_Title_Error, Resources.MessageBox_Msg_DesignDataErrorByClose, SoundPlay.Hand);
                Close();
            }
        }

        /// <summary>
        /// Draws the preview with the colour of each block's thread.
        /// </summary>
        private void UpdateThumbnail()
        {
            foreach (ThreadBlock b in ThreadBlocks.Where(x => x.Thread != null))
            {
                design.ColorList[b.Number - 1] = b.Thread.Color;
            }
            Thumbnail = design.CreateThumbnail(ThumbnailWidth);
        }

        /// <summary>
        /// The window disposes its view model when it closes: the main window may open the editor
        /// again.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mainVM.IsShowEditDesignWindow = true;
                mainVM.ViewModelDesignEdit = null;
            }
            base.Dispose(disposing);
        }
    }
}
