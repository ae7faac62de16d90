using System.Globalization;
using Livet;

namespace LivetPMS.Models
{
    /// <summary>
    /// The views bind their texts through Current.Resources, so a change of culture reaches every
    /// open window.
    /// </summary>
    public class ResourceService : NotificationObject
    {
        public static ResourceService Current { get; } = new ResourceService();

        public Properties.Resources Resources { get; } = new Properties.Resources();

        /// <summary>
        /// Switches the texts to the named culture (e.g. "en-US", "ja-JP") and tells the bindings.
        /// </summary>
        public void ChangeCulture(string name)
        {
            Properties.Resources.Culture = CultureInfo.GetCultureInfo(name);
            RaisePropertyChanged("Resources");
        }
    }
}
