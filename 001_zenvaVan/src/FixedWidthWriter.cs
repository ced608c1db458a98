/*
 * Builds an in-memory list of fixed-width text rows, for the receipt builders, where a row may
 * start with control sequences that begin with character 27. A caller constructs it with a column
 * width, adds rows through AddLine, AddSpacerLine or AddWrappedText, and reads them back with
 * GetRows; Clear empties the list for reuse. Rows are cut or padded against the width held in len.
 * A font code of 1 or 2 prefixes a row with GetModeZeroSequence or GetModeOneSequence, and any
 * other code adds no prefix. AddWrappedText splits long text at spaces, then either pads each
 * piece or wraps it with FormatAligned and BuildDecoratedLine.
 */
using System;
using System.Collections;

internal sealed class FixedWidthWriter
{
    #region Alignment & Decoration
    public enum Alignment
    {
        Left = 0,
        Center = 1,
        Right = 2
    }

    public enum Decoration
    {
        Normal = 0,
        Condensed = 1,
        Double = 2,
        // Other names used by the receipt builders: plain text, and text in the decorated-line sequence.
        None = Normal, Bold = Condensed
    }
    #endregion

    /// <summary>
    /// Holds one string per output row in insertion order; GetRows hands out this same list, not a
    /// copy, so changes a caller makes to it show up here.
    /// </summary>
    private ArrayList items;
    /// <summary>
    /// The column width used by every alignment and wrap step; the -1 start value is always
    /// replaced by the constructor.
    /// </summary>
    private int len = -1;

    public FixedWidthWriter(int length)
    {
        items = new ArrayList();
        len = length;
    }

    public void Clear()
    {
        items.Clear();
    }

    public int RowCount()
    {
        return items.Count;
    }

    public ArrayList GetRows()
    {
        return items;
    }

    /// <summary>
    /// Maps a font name to a code: Cond-On gives 1, Bold-Cond gives 2, Bold-On gives 3, and Normal
    /// or any unknown name gives 0. The row-adding methods only treat 1 and 2 as prefixes, so code
    /// 3 adds nothing there.
    /// </summary>
    public int ParseCode(string ft)
    {
        int i = 0;
        if (ft == "Cond-On")
            i = 1;
        else if (ft == "Bold-Cond")
            i = 2;
        else if (ft == "Bold-On")
            i = 3;
        else if (ft == "Normal")
            i = 0;
        return i;
    }

    public void AddLine(string data, int font)
    {
        string strSetData = string.Empty;
        // Text longer than len is cut to its first len characters, but shorter text is not padded.
        // A null string throws here.
        if (data.Length > len)
        {
            strSetData = data.Substring(0, len);
        }
        else
        {
            strSetData = data;
        }
        string strFontVal = string.Empty;
        if (font == 1)
        {
            strFontVal = GetModeZeroSequence();
        }
        else if (font == 2)
        {
            strFontVal = GetModeOneSequence();
        }
        else if (font == 0)
        {
            strFontVal = string.Empty;
        }
        items.Add(strFontVal + strSetData);
    }

    public void AddSpacerLine(int numOfLine, Alignment ft, int font)
    {
        string strFTText = string.Empty;
        string ftAlign = string.Empty;

        // Builds numOfLine newlines. The Align methods trim them away, so the row becomes blank
        // padding instead of line breaks. For example, left alignment with len 10 gives ten
        // spaces, and centering with an odd len such as 9 gives 4 + 4 = 8 spaces.
        for (int i = 1; i <= numOfLine; i++)
        {
            strFTText += Environment.NewLine;
        }

        if (ft == Alignment.Left)
        {
            ftAlign = AlignLeft(strFTText, len);
        }
        else if (ft == Alignment.Center)
        {
            ftAlign = AlignCenter(strFTText, len);
        }
        else if (ft == Alignment.Right)
        {
            ftAlign = AlignRight(strFTText, len);
        }


        string strFontVal = string.Empty;
        if (font == 1)
        {
            strFontVal = GetModeZeroSequence();
        }
        else if (font == 2)
        {
            strFontVal = GetModeOneSequence();
        }
        else if (font == 0)
        {
            strFontVal = string.Empty;
        }
        items.Add(strFontVal + ftAlign);
    }

    public string MakeSpaces(int numOfLine)
    {
        string strFTText = string.Empty;
        // A zero or negative count yields an empty string, which lets callers pass a negative
        // difference safely.
        for (int i = 1; i <= numOfLine; i++)
        {
            strFTText += " ";
        }
        return strFTText;
    }

    public string AlignLeft(string ft, int l)
    {
        int difference = 0;
        string strFTText = ft.Trim();
        ft = ft.Trim();
        // Trimmed text is padded on the right to exactly l, for example "ab" with l 5 gives "ab
        // ". Longer text is cut to l.
        if (ft.Length < l)
        {
            strFTText = ft.Trim();
            difference = l - ft.Length;
            strFTText += MakeSpaces(difference);
        }
        else
        {
            // Substring throws when l is negative; the catch then returns the trimmed text uncut.
            try
            {
                strFTText = ft.Trim().Substring(0, l);
            }
            catch (Exception e)
            {
                strFTText = ft.Trim();
            }
        }
        return strFTText;
    }

