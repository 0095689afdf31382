using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A container panel. The designer hands it a colour and a number whose use the source does not
/// show; they do nothing.
/// </summary>
public class ItemList : Panel
{
    public void sf(Color value)
    {
    }

    public void sf(int value)
    {
    }
}
