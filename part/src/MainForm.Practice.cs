using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
    private string[] practiceLines;
    private string[] letterRecord;
    private string[] wordRecord;
    private Bitmap lastPanelPicture;
    private readonly Random transitionRandom = new Random();
    private Point dragStart;
    private bool dragging;

    /// <summary>
    /// Form Load: reads the practice data, puts the practice page on the form below the top bar,
    /// restores the hint setting and queues the page's transition for once the window is shown.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        practiceLines = File.ReadAllLines(DataPath("lines.txt"));
        glyphEntries = new List<string>(File.ReadAllLines(DataPath("glyphs.txt")));
        puzzleFont = new Font(answerBox.Font.FontFamily, 36f);

        // panelPractice lies in a page of tabControlMain, which stays hidden.
        Controls.Add(panelPractice);
        panelPractice.Top = panelTopBar.Bottom;

        checkBoxShowHints.Checked = ReadSetting(checkBoxShowHints.Text) != "1";
        BeginInvoke(new MethodInvoker(() => ShowSinglePanel(panelPractice)));
    }

    /// <summary>
    /// The ten mode buttons. buttonMode0 chooses mode 0, whose name no button carries; each other
    /// button carries its mode's name as its text.
    /// </summary>
    private void OnModeClicked(object sender, EventArgs e)
    {
        Control[] modeButtons = { buttonMode0, buttonMode1, buttonMode2, buttonMode3, buttonMode4, buttonMode5, buttonMode6, buttonMode7, buttonMode8, buttonMode9 };
        int mode = Array.IndexOf(modeButtons, sender);

        modeLabel.Text = (mode == 0 ? StringResolver.Resolve(1980244629) : modeButtons[mode].Text) + "  ";
        gameMode = mode == 0 ? 5 : mode <= 6 ? 0 : mode - 5;
        CurrentWord = practiceLines[mode];
        pageKeys = new List<string>(CurrentWord.Split(' '));

        int saved;
        int.TryParse(ReadSetting(modeLabel.Text), out saved);
        int count = gameMode >= 2 && gameMode <= 4 ? pageKeys.Count : CurrentWord.Length;
        currentIndex = Math.Max(0, Math.Min(saved, count - 1));
        RefreshPuzzle();
    }

    /// <summary>
    /// retryTimer.Tick, started after a wrong answer: clears the answer for another try.
    /// </summary>
    private void OnRetryTimerTick(object sender, EventArgs e)
    {
        retryTimer.Stop();
        answerBox.Text = string.Empty;
    }

    // MouseDown, MouseMove and MouseUp of panelTopBar move the borderless window.
    private void OnTopBarMouseDown(object sender, MouseEventArgs e)
    {
        dragging = true;
        dragStart = e.Location;
    }

    private void OnTopBarMouseMove(object sender, MouseEventArgs e)
    {
        if (dragging && e.Button == MouseButtons.Left)
        {
            Location = new Point(Left + e.X - dragStart.X, Top + e.Y - dragStart.Y);
        }
    }

    private void OnTopBarMouseUp(object sender, MouseEventArgs e)
    {
        dragging = false;
    }

    private static string DataPath(string name)
    {
        return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
    }

    /// <summary>
    /// The comma-separated fields of the line of file whose first field is key; empty fields when
    /// no line has that key.
    /// </summary>
    private static string[] FindRecord(string file, string key, int fieldCount)
    {
        foreach (string line in File.ReadAllLines(DataPath(file)))
        {
            string[] record = line.Split(',');
            if (record[0] == key)
            {
                return record;
            }
        }
        string[] empty = new string[fieldCount];
        for (int i = 0; i < fieldCount; i++)
        {
            empty[i] = string.Empty;
        }
        return empty;
    }

    /// <summary>
    /// The keys, space-separated, that carry root (roots.txt: key, then its roots).
    /// </summary>
    private string GetWordsForLetter(string root)
    {
        List<string> keys = new List<string>();
        foreach (string line in File.ReadAllLines(DataPath("roots.txt")))
        {
            string[] record = line.Split(',');
            if (record[1].Contains(root))
            {
                keys.Add(record[0]);
            }
        }
        return string.Join(" ", keys);
    }

    /// <summary>
    /// The roots on key.
    /// </summary>
    private string GetWordDetail(string key)
    {
        return FindRecord("roots.txt", key, 2)[1];
    }

    /// <summary>
    /// Loads a character's line of letters.txt: the character, its full code, its simple codes of
    /// one, two and three letters, and its roots.
    /// </summary>
    private void LoadLetterCodes(string letter)
    {
        letterRecord = FindRecord("letters.txt", letter, 6);
    }

    private string GetLetterCode(string letter, int column)
    {
        return letterRecord[column + 1];
    }

    private string GetLetterDetail(string letter)
    {
        return letterRecord[5];
    }

    /// <summary>
    /// Loads a word's line of words.txt: the word and its code.
    /// </summary>
    private void LoadCodeEntry(string word)
    {
        wordRecord = FindRecord("words.txt", word, 2);
    }

    private string GetCodeAnswer(string word)
    {
        return wordRecord[1];
    }

    /// <summary>
    /// Draws the items in a row on panelContent, the one at index in red.
    /// </summary>
    private void DrawItems(IList<string> items, Font font, int index)
    {
        Bitmap image = new Bitmap(panelContent.Width, panelContent.Height);
        using (Graphics graphics = Graphics.FromImage(image))
        {
            graphics.Clear(Color.White);
            float x = 0;
            for (int i = 0; i < items.Count; i++)
            {
                graphics.DrawString(items[i], font, i == index ? Brushes.Red : Brushes.Black, x, 0);
                x += graphics.MeasureString(items[i], font).Width + 10;
            }
        }
        using (panelContent.BackgroundImage)
        {
            panelContent.BackgroundImage = image;
        }
    }

    private void DrawWordPuzzle(string line, Font font, int index)
    {
        DrawItems(Array.ConvertAll(line.ToCharArray(), c => c.ToString()), font, index);
    }

    /// <summary>
    /// Draws the line as DrawWordPuzzle does, and the current character on imagePanel.
    /// </summary>
    private void DrawLetterPuzzle(string line, Font font, int index)
    {
        DrawWordPuzzle(line, font, index);
        Bitmap image = new Bitmap(imagePanel.Width, imagePanel.Height);
        using (Graphics graphics = Graphics.FromImage(image))
        {
            graphics.Clear(Color.White);
            graphics.DrawString(line.Substring(index, 1), font, Brushes.Black, 0, 0);
        }
        using (imagePanel.BackgroundImage)
        {
            imagePanel.BackgroundImage = image;
        }
    }

    /// <summary>
    /// Draws the words on panelContent and the current word's glyphs on imagePanel, with the roots
    /// that make its code filled. A word of more than four characters shows its first three and
    /// its last.
    /// </summary>
    private void DrawCodePuzzle(List<string> keys, Font font, int index)
    {
        DrawItems(keys, font, index);
        fontFamily = font.FontFamily;
        fontEmSize = font.Size;

        string word = keys[index];
        string shown = word.Length > 4 ? word.Substring(0, 3) + word.Substring(word.Length - 1) : word;
        List<string> highlights = new List<string>();
        foreach (char c in shown)
        {
            highlights.Add(LookupFilledSubpaths(c.ToString()));
        }

        if (word.Length == 2)
        {
            DrawTwoGlyphs(imagePanel, word, highlights);
        }
        else if (word.Length == 3)
        {
            DrawThreeGlyphs(imagePanel, word, highlights);
        }
        else
        {
            DrawLetterGlyphs(imagePanel, word, highlights);
        }
    }

    private static string SettingsPath
    {
        get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.txt"); }
    }

    /// <summary>
    /// The value saved under key, or null. Settings are lines of key, tab, value.
    /// </summary>
    private static string ReadSetting(string key)
    {
        if (File.Exists(SettingsPath))
        {
            foreach (string line in File.ReadAllLines(SettingsPath))
            {
                if (line.StartsWith(key + "\t", StringComparison.Ordinal))
                {
                    return line.Substring(key.Length + 1);
                }
            }
        }
        return null;
    }

    private void SaveSetting(string key, string value)
    {
        List<string> lines = File.Exists(SettingsPath) ? new List<string>(File.ReadAllLines(SettingsPath)) : new List<string>();
        lines.RemoveAll(line => line.StartsWith(key + "\t", StringComparison.Ordinal));
        lines.Add(key + "\t" + value);
        File.WriteAllLines(SettingsPath, lines);
    }

    /// <summary>
    /// Lays overlayPanel over pic's place and plays one of the five effects on it with a picture of
    /// pic; the slide goes from the picture shown before (blank at first) to the new one.
    /// </summary>
    private void PlayPanelTransition(Panel pic)
    {
        Bitmap picture = new Bitmap(pic.Width, pic.Height);
        pic.DrawToBitmap(picture, new Rectangle(Point.Empty, pic.Size));
        Bitmap before = lastPanelPicture ?? new Bitmap(pic.Width, pic.Height);

        overlayPanel.Bounds = pic.Bounds;
        overlayPanel.Visible = true;
        overlayPanel.BringToFront();
        switch (transitionRandom.Next(5))
        {
            case 0:
                RevealRowsEffect(picture, overlayPanel);
                break;
            case 1:
                RevealColumnsEffect(picture, overlayPanel);
                break;
            case 2:
                ZoomRevealEffect(picture, overlayPanel);
                break;
            case 3:
                SpinRevealEffect(picture, overlayPanel);
                break;
            default:
                SlideWipeEffect(before, picture, overlayPanel);
                break;
        }
        lastPanelPicture = picture;
    }
}
