using System.Media;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;

namespace LivetPMS.Models
{
    /// <summary>
    /// The system sound that goes with a message.
    /// </summary>
    public enum SoundPlay
    {
        Asterisk,
        Hand
    }

    /// <summary>
    /// Shows every message of the program as a modal message over a window, optionally with a
    /// system sound. The window may be null before the view has loaded.
    /// </summary>
    public static class MahappsAPI
    {
        /// <summary>
        /// A message with one button, after the sound if one is given.
        /// </summary>
        public static MessageDialogResult ShowModalMessageExternal(MetroWindow window, string title, string message, SoundPlay? sound = null)
        {
            return ShowModalMessageExternal(window, title, message, MessageDialogStyle.Affirmative, null, sound);
        }

        /// <summary>
        /// A question with Yes and No buttons (texts from the settings), after the sound.
        /// </summary>
        public static MessageDialogResult ShowModalMessageExternal(MetroWindow window, string title, string message, MetroDialogSettings settings, SoundPlay sound)
        {
            return ShowModalMessageExternal(window, title, message, MessageDialogStyle.AffirmativeAndNegative, settings, sound);
        }

        /// <summary>
        /// A message with the buttons the style asks for, after the sound if one is given.
        /// </summary>
        public static MessageDialogResult ShowModalMessageExternal(MetroWindow window, string title, string message, MessageDialogStyle style, MetroDialogSettings settings, SoundPlay? sound = null)
        {
            if (sound == SoundPlay.Asterisk)
            {
                SystemSounds.Asterisk.Play();
            }
            else if (sound == SoundPlay.Hand)
            {
                SystemSounds.Hand.Play();
            }
            return window.ShowModalMessageExternal(title, message, style, settings);
        }
    }
}
