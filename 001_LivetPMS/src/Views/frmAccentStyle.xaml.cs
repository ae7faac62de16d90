/*
 * Lets the user pick the application's theme and accent, applying each pair at once through the
 * MahApps ThemeManager. When a current style is detected, both lists start on it. The window's
 * first close is held back so that the view model can act first.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using LivetPMS.ViewModels;
using MahApps.Metro;
using MahApps.Metro.Controls;

namespace LivetPMS.Views
{
    /// <summary>
    /// Accent and theme window over AccentStyleVM.
    /// </summary>
    public partial class frmAccentStyle : MetroWindow
    {
        private bool closing;

        public frmAccentStyle()
        {
            InitializeComponent();
            Tuple<AppTheme, Accent> style = ThemeManager.DetectAppStyle(Application.Current);
            // On null, both lists start with nothing chosen.
            if (style != null)
            {
                lbTheme.SelectedItem = style.Item1;
                lbAccent.SelectedItem = style.Item2;
            }
        }

        private void Style_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Nothing is applied until both lists hold a choice, so a change to one list is
            // ignored while the other is empty.
            if (lbAccent.SelectedItem is Accent accent && lbTheme.SelectedItem is AppTheme theme)
            {
                ThemeManager.ChangeAppStyle(Application.Current, accent, theme);
            }
        }

        /// <summary>
        /// The first close runs AccentStyleVM.Close, which stores the style and then asks for the
        /// close.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (!closing)
            {
                // The flag is set before the view model runs, so the close it then asks for goes
                // ahead and is not cancelled again.
                closing = true;
                e.Cancel = true;
                ((AccentStyleVM)DataContext).Close();
            }
            base.OnClosing(e);
        }
    }
}
