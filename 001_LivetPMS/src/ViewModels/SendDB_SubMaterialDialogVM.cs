/*
 * Edits one sub-material through a clone. Setting SubMaterialData keeps the passed instance in
 * _Origin and gives the view a copy, so Cancel discards edits and Update copies them back field by
 * field. The OK command is enabled only while the copy has a factory code and a nonzero type
 * number, and its code collides with no other sub-material, thread, maker thread or fabric. Each
 * property change on the copy re-evaluates that check. The alpha byte of Color doubles as the
 * color-edit flag: the constructor reads it to set IsColorEdit, and CheckColor writes it.
 */
using System;
using Livet;
using Livet.Commands;
using Livet.Messaging;
using Livet.Messaging.IO;
using Livet.EventListeners;
using Livet.Messaging.Windows;
using LivetPMS.Models;
using LivetPMS.Views;
using LivetPMS.ValueConverter;
using System.Windows.Input;

namespace LivetPMS.ViewModels
{
    public class SendDB_SubMaterialDialogVM : ViewModel
    {
        /// <summary>
        /// MainVM.
        /// </summary>
        private MainVM mainVM;

        /// <summary>
        /// ViewInstance.
        /// </summary>
        private frmSendDB_SubMaterialDialog ViewInstance;

        /// <summary>
        /// 共通に使うEnum値 変更したくなった時のため.
        /// </summary>
        SubMaterialListSource readEnumVal;

        /// <summary>
        /// Holds the instance handed to the dialog. Update writes into it and UpdateCanExecute
        /// compares against its factory code, while the view edits only the clone in
        /// _SubMaterialData.
        /// </summary>
        private SubMaterial _Origin;

        /// <summary>
        /// 副資材データ 変更できるやつ .
        /// </summary>
        private SubMaterial _SubMaterialData;

        /// <summary>
        /// 色編集を許可.
        /// </summary>
        private bool _IsColorEdit = true;

        /// <summary>
        /// 色編集を許可 getter,setter.
        /// </summary>
        public bool IsColorEdit
        {
            get { return _IsColorEdit; }
            set
            {
                if (_IsColorEdit == value)
                {
                    return;
                }

                _IsColorEdit = value;
                RaisePropertyChanged("IsColorEdit");
            }
        }

        /// <summary>
        /// 副資材データ プロパティ setter getter SubMaterialData.
        /// </summary>
        public SubMaterial SubMaterialData
        {
            get
            {
                return _SubMaterialData;
            }
            set
            {
                // The check compares against _Origin, not the clone, so assigning the same source
                // instance again neither re-clones nor notifies.
                if (_Origin == value)
                {
                    return;
                }
                _Origin = value;
                // The view binds to this clone, and edits reach _Origin only through Update.
                _SubMaterialData = (SubMaterial)_Origin.Clone();
                RaisePropertyChanged("SubMaterialData");
            }
        }

        /// <summary>
        /// Checkボタンコマンド.
        /// </summary>
        private ViewModelCommand _CheckColorCommand;

        /// <summary>
        /// Checkボタンコマンドのプロパティ.
        /// </summary>
        public ViewModelCommand CheckColorCommand
        {
            get
            {
                // The command is created on first access and cached, so the view always gets the
                // same command object.
                if (_CheckColorCommand == null)
                    _CheckColorCommand = new ViewModelCommand(CheckColor);

                return _CheckColorCommand;
            }
        }

        /// <summary>
        /// 色編集の実行メソッド.
        /// </summary>
        public void CheckColor()
        {
            // For example, when editing is on, Color 0x00336699 becomes 0xFF336699; when it is
            // off, 0xFF336699 becomes 0x00336699. The RGB bits are left as they are.
            if (IsColorEdit)
            {
                SubMaterialData.Color |= 0xff000000;    // 不透明度 255
            }
            else
            {
                SubMaterialData.Color &= 0x00ffffff;    // 不透明度 0
            }
        }

        /// <summary>
        /// 取消ボタンコマンド.
        /// </summary>
        private ViewModelCommand _CancelCommand;

        /// <summary>
        /// 取消ボタンコマンドのプロパティ.
        /// </summary>
        public ViewModelCommand CancelCommand
        {
            get
            {
                if (_CancelCommand == null)
                    _CancelCommand = new ViewModelCommand(Cancel);
                return _CancelCommand;
            }
        }

        /// <summary>
        /// 取消コマンドの実行メソッド.
        /// </summary>
        public void Cancel()
        {
            //現状維持
            Messenger.Raise(new WindowActionMessage(Livet.Messaging.Windows.WindowAction.Close, "Close"));
        }

        /// <summary>
        /// 更新ボタンコマンド.
        /// </summary>
        private ViewModelCommand _OkCommand;

        /// <summary>
        /// 更新ボタンコマンドのプロパティ.
        /// </summary>
        public ViewModelCommand OkCommand
        {
            get
            {
                // UpdateCanExecute gates the button. It is queried again whenever
                // SubMaterialDataEventChanged raises RaiseCanExecuteChanged.
                if (_OkCommand == null)
                    _OkCommand = new ViewModelCommand(Update, UpdateCanExecute);
                return _OkCommand;
            }
        }

