/*
 * Builds an invoice document in a TX Text Control editor from the invoice header with the given id
 * and its positions, or reopens a document already stored for that header. The one method reads
 * the header through rechkopfBean. If a stored document exists and the user agrees, it reopens
 * that document. Otherwise it loads the chosen template and fills the $Rubrik.Variable$
 * placeholders in a fixed order: common values, header values, then one table row per position,
 * then the Anzahlung rows, then the TSE data. It saves the result through SchriftverkehrBean. With
 * the zugferd setting on, it also assembles a ZUGferdAddon.InvoiceData from the same header and
 * position lists and attaches the generated XML to the stored record, while the form field ssData
 * carries that record through every step.
 */
namespace myAccomodation
{
    using System;
    using System.IO;
    using System.Drawing.Printing;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.Threading;
    using System.Drawing;
    using DatabaseHandling;
    using TXTextControl;
    using Image = System.Drawing.Image;
    
    public partial class RechnungErfassen : Form
    {
        /// <summary>
        /// Builds the document for invoice header dReKopfId, or reopens an existing one. bForceNew
        /// skips the question about a stored document. sFile is the template path and is used only
        /// when a new document is built. bPrint makes a new document print, save and close at the
        /// end. The method returns nothing. The early exits (no header, no docdata row, template
        /// not loaded) end silently. Only an empty sFile produces an error message.
        /// </summary>
        public void replaceValues( int dReKopfId, bool bForceNew, string sFile, bool bPrint )
        {
            // A null header ends the method at once, with no message and no editor opened.
            RechkopfStruct r = rechkopfBean.getRechkopf( dReKopfId );
            if( r != null )
            {
                // A document is produced only when the header has a GastId above 0, a non-empty
                // Firma or a non-empty Nachname. Any other header is skipped without notice.
                if( r.GastId > 0 || r.Firma.Length > 0 || r.Nachname.Length > 0)
                {
                    SchriftverkehrBean svBean = null;

                    // DocumentArchivierung
                    ParameterStruct parStr = new ParameterBean(m_db).get("usedokdb");
                    // The flag handed to SchriftverkehrBean is true only when the parameter
                    // "usedokdb" exists and its value equals "ja" exactly. A missing parameter or
                    // any other value, including other capitalisation, gives false.
                    if( parStr!=null && parStr.Wert.Equals("ja") )
                    {
                        svBean = new SchriftverkehrBean(m_db, true);
                    }
                    else
                    {
                        svBean = new SchriftverkehrBean(m_db, false);
                    }
                    // ssData is a field of the form, not a local. The lookup result, or the record
                    // built further down, therefore stays on the form after this method returns.
                    // Without bForceNew, the last stored "re" document for this invoice is looked
                    // up and offered to the user.
                    if( !bForceNew )
                    {
                        // SvUseReId chooses the reference key. A value of 1 means the header Id,
                        // with 0 as the second reference. Any other value means Rechnr plus
                        // Ausfertigung. The new-record branch sets RefId and RefId2 by the same
                        // rule, so a document saved there is found by this lookup the next time.
                        if( r.SvUseReId == 1 ) // U20250708-H
                        {
                            ssData = svBean.getLastDocumentOnRefIds( "re", r.Id, 0 );
                            if( ssData != null )
                            {
                                // Answering No clears ssData, and the new-document branch below
                                // then runs. Answering Yes keeps ssData, and the stored document
                                // is reopened unchanged.
                                if( MessageBox.Show( "Es ist bereits ein Dokument vorhanden, soll dies geladen werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 ) == DialogResult.No )
                                {
                                    bForceNew = true;
                                    ssData = null;
                                }
                            }
                        } // U20250708-T
                        else
                        {
                            ssData = svBean.getLastDocumentOnRefIds( "re", r.Rechnr, r.Ausfertigung );
                            if( ssData != null )
                            {
                                // Same question for the Rechnr/Ausfertigung key. No discards the
                                // found record so the template is filled anew.
                                if( MessageBox.Show( "Es ist bereits ein Dokument vorhanden, soll dies geladen werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 ) == DialogResult.No )
                                {
                                    bForceNew = true;
                                    ssData = null;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With bForceNew, any earlier value left in the ssData field is dropped,
                        // so the new-document branch runs even if a stored document exists.
                        ssData = null;
                    }
                
                    // Reopen path. The stored bytes are loaded as they are: no placeholder is
                    // replaced, nothing is saved again, and bPrint has no effect here.
                    if( ssData != null )
                    {
                        // Selects the stored document bytes of the found record by its id. A null
                        // result ends the method before any editor is created.
                        dbfield[] fields = svBean.m_db.aSelectSQL(string.Format("select docdata from schriftverkehr where id = {0}", ssData.Id));
                        if( fields == null )
                        {
                            return;
                        }
                    
                        // The editor is built around the found record, so it keeps the stored
                        // record's id and references.
                        SchriftverkehrEditor se = new SchriftverkehrEditor( m_db, m_f, ssData );
                        DocumentHandling dh = se.getDocumentHandling();
                        se.Show( this );
                        // The editor is shown first, and its text control then receives the bytes.
                        // They are read in the internal Unicode format, the same format the
                        // new-document path uses when it saves.
                        se.getTextControl().Load((byte[])fields[0].getValue(), TXTextControl.BinaryStreamType.InternalUnicodeFormat);
                    }
                    else
                    {               
                        // An empty template path skips all generation and shows the "keine
                        // Vorlage" error message at the very end of this method instead.
                        if( sFile.Length > 0 )
                        {
                            VariablenBean varBean = new VariablenBean( m_db );

                            // Starts a fresh record with Id 0, Art "re", DocType "docx", the
                            // current time and user, the Mandant value of the main form's selected
                            // combo entry, and the GastId of the invoice. It reaches the database
                            // only through svBean.save near the end of this branch.
                            ssData = new SchriftverkehrStruct();
                            ssData.Art = "re";
                            ssData.DocType = "docx";
                            ssData.Id = 0;
                            ssData.Lastchange = DateTime.Now;
                            ssData.LastchangeUserId = m_f.m_userinfo.Id;
                            ssData.MandantId = ((ComboValue)m_f.tscbMandanten.SelectedItem).Value;
                            ssData.Status = Constants.STATUS_GUELTIG;
                            // Reference key set by the same SvUseReId rule used for the lookup
                            // above, so this record is found by that lookup later.
                            if( r.SvUseReId == 1 )
                            {
                                ssData.RefId = r.Id;
                                ssData.RefId2 = 0;
                            }
                            else
                            {
                                ssData.RefId = r.Rechnr;
                                ssData.RefId2 = r.Ausfertigung;
                            }
                            ssData.GastId = r.GastId;
                            // The editor is created with the new record and shown before the
                            // template is loaded. dh is the editor's document helper, and every
                            // placeholder replacement below goes through it.
                            SchriftverkehrEditor se = new SchriftverkehrEditor( m_db, m_f, ssData );
                            DocumentHandling dh = se.getDocumentHandling();
                            se.Show( this );
                            // If LoadWordFile returns null the method returns. The editor has
                            // already been shown and nothing is saved.
                            if( se.LoadWordFile(sFile) == null )
                            {
                                return;
                            }
                        
                            // Blocks the current thread for 500 ms between loading the template
                            // and the first replacement.
                            Thread.Sleep(500);
                        
                            List<VariablenStruct> varList;
                        
                            // The "re" variables are fetched here but processed only after the
                            // "cmn" ones, so common values are inserted first.
                            varList = varBean.getVariablen("re");
                        
                            VariablenStruct varStr;
                        
                            // "cmn" variables have only two sources. The function "Datum.Heute"
                            // inserts today's date in the current culture's short format.
                            // Otherwise a non-empty Ablageid is resolved through
                            // m_f.getAblageWert. A "cmn" variable with any other function, or with
                            // neither source, is left in the document untouched.
                            foreach( VariablenStruct str in varBean.getVariablen("cmn") )
                            {
                                varStr = str;
                                    
                                if( varStr.Funktion!=null && varStr.Funktion.Length>0 )
                                {
                                    if( varStr.Funktion.Equals( "Datum.Heute" ) )
                                    {
                                        // Each placeholder is the text $Rubrik.Variable$. For
                                        // example, Rubrik "re" and Variable "Anrede" give
                                        // "$re.Anrede$". Every variable category below builds its
                                        // placeholder the same way.
                                        dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), DateTime.Now.ToShortDateString() );
                                    }
                                }
                                else if( varStr.Ablageid != null && varStr.Ablageid.Length>0 )
                                {
                                    // getAblageWert supplies the text for any variable that has an
                                    // Ablageid and no Funktion.
                                    dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), m_f.getAblageWert( varStr.Ablageid ) );
                                }
                            }

                            string sValue;
                            BuchungposBean buchPosBean;
                            BelegungenBean belBean;
                            BuchungposZusatzleistungenBean buchPosZusBean;
                            List<BuchungposPreisdetailsStruct> buchPrList;
                            List<BuchungposZusatzleistungenStruct> buchZusList;

                            // For each "re" variable the first matching source wins: a non-empty
                            // Funktion, then a non-empty Ablageid, then a non-empty DbFeld. A
                            // variable whose Funktion is none of the names handled below is not
                            // replaced at all, even if it also has a DbFeld.
                            foreach( VariablenStruct str in varList )
                            {
                                varStr = str;
                                if( varStr.Funktion!=null && varStr.Funktion.Length>0 )
                                {
                                    if( varStr.Funktion.Equals( "getBriefanrede" ) )
                                    {
                                        // Util.getBriefanrede receives the header value named by
                                        // DbFeld, cast straight to int, together with the Nachname
                                        // of the header.
                                        sValue = Util.getBriefanrede( m_db, (int)r.vars[varStr.DbFeld], r.Nachname );
                                        dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), sValue );
                                    }
                                    else if( varStr.Funktion.Equals( "Datum.Heute" ) )
                                    {
                                        dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), DateTime.Now.ToShortDateString() );
                                    }
                                    else if( varStr.Funktion.Equals( "getMwstBetrag" ) )
                                    {
                                        // Sums the header's three VAT amounts and formats the
                                        // total with two decimals in the current culture. For
                                        // example, 7.00 + 19.00 + 0 gives "26,00" under a German
                                        // culture. These are still the stored amounts, because the
                                        // negation for cancelled invoices happens only later, in
                                        // the ZUGFeRD block.
                                        dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), String.Format( "{0:0.00}", (r.Mwstbetrag1 + r.Mwstbetrag2 + r.Mwstbetrag3) ) );
                                    }
                                    else if( varStr.Funktion.Equals( "getStorniert" ) )
                                    {
                                        // Writes "STORNIERT" only when the header Status equals
                                        // STATUS_STORNIERT, and an empty string in every other
                                        // case.
                                        dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), (r.Status!=Constants.STATUS_STORNIERT) ? "" : "STORNIERT" );
                                    }
                                    else if( varStr.Funktion.Equals( "getAnreise" ) )
                                    {
                                        // getAnreise writes the earliest Von of all occupancies
                                        // reached from this invoice. Price-detail rows are used
                                        // whenever that list has entries. Only when it is null or
                                        // empty are the additional-service rows used. The beans
                                        // are created anew for every such variable, so each one
                                        // repeats all lookups.
                                        buchPosBean = new BuchungposBean(m_db);
                                        belBean = new BelegungenBean(m_db);
                                        BuchungposPreisdetailsBean buchPrBean = new BuchungposPreisdetailsBean(m_db);
                                        buchPosZusBean = new BuchungposZusatzleistungenBean(m_db);

                                        buchPrList = buchPrBean.getBuchungposPreisdetailsFromRekopfid(r.Id);
                                        buchZusList = buchPosZusBean.getBuchungposZusatzleistungFromRekopfid(r.Id);

                                        if( buchPrList!=null && buchPrList.Count>0 )
                                        {
                                            // DateTime.MaxValue is both the start value of the
                                            // minimum search and the "nothing found" marker. For
                                            // example, occupancies starting on day 12 and day 10
                                            // of a month leave dt at day 10, which is written as a
                                            // short date. If no occupancy resolves, "xx.xx.xxxx"
                                            // is written.
                                            DateTime dt = DateTime.MaxValue;
                                            foreach( BuchungposPreisdetailsStruct stru in buchPrList )
                                            {
                                                // Each price detail leads through its Buchposid to a
                                                // booking position, and from there through
                                                // Belegungid to an occupancy. A missing link skips
                                                // that entry and does not stop the search.
                                                BuchungposStruct buchPosStru = buchPosBean.getBuchungpos(stru.Buchposid);
                                                if( buchPosStru!=null )
                                                {
                                                    BelegungenStruct belStru = belBean.getBelegung(buchPosStru.Belegungid);
                                                    if( belStru!=null )
                                                    {
                                                        // CompareTo greater than 0 means dt is later than
                                                        // this Von, so the earlier date replaces it.
                                                        if( dt.CompareTo(belStru.Von)>0 )
                                                        {
                                                            dt = belStru.Von;
                                                        }
                                                    }
                                                }
                                            }
                                            if( !dt.Equals(DateTime.MaxValue) )
                                            {
                                                dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), dt.ToShortDateString() );
                                            }
                                            else
                                            {
                                                // Reached when every price detail failed to resolve
                                                // to an occupancy. The fixed text then stands in for
                                                // the date.
                                                dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), "xx.xx.xxxx" );
                                            }
                                        }
                                        else if( buchZusList!=null && buchZusList.Count>0 )
                                        {
                                            DateTime dt = DateTime.MaxValue;

                                            // Additional-service rows carry a Buchungid rather
                                            // than a booking position. Every position of that
                                            // booking is therefore checked for its occupancy.
                                            foreach( BuchungposZusatzleistungenStruct stru in buchZusList )
                                            {
                                                foreach( BuchungposStruct buchPosStru in buchPosBean.getBuchungposFromBuchungid( stru.Buchungid ) )
                                                {
                                                    if( buchPosStru!=null )
                                                    {
                                                        BelegungenStruct belStru = belBean.getBelegung(buchPosStru.Belegungid);
                                                        if( belStru!=null )
                                                        {
                                                            if( dt.CompareTo(belStru.Von)>0 )
                                                            {
                                                                dt = belStru.Von;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            if( !dt.Equals(DateTime.MaxValue) )
                                            {
                                                dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), dt.ToShortDateString() );
                                            }
                                            else
                                            {
                                                dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), "xx.xx.xxxx" );
                                            }
                                        }
                                        else
                                        {
                                            // With neither price details nor additional services,
                                            // the fixed "xx.xx.xxxx" is written.
                                            dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), "xx.xx.xxxx" );
                                        }
                                    }
                                    else if( varStr.Funktion.Equals( "getAbreise" ) )
                                    {
                                        // getAbreise mirrors the Anreise search. It looks for the
                                        // latest Bis instead of the earliest Von, and uses
                                        // DateTime.MinValue as both start value and not-found
                                        // marker. It keeps the same fallback from price details to
                                        // additional services to "xx.xx.xxxx".
                                        buchPosBean = new BuchungposBean(m_db);
                                        belBean = new BelegungenBean(m_db);
                                        BuchungposPreisdetailsBean buchPrBean = new BuchungposPreisdetailsBean(m_db);
                                        buchPosZusBean = new BuchungposZusatzleistungenBean(m_db);

                                        buchPrList = buchPrBean.getBuchungposPreisdetailsFromRekopfid(r.Id);
                                        buchZusList = buchPosZusBean.getBuchungposZusatzleistungFromRekopfid(r.Id);

                                        if( buchPrList!=null && buchPrList.Count>0 )
                                        {
                                            DateTime dt = DateTime.MinValue;
                                            foreach( BuchungposPreisdetailsStruct stru in buchPrList )
                                            {
                                                BuchungposStruct buchPosStru = buchPosBean.getBuchungpos(stru.Buchposid);
                                                if( buchPosStru!=null )
                                                {
                                                    BelegungenStruct belStru = belBean.getBelegung(buchPosStru.Belegungid);
                                                    if( belStru!=null )
                                                    {
                                                        // A later Bis replaces dt, so after the loop dt
                                                        // holds the maximum. For example, Bis on day 14 and
                                                        // day 17 leave day 17.
                                                        if( dt.CompareTo(belStru.Bis)<0 )
                                                        {
                                                            dt = belStru.Bis;
                                                        }
                                                    }
                                                }
                                            }
                                            if( !dt.Equals(DateTime.MinValue) )
                                            {
                                                dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), dt.ToShortDateString() );
                                            }
                                            else
                                            {
                                                dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), "xx.xx.xxxx" );
                                            }
                                        }
                                        else if( buchZusList!=null && buchZusList.Count>0 )
                                        {
                                            DateTime dt = DateTime.MinValue;

                                            foreach( BuchungposZusatzleistungenStruct stru in buchZusList )
                                            {
                                                foreach( BuchungposStruct buchPosStru in buchPosBean.getBuchungposFromBuchungid(stru.Buchungid) )
                                                {
                                                    if( buchPosStru!=null )
                                                    {
                                                        BelegungenStruct belStru = belBean.getBelegung(buchPosStru.Belegungid);
                                                        if( belStru!=null )
                                                        {
                                                            if( dt.CompareTo(belStru.Bis)<0 )
                                                            {
                                                                dt = belStru.Bis;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            if( !dt.Equals(DateTime.MinValue) )
                                            {
                                                dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), dt.ToShortDateString() );
                                            }
                                            else
                                            {
                                                dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), "xx.xx.xxxx" );
                                            }
                                        }
                                        else
                                        {
                                            dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), "xx.xx.xxxx" );
                                        }
                                    }
                                }
                                else if( varStr.Ablageid != null && varStr.Ablageid.Length>0 )
                                {
                                    // Header variables without a Funktion but with an Ablageid
                                    // take their text from getAblageWert.
                                    dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), m_f.getAblageWert( varStr.Ablageid ) );
                                }
                                else if( varStr.DbFeld.Length>0 )
                                {
                                    // Database-backed header variables read r.vars by DbFeld. The
                                    // formatting depends on the runtime type name of the value:
                                    // Int32, Double, or anything else in its default string form.
                                    if( r.vars[varStr.DbFeld].GetType().ToString().Equals("System.Int32") )
                                    {
                                        if( varStr.DbTabelleRef!=null && varStr.DbTabelleRef.Length>0 )
                                        {
                                            // An int with a DbTabelleRef is turned into text
                                            // through Util.getRefValue. It receives the reference
                                            // table, the id, the id column name and the
                                            // description column name. Without a DbTabelleRef the
                                            // number itself is written.
                                            sValue = Util.getRefValue( m_db, varStr.DbTabelleRef, (int)r.vars[varStr.DbFeld], varStr.DbFeldRefId, varStr.DbFeldRefBez );
                                            dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), sValue );
                                        }
                                        else
                                        {
                                            dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), string.Format( "{0}", (int)r.vars[varStr.DbFeld] ) );
                                        }
                                    }
                                    else if( r.vars[varStr.DbFeld].GetType().ToString().Equals("System.Double") )
                                    {
                                        // Doubles are first formatted with two decimals in the
                                        // current culture. Fields other than "menge" and the
                                        // "mwstsatz…" names are written this way.
                                        sValue = String.Format( "{0:0.00}", (double)r.vars[varStr.DbFeld] );
                                        // "menge" and every field whose name starts with
                                        // "mwstsatz" get special handling. Note the StartsWith
                                        // here, which matches several numbered rate fields of the
                                        // header.
                                        if( varStr.DbFeld.Equals( "menge" ) || varStr.DbFeld.StartsWith("mwstsatz") )
                                        {
                                            // A rate of exactly -1 removes the table row that
                                            // shows it instead of filling the placeholder. The
                                            // search looks for the variable name, not the full $…$
                                            // placeholder, in each cell of each table. Only the
                                            // first matching cell anywhere is used.
                                            if( varStr.DbFeld.StartsWith("mwstsatz") && (double)r.vars[varStr.DbFeld]==-1 )
                                            {
                                                // remove row
                                                bool bFound = false;
                                                foreach( TXTextControl.Table table in se.getTextControl().Tables )
                                                {
                                                    foreach( TXTextControl.TableCell cell in table.Cells )
                                                    {
                                                        if( cell.Text.Contains( varStr.Variable ) )
                                                        {
                                                            // Setting the input position to the start of column
                                                            // 1 of the matching row makes Rows.Remove act on
                                                            // that row.
                                                            se.getTextControl().InputPosition = new TXTextControl.InputPosition(table.Cells.GetItem(cell.Row, 1).Start);
                                                            table.Rows.Remove();
                                                            se.getTextControl().Refresh();
                                                            bFound = true;
                                                            // Both loops are left right after the removal, so
                                                            // enumeration does not continue over the table that
                                                            // was just changed.
                                                            break;
                                                        }
                                                    }

                                                    if( bFound )
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Whole values lose their decimals: 19.0 is
                                                // formatted as "19,00" and then rewritten as "19",
                                                // while 7.5 stays "7,50". The test looks for a
                                                // comma, so it matches only when the current culture
                                                // uses a comma as decimal separator.
                                                if( sValue.EndsWith(",00") )
                                                {
                                                    sValue = String.Format( "{0:0}", (double)r.vars[varStr.DbFeld] );
                                                    dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), sValue);
                                                }
                                                else
                                                {
                                                    dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), sValue);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), sValue);
                                        }
                                    }
                                    else
                                    {
                                        // Any other type is written in its default string form. A
                                        // DateTime on the header is not shortened to a date the
                                        // way position dates are.
                                        dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), string.Format( "{0}", r.vars[varStr.DbFeld] ) );
                                    }
                                }
                            }
                        
                            ( se.getTextControl().Tables.GetItem(0).Rows.GetItem(2)).Select();
                            // singleRow receives the row selected just before, saved in the
                            // internal format. This happens after the header placeholders are
                            // filled and before any position placeholder is. The copy therefore
                            // still holds the position placeholders, and every pasted copy can be
                            // filled for the next position.
                            byte[] singleRow; // contents a single row for positionsliste
                            se.getTextControl().Selection.Save(out singleRow, BinaryStreamType.InternalUnicodeFormat);
                        
                        
                        
                            // alle positionen ausgeben
                            // rechnung ist nicht komprimiert
                            List<RechposStruct> rList = null;
                            // Only one of rList and rKompList is filled, depending on
                            // rechnungKomprimieren. The ZUGFeRD block tests the same setting to
                            // pick its list, so both places rely on the same choice. rAnzList
                            // holds the Anzahlung positions in both modes.
                            SortedDictionary<int, RechposKomprimiertStruct> rKompList = null;
                            SortedDictionary<int, RechposKomprimiertStruct> rAnzList = null;

                            if( !m_f.settings.einst.rechnungKomprimieren )
                            {
                                // Detailed mode: one document row per position, in the order
                                // getRechpositionenAusfuehrlich returns them.
                                rList = rechposBean.getRechpositionenAusfuehrlich( dReKopfId );
                                rAnzList = rechposBean.getAnzahlungPositionenKomprimiert(dReKopfId);
                            
                                // Every position fills the placeholders that currently exist.
                                // After the first position, these are the ones in the row pasted
                                // at the end of the previous iteration.
                                for( int i=0; i<rList.Count; i++ )
                                {
                                    RechposStruct pos = rList[i];

                                    // The "rp" variables are fetched from the database again for
                                    // every position.
                                    varList = varBean.getVariablen("rp");
                                    foreach( VariablenStruct str in varList )
                                    {
                                        varStr = str;
                                        // first funktion
                                        if( varStr.Funktion!=null && varStr.Funktion.Length>0 )
                                        {
                                            if( varStr.Funktion.Equals( "getPostext" ) )
                                            {
                                                // getPostext reads the Posart from the field named
                                                // by DbFeld. For "Übernachtung" it starts with
                                                // postext1 and appends postext2 and postext3, each
                                                // on a new line and only when not empty. Any other
                                                // Posart shows postext2 alone.
                                                string posart = (string)pos.vars[varStr.DbFeld];
                                                string postext = "";
                                                string postext1 = (string)pos.vars["postext1"];
                                                string postext2 = (string)pos.vars["postext2"];
                                                string postext3 = (string)pos.vars["postext3"];
                                            
                                                if( posart.Equals("Übernachtung") )
                                                {
                                                    postext = postext1;
                                                    if( postext2.Length>0 )
                                                    {
                                                        postext = postext + "\r\n" + postext2;
                                                    }
                                                    if( postext3.Length>0 )
                                                    {
                                                        postext = postext + "\r\n" + postext3;
                                                    }
                                                }
                                                else
                                                {
                                                    postext = postext2;
                                                }
                                            
                                            
                                                dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), postext );
                                            }
                                        
                                            // Same rule as getPostext but without postext3. This
                                            // is a separate if rather than an else-if, which makes
                                            // no difference because a variable carries only one
                                            // Funktion name.
                                            if( varStr.Funktion.Equals( "getPostextZN" ) ) // Für Schriftverkehr
                                            {
                                                string posart = (string)pos.vars[varStr.DbFeld];
                                                string postext = "";
                                                string postext1 = (string)pos.vars["postext1"];
                                                string postext2 = (string)pos.vars["postext2"];
                                            
                                                if( posart.Equals("Übernachtung") )
                                                {
                                                    postext = postext1;
                                                    if( postext2.Length>0 )
                                                    {
                                                        postext = postext + "\r\n" + postext2;
                                                    }
                                                }
                                                else
                                                {
                                                    postext = postext2;
                                                }
                                            
                                                dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), postext );
                                            }
                                        }
                                        else if( varStr.Ablageid != null && varStr.Ablageid.Length>0 )
                                        {
                                            // Position variables with an Ablageid and no Funktion
                                            // get the same stored value for every position.
                                            dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), m_f.getAblageWert( varStr.Ablageid ) );
                                        }
                                        else if( varStr.DbFeld.Length>0 )
                                        {
                                            // Only fields of DbTabelle "rechpos" whose value is
                                            // not null are written. A null value leaves its
                                            // placeholder in that row.
                                            if( varStr.DbTabelle.Equals("rechpos") && pos.vars[varStr.DbFeld]!=null )
                                            {
                                                if( pos.vars[varStr.DbFeld].GetType().ToString().Equals("System.Int32") )
                                                {
                                                    if( varStr.DbTabelleRef!=null && varStr.DbTabelleRef.Length>0 )
                                                    {
                                                        // An int with a reference table is translated
                                                        // through Util.getRefValue, exactly as in the header
                                                        // branch.
                                                        sValue = Util.getRefValue( m_db, varStr.DbTabelleRef, (int)pos.vars[varStr.DbFeld], varStr.DbFeldRefId, varStr.DbFeldRefBez );
                                                        dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), sValue );
                                                    }
                                                    else
                                                    {
                                                        dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), string.Format( "{0}", (int)pos.vars[varStr.DbFeld] ) );
                                                    }
                                                }
                                                else if( pos.vars[varStr.DbFeld].GetType().ToString().Equals("System.Double") )
                                                {
                                                    sValue = String.Format( "{0:0.00}", (double)pos.vars[varStr.DbFeld] );
                                                    // Here only the exact names "menge" and "mwstsatz"
                                                    // drop ",00", and a rate of -1 is written as a
                                                    // number. Only the header branch removes rows.
                                                    if( varStr.DbFeld.Equals( "menge" ) || varStr.DbFeld.Equals( "mwstsatz" ) )
                                                    {
                                                        if( sValue.EndsWith(",00") )
                                                        {
                                                            sValue = String.Format( "{0:0}", (double)pos.vars[varStr.DbFeld] );
                                                            dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), sValue);
                                                        }
                                                        else
                                                        {
                                                            dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), sValue);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), sValue);
                                                    }
                                                }
                                                else if( pos.vars[varStr.DbFeld].GetType().ToString().Equals("System.DateTime") )
                                                {
                                                    // Position dates are written in the current
                                                    // culture's short date format, without time.
                                                    dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), string.Format( "{0}", ((DateTime)pos.vars[varStr.DbFeld]).ToShortDateString() ) );
                                                }
                                                else
                                                {
                                                    // Remaining values are cast to string, so this
                                                    // branch expects the field to hold a string.
                                                    dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), (string)pos.vars[varStr.DbFeld] );
                                                }
                                            }
                                        }
                                    }
                                
                                    // die rechungspositionszeile wird nach jeder Position nachgeladen
                                    if( (i+1)<rList.Count )
                                    {
                                        // A fresh row is added only when the document has a target
                                        // named "PosInsert". The marker $TabRowInsert$ is first
                                        // doubled, and the first copy is found, selected and
                                        // overwritten with singleRow. One marker therefore stays
                                        // after the new row for the next insertion. No row follows
                                        // the last position, so three positions give two
                                        // insertions.
                                        foreach( TXTextControl.DocumentTarget item in se.getTextControl().DocumentTargets )
                                        {
                                            if( item.TargetName.Equals("PosInsert") )
                                            {
                                                dh.replaceText( "$TabRowInsert$", "$TabRowInsert$$TabRowInsert$" );

                                                // Find searches from character 0, and NoMessageBox
                                                // suppresses the not-found dialog.
                                                se.getTextControl().Find("$TabRowInsert$", 0, TXTextControl.FindOptions.NoMessageBox);
                                                se.getTextControl().Selection.Load(singleRow, TXTextControl.BinaryStreamType.InternalUnicodeFormat);

                                                // Refresh redraws the text control after the pasted
                                                // row before the next position is filled.
                                                se.getTextControl().Refresh();
                                                break;
                                            }
                                        }
                                    }
                                }
                        
                                if( rAnzList.Count == 0 )
                                {
                                    // With no Anzahlung positions, one entry is added under key 1:
                                    // Menge 1, all amounts 0, Posart and Postext2 "Anzahlung". The
                                    // "anz" placeholders are then filled with zeros instead of
                                    // staying in the document. In the ZUGFeRD sum this entry adds
                                    // 0.
                                    RechposKomprimiertStruct st = new RechposKomprimiertStruct();

                                    st.Menge = 1;
                                    st.GBrutto = 0;
                                    st.EBrutto = 0;
                                    st.Mwstbetrag = 0;
                                    st.Mwstsatz = 0;
                                    st.Posart = "Anzahlung";
                                    st.Postext1 = "";
                                    st.Postext2 = "Anzahlung";
                                    st.Postext3 = "";

                                    // putVars is called after all properties are set, because the
                                    // loop below reads the struct only through vars.
                                    st.putVars();

                                    rAnzList.Add( 1, st );
                                }
                            
                                if( rAnzList.Count>0 )
                                {
                                    // p counts the Anzahlung rows written, for the same "all but
                                    // the last" row test used for positions.
                                    int p = 0;
                                    foreach( KeyValuePair< int, RechposKomprimiertStruct > pair in rAnzList )
                                    {
                                        RechposKomprimiertStruct posStr = pair.Value;

                                        // "anz" variables are handled only when they have no
                                        // Funktion. A variable of this category with a Funktion is
                                        // skipped.
                                        varList = varBean.getVariablen("anz");
                        
                                        foreach( VariablenStruct str in varList )
                                        {
                                            varStr = str;
                                            // first funktion
                                            if( varStr.Funktion == null || varStr.Funktion.Length == 0 )
                                            {

                                                if( varStr.Ablageid != null && varStr.Ablageid.Length>0 )
                                                {
                                                    dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), m_f.getAblageWert( varStr.Ablageid ) );
                                                }
                                                else if( varStr.DbFeld.Length>0 )
                                                {
                                                    // Same rules as the position fields: only DbTabelle
                                                    // "rechpos" with a non-null value, typed by runtime
                                                    // type name, and ",00" dropped for "menge" and
                                                    // "mwstsatz".
                                                    if( varStr.DbTabelle.Equals("rechpos") && posStr.vars[varStr.DbFeld]!=null )
                                                    {
                                                        if( posStr.vars[varStr.DbFeld].GetType().ToString().Equals("System.Int32") )
                                                        {
                                                            if( varStr.DbTabelleRef!=null && varStr.DbTabelleRef.Length>0 )
                                                            {
                                                                sValue = Util.getRefValue( m_db, varStr.DbTabelleRef, (int)posStr.vars[varStr.DbFeld], varStr.DbFeldRefId, varStr.DbFeldRefBez );
                                                                dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), sValue );
                                                            }
                                                            else
                                                            {
                                                                dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), string.Format( "{0}", (int)posStr.vars[varStr.DbFeld] ) );
                                                            }
                                                        }
                                                        else if( posStr.vars[varStr.DbFeld].GetType().ToString().Equals("System.Double") )
                                                        {
                                                            sValue = String.Format( "{0:0.00}", (double)posStr.vars[varStr.DbFeld] );
                                                            if( varStr.DbFeld.Equals( "menge" ) || varStr.DbFeld.Equals( "mwstsatz" ) )
                                                            {
                                                                if( sValue.EndsWith(",00") )
                                                                {
                                                                    sValue = String.Format( "{0:0}", (double)posStr.vars[varStr.DbFeld] );
                                                                    dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), sValue);
                                                                }
                                                                else
                                                                {
                                                                    dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), sValue);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), sValue);
                                                            }
                                                        }
                                                        else if( posStr.vars[varStr.DbFeld].GetType().ToString().Equals("System.DateTime") )
                                                        {
                                                            dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), string.Format( "{0}", ((DateTime)posStr.vars[varStr.DbFeld]).ToShortDateString() ) );
                                                        }
                                                        else
                                                        {
                                                            // Non-int, non-double, non-date values are cast to
                                                            // string here.
                                                            dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), (string)posStr.vars[varStr.DbFeld] );
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    
                                        // die rechungspositionszeile wird nach jeder Position nachgeladen
                                        if( (p+1)<rAnzList.Count )
                                        {
                                            // The same saved row and the same marker used for
                                            // positions are reused to add a row between Anzahlung
                                            // entries.
                                            foreach( TXTextControl.DocumentTarget item in se.getTextControl().DocumentTargets )
                                            {
                                                if( item.TargetName.Equals("PosInsert") )
                                                {
                                                    dh.replaceText( "$TabRowInsert$", "$TabRowInsert$$TabRowInsert$" );
                                                    se.getTextControl().Find("$TabRowInsert$", 0, TXTextControl.FindOptions.NoMessageBox);
                                                    se.getTextControl().Selection.Load(singleRow, TXTextControl.BinaryStreamType.InternalUnicodeFormat);

                                                    se.getTextControl().Refresh();
                                                    break;
                                                }
                                            }
                                        }
                                    
                                        p++;
                                    }
                                }                            
                            }
                            else
                            {
                                // Compressed mode. Positions come from
                                // getRechpositionenKomprimiert as a SortedDictionary, so rows
                                // follow ascending key order.
                                rKompList = rechposBean.getRechpositionenKomprimiert( dReKopfId );
                                rAnzList = rechposBean.getAnzahlungPositionenKomprimiert(dReKopfId);

                                int p = 0;
                                // bPosAndPos2, reported by the document helper, decides below
                                // whether positions other than "Übernachtung" get an empty text.
                                bool bPosAndPos2 = dh.existsPosAndPos2();
                                dh.existsPosAndPos3();

                                foreach( KeyValuePair< int, RechposKomprimiertStruct > pair in rKompList )
                                {
                                    RechposKomprimiertStruct posStr = pair.Value;

                                    varList = varBean.getVariablen("rp");
                                
                                    foreach( VariablenStruct str in varList )
                                    {
                                        varStr = str;
                                        // first funktion
                                        if( varStr.Funktion!=null && varStr.Funktion.Length>0 )
                                        {
                                            // In compressed mode both text functions share one
                                            // rule and join the parts with a space instead of a
                                            // line break. For "Übernachtung", getPostextZN gives
                                            // postext1 + " " + postext2 and getPostext gives
                                            // postext3 + " " + postext2. Other Posart values get
                                            // "" when bPosAndPos2 is true, and postext2 otherwise.
                                            if( varStr.Funktion.Equals( "getPostext" ) || varStr.Funktion.Equals( "getPostextZN" ) )
                                            {
                                                string posart = (string)posStr.vars[varStr.DbFeld];
                                                string postext = "";
                                                string postext1 = (string)posStr.vars["postext1"];
                                                string postext2 = (string)posStr.vars["postext2"];
                                                string postext3 = (string)posStr.vars["postext3"];
                                            
                                                if( posart.Equals("Übernachtung") )
                                                {
                                                    if( varStr.Funktion.Equals( "getPostextZN" ) )
                                                    {
                                                        postext = postext1;
                                                        postext = postext + " " + postext2;
                                                    }
                                                    else
                                                    {
                                                        postext = postext3;
                                                        postext = postext + " " + postext2;
                                                    }
                                                }
                                                else if( bPosAndPos2 )
                                                {
                                                    postext = "";
                                                }
                                                else
                                                {
                                                    postext = postext2;
                                                }
                                            
                                                dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), postext );
                                            }
                                        }
                                        else if( varStr.Ablageid != null && varStr.Ablageid.Length>0 )
                                        {
                                            dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), m_f.getAblageWert( varStr.Ablageid ) );
                                        }
                                        else if( varStr.DbFeld.Length>0 )
                                        {
                                            // Fields are typed and formatted as in detailed mode:
                                            // the int reference lookup, two decimals with ",00"
                                            // dropped for "menge"/"mwstsatz", and short dates.
                                            if( varStr.DbTabelle.Equals("rechpos") && posStr.vars[varStr.DbFeld]!=null )
                                            {
                                                if( posStr.vars[varStr.DbFeld].GetType().ToString().Equals("System.Int32") )
                                                {
                                                    if( varStr.DbTabelleRef!=null && varStr.DbTabelleRef.Length>0 )
                                                    {
                                                        sValue = Util.getRefValue( m_db, varStr.DbTabelleRef, (int)posStr.vars[varStr.DbFeld], varStr.DbFeldRefId, varStr.DbFeldRefBez );
                                                        dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), sValue );
                                                    }
                                                    else
                                                    {
                                                        dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), string.Format( "{0}", (int)posStr.vars[varStr.DbFeld] ) );
                                                    }
                                                }
                                                else if( posStr.vars[varStr.DbFeld].GetType().ToString().Equals("System.Double") )
                                                {
                                                    sValue = String.Format( "{0:0.00}", (double)posStr.vars[varStr.DbFeld] );
                                                    if( varStr.DbFeld.Equals( "menge" ) || varStr.DbFeld.Equals( "mwstsatz" ) )
                                                    {
                                                        if( sValue.EndsWith(",00") )
                                                        {
                                                            sValue = String.Format( "{0:0}", (double)posStr.vars[varStr.DbFeld] );
                                                            dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), sValue);
                                                        }
                                                        else
                                                        {
                                                            dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), sValue);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), sValue);
                                                    }
                                                }
                                                else if( posStr.vars[varStr.DbFeld].GetType().ToString().Equals("System.DateTime") )
                                                {
                                                    dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), string.Format( "{0}", ((DateTime)posStr.vars[varStr.DbFeld]).ToShortDateString() ) );
                                                }
                                                else
                                                {
                                                    // Unlike the detailed branch, other values go
                                                    // through string.Format, so non-string values are
                                                    // written in their default text form.
                                                    dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), string.Format( "{0}", posStr.vars[varStr.DbFeld] ) );
                                                }
                                            }
                                        }
                                    }

                                    // die rechungspositionszeile wird nach jeder Position nachgeladen
                                    if( (p+1)<rKompList.Count )
                                    {
                                        // Row expansion as in detailed mode. p is counted against
                                        // rKompList, so no row follows the last compressed
                                        // position.
                                        foreach( TXTextControl.DocumentTarget item in se.getTextControl().DocumentTargets )
                                        {
                                            if( item.TargetName.Equals("PosInsert") )
                                            {
                                                dh.replaceText( "$TabRowInsert$", "$TabRowInsert$$TabRowInsert$" );
                                                se.getTextControl().Find("$TabRowInsert$", 0, TXTextControl.FindOptions.NoMessageBox);
                                                se.getTextControl().Selection.Load(singleRow, TXTextControl.BinaryStreamType.InternalUnicodeFormat);

                                                se.getTextControl().Refresh();
                                                break;
                                            }
                                        }
                                    }
                                
                                    p++;
                                }

                                // Anzahlungspositionen
                                if( rAnzList.Count == 0 )
                                {
                                    // Same zero-amount "Anzahlung" entry under key 1 as in
                                    // detailed mode when there are no Anzahlung positions.
                                    RechposKomprimiertStruct st = new RechposKomprimiertStruct();

                                    st.Menge = 1;
                                    st.GBrutto = 0;
                                    st.EBrutto = 0;
                                    st.Mwstbetrag = 0;
                                    st.Mwstsatz = 0;
                                    st.Posart = "Anzahlung";
                                    st.Postext1 = "";
                                    st.Postext2 = "Anzahlung";
                                    st.Postext3 = "";

                                    st.putVars();

                                    rAnzList.Add( 1, st );
                                }

                                if( rAnzList.Count>0 )
                                {
                                    // p is reset, so the last-row test counts Anzahlung entries
                                    // only.
                                    p = 0;
                                    foreach( KeyValuePair< int, RechposKomprimiertStruct > pair in rAnzList )
                                    {
                                        RechposKomprimiertStruct posStr = pair.Value;

                                        // The "anz" variables are fetched again for each entry.
                                        // Only variables without a Funktion are used.
                                        varList = varBean.getVariablen("anz");
                        
                                        foreach( VariablenStruct str in varList )
                                        {
                                            varStr = str;
                                            // first funktion
                                            if( varStr.Funktion == null || varStr.Funktion.Length == 0 )
                                            {

                                                if( varStr.Ablageid != null && varStr.Ablageid.Length>0 )
                                                {
                                                    dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), m_f.getAblageWert( varStr.Ablageid ) );
                                                }
                                                else if( varStr.DbFeld.Length>0 )
                                                {
                                                    if( varStr.DbTabelle.Equals("rechpos") && posStr.vars[varStr.DbFeld]!=null )
                                                    {
                                                        if( posStr.vars[varStr.DbFeld].GetType().ToString().Equals("System.Int32") )
                                                        {
                                                            if( varStr.DbTabelleRef!=null && varStr.DbTabelleRef.Length>0 )
                                                            {
                                                                sValue = Util.getRefValue( m_db, varStr.DbTabelleRef, (int)posStr.vars[varStr.DbFeld], varStr.DbFeldRefId, varStr.DbFeldRefBez );
                                                                dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), sValue );
                                                            }
                                                            else
                                                            {
                                                                dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), string.Format( "{0}", (int)posStr.vars[varStr.DbFeld] ) );
                                                            }
                                                        }
                                                        else if( posStr.vars[varStr.DbFeld].GetType().ToString().Equals("System.Double") )
                                                        {
                                                            sValue = String.Format( "{0:0.00}", (double)posStr.vars[varStr.DbFeld] );
                                                            if( varStr.DbFeld.Equals( "menge" ) || varStr.DbFeld.Equals( "mwstsatz" ) )
                                                            {
                                                                if( sValue.EndsWith(",00") )
                                                                {
                                                                    sValue = String.Format( "{0:0}", (double)posStr.vars[varStr.DbFeld] );
                                                                    dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), sValue);
                                                                }
                                                                else
                                                                {
                                                                    dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), sValue);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), sValue);
                                                            }
                                                        }
                                                        else if( posStr.vars[varStr.DbFeld].GetType().ToString().Equals("System.DateTime") )
                                                        {
                                                            dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), string.Format( "{0}", ((DateTime)posStr.vars[varStr.DbFeld]).ToShortDateString() ) );
                                                        }
                                                        else
                                                        {
                                                            // Other values are written through string.Format
                                                            // here too, as for compressed positions.
                                                            dh.replaceText( string.Format( "${0}.{1}$", varStr.Rubrik, varStr.Variable ), string.Format( "{0}", posStr.vars[varStr.DbFeld] ) );
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    
                                        // die rechungspositionszeile wird nach jeder Position nachgeladen
                                        if( (p+1)<rAnzList.Count )
                                        {
                                            foreach( TXTextControl.DocumentTarget item in se.getTextControl().DocumentTargets )
                                            {
                                                if( item.TargetName.Equals("PosInsert") )
                                                {
                                                    // Between Anzahlung entries the marker is doubled
                                                    // and one copy is replaced by singleRow, as for
                                                    // positions.
                                                    dh.replaceText( "$TabRowInsert$", "$TabRowInsert$$TabRowInsert$" );
                                                    se.getTextControl().Find("$TabRowInsert$", 0, TXTextControl.FindOptions.NoMessageBox);
                                                    se.getTextControl().Selection.Load(singleRow, TXTextControl.BinaryStreamType.InternalUnicodeFormat);

                                                    se.getTextControl().Refresh();
                                                    break;
                                                }
                                            }
                                        }
                                    
                                        p++;
                                    }
                                }
                            }
                            
                            // letztes unnötige pos element löschen
                            dh.replaceText( "$TabRowInsert$", "" );


                            // Infos zu  QRCode und Signature ggf. einsetzen
                            if( r.KassbuchId > 0 )
                            {
                                // TSE data is filled only when the invoice has a KassbuchId above
                                // 0 and the payment record exists. It must also have a status
                                // other than deleted or cancelled, a TSETransId above 0, and a TSE
                                // transaction that loads. Otherwise the $tse.…$ placeholders stay
                                // as they are.
                                KassenbuchStruct kbStru = new KassenbuchBean(m_db).getZahlung( r.KassbuchId );
                                if( kbStru != null )
                                {
                                    if( kbStru.Status != Constants.STATUS_GELOESCHT && kbStru.Status != Constants.STATUS_STORNIERT )
                                    {
                                        if( kbStru.TSETransId > 0 )
                                        {

                                            TSETransaktionenStruct tsetransStru = new TSETransaktionenBean(m_db).get( kbStru.TSETransId );
                                            if( tsetransStru != null )
                                            {
                                                // These six placeholder names are fixed in the code,
                                                // not taken from the variable table.
                                                dh.replaceText( "$tse.PublicKey$", tsetransStru.PublicKey );
                                                dh.replaceText( "$tse.Clientid$", tsetransStru.ClientId );
                                                dh.replaceText( "$tse.SerialNr$", tsetransStru.SerialNumber );
                                                dh.replaceText( "$tse.Erstellt$", tsetransStru.Start );
                                                dh.replaceText( "$tse.Signiert$", tsetransStru.Ende );
                                                dh.replaceText( "$tse.TransNr$", tsetransStru.TransaktionsNummer );

                                                // Und noch dem qrcode 
                                                Image qrCodeImage = Image.FromStream(new MemoryStream(tsetransStru.QRCode));
                                                // Path of the QR image file: the data folder, then a
                                                // backslash only if the folder does not already end
                                                // with one, then the value of Util.getIP() and
                                                // "_qrcode.jpg". For example, a folder "C:\data"
                                                // becomes "C:\data\" followed by that value.
                                                string ss = string.Format( "{0}{1}{2}_qrcode.jpg", m_f.settings.einst.data, (!m_f.settings.einst.data.EndsWith("\\"))? "\\":"", Util.getIP() );
                                                // A file left from an earlier run is deleted before
                                                // the new image is written to the same path.
                                                if( File.Exists(ss) )
                                                {
                                                    File.Delete( ss );
                                                }
                                                qrCodeImage.Save( ss );
                                                
                                                // The saved file is handed to dh.replaceImage, and
                                                // Update then refreshes the text control so the
                                                // image is part of the document saved next.
                                                dh.replaceImage( ss );

                                                se.getTextControl().Update();
                                            }
                                        }
                                    }
                                }
                            }

                            byte[] doc = null;
                        
                            // The document bytes are taken after all text, row and TSE changes.
                            // They are taken before the ZUGFeRD block, which adds only XML and
                            // changes header values in memory.
                            se.getTextControl().Save( out doc, BinaryStreamType.InternalUnicodeFormat );
                        
                            // DocData is set on the record that svBean.save writes further down.
                            ssData.DocData = doc;

                            // ZUGFeRD data is built only with the zugferd setting on. It reuses r,
                            // rList or rKompList, and rAnzList from above.
                            if( m_f.settings.einst.zugferd )
                            {
                                ZUGferdAddon.eRechnung eRechnung = new ZUGferdAddon.eRechnung();
                                ZUGferdAddon.InvoiceData invData = new ZUGferdAddon.InvoiceData();

                                if( r!=null )
                                {
                                    // A cancelled invoice is one whose Storniert date is neither
                                    // MIN_DATE_VALUE nor in year 1900. All header amounts on r are
                                    // negated in memory, for example a Rechnungsbetrag of 119.00
                                    // becomes -119.00. Everything below that reads r gets the
                                    // negated values, but nettogesamt is built from the positions
                                    // and is negated after the positions are added.
                                    if( !r.Storniert.Equals(Constants.MIN_DATE_VALUE) && r.Storniert.Year != 1900 )
                                    {
                                        r.Bruttobetrag = r.Bruttobetrag * -1;
                                        r.Bruttobetrag1 = r.Bruttobetrag1 * -1;
                                        r.Bruttobetrag2 = r.Bruttobetrag2 * -1;
                                        r.Bruttobetrag3 = r.Bruttobetrag3 * -1;
                                        r.Nettobetrag = r.Nettobetrag * -1;
                                        r.Nettobetrag1 = r.Nettobetrag1 * -1;
                                        r.Nettobetrag2 = r.Nettobetrag2 * -1;
                                        r.Nettobetrag3 = r.Nettobetrag3 * -1;
                                        r.Mwstbetrag1 = r.Mwstbetrag1 * -1;
                                        r.Mwstbetrag2 = r.Mwstbetrag2 * -1;
                                        r.Mwstbetrag3 = r.Mwstbetrag3 * -1;
                                        r.Rechnungsbetrag = r.Rechnungsbetrag * -1;
                                    }


                                    // nettogesamt sums the net of all positions. ht maps each
                                    // Mwstsatz to the net sum of the positions with that rate and
                                    // later supplies the tax base per rate. The keys are the boxed
                                    // rate values, so a later lookup must use exactly the same
                                    // rate value.
                                    decimal nettogesamt=0;
                                    Hashtable ht = new Hashtable();
                                    if( !m_f.settings.einst.rechnungKomprimieren )
                                    {

                                        foreach( RechposStruct item in rList )
                                        {
                                            ZUGferdAddon.Positionen pos = new ZUGferdAddon.Positionen();

                                            // Billing start, billing end and delivery date of
                                            // every position are all the BelegDatum. The article
                                            // text joins Posart, Postext1 and Postext2 as
                                            // "Posart-Postext1 Postext2".
                                            pos.posNr = item.Posnr;
                                            pos.abrechnungStart = r.BelegDatum;
                                            pos.abrechnungEnde = r.BelegDatum;
                                            pos.anzahl = (decimal)item.Menge;
                                            pos.artikel = string.Format( "{0}-{1} {2}", item.Posart, item.Postext1, item.Postext2 );
                                            pos.beschreibung = "";
                                            pos.bruttoPreis = (decimal)item.EBrutto;
                                            // The unit net price is (gross total - VAT) /
                                            // quantity, rounded to two decimals through a
                                            // formatted string that is parsed back. Both steps use
                                            // the current culture, so they agree. Example: GBrutto
                                            // 321.00, Mwstbetrag 21.00, Menge 3 gives 100.00 per
                                            // unit. The line total is the position's own net
                                            // (300.00), not the rounded unit price times Menge.
                                            // A Menge of 0 throws here.
                                            pos.nettoPreis = decimal.Parse(string.Format("{0:0.00}", (decimal)((item.GBrutto-item.Mwstbetrag)/item.Menge)));
                                            // Positions on KONTO_UEBERNACHTUNG use the unit "Tag".
                                            // All others use "Stk".
                                            if( item.KontoId == Constants.KONTO_UEBERNACHTUNG )
                                            {
                                                pos.einheit = "Tag";
                                            }
                                            else
                                            {
                                                pos.einheit = "Stk";
                                            }
                                            pos.einheitAnzahl = 1;
                                            // Line net is GBrutto minus Mwstbetrag, unrounded. It
                                            // is added both to nettogesamt and to the bucket of
                                            // its rate.
                                            pos.gesamtPreis = (decimal)(item.GBrutto - item.Mwstbetrag);

                                            nettogesamt += pos.gesamtPreis;

                                            // A rate is entered with 0 the first time it appears,
                                            // then the line net is added. For example, two 7 %
                                            // lines of 100.00 and 50.00 leave 150.00 under 7.
                                            if( !ht.ContainsKey(item.Mwstsatz) )
                                            {
                                                ht.Add( item.Mwstsatz, (decimal)0 );
                                            }

                                            decimal d = (decimal)ht[item.Mwstsatz];

                                            d += pos.gesamtPreis;

                                            ht[item.Mwstsatz] = d;

                                            pos.steuersatz = (decimal)item.Mwstsatz;
                                            // verkaeuferID is the constant "1" for each position.
                                            // kundenID receives r.Mandantid.
                                            pos.verkaeuferID = "1";
                                            pos.kundenID = string.Format( "{0}", r.Mandantid );
                                            pos.lieferDatum = r.BelegDatum;

                                            invData.positionen.Add( pos );
                                        }
                                    }
                                    else
                                    {
                                        foreach( KeyValuePair< int, RechposKomprimiertStruct > pair in rKompList )
                                        {
                                            RechposKomprimiertStruct ro = pair.Value;

                                            ZUGferdAddon.Positionen pos = new ZUGferdAddon.Positionen();

                                            pos.posNr = ro.Posnr;
                                            pos.abrechnungStart = r.BelegDatum;
                                            pos.abrechnungEnde = r.BelegDatum;
                                            pos.anzahl = (decimal)ro.Menge;
                                            pos.artikel = string.Format( "{0}-{1} {2}", ro.Posart, ro.Postext1, ro.Postext2 );
                                            pos.beschreibung = "";
                                            pos.bruttoPreis = (decimal)ro.EBrutto;
                                            // Unit net uses the same two-decimal rule as detailed
                                            // mode: gross total minus VAT, divided by Menge.
                                            pos.nettoPreis = decimal.Parse(string.Format("{0:0.00}", (decimal)((ro.GBrutto-ro.Mwstbetrag)/ro.Menge)));
                                            if( ro.KontoId == Constants.KONTO_UEBERNACHTUNG )
                                            {
                                                pos.einheit = "Tag";
                                            }
                                            else
                                            {
                                                pos.einheit = "Stk";
                                            }
                                            pos.einheitAnzahl = 1;
                                            // In compressed mode the line total is rebuilt from
                                            // the unit net rounded to four decimals, times Menge,
                                            // again rounded to four decimals. Example: GBrutto
                                            // 107.00, Mwstbetrag 7.00 and Menge 3 give 33.3333 per
                                            // unit and 99.9999 as line total, while nettoPreis
                                            // shows 33.33.
                                            decimal zwi = decimal.Parse(string.Format("{0:0.0000}", (decimal)((ro.GBrutto-ro.Mwstbetrag)/ro.Menge)));
                                            pos.gesamtPreis = decimal.Parse(string.Format("{0:0.0000}", zwi * (decimal)ro.Menge ));

                                            // The four-decimal line total, not GBrutto minus
                                            // Mwstbetrag, goes into nettogesamt and the rate
                                            // bucket in this mode.
                                            nettogesamt += pos.gesamtPreis;

                                            if( !ht.ContainsKey(ro.Mwstsatz) )
                                            {
                                                ht.Add( ro.Mwstsatz, (decimal)0 );
                                            }

                                            decimal d = (decimal)ht[ro.Mwstsatz];

                                            d += pos.gesamtPreis;

                                            ht[ro.Mwstsatz] = d;

                                            pos.steuersatz = (decimal)ro.Mwstsatz;
                                            pos.verkaeuferID = "1";
                                            pos.kundenID = string.Format( "{0}", r.Mandantid );
                                            pos.lieferDatum = r.BelegDatum;

                                            invData.positionen.Add( pos );
                                        }
                                    }

                                    if( !r.Storniert.Equals(Constants.MIN_DATE_VALUE) && r.Storniert.Year != 1900 )
                                    {
                                        nettogesamt = nettogesamt * -1;
                                        // For a cancelled invoice, the position net and every rate
                                        // bucket become negative, matching the header amounts
                                        // negated earlier. The keys are copied into an ArrayList
                                        // first, because assigning through the Hashtable indexer
                                        // while enumerating its own Keys would throw.
                                        foreach( object key in new ArrayList(ht.Keys) )
                                        {
                                            ht[key] = (decimal)ht[key] * -1;
                                        }
                                    }

                                    // The header Nettobetrag is replaced in memory by the position
                                    // sum, so the gross below is built from the positions and not
                                    // from the stored header net.
                                    r.Nettobetrag = (double)nettogesamt;
                                    
                                    invData.anzahlungsBetrag = 0;
                                    // Anzahlungen ?
                                    if( rAnzList.Count>0 )
                                    {
                                        // The Anzahlung amount is the sum of absolute GBrutto
                                        // values, so stored negative and positive entries both
                                        // count as paid. For example, -200 and -50 give 250. The
                                        // zero entry added above contributes nothing.
                                        foreach( KeyValuePair< int, RechposKomprimiertStruct > pair in rAnzList )
                                        {
                                            RechposKomprimiertStruct ro = pair.Value;

                                            invData.anzahlungsBetrag = (decimal?)((invData.anzahlungsBetrag)+(decimal)Math.Abs(ro.GBrutto));
                                        }
                                    }
                                
                                
                                    // Gross is the position net plus the three header VAT amounts.
                                    // For example, 300.00 + 57.00 = 357.00, or -357.00 for a
                                    // cancelled invoice, since both parts were negated.
                                    invData.bruttoBetrag =  (decimal)r.Nettobetrag + (decimal)(r.Mwstbetrag1 + r.Mwstbetrag2 + r.Mwstbetrag3);

                                    invData.kunde = new ZUGferdAddon.Adresse();
                                    invData.kunde.id = string.Format( "{0}", r.GastId );
                                    invData.kunde.kundenname = r.RechEmpfaenger;
                                    // The customer country code comes from the Landid record of
                                    // the invoice. When that record is not found, "DE" is used.
                                    LaenderStruct laenderStru = new LaenderBean(m_db).getLand( r.Landid );
                                    if( laenderStru != null )
                                    {
                                        invData.kunde.laendercode = laenderStru.Code2;
                                    }
                                    else
                                    {
                                        invData.kunde.laendercode = "DE"; // Bei Mandanten wurde falscher Locale erkannt
                                    }
                                    invData.kunde.ort = r.Ort;
                                    invData.kunde.plz = r.Plz;
                                    invData.kunde.strasse = r.Strasse;
                                    // Contact person is "Nachname Vorname" trimmed, so an empty
                                    // Vorname leaves no trailing space.
                                    invData.kundeKontaktperson = string.Format( "{0} {1}", r.Nachname, r.Vorname ).Trim();
                                    // A null SteuerNr becomes an empty string.
                                    invData.kundeSteuerNr = (r.SteuerNr==null)? "":r.SteuerNr;
                                    invData.kunde.email = r.EMail;
                                    invData.kunde.telefon = r.Telefon;
                                
                                    invData.lieferDatum = r.BelegDatum;
                                    // The tax base here and rechnungsBetrag further down are both
                                    // the position net, negated for cancelled invoices, not the
                                    // gross.
                                    invData.mwstbasisBetrag = nettogesamt;
                                    invData.mwstgesamtBetrag = (decimal)(r.Mwstbetrag1 + r.Mwstbetrag2 + r.Mwstbetrag3);
                                
                                    List<string> sList = new List<string>();
                                    // The first note reads "Rechnung Nr.
                                    // Rechjahr/Rechnr-Ausfertigung vom" followed by the short
                                    // BelegDatum. Besonderheit is added as a second note only when
                                    // it is not blank after trimming.
                                    sList.Add( string.Format( "Rechnung Nr. {0}/{1}-{2} vom {3}", r.Rechjahr, r.Rechnr, r.Ausfertigung, r.BelegDatum.ToShortDateString() ) );
                                    invData.rechnungNotiz = sList;
                                    if( r.Besonderheit.Trim().Length>0 )
                                    {
                                        invData.rechnungNotiz.Add( r.Besonderheit );
                                    }
                                    invData.rechnungsBetrag = nettogesamt;
                                    invData.rechnungsDatum = r.BelegDatum;
                                    // The invoice number in the XML is "Rechjahr-Rechnr", without
                                    // Ausfertigung.
                                    invData.rechnungsNummer = string.Format( "{0}-{1}", r.Rechjahr, r.Rechnr );
                                
                                    invData.steuerBetraege = new List<ZUGferdAddon.Steuerbetraege>();
                                    ZUGferdAddon.Steuerbetraege so = null;
                                    // One tax entry is added for each of the three header rate
                                    // slots whose Nettobetrag is not zero. The base comes from the
                                    // matching ht bucket when some position used that rate,
                                    // otherwise from the header's net for that slot. Tax amount
                                    // and rate are taken from the header in each entry.
                                    if( r.Nettobetrag1!=0 )
                                    {
                                        so = new ZUGferdAddon.Steuerbetraege();

                                        if( ht.ContainsKey(r.Mwstsatz1) )
                                        {
                                            so.steuerBasisBetrag = (decimal)ht[r.Mwstsatz1];
                                        }
                                        else
                                        {
                                            so.steuerBasisBetrag = (decimal)r.Nettobetrag1;
                                        }
                                        so.steuerBetr = (decimal)r.Mwstbetrag1;
                                        so.steuerSatz = (decimal)r.Mwstsatz1;
                                        invData.steuerBetraege.Add( so );
                                    }
                                    if( r.Nettobetrag2!=0 )
                                    {
                                        so = new ZUGferdAddon.Steuerbetraege();
                                        if( ht.ContainsKey(r.Mwstsatz2) )
                                        {
                                            so.steuerBasisBetrag = (decimal)ht[r.Mwstsatz2];
                                        }
                                        else
                                        {
                                            so.steuerBasisBetrag = (decimal)r.Nettobetrag2;
                                        }
                                        so.steuerBetr = (decimal)r.Mwstbetrag2;
                                        so.steuerSatz = (decimal)r.Mwstsatz2;
                                        invData.steuerBetraege.Add( so );
                                    }
                                    if( r.Nettobetrag3!=0 )
                                    {
                                        so = new ZUGferdAddon.Steuerbetraege();
                                        if( ht.ContainsKey(r.Mwstsatz3) )
                                        {
                                            so.steuerBasisBetrag = (decimal)ht[r.Mwstsatz3];
                                        }
                                        else
                                        {
                                            so.steuerBasisBetrag = (decimal)r.Nettobetrag3;
                                        }
                                        so.steuerBetr = (decimal)r.Mwstbetrag3;
                                        so.steuerSatz = (decimal)r.Mwstsatz3;
                                        invData.steuerBetraege.Add( so );
                                    }
                                
                                    invData.verkaeufer = new ZUGferdAddon.Adresse();
                                    invData.verkaeufer.id = string.Format( "{0}", r.Mandantid );
                                    // Seller country defaults to "DE". It is replaced only when an
                                    // Inhaber record exists, its LandId is not 0, and that country
                                    // is found.
                                    invData.verkaeufer.laendercode = "DE";
                                    InhaberStruct inhaber = new InhaberBean(m_db).getInhaber( r.Mandantid );
                                    if( inhaber!=null )
                                    {
                                        // Seller name, address, tax number, UstId, e-mail and
                                        // phone come from the Inhaber record for r.Mandantid.
                                        // Without that record they are not set here.
                                        invData.verkaeufer.kundenname = string.Format( "{0} {1}", inhaber.Nachname, inhaber.Vorname ).Trim();
                                        if( inhaber.LandId!=0 )
                                        {
                                            laenderStru = new LaenderBean(m_db).getLand( inhaber.LandId );
                                            if( laenderStru!=null )
                                            {
                                                invData.verkaeufer.laendercode = laenderStru.Code2;
                                            }
                                        }
                                        invData.verkaeufer.ort = inhaber.Ort;
                                        invData.verkaeufer.plz = inhaber.Plz;
                                        invData.verkaeufer.strasse = inhaber.Strasse;
                                        invData.verkaeuferSteuerNr = inhaber.SteuerNr;
                                        invData.verkaeuferUStId = inhaber.UstId;
                                        invData.verkaeufer.email = inhaber.eMail;
                                        invData.verkaeufer.telefon = inhaber.Telefon;
                                    }
                                
                                    // The due date starts as the BelegDatum and moves only when
                                    // payment conditions are found below.
                                    invData.zahlbarBis = r.BelegDatum;
                                    // Amount due is gross minus the Anzahlung sum. For example,
                                    // 357.00 − 100.00 = 257.00.
                                    invData.zahlbetragBetrag = invData.bruttoBetrag - (decimal)invData.anzahlungsBetrag;
                                    // zahlungsart stays 0 unless a usable bank account sets it to
                                    // bank transfer below.
                                    invData.zahlungsart = 0;
                                    try
                                    {
                                        // The first of the three IBAN/BIC pairs in which both
                                        // parts are non-blank is used. Any exception in this
                                        // block, such as Trim on a null field, is caught and
                                        // ignored. zahlungsart then stays at 0, and anything
                                        // assigned before the exception is kept.
                                        BankverbindungStruct bankStru = new BankverbindungBean(m_db).getBankverbindung(r.Mandantid);
                                        if( bankStru != null )
                                        {
                                            if( bankStru.BIC1.Trim().Length>0 && bankStru.IBAN1.Trim().Length>0 )
                                            {
                                                invData.verkaeuferIBAN = bankStru.IBAN1.Trim();
                                                invData.verkaeuferBIC  = bankStru.BIC1.Trim();
                                            }
                                            else if( bankStru.BIC2.Trim().Length>0 && bankStru.IBAN2.Trim().Length>0 )
                                            {
                                                invData.verkaeuferIBAN = bankStru.IBAN2.Trim();
                                                invData.verkaeuferBIC = bankStru.BIC2.Trim();
                                            }
                                            else if( bankStru.BIC3.Trim().Length>0 && bankStru.IBAN3.Trim().Length>0 )
                                            {
                                                invData.verkaeuferIBAN = bankStru.IBAN3.Trim();
                                                invData.verkaeuferBIC  = bankStru.BIC3.Trim();
                                            }
                                            // Bank transfer is set only when both IBAN and BIC
                                            // ended up non-empty.
                                            if( invData.verkaeuferIBAN.Length>0 && invData.verkaeuferBIC.Length>0 )
                                            {
                                                invData.zahlungsart = ZUGferdAddon.Zahlungsarten.UEBERWEISUNG;
                                            }
                                        }
                                    }
                                    catch( Exception )
                                    {
                                    }
                                    if( r.ZahlKondId>0 )
                                    {
                                        // With a ZahlKondId above 0 and a condition found, its
                                        // text is attached, and the due date becomes BelegDatum
                                        // plus the condition's Tage. For example, 14 days after
                                        // the BelegDatum.
                                        ZahlungskonditionenStruct zRechStru = new ZahlungskonditionenBean(m_db).getKondition( r.ZahlKondId );
                                        if( zRechStru != null )
                                        {
                                            invData.zahlungsbedingungen = zRechStru.Kondtext;
                                            invData.zahlbarBis = r.BelegDatum.AddDays(zRechStru.Tage);
                                        }

                                    }

                                    
                                    
                                    byte[] xml = null;
                                    // On success the XML bytes go onto the record, and a separate
                                    // copy made by ToArray goes onto the editor's xmlContent. On
                                    // failure neither is set and no message is shown.
                                    if( eRechnung.generateXML( out xml, invData ) )
                                    {
                                        ssData.XmlData = xml;

                                        se.xmlContent = xml.ToArray<byte>();
                                    }
                                }
                            }

                            // The record, with document bytes and any XML, is saved whether or not
                            // printing follows. A failed save only shows svBean.LastError.
                            if( !svBean.save(ssData) )
                            {
                                MessageBox.Show( "Dokument konnte im Schriftverkehr nicht gespeichert werden: " + svBean.LastError );
                            }
                            
                            if( bPrint )
                            {
                                // Printing uses a new PrintDocument limited to pages 1 to 99 and
                                // prints through the text control.
                                PrintDocument prndoc = new PrintDocument();
                                prndoc.PrinterSettings.FromPage = 1;
                                prndoc.PrinterSettings.ToPage = 99;
                                
                                se.getTextControl().Print(prndoc);
                                // After printing, the editor is saved and closed. Without bPrint
                                // it stays open for the user.
                                se.Save();
                                
                                
                                se.Close();
                            }
                        }
                        else
                        {
                            MessageBox.Show( "Es wurde keine Vorlage ausgewählt!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1 );
                        }
                    }
                }
            }
        }
    }
}
