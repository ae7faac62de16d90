using System;
using System.Windows;
using System.Windows.Controls;

namespace LivetPMS.Controls
{
    /// <summary>
    /// Shows timeline items (ITimeLineDataItem, e.g. the hours, states or jobs of a ViewTimeLine)
    /// along a time axis, through a TimeLinePanel.
    /// </summary>
    public class TimeLineControl : ItemsControl
    {
        static TimeLineControl()
        {
            ItemsPanelProperty.OverrideMetadata(typeof(TimeLineControl),
                new FrameworkPropertyMetadata(new ItemsPanelTemplate(new FrameworkElementFactory(typeof(TimeLinePanel)))));
        }
    }

    /// <summary>
    /// Places each item from its StartTime to its EndTime: the left edge is StartDate, and
    /// UnitSize pixels stand for a quarter of an hour, the unit the report's timeline range is
    /// rounded to. Both are inherited, so setting them once on an element above every row's
    /// controls puts all rows on one axis, and a change lays the items out again. Items before
    /// StartDate are cut off at the left edge.
    /// </summary>
    public class TimeLinePanel : Panel
    {
        public static readonly DependencyProperty StartDateProperty = DependencyProperty.RegisterAttached(
            "StartDate", typeof(DateTime), typeof(TimeLinePanel),
            new FrameworkPropertyMetadata(DateTime.MinValue, FrameworkPropertyMetadataOptions.Inherits | FrameworkPropertyMetadataOptions.AffectsMeasure));

        public static readonly DependencyProperty UnitSizeProperty = DependencyProperty.RegisterAttached(
            "UnitSize", typeof(double), typeof(TimeLinePanel),
            new FrameworkPropertyMetadata(50.0, FrameworkPropertyMetadataOptions.Inherits | FrameworkPropertyMetadataOptions.AffectsMeasure));

        public static DateTime GetStartDate(DependencyObject element)
        {
            return (DateTime)element.GetValue(StartDateProperty);
        }

        public static void SetStartDate(DependencyObject element, DateTime value)
        {
            element.SetValue(StartDateProperty, value);
        }

        public static double GetUnitSize(DependencyObject element)
        {
            return (double)element.GetValue(UnitSizeProperty);
        }

        public static void SetUnitSize(DependencyObject element, double value)
        {
            element.SetValue(UnitSizeProperty, value);
        }

        public TimeLinePanel()
        {
            ClipToBounds = true;
        }

        /// <summary>
        /// The left edge and width of a child from the item it shows; an item without both times
        /// gets no width.
        /// </summary>
        private Rect Place(UIElement child, double height)
        {
            var item = (child as FrameworkElement)?.DataContext as ITimeLineDataItem;
            if (item?.StartTime == null || item.EndTime == null)
            {
                return new Rect(0, 0, 0, height);
            }
            var start = GetStartDate(this);
            var unit = GetUnitSize(this);
            double left = (item.StartTime.Value - start).TotalMinutes / 15 * unit;
            double width = Math.Max(0, (item.EndTime.Value - item.StartTime.Value).TotalMinutes / 15 * unit);
            return new Rect(left, 0, width, height);
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            double right = 0, height = 0;
            foreach (UIElement child in InternalChildren)
            {
                var place = Place(child, 0);
                child.Measure(new Size(place.Width, availableSize.Height));
                right = Math.Max(right, place.Right);
                height = Math.Max(height, child.DesiredSize.Height);
            }
            return new Size(right, height);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            foreach (UIElement child in InternalChildren)
            {
                child.Arrange(Place(child, finalSize.Height));
            }
            return finalSize;
        }
    }
}