        /// <summary>
        /// 資材情報の登録・編集のコマンドの実行メソッド.
        /// </summary>
        public void Update()
        {
            // 資材情報の登録・編集
            _Origin.FactoryCode = _SubMaterialData.FactoryCode;
            _Origin.TypeNumber = _SubMaterialData.TypeNumber;
            _Origin.SubMaterialName = _SubMaterialData.SubMaterialName;
            // With color editing off, the original's Color becomes 0, which discards the clone's
            // RGB value as well as its alpha.
            if (IsColorEdit)
            {
                _Origin.Color = _SubMaterialData.Color;
            }
            else
            {
                _Origin.Color = 0;
            }
            _Origin.IndexData = _SubMaterialData.IndexData;

            // 副資材編集ウィンドウ（frmSendDB_SubMaterialDialog）を閉じる
            Messenger.Raise(new WindowActionMessage(Livet.Messaging.Windows.WindowAction.Close, "Close"));

        }

        /// <summary>
        /// 資材情報の登録ウインドウの実行可否判定.
        /// null入力またはすでに存在する資材コードが入力されたら実行不可.
        /// </summary>
        /// <returns>更新の登録が可能かどうか.</returns>
        public bool UpdateCanExecute()
        {
            // NULLチェック資材コードと資材分類
            if ((_SubMaterialData.FactoryCode == String.Empty)
                 || (_SubMaterialData.TypeNumber == 0))
            { return false; }

            // 選択した副資材コードが存在する場合、入力不可
            foreach (SubMaterial SMData in mainVM.MainSubMaterialDataList)
            {
                // A code already in the sub-material list is rejected unless it equals the
                // original's own code, so saving an item with its code unchanged passes. Changing
                // code A to a B that another item already uses is blocked.
                if ((SubMaterialData.FactoryCode == SMData.FactoryCode) &&
                    (SubMaterialData.FactoryCode != _Origin.FactoryCode))
                {
                    return false;
                }
            }
            // 選択した糸コードが存在する場合、入力不可
            foreach (ThreadData TData in mainVM.MainThreadDataList)
            {
                // Thread, maker-thread and fabric codes get no such exception: any equal factory
                // code blocks the update.
                if (SubMaterialData.FactoryCode == TData.FactoryCode)
                {
                    return false;
                }
            }
            // 選択した糸コードが存在する場合、入力不可
            foreach (ThreadData MtTData in mainVM.AllMakerThreadDataList)
            {
                if (SubMaterialData.FactoryCode == MtTData.FactoryCode)
                {
                    return false;
                }
            }
            // 入力した資材コードが生地コードと重なる場合、入力不可
            foreach (Fabric fabric in mainVM.MainFabricDataList)
            {
                if (SubMaterialData.FactoryCode == fabric.FactoryCode)
                {
                    return false;
                }
            }

            // Reached only when the code is non-empty, the type number is nonzero and no checked
            // list contains a conflicting code.
            return true;
        }

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        /// <param name="src">副資材データ.</param>
        /// <param name="Owner">親クラス.</param>
        public SendDB_SubMaterialDialogVM(SubMaterial src, MainVM Owner)
        {
            LoadedCommand = new Models.DelegateCommand<object>(ExecuteLoadedCommand);

            // The setter clones src, so from here on SubMaterialData is the copy, not src.
            SubMaterialData = src;

            // The handler is attached to the clone created just above, so this must follow the
            // SubMaterialData assignment. Edits to src itself do not reach it.
            SubMaterialData.PropertyChanged += SubMaterialDataEventChanged;

            // UpdateCanExecute dereferences mainVM, so it can run only after this assignment.
            mainVM = Owner;

            // 指定値を元にEnum値取得
            readEnumVal = (SubMaterialListSource)Enum.ToObject(typeof(SubMaterialListSource), SubMaterialData.TypeNumber);

            // 不透明度が０だったら、色編集不可
            if ((SubMaterialData.Color & 0xff000000) == 0x00000000)
            {
                // A zero alpha is read as color editing being off. This matches what Update and
                // CheckColor write when editing is disabled.
                IsColorEdit = false;
            }
        }

        /// <summary>
        /// FabricData変更イベント
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void SubMaterialDataEventChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // プロパティ変更でCanExcBlockに対して「操作ができるかどうか」を再確認
            OkCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// 初期化.
        /// </summary>
        public void Initialize()
        {
        }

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
            // The parameter must be the dialog window. A null parameter leaves ViewInstance unset
            // and the combo box untouched.
            if (x != null)
            {
                // ViewInstance = frmSendDB_SubMaterialDialog のインスタンス
                ViewInstance = (frmSendDB_SubMaterialDialog)x;

                // ComboBoxの選択状態を最初にしておく
                if (SubMaterialData.TypeNumber != 0)
                {
                    // With a nonzero TypeNumber, the loop below counts the enum values in
                    // declaration order up to the one equal to readEnumVal, so SelectedIndex ends
                    // at that value's position. For example, a match on the third value leaves it
                    // at 2. A TypeNumber of 0 leaves the combo box selection unchanged.
                    ViewInstance.cmbBoxSubMaterial.SelectedIndex = 0;
                    FabricMaterialListSource readEnum = (FabricMaterialListSource)Enum.ToObject(typeof(SubMaterialListSource), readEnumVal);
                    foreach (FabricMaterialListSource EnumType in (FabricMaterialListSource[])Enum.GetValues(typeof(SubMaterialListSource)))
                    {
                        if (EnumType == readEnum)
                        {
                            break;
                        }
                        ViewInstance.cmbBoxSubMaterial.SelectedIndex += 1;
                    }
                }
            }
        }
    }
}
