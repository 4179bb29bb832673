/*
 * Fills and saves a document held in a TX Text Control editor by finding marker strings from the
 * start of the text and acting on the match. A marked span can be stored as binary selection data
 * under an integer key, replaced by other text, and later loaded back at another marker. The span
 * is also copied to the clipboard, which paste can insert. Text replacement can turn simple HTML
 * tags into bold, italic or underline formatting and convert line-break tags and a few entities in
 * the whole document. Saving picks Word or internal format from the file name and updates the
 * editor title.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace SollaVio
{
    #region DocumentHandling

    public class DocumentHandling
    {
        private TXTextControl.TextControl txControl = null;
        /// <summary>
        /// Keyed by the idx given to registerPlaceholder; each value is the byte array saved from
        /// the selection. Hashtable.Add throws on a repeated key, so each idx can be registered
        /// only once per instance.
        /// </summary>
        private Hashtable placeholder = new Hashtable();
        /// <summary>
        /// Optional; when null, saveFile skips updating the window title.
        /// </summary>
        private EditorSingle m_editorSingle = null;

        public DocumentHandling(TXTextControl.TextControl tc, EditorSingle editorSingle)
        {
            txControl = tc;
            m_editorSingle = editorSingle;
        }

        /// <summary>
        /// sichert einen Platzhalter
        /// </summary>
        public void registerPlaceholder(int idx, String sFindStart, String sFindEnd, String sReplace)
        {
            // ersten passenden Platzhalter suchen und selektieren
            int selstart = txControl.Find(sFindStart, 0, TXTextControl.FindOptions.None | TXTextControl.FindOptions.MatchCase);
            // Both markers are searched from position 0 independently, so the end marker used is
            // the first in the document, not the first after the start marker. Example: start
            // marker at 10 and a two-character end marker at 30 give selend 32, so 22 characters
            // are selected, saved and replaced.
            int selend = txControl.Find(sFindEnd, 0, TXTextControl.FindOptions.None | TXTextControl.FindOptions.MatchCase);

            // aktuelle Position merken
            selend += sFindEnd.Length;
            // Wenn Platzhalter da ist, dann platzieren
            if (selstart > -1 && selend > selstart)
            {
                // selektieren
                txControl.Select(selstart, selend - selstart);
                txControl.Update();

                // The span also goes to the clipboard, where paste can later insert it as plain
                // text.
                if (txControl.CanCopy)
                    txControl.Copy();

                byte[] bHTML = new byte[1024];
                // Saved in the control's internal format so insertPlaceholder can load it back
                // with Selection.Load in the same format.
                this.txControl.Selection.Save(out bHTML, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
                placeholder.Add(idx, bHTML); // replace to hashtable

                // ersetzen
                txControl.Selection.Text = sReplace;
                // Replacing the selection removes the span from the document; afterwards it is
                // kept in the hashtable and was also copied to the clipboard.
                txControl.Update();
            }
        }

        /// <summary>
        /// fügt Platzhalter ein
        /// </summary>
        public Boolean insertPlaceholder(int idx, String str2find)
        {
            // Returns false only when the marker is missing; whether idx was ever registered is
            // not checked here.
            Boolean found = true;

            // ersten passenden Platzhalter suchen und selektieren
            int selpos = txControl.Find(str2find, 0, TXTextControl.FindOptions.None | TXTextControl.FindOptions.MatchCase);

            // Wenn Platzhalter da ist, dann platzieren
            if (selpos > -1)
            {
                // Load replaces the current selection, which is the match that Find is relied on
                // to leave selected, with the stored span.
                byte[] bHTML = (byte[])placeholder[idx];
                // Einfügen
                txControl.Selection.Load(bHTML, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
                txControl.Update();
            }
            else
            {
                found = false;
            }
            
            return found;
        }

        /// <summary>
        /// ersetzt einen String im Textkörper mir einem Wert
        /// </summary>
        public Boolean replaceValue(String str2find, String str2replace)
        {
            // found is never set false, so the method returns true whether or not a match was
            // replaced. Only the first occurrence is replaced, as plain text.
            Boolean found = true;

            // ersten passenden Platzhalter suchen und ersetzen
            int selpos = txControl.Find(str2find, 0, TXTextControl.FindOptions.None | TXTextControl.FindOptions.MatchCase);

            if (selpos > -1)
            {

                // ersetzen
                txControl.Selection.Text = str2replace;
                txControl.Update();

            }

            return found;
        }
        /// <summary>
        /// ersetzt einen String im Textkörper mit einem Text
        /// </summary>
        public Boolean replaceText(String str2find, String str2replace)
        {
            // Only the first match is replaced, but the tag and entity passes below search from
            // the document start, so they also convert markup already present elsewhere in the
            // text.
            Boolean found = true;

            // ersten passenden Platzhalter suchen und ersetzen
            int selpos = txControl.Find(str2find, 0, TXTextControl.FindOptions.None | TXTextControl.FindOptions.MatchCase);

            if (selpos > -1)
            {
                txControl.Selection.Text = str2replace;

                // replace HTML-Tags, usw.
                if (str2replace.Contains("<u>") || str2replace.Contains("<b>") || str2replace.Contains("<strong>") || str2replace.Contains("<em>") || str2replace.Contains("<i>"))
                {
                    // Each tag is processed by formatHtmlText over the whole document; a tag that
                    // is not present finds nothing and ends its loop at once.
                    String[] sTags = new String[] { "u", "b", "strong", "em", "i" };
                    for (int k = 0; k < sTags.Length; k++)
                    {
                        formatHtmlText(sTags[k]);
                    }

                }

                // Each replaceTag call converts every occurrence of its tag or entity.
                replaceTag("<br/>", "\r");
                replaceTag("<br />", "\r");
                replaceTag("<br>", "\r");

                // &amp; follows &quot;, so "&amp;quot;" ends up as the literal "&quot;".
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

            }

            return found;
        }

        /// <summary>
        /// ersetzt einen Tag im Textkörper mit einem Zeichen
        /// </summary>
        public Boolean replaceTag(String str2find, String str2replace)
        {
            // Always returns true; the loop ends when Find reports no further match.
            Boolean found = true;

            // ersten passenden Platzhalter suchen und selektieren
            int selpos = txControl.Find(str2find, 0, TXTextControl.FindOptions.None | TXTextControl.FindOptions.MatchCase);
            // Wenn Platzhalter da ist, dann platzieren

            while (selpos > -1)
            {
                // Text einfügen
                txControl.Selection.Text = str2replace;

                // sichtbar machen
                txControl.Update();

                // The next search starts just past the inserted text, so a replacement that
                // contains the searched string is not matched again. Example: "<br/>" at 40
                // becomes "\r", and searching resumes at 41.
                selpos = txControl.Find(str2find, selpos + str2replace.Length, TXTextControl.FindOptions.None | TXTextControl.FindOptions.MatchCase);
            }

            return found;
        }
        /// <summary>
        /// fügt einen Text ein
        /// </summary>
        public void paste(String str2find)
        {
            // ersten passenden Platzhalter suchen und selektieren
            int selpos = txControl.Find(str2find, 0, TXTextControl.FindOptions.None | TXTextControl.FindOptions.MatchCase);

            // The marker is selected explicitly and replaced by the clipboard content, such as a
            // span copied by registerPlaceholder; only the plain-text clipboard format is
            // requested.
            if (selpos > -1)
            {
                // selektieren
                txControl.Select(selpos, str2find.Length);

                //oder aus der Zwischenablage einsetzen
                txControl.Paste(TXTextControl.ClipboardFormat.Text);
            }

        }
        /// <summary>
        /// formatiert html-Text
        /// </summary>
        public Boolean formatHtmlText(String tag2find)
        {
            Boolean found = true;
            String sTagStart = "<" + tag2find + ">";
            // Each pass of the loop below takes the first start tag and the first end tag in the
            // document, both searched from position 0, and stops when either is missing or the end
            // tag does not follow the start tag.
            String sTagEnd = "</" + tag2find + ">";

            while (true)
            {
                int start_tag = txControl.Find(sTagStart, 0, TXTextControl.FindOptions.None | TXTextControl.FindOptions.MatchCase);
                int end_tag = txControl.Find(sTagEnd, 0, TXTextControl.FindOptions.None | TXTextControl.FindOptions.MatchCase);

                // aktuelle Position merken
                end_tag += sTagEnd.Length;

                // Wenn Platzhalter da ist, dann platzieren
                if (start_tag > -1 && end_tag > start_tag)
                {
                    // min is the length of the text between the tags. Example: "<b>abc</b>" at 0
                    // gives end_tag 6 + 4 = 10 and min 10 - 3 - 4 = 3.
                    int min = (end_tag - (start_tag + sTagStart.Length)) - sTagEnd.Length;

                    // With content, the whole span including tags is formatted and then
                    // overwritten by the inner text alone, dropping the tags; an empty pair such
                    // as "<b></b>" gives min 0 and both tags are simply deleted. b, i and u are
                    // compared case-insensitively, strong and em only in lower case.
                    if (min > 0)
                    {
                        // Text selektieren
                        txControl.Select(start_tag + sTagStart.Length, min);
                        // Text auslesen
                        String sText = txControl.Selection.Text;

                        // gesamten Text selektieren
                        txControl.Select(start_tag, end_tag - start_tag);
                        // formatieren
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
                            txControl.Selection.Underline = TXTextControl.FontUnderlineStyle.Single;
                        }

                        // Text einfügen
                        txControl.Selection.Text = sText;

                        // sichtbar machen
                        txControl.Update();
                    }
                    else
                    {
                        // Anfangs-Tag ersetzen
                        txControl.Find(sTagStart, 0, TXTextControl.FindOptions.None | TXTextControl.FindOptions.MatchCase);
                        // Text einfügen
                        txControl.Selection.Text = "";

                        // Ende-Tag ersetzen
                        txControl.Find(sTagEnd, 0, TXTextControl.FindOptions.None | TXTextControl.FindOptions.MatchCase);
                        // Text einfügen
                        txControl.Selection.Text = "";

                        // sichtbar machen
                        txControl.Update();
                    }
                }
                else
                    break;
            }
            // Always returns true.
            return found;
        }

        public void saveFile(String sFile)
        {
            // The check is case-sensitive and exact: "a.doc" is saved as Word, while "a.DOC" or
            // "a.docx" is saved in the internal format.
            if (sFile.EndsWith(".doc"))
            {
                // sichern
                txControl.Save(sFile, TXTextControl.StreamType.MSWord);
            }
            else
            {
                // sichern
                txControl.Save(sFile, TXTextControl.StreamType.InternalUnicodeFormat);
            }
            // The title shows the saved path only when an editor was passed to the constructor.
            if (m_editorSingle != null)
            {
                m_editorSingle.setTitel(sFile);
            }

        }
    }

    #endregion
}
