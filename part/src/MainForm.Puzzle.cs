/*
 * Drives a practice puzzle screen and the visual effects around it. The Next and Previous handlers
 * and the answer check move currentIndex through CurrentWord or pageKeys, store it under the mode
 * label's text, and call RefreshPuzzle. RefreshPuzzle matches that label against ten resolved
 * names to choose a drawing routine and to fill the answer and detail labels. DrawLetterGlyphs
 * renders glyph outlines into a panel background and fills chosen subpaths black. The reveal and
 * wipe routines paint a bitmap straight onto a panel in blocking loops. ShowSinglePanel hides the
 * other panels before a chosen one is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Threading;

public sealed partial class MainForm : Form
{
	/// <summary>
	/// Draws four glyphs side by side into a new bitmap that becomes the panel background:
	/// characters 0, 1 and 2 of word, then its last character. word needs at least
	/// three characters or Substring throws; with exactly three, the fourth cell repeats the third.
	/// highlights[n] picks which subpaths of glyph n are filled black, and a missing entry
	/// leaves that glyph as an outline only.
	/// </summary>
	private void DrawLetterGlyphs(Panel panel, string word, List<string> highlights)
	{
		Graphics graphics;
		Pen pen;
		Image image;

		// The panel's own surface is cleared to white here. All later drawing goes into the bitmap
		// created below, and this graphics object is released as soon as that bitmap exists.
		graphics = panel.CreateGraphics();
		
		graphics.Clear(Color.White);
		graphics.SmoothingMode = SmoothingMode.AntiAlias;
		graphics.TextRenderingHint =System.Drawing.Text.TextRenderingHint.AntiAlias;
		
		pen = new Pen(Color.FromArgb(255, Color.Black));
		image = new Bitmap(panel.Width, panel.Height);
		graphics.Dispose();
		graphics = Graphics.FromImage(image);
		graphics.SmoothingMode = SmoothingMode.AntiAlias;
		graphics.TextRenderingHint =System.Drawing.Text.TextRenderingHint.AntiAlias;
		pen.DashStyle = DashStyle.Solid;
		pen.Alignment = PenAlignment.Center;
		
		this.glyphPaths.Clear();
		GraphicsPath glyphPath;
		glyphPath = new GraphicsPath();
		
		// The size converts fontEmSize from points to pixels at 96 DPI and truncates it: 36 gives
		// 36 * 96 / 72 = 48. Style 0 is regular, and every glyph is laid out at the origin and
		// shifted afterwards.
		glyphPath.AddString(word.Substring(0, 1), this.fontFamily, 0, (int)((this.fontEmSize * 96F) / 72F), new Point(0, 0), StringFormat.GenericDefault);
		// The iterator splits the glyph into its figures. The numbers in a highlight entry are
		// positions in the order these figures are added to glyphPaths.
		GraphicsPathIterator subpathIterator = new GraphicsPathIterator(glyphPath);
		
		// glyphSubpathCount and glyphBounds are overwritten for each glyph, so after the call they
		// describe only the last character.
		this.glyphSubpathCount = subpathIterator.SubpathCount;
		this.glyphBounds = Rectangle.Round(glyphPath.GetBounds());
		
		bool isClosed = true;
		for (int i = 0; i <subpathIterator.SubpathCount; i++)
		{
			GraphicsPath subpath = new GraphicsPath();
			subpathIterator.NextSubpath(subpath, out isClosed);
			this.glyphPaths.Add(subpath);
		}

		GraphicsPath outline = new GraphicsPath();
		GraphicsPath fillPath = new GraphicsPath();
		GraphicsPath clonePath = new GraphicsPath();
		
		List<string> groups = new List<string>();

		PointF[] points;
		byte[] types;
		GraphicsPath shiftedPath;
		int maxGroups = 2;

		if (highlights.Count >= 1)
		{
			// Each highlights entry is split on '|' into groups, and each group is a '-'-separated
			// list of subpath indexes. Only the first group is read below, so "0-2|1" fills
			// subpaths 0 and 2 and ignores "1".
			string[] groupTexts = highlights[0].Split('|');
			for (int n = 0; n < groupTexts.Length; n++)
			{
				 groups.Add(groupTexts[n]);
			}
		}

		foreach (GraphicsPath path in this.glyphPaths)
		{
			outline.AddPath(path, true);
		}

		// The whole glyph is stroked first and then painted white inside, so only the subpaths
		// listed in the highlight are black.
		graphics.DrawPath(pen, outline);
		graphics.FillPath(Brushes.White, outline);

		if (groups.Count >= 1 && maxGroups >= 1)
		{
			string[] indexTexts = groups[0].Split('-');
			for (int k = 0; k < indexTexts.Length; k++)
			{
				int index = -1;
				// Pieces that are not integers, such as an empty piece from "0--2", are skipped.
				// An integer outside the range of glyphPaths throws, and nothing in this method
				// catches it.
				if (int.TryParse(indexTexts[k], out index))
				{
					// The first glyph sits at offset zero, so the rebuilt path has the subpath's
					// own points. The later glyphs repeat this step with a shift added.
					clonePath = (GraphicsPath)this.glyphPaths[index].Clone();
					points = clonePath.PathPoints;
					types = clonePath.PathTypes;
					shiftedPath = new GraphicsPath(points, types);
					fillPath.AddPath(shiftedPath, true);
					shiftedPath.Dispose();
				}
			}
		}

		pen.Color = Color.Black;
		graphics.DrawPath(pen, fillPath);
		graphics.FillPath(Brushes.Black, fillPath);

		// glyphPaths is emptied so that the next glyph's subpath indexes start again at 0.
		this.glyphPaths.Clear();
		groups.Clear();
		
		glyphPath = new GraphicsPath();
		glyphPath.AddString(word.Substring(1, 1), this.fontFamily, 0, (int)((this.fontEmSize * 96F) / 72F), new Point(0, 0), StringFormat.GenericDefault);
		subpathIterator = new GraphicsPathIterator(glyphPath);
		this.glyphSubpathCount = subpathIterator.SubpathCount;
		this.glyphBounds = Rectangle.Round(glyphPath.GetBounds());

		for (int i = 0; i <subpathIterator.SubpathCount; i++)
		{
			GraphicsPath subpath = new GraphicsPath();
			subpathIterator.NextSubpath(subpath, out isClosed);
			this.glyphPaths.Add(subpath);
		}

		outline = new GraphicsPath();
		fillPath = new GraphicsPath();
		clonePath = new GraphicsPath();

		groups = new List<string>();

		
		if (highlights.Count >= 2)
		{
			string[] groupTexts = highlights[1].Split('|');
			for (int n = 0; n < groupTexts.Length; n++)
			{
				 groups.Add(groupTexts[n]);
			}
		}
		
		foreach (GraphicsPath path in this.glyphPaths)
		{
			outline.AddPath(path, true);
		}
		// PathPoints returns an array that is shifted and then used to build a new path. The
		// shifted copy is what gets drawn.
		clonePath = (GraphicsPath)outline.Clone();
		points = clonePath.PathPoints;
		types = clonePath.PathTypes;


		for (int t = 0; t < points.Length; t++)
		{
            // Each cell is the pixel font size plus 20. With fontEmSize 36 the step is 48 + 20 =
            // 68, so glyphs two, three and four start at X offsets 68, 136 and 204.
            points[t].X += (int)((this.fontEmSize * 96F) / 72F) + 20;
		}

		
		shiftedPath = new GraphicsPath(points, types);
		graphics.DrawPath(pen, shiftedPath);
		graphics.FillPath(Brushes.White, shiftedPath);
	
		fillPath = new GraphicsPath();
		clonePath = new GraphicsPath();

		if (groups.Count >= 1 && maxGroups >= 1)
		{
			string[] indexTexts = groups[0].Split('-');
			for (int k = 0; k < indexTexts.Length; k++)
			{
				int index = -1;
				if (int.TryParse(indexTexts[k], out index))
				{
					clonePath = (GraphicsPath)this.glyphPaths[index].Clone();
					points = clonePath.PathPoints;
					types = clonePath.PathTypes;
					for (int t = 0; t < points.Length; t++)
					{
						// Highlighted subpaths get the same shift as their glyph's outline so that
						// the black fill lands on top of it.
						points[t].X += (int)((this.fontEmSize * 96F) / 72F) + 20;
					}
					shiftedPath = new GraphicsPath(points, types);
					fillPath.AddPath(shiftedPath, true);
					shiftedPath.Dispose();
				}
			}
		}

		pen.Color = Color.Black;
		graphics.DrawPath(pen, fillPath);
		graphics.FillPath(Brushes.Black, fillPath);
		
		this.glyphPaths.Clear();
		groups.Clear();


		glyphPath = new GraphicsPath();
		glyphPath.AddString(word.Substring(2, 1), this.fontFamily, 0, (int)((this.fontEmSize * 96F) / 72F), new Point(0, 0), StringFormat.GenericDefault);
		subpathIterator = new GraphicsPathIterator(glyphPath);
		this.glyphSubpathCount = subpathIterator.SubpathCount;
		this.glyphBounds = Rectangle.Round(glyphPath.GetBounds());

		for (int i = 0; i <subpathIterator.SubpathCount; i++)
		{
			GraphicsPath subpath = new GraphicsPath();
			subpathIterator.NextSubpath(subpath, out isClosed);
			this.glyphPaths.Add(subpath);
		}

		outline = new GraphicsPath();
		fillPath = new GraphicsPath();
		clonePath = new GraphicsPath();

		groups = new List<string>();

		
		if (highlights.Count >= 3)
		{
			string[] groupTexts = highlights[2].Split('|');
			for (int k = 0; k < groupTexts.Length; k++)
			{
				 groups.Add(groupTexts[k]);
			}
		}
		
		outline.Reset();
		foreach (GraphicsPath path in this.glyphPaths)
		{
			outline.AddPath(path, true);
		}
		clonePath = (GraphicsPath)outline.Clone();
		points = clonePath.PathPoints;
		types = clonePath.PathTypes;

		for (int t = 0; t < points.Length; t++)
		{
            // The third glyph is offset by two cell widths.
            points[t].X += ((int)((this.fontEmSize * 96F) / 72F) + 20) * 2;
		}

		shiftedPath = new GraphicsPath(points, types);
		graphics.DrawPath(pen, shiftedPath);
		graphics.FillPath(Brushes.White, shiftedPath);
	
		fillPath = new GraphicsPath();
		clonePath = new GraphicsPath();

		if (groups.Count >= 1 && maxGroups >= 1)
		{
			string[] indexTexts = groups[0].Split('-');
			for (int k = 0; k < indexTexts.Length; k++)
			{
				int index = -1;
				if (int.TryParse(indexTexts[k], out index))
				{
					clonePath = (GraphicsPath)this.glyphPaths[index].Clone();
					points = clonePath.PathPoints;
					types = clonePath.PathTypes;
					for (int t = 0; t < points.Length; t++)
					{
						points[t].X += ((int)((this.fontEmSize * 96F) / 72F) + 20) * 2;
					}
					shiftedPath = new GraphicsPath(points, types);
					fillPath.AddPath(shiftedPath, true);
					shiftedPath.Dispose();
				}
			}
		}

		pen.Color = Color.Black;
		graphics.DrawPath(pen, fillPath);
		graphics.FillPath(Brushes.Black, fillPath);
		
		this.glyphPaths.Clear();
		groups.Clear();

		
		
		glyphPath = new GraphicsPath();
		// The fourth cell takes the word's last character, whatever the word's length.
		glyphPath.AddString(word.Substring(word.Length - 1, 1), this.fontFamily, 0, (int)((this.fontEmSize * 96F) / 72F), new Point(0, 0), StringFormat.GenericDefault);
		subpathIterator = new GraphicsPathIterator(glyphPath);
		this.glyphSubpathCount = subpathIterator.SubpathCount;
		this.glyphBounds = Rectangle.Round(glyphPath.GetBounds());

		for (int i = 0; i <subpathIterator.SubpathCount; i++)
		{
			GraphicsPath subpath = new GraphicsPath();
			subpathIterator.NextSubpath(subpath, out isClosed);
			this.glyphPaths.Add(subpath);
		}

		outline = new GraphicsPath();
		fillPath = new GraphicsPath();
		clonePath = new GraphicsPath();

		groups = new List<string>();

		
		if (highlights.Count >= 4)
		{
			string[] groupTexts = highlights[3].Split('|');
			for (int n = 0; n < groupTexts.Length; n++)
			{
				 groups.Add(groupTexts[n]);
			}
		}
		
		outline.Reset();
		foreach (GraphicsPath path in this.glyphPaths)
		{
			outline.AddPath(path, true);
		}
		clonePath = (GraphicsPath)outline.Clone();
		points = clonePath.PathPoints;
		types = clonePath.PathTypes;

		for (int t = 0; t < points.Length; t++)
		{
            // The fourth glyph is offset by three cell widths. A panel narrower than the four
            // cells clips the right side of the bitmap.
            points[t].X += ((int)((this.fontEmSize * 96F) / 72F) + 20) * 3;
		}

		shiftedPath = new GraphicsPath(points, types);
		graphics.DrawPath(pen, shiftedPath);
		graphics.FillPath(Brushes.White, shiftedPath);

		fillPath = new GraphicsPath();
		clonePath = new GraphicsPath();

		if (groups.Count >= 1 && maxGroups >= 1)
		{
			string[] indexTexts = groups[0].Split('-');
			for (int k = 0; k < indexTexts.Length; k++)
			{
				int index = -1;
				if (int.TryParse(indexTexts[k], out index))
				{
					clonePath = (GraphicsPath)this.glyphPaths[index].Clone();
					points = clonePath.PathPoints;
					types = clonePath.PathTypes;
					for (int t = 0; t < points.Length; t++)
					{
                        points[t].X += ((int)((this.fontEmSize * 96F) / 72F) + 20) * 3;
					}
					shiftedPath = new GraphicsPath(points, types);
					fillPath.AddPath(shiftedPath, true);
					shiftedPath.Dispose();
				}
			}
		}

		pen.Color = Color.Black;
		graphics.DrawPath(pen, fillPath);
		graphics.FillPath(Brushes.Black, fillPath);
		
		// The image shown before is released once it is replaced.
		using (panel.BackgroundImage)
		{
			panel.BackgroundImage = image;
		}
		
		graphics.Dispose();
		pen.Dispose();

	}

	/// <summary>
	/// Returns the second comma-separated field of the last entry that contains letter
	/// anywhere, or an empty string when no entry does. A matching entry without a comma throws
	/// IndexOutOfRangeException.
	/// </summary>
	private string LookupFilledSubpaths(string letter)
	{
		string value = string.Empty;
		
		for (int i = 0; i <this.glyphEntries.Count; i++)
		{
			// The match is culture-sensitive and can hit anywhere in the entry, including after
			// the comma. Because later matches overwrite earlier ones, the last matching entry
			// wins.
			if (glyphEntries[i].IndexOf(letter) >= 0)
			{
				value = glyphEntries[i].Split(',')[1];
			}
		}
		
		return value;
	}
	

	/// <summary>
	/// Moves one step forward, clamped to the last character of CurrentWord in modes 0 and 5 and to
	/// the last page key in modes 2 to 4. In any other mode the index stays put but is still saved
	/// and redrawn. Exceptions are shown in a message box rather than thrown.
	/// </summary>
	private void OnNextClicked(object sender, System.EventArgs e)
	{
		try
		{
			if (this.CurrentWord == string.Empty)
			{
				return;
			}
			
			if (this.gameMode == 0 || this.gameMode == 5)
			{
				if (this.currentIndex < this.CurrentWord.Length - 1)
				{
					this.currentIndex++;
				}
				else
				{
					// The else branch also pulls an index that lies past the end back to the last
					// position.
					this.currentIndex = this.CurrentWord.Length - 1;
				}
			}
			else if (this.gameMode >= 2 && this.gameMode <= 4)
			{
				if (this.currentIndex < this.pageKeys.Count - 1)
				{
					this.currentIndex++;
				}
				else
				{
					this.currentIndex = this.pageKeys.Count - 1;
				}
			}
			// The position is stored under the mode label's text, so each mode keeps its own
			// saved index.
			this.SaveSetting(this.modeLabel.Text, this.currentIndex.ToString());
			RefreshPuzzle();
		}
		catch (Exception ex)
		{
			System.Windows.Forms.MessageBox.Show(ex.Message, StringResolver.Resolve(1980251703), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
		}
	}
	
	/// <summary>
	/// Steps back one position in every mode and never goes below zero. Like Next, it then saves
	/// and redraws.
	/// </summary>
	private void OnPreviousClicked(object sender, System.EventArgs e)
	{
		try
		{
			if (this.CurrentWord == string.Empty)
			{
				return;
			}
			
			if (this.currentIndex >0)
			{
				this.currentIndex--;
			}
			else
			{
				this.currentIndex = 0;
			}
			this.SaveSetting(this.modeLabel.Text, this.currentIndex.ToString());
			RefreshPuzzle();
		}
		catch (Exception ex)
		{
			System.Windows.Forms.MessageBox.Show(ex.Message, StringResolver.Resolve(1980251703), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
		}
	}

	/// <summary>
	/// Only the first character is spoken, so an empty argument throws.
	/// </summary>
	private void SpeakLetter(string letter)
	{
		this.speechView.Speak(letter.Substring(0, 1));
	}

	/// <summary>
	/// Redraws the current puzzle. It clears the answer box and detail label, looks up the mode
	/// label's text without its last two characters in the resolved names, and runs the matching
	/// branch. A label that matches none gives index -1 and falls to default, which draws nothing
	/// and leaves the answer label as it was.
	/// </summary>
	private void RefreshPuzzle()
	{
		string modeName = this.modeLabel.Text.Substring(0, this.modeLabel.Text.Length-2);

		this.answerBox.Text = string.Empty;
		this.detailLabel.Text = string.Empty;

		string[] modeNames = new string[]
		{
			StringResolver.Resolve(1980244629),
			StringResolver.Resolve(1980250845),
			StringResolver.Resolve(1980249515),
			StringResolver.Resolve(1980249483),
			StringResolver.Resolve(1980250770),
			StringResolver.Resolve(1980249592),
			StringResolver.Resolve(1980249562),
			StringResolver.Resolve(1980249402),
			StringResolver.Resolve(1980249349),
			StringResolver.Resolve(1980249441)
		};
		
		// The branch is chosen from the label text and not from gameMode. Cases 1 to 3 read letter
		// code column 0, and cases 4, 5 and 6 read columns 1, 2 and 3.
		switch (Array.IndexOf(modeNames, modeName))
		{
			case 0:
				this.DrawWordPuzzle(this.CurrentWord, this.puzzleFont, this.currentIndex);
				
				this.answerLabel.Text = this.GetWordsForLetter(this.CurrentWord.Substring(this.currentIndex, 1));
				this.detailLabel.Text = this.GetWordDetail(this.answerLabel.Text);
				
				// The image panel gets a blank white bitmap of its own size in this mode, and the
				// using block disposes the image it replaces.
				Image img = new Bitmap(this.imagePanel.Width, this.imagePanel.Height);
				Graphics pnlGraphics =  Graphics.FromImage(img);
					pnlGraphics.Clear(Color.White);
				pnlGraphics.Dispose();
				using (this.imagePanel.BackgroundImage)
				{
					this.imagePanel.BackgroundImage = img;
				}
				break;
			case 1:
			case 2:
			case 3:
				this.DrawLetterPuzzle(this.CurrentWord, this.puzzleFont, this.currentIndex);
				this.LoadLetterCodes(this.CurrentWord.Substring(this.currentIndex, 1));
				
				this.answerLabel.Text = this.GetLetterCode(this.CurrentWord.Substring(this.currentIndex, 1), 0).ToUpper();
				this.detailLabel.Text = this.GetLetterDetail(this.CurrentWord.Substring(this.currentIndex, 1));
				break;
			case 4:
				this.DrawLetterPuzzle(this.CurrentWord, this.puzzleFont, this.currentIndex);
				this.LoadLetterCodes(this.CurrentWord.Substring(this.currentIndex, 1));
				
				this.answerLabel.Text = this.GetLetterCode(this.CurrentWord.Substring(this.currentIndex, 1), 1).ToUpper();
				this.detailLabel.Text = this.GetLetterDetail(this.CurrentWord.Substring(this.currentIndex, 1));
				break;
			case 5:
				this.DrawLetterPuzzle(this.CurrentWord, this.puzzleFont, this.currentIndex);
				this.LoadLetterCodes(this.CurrentWord.Substring(this.currentIndex, 1));
				
				this.answerLabel.Text = this.GetLetterCode(this.CurrentWord.Substring(this.currentIndex, 1), 2).ToUpper();
				this.detailLabel.Text = this.GetLetterDetail(this.CurrentWord.Substring(this.currentIndex, 1));
				break;
			case 6:
				this.DrawLetterPuzzle(this.CurrentWord, this.puzzleFont, this.currentIndex);
				this.LoadLetterCodes(this.CurrentWord.Substring(this.currentIndex, 1));
				
				this.answerLabel.Text = this.GetLetterCode(this.CurrentWord.Substring(this.currentIndex, 1), 3).ToUpper();
				this.detailLabel.Text = this.GetLetterDetail(this.CurrentWord.Substring(this.currentIndex, 1));
				break;
			case 7:
				// Cases 7 to 9 index pageKeys by currentIndex, so the index has to lie within that
				// list. These three cases differ only in the detail text.
				this.DrawCodePuzzle(this.pageKeys, this.puzzleFont, this.currentIndex);
				this.LoadCodeEntry(this.pageKeys[this.currentIndex]);
				
				this.answerLabel.Text = this.GetCodeAnswer(this.pageKeys[this.currentIndex]).ToUpper();
				this.detailLabel.Text = StringResolver.Resolve(1980244640);
				break;
			case 8:
				this.DrawCodePuzzle(this.pageKeys, this.puzzleFont, this.currentIndex);
				this.LoadCodeEntry(this.pageKeys[this.currentIndex]);
				
				this.answerLabel.Text = this.GetCodeAnswer(this.pageKeys[this.currentIndex]).ToUpper();
				this.detailLabel.Text = StringResolver.Resolve(1980243307);
				break;
			case 9:
				this.DrawCodePuzzle(this.pageKeys, this.puzzleFont, this.currentIndex);
				this.LoadCodeEntry(this.pageKeys[this.currentIndex]);
				
				this.answerLabel.Text = this.GetCodeAnswer(this.pageKeys[this.currentIndex]).ToUpper();
				this.detailLabel.Text = StringResolver.Resolve(1980243240);
				break;
			default:
				break;
		}
		// Focus returns to the answer box that was just cleared, ready for the next typed answer.
		this.answerBox.Focus();
	}

	
	/// <summary>
	/// Shows or hides the hint caption, answer label and detail label together. The stored value is
	/// inverted, 0 when checked and 1 when unchecked, and its key is the checkbox's text. Any
	/// exception is swallowed.
	/// </summary>
	private void OnShowHintChanged(object sender, System.EventArgs e)
	{
		try
		{
			if (this.checkBoxShowHints.Checked)
			{
				this.hintCaption.Visible = true;
				this.answerLabel.Visible = true;
				this.detailLabel.Visible = true;
			}
			else
			{
				this.hintCaption.Visible = false;
				this.answerLabel.Visible = false;
				this.detailLabel.Visible = false;
			}
			int storedValue = 1;
			if (this.checkBoxShowHints.Checked)
			{
				storedValue = 0;
			}
			this.SaveSetting(this.checkBoxShowHints.Text, storedValue.ToString());
		}
		catch
		{
		}
	}
	
	/// <summary>
	/// Each accepted answer advances the index with the same clamping as Next. RefreshPuzzle clears
	/// the answer box before the setting is saved. A rejected answer starts retryTimer.
	/// </summary>
	private void OnAnswerSubmitted(object sender, System.EventArgs e)
	{
		try
		{
			if (this.answerBox.Text == string.Empty)
			{
				return;
			}
			
			if (this.CurrentWord == string.Empty)
			{
				return;
			}
			
			// The answer label holds space-separated accepted answers. The typed text, trimmed and
			// upper-cased, must equal one of them exactly.
			string[] answers = this.answerLabel.Text.Split(' ');
			string input = this.answerBox.Text.ToUpper().Trim();
			// This is taken from the untrimmed text, so a trailing space counts as the last
			// character.
			string lastCharacter = this.answerBox.Text.Substring(this.answerBox.Text.Length - 1, 1);
			
			
			if (this.gameMode == 5)
			{
				// In mode 5 the whole answer must match the answer label ignoring case, and an
				// empty answer label accepts any input. The index is not saved in this mode.
				if (this.answerBox.Text.Trim().ToUpper() == this.answerLabel.Text.Trim().ToUpper() || this.answerLabel.Text.Trim() == string.Empty)
				{
					if (this.currentIndex < this.CurrentWord.Length - 1)
					{
						this.currentIndex++;
					}
					else
					{
						this.currentIndex = this.CurrentWord.Length - 1;
					}
					RefreshPuzzle();
					// This overrides the detail text that RefreshPuzzle set, using the new answer label.
					this.detailLabel.Text = this.GetWordDetail(this.answerLabel.Text);
					if (this.answerLabel.Text.Trim().Length>0)
					{
						SpeakLetter( this.answerLabel.Text.Trim().Substring(0,1));
					}
				}
				return;
			}
			else if (this.gameMode == 0)
			{
				// Answers of four or more characters are checked at once. Shorter ones are checked
				// only when the last typed character, taken before trimming, equals the resolved
				// string, unless the answer label is empty.
				if (input.Length >= 4)
				{
					for (int i = 0; i < answers.Length; i++)
					{
						if (answers[i].Trim() == input || this.answerLabel.Text.Trim() == string.Empty)
						{
							if (this.currentIndex < this.CurrentWord.Length - 1)
							{
								this.currentIndex++;
							}
							else
							{
								this.currentIndex = this.CurrentWord.Length - 1;
							}
							RefreshPuzzle();
							this.SaveSetting(this.modeLabel.Text, this.currentIndex.ToString());
							return;
							
						}
					}
					// No accepted answer matched, so the timer starts and the index stays put.
					this.retryTimer.Start();
				}
				else
				{
					if (lastCharacter != StringResolver.Resolve(1980247431) && this.answerLabel.Text.Trim() != string.Empty)
					{
						// Returning here neither accepts the answer nor starts the timer, so a
						// short answer stays pending until the expected last character is typed.
						return;
					}
					
					
					
					for (int i = 0; i <answers.Length; i++)
					{
						if (answers[i].Trim() == input || this.answerLabel.Text.Trim() == string.Empty)
						{
							if (this.currentIndex < this.CurrentWord.Length - 1)
							{
								this.currentIndex++;
							}
							else
							{
								this.currentIndex = this.CurrentWord.Length - 1;
							}
							RefreshPuzzle();
							this.SaveSetting(this.modeLabel.Text, this.currentIndex.ToString());
							return;
						}
					}
					this.retryTimer.Start();
				}
				return;
			}
			else
			{
				// This branch covers every gameMode other than 0 and 5 and clamps against pageKeys
				// instead of the word. For example, the answer label "CAT DOG" with the input "
				// dog " trims and upper-cases to "DOG", which matches the second entry.
				if (input.Length >= 4)
				{
					for (int i = 0; i <answers.Length; i++)
					{
						if (answers[i].Trim() == input || this.answerLabel.Text.Trim() == string.Empty)
						{
							if (this.currentIndex < this.pageKeys.Count - 1)
							{
								this.currentIndex++;
							}
							else
							{
								this.currentIndex = this.pageKeys.Count - 1;
							}
							RefreshPuzzle();
							this.SaveSetting(this.modeLabel.Text, this.currentIndex.ToString());
							return;
						}
					}
					this.retryTimer.Start();
				}
				else
				{
					if (lastCharacter != StringResolver.Resolve(1980247431) && this.answerLabel.Text.Trim() != string.Empty)
					{
						return;
					}
					for (int i = 0; i <answers.Length; i++)
					{
						if (answers[i].Trim() == input || this.answerLabel.Text.Trim() == string.Empty)
						{
							if (this.currentIndex < this.pageKeys.Count - 1)
							{
								this.currentIndex++;
							}
							else
							{
								this.currentIndex = this.pageKeys.Count - 1;
							}
							RefreshPuzzle();
							this.SaveSetting(this.modeLabel.Text, this.currentIndex.ToString());
							return;
						}
					}
					this.retryTimer.Start();
				}
			}
		}
		catch (Exception ex)
		{
			System.Windows.Forms.MessageBox.Show(ex.Message, StringResolver.Resolve(1980251703), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
		}
	}
	
	/// <summary>
	/// Runs on the calling thread and reads and writes one pixel at a time. After each pass it
	/// draws the partial frame at the panel's origin with no delay, and it reports errors in a
	/// message box.
	/// </summary>
	private void RevealRowsEffect(System.Drawing.Bitmap picture, System.Windows.Forms.Panel pic)
	{
		try
		{
			System.Drawing.Bitmap copy = (System.Drawing.Bitmap) picture.Clone();
			// The image is split into 20 horizontal bands of bandSize rows, and each pass copies one
			// more row into every band. Rows past 20 * bandSize are never copied. A height of 210 gives
			// bandSize = 10, so rows 200 to 209 stay blank. A height under 20 draws nothing after the
			// gray clear.
			int bandSize = copy.Height / 20;
			int width = copy.Width;
			System.Drawing.Graphics graphics = pic.CreateGraphics();
			graphics.Clear(Color.Gray);
			System.Drawing.Point[] bandStarts = new System.Drawing.Point[20];
			
			for (int i = 0; i < 20; i++)
			{
				bandStarts[i].X = 0;
				bandStarts[i].Y = i * bandSize;
			}
			System.Drawing.Bitmap frame = new System.Drawing.Bitmap(copy.Width, copy.Height);
			// One pass per row of a band: with bandSize 10 there are ten passes, and pass j copies
			// row j of every band.
			for (int j = 0; j < bandSize; j++)
			{
				for (int i = 0; i < 20; i++)
				{
					for (int k = 0; k < width; k++)
					{
						frame.SetPixel(bandStarts[i].X + k, bandStarts[i].Y + j, copy.GetPixel(bandStarts[i].X + k, bandStarts[i].Y + j));
					}
				}

				System.Drawing.Graphics frameGraphics = pic.CreateGraphics();
				frameGraphics.DrawImage(frame, new System.Drawing.Point(0, 0));
				frameGraphics.Dispose();
			}

			copy.Dispose();
			frame.Dispose();
			graphics.Dispose();
		}
		catch (System.Exception ex)
		{
			System.Windows.Forms.MessageBox.Show(ex.Message, StringResolver.Resolve(1980243435));
		}
		
	}
	
	/// <summary>
	/// Works like the row reveal but with 30 vertical bands of bandSize columns. A width of 320
	/// gives bandSize 10, so columns 300 to 319 are never copied. A width under 30 draws nothing
	/// after the gray clear.
	/// </summary>
	private void RevealColumnsEffect(System.Drawing.Bitmap picture, System.Windows.Forms.Panel pic)
	{
		try
		{
			System.Drawing.Bitmap copy = (System.Drawing.Bitmap) picture.Clone();
			int bandSize = copy.Width / 30;
			int height = copy.Height;
			System.Drawing.Graphics graphics = pic.CreateGraphics();
			graphics.Clear(Color.Gray);
			System.Drawing.Point[] bandStarts = new System.Drawing.Point[30];
			
			for (int i = 0; i < 30; i++)
			{
				bandStarts[i].Y = 0;
				bandStarts[i].X = i * bandSize;
			}
			System.Drawing.Bitmap frame = new System.Drawing.Bitmap(copy.Width, copy.Height);
			for (int j = 0; j < bandSize; j++)
			{
				for (int i = 0; i < 30; i++)
				{
					for (int k = 0; k < height; k++)
					{
						frame.SetPixel(bandStarts[i].X + j, bandStarts[i].Y + k, copy.GetPixel(bandStarts[i].X + j, bandStarts[i].Y + k));
					}
				}

				System.Drawing.Graphics frameGraphics = pic.CreateGraphics();
				frameGraphics.DrawImage(frame, new System.Drawing.Point(0, 0));
				frameGraphics.Dispose();
			}
			
			copy.Dispose();
			frame.Dispose();
			graphics.Dispose();
		}
		catch (System.Exception ex)
		{
			System.Windows.Forms.MessageBox.Show(ex.Message, StringResolver.Resolve(1980243435));
		}
	}

	/// <summary>
	/// Draws the whole image into a centred rectangle that grows each step without clearing, and
	/// has no delay between frames.
	/// </summary>
	private void ZoomRevealEffect(System.Drawing.Bitmap picture, System.Windows.Forms.Panel pic)
	{
		try
		{
			System.Drawing.Bitmap copy = (System.Drawing.Bitmap) picture.Clone();
			int width = copy.Width;
			int height = copy.Height;
			System.Drawing.Graphics graphics = pic.CreateGraphics();
			for (int i = 0; i <= width / 4; i++)
			{
				// j keeps the target's aspect ratio: width 400 and height 300 give j = 75 at the
				// last step i = 100, so the final target is (0, 0, 400, 300). A width not
				// divisible by 4 ends slightly narrower. 402 stops at i = 100 with a 400-pixel
				// target starting at X 1.
				int j = System.Convert.ToInt32(i * (System.Convert.ToSingle(height) / System.Convert.ToSingle(width)));

				System.Drawing.Rectangle target = new System.Drawing.Rectangle(width / 2 - 2 * i, height / 2 - 2 * j, 4 * i, 4 * j);
				System.Drawing.Rectangle source = new System.Drawing.Rectangle(0, 0, copy.Width, copy.Height);
				graphics.DrawImage(copy, target, source, System.Drawing.GraphicsUnit.Pixel);
			}
			copy.Dispose();
			graphics.Dispose();
		}
		catch (System.Exception ex)
		{
			System.Windows.Forms.MessageBox.Show(ex.Message, StringResolver.Resolve(1980243435));
		}
	}

	/// <summary>
	/// Fills with the image as a rotated, tiling texture at 0, 30, up to 330 degrees, which is 12
	/// frames with 10 ms sleeps. The fill size comes from the form's client area and is clipped to
	/// the panel. There is no try block, so errors reach the caller.
	/// </summary>
	private void SpinRevealEffect(System.Drawing.Bitmap picture, System.Windows.Forms.Panel pic)
	{
		System.Drawing.Graphics graphics = pic.CreateGraphics();
		System.Drawing.Bitmap copy = (System.Drawing.Bitmap) picture.Clone();
		float angle = 0;
		while (angle < 360)
		{
			System.Drawing.TextureBrush brush = new System.Drawing.TextureBrush(copy);
			brush.RotateTransform(angle);
			graphics.FillRectangle(brush, 0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);
			brush.Dispose();
			// 360 / 360 * 30 is integer arithmetic equal to 30, so each frame turns the texture 30
			// degrees.
			angle = angle + 360 / 360 * 30;
			System.Threading.Thread.Sleep(10);
		}
		copy.Dispose();
		graphics.Dispose();
	}

	private void SlideWipeEffect(System.Drawing.Bitmap before, System.Drawing.Bitmap after, System.Windows.Forms.Panel pic)
	{
		System.Drawing.Graphics graphics = pic.CreateGraphics();
		// The roles are swapped. incoming comes from the second argument and slides in from the left,
		// showing its rightmost offset columns, while the first argument is pushed to the right.
		// Both bitmaps are assumed to share a height.
		System.Drawing.Bitmap incoming = (System.Drawing.Bitmap) after.Clone();
		System.Drawing.Bitmap outgoing = (System.Drawing.Bitmap) before.Clone();
		int offset = 0;
		// With step 20 and a width of 50, frames are drawn at offsets 0, 20 and 40. The offset
		// then clamps to 50 and the loop ends.
		int step = 20;
		while (offset < incoming.Width)
		{
			graphics.DrawImage(incoming, new System.Drawing.Rectangle(0, 0, offset, incoming.Height), new System.Drawing.Rectangle(incoming.Width - offset, 0, offset, incoming.Height), System.Drawing.GraphicsUnit.Pixel);
			graphics.DrawImage(outgoing, new System.Drawing.Rectangle(offset, 0, outgoing.Width - offset, outgoing.Height), new System.Drawing.Rectangle(0, 0, outgoing.Width - offset, incoming.Height), System.Drawing.GraphicsUnit.Pixel);
			if (offset + step <= incoming.Width)
			{
				offset = offset + step;
			}
			else
			{
				offset = incoming.Width;
			}
			// Each frame blocks the calling thread for 10 ms, and nothing here catches exceptions.
			System.Threading.Thread.Sleep(10);
		}
		// The loop ends when offset reaches the width, before that frame is drawn, so the last
		// frame, the whole of incoming, is drawn here.
		graphics.DrawImage(incoming, new System.Drawing.Rectangle(0, 0, incoming.Width, incoming.Height), new System.Drawing.Rectangle(0, 0, incoming.Width, incoming.Height), System.Drawing.GraphicsUnit.Pixel);
		graphics.Dispose();
		incoming.Dispose();
		outgoing.Dispose();
	}

	/// <summary>
	/// Hides eight named panels and sets each one's background image to null, including pic if it
	/// is one of them. After the transition it shows pic beneath overlayPanel and then hides the
	/// overlay.
	/// </summary>
	private void ShowSinglePanel(System.Windows.Forms.Panel pic)
	{
		panelPractice.Visible = false;
		panelSidebar.Visible = false;
		panelToolbar.Visible = false;
		panelDetails.Visible = false;
		panelStatusBar.Visible = false;
		panelOptions.Visible = false;
		panelLog.Visible = false;
		panelHelp.Visible = false;

		panelPractice.BackgroundImage = null;
		panelSidebar.BackgroundImage = null;
		panelToolbar.BackgroundImage = null;
		panelDetails.BackgroundImage = null;
		panelStatusBar.BackgroundImage = null;
		panelOptions.BackgroundImage = null;
		panelLog.BackgroundImage = null;
		panelHelp.BackgroundImage = null;

		PlayPanelTransition(pic);

		overlayPanel.BringToFront();
		
		pic.Visible = true;
		// DoEvents lets queued messages, such as the paint for the newly visible pic, run while
		// the overlay still covers it.
		System.Windows.Forms.Application.DoEvents();

		overlayPanel.Visible = false;
		
		pic.Focus();
		// The name of the panel just shown is kept in lastShownPanelName.
		lastShownPanelName = pic.Name;
	}
}
