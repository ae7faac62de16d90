using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Livet.Messaging;
using Livet.Messaging.Windows;
using LivetPMS.Models;
using LivetPMS.ViewModels;
using MahApps.Metro.Controls;

namespace LivetPMS.Views
{
    /// <summary>
    /// Main window over MainVM: the menu, the docking panes and the settings flyout.
    /// </summary>
    public partial class frmMain : MetroWindow
    {
        /// <summary>
        /// Set when MainVM asks for the close (WindowAction), after it has saved and stopped.
        /// </summary>
        private bool closeRequested;

        public frmMain()
        {
            InitializeComponent();
        }

        private MainVM ViewModel
        {
            get { return (MainVM)DataContext; }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // This handler is attached before the one that closes the window.
            ViewModel.Messenger.Attach(message => closeRequested |= message is WindowActionMessage);
            ViewMessenger.Attach(this, ViewModel, OnMessage);
            ViewModel.LoadedCommand.Execute(this);
            ViewModel.LoadLayout(_dockingManager);
            ShowChecks();
        }

        /// <summary>
        /// Initializes MainVM once every pane has loaded (the board registers itself with MainVM
        /// when it loads) and the window is drawn, so its messages show over the window.
        /// </summary>
        protected override void OnContentRendered(EventArgs e)
        {
            base.OnContentRendered(e);
            ViewModel.Initialize();
        }

        /// <summary>
        /// A close from the title bar first runs CloseCommand, which saves, stops the server and
        /// then asks for the close; the layout is saved as the window goes.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (closeRequested)
            {
                ViewModel.SaveLayout(_dockingManager);
            }
            else
            {
                e.Cancel = true;
                ViewModel.CloseCommand.Execute(null);
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// Opens the window each of MainVM's messages asks for, over this one.
        /// </summary>
        private void OnMessage(InteractionMessage message)
        {
            var transition = message as TransitionMessage;
            if (transition == null)
            {
                return;
            }
            switch (transition.MessageKey)
            {
                case "OpenSettingCommand":
                    ViewMessenger.Show(new frmSetting(), transition.TransitionViewModel, this, true);
                    break;
                case "OpenAboutCommand":
                    ViewMessenger.Show(new frmAbout(), transition.TransitionViewModel, this, true);
                    break;
                case "OpenAccentStyleCommand":
                    ViewMessenger.Show(new frmAccentStyle(), transition.TransitionViewModel, this, true);
                    break;
                case "OpenWorkInstructionCommand":
                case "EditWorkInstructionCommand":
                    ViewMessenger.Show(new frmWorkInstructionEdit(), transition.TransitionViewModel, this, true);
                    break;
            }
        }

        private void Priority_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.AdvancesPriority = (AdvancesEnum)((MenuItem)sender).Tag;
            ViewModel.PriorityChangeCommand.Execute(null);
            ShowChecks();
        }

        /// <summary>
        /// MainVM's LanguageChange ticks the chosen language; the other is cleared here.
        /// </summary>
        private void Language_Click(object sender, RoutedEventArgs e)
        {
            menuItemIndex_LANG_ENG.IsChecked = false;
            menuItemIndex_LANG_JPN.IsChecked = false;
            ViewModel.LanguagePriority = (LanguageEnum)((MenuItem)sender).Tag;
            ViewModel.LanguageChangeCommand.Execute(null);
        }

        /// <summary>
        /// Ticks the current priority and language.
        /// </summary>
        private void ShowChecks()
        {
            menuItemPriorityThread.IsChecked = ViewModel.AdvancesPriority == AdvancesEnum.Thread;
            menuItemPriorityTime.IsChecked = ViewModel.AdvancesPriority == AdvancesEnum.Time;
            menuItemIndex_LANG_JPN.IsChecked = ViewModel.LanguagePriority == LanguageEnum.JAPANESE;
            menuItemIndex_LANG_ENG.IsChecked = !menuItemIndex_LANG_JPN.IsChecked;
        }
    }
}
