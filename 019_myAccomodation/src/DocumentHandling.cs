/*
 * Fills a template held in a TX Text Control by finding marker strings and replacing them, in the
 * main text or, failing that, inside text frames. Replacement text may carry simple HTML.
 * replaceText turns u, b, strong, em and i tags into formatting through formatHtmlText, then
 * decodes line-break tags and a fixed set of entities through replaceTag. registerPlaceholder
 * moves a marked span into a stored binary buffer under an index, insertPlaceholder later loads
 * that buffer at another marker, and paste inserts clipboard RTF instead. saveFile writes the
 * result and passes the file name to the editor's title when an editor was given.
 */
using System;
using TXTextControl;
using System.Collections;

namespace myAccomodation
{
    public class DocumentHandling
    {
        private TextControl txControl;
        SchriftverkehrEditor m_editorSingle = null;
        /// <summary>
        /// Maps a caller-chosen index to a span saved in the control's internal format;
        /// registerPlaceholder fills it and insertPlaceholder reads it.
        /// </summary>
        Hashtable placeholder = new Hashtable(); 
        public DocumentHandling(TextControl tc, SchriftverkehrEditor editorSingle)
        {
            txControl = tc;
            m_editorSingle = editorSingle;
        }
        /// <summary>
        /// Finds the first start marker and the first end marker and takes everything from the
        /// start of one through the end of the other as the span. For example, with the start at 20
        /// and an end marker "}}" at 40, pos1 becomes 42 and 22 characters are selected.
        /// </summary>
        public void registerPlaceholder(int idx, string sFindStart, string sFindEnd, string sReplace)
        {
            int pos0, pos1; 
            pos0 = txControl.Find(sFindStart, 0, FindOptions.MatchCase);
            pos1 = txControl.Find(sFindEnd, 0, FindOptions.MatchCase);
            pos1 += sFindEnd.Length;

            if (pos0 > -1 && pos1 > pos0)
            {
                txControl.Select(pos0, pos1 - pos0);
                txControl.Update();
                
                // When copying is allowed, the span is also placed on the clipboard, where paste
                // can later insert it as RTF.
                if (txControl.CanCopy) txControl.Copy();
                byte[] buffer = new byte[0x400];
                // Because buffer is an out argument, the preallocated array is discarded and the
                // saved span is whatever Save assigns.
                txControl.Selection.Save(out buffer, BinaryStreamType.InternalUnicodeFormat);
                // Hashtable.Add throws if idx is already present, so each index can be registered
                // only once per instance.
                placeholder.Add(idx, buffer);
                // The whole span in the document, markers included, is overwritten with sReplace.
                txControl.Selection.Text = sReplace;

                txControl.Update();
            }
        }
        /// <summary>
        /// Loads the stored span for idx at the match of str2find; returns false and changes
        /// nothing when the marker is absent.
        /// </summary>
        public bool insertPlaceholder(int idx, string str2find)
        {
            bool ret = true;
            if (txControl.Find(str2find, 0, FindOptions.MatchCase) > -1)
            {
                byte[] buffer = (byte[])placeholder[idx];
                txControl.Selection.Load(buffer, BinaryStreamType.InternalUnicodeFormat);
                txControl.Update();
            }
            else
            {
                ret = false; 
            }
            return ret; 
        }
        /// <summary>
        /// Replaces only the first match, without HTML formatting or entity decoding, and returns
        /// true whether or not the marker was found.
        /// </summary>
        public bool replaceValue(string str2find, string str2replace)
        {
            bool ret = true;
            if (txControl.Find(str2find, 0, FindOptions.MatchCase) > -1)
            {
                txControl.Selection.Text = str2replace;
                txControl.Update();
            }
            return ret;
        }
        public bool replaceImage(string sImg)
        {
            return replaceImage(sImg, "qrcode.jpg");
        }
        /// <summary>
        /// Every image whose file name ends with sqrcode gets sImg as its file name, and every
        /// image, matched or not, is moved one unit left. Any exception stops the loop and is
        /// discarded, and the result is always true.
        /// </summary>
        public bool replaceImage(string sImg, string sqrcode)
        {
            bool ret = true;
            if (txControl.Images.Count > 0)
            {
                try
                {
                    TXTextControl.FrameBaseCollection.FrameBaseEnumerator ae = txControl.Images.GetEnumerator();
                    while (ae.MoveNext())
                    {
                        TXTextControl.Image objCurImage = (TXTextControl.Image)ae.Current;
                        if (objCurImage.FileName.EndsWith(sqrcode))
                        {
                            objCurImage.FileName = sImg;
                        }
                        objCurImage.Location = new System.Drawing.Point(objCurImage.Location.X - 1, objCurImage.Location.Y);
                        
                    }
                }
                catch (System.Exception e)
                {
                    e.ToString(); 
                }
            }
            return ret;
        }
        /// <summary>
        /// Since $rp.postext2 contains $rp.postext, the first search succeeds whenever the second
        /// does, so the result equals whether $rp.postext2 occurs.
        /// </summary>
        public bool existsPosAndPos2()
        {
            if (txControl.Find("$rp.postext", 0, FindOptions.MatchCase) != -1 &&
                txControl.Find("$rp.postext2", 0, FindOptions.MatchCase) != -1)
                return true;
            return false;
        }
        /// <summary>
        /// For the same reason, the result equals whether $rp.postext3 occurs.
        /// </summary>
        public bool existsPosAndPos3()
        {
            if (txControl.Find("$rp.postext", 0, FindOptions.MatchCase) != -1 &&
                txControl.Find("$rp.postext3", 0, FindOptions.MatchCase) != -1)
                return true;
            return false;
        }
        /// <summary>
        /// A null replacement changes nothing and returns true. The main text is searched first.
        /// Only when it has no match is each TextFrame searched, and in every frame with a match
        /// all matches are replaced the same way as in the main text.
        /// </summary>
        public bool replaceText(string str2find, string str2replace)
        {
            bool ret = true;

            if (str2replace == null) return ret;

            int index = txControl.Find(str2find, 0, FindOptions.MatchCase);
            if (index == -1)
            {
                TXTextControl.FrameBaseCollection.FrameBaseEnumerator ae2 = txControl.Frames.GetEnumerator();
                while (ae2.MoveNext())
                {
                    // Frames are told apart by their runtime type name, so only frames whose type
                    // is exactly TextFrame are searched.
                    if (ae2.Current.GetType().ToString().Equals("TXTextControl.TextFrame"))
                    {
                        TXTextControl.TextFrame objCurText = (TXTextControl.TextFrame)ae2.Current;
                        int iAnzahlSubTexte = objCurText.SubTextParts.Count;
                        index = objCurText.Find(str2find, 0, FindOptions.MatchCase);
                        if (index > -1)
                        {
                            do
                            {
                                objCurText.Selection.Text = str2replace;
                                // Formatting runs only when the replacement holds one of the five
                                // opening tags; each tag type is then converted over the whole
                                // frame.
                                if (str2replace.Contains("<u>") || str2replace.Contains("<b>") || str2replace.Contains("<strong>") || str2replace.Contains("<em>") || str2replace.Contains("<i>"))
                                {
                                    string[] tags = { "u", "b", "strong", "em", "i" };
                                    for (int i = 0; i < tags.Length; i++)
                                    {
                                        formatHtmlText(tags[i], objCurText);
                                    }

                                }
                                replaceTag("<br/>", "\r", objCurText);
                                replaceTag("<br />", "\r", objCurText);
                                replaceTag("<br>", "\r", objCurText);
                                // &quot; is decoded before &amp;, so the text &amp;quot; ends up
                                // as the literal &quot; and is not decoded further.
                                replaceTag("&quot;", "\"", objCurText);
                                replaceTag("&amp;", "&", objCurText);
                                replaceTag("&szlig;", "ß", objCurText);
                                replaceTag("&auml;", "ä", objCurText);
                                replaceTag("&ouml;", "ö", objCurText);
                                replaceTag("&uuml;", "ü", objCurText);
                                replaceTag("&Auml;", "Ä", objCurText);
                                replaceTag("&Ouml;", "Ö", objCurText);
                                replaceTag("&Uuml;", "Ü", objCurText);
                                txControl.Update();
                                // The TabRowInsert markers end the loop after one pass. A
                                // replacement such as $TabRowInsert$$TabRowInsert$ still contains
                                // the search string, so a new search would find it every time.
                                if (str2replace.Equals("$TabRowInsert$$TabRowInsert$") || str2find.Equals("$TabRowInsert$")
                                    || str2replace.Equals("$TabRowInsert2$$TabRowInsert2$") || str2find.Equals("$TabRowInsert2$")
                                    || str2replace.Equals("$TabRowInsert3$$TabRowInsert3$") || str2find.Equals("$TabRowInsert3$"))
                                {
                                    index = -1; 
                                }
                                else
                                index = objCurText.Find(str2find, 0, FindOptions.MatchCase);
                            } while (index > -1);
                        }
                    }
                }
            }
            else
            {
                do
                {
                    // The loop repeats until no occurrence remains. replaceTag decodes every
                    // match of each tag and entity.
                    txControl.Selection.Text = str2replace;
                    if (str2replace.Contains("<u>") || str2replace.Contains("<b>") || str2replace.Contains("<strong>") || str2replace.Contains("<em>") || str2replace.Contains("<i>"))
                    {
                        string[] tags = { "u", "b", "strong", "em", "i" };
                        for (int i = 0; i < tags.Length; i++)
                        {
                            // These overloads search the main text from position 0, so tags
                            // anywhere in the document are converted, not only those in the new
                            // text.
                            formatHtmlText(tags[i]);
                        }

                    }
                    replaceTag("<br/>", "\r");
                    replaceTag("<br />", "\r");
                    replaceTag("<br>", "\r");
                    replaceTag("&quot;", "\"");
                    replaceTag("&amp;", "&");
                    replaceTag("&szlig;", "ß");
                    replaceTag("&auml;", "ä");
                    replaceTag("&ouml;", "ö");
                    replaceTag("&uuml;", "ü");
                    replaceTag("&Auml;", "Ä");
                    replaceTag("&Ouml;", "Ö");
                    replaceTag("&Uuml;", "Ü");
                    txControl.Update();

                    if (str2replace.Equals("$TabRowInsert$$TabRowInsert$") || str2find.Equals("$TabRowInsert$")
                                || str2replace.Equals("$TabRowInsert2$$TabRowInsert2$") || str2find.Equals("$TabRowInsert2$")
                                || str2replace.Equals("$TabRowInsert3$$TabRowInsert3$") || str2find.Equals("$TabRowInsert3$"))
                    {
                        index = -1;
                    }
                    else
                        index = txControl.Find(str2find, 0, FindOptions.MatchCase);
                } while (index > -1);
            }
            return ret;
        }
        /// <summary>
        /// Replaces every match in the frame and does not call Update. The caller updates once
        /// after all tags are done.
        /// </summary>
        public bool replaceTag(string str2find, string str2replace, TextFrame tf)
        {
            bool ret = true;
            int pos = tf.Find(str2find, 0, FindOptions.MatchCase);
            while (pos > -1)
            {
                tf.Selection.Text = str2replace;
                // The next search starts just after the inserted text: replacing &amp; at 10 with
                // & resumes at 11, so a replacement that contains the search string is not matched
                // again.
                pos = tf.Find(str2find, pos + str2replace.Length, FindOptions.MatchCase);
            }
            return ret;
        }
        /// <summary>
        /// Works like the frame overload but on the main text, and updates the control after each
        /// replacement.
        /// </summary>
        public bool replaceTag(string str2find, string str2replace)
        {
            bool ret = true;
            int pos = txControl.Find(str2find, 0, FindOptions.MatchCase);
            while (pos > -1)
            {
                txControl.Selection.Text = str2replace;
                txControl.Update();
                pos = txControl.Find(str2find, pos + str2replace.Length, FindOptions.MatchCase);
            }
            return ret;
        }
        /// <summary>
        /// Overwrites the first match of str2find with the clipboard contents as RTF; nothing
        /// happens when the marker is absent.
        /// </summary>
        public void paste(string str2find)
        {
            int index = txControl.Find(str2find, 0, FindOptions.MatchCase);
            if (index > -1)
            {
                txControl.Select(index, str2find.Length);
                txControl.Paste(ClipboardFormat.RTF);
            }
        }
        public bool formatHtmlText(string tag2find)
        {
            bool ret = true;
            string starttag = "<" + tag2find + ">",
                endtag = "</" + tag2find + ">";
            int pos1; 
            do
            {
                // Each pass searches from the start again and pairs the first start tag with the
                // first end tag. The loop stops when the start tag is missing or the end tag does
                // not lie beyond it.
                pos1 = txControl.Find(starttag, 0, FindOptions.MatchCase);
                int pos2 = txControl.Find(endtag, 0, FindOptions.MatchCase);
                pos2 += endtag.Length;

                if (pos1 > -1 && pos2 > pos1)
                {
                    // For <b>Hi</b> at 0, pos1 is 0 and the end tag at 5 plus its length 4 gives
                    // pos2 = 9. The inner selection is therefore 3 with length 2, which yields Hi.
                    // Then 0 to 9 is selected, made bold and overwritten with Hi, which drops both
                    // tags.
                    txControl.Select(pos1 + starttag.Length, pos2 - (pos1 + starttag.Length) - endtag.Length);
                    string str = txControl.Selection.Text;
                    txControl.Select(pos1, pos2 - pos1);
                    // Only b, i and u are compared without regard to case; strong and em must be
                    // lower case.
                    if (tag2find.ToLower().Equals("b") || tag2find.Equals("strong"))
                    {
                        txControl.Selection.Bold = true;
                    }
                    else if (tag2find.ToLower().Equals("i") || tag2find.Equals("em"))
                    {
                        txControl.Selection.Italic = true;
                    }
                    else if (tag2find.ToLower().Equals("u"))
                    {
                        txControl.Selection.Underline = FontUnderlineStyle.Single;
                    }
                    txControl.Selection.Text = str;

                    txControl.Update();
                }
                else
                {
                    break;
                }
            } while (pos1 > -1);
            return ret;
        }

