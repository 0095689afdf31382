using System.Speech.Synthesis;
using System.Windows.Forms;

/// <summary>
/// A view the designer configures through setters whose meaning the source does not show; their
/// values are kept and nothing more is done with them. Speak hands text to the speech engine.
/// </summary>
public class LayeredImageView : Control
{
    private readonly SpeechSynthesizer synthesizer = new SpeechSynthesizer();
    private string bwText;
    private string bxText;
    private bool bwFlag;
    private bool bxFlag;
    private bool bzFlag;
    private int bwNumber;
    private int bxNumber;
    private int bzNumber;
    private int caNumber;
    private int cbNumber;
    private float bwScale;

    public LayeredImageView()
    {
        // The designer gives it a transparent background.
        SetStyle(ControlStyles.SupportsTransparentBackColor, true);
    }

    public void bw(string value)
    {
        bwText = value;
    }

    public void bx(string value)
    {
        bxText = value;
    }

    public void bw(bool value)
    {
        bwFlag = value;
    }

    public void bx(bool value)
    {
        bxFlag = value;
    }

    public void bz(bool value)
    {
        bzFlag = value;
    }

    public void bw(int value)
    {
        bwNumber = value;
    }

    public void bx(int value)
    {
        bxNumber = value;
    }

    public void bz(int value)
    {
        bzNumber = value;
    }

    public void ca(int value)
    {
        caNumber = value;
    }

    public void cb(int value)
    {
        cbNumber = value;
    }

    public void bw(float value)
    {
        bwScale = value;
    }

    public void Speak(string text)
    {
        synthesizer.Speak(text);
    }
}
