// Stand-in for the OxyPlot.Wpf package (the WPF control that shows an OxyPlot PlotModel), which is
// not served here. A renderer is not rebuilt: PlotView only holds the model it is bound to and
// draws nothing. The models themselves come from the real OxyPlot.Core package.
using System.Windows;
using System.Windows.Controls;

namespace OxyPlot.Wpf
{
    /// <summary>
    /// The place of a plot in a view: holds the bound PlotModel and draws nothing.
    /// </summary>
    public class PlotView : Control
    {
        public static readonly DependencyProperty ModelProperty = DependencyProperty.Register(
            nameof(Model), typeof(PlotModel), typeof(PlotView), new PropertyMetadata(null));

        public PlotModel Model
        {
            get { return (PlotModel)GetValue(ModelProperty); }
            set { SetValue(ModelProperty, value); }
        }
    }
}