        /// <summary>
        /// Frame version of the same conversion. It does not call Update and leaves that to
        /// replaceText.
        /// </summary>
        private bool formatHtmlText(string tag2find, TextFrame tf)
        {
            string starttag = "<" + tag2find + ">", endtag = "</" + tag2find + ">";
            int pos1 = tf.Find(starttag, 0, FindOptions.MatchCase);
            int pos2 = tf.Find(endtag, 0, FindOptions.MatchCase);
            while (pos1 > -1 && pos2 > pos1)
            {
                pos2 += endtag.Length;
                tf.Selection.Start = pos1 + starttag.Length;
                tf.Selection.Length = pos2 - (pos1 + starttag.Length) - endtag.Length;
                string str = tf.Selection.Text;
                tf.Selection.Start = pos1;
                tf.Selection.Length = pos2 - pos1;
                if (tag2find.ToLower().Equals("b") || tag2find.Equals("strong"))
                    tf.Selection.Bold = true;
                else if (tag2find.ToLower().Equals("i") || tag2find.Equals("em"))
                    tf.Selection.Italic = true;
                else if (tag2find.ToLower().Equals("u"))
                    tf.Selection.Underline = FontUnderlineStyle.Single;
                tf.Selection.Text = str;
                pos1 = tf.Find(starttag, 0, FindOptions.MatchCase);
                pos2 = tf.Find(endtag, 0, FindOptions.MatchCase);
            }
            return true;
        }

        /// <summary>
        /// Only names ending in lower-case .doc are saved as WordprocessingML; any other name,
        /// including .DOC or .docx, uses the internal format.
        /// </summary>
        public void saveFile(string sFile)
        {
            if (sFile.EndsWith(".doc"))
            {
                txControl.Save(sFile, StreamType.WordprocessingML);
            }
            else
            {
                txControl.Save(sFile, StreamType.InternalUnicodeFormat);
            }
            if (m_editorSingle != null)
                m_editorSingle.setTitel(sFile);
        }
    }
}
