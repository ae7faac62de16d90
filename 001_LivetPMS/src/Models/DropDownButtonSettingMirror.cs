/*
 * Builds the eight entries of an orientation drop-down. Each entry pairs a localized title with a
 * VisualBrush that draws the shared "appbar_chess_horse" resource visual in one of eight
 * orientations. Entries 0–3 are plain rotations of 0, 90, 180 and 270 degrees. Entries 4–7 add a
 * horizontal flip after rotations of 0, 270, 180 and 90 degrees. Both resources are looked up
 * through Application.Current, so this must run once the application and its resources are loaded.
 */
using LivetPMS.Properties;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace LivetPMS.Models
{
    public static class DropDownButtonSettingMirror
    {
        public static ObservableCollection<DropDownButtonSrc> Create()
        {
            DropDownButtonSrc dropDownBtn;

            ObservableCollection<DropDownButtonSrc> DropDownButtons = new ObservableCollection<DropDownButtonSrc>();
            // Ids 0 to 7 are assigned in loop order, so an entry's index in the returned
            // collection equals its Id.
            for (int i = 0; i < 8; i++)
            {
                Rectangle r = new Rectangle();
                string tb = string.Empty;
                r.Width = 32;
                r.Height = 32;
                // FindResource throws if a key is missing; the "as" casts give null only when the
                // resource exists but has another type.
                r.Fill = Application.Current.FindResource("BlackBrush") as Brush;
                VisualBrush vb = new VisualBrush();
                vb.Stretch = Stretch.Fill;
                vb.Visual = Application.Current.FindResource("appbar_chess_horse") as Visual;
                if (i == 0)
                {
                    tb = Resources.DesignEdit_Setting_Mirror_Normal;
                }
                else if (i == 1)
                {
                    tb = Resources.DesignEdit_Setting_Mirror_Rotation90;
                    // RelativeTransform works in the brush's 0-to-1 space, so a center of 0.5, 0.5
                    // turns the icon about its middle and keeps it inside its square.
                    RotateTransform rtf = new RotateTransform();
                    rtf.CenterX = 0.5;
                    rtf.CenterY = 0.5;
                    rtf.Angle = 90;
                    vb.RelativeTransform = rtf;
                }
                else if (i == 2)
                {
                    tb = Resources.DesignEdit_Setting_Mirror_Rotation180;
                    RotateTransform rtf = new RotateTransform();
                    rtf.CenterX = 0.5;
                    rtf.CenterY = 0.5;
                    rtf.Angle = 180;
                    vb.RelativeTransform = rtf;
                }
                else if (i == 3)
                {
                    tb = Resources.DesignEdit_Setting_Mirror_Rotation270;
                    RotateTransform rtf = new RotateTransform();
                    rtf.CenterX = 0.5;
                    rtf.CenterY = 0.5;
                    rtf.Angle = 270;
                    vb.RelativeTransform = rtf;
                }
                else if (i == 4)
                {
                    tb = Resources.DesignEdit_Setting_Mirror_Reverse;
                    // A ScaleX of -1 about the middle mirrors the icon left to right without
                    // shifting it out of the square.
                    ScaleTransform flip = new ScaleTransform();
                    flip.CenterX = 0.5;
                    flip.CenterY = 0.5;
                    flip.ScaleX = -1;
                    TransformGroup transformGroup = new TransformGroup();
                    transformGroup.Children.Add(flip);
                    vb.RelativeTransform = transformGroup;
                }
                else if (i == 5)
                {
                    tb = Resources.DesignEdit_Setting_Mirror_Reverse90;
                    RotateTransform rtf = new RotateTransform();
                    rtf.CenterX = 0.5;
                    rtf.CenterY = 0.5;
                    rtf.Angle = 270;
                    vb.RelativeTransform = rtf;

                    ScaleTransform flip = new ScaleTransform();
                    flip.CenterX = 0.5;
                    flip.CenterY = 0.5;
                    flip.ScaleX = -1;
                    // A TransformGroup applies its children in the order they are added, so here
                    // the rotation happens before the flip. Flipping first and then rotating 270
                    // degrees would draw the same image as entry 7 instead of this one.
                    TransformGroup transformGroup = new TransformGroup();
                    transformGroup.Children.Add(rtf);
                    transformGroup.Children.Add(flip);

                    vb.RelativeTransform = transformGroup;
                }
                else if (i == 6)
                {
                    // Rotating 180 degrees and then flipping horizontally draws the same image as
                    // a single vertical flip.
                    tb = Resources.DesignEdit_Setting_Mirror_Reverse180;
                    RotateTransform rtf = new RotateTransform();
                    rtf.CenterX = 0.5;
                    rtf.CenterY = 0.5;
                    rtf.Angle = 180;
                    vb.RelativeTransform = rtf;
                
                    ScaleTransform flip = new ScaleTransform();
                    flip.CenterX = 0.5;
                    flip.CenterY = 0.5;
                    flip.ScaleX = -1;
                    TransformGroup transformGroup = new TransformGroup();
                    transformGroup.Children.Add(rtf);
                    transformGroup.Children.Add(flip);
                
                    vb.RelativeTransform = transformGroup;
                }
                else if (i == 7)
                {
                    tb = Resources.DesignEdit_Setting_Mirror_Reverse270;
                    RotateTransform rtf = new RotateTransform();
                    rtf.CenterX = 0.5;
                    rtf.CenterY = 0.5;
                    rtf.Angle = 90;
                    vb.RelativeTransform = rtf;
                
                    ScaleTransform flip = new ScaleTransform();
                    flip.CenterX = 0.5;
                    flip.CenterY = 0.5;
                    flip.ScaleX = -1;
                    TransformGroup transformGroup = new TransformGroup();
                    transformGroup.Children.Add(rtf);
                    transformGroup.Children.Add(flip);
                
                    vb.RelativeTransform = transformGroup;
                }
                r.OpacityMask = vb;

                // Each entry gets its own brush and transform, while all eight brushes point at
                // the same resource visual.
                dropDownBtn = new DropDownButtonSrc() { Id = i, Title = tb, Icon = vb };
                DropDownButtons.Add(dropDownBtn);
            }
            return DropDownButtons;
        }
    }
}
