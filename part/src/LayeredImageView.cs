using System.Speech.Synthesis;
using System.Windows.Forms;

/// <summary>
/// A view the designer configures through setters whose meaning the source does not show; they
/// do nothing. Speak hands text to the speech engine.
/// </summary>
public class LayeredImageView : Control
{
    private readonly SpeechSynthesizer synthesizer = new SpeechSynthesizer();

    public LayeredImageView()
    {
        // The designer gives it a transparent background.
        SetStyle(ControlStyles.SupportsTransparentBackColor, true);
    }

    public void bw(string value)
    {
    }

    public void bx(string value)
    {
    }

    public void bw(bool value)
    {
    }

    public void bx(bool value)
    {
    }

    public void bz(bool value)
    {
    }

    public void bw(int value)
    {
    }

    public void bx(int value)
    {
    }

    public void bz(int value)
    {
    }

    public void ca(int value)
    {
    }

    public void cb(int value)
    {
    }

    public void bw(float value)
    {
    }

    public void Speak(string text)
    {
        synthesizer.Speak(text);
    }
}
