// Stands in for the Cheesebaron.ColorPickers binding: a dialog whose Ok gives the colour chosen on it.
using System;
using Android.Content;
using Android.Graphics;

namespace Cheesebaron.ColorPickers
{
    public class ColorChangedEventArgs : EventArgs
    {
        public Color Color { get; set; }
    }

    public class ColorPickerDialog : Android.App.AlertDialog
    {
        public event EventHandler<ColorChangedEventArgs> ColorChanged;
        /// <summary>The colour under the picker; the host sets it as a touch on the colour wheel does.</summary>
        public Color Color { get; set; }

        public ColorPickerDialog(Context context, Color initialColor) : base(context)
        {
            Color = initialColor;
            SetTitle("Pick a colour");
            SetButton((int)DialogButtonType.Positive, "Ok", (s, e) => ColorChanged?.Invoke(this, new ColorChangedEventArgs { Color = Color }));
            SetButton((int)DialogButtonType.Negative, "Cancel", null);
        }
    }
}
