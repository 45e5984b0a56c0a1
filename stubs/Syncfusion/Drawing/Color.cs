// Stand-in for Syncfusion.Drawing (licensed, not served): the colours the reports paint cells with.
namespace Syncfusion.Drawing
{
    public struct Color
    {
        public static readonly Color Yellow = new Color(255, 255, 0);
        public static readonly Color White = new Color(255, 255, 255);

        private Color(int r, int g, int b)
        {
            R = r;
            G = g;
            B = b;
        }

        public int R { get; }
        public int G { get; }
        public int B { get; }
    }
}
