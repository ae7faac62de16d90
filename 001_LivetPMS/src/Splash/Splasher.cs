/*
 * Holds one shared splash window that callers assign through the property, then show, hide or
 * close through static methods that each do nothing while no window is set.
 */
namespace LivetPMS.Splash
{
    public static class Splasher
    {
        private static System.Windows.Window mSplash = null;
        public static System.Windows.Window Splash
        {
            get
            {
                return mSplash;
            }
            set
            {
                mSplash = value;
            }
        }

        public static void ShowSplash()
        {
            if (mSplash != null)
                mSplash.Show();
        }

        public static void HideSplash()
        {
            if (mSplash != null)
                mSplash.Hide();
        }

        public static void CloseSplash()
        {
            if (mSplash != null)
            {
                mSplash.Close();
                // Dispose runs only after Close and only when the window implements IDisposable;
                // the field still holds the closed window afterwards.
                if (mSplash is System.IDisposable)
                {
                    (mSplash as System.IDisposable).Dispose();
                }
            }
        }
    }
}
