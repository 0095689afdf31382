/*
 * Gives MainForm event handlers whose bodies are empty, so every event routed to them returns at
 * once and changes nothing on the form. Several share a name and differ only in their event-args
 * type (PaintEventArgs, FormClosingEventArgs, LinkLabelLinkClickedEventArgs,
 * WebBrowserDocumentCompletedEventArgs, MouseEventArgs, KeyEventArgs). When a method group such as
 * qe is turned into a delegate, C# picks the overload whose parameters match that delegate's type,
 * so each kind of event reaches its own body.
 */
using System;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
    // Handlers that InitializeComponent wires but whose work the source does not show; they do nothing.
    private void qe(object sender, PaintEventArgs e)
    {
    }

    /// <summary>
    /// Nothing here sets e.Cancel, so this handler never stops the form from closing.
    /// </summary>
    private void qe(object sender, FormClosingEventArgs e)
    {
    }

    /// <summary>
    /// Nothing here sets LinkVisited or opens the link, so a click changes neither the label nor
    /// anything else.
    /// </summary>
    private void qe(object sender, LinkLabelLinkClickedEventArgs e)
    {
    }

    private void qe(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
    }

    private void qe(object sender, MouseEventArgs e)
    {
    }

    /// <summary>
    /// Neither e.Handled nor e.SuppressKeyPress is set here, so the key still goes on to the
    /// control's own handling.
    /// </summary>
    private void qf(object sender, KeyEventArgs e)
    {
    }

    private void qf(object sender, MouseEventArgs e)
    {
    }

    private void qg(object sender, KeyEventArgs e)
    {
    }

    private void qg(object sender, MouseEventArgs e)
    {
    }

    private void qg(object sender, PaintEventArgs e)
    {
    }

    private void qh(object sender, KeyEventArgs e)
    {
    }

    private void qh(object sender, MouseEventArgs e)
    {
    }

    private void qi(object sender, MouseEventArgs e)
    {
    }

    private void qi(object sender, PaintEventArgs e)
    {
    }

    private void qj(object sender, MouseEventArgs e)
    {
    }

    private void qk(object sender, MouseEventArgs e)
    {
    }

    private void qk(object sender, PaintEventArgs e)
    {
    }

    private void ql(object sender, PaintEventArgs e)
    {
    }

    /// <summary>
    /// The handlers from here down take the base EventArgs, so they fit any EventHandler event such
    /// as Click. Delegate contravariance also lets them be bound to events whose args derive from
    /// EventArgs.
    /// </summary>
    private void qo(object sender, EventArgs e)
    {
    }

    private void qp(object sender, EventArgs e)
    {
    }

    private void qq(object sender, EventArgs e)
    {
    }

    private void qr(object sender, EventArgs e)
    {
    }

    private void qs(object sender, EventArgs e)
    {
    }

    private void qu(object sender, EventArgs e)
    {
    }

    private void qv(object sender, EventArgs e)
    {
    }

    private void qy(object sender, EventArgs e)
    {
    }

    private void qz(object sender, EventArgs e)
    {
    }

    private void ra(object sender, EventArgs e)
    {
    }

    private void rb(object sender, EventArgs e)
    {
    }

    private void rc(object sender, EventArgs e)
    {
    }

    private void re(object sender, EventArgs e)
    {
    }

    private void rf(object sender, EventArgs e)
    {
    }

    private void rg(object sender, EventArgs e)
    {
    }

    private void rh(object sender, EventArgs e)
    {
    }

    private void ri(object sender, EventArgs e)
    {
    }

    private void rj(object sender, EventArgs e)
    {
    }

    private void rk(object sender, EventArgs e)
    {
    }

    private void rl(object sender, EventArgs e)
    {
    }

    private void rm(object sender, EventArgs e)
    {
    }

    private void rn(object sender, EventArgs e)
    {
    }

    private void ro(object sender, EventArgs e)
    {
    }

    private void rp(object sender, EventArgs e)
    {
    }

    private void rq(object sender, EventArgs e)
    {
    }

    private void rr(object sender, EventArgs e)
    {
    }

    private void rs(object sender, EventArgs e)
    {
    }

    private void rt(object sender, EventArgs e)
    {
    }

    private void rv(object sender, EventArgs e)
    {
    }

    private void rw(object sender, EventArgs e)
    {
    }

    private void rx(object sender, EventArgs e)
    {
    }

    private void ry(object sender, EventArgs e)
    {
    }

    private void rz(object sender, EventArgs e)
    {
    }

    private void sa(object sender, EventArgs e)
    {
    }

    private void sb(object sender, EventArgs e)
    {
    }

    private void sc(object sender, EventArgs e)
    {
    }
}
