using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Draws the first two characters of word as outlined glyphs on a bitmap and shows that bitmap
    /// as the panel background. Copies sit one step apart, where step = (int)(fontEmSize * 96F /
    /// 72F) + 20 px. Digit 1 goes at columns 0 and 1, digit 2 at columns 2 and 3. highlights holds one
    /// entry per digit: '|' separates the group for each copy and '-' separates subpath indices. So
    /// "0-2|1" fills subpaths 0 and 2 in the first copy and subpath 1 in the second. word needs at
    /// least two characters, or Substring throws.
    /// </summary>
    private void DrawTwoGlyphs(Panel panel, string word, List<string> highlights)
    {
        // Clears the panel on screen at once; the finished drawing appears only when
        // BackgroundImage is set at the end.
        Graphics graphics = panel.CreateGraphics();
        graphics.Clear(Color.White);
        graphics.SmoothingMode = SmoothingMode.AntiAlias;
        graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
        Pen pen = new Pen(Color.FromArgb(255, Color.Black));

        // Drawing into a bitmap that becomes BackgroundImage keeps the result across repaints.
        // Bitmap throws ArgumentException for a zero panel width or height. Anything past the
        // panel width is clipped, so four columns need three steps plus one glyph width (108 px
        // plus a glyph at step 36).
        Image image = new Bitmap(panel.Width, panel.Height);
        graphics.Dispose();
        graphics = Graphics.FromImage(image);
        graphics.SmoothingMode = SmoothingMode.AntiAlias;
        graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
        pen.DashStyle = DashStyle.Solid;
        pen.Alignment = PenAlignment.Center;
        // glyphPaths is cleared so that indices in highlights address only the current digit's
        // subpaths.
        glyphPaths.Clear();
        System.Drawing.Drawing2D.GraphicsPath glyphPath = new System.Drawing.Drawing2D.GraphicsPath();
        // Style 0 is regular. Which subpath index means which stroke depends on how this font
        // splits the character into contours.
        glyphPath.AddString(word.Substring(0, 1), fontFamily, 0, (int)(fontEmSize * 96F / 72F), new Point(0, 0), StringFormat.GenericDefault);

        System.Drawing.Drawing2D.GraphicsPathIterator subpathIterator = new System.Drawing.Drawing2D.GraphicsPathIterator(glyphPath);
        // glyphSubpathCount and glyphBounds are overwritten for each digit, so after the method they
        // describe the last digit only.
        glyphSubpathCount = subpathIterator.SubpathCount;
        glyphBounds = Rectangle.Round(glyphPath.GetBounds());

        bool isClosed = true;
        for (int j = 0; j < subpathIterator.SubpathCount; j++)
        {
            System.Drawing.Drawing2D.GraphicsPath subpath = new System.Drawing.Drawing2D.GraphicsPath();

            // Each call copies the next contour into subpath. The list order is the order the path
            // holds the contours, and that order is what the indices in highlights refer to.
            subpathIterator.NextSubpath(subpath, out isClosed);
            glyphPaths.Add(subpath);
        }

        System.Drawing.Drawing2D.GraphicsPath outline = new System.Drawing.Drawing2D.GraphicsPath();
        System.Drawing.Drawing2D.GraphicsPath fillPath = new System.Drawing.Drawing2D.GraphicsPath();
        System.Drawing.Drawing2D.GraphicsPath secondFillPath = new System.Drawing.Drawing2D.GraphicsPath();
        System.Drawing.Drawing2D.GraphicsPath clonePath = new System.Drawing.Drawing2D.GraphicsPath();

        List<string> groups = new List<string>();

        // With no entries, groups stays empty and digit 1 is drawn as outlines only.
        if (highlights.Count >= 1)
        {
            // Splits path according to number
            string[] groupTexts = highlights[0].Split('|');

            for (int i = 0; i < groupTexts.Length; i++)
            {
                groups.Add(groupTexts[i]);
            }
        }

        // Draw shape
        int maxGroups = 2;

        foreach (System.Drawing.Drawing2D.GraphicsPath path in glyphPaths)
        {
            outline.AddPath(path, true);
        }
        graphics.DrawPath(pen, outline);
        // Filling white after stroking covers the inside of the outline, and the centred pen
        // leaves the outer half of the stroke visible. Black highlights must be painted after this
        // fill, or it would hide them.
        graphics.FillPath(Brushes.White, outline);

        // Highlight second row of division
        {
            int groupNumber = 1;

            clonePath = (System.Drawing.Drawing2D.GraphicsPath)(outline).Clone();
            // Additionaly move to the right by one em height
            PointF[] points = clonePath.PathPoints;
            byte[] types = clonePath.PathTypes;

            for (int i = 0; i < points.Length; i++)
            {
                // The point size becomes pixels at 96 DPI and is truncated before the 20 px gap is
                // added. Example: fontEmSize 12 gives 16 px, a step of 36. fontEmSize 10 gives
                // (int)13.33 = 13, a step of 33.
                points[i].X += (int)(fontEmSize * 96F / 72F) + 20;
            }
            // PathPoints and PathTypes return copies, so the shift above only takes effect in a
            // path built anew from both arrays. The two arrays must keep the same length and
            // order.
            System.Drawing.Drawing2D.GraphicsPath shiftedPath = new System.Drawing.Drawing2D.GraphicsPath(
            points,
            types
            );
            graphics.DrawPath(pen, shiftedPath);
            graphics.FillPath(Brushes.White, shiftedPath);

            {
                // Creates all of these paths, to render them
                {
                    if (groups.Count >= 1)
                    {
                        groupNumber = 1;

                        if (maxGroups >= 1)
                        {
                            // Splits path according to number
                            string[] indexTexts = groups[0].Split('-');

                            for (int i = 0; i < indexTexts.Length; i++)
                            {
                                // Checks each string to see if it parses to an int
                                int index = -1;
                                if (Int32.TryParse(indexTexts[i], out index))
                                {
                                    // The index must be below glyphPaths.Count for this digit, or
                                    // the indexer throws ArgumentOutOfRangeException. Tokens that
                                    // do not parse, such as the empty one from "0--1" or from a
                                    // trailing '-', are skipped. A negative index cannot arrive,
                                    // because '-' is the separator.
                                    clonePath = (System.Drawing.Drawing2D.GraphicsPath)(glyphPaths[index]).Clone();

                                    points = clonePath.PathPoints;
                                    types = clonePath.PathTypes;

                                    shiftedPath = new System.Drawing.Drawing2D.GraphicsPath(
                                    points,
                                    types
                                    );
                                    fillPath.AddPath(shiftedPath, true);
                                    shiftedPath.Dispose();
                                }

                            }
                        }

                        pen.Color = Color.Black;
                        graphics.DrawPath(pen, fillPath);
                        graphics.FillPath(Brushes.Black, fillPath);
                    }

                    // 1st number in 2nd row
                    {
                        if (groups.Count >= 2)
                        {
                            groupNumber = 2;

                            if (maxGroups >= 2)
                            {
                                // Splits path according to number
                                string[] indexTexts = groups[1].Split('-');

                                for (int i = 0; i < indexTexts.Length; i++)
                                {
                                    // Checks each string to see if it parses to an int
                                    int index = -1;
                                    if (Int32.TryParse(indexTexts[i], out index))
                                    {
                                        clonePath = (System.Drawing.Drawing2D.GraphicsPath)(glyphPaths[index]).Clone();

                                        points = clonePath.PathPoints;
                                        types = clonePath.PathTypes;

                                        // Move to the right by additional (fontEmSize * 96F / 72F) + 20) * (groupNumber - 1)
                                        for (int k = 0; k < points.Length; k++)
                                        {
                                            // With groupNumber = 2 this is one step, placing the second
                                            // group over the copy at column 1.
                                            points[k].X += ((int)(fontEmSize * 96F / 72F) + 20) * (groupNumber - 1);
                                        }

                                        shiftedPath = new System.Drawing.Drawing2D.GraphicsPath(
                                        points,
                                        types
                                        );
                                        secondFillPath.AddPath(shiftedPath, true);
                                        shiftedPath.Dispose();
                                    }

                                }
                            }

                            graphics.DrawPath(pen, secondFillPath);
                            graphics.FillPath(Brushes.Black, secondFillPath);
                        }

                    }

                }
            }

            // remainder
            glyphPaths.Clear();
            // Cleared so digit 1's groups are not read as digit 2's.
            groups.Clear();

            // Render second glyph in word as path

            glyphPath = new System.Drawing.Drawing2D.GraphicsPath();
            glyphPath.AddString(word.Substring(1, 1), fontFamily, 0, (int)(fontEmSize * 96F / 72F), new Point(0, 0), StringFormat.GenericDefault);

            // Split text into paths called subpaths which are the curved paths between "corners" also needed for color changing some parts

            subpathIterator = new System.Drawing.Drawing2D.GraphicsPathIterator(glyphPath);
            glyphSubpathCount = subpathIterator.SubpathCount;
            glyphBounds = Rectangle.Round(glyphPath.GetBounds());

            for (int j = 0; j < subpathIterator.SubpathCount; j++)
            {
                System.Drawing.Drawing2D.GraphicsPath subpath = new System.Drawing.Drawing2D.GraphicsPath();

                subpathIterator.NextSubpath(subpath, out isClosed);
                glyphPaths.Add(subpath);
            }

            outline = new System.Drawing.Drawing2D.GraphicsPath();
            fillPath = new System.Drawing.Drawing2D.GraphicsPath();
            secondFillPath = new System.Drawing.Drawing2D.GraphicsPath();
            clonePath = new System.Drawing.Drawing2D.GraphicsPath();

            // With fewer than two entries, digit 2 gets outlines only.
            if (highlights.Count >= 2)
            {
                // Splits path according to number
                string[] groupTexts = highlights[1].Split('|');

                for (int i = 0; i < groupTexts.Length; i++)
                {
                    groups.Add(groupTexts[i]);
                }
            }

            outline.Reset();
            foreach (System.Drawing.Drawing2D.GraphicsPath path in glyphPaths)
            {
                outline.AddPath(path, true);
            }

            // Draw shape

            groupNumber = 1;

            clonePath = (System.Drawing.Drawing2D.GraphicsPath)(outline).Clone();
            points = clonePath.PathPoints;
            types = clonePath.PathTypes;

            // Move to the right by additional (fontEmSize * 96F / 72F) + 20) * 2
            for (int i = 0; i < points.Length; i++)
            {
                // Column 2 is two steps right, 72 px at step 36.
                points[i].X += ((int)(fontEmSize * 96F / 72F) + 20) * 2;
            }
            shiftedPath = new System.Drawing.Drawing2D.GraphicsPath(
            points,
            types
            );
            graphics.DrawPath(pen, shiftedPath);
            graphics.FillPath(Brushes.White, shiftedPath);

            // Move to the right by additional (fontEmSize * 96F / 72F) + 20)
            for (int i = 0; i < points.Length; i++)
            {
                // points already carries the two-step shift, so one more step puts this copy at
                // column 3 (108 px at step 36).
                points[i].X += (int)(fontEmSize * 96F / 72F) + 20;
            }
            shiftedPath = new System.Drawing.Drawing2D.GraphicsPath(
            points,
            types
            );
            graphics.DrawPath(pen, shiftedPath);
            graphics.FillPath(Brushes.White, shiftedPath);

            {
                // Creates all of these paths, to render them
                {
                    if (groups.Count >= 1)
                    {
                        groupNumber = 1;

                        if (maxGroups >= 1)
                        {
                            // Splits path according to number
                            string[] indexTexts = groups[0].Split('-');

                            for (int i = 0; i < indexTexts.Length; i++)
                            {
                                // Checks each string to see if it parses to an int
                                int index = -1;
                                if (Int32.TryParse(indexTexts[i], out index))
                                {
                                    clonePath = (System.Drawing.Drawing2D.GraphicsPath)(glyphPaths[index]).Clone();

                                    points = clonePath.PathPoints;
                                    types = clonePath.PathTypes;

                                    // Move to the right by additional (fontEmSize * 96F / 72F) + 20) * (groupNumber + 1)
                                    for (int k = 0; k < points.Length; k++)
                                    {
                                        // groupNumber + 1 is 2 here, matching the copy at column 2.
                                        points[k].X += ((int)(fontEmSize * 96F / 72F) + 20) * (groupNumber + 1);
                                    }

                                    shiftedPath = new System.Drawing.Drawing2D.GraphicsPath(
                                    points,
                                    types
                                    );
                                    fillPath.AddPath(shiftedPath, true);
                                    shiftedPath.Dispose();
                                }

                            }
                        }

                        pen.Color = Color.Black;
                        graphics.DrawPath(pen, fillPath);
                        graphics.FillPath(Brushes.Black, fillPath);
                    }

                    // 1st number in remainder row
                    {
                        if (groups.Count >= 2)
                        {
                            groupNumber = 2;

                            if (maxGroups >= 2)
                            {
                                // Splits path according to number
                                string[] indexTexts = groups[1].Split('-');

                                for (int i = 0; i < indexTexts.Length; i++)
                                {
                                    // Checks each string to see if it parses to an int
                                    int index = -1;
                                    if (Int32.TryParse(indexTexts[i], out index))
                                    {
                                        clonePath = (System.Drawing.Drawing2D.GraphicsPath)(glyphPaths[index]).Clone();

                                        points = clonePath.PathPoints;
                                        types = clonePath.PathTypes;

                                        // Move to the right by additional (fontEmSize * 96F / 72F) + 20) * (groupNumber + 1)
                                        for (int k = 0; k < points.Length; k++)
                                        {
                                            // groupNumber + 1 is 3 here, matching the copy at column 3.
                                            points[k].X += ((int)(fontEmSize * 96F / 72F) + 20) * (groupNumber + 1);
                                        }

                                        shiftedPath = new System.Drawing.Drawing2D.GraphicsPath(
                                        points,
                                        types
                                        );
                                        secondFillPath.AddPath(shiftedPath, true);
                                        shiftedPath.Dispose();
                                    }

                                }
                            }

                            graphics.DrawPath(pen, secondFillPath);
                            graphics.FillPath(Brushes.Black, secondFillPath);
                        }


                        // Reached whether or not any groups were given, so the panel always
                        // receives the new image. The image shown before is released once it
                        // is replaced.
                        using (panel.BackgroundImage)
                        {
                            panel.BackgroundImage = image;
                        }

                        graphics.Dispose();
                        pen.Dispose();
                    }

                }
            }
        }
    }

    /// <summary>
    /// Same scheme for three characters of word. Digit 1 sits at column 0, digit 2 at column 1,
    /// and digit 3 at columns 2 and 3. word needs at least three characters. Digits 1 and 2 read
    /// only the first '|' group of their highlights entry.
    /// </summary>
    private void DrawThreeGlyphs(Panel panel, string word, List<string> highlights)
    {
        Graphics graphics = panel.CreateGraphics();
        graphics.Clear(Color.White);
        graphics.SmoothingMode = SmoothingMode.AntiAlias;
        graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
        Pen pen = new Pen(Color.FromArgb(255, Color.Black));

        Image image = new Bitmap(panel.Width, panel.Height);
        graphics.Dispose();
        graphics = Graphics.FromImage(image);
        graphics.SmoothingMode = SmoothingMode.AntiAlias;
        graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
        pen.DashStyle = DashStyle.Solid;
        pen.Alignment = PenAlignment.Center;
        glyphPaths.Clear();
        System.Drawing.Drawing2D.GraphicsPath glyphPath = new System.Drawing.Drawing2D.GraphicsPath();
        glyphPath.AddString(word.Substring(0, 1), fontFamily, 0, (int)(fontEmSize * 96F / 72F), new Point(0, 0), StringFormat.GenericDefault);

        System.Drawing.Drawing2D.GraphicsPathIterator subpathIterator = new System.Drawing.Drawing2D.GraphicsPathIterator(glyphPath);
        glyphSubpathCount = subpathIterator.SubpathCount;
        glyphBounds = Rectangle.Round(glyphPath.GetBounds());

        bool isClosed = true;
        for (int j = 0; j < subpathIterator.SubpathCount; j++)
        {
            System.Drawing.Drawing2D.GraphicsPath subpath = new System.Drawing.Drawing2D.GraphicsPath();

            subpathIterator.NextSubpath(subpath, out isClosed);
            glyphPaths.Add(subpath);
        }

        System.Drawing.Drawing2D.GraphicsPath outline = new System.Drawing.Drawing2D.GraphicsPath();
        System.Drawing.Drawing2D.GraphicsPath fillPath = new System.Drawing.Drawing2D.GraphicsPath();
        System.Drawing.Drawing2D.GraphicsPath secondFillPath = new System.Drawing.Drawing2D.GraphicsPath();
        System.Drawing.Drawing2D.GraphicsPath clonePath = new System.Drawing.Drawing2D.GraphicsPath();

        List<string> groups = new List<string>();

        if (highlights.Count >= 1)
        {
            // Splits path according to number
            string[] groupTexts = highlights[0].Split('|');

            for (int i = 0; i < groupTexts.Length; i++)
            {
                groups.Add(groupTexts[i]);
            }
        }

        int maxGroups = 2;
        int groupNumber = 1;
        PointF[] points;
        byte[] types;
        System.Drawing.Drawing2D.GraphicsPath shiftedPath;

        foreach (System.Drawing.Drawing2D.GraphicsPath path in glyphPaths)
        {
            outline.AddPath(path, true);
        }
        // Draw shape
        graphics.DrawPath(pen, outline);
        graphics.FillPath(Brushes.White, outline);

        // Highlight first row of remainder
        {
            // Digit 1's first group is painted whenever at least one group exists.
            if (groups.Count >= 1)
            {
                groupNumber = 1;

                if (maxGroups >= 1)
                {
                    // Splits path according to number
                    string[] indexTexts = groups[0].Split('-');

                    for (int i = 0; i < indexTexts.Length; i++)
                    {
                        // Checks each string to see if it parses to an int
                        int index = -1;
                        if (Int32.TryParse(indexTexts[i], out index))
                        {
                            // No shift: digit 1 has a single copy at column 0.
                            clonePath = (System.Drawing.Drawing2D.GraphicsPath)(glyphPaths[index]).Clone();

                            points = clonePath.PathPoints;
                            types = clonePath.PathTypes;

                            shiftedPath = new System.Drawing.Drawing2D.GraphicsPath(
                            points,
                            types
                            );
                            fillPath.AddPath(shiftedPath, true);
                            shiftedPath.Dispose();
                        }

                    }
                }

                pen.Color = Color.Black;
                graphics.DrawPath(pen, fillPath);
                graphics.FillPath(Brushes.Black, fillPath);
            }
        }

        glyphPaths.Clear();
        groups.Clear();

        // Render second glyph in word as path

        glyphPath = new System.Drawing.Drawing2D.GraphicsPath();
        glyphPath.AddString(word.Substring(1, 1), fontFamily, 0, (int)(fontEmSize * 96F / 72F), new Point(0, 0), StringFormat.GenericDefault);

        // Split text into paths called subpaths which are the curved paths between "corners" also needed for color changing some parts

        subpathIterator = new System.Drawing.Drawing2D.GraphicsPathIterator(glyphPath);
        glyphSubpathCount = subpathIterator.SubpathCount;
        glyphBounds = Rectangle.Round(glyphPath.GetBounds());

        for (int j = 0; j < subpathIterator.SubpathCount; j++)
        {
            System.Drawing.Drawing2D.GraphicsPath subpath = new System.Drawing.Drawing2D.GraphicsPath();

            subpathIterator.NextSubpath(subpath, out isClosed);
            glyphPaths.Add(subpath);
        }

        outline = new System.Drawing.Drawing2D.GraphicsPath();
        fillPath = new System.Drawing.Drawing2D.GraphicsPath();
        secondFillPath = new System.Drawing.Drawing2D.GraphicsPath();
        clonePath = new System.Drawing.Drawing2D.GraphicsPath();

        // With fewer than two entries, digit 2 gets outlines only.
        if (highlights.Count >= 2)
        {
            // Splits path according to number
            string[] groupTexts = highlights[1].Split('|');

            for (int i = 0; i < groupTexts.Length; i++)
            {
                groups.Add(groupTexts[i]);
            }
        }

        foreach (System.Drawing.Drawing2D.GraphicsPath path in glyphPaths)
        {
            outline.AddPath(path, true);
        }

        // Draw shape

        clonePath = (System.Drawing.Drawing2D.GraphicsPath)(outline).Clone();
        // Additionaly move of one em height to the right
        points = clonePath.PathPoints;
        types = clonePath.PathTypes;

        // Move to the right by additional (fontEmSize * 96F / 72F) + 20)
        for (int i = 0; i < points.Length; i++)
        {
            // Digit 2 has a single copy, one step right at column 1.
            points[i].X += (int)(fontEmSize * 96F / 72F) + 20;
        }
        shiftedPath = new System.Drawing.Drawing2D.GraphicsPath(
        points,
        types
        );
        graphics.DrawPath(pen, shiftedPath);
        graphics.FillPath(Brushes.White, shiftedPath);

        // Highlight first number in remainder row
        {
            if (groups.Count >= 1)
            {
                groupNumber = 1;

                if (maxGroups >= 1)
                {

                    // Creates all of these paths, to render them
                    // Splits path according to number
                    string[] indexTexts = groups[0].Split('-');

                    for (int i = 0; i < indexTexts.Length; i++)
                    {
                        // Checks each string to see if it parses to an int
                        int index = -1;
                        if (Int32.TryParse(indexTexts[i], out index))
                        {
                            clonePath = (System.Drawing.Drawing2D.GraphicsPath)(glyphPaths[index]).Clone();

                            points = clonePath.PathPoints;
                            types = clonePath.PathTypes;

                            // Move to the right by additional (fontEmSize * 96F / 72F) + 20)
                            for (int k = 0; k < points.Length; k++)
                            {
                                // One step, matching digit 2's copy at column 1.
                                points[k].X += (int)(fontEmSize * 96F / 72F) + 20;
                            }

                            shiftedPath = new System.Drawing.Drawing2D.GraphicsPath(
                            points,
                            types
                            );
                            fillPath.AddPath(shiftedPath, true);
                            shiftedPath.Dispose();
                        }

                    }
                }

                pen.Color = Color.Black;
                graphics.DrawPath(pen, fillPath);
                graphics.FillPath(Brushes.Black, fillPath);
            }

        }

        // Render third glyph in word as path

        glyphPaths.Clear();
        // Cleared so digit 2's groups are not read as digit 3's.
        groups.Clear();

        glyphPath = new System.Drawing.Drawing2D.GraphicsPath();
        glyphPath.AddString(word.Substring(2, 1), fontFamily, 0, (int)(fontEmSize * 96F / 72F), new Point(0, 0), StringFormat.GenericDefault);

        // Split text into paths called subpaths which are the curved paths between "corners" also needed for color changing some parts

        subpathIterator = new System.Drawing.Drawing2D.GraphicsPathIterator(glyphPath);
        glyphSubpathCount = subpathIterator.SubpathCount;
        glyphBounds = Rectangle.Round(glyphPath.GetBounds());

        for (int j = 0; j < subpathIterator.SubpathCount; j++)
        {
            System.Drawing.Drawing2D.GraphicsPath subpath = new System.Drawing.Drawing2D.GraphicsPath();

            subpathIterator.NextSubpath(subpath, out isClosed);
            glyphPaths.Add(subpath);
        }

        outline = new System.Drawing.Drawing2D.GraphicsPath();
        fillPath = new System.Drawing.Drawing2D.GraphicsPath();
        secondFillPath = new System.Drawing.Drawing2D.GraphicsPath();
        clonePath = new System.Drawing.Drawing2D.GraphicsPath();

        // With fewer than three entries, digit 3 gets outlines only.
        if (highlights.Count >= 3)
        {
            // Splits path according to number
            string[] groupTexts = highlights[2].Split('|');

            for (int i = 0; i < groupTexts.Length; i++)
            {
                groups.Add(groupTexts[i]);
            }
        }

        outline.Reset();
        foreach (System.Drawing.Drawing2D.GraphicsPath path in glyphPaths)
        {
            outline.AddPath(path, true);
        }

        // Draw shape

        groupNumber = 1;

        clonePath = (System.Drawing.Drawing2D.GraphicsPath)(outline).Clone();
        // Additionaly move of two em height to the right
        points = clonePath.PathPoints;
        types = clonePath.PathTypes;

        // Move to the right by additional (fontEmSize * 96F / 72F) + 20) * 2
        for (int i = 0; i < points.Length; i++)
        {
            // Column 2 for digit 3, two steps right.
            points[i].X += ((int)(fontEmSize * 96F / 72F) + 20) * 2;
        }
        shiftedPath = new System.Drawing.Drawing2D.GraphicsPath(
        points,
        types
        );
        graphics.DrawPath(pen, shiftedPath);
        graphics.FillPath(Brushes.White, shiftedPath);

        // Move to the right by additional (fontEmSize * 96F / 72F) + 20)
        for (int i = 0; i < points.Length; i++)
        {
            // points already holds the two-step shift, so adding one step places this copy at column
            // 3.
            points[i].X += (int)(fontEmSize * 96F / 72F) + 20;
        }
        shiftedPath = new System.Drawing.Drawing2D.GraphicsPath(
        points,
        types
        );
        graphics.DrawPath(pen, shiftedPath);
        graphics.FillPath(Brushes.White, shiftedPath);

        {
            // Creates all of these paths, to render them
            {
                if (groups.Count >= 1)
                {
                    groupNumber = 1;

                    if (maxGroups >= 1)
                    {
                        // Splits path according to number
                        string[] indexTexts = groups[0].Split('-');

                        for (int i = 0; i < indexTexts.Length; i++)
                        {
                            // Checks each string to see if it parses to an int
                            int index = -1;
                            if (Int32.TryParse(indexTexts[i], out index))
                            {
                                clonePath = (System.Drawing.Drawing2D.GraphicsPath)(glyphPaths[index]).Clone();

                                points = clonePath.PathPoints;
                                types = clonePath.PathTypes;

                                // Move to the right by additional (fontEmSize * 96F / 72F) + 20) * (groupNumber + 1)
                                for (int k = 0; k < points.Length; k++)
                                {
                                    // groupNumber + 1 is 2, matching digit 3's copy at column 2.
                                    points[k].X += ((int)(fontEmSize * 96F / 72F) + 20) * (groupNumber + 1);
                                }

                                shiftedPath = new System.Drawing.Drawing2D.GraphicsPath(
                                points,
                                types
                                );
                                fillPath.AddPath(shiftedPath, true);
                                shiftedPath.Dispose();
                            }

                        }
                    }

                    pen.Color = Color.Black;
                    graphics.DrawPath(pen, fillPath);
                    graphics.FillPath(Brushes.Black, fillPath);
                }

                // 2nd number in remainder row
                {
                    if (groups.Count >= 2)
                    {
                        groupNumber = 2;

                        if (maxGroups >= 2)
                        {
                            // Splits path according to number
                            string[] indexTexts = groups[1].Split('-');

                            for (int i = 0; i < indexTexts.Length; i++)
                            {
                                // Checks each string to see if it parses to an int
                                int index = -1;
                                if (Int32.TryParse(indexTexts[i], out index))
                                {
                                    clonePath = (System.Drawing.Drawing2D.GraphicsPath)(glyphPaths[index]).Clone();

                                    points = clonePath.PathPoints;
                                    types = clonePath.PathTypes;

                                    // Move to the right by additional (fontEmSize * 96F / 72F) + 20) * (groupNumber + 1)
                                    for (int k = 0; k < points.Length; k++)
                                    {
                                        // groupNumber + 1 is 3, matching digit 3's copy at column 3.
                                        points[k].X += ((int)(fontEmSize * 96F / 72F) + 20) * (groupNumber + 1);
                                    }

                                    shiftedPath = new System.Drawing.Drawing2D.GraphicsPath(
                                    points,
                                    types
                                    );
                                    secondFillPath.AddPath(shiftedPath, true);
                                    shiftedPath.Dispose();
                                }

                            }
                        }

                        graphics.DrawPath(pen, secondFillPath);
                        graphics.FillPath(Brushes.Black, secondFillPath);
                    }

                    // Reached whether or not any groups were given, so the panel always receives
                    // the new image. The image shown before is released once it is replaced.
                    using (panel.BackgroundImage)
                    {
                        panel.BackgroundImage = image;
                    }

                    graphics.Dispose();
                    pen.Dispose();
                }

            }
        }
    }
}
