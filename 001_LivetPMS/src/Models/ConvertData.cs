/*
 * Builds a square Rectangle of the given size, filled with the brush and cut to the visual's
 * shape, or returns null if construction throws.
 */
using System.Windows.Media;
using System.Windows.Shapes;

namespace LivetPMS.Models
{
	public static class ConvertData
	{
		public static Rectangle CreateRectangle(int size, Brush brush, Visual visual)
		{
			try
			{
				Rectangle r = new Rectangle() { Width = size, Height = size, Fill = brush };
				r.OpacityMask = new VisualBrush() { Stretch = Stretch.Fill, Visual = visual };
				return r;
			}
			catch
			{
				return null;
			}	
		}
	}
}