    public string AlignRight(string ft, int l)
    {
        int difference = 0;
        string strFTText = ft.Trim();
        ft = ft.Trim();
        if (ft.Length < l)
        {
            strFTText = ft.Trim();
            difference = l - ft.Length;
            // Spaces go in front, so "ab" with l 5 becomes "   ab"; the padded string is already
            // exactly l long.
            strFTText = MakeSpaces(difference) + strFTText;
            strFTText = strFTText.Substring(0, l);
        }
        else
        {
            try
            {
                strFTText = ft.Trim().Substring(0, l);
            }
            catch (Exception e)
            {
                strFTText = ft.Trim();
            }
        }
        return strFTText;
    }

    public string AlignCenter(string ft, int l)
    {
        int centerDesire = 0;
        int strFTLength = 0;
        int difference = 0;

        string centerString = ft.Trim();
        ft = ft.Trim();
        if (ft.Length < l)
        {
            try
            {
                // Integer halves set the left pad. For "abc" with l 10, 5 - 1 gives 4, so the text
                // has 4 spaces on each side, 11 characters in all, and the cut below trims one
                // trailing space. With odd l the result can be one short, since "ab" with l 9
                // gives 3 + 2 + 3 = 8.
                centerDesire = l / 2;
                strFTLength = ft.Length / 2;
                difference = centerDesire - strFTLength;
            }
            catch (Exception e)
            {

            }

            centerString = MakeSpaces(difference) + ft + MakeSpaces(difference);
            if (centerString.Length > l)
            {
                centerString = centerString.Substring(0, l);
            }
        }
        else
        {
            try
            {
                centerString = ft.Trim().Substring(0, l);
            }
            catch (Exception e)
            {
                centerString = ft.Trim();
            }
        }
        return centerString;
    }

    public void AddWrappedText(string text, Alignment al, Decoration ft, int font)
    {
        int setSubStringIndex = 0;
        int prevLenIndexLastPos = 0;
        int arListIndex = 0;
        string getSubStringTxt = string.Empty;
        string getSubStringTemp = string.Empty;
        string setSubStringTxt = string.Empty;
        ArrayList arSubString = new ArrayList();

        // The working text shrinks as each line is taken off its front, so arListIndex stays 0 and
        // every Substring starts there.
        getSubStringTxt = text.Trim();
        setSubStringTxt = string.Empty;

        text = text.Trim();
        if (text.Length < 1)
        {
            return;
        }

        bool bLoop = true;
        while (bLoop)
        {
            // Finds the next space. While it stays under len, prevLenIndexLastPos remembers it as
            // the latest possible break.
            setSubStringIndex = getSubStringTxt.IndexOf(" ", setSubStringIndex);
            // The next space lies at or past the width, so the line breaks at the remembered
            // space. With no earlier space, the line is cut hard at len. For example, "aaa bbb ccc
            // ddd" with len 10 finds spaces at 3, 7 and then 11, so it emits "aaa bbb" and
            // continues with "ccc ddd".
            if (setSubStringIndex >= this.len)
            {
                if (prevLenIndexLastPos != 0)
                {
                    setSubStringTxt = getSubStringTxt.Substring(arListIndex, prevLenIndexLastPos).Trim();

                    getSubStringTxt = getSubStringTxt.Substring(prevLenIndexLastPos, getSubStringTxt.Length - prevLenIndexLastPos).Trim();

                    setSubStringIndex = 0;

                    arSubString.Add(setSubStringTxt.Trim());

                }
                else
                {
                    setSubStringTxt = getSubStringTxt.Substring(arListIndex, this.len).Trim();

                    getSubStringTxt = getSubStringTxt.Substring(this.len, getSubStringTxt.Length - this.len).Trim();

                    setSubStringIndex = 0;

                    arSubString.Add(setSubStringTxt.Trim());


                }
            }
            // No spaces remain. A remainder that fits becomes the last line and ends the loop,
            // while a longer one is split the same way as above and the search restarts.
            if (setSubStringIndex == -1)
            {
                if (getSubStringTxt.Trim().Length > 0 && getSubStringTxt.Trim().Length <= this.len)
                {
                    setSubStringTxt = getSubStringTxt;
                    arSubString.Add(setSubStringTxt.Trim());
                    bLoop = false;

                }
                else if (getSubStringTxt.Trim().Length > this.len)
                {
                    if (prevLenIndexLastPos != 0)
                    {
                        setSubStringTxt = getSubStringTxt.Substring(arListIndex, prevLenIndexLastPos).Trim();

                        getSubStringTxt = getSubStringTxt.Substring(prevLenIndexLastPos, getSubStringTxt.Length - prevLenIndexLastPos).Trim();

                        setSubStringIndex = 0;

                        arSubString.Add(setSubStringTxt.Trim());

                    }
                    else
                    {
                        setSubStringTxt = getSubStringTxt.Substring(arListIndex, this.len).Trim();

                        getSubStringTxt = getSubStringTxt.Substring(this.len, getSubStringTxt.Length - this.len).Trim();

                        setSubStringIndex = 0;

                        arSubString.Add(setSubStringTxt.Trim());


                    }
                }
            }
            // After a break, setSubStringIndex is 0 here, so the search resumes at 1 in the
            // shortened text with no remembered break.
            prevLenIndexLastPos = setSubStringIndex;
            setSubStringIndex = setSubStringIndex + 1;

        }
        getSubStringTemp = string.Empty;
        foreach (string xitem in arSubString)
        {
            // Condensed or Bold pieces are not padded; instead they get an alignment sequence and
            // decoration wrapping. The font prefix is then added below as well as inside
            // BuildDecoratedLine.
            if (ft == Decoration.Condensed)
            {
                getSubStringTemp = FormatAligned(xitem, al);
                getSubStringTemp = BuildDecoratedLine(getSubStringTemp, font);
            }
            else if (al == Alignment.Left)
            {
                getSubStringTemp = AlignLeft(xitem, this.len);
            }
            else if (al == Alignment.Center)
            {
                getSubStringTemp = AlignCenter(xitem, this.len);
            }
            else if (al == Alignment.Right)
            {
                getSubStringTemp = AlignRight(xitem, this.len);
            }

            string strSetData8 = string.Empty;
            if (font == 1)
            {
                strSetData8 = GetModeZeroSequence();
            }
            else if (font == 2)
            {
                strSetData8 = GetModeOneSequence();
            }
            else if (font == 0)
            {
                strSetData8 = string.Empty;
            }
            items.Add(strSetData8 + getSubStringTemp);

        }
    }

