/*
 * Builds an XRechnung invoice in CII syntax, ZUGFeRD version 2.3, from an InvoiceData object using
 * the s2industries.ZUGFeRD InvoiceDescriptor. It delivers the invoice in one of three ways: saved
 * as XML beside a PDF and embedded as an attachment in a copy of that PDF, saved only as an XML
 * file, or returned as a byte array. Each public method runs the same steps on its own new
 * descriptor: header and totals, buyer and seller, line items with running net and tax check sums,
 * rounding amount, references, tax groups, bank accounts, payment means, then serialisation. The
 * methods share no state except generationError, which receives the text of any caught exception.
 * Each returns false when an exception is caught or when buyer or seller is missing, and true
 * otherwise.
 */
using System;
using System.Text;
using System.IO;

using s2industries.ZUGFeRD;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Annot;
using iText.Kernel.Pdf.Filespec;
using iText.Kernel.Geom;

namespace ZUGferdAddon
{
    /*
     * Generate ERechnung PDF with embedded XML
     * or independent XML file
     */
    public class eRechnung
    {
        /// <summary>
        /// Returns latest description of error
        /// </summary>
        public string generationError { set; get; } = "";

        /// <summary>
        /// Generate ERechnung as PDF file with embedded XML
        /// </summary>
        public Boolean generate(string sPdfFile, InvoiceData data, string sAddonTitle = "XML")
        {
            // bReturn starts true and is only ever lowered. A missing kunde or verkaeufer sets it
            // to false without stopping the build, and the catch block sets it to false after any
            // exception. The PDF named by sPdfFile is only read; the result is a new file whose
            // name ends in _erech.pdf, next to an XML file written first.
            Boolean bReturn = true;

            #region ZUGFERD
            try
            {
                // CreateInvoice gets the invoice number, date and a currency fixed to EUR, so
                // every amount set below, allowances included, is taken as euros.
                InvoiceDescriptor desc = InvoiceDescriptor.CreateInvoice(
                    data.rechnungsNummer,
                    data.rechnungsDatum,
                    CurrencyCodes.EUR,
                    data.rechnungsNummerAlsReferenz);
                desc.ReferenceOrderNo = data.bestellNummer;
                desc.PaymentReference = data.verwendungszweck;

                // These four header amounts come straight from the caller's totals with no
                // computation. DuePayableAmount gets the gross amount here, while the footer call
                // to SetTotals further down is handed zahlbetragBetrag together with the other
                // footer values.
                desc.TaxBasisAmount = data.mwstbasisBetrag;
                desc.TaxTotalAmount = data.mwstgesamtBetrag;
                desc.GrandTotalAmount = data.bruttoBetrag;
                desc.DuePayableAmount = data.bruttoBetrag;

                // A null or empty rechnungNotiz list adds no notes. Otherwise each entry becomes
                // its own note with subject BII and content REG, in list order, and duplicates are
                // added twice.
                if (data.rechnungNotiz != null && data.rechnungNotiz.Count > 0)
                {
                    foreach (string notiz in data.rechnungNotiz)
                    {
                        desc.AddNote(notiz, SubjectCodes.BII, ContentCodes.REG);
                    }
                }

                // Kunde
                if (data.kunde != null)
                {
                    // FromString is called on a default CountryCodes value and only its return
                    // value is kept, so the starting value does not matter.
                    CountryCodes cc = default(CountryCodes);
                    cc = cc.FromString(data.kunde.laendercode);
                    desc.SetBuyer(
                        data.kunde.kundenname,
                        data.kunde.plz,
                        data.kunde.ort,
                        data.kunde.strasse,
                        cc,
                        data.kunde.id);
                }
                else
                {
                    bReturn = false;
                }
                // Only the first argument, the contact person's name, carries data; the other four
                // are passed as empty strings.
                desc.SetBuyerContact(data.kundeKontaktperson, "", "", "", "");

                // The buyer's email becomes the buyer's electronic address with scheme EM. This
                // reads data.kunde directly, so with a null kunde the method throws here and ends
                // in the catch block with generationError set.
                ElectronicAddress elekunde = new ElectronicAddress();
                elekunde.Address = data.kunde.email;
                elekunde.ElectronicAddressSchemeID = ElectronicAddressSchemeIdentifiers.EM;
                desc.BuyerElectronicAddress = elekunde;
                desc.ReferenceOrderNo = "999";
                desc.BusinessProcess = "01";
                // The buyer's kundeSteuerNr is registered under scheme VA. This call runs whether
                // or not kunde was set above.
                desc.AddBuyerTaxRegistration(data.kundeSteuerNr, TaxRegistrationSchemeID.VA);

                // Verkaeufer
                if (data.verkaeufer != null)
                {
                    // The seller's kundenname is used both as the party name and as the contact
                    // name. The seller's VAT id verkaeuferUStId is also set as electronic address
                    // under the German VAT number scheme.
                    CountryCodes cc = default(CountryCodes);
                    cc = cc.FromString(data.verkaeufer.laendercode);
                    desc.SetSeller(
                        data.verkaeufer.kundenname,
                        data.verkaeufer.plz,
                        data.verkaeufer.ort,
                        data.verkaeufer.strasse,
                        cc,
                        data.verkaeufer.id);
                    desc.SetSellerContact(data.verkaeufer.kundenname, "", data.verkaeufer.email, data.verkaeufer.telefon, "");
                    desc.SetSellerElectronicAddress(data.verkaeuferUStId, ElectronicAddressSchemeIdentifiers.GermanyVatNumber);
                }
                else
                {
                    bReturn = false;
                }
                // Both seller registrations are added even when verkaeufer is null: the tax number
                // under FC and the VAT id under VA.
                desc.AddSellerTaxRegistration(data.verkaeuferSteuerNr, TaxRegistrationSchemeID.FC);
                desc.AddSellerTaxRegistration(data.verkaeuferUStId, TaxRegistrationSchemeID.VA);

                //Check de Rundungsdifferenz:
                decimal gerechneterBetrag = 0;
                // The two check sums collect the net total and the cent-rounded tax of every line
                // with gesamtPreis of zero or more. They are compared with mwstbasisBetrag and
                // mwstgesamtBetrag after the loop to set RoundingAmount.
                decimal gerechneterSteuerBetrag = 0;

                // Rechnungspositionen  
                if (data.positionen != null && data.positionen.Count > 0)
                {
                    // Each position takes one of three paths. Comment lines become comment items,
                    // lines with gesamtPreis of zero or more become trade line items, and negative
                    // lines become document-level allowances. A null or empty positionen list adds
                    // no lines and leaves both check sums at zero.
                    foreach (Positionen p in data.positionen)
                    {
                        if (p.isKommentar == false)
                        {
                            // A negative gesamtPreis is treated as a down payment or discount. It
                            // becomes an allowance whose basis and amount are both nettoPreis. It
                            // adds nothing to the two check sums, so the rounding check compares
                            // the caller's totals with the non-negative lines only.
                            if (p.gesamtPreis>=0)
                            {
                                // The line id is posNr as text. Delivery date, billed quantity and
                                // billing period are set in the initializer; the remaining fields
                                // are set below.
                                TradeLineItem item = new TradeLineItem(p.posNr.ToString())
                                {
                                    ActualDeliveryDate = p.lieferDatum,
                                    BilledQuantity = p.anzahl,
                                    BillingPeriodStart = p.abrechnungStart,
                                    BillingPeriodEnd = p.abrechnungEnde,
                                };
                                item.BuyerAssignedID = p.kundenID;
                                item.Description = p.beschreibung;
                                item.GrossUnitPrice = p.bruttoPreis;
                                item.LineTotalAmount = p.gesamtPreis;
                                // Only gesamtPreis feeds the net check sum; anzahl and nettoPreis
                                // are not multiplied here. Lines of 50.00 and 49.99 give a sum of
                                // 99.99.
                                gerechneterBetrag += p.gesamtPreis;
                                // Each line's tax is rounded to cents by formatting with "0.00"
                                // and parsing the text back. Both steps use the current culture,
                                // so the round trip holds whatever the decimal separator is. For
                                // example, gesamtPreis 10.05 at 19 percent gives 1.9095, which is
                                // added as 1.91. The base is the line total gesamtPreis.
                                gerechneterSteuerBetrag += decimal.Parse(((p.gesamtPreis * p.steuersatz) / 100).ToString("0.00"));
                                item.Name = p.artikel;
                                item.NetUnitPrice = p.nettoPreis;
                                item.SellerAssignedID = p.verkaeuferID;

                                // A rate of exactly zero marks the line exempt (E). Any other
                                // rate, however small, makes it standard-rated (S). The same rule
                                // is used for allowances and for the tax groups further down.
                                if (p.steuersatz == 0)
                                {
                                    item.TaxCategoryCode = TaxCategoryCodes.E;
                                }
                                else
                                {
                                    item.TaxCategoryCode = TaxCategoryCodes.S;
                                }

                                item.TaxPercent = p.steuersatz;
                                item.TaxType = TaxTypes.VAT;
                                item.UnitQuantity = p.einheitAnzahl;
                                // The match is case-sensitive and covers four unit names. Any
                                // other einheit, including null or "stk", leaves UnitCode at
                                // whatever value the new TradeLineItem already had.
                                switch (p.einheit)
                                {
                                    case "Stk":
                                        item.UnitCode = QuantityCodes.H87;
                                        break;

                                    case "Monat":
                                        item.UnitCode = QuantityCodes.MON;
                                        break;

                                    case "Tag":
                                        item.UnitCode = QuantityCodes.DAY;
                                        break;

                                    case "Jahr":
                                        item.UnitCode = QuantityCodes.ANN;
                                        break;
                                }
                                desc.TradeLineItems.Add(item);
                            }
                            else
                            {
                                //negative Einträge -> Rabatte/Anzahlungen:
                                desc.AddTradeAllowanceCharge(true, p.nettoPreis, CurrencyCodes.EUR, p.nettoPreis, "Anzahlung/Rabatt", TaxTypes.VAT, p.steuersatz == 0 ? TaxCategoryCodes.E : TaxCategoryCodes.S, p.steuersatz);
                            }
                        }
                        else
                        {
                            // A comment position uses beschreibung when it has text and falls back
                            // to artikel otherwise. The chosen text is passed twice, and the line
                            // id is again posNr as text.
                            if (p.beschreibung != null && p.beschreibung.Length > 0)
                            {
                                desc.AddTradeLineCommentItem(p.posNr.ToString(), p.beschreibung, p.beschreibung, "");
                            }
                            else
                            {
                                desc.AddTradeLineCommentItem(p.posNr.ToString(), p.artikel, p.artikel, "");
                            }
                        }
                    }
                }

                /*
                * Rundungsdifferenz ergaenzen:
                * es wird ein Ausgleich hinzugefuegt wenn die Rundung nicht stimmt (per 2 Cent)
                */
                if (data.mwstbasisBetrag!= gerechneterBetrag)
                {
                    // RoundingAmount is the computed sum minus the caller's value, so it is
                    // positive when the lines add up to more. For example, lines of 50.00 and
                    // 49.99 give 99.99 against a mwstbasisBetrag of 100.00, so RoundingAmount is
                    // -0.01. A net mismatch takes precedence. When both sums agree, RoundingAmount
                    // is not set.
                    desc.RoundingAmount = gerechneterBetrag - data.mwstbasisBetrag;
                } else if (data.mwstgesamtBetrag != gerechneterSteuerBetrag)
                {
                    // The tax difference is used only when the net sums agree. Two lines of 10.05
                    // at 19 percent each add 1.91, giving 3.82; against a mwstgesamtBetrag of 3.81
                    // this sets RoundingAmount to 0.01.
                    desc.RoundingAmount = gerechneterSteuerBetrag - data.mwstgesamtBetrag;
                }

                //Bestellung setzen:
                if (data.bestellNummer.Length>0)
                {
                    // An empty bestellNummer skips the order reference. A null bestellNummer
                    // throws on reading Length, and the method then returns false.
                    desc.SetBuyerOrderReferenceDocument(data.bestellNummer, data.bestellungVom);
                }

                // Lieferung ergaenzen
                if (data.lieferscheinNr!= null && data.lieferscheinNr.Length>0)
                {
                    // The delivery note reference is added only for a non-empty lieferscheinNr.
                    // The document-level delivery date on the next line is set either way.
                    desc.SetDeliveryNoteReferenceDocument(data.lieferscheinNr, data.lieferscheinDatum);
                }
                desc.ActualDeliveryDate = data.lieferDatum;

                // Beträge in Fusszeile
                desc.SetTotals(data.rechnungsBetrag, data.zuschlaegeBetrag, data.abschlaegeBetrag, data.mwstbasisBetrag, data.mwstgesamtBetrag, data.bruttoBetrag, data.anzahlungsBetrag, data.zahlbetragBetrag);

                // Summen gruppiert nach Steuersätzen
                foreach (Steuerbetraege steuer in data.steuerBetraege)
                {
                    // Each entry of steuerBetraege becomes one applicable trade tax. A zero rate
                    // is written as exempt with tax amount 0 and the text nicht steuerbar,
                    // ignoring steuerBetr. Any other rate passes steuerBetr through unchanged. A
                    // null steuerBetraege throws and ends in the catch block.
                    if (steuer.steuerSatz == 0)
                    {
                        desc.AddApplicableTradeTax(steuer.steuerBasisBetrag, steuer.steuerSatz, 0, TaxTypes.VAT, TaxCategoryCodes.E, null, null, "nicht steuerbar");
                    }
                    else
                    {
                        desc.AddApplicableTradeTax(steuer.steuerBasisBetrag, steuer.steuerSatz, steuer.steuerBetr, TaxTypes.VAT, TaxCategoryCodes.S);
                    }
                }

                // Bankdaten
                if ((data.verkaeuferIBAN.Length>0) && (data.verkaeuferBIC.Length>0))
                {
                    // A creditor account is added only when IBAN and BIC are both non-empty. A
                    // null value in either one throws in the condition above.
                    BankAccount bankAccount = new BankAccount();
                    bankAccount.IBAN = data.verkaeuferIBAN;
                    bankAccount.BIC = data.verkaeuferBIC;
                    desc.CreditorBankAccounts.Add(bankAccount);
                }

                // Zahlungsdaten
                desc.AddTradePaymentTerms(data.zahlungsbedingungen, data.zahlbarBis);

                // zahlungsart is read as a numeric payment means code. The values 0, 10, 49, 58
                // and 59 are handled, each with a fixed German label in Information. Any other
                // value leaves TypeCode and Information as a new PaymentMeans has them, and that
                // object is still assigned to the descriptor.
                PaymentMeans means = new PaymentMeans();
                switch (data.zahlungsart)
                {
                    case 0:
                        means.TypeCode = PaymentMeansTypeCodes.NewUndefined;
                        means.Information = "Undefiniert";
                        break;

                    case 58:
                        means.TypeCode = PaymentMeansTypeCodes.SEPACreditTransfer;
                        means.Information = "SEPA-Überweisung";
                        break;

                    // Direct debit also carries the mandate reference and the creditor id. When
                    // kunde is set, it adds the buyer's bank account as debtor account, even if
                    // kundenIBAN or kundenBIC is empty.
                    case 59:
                        means.TypeCode = PaymentMeansTypeCodes.SEPADirectDebit;
                        means.Information = "SEPA-Lastschrift";
                        means.SEPAMandateReference = data.mandref;
                        means.SEPACreditorIdentifier = data.verkaeuferGlaeubigerId;
                        if (data.kunde!= null)
                        {
                            BankAccount accountDebit = new BankAccount();
                            accountDebit.BIC = data.kundenBIC;
                            accountDebit.IBAN = data.kundenIBAN;
                            desc.DebitorBankAccounts.Add(accountDebit);
                        }
                        break;

                    case 10:
                        means.TypeCode = PaymentMeansTypeCodes.Cash;
                        means.Information = "Barzahlung";
                        break;

                    case 49:
                        means.TypeCode = PaymentMeansTypeCodes.DirectDebit;
                        means.Information = "Kartenzahlung";
                        break;
                }
                desc.PaymentMeans = means;

                // Datei als eRechnung XML speichern
                string xmlfile = System.IO.Path.ChangeExtension(sPdfFile, ".xml");
                // The XML path is sPdfFile with its extension, in any case, changed to ".xml", so
                // "R1.pdf" and "R1.PDF" both give "R1.xml".
                FileStream stream = new FileStream(xmlfile, FileMode.Create, FileAccess.Write);
                // The descriptor is written as ZUGFeRD 2.3 with the XRechnung profile in CII
                // syntax. FileMode.Create overwrites an existing file of that name, and the XML
                // file stays on disk after it has been embedded.
                desc.Save(stream, ZUGFeRDVersion.Version23, s2industries.ZUGFeRD.Profile.XRechnung, ZUGFeRDFormats.CII);
                // Flush and Close have to come before ReadAllBytes below, so the bytes read back
                // contain everything Save wrote.
                stream.Flush();
                stream.Close();

                //XML in ERechnung PDF einbetten:
                string src = sPdfFile;
                string addFile = xmlfile;
                // Replace removes every lowercase ".pdf" anywhere in the path and is
                // case-sensitive. "R1.pdf" gives "R1_erech.pdf", while "R1.PDF" gives
                // "R1.PDF_erech.pdf".
                string dest = sPdfFile.Replace(".pdf", "") + "_erech.pdf";
                byte[] addFileContent = File.ReadAllBytes(addFile);
                // The XML is decoded as UTF-8 so the empty DefinedTradeContact element can be
                // removed by plain text replacement. Only that exact spelling, with one space
                // before the slash, is matched. The edited text is encoded again and becomes the
                // attachment, while the XML file on disk keeps the element.
                string sXMLContent = System.Text.Encoding.UTF8.GetString(addFileContent);              
                sXMLContent = sXMLContent.Replace("<ram:DefinedTradeContact />", "");
                addFileContent = System.Text.Encoding.UTF8.GetBytes(sXMLContent);

                // The source PDF is opened for reading and the new document is written to dest, so
                // src itself is not modified.
                PdfReader reader = new PdfReader(src);
                PdfWriter writer = new PdfWriter(dest);
                PdfDocument pdfDoc = new PdfDocument(reader, writer);
                // The XML bytes are embedded with sAddonTitle as both the description and the
                // displayed file name. MIME type, file parameters and relationship are passed as
                // null.
                PdfFileSpec fileSpec = PdfFileSpec.CreateEmbeddedFileSpec(pdfDoc, addFileContent,
                       sAddonTitle, sAddonTitle, null, null, null);
                // The attachment hangs on a zero-size annotation on the first page, and the same
                // file spec is also registered as an associated file of that annotation.
                // GetFirstPage needs the source PDF to have at least one page.
                PdfFileAttachmentAnnotation annotation = new PdfFileAttachmentAnnotation(new Rectangle(0, 0),
                        fileSpec);
                annotation.AddAssociatedFile(fileSpec);
                pdfDoc.GetFirstPage().AddAnnotation(annotation);
                // Closing the document writes dest out; until this call the output file is not
                // complete.
                pdfDoc.Close();

            }
            catch (Exception e)
            {
                // The full exception text, stack trace included, is kept for the caller. A later
                // successful call does not clear it.
                generationError = e.ToString();
                bReturn = false;
            }
            #endregion

            return bReturn;
        }

