/*
 * Drives MainForm only through its controls: the tests click mode and arrow buttons, type into
 * answerBox, then check the labels and count dark pixels in the drawn images. Every test opens a
 * fresh form through WithForm, and the assembly attribute turns off parallel runs, because the
 * tests share settings.txt and redirect Console.Out. Saved positions and the hint setting live in
 * that file, so a test clears it first unless it is checking what carries over to the next start.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PracticeTests
{
    /// <summary>
    /// This is the same path as MainForm's SettingsPath, so deleting it clears every saved mode
    /// position and the hint setting.
    /// </summary>
    private static readonly string SettingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.txt");

    /// <summary>
    /// Opens the form as Program does and shows it; the settings start empty unless kept.
    /// </summary>
    private static void WithForm(Action<MainForm> body, bool keepSettings = false)
    {
        Sta.Run(() =>
        {
            if (!keepSettings)
            {
                // File.Delete does not throw when the file is missing, so the very first run also
                // starts clean.
                File.Delete(SettingsFile);
            }
            using (MainForm form = new MainForm())
            {
                form.Show();
                // Show raises Load. DoEvents then lets the ShowSinglePanel call that OnFormLoad
                // queued with BeginInvoke run before body looks at the form.
                Application.DoEvents();
                body(form);
            }
        });
    }

    private static Button ModeButton(MainForm form, int mode)
    {
        // The order matches the array in OnModeClicked, so index mode here is the same mode that
        // handler works out from its sender.
        Button[] buttons = { form.buttonMode0, form.buttonMode1, form.buttonMode2, form.buttonMode3, form.buttonMode4, form.buttonMode5, form.buttonMode6, form.buttonMode7, form.buttonMode8, form.buttonMode9 };
        return buttons[mode];
    }

    /// <summary>
    /// Opaque dark pixels whose right and lower neighbours are dark too: filled strokes have many,
    /// one-pixel outlines next to none.
    /// </summary>
    private static int FilledPixels(Image image)
    {
        Bitmap bitmap = (Bitmap)image;
        int count = 0;
        // Each loop stops one short, so x + 1 and y + 1 stay inside the bitmap. For a 3×3 image,
        // only the four pixels at (0..1, 0..1) are tested.
        for (int x = 0; x < bitmap.Width - 1; x++)
        {
            for (int y = 0; y < bitmap.Height - 1; y++)
            {
                if (IsDark(bitmap.GetPixel(x, y)) && IsDark(bitmap.GetPixel(x + 1, y)) && IsDark(bitmap.GetPixel(x, y + 1)))
                {
                    count++;
                }
            }
        }
        return count;
    }

    private static bool IsDark(Color pixel)
    {
        // The alpha test skips transparent pixels. The red test rejects the white background,
        // where red is 255.
        return pixel.A > 128 && pixel.R < 60;
    }

    [Fact]
    public void StartShowsThePracticePageBelowTheTopBar()
    {
        WithForm(form =>
        {
            Assert.Same(form, form.panelPractice.Parent);
            Assert.True(form.panelPractice.Visible);
            Assert.Equal(form.panelTopBar.Bottom, form.panelPractice.Top);
            Assert.False(form.overlayPanel.Visible);
            // With no settings file, ReadSetting returns null, and null != "1" leaves the box
            // checked.
            Assert.True(form.checkBoxShowHints.Checked);
        });
    }

    [Fact]
    public void RootPracticeTakesTheKeyAndSpeaksTheNextOne()
    {
        WithForm(form =>
        {
            form.buttonMode0.PerformClick();
            // StringResolver.Resolve gives the key's own digits, so mode 0's label is that number
            // followed by two spaces.
            Assert.Equal(StringResolver.Resolve(1980244629) + "  ", form.modeLabel.Text);
            Assert.Equal("G", form.answerLabel.Text);
            Assert.Equal("王一五戋", form.detailLabel.Text);

            TextWriter console = Console.Out;
            StringWriter spoken = new StringWriter();
            // SpeechSynthesizer.Speak writes its text to the console, so redirecting Console.Out
            // captures what the form spoke. The finally block restores the console even if the
            // assignment throws.
            Console.SetOut(spoken);
            try
            {
                // Assigning Text runs the answer check right away; the asserts after it rely on
                // that, with no message pumping in between.
                form.answerBox.Text = "g";
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Equal("F", form.answerLabel.Text);
            Assert.Equal("土士二干十寸雨", form.detailLabel.Text);
            // Trim removes the line break that Console.WriteLine adds after the spoken key.
            Assert.Equal("F", spoken.ToString().Trim());
        });
    }

    [Theory]
    [InlineData(1, "TRNT")]
    [InlineData(4, "Q")]
    [InlineData(5, "GG")]
    [InlineData(6, "TRN")]
    public void CharacterModesShowTheirCodeColumn(int mode, string code)
    {
        WithForm(form =>
        {
            ModeButton(form, mode).PerformClick();
            Assert.Equal(ModeButton(form, mode).Text + "  ", form.modeLabel.Text);
            Assert.Equal(code, form.answerLabel.Text);
            Assert.NotEqual(string.Empty, form.detailLabel.Text);
            // The current character is drawn on imagePanel, so some dark pixel triples must
            // appear.
            Assert.True(FilledPixels(form.imagePanel.BackgroundImage) > 0);
        });
    }

    [Theory]
    [InlineData(7, "TRWU")]
    [InlineData(8, "YTSM")]
    [InlineData(9, "KWWL")]
    public void WordModesFillTheRootsOfTheWordBlack(int mode, string code)
    {
        WithForm(form =>
        {
            ModeButton(form, mode).PerformClick();
            Assert.Equal(code, form.answerLabel.Text);
            // More than 50 triples means whole strokes are filled, not only outlined.
            Assert.True(FilledPixels(form.imagePanel.BackgroundImage) > 50);
        });
    }

    [Theory]
    [InlineData("DrawTwoGlyphs", "工人", new[] { "0" })]
    [InlineData("DrawTwoGlyphs", "工人", new[] { "", "0" })]
    [InlineData("DrawThreeGlyphs", "工人工", new[] { "", "", "0" })]
    public void ARootGroupWithoutASecondGroupIsFilledToo(string method, string word, string[] highlights)
    {
        WithForm(form =>
        {
            form.buttonMode7.PerformClick();
            // These drawing methods are private, so reflection calls them with a highlights list
            // built by hand. Clicking buttonMode7 first goes through DrawCodePuzzle, which stores
            // fontFamily and fontEmSize.
            typeof(MainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { form.imagePanel, word, new List<string>(highlights) });
            Assert.True(FilledPixels(form.imagePanel.BackgroundImage) > 50);
        });
    }

    [Fact]
    public void RightAnswerMovesOnAndIsSavedWrongOneIsClearedForRetry()
    {
        WithForm(form =>
        {
            form.buttonMode1.PerformClick();
            form.answerBox.Text = "XXXX";
            // A wrong code leaves the current item in place and starts retryTimer.
            Assert.Equal("TRNT", form.answerLabel.Text);
            Assert.True(form.retryTimer.Enabled);
            Stopwatch clock = Stopwatch.StartNew();
            // Ticks arrive only as DoEvents pumps messages. The 5000 ms limit makes a timer that
            // never fires fail the assert below instead of hanging the test.
            while (form.answerBox.Text != string.Empty && clock.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.Equal(string.Empty, form.answerBox.Text);
            Assert.False(form.retryTimer.Enabled);

            form.answerBox.Text = "trnt";
            // A right code moves to the next item and saves the new index under the mode label's
            // text.
            Assert.Equal("JGHU", form.answerLabel.Text);
            form.buttonMode7.PerformClick();
            form.answerBox.Text = "trwu";
            Assert.Equal("KHLG", form.answerLabel.Text);
            form.buttonMode1.PerformClick();
            // OnModeClicked reads the saved index 1 back, clamps it to the mode's item count, and
            // so resumes at JGHU.
            Assert.Equal("JGHU", form.answerLabel.Text);

            // A code shorter than four letters waits for the hidden confirming key.
            form.buttonMode4.PerformClick();
            form.answerBox.Text = "q";
            Assert.Equal("Q", form.answerLabel.Text);
            // The letter matches Q, yet the item stays and no retry starts.
            Assert.False(form.retryTimer.Enabled);
        });
    }

    [Fact]
    public void NextAndPreviousStopAtBothEndsAndAreSavedPerMode()
    {
        WithForm(form =>
        {
            // The left arrow (buttonPrevious) steps back and the right one (buttonNext) forward.
            form.buttonMode1.PerformClick();
            form.buttonPrevious.PerformClick();
            // From index 0, the previous button leaves the index at 0.
            Assert.Equal("TRNT", form.answerLabel.Text);
            for (int i = 0; i < 4; i++)
            {
                form.buttonNext.PerformClick();
            }
            // Four steps forward from index 0 reach index 4.
            Assert.Equal("RQYY", form.answerLabel.Text);

            form.buttonMode7.PerformClick();
            for (int i = 0; i < 4; i++)
            {
                form.buttonNext.PerformClick();
            }
            Assert.Equal("AAWW", form.answerLabel.Text);

            form.buttonMode1.PerformClick();
            // Mode 7's own steps did not change mode 1's saved index 4.
            Assert.Equal("RQYY", form.answerLabel.Text);
        });
    }

    [Fact]
    public void HiddenHintsAreSavedAndRestoredAtTheNextStart()
    {
        WithForm(form =>
        {
            form.checkBoxShowHints.Checked = false;
            Assert.False(form.answerLabel.Visible);
            Assert.False(form.detailLabel.Visible);
        });
        WithForm(form =>
        {
            // OnFormLoad unchecks the box only when the value saved under the box's text is "1",
            // so this proves the first form saved that value.
            Assert.False(form.checkBoxShowHints.Checked);
            Assert.False(form.hintCaption.Visible);
            form.checkBoxShowHints.Checked = true;
            Assert.True(form.hintCaption.Visible);
        }, keepSettings: true);
    }

    private static void Mouse(Control control, string eventMethod, MouseButtons button, int x, int y)
    {
        // Calling Control's protected OnMouseDown, OnMouseMove or OnMouseUp raises the event with
        // the given args, without a real pointer.
        typeof(Control).GetMethod(eventMethod, BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(control, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
    }

    [Fact]
    public void TheTopBarMovesTheWindowWhileTheLeftButtonIsDown()
    {
        WithForm(form =>
        {
            Point start = form.Location;
            Mouse(form.panelTopBar, "OnMouseDown", MouseButtons.Left, 10, 10);
            Mouse(form.panelTopBar, "OnMouseMove", MouseButtons.Left, 40, 30);
            // Down at (10,10), then move to (40,30): Left + 40 − 10 gives +30, and Top + 30 − 10
            // gives +20.
            Assert.Equal(new Point(start.X + 30, start.Y + 20), form.Location);

            // With no button held, the move is ignored even while dragging is set.
            Mouse(form.panelTopBar, "OnMouseMove", MouseButtons.None, 60, 60);
            Mouse(form.panelTopBar, "OnMouseUp", MouseButtons.Left, 40, 30);
            // After MouseUp clears dragging, even a left-button move leaves the window where it
            // was.
            Mouse(form.panelTopBar, "OnMouseMove", MouseButtons.Left, 80, 80);
            Assert.Equal(new Point(start.X + 30, start.Y + 20), form.Location);
        });
    }
}