    public string GetSetupSequence()
    {
        string strPrinterSetting5 = string.Empty;
        // A fixed five-character control string made of two sequences that start with character
        // 27. No method here adds it to the rows.
        strPrinterSetting5 = char.ConvertFromUtf32(27) + char.ConvertFromUtf32(120) + char.ConvertFromUtf32(48) + char.ConvertFromUtf32(27) + char.ConvertFromUtf32(15);
        return strPrinterSetting5;
    }

    public string GetModeZeroSequence()
    {
        string getFaceVale = string.Empty;
        // The two mode prefixes differ only in their last character, 48 here and 49 in
        // GetModeOneSequence.
        getFaceVale = char.ConvertFromUtf32(27) + char.ConvertFromUtf32(114) + char.ConvertFromUtf32(48);
        return getFaceVale;
    }

    public string GetModeOneSequence()
    {
        string getFaceVale = string.Empty;
        getFaceVale = char.ConvertFromUtf32(27) + char.ConvertFromUtf32(114) + char.ConvertFromUtf32(49);
        return getFaceVale;
    }

    /// <summary>
    /// The offset parameter selects the mode prefix in the same way as the font codes elsewhere.
    /// </summary>
    public string BuildDecoratedLine(string strData, int offset)
    {
        string strSetData9 = string.Empty;
        if (offset == 1)
        {
            strSetData9 = GetModeZeroSequence();
        }
        else if (offset == 2)
        {
            strSetData9 = GetModeOneSequence();
        }
        else if (offset == 0)
        {
            strSetData9 = string.Empty;
        }
        string strSetData10 = string.Empty;
        // Wraps the prefix and data between opening and closing groups of sequences that start
        // with character 27, whose remaining text comes from StringLookup.alk.
        strSetData10 = char.ConvertFromUtf32(27) + StringLookup.alk(-374584588)
        + char.ConvertFromUtf32(27) + StringLookup.alk(-374502518) + char.ConvertFromUtf32(0)
        + char.ConvertFromUtf32(27) + StringLookup.alk(-374502518) + char.ConvertFromUtf32(17)
        + char.ConvertFromUtf32(27) + StringLookup.alk(-374582199) + char.ConvertFromUtf32(1)
        + strSetData9 + strData
        + char.ConvertFromUtf32(27) + StringLookup.alk(-374502518) + char.ConvertFromUtf32(1)
        + StringLookup.alk(-374586144)
        + char.ConvertFromUtf32(27) + StringLookup.alk(-374584588);
        return strSetData10;
    }

    public string FormatAligned(string strData, Alignment al)
    {
        string strAligned = string.Empty;
        int alignCode = 0;
        // Left, Center and Right become the characters 48, 49 and 50 after the two-character
        // prefix. An undefined Alignment value leaves the code at 0.
        if (al == Alignment.Left)
        {
            alignCode = 48;
        }
        else if (al == Alignment.Center)
        {
            alignCode = 49;
        }
        else if (al == Alignment.Right)
        {
            alignCode = 50;
        }
        strAligned = char.ConvertFromUtf32(27) + char.ConvertFromUtf32(97) + char.ConvertFromUtf32(alignCode) + strData;
        return strAligned;
    }
}
