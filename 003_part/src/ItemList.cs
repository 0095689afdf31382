using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A container panel. The designer hands it a colour and a number whose use the source does not
/// show; they are kept and nothing more is done with them.
/// </summary>
public class ItemList : Panel
{
    private Color color;
    private int number;

    public void sf(Color value)
    {
        color = value;
    }

    public void sf(int value)
    {
        number = value;
    }
}