        // generateXML
        // erstellt eine XML Datei für die Rechnung
        public Boolean generateXML(string sXMLFilename, InvoiceData data)
        {
            // Builds the same descriptor as generate, step for step, but only writes it to
            // sXMLFilename. The empty DefinedTradeContact element is not removed here, so this
            // file can differ from the XML that generate embeds.
            Boolean bReturn = true;

            #region ZUGFERD
            try
            {
                InvoiceDescriptor desc = InvoiceDescriptor.CreateInvoice(
                    data.rechnungsNummer,
                    data.rechnungsDatum,
                    CurrencyCodes.EUR,
                    data.rechnungsNummerAlsReferenz);
                desc.ReferenceOrderNo = data.bestellNummer;
                desc.PaymentReference = data.verwendungszweck;

                desc.TaxBasisAmount = data.mwstbasisBetrag;
                desc.TaxTotalAmount = data.mwstgesamtBetrag;
                desc.GrandTotalAmount = data.bruttoBetrag;
                desc.DuePayableAmount = data.bruttoBetrag;

                // As in generate, notes come from rechnungNotiz in list order with subject BII and
                // content REG.
                if (data.rechnungNotiz != null && data.rechnungNotiz.Count > 0)
                {
                    foreach (string notiz in data.rechnungNotiz)
                    {
                        desc.AddNote(notiz, SubjectCodes.BII, ContentCodes.REG);
                    }
                }

                // Kunde
                if (data.kunde != null)
                {
                    CountryCodes cc = default(CountryCodes);
                    cc = cc.FromString(data.kunde.laendercode);
                    desc.SetBuyer(
                        data.kunde.kundenname,
                        data.kunde.plz,
                        data.kunde.ort,
                        data.kunde.strasse,
                        cc,
                        data.kunde.id);
                }
                else
                {
                    bReturn = false;
                }
                desc.SetBuyerContact(data.kundeKontaktperson, "", "", "", "");

                ElectronicAddress elekunde = new ElectronicAddress();
                elekunde.Address = data.kunde.email;
                elekunde.ElectronicAddressSchemeID = ElectronicAddressSchemeIdentifiers.EM;
                desc.BuyerElectronicAddress = elekunde;
                desc.ReferenceOrderNo = "999";
                desc.BusinessProcess = "01";
                desc.AddBuyerTaxRegistration(data.kundeSteuerNr, TaxRegistrationSchemeID.VA);

                // Verkaeufer
                if (data.verkaeufer != null)
                {
                    CountryCodes cc = default(CountryCodes);
                    cc = cc.FromString(data.verkaeufer.laendercode);
                    desc.SetSeller(
                        data.verkaeufer.kundenname,
                        data.verkaeufer.plz,
                        data.verkaeufer.ort,
                        data.verkaeufer.strasse,
                        cc,
                        data.verkaeufer.id);
                    desc.SetSellerContact(data.verkaeufer.kundenname, "", data.verkaeufer.email, data.verkaeufer.telefon, "");
                    desc.SetSellerElectronicAddress(data.verkaeuferUStId, ElectronicAddressSchemeIdentifiers.GermanyVatNumber);
                }
                else
                {
                    bReturn = false;
                }
                desc.AddSellerTaxRegistration(data.verkaeuferSteuerNr, TaxRegistrationSchemeID.FC);
                desc.AddSellerTaxRegistration(data.verkaeuferUStId, TaxRegistrationSchemeID.VA);

                //Check de Rundungsdifferenz:
                decimal gerechneterBetrag = 0;
                decimal gerechneterSteuerBetrag = 0;

                // Rechnungspositionen  
                if (data.positionen != null && data.positionen.Count > 0)
                {
                    // The line loop follows generate exactly. Comment lines get no fields beyond
                    // those AddTradeLineCommentItem sets, and negative lines become allowances
                    // outside the check sums.
                    foreach (Positionen p in data.positionen)
                    {
                        if (p.isKommentar == false)
                        {
                            if (p.gesamtPreis >= 0)
                            {
                                TradeLineItem item = new TradeLineItem(p.posNr.ToString())
                                {
                                    ActualDeliveryDate = p.lieferDatum,
                                    BilledQuantity = p.anzahl,
                                    BillingPeriodStart = p.abrechnungStart,
                                    BillingPeriodEnd = p.abrechnungEnde,
                                };
                                item.BuyerAssignedID = p.kundenID;
                                item.Description = p.beschreibung;
                                item.GrossUnitPrice = p.bruttoPreis;
                                item.LineTotalAmount = p.gesamtPreis;
                                gerechneterBetrag += p.gesamtPreis;
                                // Each line's tax is rounded to two places through a
                                // culture-dependent string round trip before it is summed. For
                                // example, 12.34 at 7 percent gives 0.8638, which is added as
                                // 0.86.
                                gerechneterSteuerBetrag += decimal.Parse(((p.gesamtPreis * p.steuersatz) / 100).ToString("0.00"));
                                item.Name = p.artikel;
                                item.NetUnitPrice = p.nettoPreis;
                                item.SellerAssignedID = p.verkaeuferID;

                                if (p.steuersatz == 0)
                                {
                                    item.TaxCategoryCode = TaxCategoryCodes.E;
                                }
                                else
                                {
                                    item.TaxCategoryCode = TaxCategoryCodes.S;
                                }

                                item.TaxPercent = p.steuersatz;
                                item.TaxType = TaxTypes.VAT;
                                item.UnitQuantity = p.einheitAnzahl;
                                // Same unit mapping: Stk, Monat, Tag and Jahr; any other text
                                // keeps the default unit code.
                                switch (p.einheit)
                                {
                                    case "Stk":
                                        item.UnitCode = QuantityCodes.H87;
                                        break;

                                    case "Monat":
                                        item.UnitCode = QuantityCodes.MON;
                                        break;

                                    case "Tag":
                                        item.UnitCode = QuantityCodes.DAY;
                                        break;

                                    case "Jahr":
                                        item.UnitCode = QuantityCodes.ANN;
                                        break;
                                }
                                desc.TradeLineItems.Add(item);
                            }
                            else
                            {
                                //negative Einträge -> Rabatte/Anzahlungen:
                                desc.AddTradeAllowanceCharge(true, p.nettoPreis, CurrencyCodes.EUR, p.nettoPreis, "Anzahlung/Rabatt", TaxTypes.VAT, p.steuersatz == 0 ? TaxCategoryCodes.E : TaxCategoryCodes.S, p.steuersatz);
                            }
                        }
                        else
                        {
                            if (p.beschreibung != null && p.beschreibung.Length > 0)
                            {
                                desc.AddTradeLineCommentItem(p.posNr.ToString(), p.beschreibung, p.beschreibung, "");
                            }
                            else
                            {
                                desc.AddTradeLineCommentItem(p.posNr.ToString(), p.artikel, p.artikel, "");
                            }
                        }
                    }
                }

                /*
                * Rundungsdifferenz ergaenzen:
                * es wird ein Ausgleich hinzugefuegt wenn die Rundung nicht stimmt (per 2 Cent)
                */
                if (data.mwstbasisBetrag != gerechneterBetrag)
                {
                    // Same rounding rule as generate: the net difference is used if there is one,
                    // otherwise the tax difference, otherwise nothing.
                    desc.RoundingAmount = gerechneterBetrag - data.mwstbasisBetrag;
                }
                else if (data.mwstgesamtBetrag != gerechneterSteuerBetrag)
                {
                    desc.RoundingAmount = gerechneterSteuerBetrag - data.mwstgesamtBetrag;
                }

                //Bestellung setzen:
                if (data.bestellNummer.Length > 0)
                {
                    desc.SetBuyerOrderReferenceDocument(data.bestellNummer, data.bestellungVom);
                }

                // Lieferung ergaenzen
                if (data.lieferscheinNr != null && data.lieferscheinNr.Length > 0)
                {
                    desc.SetDeliveryNoteReferenceDocument(data.lieferscheinNr, data.lieferscheinDatum);
                }
                desc.ActualDeliveryDate = data.lieferDatum;

                // Beträge in Fusszeile
                desc.SetTotals(data.rechnungsBetrag, data.zuschlaegeBetrag, data.abschlaegeBetrag, data.mwstbasisBetrag, data.mwstgesamtBetrag, data.bruttoBetrag, data.anzahlungsBetrag, data.zahlbetragBetrag);

                // Summen gruppiert nach Steuersätzen
                foreach (Steuerbetraege steuer in data.steuerBetraege)
                {
                    // Zero-rate groups are again written as exempt with tax 0, and other rates
                    // take steuerBetr as given.
                    if (steuer.steuerSatz == 0)
                    {
                        desc.AddApplicableTradeTax(steuer.steuerBasisBetrag, steuer.steuerSatz, 0, TaxTypes.VAT, TaxCategoryCodes.E, null, null, "nicht steuerbar");
                    }
                    else
                    {
                        desc.AddApplicableTradeTax(steuer.steuerBasisBetrag, steuer.steuerSatz, steuer.steuerBetr, TaxTypes.VAT, TaxCategoryCodes.S);
                    }
                }

                // Bankdaten
                if ((data.verkaeuferIBAN.Length > 0) && (data.verkaeuferBIC.Length > 0))
                {
                    BankAccount bankAccount = new BankAccount();
                    bankAccount.IBAN = data.verkaeuferIBAN;
                    bankAccount.BIC = data.verkaeuferBIC;
                    desc.CreditorBankAccounts.Add(bankAccount);
                }

                // Zahlungsdaten
                desc.AddTradePaymentTerms(data.zahlungsbedingungen, data.zahlbarBis);

                PaymentMeans means = new PaymentMeans();
                // Same payment code mapping as generate. Code 59 again adds the buyer's account as
                // debtor account when kunde is set.
                switch (data.zahlungsart)
                {
                    case 0:
                        means.TypeCode = PaymentMeansTypeCodes.NewUndefined;
                        means.Information = "Undefiniert";
                        break;

                    case 58:
                        means.TypeCode = PaymentMeansTypeCodes.SEPACreditTransfer;
                        means.Information = "SEPA-Überweisung";
                        break;

                    case 59:
                        means.TypeCode = PaymentMeansTypeCodes.SEPADirectDebit;
                        means.Information = "SEPA-Lastschrift";
                        means.SEPAMandateReference = data.mandref;
                        means.SEPACreditorIdentifier = data.verkaeuferGlaeubigerId;
                        if (data.kunde != null)
                        {
                            BankAccount accountDebit = new BankAccount();
                            accountDebit.BIC = data.kundenBIC;
                            accountDebit.IBAN = data.kundenIBAN;
                            desc.DebitorBankAccounts.Add(accountDebit);
                        }
                        break;

                    case 10:
                        means.TypeCode = PaymentMeansTypeCodes.Cash;
                        means.Information = "Barzahlung";
                        break;

                    case 49:
                        means.TypeCode = PaymentMeansTypeCodes.DirectDebit;
                        means.Information = "Kartenzahlung";
                        break;
                }
                desc.PaymentMeans = means;

                // Datei als eRechnung XML speichern
                FileStream stream = new FileStream(sXMLFilename, FileMode.Create, FileAccess.Write);
                // sXMLFilename is used exactly as given, with no extension change, and an existing
                // file is overwritten because the stream was opened with FileMode.Create.
                desc.Save(stream, ZUGFeRDVersion.Version23, s2industries.ZUGFeRD.Profile.XRechnung, ZUGFeRDFormats.CII);
                stream.Flush();
                stream.Close();
            }
            catch (Exception e)
            {
                // As in generate, only the exception text is stored. A false result from a missing
                // buyer or seller leaves generationError unchanged.
                generationError = e.ToString();
                bReturn = false;
            }
            #endregion

            return bReturn;
        }

