/*
 * Backs the work-instruction list control. It re-sorts MainVM.MainWorkInstructionList using a
 * bit-coded sort setting and takes back work instructions dragged onto the list. The first Loaded
 * event finds MainVM through the control's inherited data context and registers this object as
 * MainVM.ucWorkInstructionList. Every other method reads MainVM, so Loaded must run before any
 * sort or drop. Each sort command stores its code in
 * Settings.Default.SettingSorting_WorkInstruction before sorting, and a drop sorts again with that
 * stored code. A drop also removes the instruction from each direction's members, resets it from
 * its design file, rebuilds the sequence plan and serializes the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Livet;
using Livet.Commands;
using Livet.Messaging;
using Livet.Messaging.IO;
using Livet.EventListeners;
using Livet.Messaging.Windows;
using LivetPMS.Models;
using System.Collections.ObjectModel;
using LivetPMS.Properties;
using System.Windows.Input;
using System.Windows;
using System.Windows.Controls;
using LivetPMS.Views;
using LivetPMS.Behaviors;

namespace LivetPMS.ViewModels
{
    public class MainWorkInstructionVM : ViewModel
    {
        /// <summary>
        /// MainVM.
        /// </summary>
        private MainVM MainVM;

        /// <summary>
        /// 初回時かどうか.
        /// </summary>
        private bool bFirstLoad;

        /// <summary>
        /// ViewInstance.
        /// </summary>
        public ucMainWorkInstructionListControl ViewInstance;

        /// <summary>
        /// Loadedコマンド.
        /// </summary>
        public ICommand LoadedCommand { get; private set; }

        /// <summary>
        /// Loadedコマンドの動作.
        /// </summary>
        /// <param name="x">X.</param>
        private void ExecuteLoadedCommand(object x)
        {
            // The takeover runs at most once per instance, because bFirstLoad is set only after it
            // succeeds, so later Loaded events leave the data context alone. A null parameter does
            // nothing and leaves bFirstLoad false, so a later non-null call can still take over.
            if ((x != null) && (bFirstLoad == false))
            {
                // The command parameter must be the control itself, or the cast throws
                // InvalidCastException. Setting DataContext to DependencyProperty.UnsetValue
                // clears its local value, so the read that follows returns the context inherited
                // from the parent. That inherited context must be a MainVM for the next cast to
                // succeed.
                ViewInstance = (ucMainWorkInstructionListControl)x;

                // DataContextの退避
                ViewInstance.MainWorkInstructionListControlView.DataContext = DependencyProperty.UnsetValue;

                // MainVMを取得
                MainVM = (MainVM)ViewInstance.MainWorkInstructionListControlView.DataContext;

                // DataContextを自身に設定する
                ViewInstance.MainWorkInstructionListControlView.DataContext = this;
                // Registers this view model with MainVM, so code that holds MainVM can reach the
                // list's view model and its SortWorkInstructionList.
                MainVM.ucWorkInstructionList = this;
                bFirstLoad = true;
            }
        }

        /// <summary>
        /// WorkInstructionCodeAscendingOrderCommand.
        /// </summary>
        public ViewModelCommand WorkInstructionCodeAscendingOrderCommand
        {
            // A new command object is built on every get. Bit 7 (128) selects the instruction-code
            // key and bit 0 set means ascending, so the stored value becomes 128 | 1 = 129.
            get { return new ViewModelCommand(() =>
            {
                // ビットを消し、スレッドビットを入れてから指示コードビットを昇順で入れる
                Settings.Default.SettingSorting_WorkInstruction = 0;
                Settings.Default.SettingSorting_WorkInstruction |= 0b10000000; // Code
                Settings.Default.SettingSorting_WorkInstruction |= 0b00000001; // Ascending
                SortWorkInstructionList(Settings.Default.SettingSorting_WorkInstruction);
            });
            }
        }

        /// <summary>
        /// WorkInstructionCodeDescendingOrderCommand.
        /// </summary>
        public ViewModelCommand WorkInstructionCodeDescendingOrderCommand
        {
            get
            {
                return new ViewModelCommand(() =>
                {
                    // ビットを消し、スレッドビットを入れてから指示コードビットを降順で入れる
                    Settings.Default.SettingSorting_WorkInstruction = 0;
                    Settings.Default.SettingSorting_WorkInstruction |= 0b10000000; // Code
                    // ORing with zero changes nothing. It leaves bit 0 clear, which
                    // SortWorkInstructionList reads as descending, so the stored value stays 128.
                    Settings.Default.SettingSorting_WorkInstruction |= 0b00000000; // Descending
                    SortWorkInstructionList(Settings.Default.SettingSorting_WorkInstruction);
                });
            }
        }

        /// <summary>
        /// DesignNameAscendingOrderCommand.
        /// </summary>
        public ViewModelCommand DesignNameAscendingOrderCommand
        {
            get
            {
                return new ViewModelCommand(() =>
                {
                    // ビットを消し、スレッドビットを入れてからデザイン名ビットを昇順で入れる
                    Settings.Default.SettingSorting_WorkInstruction = 0;
                    // The design-name bit is 64, so the stored value becomes 65.
                    // SortWorkInstructionList orders this key by wiEmbCode.
                    Settings.Default.SettingSorting_WorkInstruction |= 0b01000000; // DesignName
                    Settings.Default.SettingSorting_WorkInstruction |= 0b00000001; // Ascending
                    SortWorkInstructionList(Settings.Default.SettingSorting_WorkInstruction);
                });
            }
        }

        /// <summary>
        /// DesignNameDescendingOrderCommand.
        /// </summary>
        public ViewModelCommand DesignNameDescendingOrderCommand
        {
            get
            {
                return new ViewModelCommand(() =>
                {
                    // ビットを消し、スレッドビットを入れてからデザイン名ビットを降順で入れる
                    Settings.Default.SettingSorting_WorkInstruction = 0;
                    Settings.Default.SettingSorting_WorkInstruction |= 0b01000000; // DesignName
                    // The stored value stays 64, and with bit 0 clear the design-name key is
                    // sorted descending.
                    Settings.Default.SettingSorting_WorkInstruction |= 0b00000000; // Descending
                    SortWorkInstructionList(Settings.Default.SettingSorting_WorkInstruction);
                });
            }
        }

        /// <summary>
        /// FinishDateAscendingOrderCommand.
        /// </summary>
        public ViewModelCommand FinishDateAscendingOrderCommand
        {
            get
            {
                return new ViewModelCommand(() =>
                {
                    // ビットを消し、スレッドビットを入れてから仕上日ビットを昇順で入れる
                    Settings.Default.SettingSorting_WorkInstruction = 0;
                    // The finish-date bit is 32, so the stored value becomes 33.
                    // SortWorkInstructionList sorts this key by DeliveryTime.
                    Settings.Default.SettingSorting_WorkInstruction |= 0b00100000; // FinishDate
                    Settings.Default.SettingSorting_WorkInstruction |= 0b00000001; // Ascending
                    SortWorkInstructionList(Settings.Default.SettingSorting_WorkInstruction);
                });
            }
        }

        /// <summary>
        /// FinishDateDescendingOrderCommand.
        /// </summary>
        public ViewModelCommand FinishDateDescendingOrderCommand
        {
            get
            {
                return new ViewModelCommand(() =>
                {
                    // ビットを消し、スレッドビットを入れてから仕上日ビットを降順で入れる
                    Settings.Default.SettingSorting_WorkInstruction = 0;
                    Settings.Default.SettingSorting_WorkInstruction |= 0b00100000; // FinishDate
                    // The stored value stays 32, so DeliveryTime is sorted descending.
                    Settings.Default.SettingSorting_WorkInstruction |= 0b00000000; // Descending
                    SortWorkInstructionList(Settings.Default.SettingSorting_WorkInstruction);
                });
            }
        }

        /// <summary>
        /// FrameAscendingOrderCommand.
        /// </summary>
        public ViewModelCommand FrameAscendingOrderCommand
        {
            get
            {
                return new ViewModelCommand(() =>
                {
                    // ビットを消し、スレッドビットを入れてから枠コードビットを昇順で入れる
                    Settings.Default.SettingSorting_WorkInstruction = 0;
                    // The frame bit is 16, so the stored value becomes 17 and the list is ordered
                    // by wiFrameCode.
                    Settings.Default.SettingSorting_WorkInstruction |= 0b00010000; // Frame
                    Settings.Default.SettingSorting_WorkInstruction |= 0b00000001; // Ascending
                    SortWorkInstructionList(Settings.Default.SettingSorting_WorkInstruction);
                });
            }
        }

        /// <summary>
        /// FrameDescendingOrderCommand.
        /// </summary>
        public ViewModelCommand FrameDescendingOrderCommand
        {
            get
            {
                return new ViewModelCommand(() =>
                {
                    // ビットを消し、スレッドビットを入れてから枠コードビットを降順で入れる
                    Settings.Default.SettingSorting_WorkInstruction = 0;
                    Settings.Default.SettingSorting_WorkInstruction |= 0b00010000; // Frame
                    Settings.Default.SettingSorting_WorkInstruction |= 0b00000000; // Descending
                    SortWorkInstructionList(Settings.Default.SettingSorting_WorkInstruction);
                });
            }
        }

        /// <summary>
        /// FabricAscendingOrderCommand.
        /// </summary>
        public ViewModelCommand FabricAscendingOrderCommand
        {
            get
            {
                return new ViewModelCommand(() =>
                {
                    // ビットを消し、スレッドビットを入れてから生地コードビットを昇順で入れる
                    Settings.Default.SettingSorting_WorkInstruction = 0;
                    // The fabric bit is 8, so the stored value becomes 9 and the list is ordered
                    // by wiFabricCode.
                    Settings.Default.SettingSorting_WorkInstruction |= 0b00001000; // Fabric
                    Settings.Default.SettingSorting_WorkInstruction |= 0b00000001; // Ascending
                    SortWorkInstructionList(Settings.Default.SettingSorting_WorkInstruction);
                });
            }
        }

        /// <summary>
        /// FabricDescendingOrderCommand.
        /// </summary>
        public ViewModelCommand FabricDescendingOrderCommand
        {
            get
            {
                return new ViewModelCommand(() =>
                {
                    // ビットを消し、スレッドビットを入れてから生地コードビットを降順で入れる
                    Settings.Default.SettingSorting_WorkInstruction = 0;
                    Settings.Default.SettingSorting_WorkInstruction |= 0b00001000; // Fabric
                    Settings.Default.SettingSorting_WorkInstruction |= 0b00000000; // Descending
                    SortWorkInstructionList(Settings.Default.SettingSorting_WorkInstruction);
                });
            }
        }

        /// <summary>
        /// PlanTimeAscendingOrderCommand.
        /// </summary>
        public ViewModelCommand PlanTimeAscendingOrderCommand
        {
            get
            {
                return new ViewModelCommand(() =>
                {
                    // ビットを消し、スレッドビットを入れてから予定時間ビットを昇順で入れる
                    Settings.Default.SettingSorting_WorkInstruction = 0;
                    // The plan-time bit is 256 (bit 8), so the stored value becomes 257.
                    // SortWorkInstructionList tests this bit last, which still works here because
                    // the value was just reset to 0 and no other key bit is set.
                    Settings.Default.SettingSorting_WorkInstruction |= 0b100000000; // Time
                    Settings.Default.SettingSorting_WorkInstruction |= 0b00000001; // Ascending
                    SortWorkInstructionList(Settings.Default.SettingSorting_WorkInstruction);
                });
            }
        }

        /// <summary>
        /// PlanTimeDescendingOrderCommand.
        /// </summary>
        public ViewModelCommand PlanTimeDescendingOrderCommand
        {
            get
            {
                return new ViewModelCommand(() =>
                {
                    // ビットを消し、スレッドビットを入れてから予定時間ビットを降順で入れる
                    Settings.Default.SettingSorting_WorkInstruction = 0;
                    Settings.Default.SettingSorting_WorkInstruction |= 0b100000000; // Time
                    // The stored value stays 256, so wiPlanTime is sorted descending.
                    Settings.Default.SettingSorting_WorkInstruction |= 0b00000000; // Descending
                    SortWorkInstructionList(Settings.Default.SettingSorting_WorkInstruction);
                });
            }
        }

        #region ウインドウ表示用のビルト物

        /// <summary>
        /// ドラッグアンドドロップ表示用クラス
        /// </summary>
        private DropAcceptDescription _description;

        /// <summary>
        /// ドラッグアンドドロップ表示用クラスのパブリックプロパティ
        /// </summary>
        public DropAcceptDescription Description
        {
            get
            { return _description; }
            set
            {
                // Assigning the same instance again raises no PropertyChanged.
                if (_description == value)
                    return;
                _description = value;
                RaisePropertyChanged("Description");
            }
        }

        /// <summary>
        /// ドラッグアンドドロップの受け入れ処理
        /// </summary>
        /// <param name="args">ドラッグアンドドロップイベントの引数.</param>
        private void Description_DragDrop(DragEventArgs args)
        {
            // シーケンスプラン更新用mainVM.ucDirection.MainDirectionDataListのバックアップを削除
            MainVM.ucDirection.CreateSequencePlanBackupClear();

            // A drop that carries no WorkInstruction skips removal, plan rebuild and
            // serialization, but still falls through to the re-sort at the end.
            if (args.Data.GetDataPresent(typeof(WorkInstruction)))
            {
                // ドラッグアンドドロップされた指示書
                WorkInstruction Src = args.Data.GetData(typeof(WorkInstruction)) as WorkInstruction;
                // If the cast yields null, removal and reset are skipped, yet the plan is still
                // rebuilt and the list serialized.
                if (Src != null)
                {
                    // メンバーにある指示書か探索
                    foreach (var direction in MainVM.ucDirection.DirectionItems)
                    {
                        foreach (var mem in direction.WorkInstructionMember)
                        {
                            // Members are matched by wiWorkInstructionCode. On a match, the
                            // direction's AllMemberTime drops by that member's wiPlanTime (for
                            // example 90 - 30 = 60) before the member is removed.
                            if (Src.wiWorkInstructionCode == mem.wiWorkInstructionCode)
                            {
                                // 総時間を引く
                                direction.AllMemberTime -= mem.wiPlanTime;
                                //メンバーから削除
                                direction.WorkInstructionMember.Remove(mem);
                                // Leaving the inner loop right after Remove means enumeration
                                // stops before the changed collection is read again. It also means
                                // at most one matching member is removed from each direction,
                                // while the outer loop goes on to the remaining directions.
                                break;
                            }
                        }
                    }
                    // 指示書リストから探索し見つけたら、ステータス0に直す
                    WashingWorkInstruction(ref Src);
                }
                // CreateSequencePlan gets null here, whereas DragOver passes the dragged
                // instruction. The plan is rebuilt only after every member list has been updated,
                // and the grid refresh follows it.
                MainVM.ucDirection.CreateSequencePlan(null);
                MainVM.ucDirection.UpdateUserControlGridView(false);

                // 指示書リストのシリアライズ
                SerializeClass.Serialize(CodeSerialAndDeserial.WorkInstructionDatas, MainVM.MainWorkInstructionList);
            }

            // 現在のソート方法で並び替える
            SortWorkInstructionList(Settings.Default.SettingSorting_WorkInstruction);
        }

        /// <summary>
        /// ドラッグ中に受け入れ可能かを設定する
        /// </summary>
        /// <param name="args">ドラッグアンドドロップイベントの引数.</param>
        private void Description_DragOver(System.Windows.DragEventArgs args)
        {
            // Only a drag that allows Copy and carries a WorkInstruction whose wiStatus is neither
            // 1 nor 3 calls CreateSequencePlan and keeps args.Effects unchanged. Every other case,
            // including any exception, ends with Effects set to None, which refuses the drop.
            try
            {
                if (args.AllowedEffects.HasFlag(DragDropEffects.Copy))
                {
                    if (args.Data.GetDataPresent(typeof(WorkInstruction)) == true)
                    {
                        // ドラッグアンドドロップされた指示書
                        WorkInstruction Src = args.Data.GetData(typeof(WorkInstruction)) as WorkInstruction;
                        // If the dragged data casts to null, reading wiStatus throws
                        // NullReferenceException, and the catch below refuses the drop.
                        if (Src.wiStatus != 3
                         && Src.wiStatus != 1)
                        {
                            // This runs on every DragOver event that passes the checks, so the
                            // plan is rebuilt repeatedly while the pointer moves. Returning here
                            // skips the Effects = None at the end.
                            MainVM.ucDirection.CreateSequencePlan(Src);
                            return;
                        }
                    }
                }
            }
            catch
            {
                args.Effects = DragDropEffects.None;
                return;
            }
            args.Effects = DragDropEffects.None;
            return;
        }

        #endregion

        /// <summary>
        /// 指示書リストソート.
        /// </summary>
        /// <param name="Code">コード.</param>
        public void SortWorkInstructionList(int Code)
        {
            // Every branch sorts by wiMachineName ascending first and uses the chosen column only
            // as the secondary key. OrderBy and ThenBy are stable, so items with equal keys keep
            // their current relative order. When Code holds none of the key bits, Replica stays
            // this empty collection.
            ObservableCollection<WorkInstruction> Replica = new ObservableCollection<WorkInstruction>();
            // Bit 0 sets the direction: clear means descending and set means ascending. Key bits
            // are tested in the order 128, 64, 32, 16, 8, 256, and the first one found set wins.
            // For example, Code 129 sorts by instruction code ascending, and Code 48 (32 | 16)
            // sorts by DeliveryTime descending because 32 is tested before 16.
            if ((Code & 0b00000001) == 0)
            {
                // ここは降順の処理

                if ((Code & 0b10000000) == 0b10000000)
                {
                    // Constructing the ObservableCollection enumerates the LINQ query at once.
                    // That makes Replica a finished copy before the source list is cleared below;
                    // a deferred query would otherwise read the emptied list.
                    Replica = new ObservableCollection<WorkInstruction>
                        (MainVM.MainWorkInstructionList
                        .OrderBy(n => n.wiMachineName)
                        .ThenByDescending(n => n.wiWorkInstructionCode));
                }
                else if ((Code & 0b01000000) == 0b01000000)
                {
                    // The design-name key is wiEmbCode.
                    Replica = new ObservableCollection<WorkInstruction>
                        (MainVM.MainWorkInstructionList
                        .OrderBy(n => n.wiMachineName)
                        .ThenByDescending(n => n.wiEmbCode));
                }
                else if ((Code & 0b00100000) == 0b00100000)
                {
                    // The finish-date key is DeliveryTime.
                    Replica = new ObservableCollection<WorkInstruction>
                        (MainVM.MainWorkInstructionList
                        .OrderBy(n => n.wiMachineName)
                        .ThenByDescending(n => n.DeliveryTime));
                }
                else if ((Code & 0b00010000) == 0b00010000)
                {
                    Replica = new ObservableCollection<WorkInstruction>
                        (MainVM.MainWorkInstructionList
                        .OrderBy(n => n.wiMachineName)
                        .ThenByDescending(n => n.wiFrameCode));
                }
                else if ((Code & 0b00001000) == 0b00001000)
                {
                    Replica = new ObservableCollection<WorkInstruction>
                        (MainVM.MainWorkInstructionList
                        .OrderBy(n => n.wiMachineName)
                        .ThenByDescending(n => n.wiFabricCode));
                }
                else if ((Code & 0b100000000) == 0b100000000)
                {
                    // The plan-time bit is checked last, so it takes effect only when bits 7 to 3
                    // are all clear.
                    Replica = new ObservableCollection<WorkInstruction>
                        (MainVM.MainWorkInstructionList
                        .OrderBy(n => n.wiMachineName)
                        .ThenByDescending(n => n.wiPlanTime));
                }
            }
            else
            {
                // ここは昇順の処理

                if ((Code & 0b10000000) == 0b10000000)
                {
                    Replica = new ObservableCollection<WorkInstruction>(MainVM.MainWorkInstructionList
                        .OrderBy(n => n.wiMachineName)
                        .ThenBy(n => n.wiWorkInstructionCode));
                }
                else if ((Code & 0b01000000) == 0b01000000)
                {
                    Replica = new ObservableCollection<WorkInstruction>(MainVM.MainWorkInstructionList
                        .OrderBy(n => n.wiMachineName)
                        .ThenBy(n => n.wiEmbCode));
                }
                else if ((Code & 0b00100000) == 0b00100000)
                {
                    Replica = new ObservableCollection<WorkInstruction>(MainVM.MainWorkInstructionList
                        .OrderBy(n => n.wiMachineName)
                        .ThenBy(n => n.DeliveryTime));
                }
                else if ((Code & 0b00010000) == 0b00010000)
                {
                    Replica = new ObservableCollection<WorkInstruction>(MainVM.MainWorkInstructionList
                        .OrderBy(n => n.wiMachineName)
                        .ThenBy(n => n.wiFrameCode));
                }
                else if ((Code & 0b00001000) == 0b00001000)
                {
                    Replica = new ObservableCollection<WorkInstruction>(MainVM.MainWorkInstructionList
                        .OrderBy(n => n.wiMachineName)
                        .ThenBy(n => n.wiFabricCode));
                }
                else if ((Code & 0b100000000) == 0b100000000)
                {
                    Replica = new ObservableCollection<WorkInstruction>(MainVM.MainWorkInstructionList
                        .OrderBy(n => n.wiMachineName)
                        .ThenBy(n => n.wiPlanTime));
                }
            }

            // 元データを保存しておく
            WorkInstruction Selected = MainVM.MainWorkInstruction;

            // リプリカに値が入っているはずなので、ここを変更できない状態にしておく
            MainVM.MainWorkInstructionList.Clear();
            // Refilling the existing collection, rather than replacing it with Replica, keeps the
            // same instance that bindings on MainVM.MainWorkInstructionList hold. Clearing it
            // drops the current selection, which is why the selection saved above is restored
            // afterwards.
            foreach (WorkInstruction WI in Replica)
            {
                MainVM.MainWorkInstructionList.Add(WI);
            }

            // 選択状態を解除されてしまっているので再度合わせる
            MainVM.MainWorkInstruction = Selected;
        }

        /// <summary>
        /// 変数を指示書のリセット状態に戻す
        /// </summary>
        /// <param name="src">Source.</param>
        public void WashingWorkInstruction(ref WorkInstruction src)
        {
            // The progress value, achievement count, machine name, sequence number and status are
            // set back to zero or empty before the times are recomputed. Because src is passed by
            // ref, the caller's variable sees these changes.
            src.ProgressBar_Value = 0;
            src.wiAchievementCount = 0;
            src.wiMachineName = "";
            src.wiSequenceNumber = 0;
            src.wiStatus = 0;

            // データを読み込む
            byte[] Pasre;
            // FileMode.Open throws if DesignPath does not exist. The exception is not caught here
            // or in the drop handler.
            using (System.IO.Stream st = new System.IO.FileStream(src.DesignPath, System.IO.FileMode.Open,
            System.IO.FileAccess.Read))
            {
                // stのデータを、データサイズ分だけ取得する
                Pasre = new byte[st.Length];
                st.Read(Pasre, 0, Pasre.Length);
                st.Close();
            }

            // データを解析用変数に解析する
            Stitch stitch = new Stitch();
            stitch.Clean();

            // HDR解析用バイナリ
            byte[] parseHeaderBinary = new byte[Hp1File.HeaderSize];

            // ステッチ解析用バイナリ
            byte[] parseStitchBinary;

            // デザインからストップ位置の無いステッチ情報の解析
            Buffer.BlockCopy(Pasre, 0, parseHeaderBinary, 0, parseHeaderBinary.Length);
            // The first Hp1File.HeaderSize bytes are parsed as the header. A file shorter than
            // that makes BlockCopy throw ArgumentException.
            stitch.Hp1HeaderUpdate(parseHeaderBinary);

            // ステッチ情報を解析
            parseStitchBinary = new byte[Pasre.Length - Hp1File.DataOffset];
            // Stitch data runs from Hp1File.DataOffset to the end of the file. A file shorter than
            // DataOffset gives a negative array size, and the allocation throws OverflowException.
            // HoleConversion runs after the header update, on a freshly cleaned Stitch.
            Buffer.BlockCopy(Pasre, Hp1File.DataOffset, parseStitchBinary, 0, parseStitchBinary.Length);
            stitch.HoleConversion(parseStitchBinary);

            // 総ステッチ数などを解析し、プラン予定時間などを更新させる
            Calculation.ExpectedTimeMinOut(stitch, ref src, MainVM.MainFrameDataList, 0, 0);
        }

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public MainWorkInstructionVM()
        {
            // The Loaded command receives the control as its parameter. The drag-and-drop handlers
            // are attached once, to the Description created here, so replacing Description later
            // would leave the new one without them.
            LoadedCommand = new Models.DelegateCommand<object>(ExecuteLoadedCommand);
            Description = new DropAcceptDescription();
            Description.DragOver += Description_DragOver;
            Description.DragDrop += Description_DragDrop;
        }
    }
}
