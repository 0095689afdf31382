// Stand-in for the third-party glass button control, which NuGet does not serve: a plain
// Button that holds the three colours the designer sets and paints nothing of its own.
namespace Glass
{
    public class GlassButton : System.Windows.Forms.Button
    {
        public System.Drawing.Color GlowColor { get; set; }

        public System.Drawing.Color ShineColor { get; set; }

        public System.Drawing.Color OuterBorderColor { get; set; }
    }
}