        // generateXML
        // erstellt eine XML Datei für die Rechnung
        public Boolean generateXML(out byte[] xmldata, InvoiceData data)
        {
            // generate xml file and create bytearray 
            Boolean bReturn = true;
            // xmldata is an out parameter and has to be assigned on every path. If an exception is
            // thrown before the XML bytes are produced, the caller gets this ten-element array
            // back together with false.
            xmldata = new byte[10];
            #region ZUGFERD
            try
            {
                // Same descriptor as in the two methods above. The only differences are in how
                // comment lines are filled and that the output goes to memory instead of a file.
                InvoiceDescriptor desc = InvoiceDescriptor.CreateInvoice(
                    data.rechnungsNummer,
                    data.rechnungsDatum,
                    CurrencyCodes.EUR,
                    data.rechnungsNummerAlsReferenz);
                desc.ReferenceOrderNo = data.bestellNummer;
                desc.PaymentReference = data.verwendungszweck;

                desc.TaxBasisAmount = data.mwstbasisBetrag;
                desc.TaxTotalAmount = data.mwstgesamtBetrag;
                desc.GrandTotalAmount = data.bruttoBetrag;
                desc.DuePayableAmount = data.bruttoBetrag;

                if (data.rechnungNotiz != null && data.rechnungNotiz.Count > 0)
                {
                    foreach (string notiz in data.rechnungNotiz)
                    {
                        desc.AddNote(notiz, SubjectCodes.BII, ContentCodes.REG);
                    }
                }

                // Kunde
                if (data.kunde != null)
                {
                    CountryCodes cc = default(CountryCodes);
                    cc = cc.FromString(data.kunde.laendercode);
                    desc.SetBuyer(
                        data.kunde.kundenname,
                        data.kunde.plz,
                        data.kunde.ort,
                        data.kunde.strasse,
                        cc,
                        data.kunde.id);
                }
                else
                {
                    bReturn = false;
                }
                desc.SetBuyerContact(data.kundeKontaktperson, "", "", "", "");

                ElectronicAddress elekunde = new ElectronicAddress();
                elekunde.Address = data.kunde.email;
                elekunde.ElectronicAddressSchemeID = ElectronicAddressSchemeIdentifiers.EM;
                desc.BuyerElectronicAddress = elekunde;
                desc.ReferenceOrderNo = "999";
                desc.BusinessProcess = "01";
                desc.AddBuyerTaxRegistration(data.kundeSteuerNr, TaxRegistrationSchemeID.VA);

                // Verkaeufer
                if (data.verkaeufer != null)
                {
                    CountryCodes cc = default(CountryCodes);
                    cc = cc.FromString(data.verkaeufer.laendercode);
                    desc.SetSeller(
                        data.verkaeufer.kundenname,
                        data.verkaeufer.plz,
                        data.verkaeufer.ort,
                        data.verkaeufer.strasse,
                        cc,
                        data.verkaeufer.id);
                    desc.SetSellerContact(data.verkaeufer.kundenname, "", data.verkaeufer.email, data.verkaeufer.telefon, "");
                    desc.SetSellerElectronicAddress(data.verkaeuferUStId, ElectronicAddressSchemeIdentifiers.GermanyVatNumber);
                }
                else
                {
                    bReturn = false;
                }
                desc.AddSellerTaxRegistration(data.verkaeuferSteuerNr, TaxRegistrationSchemeID.FC);
                desc.AddSellerTaxRegistration(data.verkaeuferUStId, TaxRegistrationSchemeID.VA);

                //Check de Rundungsdifferenz:
                decimal gerechneterBetrag = 0;
                decimal gerechneterSteuerBetrag = 0;

                // Rechnungspositionen  
                if (data.positionen != null && data.positionen.Count > 0)
                {
                    foreach (Positionen p in data.positionen)
                    {
                        // The three paths per position match the other methods. Only the comment
                        // path below additionally changes the item that AddTradeLineCommentItem
                        // returns.
                        if (p.isKommentar == false)
                        {
                            if (p.gesamtPreis >= 0)
                            {
                                TradeLineItem item = new TradeLineItem(p.posNr.ToString())
                                {
                                    ActualDeliveryDate = p.lieferDatum,
                                    BilledQuantity = p.anzahl,
                                    BillingPeriodStart = p.abrechnungStart,
                                    BillingPeriodEnd = p.abrechnungEnde,
                                };
                                item.BuyerAssignedID = p.kundenID;
                                item.Description = p.beschreibung;
                                item.GrossUnitPrice = p.bruttoPreis;
                                item.LineTotalAmount = p.gesamtPreis;
                                gerechneterBetrag += p.gesamtPreis;
                                // The tax check sum rounds per line, not on the total. Three lines
                                // of 0.10 at 19 percent each add 0.02, giving 0.06, whereas
                                // rounding the total tax of 0.057 would also give 0.06.
                                gerechneterSteuerBetrag += decimal.Parse(((p.gesamtPreis * p.steuersatz) / 100).ToString("0.00"));
                                item.Name = p.artikel;
                                item.NetUnitPrice = p.nettoPreis;
                                item.SellerAssignedID = p.verkaeuferID;

                                if (p.steuersatz == 0)
                                {
                                    item.TaxCategoryCode = TaxCategoryCodes.E;
                                }
                                else
                                {
                                    item.TaxCategoryCode = TaxCategoryCodes.S;
                                }

                                item.TaxPercent = p.steuersatz;
                                item.TaxType = TaxTypes.VAT;
                                item.UnitQuantity = p.einheitAnzahl;
                                switch (p.einheit)
                                {
                                    case "Stk":
                                        item.UnitCode = QuantityCodes.H87;
                                        break;

                                    case "Monat":
                                        item.UnitCode = QuantityCodes.MON;
                                        break;

                                    case "Tag":
                                        item.UnitCode = QuantityCodes.DAY;
                                        break;

                                    case "Jahr":
                                        item.UnitCode = QuantityCodes.ANN;
                                        break;
                                }
                                desc.TradeLineItems.Add(item);
                            }
                            else
                            {
                                //negative Einträge -> Rabatte/Anzahlungen:
                                desc.AddTradeAllowanceCharge(true, p.nettoPreis, CurrencyCodes.EUR, p.nettoPreis, "Anzahlung/Rabatt", TaxTypes.VAT, p.steuersatz == 0 ? TaxCategoryCodes.E : TaxCategoryCodes.S, p.steuersatz);
                            }
                        }
                        else
                        {
                            // Comment lines here also get artikel as their name and Unknown tax
                            // type and category. The other two methods do not do this.
                            // AddTradeLineCommentItem has already added the line to TradeLineItems.
                            TradeLineItem item = null;
                            if (p.beschreibung != null && p.beschreibung.Length > 0)
                            {
                                item = desc.AddTradeLineCommentItem(p.posNr.ToString(), p.beschreibung, p.beschreibung, "");
                            }
                            else
                            {
                                item = desc.AddTradeLineCommentItem(p.posNr.ToString(), p.artikel, p.artikel, "");
                            }
                            // Whatever name the comment item got is replaced by artikel, even when
                            // beschreibung was the text chosen above. With beschreibung
                            // "Versandhinweis" and artikel "X", the comment text is
                            // "Versandhinweis" but Name ends up as "X". A null artikel sets Name
                            // to null.
                            item.Name = p.artikel;
                            item.TaxType = TaxTypes.Unknown;
                            item.TaxCategoryCode = TaxCategoryCodes.Unknown;
                        }
                    }
                }

                /*
                * Rundungsdifferenz ergaenzen:
                * es wird ein Ausgleich hinzugefuegt wenn die Rundung nicht stimmt (per 2 Cent)
                */
                if (data.mwstbasisBetrag != gerechneterBetrag)
                {
                    // Same rounding rule: the net difference takes precedence, and the tax
                    // difference is used only when the net sums match.
                    desc.RoundingAmount = gerechneterBetrag - data.mwstbasisBetrag;
                }
                else if (data.mwstgesamtBetrag != gerechneterSteuerBetrag)
                {
                    desc.RoundingAmount = gerechneterSteuerBetrag - data.mwstgesamtBetrag;
                }

                //Bestellung setzen:
                if (data.bestellNummer.Length > 0)
                {
                    desc.SetBuyerOrderReferenceDocument(data.bestellNummer, data.bestellungVom);
                }

                // Lieferung ergaenzen
                if (data.lieferscheinNr != null && data.lieferscheinNr.Length > 0)
                {
                    desc.SetDeliveryNoteReferenceDocument(data.lieferscheinNr, data.lieferscheinDatum);
                }
                desc.ActualDeliveryDate = data.lieferDatum;

                // Beträge in Fusszeile
                desc.SetTotals(data.rechnungsBetrag, data.zuschlaegeBetrag, data.abschlaegeBetrag, data.mwstbasisBetrag, data.mwstgesamtBetrag, data.bruttoBetrag, data.anzahlungsBetrag, data.zahlbetragBetrag);

                // Summen gruppiert nach Steuersätzen
                foreach (Steuerbetraege steuer in data.steuerBetraege)
                {
                    // A null steuerBetraege throws here as in the other methods, and the method
                    // returns false with xmldata still holding the ten-element array.
                    if (steuer.steuerSatz == 0)
                    {
                        desc.AddApplicableTradeTax(steuer.steuerBasisBetrag, steuer.steuerSatz, 0, TaxTypes.VAT, TaxCategoryCodes.E, null, null, "nicht steuerbar");
                    }
                    else
                    {
                        desc.AddApplicableTradeTax(steuer.steuerBasisBetrag, steuer.steuerSatz, steuer.steuerBetr, TaxTypes.VAT, TaxCategoryCodes.S);
                    }
                }

                // Bankdaten
                if ((data.verkaeuferIBAN.Length > 0) && (data.verkaeuferBIC.Length > 0))
                {
                    BankAccount bankAccount = new BankAccount();
                    bankAccount.IBAN = data.verkaeuferIBAN;
                    bankAccount.BIC = data.verkaeuferBIC;
                    desc.CreditorBankAccounts.Add(bankAccount);
                }

                // Zahlungsdaten
                desc.AddTradePaymentTerms(data.zahlungsbedingungen, data.zahlbarBis);

                PaymentMeans means = new PaymentMeans();
                // Same payment code mapping; codes outside 0, 10, 49, 58 and 59 leave the new
                // PaymentMeans unchanged.
                switch (data.zahlungsart)
                {
                    case 0:
                        means.TypeCode = PaymentMeansTypeCodes.NewUndefined;
                        means.Information = "Undefiniert";
                        break;

                    case 58:
                        means.TypeCode = PaymentMeansTypeCodes.SEPACreditTransfer;
                        means.Information = "SEPA-Überweisung";
                        break;

                    case 59:
                        means.TypeCode = PaymentMeansTypeCodes.SEPADirectDebit;
                        means.Information = "SEPA-Lastschrift";
                        means.SEPAMandateReference = data.mandref;
                        means.SEPACreditorIdentifier = data.verkaeuferGlaeubigerId;
                        if (data.kunde != null)
                        {
                            BankAccount accountDebit = new BankAccount();
                            accountDebit.BIC = data.kundenBIC;
                            accountDebit.IBAN = data.kundenIBAN;
                            desc.DebitorBankAccounts.Add(accountDebit);
                        }
                        break;

                    case 10:
                        means.TypeCode = PaymentMeansTypeCodes.Cash;
                        means.Information = "Barzahlung";
                        break;

                    case 49:
                        means.TypeCode = PaymentMeansTypeCodes.DirectDebit;
                        means.Information = "Kartenzahlung";
                        break;
                }
                desc.PaymentMeans = means;

                // eRechnung XML in den Speicher schreiben
                MemoryStream memorystream = new MemoryStream();
                // Save writes into the memory stream, whose position is then at the end. Setting
                // Position to 0 rewinds it so the reader starts at the first byte; without the
                // rewind, ReadToEnd would return an empty string.
                desc.Save(memorystream, ZUGFeRDVersion.Version23, s2industries.ZUGFeRD.Profile.XRechnung, ZUGFeRDFormats.CII);
                memorystream.Flush();                
                memorystream.Position = 0;
                StreamReader textreader = new StreamReader(memorystream);
                // StreamReader detects and drops a leading UTF-8 byte order mark, and GetBytes
                // never writes one, so xmldata does not start with a byte order mark.
                xmldata = System.Text.Encoding.UTF8.GetBytes(textreader.ReadToEnd());
                string sXMLContent = System.Text.Encoding.UTF8.GetString(xmldata);
                // Same text removal as in generate: only the exact empty DefinedTradeContact
                // element is deleted before the bytes are produced again.
                sXMLContent = sXMLContent.Replace("<ram:DefinedTradeContact />", "");
                xmldata = System.Text.Encoding.UTF8.GetBytes(sXMLContent);
                // Close runs only when nothing before it threw; the StreamReader is left to the
                // garbage collector.
                memorystream.Close();
            }
            catch (Exception e)
            {
                // The exception text is stored as in the other methods. xmldata keeps whichever
                // array was assigned last before the failure.
                generationError = e.ToString();
                bReturn = false;
            }
            #endregion

            // On true, xmldata holds the finished UTF-8 XML. A missing verkaeufer also returns
            // false, yet with complete XML in xmldata.
            return bReturn;
        }
    }
}
