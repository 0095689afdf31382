using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Draws the first two characters of textS as outlined glyphs on a bitmap and shows that bitmap
    /// as the panel background. Copies sit one step apart, where step = (int)(fontEmSize * 96F /
    /// 72F) + 20 px. Digit 1 goes at columns 0 and 1, digit 2 at columns 2 and 3. highl holds one
    /// entry per digit: '|' separates the group for each copy and '-' separates subpath indices. So
    /// "0-2|1" fills subpaths 0 and 2 in the first copy and subpath 1 in the second. textS needs at
    /// least two characters, or Substring throws.
    /// </summary>
    private void DrawTwoGlyphs(Panel p, string textS, List<string> highl)
    {
        // Clears the panel on screen at once; the finished drawing appears only when
        // BackgroundImage is set at the end.
        Graphics gf = p.CreateGraphics();
        gf.Clear(Color.White);
        gf.SmoothingMode = SmoothingMode.AntiAlias;
        gf.TextRenderingHint = TextRenderingHint.AntiAlias;
        Pen mp = new Pen(Color.FromArgb(255, Color.Black));

        // Drawing into a bitmap that becomes BackgroundImage keeps the result across repaints.
        // Bitmap throws ArgumentException for a zero panel width or height. Anything past the
        // panel width is clipped, so four columns need three steps plus one glyph width (108 px
        // plus a glyph at step 36).
        Image img = new Bitmap(p.Width, p.Height);
        gf.Dispose();
        gf = Graphics.FromImage(img);
        gf.SmoothingMode = SmoothingMode.AntiAlias;
        gf.TextRenderingHint = TextRenderingHint.AntiAlias;
        mp.DashStyle = DashStyle.Solid;
        mp.Alignment = PenAlignment.Center;
        // glyphPaths is cleared so that indices in highl address only the current digit's
        // subpaths.
        glyphPaths.Clear();
        System.Drawing.Drawing2D.GraphicsPath p1 = new System.Drawing.Drawing2D.GraphicsPath();
        // Style 0 is regular. Which subpath index means which stroke depends on how this font
        // splits the character into contours.
        p1.AddString(textS.Substring(0, 1), fontFamily, 0, (int)(fontEmSize * 96F / 72F), new Point(0, 0), StringFormat.GenericDefault);

        System.Drawing.Drawing2D.GraphicsPathIterator p1i = new System.Drawing.Drawing2D.GraphicsPathIterator(p1);
        // glyphSubpathCount and glyphBounds are overwritten for each digit, so after the method they
        // describe the last digit only.
        glyphSubpathCount = p1i.SubpathCount;
        glyphBounds = Rectangle.Round(p1.GetBounds());

        bool bo = true;
        for (int j = 0; j < p1i.SubpathCount; j++)
        {
            System.Drawing.Drawing2D.GraphicsPath p2 = new System.Drawing.Drawing2D.GraphicsPath();

            // Each call copies the next contour into p2. The list order is the order the path
            // holds the contours, and that order is what the indices in highl refer to.
            p1i.NextSubpath(p2, out bo);
            glyphPaths.Add(p2);
        }

        System.Drawing.Drawing2D.GraphicsPath g1 = new System.Drawing.Drawing2D.GraphicsPath();
        System.Drawing.Drawing2D.GraphicsPath g2 = new System.Drawing.Drawing2D.GraphicsPath();
        System.Drawing.Drawing2D.GraphicsPath g3 = new System.Drawing.Drawing2D.GraphicsPath();
        System.Drawing.Drawing2D.GraphicsPath g4 = new System.Drawing.Drawing2D.GraphicsPath();

        List<System.Drawing.Drawing2D.GraphicsPath> paths2 = new List<System.Drawing.Drawing2D.GraphicsPath>();
        List<string> stringhl = new List<string>();

        // With no entries, stringhl stays empty and digit 1 is drawn as outlines only.
        if (highl.Count >= 1)
        {
            // Splits path according to number
            string[] hl1 = highl[0].Split('|');

            for (int i = 0; i < hl1.Length; i++)
            {
                stringhl.Add(hl1[i]);
            }
        }

        // Draw shape
        int d_i = 2;

        foreach (System.Drawing.Drawing2D.GraphicsPath pfull in glyphPaths)
        {
            g1.AddPath(pfull, true);
        }
        gf.DrawPath(mp, g1);
        // Filling white after stroking covers the inside of the outline, and the centred pen
        // leaves the outer half of the stroke visible. Black highlights must be painted after this
        // fill, or it would hide them.
        gf.FillPath(Brushes.White, g1);

        // Highlight second row of division
        {
            int it = 1;

            g4 = (System.Drawing.Drawing2D.GraphicsPath)(g1).Clone();
            // Additionaly move to the right by one em height
            PointF[] gpp = g4.PathPoints;
            byte[] gpt = g4.PathTypes;

            for (int i = 0; i < gpp.Length; i++)
            {
                // The point size becomes pixels at 96 DPI and is truncated before the 20 px gap is
                // added. Example: fontEmSize 12 gives 16 px, a step of 36. fontEmSize 10 gives
                // (int)13.33 = 13, a step of 33.
                gpp[i].X += (int)(fontEmSize * 96F / 72F) + 20;
            }
            // PathPoints and PathTypes return copies, so the shift above only takes effect in a
            // path built anew from both arrays. The two arrays must keep the same length and
            // order.
            System.Drawing.Drawing2D.GraphicsPath pfull2 = new System.Drawing.Drawing2D.GraphicsPath(
            gpp,
            gpt
            );
            gf.DrawPath(mp, pfull2);
            gf.FillPath(Brushes.White, pfull2);

            {
                // Creates all of these paths, to render them
                {
                    if (stringhl.Count >= 1)
                    {
                        it = 1;

                        if (d_i >= 1)
                        {
                            // Splits path according to number
                            string[] ghl1 = stringhl[0].Split('-');

                            for (int i = 0; i < ghl1.Length; i++)
                            {
                                // Checks each string to see if it parses to an int
                                int a = -1;
                                bool parseIsGood = Int32.TryParse(ghl1[i], out a);

                                if (parseIsGood)
                                {
                                    // The index must be below glyphPaths.Count for this digit, or
                                    // the indexer throws ArgumentOutOfRangeException. Tokens that
                                    // do not parse, such as the empty one from "0--1" or from a
                                    // trailing '-', are skipped. A negative index cannot arrive,
                                    // because '-' is the separator.
                                    g4 = (System.Drawing.Drawing2D.GraphicsPath)(glyphPaths[a]).Clone();

                                    gpp = g4.PathPoints;
                                    gpt = g4.PathTypes;

                                    pfull2 = new System.Drawing.Drawing2D.GraphicsPath(
                                    gpp,
                                    gpt
                                    );
                                    g2.AddPath(pfull2, true);
                                    pfull2.Dispose();
                                }

                            }
                        }

                        mp.Color = Color.Black;
                        gf.DrawPath(mp, g2);
                        gf.FillPath(Brushes.Black, g2);
                    }

                    // 1st number in 2nd row
                    {
                        if (stringhl.Count >= 2)
                        {
                            it = 2;

                            if (d_i >= 2)
                            {
                                // Splits path according to number
                                string[] ghl1 = stringhl[1].Split('-');

                                for (int i = 0; i < ghl1.Length; i++)
                                {
                                    // Checks each string to see if it parses to an int
                                    int a = -1;
                                    bool parseIsGood = Int32.TryParse(ghl1[i], out a);

                                    if (parseIsGood)
                                    {
                                        g4 = (System.Drawing.Drawing2D.GraphicsPath)(glyphPaths[a]).Clone();

                                        gpp = g4.PathPoints;
                                        gpt = g4.PathTypes;

                                        // Move to the right by additional (fontEmSize * 96F / 72F) + 20) * (it - 1)
                                        for (int k = 0; k < gpp.Length; k++)
                                        {
                                            // With it = 2 this is one step, placing the second
                                            // group over the copy at column 1.
                                            gpp[k].X += ((int)(fontEmSize * 96F / 72F) + 20) * (it - 1);
                                        }

                                        pfull2 = new System.Drawing.Drawing2D.GraphicsPath(
                                        gpp,
                                        gpt
                                        );
                                        g3.AddPath(pfull2, true);
                                        pfull2.Dispose();
                                    }

                                }
                            }

                            gf.DrawPath(mp, g3);
                            gf.FillPath(Brushes.Black, g3);
                        }

                    }

                }
            }

            // remainder
            glyphPaths.Clear();
            // Cleared so digit 1's groups are not read as digit 2's.
            stringhl.Clear();

            // Render second glyph in textS as path

            p1 = new System.Drawing.Drawing2D.GraphicsPath();
            p1.AddString(textS.Substring(1, 1), fontFamily, 0, (int)(fontEmSize * 96F / 72F), new Point(0, 0), StringFormat.GenericDefault);

            // Split text into paths called subpaths which are the curved paths between "corners" also needed for color changing some parts

            p1i = new System.Drawing.Drawing2D.GraphicsPathIterator(p1);
            glyphSubpathCount = p1i.SubpathCount;
            glyphBounds = Rectangle.Round(p1.GetBounds());

            for (int j = 0; j < p1i.SubpathCount; j++)
            {
                System.Drawing.Drawing2D.GraphicsPath p2 = new System.Drawing.Drawing2D.GraphicsPath();

                p1i.NextSubpath(p2, out bo);
                glyphPaths.Add(p2);
            }

            g1 = new System.Drawing.Drawing2D.GraphicsPath();
            g2 = new System.Drawing.Drawing2D.GraphicsPath();
            g3 = new System.Drawing.Drawing2D.GraphicsPath();
            g4 = new System.Drawing.Drawing2D.GraphicsPath();

            paths2.Clear();
            // With fewer than two entries, digit 2 gets outlines only.
            if (highl.Count >= 2)
            {
                // Splits path according to number
                string[] hl1 = highl[1].Split('|');

                for (int i = 0; i < hl1.Length; i++)
                {
                    stringhl.Add(hl1[i]);
                }
            }

            g1.Reset();
            foreach (System.Drawing.Drawing2D.GraphicsPath pfull in glyphPaths)
            {
                g1.AddPath(pfull, true);
            }

            // Draw shape

            it = 1;

            g4 = (System.Drawing.Drawing2D.GraphicsPath)(g1).Clone();
            gpp = g4.PathPoints;
            gpt = g4.PathTypes;

            // Move to the right by additional (fontEmSize * 96F / 72F) + 20) * 2
            for (int i = 0; i < gpp.Length; i++)
            {
                // Column 2 is two steps right, 72 px at step 36.
                gpp[i].X += ((int)(fontEmSize * 96F / 72F) + 20) * 2;
            }
            pfull2 = new System.Drawing.Drawing2D.GraphicsPath(
            gpp,
            gpt
            );
            gf.DrawPath(mp, pfull2);
            gf.FillPath(Brushes.White, pfull2);

            // Move to the right by additional (fontEmSize * 96F / 72F) + 20)
            for (int i = 0; i < gpp.Length; i++)
            {
                // gpp already carries the two-step shift, so one more step puts this copy at
                // column 3 (108 px at step 36).
                gpp[i].X += (int)(fontEmSize * 96F / 72F) + 20;
            }
            pfull2 = new System.Drawing.Drawing2D.GraphicsPath(
            gpp,
            gpt
            );
            gf.DrawPath(mp, pfull2);
            gf.FillPath(Brushes.White, pfull2);

            {
                // Creates all of these paths, to render them
                {
                    if (stringhl.Count >= 1)
                    {
                        it = 1;

                        if (d_i >= 1)
                        {
                            // Splits path according to number
                            string[] ghl1 = stringhl[0].Split('-');

                            for (int i = 0; i < ghl1.Length; i++)
                            {
                                // Checks each string to see if it parses to an int
                                int a = -1;
                                bool parseIsGood = Int32.TryParse(ghl1[i], out a);

                                if (parseIsGood)
                                {
                                    g4 = (System.Drawing.Drawing2D.GraphicsPath)(glyphPaths[a]).Clone();

                                    gpp = g4.PathPoints;
                                    gpt = g4.PathTypes;

                                    // Move to the right by additional (fontEmSize * 96F / 72F) + 20) * (it + 1)
                                    for (int k = 0; k < gpp.Length; k++)
                                    {
                                        // it + 1 is 2 here, matching the copy at column 2.
                                        gpp[k].X += ((int)(fontEmSize * 96F / 72F) + 20) * (it + 1);
                                    }

                                    pfull2 = new System.Drawing.Drawing2D.GraphicsPath(
                                    gpp,
                                    gpt
                                    );
                                    g2.AddPath(pfull2, true);
                                    pfull2.Dispose();
                                }

                            }
                        }

                        mp.Color = Color.Black;
                        gf.DrawPath(mp, g2);
                        gf.FillPath(Brushes.Black, g2);
                    }

                    // 1st number in remainder row
                    {
                        if (stringhl.Count >= 2)
                        {
                            it = 2;

                            if (d_i >= 2)
                            {
                                // Splits path according to number
                                string[] ghl1 = stringhl[1].Split('-');

                                for (int i = 0; i < ghl1.Length; i++)
                                {
                                    // Checks each string to see if it parses to an int
                                    int a = -1;
                                    bool parseIsGood = Int32.TryParse(ghl1[i], out a);

                                    if (parseIsGood)
                                    {
                                        g4 = (System.Drawing.Drawing2D.GraphicsPath)(glyphPaths[a]).Clone();

                                        gpp = g4.PathPoints;
                                        gpt = g4.PathTypes;

                                        // Move to the right by additional (fontEmSize * 96F / 72F) + 20) * (it + 1)
                                        for (int k = 0; k < gpp.Length; k++)
                                        {
                                            // it + 1 is 3 here, matching the copy at column 3.
                                            gpp[k].X += ((int)(fontEmSize * 96F / 72F) + 20) * (it + 1);
                                        }

                                        pfull2 = new System.Drawing.Drawing2D.GraphicsPath(
                                        gpp,
                                        gpt
                                        );
                                        g3.AddPath(pfull2, true);
                                        pfull2.Dispose();
                                    }

                                }
                            }

                            gf.DrawPath(mp, g3);
                            gf.FillPath(Brushes.Black, g3);
                        }


                        // Reached whether or not any groups were given, so the panel always
                        // receives the new image. The image shown before is released once it
                        // is replaced.
                        using (p.BackgroundImage)
                        {
                            p.BackgroundImage = img;
                        }

                        gf.Dispose();
                        mp.Dispose();
                    }

                }
            }
        }
    }

    /// <summary>
    /// Same scheme for three characters of textS. Digit 1 sits at column 0, digit 2 at column 1,
    /// and digit 3 at columns 2 and 3. textS needs at least three characters. Digits 1 and 2 read
    /// only the first '|' group of their highl entry.
    /// </summary>
    private void DrawThreeGlyphs(Panel p, string textS, List<string> highl)
    {
        Graphics gf = p.CreateGraphics();
        gf.Clear(Color.White);
        gf.SmoothingMode = SmoothingMode.AntiAlias;
        gf.TextRenderingHint = TextRenderingHint.AntiAlias;
        Pen mp = new Pen(Color.FromArgb(255, Color.Black));

        Image img = new Bitmap(p.Width, p.Height);
        gf.Dispose();
        gf = Graphics.FromImage(img);
        gf.SmoothingMode = SmoothingMode.AntiAlias;
        gf.TextRenderingHint = TextRenderingHint.AntiAlias;
        mp.DashStyle = DashStyle.Solid;
        mp.Alignment = PenAlignment.Center;
        glyphPaths.Clear();
        System.Drawing.Drawing2D.GraphicsPath p1 = new System.Drawing.Drawing2D.GraphicsPath();
        p1.AddString(textS.Substring(0, 1), fontFamily, 0, (int)(fontEmSize * 96F / 72F), new Point(0, 0), StringFormat.GenericDefault);

        System.Drawing.Drawing2D.GraphicsPathIterator p1i = new System.Drawing.Drawing2D.GraphicsPathIterator(p1);
        glyphSubpathCount = p1i.SubpathCount;
        glyphBounds = Rectangle.Round(p1.GetBounds());

        bool bo = true;
        for (int j = 0; j < p1i.SubpathCount; j++)
        {
            System.Drawing.Drawing2D.GraphicsPath p2 = new System.Drawing.Drawing2D.GraphicsPath();

            p1i.NextSubpath(p2, out bo);
            glyphPaths.Add(p2);
        }

        System.Drawing.Drawing2D.GraphicsPath g1 = new System.Drawing.Drawing2D.GraphicsPath();
        System.Drawing.Drawing2D.GraphicsPath g2 = new System.Drawing.Drawing2D.GraphicsPath();
        System.Drawing.Drawing2D.GraphicsPath g3 = new System.Drawing.Drawing2D.GraphicsPath();
        System.Drawing.Drawing2D.GraphicsPath g4 = new System.Drawing.Drawing2D.GraphicsPath();

        List<System.Drawing.Drawing2D.GraphicsPath> paths2 = new List<System.Drawing.Drawing2D.GraphicsPath>();
        List<string> stringhl = new List<string>();

        if (highl.Count >= 1)
        {
            // Splits path according to number
            string[] hl1 = highl[0].Split('|');

            for (int i = 0; i < hl1.Length; i++)
            {
                stringhl.Add(hl1[i]);
            }
        }

        int d_i = 2;
        int it = 1;
        PointF[] gpp;
        byte[] gpt;
        System.Drawing.Drawing2D.GraphicsPath pfull2;

        foreach (System.Drawing.Drawing2D.GraphicsPath pfull in glyphPaths)
        {
            g1.AddPath(pfull, true);
        }
        // Draw shape
        gf.DrawPath(mp, g1);
        gf.FillPath(Brushes.White, g1);

        // Highlight first row of remainder
        {
            // Digit 1's first group is painted whenever at least one group exists.
            if (stringhl.Count >= 1)
            {
                it = 1;

                if (d_i >= 1)
                {
                    // Splits path according to number
                    string[] ghl1 = stringhl[0].Split('-');

                    for (int i = 0; i < ghl1.Length; i++)
                    {
                        // Checks each string to see if it parses to an int
                        int a = -1;
                        bool parseIsGood = Int32.TryParse(ghl1[i], out a);

                        if (parseIsGood)
                        {
                            // No shift: digit 1 has a single copy at column 0.
                            g4 = (System.Drawing.Drawing2D.GraphicsPath)(glyphPaths[a]).Clone();

                            gpp = g4.PathPoints;
                            gpt = g4.PathTypes;

                            pfull2 = new System.Drawing.Drawing2D.GraphicsPath(
                            gpp,
                            gpt
                            );
                            g2.AddPath(pfull2, true);
                            pfull2.Dispose();
                        }

                    }
                }

                mp.Color = Color.Black;
                gf.DrawPath(mp, g2);
                gf.FillPath(Brushes.Black, g2);
            }
        }

        glyphPaths.Clear();
        stringhl.Clear();

        // Render second glyph in textS as path

        p1 = new System.Drawing.Drawing2D.GraphicsPath();
        p1.AddString(textS.Substring(1, 1), fontFamily, 0, (int)(fontEmSize * 96F / 72F), new Point(0, 0), StringFormat.GenericDefault);

        // Split text into paths called subpaths which are the curved paths between "corners" also needed for color changing some parts

        p1i = new System.Drawing.Drawing2D.GraphicsPathIterator(p1);
        glyphSubpathCount = p1i.SubpathCount;
        glyphBounds = Rectangle.Round(p1.GetBounds());

        for (int j = 0; j < p1i.SubpathCount; j++)
        {
            System.Drawing.Drawing2D.GraphicsPath p2 = new System.Drawing.Drawing2D.GraphicsPath();

            p1i.NextSubpath(p2, out bo);
            glyphPaths.Add(p2);
        }

        g1 = new System.Drawing.Drawing2D.GraphicsPath();
        g2 = new System.Drawing.Drawing2D.GraphicsPath();
        g3 = new System.Drawing.Drawing2D.GraphicsPath();
        g4 = new System.Drawing.Drawing2D.GraphicsPath();

        paths2.Clear();
        // With fewer than two entries, digit 2 gets outlines only.
        if (highl.Count >= 2)
        {
            // Splits path according to number
            string[] hl1 = highl[1].Split('|');

            for (int i = 0; i < hl1.Length; i++)
            {
                stringhl.Add(hl1[i]);
            }
        }

        foreach (System.Drawing.Drawing2D.GraphicsPath pfull in glyphPaths)
        {
            g1.AddPath(pfull, true);
        }

        // Draw shape

        g4 = (System.Drawing.Drawing2D.GraphicsPath)(g1).Clone();
        // Additionaly move of one em height to the right
        gpp = g4.PathPoints;
        gpt = g4.PathTypes;

        // Move to the right by additional (fontEmSize * 96F / 72F) + 20)
        for (int i = 0; i < gpp.Length; i++)
        {
            // Digit 2 has a single copy, one step right at column 1.
            gpp[i].X += (int)(fontEmSize * 96F / 72F) + 20;
        }
        pfull2 = new System.Drawing.Drawing2D.GraphicsPath(
        gpp,
        gpt
        );
        gf.DrawPath(mp, pfull2);
        gf.FillPath(Brushes.White, pfull2);

        // Highlight first number in remainder row
        {
            if (stringhl.Count >= 1)
            {
                it = 1;

                if (d_i >= 1)
                {

                    // Creates all of these paths, to render them
                    // Splits path according to number
                    string[] ghl1 = stringhl[0].Split('-');

                    for (int i = 0; i < ghl1.Length; i++)
                    {
                        // Checks each string to see if it parses to an int
                        int a = -1;
                        bool parseIsGood = Int32.TryParse(ghl1[i], out a);

                        if (parseIsGood)
                        {
                            g4 = (System.Drawing.Drawing2D.GraphicsPath)(glyphPaths[a]).Clone();

                            gpp = g4.PathPoints;
                            gpt = g4.PathTypes;

                            // Move to the right by additional (fontEmSize * 96F / 72F) + 20)
                            for (int k = 0; k < gpp.Length; k++)
                            {
                                // One step, matching digit 2's copy at column 1.
                                gpp[k].X += (int)(fontEmSize * 96F / 72F) + 20;
                            }

                            pfull2 = new System.Drawing.Drawing2D.GraphicsPath(
                            gpp,
                            gpt
                            );
                            g2.AddPath(pfull2, true);
                            pfull2.Dispose();
                        }

                    }
                }

                mp.Color = Color.Black;
                gf.DrawPath(mp, g2);
                gf.FillPath(Brushes.Black, g2);
            }

        }

        // Render third glyph in textS as path

        glyphPaths.Clear();
        // Cleared so digit 2's groups are not read as digit 3's.
        stringhl.Clear();

        p1 = new System.Drawing.Drawing2D.GraphicsPath();
        p1.AddString(textS.Substring(2, 1), fontFamily, 0, (int)(fontEmSize * 96F / 72F), new Point(0, 0), StringFormat.GenericDefault);

        // Split text into paths called subpaths which are the curved paths between "corners" also needed for color changing some parts

        p1i = new System.Drawing.Drawing2D.GraphicsPathIterator(p1);
        glyphSubpathCount = p1i.SubpathCount;
        glyphBounds = Rectangle.Round(p1.GetBounds());

        for (int j = 0; j < p1i.SubpathCount; j++)
        {
            System.Drawing.Drawing2D.GraphicsPath p2 = new System.Drawing.Drawing2D.GraphicsPath();

            p1i.NextSubpath(p2, out bo);
            glyphPaths.Add(p2);
        }

        g1 = new System.Drawing.Drawing2D.GraphicsPath();
        g2 = new System.Drawing.Drawing2D.GraphicsPath();
        g3 = new System.Drawing.Drawing2D.GraphicsPath();
        g4 = new System.Drawing.Drawing2D.GraphicsPath();

        paths2.Clear();
        // With fewer than three entries, digit 3 gets outlines only.
        if (highl.Count >= 3)
        {
            // Splits path according to number
            string[] hl1 = highl[2].Split('|');

            for (int i = 0; i < hl1.Length; i++)
            {
                stringhl.Add(hl1[i]);
            }
        }

        g1.Reset();
        foreach (System.Drawing.Drawing2D.GraphicsPath pfull in glyphPaths)
        {
            g1.AddPath(pfull, true);
        }

        // Draw shape

        it = 1;

        g4 = (System.Drawing.Drawing2D.GraphicsPath)(g1).Clone();
        // Additionaly move of two em height to the right
        gpp = g4.PathPoints;
        gpt = g4.PathTypes;

        // Move to the right by additional (fontEmSize * 96F / 72F) + 20) * 2
        for (int i = 0; i < gpp.Length; i++)
        {
            // Column 2 for digit 3, two steps right.
            gpp[i].X += ((int)(fontEmSize * 96F / 72F) + 20) * 2;
        }
        pfull2 = new System.Drawing.Drawing2D.GraphicsPath(
        gpp,
        gpt
        );
        gf.DrawPath(mp, pfull2);
        gf.FillPath(Brushes.White, pfull2);

        // Move to the right by additional (fontEmSize * 96F / 72F) + 20)
        for (int i = 0; i < gpp.Length; i++)
        {
            // gpp already holds the two-step shift, so adding one step places this copy at column
            // 3.
            gpp[i].X += (int)(fontEmSize * 96F / 72F) + 20;
        }
        pfull2 = new System.Drawing.Drawing2D.GraphicsPath(
        gpp,
        gpt
        );
        gf.DrawPath(mp, pfull2);
        gf.FillPath(Brushes.White, pfull2);

        {
            // Creates all of these paths, to render them
            {
                if (stringhl.Count >= 1)
                {
                    it = 1;

                    if (d_i >= 1)
                    {
                        // Splits path according to number
                        string[] ghl1 = stringhl[0].Split('-');

                        for (int i = 0; i < ghl1.Length; i++)
                        {
                            // Checks each string to see if it parses to an int
                            int a = -1;
                            bool parseIsGood = Int32.TryParse(ghl1[i], out a);

                            if (parseIsGood)
                            {
                                g4 = (System.Drawing.Drawing2D.GraphicsPath)(glyphPaths[a]).Clone();

                                gpp = g4.PathPoints;
                                gpt = g4.PathTypes;

                                // Move to the right by additional (fontEmSize * 96F / 72F) + 20) * (it + 1)
                                for (int k = 0; k < gpp.Length; k++)
                                {
                                    // it + 1 is 2, matching digit 3's copy at column 2.
                                    gpp[k].X += ((int)(fontEmSize * 96F / 72F) + 20) * (it + 1);
                                }

                                pfull2 = new System.Drawing.Drawing2D.GraphicsPath(
                                gpp,
                                gpt
                                );
                                g2.AddPath(pfull2, true);
                                pfull2.Dispose();
                            }

                        }
                    }

                    mp.Color = Color.Black;
                    gf.DrawPath(mp, g2);
                    gf.FillPath(Brushes.Black, g2);
                }

                // 2nd number in remainder row
                {
                    if (stringhl.Count >= 2)
                    {
                        it = 2;

                        if (d_i >= 2)
                        {
                            // Splits path according to number
                            string[] ghl1 = stringhl[1].Split('-');

                            for (int i = 0; i < ghl1.Length; i++)
                            {
                                // Checks each string to see if it parses to an int
                                int a = -1;
                                bool parseIsGood = Int32.TryParse(ghl1[i], out a);

                                if (parseIsGood)
                                {
                                    g4 = (System.Drawing.Drawing2D.GraphicsPath)(glyphPaths[a]).Clone();

                                    gpp = g4.PathPoints;
                                    gpt = g4.PathTypes;

                                    // Move to the right by additional (fontEmSize * 96F / 72F) + 20) * (it + 1)
                                    for (int k = 0; k < gpp.Length; k++)
                                    {
                                        // it + 1 is 3, matching digit 3's copy at column 3.
                                        gpp[k].X += ((int)(fontEmSize * 96F / 72F) + 20) * (it + 1);
                                    }

                                    pfull2 = new System.Drawing.Drawing2D.GraphicsPath(
                                    gpp,
                                    gpt
                                    );
                                    g3.AddPath(pfull2, true);
                                    pfull2.Dispose();
                                }

                            }
                        }

                        gf.DrawPath(mp, g3);
                        gf.FillPath(Brushes.Black, g3);
                    }

                    // Reached whether or not any groups were given, so the panel always receives
                    // the new image. The image shown before is released once it is replaced.
                    using (p.BackgroundImage)
                    {
                        p.BackgroundImage = img;
                    }

                    gf.Dispose();
                    mp.Dispose();
                }

            }
        }
    }
}
