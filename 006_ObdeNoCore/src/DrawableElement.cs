/*
 * One stroke drawn on an image: its points in view coordinates, each { x, y }, with the colour and
 * line width that were chosen when it was drawn.
 */
using System.Collections.Generic;
using MvvmCross.Platform.UI;

namespace ObdeNo.Core
{
    public class DrawableElement
    {
        public IList<float[]> Points { get; set; } = new List<float[]>();
        public MvxColor Color { get; set; }
        public int LineWidth { get; set; }
    }
}
