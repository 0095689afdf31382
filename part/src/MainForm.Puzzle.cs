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
	/// characters 0, 1 and 2 of displayText, then its last character. displayText needs at least
	/// three characters or Substring throws; with exactly three, the fourth cell repeats the third.
	/// lookupParameters[n] picks which subpaths of glyph n are filled black, and a missing entry
	/// leaves that glyph as an outline only.
	/// </summary>
	private void DrawLetterGlyphs(Panel pnlDisplay, string displayText, List<string> lookupParameters)
	{
		Graphics graphics;
		Pen pen;
		Image image;

		graphics = pnlDisplay.CreateGraphics();
		
		graphics.Clear(Color.White);
		graphics.SmoothingMode = SmoothingMode.AntiAlias;
		graphics.TextRenderingHint =System.Drawing.Text.TextRenderingHint.AntiAlias;
		
		pen = new Pen(Color.FromArgb(255, Color.Black));
		// The panel surface is only cleared here. All drawing goes to this bitmap, which is shown
		// through BackgroundImage at the end.
		image = new Bitmap(pnlDisplay.Width, pnlDisplay.Height);
		graphics.Dispose();
		graphics = Graphics.FromImage(image);
		graphics.SmoothingMode = SmoothingMode.AntiAlias;
		graphics.TextRenderingHint =System.Drawing.Text.TextRenderingHint.AntiAlias;
		pen.DashStyle = DashStyle.Solid;
		pen.Alignment = PenAlignment.Center;
		
		this.glyphPaths.Clear();
		GraphicsPath originGraphicsPath;
		originGraphicsPath = new GraphicsPath();
		
		// AddString takes the size in pixels, so the point size is scaled by 96/72 and truncated;
		// 36 pt gives 48 px.
		originGraphicsPath.AddString(displayText.Substring(0, 1), this.fontFamily, 0, (float)(int)((this.fontEmSize * 96F) / 72F), new Point(0, 0), StringFormat.GenericDefault);
		GraphicsPathIterator graphicsPathIterator = new GraphicsPathIterator(originGraphicsPath);
		
		// glyphSubpathCount and glyphBounds are overwritten for each glyph, so after the call they
		// describe only the last character.
		this.glyphSubpathCount = graphicsPathIterator.SubpathCount;
		this.glyphBounds = Rectangle.Round(originGraphicsPath.GetBounds());
		
		bool isClosed = true;
		for (int i = 0; i <graphicsPathIterator.SubpathCount; i++)
		{
			GraphicsPath sourcePath = new GraphicsPath();
			graphicsPathIterator.NextSubpath(sourcePath, out isClosed);
			this.glyphPaths.Add(sourcePath);
		}

		GraphicsPath graphicsPath = new GraphicsPath();
		GraphicsPath fillPath = new GraphicsPath();
		GraphicsPath clonePath = new GraphicsPath();
		
		List<string> listTexts = new List<string>();

		PointF[] dstPoints;
		byte[] types;
		GraphicsPath myPath;
		int depth2 = 2;

		if (lookupParameters.Count >= 1)
		{
			string[] lookupArray = lookupParameters[0].Split('|');
			for (int n = 0; n < lookupArray.Length; n++)
			{
				 listTexts.Add(lookupArray[n]);
			}
		}

		foreach (GraphicsPath w in this.glyphPaths)
		{
			graphicsPath.AddPath(w, true);
		}

		graphics.DrawPath(pen, graphicsPath);
		// The white fill comes after the outline and before the black parts, so the selected
		// subpaths are painted over the white interior.
		graphics.FillPath(Brushes.White, graphicsPath);

		if (listTexts.Count >= 1 && depth2 >= 1)
		{
			// Only the text before the first '|' is used. It is a '-'-separated list of subpath
			// indexes: "0-2" fills subpaths 0 and 2. Pieces that are not integers are skipped, but
			// an index at or past the glyph's subpath count throws.
			string[] lookupArray = listTexts[0].Split('-');
			for (int k = 0; k < lookupArray.Length; k++)
			{
				int lookupValue = -1;
				if (int.TryParse(lookupArray[k], out lookupValue))
				{
					clonePath = (GraphicsPath)this.glyphPaths[lookupValue].Clone();
					dstPoints = clonePath.PathPoints;
					types = clonePath.PathTypes;
					myPath = new GraphicsPath(dstPoints, types);
					fillPath.AddPath(myPath, true);
					myPath.Dispose();
				}
			}
		}

		pen.Color = Color.Black;
		graphics.DrawPath(pen, fillPath);
		graphics.FillPath(Brushes.Black, fillPath);

		this.glyphPaths.Clear();
		listTexts.Clear();
		
		originGraphicsPath = new GraphicsPath();
		originGraphicsPath.AddString(displayText.Substring(1, 1), this.fontFamily, 0, (float)(int)((this.fontEmSize * 96F) / 72F), new Point(0, 0), StringFormat.GenericDefault);
		graphicsPathIterator = new GraphicsPathIterator(originGraphicsPath);
		this.glyphSubpathCount = graphicsPathIterator.SubpathCount;
		this.glyphBounds = Rectangle.Round(originGraphicsPath.GetBounds());

		for (int i = 0; i <graphicsPathIterator.SubpathCount; i++)
		{
			GraphicsPath sourcePath = new GraphicsPath();
			graphicsPathIterator.NextSubpath(sourcePath, out isClosed);
			this.glyphPaths.Add(sourcePath);
		}

		graphicsPath = new GraphicsPath();
		fillPath = new GraphicsPath();
		clonePath = new GraphicsPath();

		listTexts = new List<string>();

		
		if (lookupParameters.Count >= 2)
		{
			string[] lookupArray = lookupParameters[1].Split('|');
			for (int n = 0; n < lookupArray.Length; n++)
			{
				 listTexts.Add(lookupArray[n]);
			}
		}
		
		foreach (GraphicsPath w in this.glyphPaths)
		{
			graphicsPath.AddPath(w, true);
		}
		clonePath = (GraphicsPath)graphicsPath.Clone();
		dstPoints = clonePath.PathPoints;
		types = clonePath.PathTypes;


		for (int t = 0; t < dstPoints.Length; t++)
		{
            // Each cell is the pixel em size plus a 20 px gap, and glyph n is shifted right by n
            // cells. At 48 px a cell is 68 px, so the third and fourth glyphs start at 136 and
            // 204. The outline and the filled parts get the same shift so they stay aligned.
            dstPoints[t].X += (int)((this.fontEmSize * 96F) / 72F) + 20;
		}

		
		myPath = new GraphicsPath(dstPoints, types);
		graphics.DrawPath(pen, myPath);
		graphics.FillPath(Brushes.White, myPath);
	
		fillPath = new GraphicsPath();
		clonePath = new GraphicsPath();

		if (listTexts.Count >= 1 && depth2 >= 1)
		{
			string[] lookupArray = listTexts[0].Split('-');
			for (int k = 0; k < lookupArray.Length; k++)
			{
				int lookupValue = -1;
				if (int.TryParse(lookupArray[k], out lookupValue))
				{
					clonePath = (GraphicsPath)this.glyphPaths[lookupValue].Clone();
					dstPoints = clonePath.PathPoints;
					types = clonePath.PathTypes;
					for (int t = 0; t < dstPoints.Length; t++)
					{
						dstPoints[t].X += (int)((this.fontEmSize * 96F) / 72F) + 20;
					}
					myPath = new GraphicsPath(dstPoints, types);
					fillPath.AddPath(myPath, true);
					myPath.Dispose();
				}
			}
		}

		pen.Color = Color.Black;
		graphics.DrawPath(pen, fillPath);
		graphics.FillPath(Brushes.Black, fillPath);
		
		this.glyphPaths.Clear();
		listTexts.Clear();


		originGraphicsPath = new GraphicsPath();
		originGraphicsPath.AddString(displayText.Substring(2, 1), this.fontFamily, 0, (float)(int)((this.fontEmSize * 96F) / 72F), new Point(0, 0), StringFormat.GenericDefault);
		graphicsPathIterator = new GraphicsPathIterator(originGraphicsPath);
		this.glyphSubpathCount = graphicsPathIterator.SubpathCount;
		this.glyphBounds = Rectangle.Round(originGraphicsPath.GetBounds());

		for (int i = 0; i <graphicsPathIterator.SubpathCount; i++)
		{
			GraphicsPath sourcePath = new GraphicsPath();
			graphicsPathIterator.NextSubpath(sourcePath, out isClosed);
			this.glyphPaths.Add(sourcePath);
		}

		graphicsPath = new GraphicsPath();
		fillPath = new GraphicsPath();
		clonePath = new GraphicsPath();

		listTexts = new List<string>();

		
		if (lookupParameters.Count >= 3)
		{
			string[] lookupArray = lookupParameters[2].Split('|');
			for (int k = 0; k < lookupArray.Length; k++)
			{
				 listTexts.Add(lookupArray[k]);
			}
		}
		
		graphicsPath.Reset();
		foreach (GraphicsPath w in this.glyphPaths)
		{
			graphicsPath.AddPath(w, true);
		}
		clonePath = (GraphicsPath)graphicsPath.Clone();
		dstPoints = clonePath.PathPoints;
		types = clonePath.PathTypes;

		for (int t = 0; t < dstPoints.Length; t++)
		{
            dstPoints[t].X += ((int)((this.fontEmSize * 96F) / 72F) + 20) * 2;
		}

		myPath = new GraphicsPath(dstPoints, types);
		graphics.DrawPath(pen, myPath);
		graphics.FillPath(Brushes.White, myPath);
	
		fillPath = new GraphicsPath();
		clonePath = new GraphicsPath();

		if (listTexts.Count >= 1 && depth2 >= 1)
		{
			string[] lookupArray = listTexts[0].Split('-');
			for (int k = 0; k < lookupArray.Length; k++)
			{
				int lookupValue = -1;
				if (int.TryParse(lookupArray[k], out lookupValue))
				{
					clonePath = (GraphicsPath)this.glyphPaths[lookupValue].Clone();
					dstPoints = clonePath.PathPoints;
					types = clonePath.PathTypes;
					for (int t = 0; t < dstPoints.Length; t++)
					{
						dstPoints[t].X += ((int)((this.fontEmSize * 96F) / 72F) + 20) * 2;
					}
					myPath = new GraphicsPath(dstPoints, types);
					fillPath.AddPath(myPath, true);
					myPath.Dispose();
				}
			}
		}

		pen.Color = Color.Black;
		graphics.DrawPath(pen, fillPath);
		graphics.FillPath(Brushes.Black, fillPath);
		
		this.glyphPaths.Clear();
		listTexts.Clear();

		
		
		originGraphicsPath = new GraphicsPath();
		originGraphicsPath.AddString(displayText.Substring(displayText.Length - 1, 1), this.fontFamily, 0, (float)(int)((this.fontEmSize * 96F) / 72F), new Point(0, 0), StringFormat.GenericDefault);
		graphicsPathIterator = new GraphicsPathIterator(originGraphicsPath);
		this.glyphSubpathCount = graphicsPathIterator.SubpathCount;
		this.glyphBounds = Rectangle.Round(originGraphicsPath.GetBounds());

		for (int i = 0; i <graphicsPathIterator.SubpathCount; i++)
		{
			GraphicsPath sourcePath = new GraphicsPath();
			graphicsPathIterator.NextSubpath(sourcePath, out isClosed);
			this.glyphPaths.Add(sourcePath);
		}

		graphicsPath = new GraphicsPath();
		fillPath = new GraphicsPath();
		clonePath = new GraphicsPath();

		listTexts = new List<string>();

		
		if (lookupParameters.Count >= 4)
		{
			string[] lookupArray = lookupParameters[3].Split('|');
			for (int n = 0; n < lookupArray.Length; n++)
			{
				 listTexts.Add(lookupArray[n]);
			}
		}
		
		graphicsPath.Reset();
		foreach (GraphicsPath w in this.glyphPaths)
		{
			graphicsPath.AddPath(w, true);
		}
		clonePath = (GraphicsPath)graphicsPath.Clone();
		dstPoints = clonePath.PathPoints;
		types = clonePath.PathTypes;

		for (int t = 0; t < dstPoints.Length; t++)
		{
            dstPoints[t].X += ((int)((this.fontEmSize * 96F) / 72F) + 20) * 3;
		}

		myPath = new GraphicsPath(dstPoints, types);
		graphics.DrawPath(pen, myPath);
		graphics.FillPath(Brushes.White, myPath);

		fillPath = new GraphicsPath();
		clonePath = new GraphicsPath();

		if (listTexts.Count >= 1 && depth2 >= 1)
		{
			string[] lookupArray = listTexts[0].Split('-');
			for (int k = 0; k < lookupArray.Length; k++)
			{
				int lookupValue = -1;
				if (int.TryParse(lookupArray[k], out lookupValue))
				{
					clonePath = (GraphicsPath)this.glyphPaths[lookupValue].Clone();
					dstPoints = clonePath.PathPoints;
					types = clonePath.PathTypes;
					for (int t = 0; t < dstPoints.Length; t++)
					{
                        dstPoints[t].X += ((int)((this.fontEmSize * 96F) / 72F) + 20) * 3;
					}
					myPath = new GraphicsPath(dstPoints, types);
					fillPath.AddPath(myPath, true);
					myPath.Dispose();
				}
			}
		}

		pen.Color = Color.Black;
		graphics.DrawPath(pen, fillPath);
		graphics.FillPath(Brushes.Black, fillPath);
		
		// The image shown before is released once it is replaced.
		using (pnlDisplay.BackgroundImage)
		{
			pnlDisplay.BackgroundImage = image;
		}
		
		graphics.Dispose();
		pen.Dispose();

	}

	/// <summary>
	/// Returns the second comma-separated field of the last entry that contains replayLabel
	/// anywhere, or an empty string when no entry does. A matching entry without a comma throws
	/// IndexOutOfRangeException.
	/// </summary>
	private string LookupFilledSubpaths(string replayLabel)
	{
		string filePath = string.Empty;
		
		for (int i = 0; i <this.glyphEntries.Count; i++)
		{
			if (glyphEntries[i].IndexOf(replayLabel) >= 0)
			{
				string[] stringArray;
				char[] delimiter = {','};
				string str = glyphEntries[i];
				stringArray = str.Split(delimiter);
				filePath = stringArray[1];
			}
		}
		
		return filePath;
	}
	

	private void OnNextClicked(object sender, System.EventArgs e)
	{
		try
		{
			if (this.CurrentWord == string.Empty)
			{
				return;
			}
			
			// Modes 0 and 5 step through the characters of CurrentWord, and modes 2 to 4 step
			// through pageKeys. Any other mode keeps the index but still saves and redraws. The
			// index stops at the last item rather than wrapping.
			if (this.gameMode == 0 || this.gameMode == 5)
			{
				if (this.currentIndex < this.CurrentWord.Length - 1)
				{
					this.currentIndex++;
				}
				else
				{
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
	
	private void OnPreviousClicked(object sender, System.EventArgs e)
	{
		try
		{
			if (this.CurrentWord == string.Empty)
			{
				return;
			}
			
			// The index is clamped at 0 in every mode.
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

	private void SpeakLetter(string letter)
	{
		// Only the first character is spoken, and an empty string throws.
		this.speechView.Speak(letter.Substring(0, 1));
	}

	private void RefreshPuzzle()
	{
		// The label is expected to carry two trailing characters that are cut off before matching
		// against the mode names. A label shorter than two characters throws.
		string recogAns = this.modeLabel.Text.Substring(0, this.modeLabel.Text.Length-2);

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
		
		// The position in this list picks the layout independently of gameMode. An unmatched name
		// draws nothing but still clears the answer box and moves focus.
		switch (Array.IndexOf(modeNames, recogAns))
		{
			case 0:
				this.DrawWordPuzzle(this.CurrentWord, this.puzzleFont, this.currentIndex);
				
				this.answerLabel.Text = this.GetWordsForLetter(this.CurrentWord.Substring(this.currentIndex, 1));
				this.detailLabel.Text = this.GetWordDetail(this.answerLabel.Text);
				
				// A blank white bitmap replaces the image panel background, so no picture from
				// another mode stays visible.
				Image img = new Bitmap(this.imagePanel.Width, this.imagePanel.Height);
				Graphics pnlGraphics =  Graphics.FromImage(img);
					pnlGraphics.Clear(Color.White);
				pnlGraphics.Dispose();
				using (this.imagePanel.BackgroundImage)
				{
					this.imagePanel.BackgroundImage = img;
				}
				break;
			// Cases 1 to 6 differ only in which code column GetLetterCode returns: column 0 for
			// cases 1 to 3, then 1, 2 and 3.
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
		this.answerBox.Focus();
	}

	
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
			// The stored value is inverted: 0 means hints are shown and 1 means they are hidden.
			int CheckOptionValue = 1;
			if (this.checkBoxShowHints.Checked)
			{
				CheckOptionValue = 0;
			}
			this.SaveSetting(this.checkBoxShowHints.Text, CheckOptionValue.ToString());
		}
		catch
		{
		}
	}
	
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
			string[] sp = this.answerLabel.Text.Split(' ');
			string inputstr = this.answerBox.Text.ToUpper().Trim();
			string endstr = this.answerBox.Text.Substring(this.answerBox.Text.Length - 1, 1);
			
			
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
				if (inputstr.Length >= 4)
				{
					for (int i = 0; i < sp.Length; i++)
					{
						if (sp[i].Trim() == inputstr || this.answerLabel.Text.Trim() == string.Empty)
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
					// A miss starts retryTimer and leaves the index unchanged.
					this.retryTimer.Start();
				}
				else
				{
					if (endstr != StringResolver.Resolve(1980247431) && this.answerLabel.Text.Trim() != string.Empty)
					{
						return;
					}
					
					
					
					for (int i = 0; i <sp.Length; i++)
					{
						if (sp[i].Trim() == inputstr || this.answerLabel.Text.Trim() == string.Empty)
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
				// Every mode other than 0 and 5 bounds the index by pageKeys.Count.
				if (inputstr.Length >= 4)
				{
					for (int i = 0; i <sp.Length; i++)
					{
						if (sp[i].Trim() == inputstr || this.answerLabel.Text.Trim() == string.Empty)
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
					if (endstr != StringResolver.Resolve(1980247431) && this.answerLabel.Text.Trim() != string.Empty)
					{
						return;
					}
					for (int i = 0; i <sp.Length; i++)
					{
						if (sp[i].Trim() == inputstr || this.answerLabel.Text.Trim() == string.Empty)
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
	
	private void RevealRowsEffect(System.Drawing.Bitmap orIMA, System.Windows.Forms.Panel pic)
	{
		try
		{
			System.Drawing.Bitmap oIMA = (System.Drawing.Bitmap) orIMA.Clone();
			// The image is split into 20 horizontal bands of ss rows, and each pass copies one
			// more row into every band. Rows past 20 * ss are never copied. A height of 210 gives
			// ss = 10, so rows 200 to 209 stay blank. A height under 20 draws nothing after the
			// gray clear.
			int ss = oIMA.Height / 20;
			int h3 = oIMA.Width;
			System.Drawing.Graphics oGraphics = pic.CreateGraphics();
			oGraphics.Clear(Color.Gray);
			System.Drawing.Point[] tbsourcelocate = new System.Drawing.Point[20];
			
			for (int i = 0; i < 20; i++)
			{
				tbsourcelocate[i].X = 0;
				tbsourcelocate[i].Y = i * ss;
			}
			System.Drawing.Bitmap oBitamp = new System.Drawing.Bitmap(oIMA.Width, oIMA.Height);
			for (int j = 0; j < ss; j++)
			{
				for (int i = 0; i < 20; i++)
				{
					for (int k = 0; k < h3; k++)
					{
						oBitamp.SetPixel(tbsourcelocate[i].X + k, tbsourcelocate[i].Y + j, oIMA.GetPixel(tbsourcelocate[i].X + k, tbsourcelocate[i].Y + j));
					}
				}

				System.Drawing.Graphics oGraphics_mov = pic.CreateGraphics();
				oGraphics_mov.DrawImage(oBitamp, new System.Drawing.Point(0, 0));
				oGraphics_mov.Dispose();
			}

			oIMA.Dispose();
			oBitamp.Dispose();
			oGraphics.Dispose();
		}
		catch (System.Exception Ex)
		{
			System.Windows.Forms.MessageBox.Show(Ex.Message, StringResolver.Resolve(1980243435));
		}
		
	}
	
	private void RevealColumnsEffect(System.Drawing.Bitmap orIMA, System.Windows.Forms.Panel pic)
	{
		try
		{
			System.Drawing.Bitmap oIMA = (System.Drawing.Bitmap) orIMA.Clone();
			// This uses the same scheme as the row reveal, with 30 vertical bands of Width / 30
			// columns. Leftover columns at the right are never copied.
			int ss = oIMA.Width / 30;
			int v3 = oIMA.Height;
			System.Drawing.Graphics oGraphics = pic.CreateGraphics();
			oGraphics.Clear(Color.Gray);
			System.Drawing.Point[] tbsourcelocate = new System.Drawing.Point[30];
			
			for (int i = 0; i < 30; i++)
			{
				tbsourcelocate[i].Y = 0;
				tbsourcelocate[i].X = i * ss;
			}
			System.Drawing.Bitmap oBitamp = new System.Drawing.Bitmap(oIMA.Width, oIMA.Height);
			for (int j = 0; j < ss; j++)
			{
				for (int i = 0; i < 30; i++)
				{
					for (int k = 0; k < v3; k++)
					{
						oBitamp.SetPixel(tbsourcelocate[i].X + j, tbsourcelocate[i].Y + k, oIMA.GetPixel(tbsourcelocate[i].X + j, tbsourcelocate[i].Y + k));
					}
				}

				System.Drawing.Graphics oGraphics_mov = pic.CreateGraphics();
				oGraphics_mov.DrawImage(oBitamp, new System.Drawing.Point(0, 0));
				oGraphics_mov.Dispose();
			}
			
			oIMA.Dispose();
			oBitamp.Dispose();
			oGraphics.Dispose();
		}
		catch (System.Exception Ex)
		{
			System.Windows.Forms.MessageBox.Show(Ex.Message, StringResolver.Resolve(1980243435));
		}
	}

	private void ZoomRevealEffect(System.Drawing.Bitmap orIMA, System.Windows.Forms.Panel pic)
	{
		try
		{
			System.Drawing.Bitmap oIMA = (System.Drawing.Bitmap) orIMA.Clone();
			int oSize = oIMA.Width;
			int oSize2 = oIMA.Height;
			System.Drawing.Graphics oGraphics = pic.CreateGraphics();
			for (int i = 0; i <= oSize / 4; i++)
			{
				// The height grows in proportion to the width so the aspect ratio holds. For a 400
				// x 300 image the loop runs to i = 100, where the rectangle is (0, 0, 400, 300).
				// Widths not divisible by 4 end slightly short of full size.
				int j = System.Convert.ToInt32(i * (System.Convert.ToSingle(oSize2) / System.Convert.ToSingle(oSize)));

				System.Drawing.Rectangle DECTRECT = new System.Drawing.Rectangle(oSize / 2 - 2 * i, oSize2 / 2 - 2 * j, 4 * i, 4 * j);
				System.Drawing.Rectangle OrItCtRect = new System.Drawing.Rectangle(0, 0, oIMA.Width, oIMA.Height);
				oGraphics.DrawImage(oIMA, DECTRECT, OrItCtRect, System.Drawing.GraphicsUnit.Pixel);
			}
			oIMA.Dispose();
			oGraphics.Dispose();
		}
		catch (System.Exception Ex)
		{
			System.Windows.Forms.MessageBox.Show(Ex.Message, StringResolver.Resolve(1980243435));
		}
	}

	private void SpinRevealEffect(System.Drawing.Bitmap orIMA, System.Windows.Forms.Panel pic)
	{
		System.Drawing.Graphics oGraphics = pic.CreateGraphics();
		System.Drawing.Bitmap rotIMA = (System.Drawing.Bitmap) orIMA.Clone();
		float Ang = (float) 0;
		while (Ang < 360)
		{
			System.Drawing.TextureBrush oBrush = new System.Drawing.TextureBrush(rotIMA);
			oBrush.RotateTransform(Ang);
			// This fills the form's client size on the panel, so the rotated texture tiles across
			// it.
			oGraphics.FillRectangle(oBrush, 0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);
			oBrush.Dispose();
			// 360 / 360 is integer 1, so the angle rises by 30 per frame. That gives 12 frames
			// from 0 to 330, each followed by a 10 ms sleep on the calling thread.
			Ang = (float) (Ang + 360 / 360 * 30);
			System.Threading.Thread.Sleep(10);
		}
		rotIMA.Dispose();
		oGraphics.Dispose();
	}

	private void SlideWipeEffect(System.Drawing.Bitmap orIMA1, System.Drawing.Bitmap orIMA2, System.Windows.Forms.Panel pic)
	{
		System.Drawing.Graphics oGraphics = pic.CreateGraphics();
		// The roles are swapped. oIMA1 comes from the second argument and slides in from the left,
		// showing its rightmost xUnit columns, while the first argument is pushed to the right.
		// Both bitmaps are assumed to share a height.
		System.Drawing.Bitmap oIMA1 = (System.Drawing.Bitmap) orIMA2.Clone();
		System.Drawing.Bitmap oIMA2 = (System.Drawing.Bitmap) orIMA1.Clone();
		int xUnit = 0;
		int xms = 20;
		while (xUnit < oIMA1.Width)
		{
			oGraphics.DrawImage(oIMA1, new System.Drawing.Rectangle(0, 0, xUnit, oIMA1.Height), new System.Drawing.Rectangle(oIMA1.Width - xUnit, 0, xUnit, oIMA1.Height), System.Drawing.GraphicsUnit.Pixel);
			oGraphics.DrawImage(oIMA2, new System.Drawing.Rectangle(xUnit, 0, oIMA2.Width - xUnit, oIMA2.Height), new System.Drawing.Rectangle(0, 0, oIMA2.Width - xUnit, oIMA1.Height), System.Drawing.GraphicsUnit.Pixel);
			// Steps are 20 px, clamped so the last step lands exactly on the width.
			if (xUnit + xms <= oIMA1.Width)
			{
				xUnit = xUnit + xms;
			}
			else
			{
				xUnit = oIMA1.Width;
			}
			System.Threading.Thread.Sleep(10);
		}
		// The loop ends when xUnit reaches the width, before that frame is drawn, so the last
		// frame, the whole of oIMA1, is drawn here.
		oGraphics.DrawImage(oIMA1, new System.Drawing.Rectangle(0, 0, oIMA1.Width, oIMA1.Height), new System.Drawing.Rectangle(0, 0, oIMA1.Width, oIMA1.Height), System.Drawing.GraphicsUnit.Pixel);
		oGraphics.Dispose();
		oIMA1.Dispose();
		oIMA2.Dispose();
	}

	private void ShowSinglePanel(System.Windows.Forms.Panel pic)
	{
		// All eight panels are hidden and their background images dropped before the transition,
		// so only the target panel shows afterwards.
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

		// The overlay is raised before pic becomes visible. DoEvents lets pending paint messages
		// run while the overlay still covers the panel, and the overlay is hidden only afterwards.
		overlayPanel.BringToFront();
		
		pic.Visible = true;
		System.Windows.Forms.Application.DoEvents();

		overlayPanel.Visible = false;
		
		pic.Focus();
		lastShownPanelName = pic.Name;
	}
}
