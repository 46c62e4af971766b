/*
 * Wraps one camera resolution as a width and height Size.
 */
using System.Windows;

namespace SpySuite.Cam.Model
{
    public class Resolution
    {
        public Size Size { get; set; }
    }
}
