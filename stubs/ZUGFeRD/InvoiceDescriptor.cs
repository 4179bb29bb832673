// Replacement of the s2industries.ZUGFeRD library (not the real product): the invoice descriptor the e-invoice
// add-on fills, written by Save as a UN/CEFACT CrossIndustryInvoice (CII, ZUGFeRD 2.3 / XRechnung 3.0 profile).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace s2industries.ZUGFeRD
{
    /// <summary>
    /// Keeps invoice data in public properties and in private records filled by the Set and Add
    /// methods; Save then writes it in one pass as CII XML through the nested CiiWriter, which
    /// reads those private fields directly and emits elements in a fixed order. BankAccount here
    /// carries only IBAN and BIC, fewer members than the library's class.
    /// </summary>
    public class BankAccount
    {
        public string IBAN { get; set; }
        public string BIC { get; set; }
    }

    public class ElectronicAddress
    {
        public string Address { get; set; }
        public ElectronicAddressSchemeIdentifiers ElectronicAddressSchemeID { get; set; }
    }

    public class PaymentMeans
    {
        public PaymentMeansTypeCodes TypeCode { get; set; }
        public string Information { get; set; }
        public string SEPACreditorIdentifier { get; set; }
        public string SEPAMandateReference { get; set; }
    }

    public class TradeLineItem
    {
        public TradeLineItem(string lineID) { LineID = lineID; }
        public string LineID { get; }
        public string Comment { get; set; }
        public DateTime? ActualDeliveryDate { get; set; }
        public decimal BilledQuantity { get; set; }
        public DateTime? BillingPeriodStart { get; set; }
        public DateTime? BillingPeriodEnd { get; set; }
        public string BuyerAssignedID { get; set; }
        public string SellerAssignedID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public decimal? GrossUnitPrice { get; set; }
        public decimal? NetUnitPrice { get; set; }
        public decimal? LineTotalAmount { get; set; }
        public decimal TaxPercent { get; set; }
        public TaxTypes TaxType { get; set; }
        public TaxCategoryCodes TaxCategoryCode { get; set; }
        public QuantityCodes UnitCode { get; set; }
        public decimal? UnitQuantity { get; set; }
    }

    public class InvoiceDescriptor
    {
        class Party { public string ID, Name, Postcode, City, Street; public CountryCodes Country; }
        class Contact { public string Name, OrgUnit, Email, Phone, Fax; }
        class Note { public string Content; public SubjectCodes Subject; public ContentCodes ContentCode; }
        class TaxRegistration { public string ID; public TaxRegistrationSchemeID Scheme; }
        class Tax { public decimal Basis, Percent, Amount; public TaxTypes Type; public TaxCategoryCodes? Category; public decimal? AllowanceChargeBasis; public string ExemptionReasonCode, ExemptionReason; }
        class AllowanceCharge { public bool IsDiscount; public decimal Basis, Actual, Percent; public string Reason; public TaxTypes Type; public TaxCategoryCodes Category; }
        class Reference { public string ID; public DateTime? Date; }

        public string InvoiceNo { get; set; }
        public DateTime InvoiceDate { get; set; }
        public CurrencyCodes Currency { get; set; }
        public string ReferenceOrderNo { get; set; }
        public string PaymentReference { get; set; }
        public string BusinessProcess { get; set; }
        public DateTime? ActualDeliveryDate { get; set; }
        public ElectronicAddress BuyerElectronicAddress { get; set; }
        public PaymentMeans PaymentMeans { get; set; }
        public List<BankAccount> CreditorBankAccounts { get; } = new List<BankAccount>();
        public List<BankAccount> DebitorBankAccounts { get; } = new List<BankAccount>();
        public List<TradeLineItem> TradeLineItems { get; } = new List<TradeLineItem>();
        public decimal LineTotalAmount { get; set; }
        public decimal? ChargeTotalAmount { get; set; }
        public decimal? AllowanceTotalAmount { get; set; }
        public decimal TaxBasisAmount { get; set; }
        public decimal TaxTotalAmount { get; set; }
        public decimal RoundingAmount { get; set; }
        public decimal GrandTotalAmount { get; set; }
        public decimal? TotalPrepaidAmount { get; set; }
        public decimal DuePayableAmount { get; set; }

        Party buyer, seller;
        Contact buyerContact, sellerContact;
        ElectronicAddress sellerElectronicAddress;
        Reference orderReference, deliveryNoteReference;
        string paymentTermsDescription;
        DateTime? paymentTermsDueDate;
        readonly List<Note> notes = new List<Note>();
        readonly List<TaxRegistration> buyerTaxRegistrations = new List<TaxRegistration>();
        readonly List<TaxRegistration> sellerTaxRegistrations = new List<TaxRegistration>();
        readonly List<Tax> taxes = new List<Tax>();
        readonly List<AllowanceCharge> allowanceCharges = new List<AllowanceCharge>();

        /// <summary>A commercial invoice (type 380); invoiceNoAsReference is the first payment reference.</summary>
        public static InvoiceDescriptor CreateInvoice(string invoiceNo, DateTime invoiceDate, CurrencyCodes currency, string invoiceNoAsReference = "")
        {
            return new InvoiceDescriptor { InvoiceNo = invoiceNo, InvoiceDate = invoiceDate, Currency = currency, PaymentReference = invoiceNoAsReference };
        }

        public void AddNote(string note, SubjectCodes subjectCode, ContentCodes contentCode)
        {
            notes.Add(new Note { Content = note, Subject = subjectCode, ContentCode = contentCode });
        }

        public void SetBuyer(string name, string postcode, string city, string street, CountryCodes country, string id)
        {
            buyer = new Party { Name = name, Postcode = postcode, City = city, Street = street, Country = country, ID = id };
        }

        public void SetSeller(string name, string postcode, string city, string street, CountryCodes country, string id)
        {
            seller = new Party { Name = name, Postcode = postcode, City = city, Street = street, Country = country, ID = id };
        }

        public void SetBuyerContact(string name, string orgunit, string emailAddress, string phoneno, string faxno)
        {
            buyerContact = new Contact { Name = name, OrgUnit = orgunit, Email = emailAddress, Phone = phoneno, Fax = faxno };
        }

        public void SetSellerContact(string name, string orgunit, string emailAddress, string phoneno, string faxno)
        {
            sellerContact = new Contact { Name = name, OrgUnit = orgunit, Email = emailAddress, Phone = phoneno, Fax = faxno };
        }

        public void SetSellerElectronicAddress(string address, ElectronicAddressSchemeIdentifiers scheme)
        {
            sellerElectronicAddress = new ElectronicAddress { Address = address, ElectronicAddressSchemeID = scheme };
        }

        public void AddBuyerTaxRegistration(string no, TaxRegistrationSchemeID scheme)
        {
            buyerTaxRegistrations.Add(new TaxRegistration { ID = no, Scheme = scheme });
        }

        public void AddSellerTaxRegistration(string no, TaxRegistrationSchemeID scheme)
        {
            sellerTaxRegistrations.Add(new TaxRegistration { ID = no, Scheme = scheme });
        }

        /// <summary>A line that carries only a text; it is added to TradeLineItems.</summary>
        public TradeLineItem AddTradeLineCommentItem(string lineID, string comment, string name, string description)
        {
            TradeLineItem item = new TradeLineItem(lineID) { Comment = comment, Name = name, Description = description };
            TradeLineItems.Add(item);
            return item;
        }

        /// <summary>Document level allowance (isDiscount) or charge.</summary>
        public void AddTradeAllowanceCharge(bool isDiscount, decimal basisAmount, CurrencyCodes currency, decimal actualAmount, string reason, TaxTypes taxTypeCode, TaxCategoryCodes taxCategoryCode, decimal taxPercent)
        {
            allowanceCharges.Add(new AllowanceCharge { IsDiscount = isDiscount, Basis = basisAmount, Actual = actualAmount, Reason = reason, Type = taxTypeCode, Category = taxCategoryCode, Percent = taxPercent });
        }

        /// <summary>VAT breakdown: one entry per rate.</summary>
        public void AddApplicableTradeTax(decimal basisAmount, decimal percent, decimal taxAmount, TaxTypes typeCode, TaxCategoryCodes? categoryCode = null, decimal? allowanceChargeBasisAmount = null, string exemptionReasonCode = null, string exemptionReason = null)
        {
            taxes.Add(new Tax { Basis = basisAmount, Percent = percent, Amount = taxAmount, Type = typeCode, Category = categoryCode, AllowanceChargeBasis = allowanceChargeBasisAmount, ExemptionReasonCode = exemptionReasonCode, ExemptionReason = exemptionReason });
        }

        public void AddTradePaymentTerms(string description, DateTime? dueDate = null)
        {
            paymentTermsDescription = description;
            paymentTermsDueDate = dueDate;
        }

        public void SetBuyerOrderReferenceDocument(string orderNo, DateTime? orderDate = null)
        {
            orderReference = new Reference { ID = orderNo, Date = orderDate };
        }

        public void SetDeliveryNoteReferenceDocument(string deliveryNoteNo, DateTime? deliveryNoteDate = null)
        {
            deliveryNoteReference = new Reference { ID = deliveryNoteNo, Date = deliveryNoteDate };
        }

        public void SetTotals(decimal lineTotalAmount, decimal? chargeTotalAmount, decimal? allowanceTotalAmount, decimal taxBasisAmount, decimal taxTotalAmount, decimal grandTotalAmount, decimal? totalPrepaidAmount, decimal duePayableAmount)
        {
            LineTotalAmount = lineTotalAmount;
            ChargeTotalAmount = chargeTotalAmount;
            AllowanceTotalAmount = allowanceTotalAmount;
            TaxBasisAmount = taxBasisAmount;
            TaxTotalAmount = taxTotalAmount;
            GrandTotalAmount = grandTotalAmount;
            TotalPrepaidAmount = totalPrepaidAmount;
            DuePayableAmount = duePayableAmount;
        }

        /// <summary>Writes the invoice as UTF-8 CII XML; the stream stays open.</summary>
        public void Save(Stream stream, ZUGFeRDVersion version, Profile profile, ZUGFeRDFormats format)
        {
            // Unlike the library, which picks its writer and guideline from these arguments,
            // version and format are never read here and write ignores profile, so every output is
            // CII with the XRechnung 3.0 guideline.
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false), CloseOutput = false };
            using (XmlWriter w = XmlWriter.Create(stream, settings))
            {
                new CiiWriter(w).write(this, profile);
            }
        }

        const string RSM = "urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100";
        const string RAM = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100";
        const string UDT = "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100";
        const string QDT = "urn:un:unece:uncefact:data:standard:QualifiedDataType:100";
        const string XRECHNUNG_GUIDELINE = "urn:cen.eu:en16931:2017#compliant#urn:xeinkauf.de:kosit:xrechnung_3.0";

        class CiiWriter
        {
            readonly XmlWriter w;
            public CiiWriter(XmlWriter w) { this.w = w; }

            void start(string name) { w.WriteStartElement(name.Substring(0, 3), name.Substring(4), nsOf(name)); }
            void end() { w.WriteEndElement(); }
            static string nsOf(string name)
            {
                switch (name.Substring(0, 3)) { case "rsm": return RSM; case "udt": return UDT; case "qdt": return QDT; default: return RAM; }
            }
            void element(string name, string value, string attr = null, string attrValue = null)
            {
                if (value == null) return;
                start(name);
                if (attr != null && attrValue != null) w.WriteAttributeString(attr, attrValue);
                w.WriteString(value);
                end();
            }
            void optional(string name, string value, string attr = null, string attrValue = null)
            {
                if (!string.IsNullOrEmpty(value)) element(name, value, attr, attrValue);
            }
            void date(string name, DateTime? d, string dt = "udt:DateTimeString")
            {
                if (!d.HasValue) return;
                start(name);
                element(dt, d.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture), "format", "102");
                end();
            }
            static string amount(decimal d) { return d.ToString("0.00", CultureInfo.InvariantCulture); }
            static string number(decimal d) { return d.ToString("0.00##", CultureInfo.InvariantCulture); }
            static string unit(QuantityCodes q) { return q == QuantityCodes.Unknown ? null : q.ToString(); }

            public void write(InvoiceDescriptor d, Profile profile)
            {
                w.WriteStartDocument();
                w.WriteStartElement("rsm", "CrossIndustryInvoice", RSM);
                w.WriteAttributeString("xmlns", "qdt", null, QDT);
                w.WriteAttributeString("xmlns", "ram", null, RAM);
                w.WriteAttributeString("xmlns", "udt", null, UDT);

                start("rsm:ExchangedDocumentContext");
                if (!string.IsNullOrEmpty(d.BusinessProcess))
                {
                    start("ram:BusinessProcessSpecifiedDocumentContextParameter"); element("ram:ID", d.BusinessProcess); end();
                }
                start("ram:GuidelineSpecifiedDocumentContextParameter"); element("ram:ID", XRECHNUNG_GUIDELINE); end();
                end();

                start("rsm:ExchangedDocument");
                element("ram:ID", d.InvoiceNo);
                // The type code is always 380 in this stub, which has no invoice type property,
                // unlike the library, which writes the type set on the descriptor.
                element("ram:TypeCode", "380");
                date("ram:IssueDateTime", d.InvoiceDate);
                foreach (Note n in d.notes)
                {
                    start("ram:IncludedNote"); element("ram:Content", n.Content); element("ram:SubjectCode", n.Subject.ToString()); end();
                }
                end();

                start("rsm:SupplyChainTradeTransaction");
                foreach (TradeLineItem item in d.TradeLineItems) writeLine(item);

                start("ram:ApplicableHeaderTradeAgreement");
                optional("ram:BuyerReference", d.ReferenceOrderNo);
                writeParty("ram:SellerTradeParty", d.seller, d.sellerContact, d.sellerElectronicAddress, d.sellerTaxRegistrations);
                writeParty("ram:BuyerTradeParty", d.buyer, d.buyerContact, d.BuyerElectronicAddress, d.buyerTaxRegistrations);
                writeReference("ram:BuyerOrderReferencedDocument", d.orderReference);
                end();

                start("ram:ApplicableHeaderTradeDelivery");
                if (d.ActualDeliveryDate.HasValue)
                {
                    start("ram:ActualDeliverySupplyChainEvent"); date("ram:OccurrenceDateTime", d.ActualDeliveryDate); end();
                }
                writeReference("ram:DeliveryNoteReferencedDocument", d.deliveryNoteReference);
                end();

                start("ram:ApplicableHeaderTradeSettlement");
                PaymentMeans pm = d.PaymentMeans;
                if (pm != null) optional("ram:CreditorReferenceID", pm.SEPACreditorIdentifier);
                optional("ram:PaymentReference", d.PaymentReference);
                element("ram:InvoiceCurrencyCode", d.Currency.ToString());
                if (pm != null)
                {
                    // one payment means per creditor account, at least one
                    int n = Math.Max(1, d.CreditorBankAccounts.Count);
                    for (int i = 0; i < n; i++)
                    {
                        start("ram:SpecifiedTradeSettlementPaymentMeans");
                        if (pm.TypeCode != PaymentMeansTypeCodes.Unknown) element("ram:TypeCode", Codes.code(pm.TypeCode));
                        optional("ram:Information", pm.Information);
                        foreach (BankAccount debit in d.DebitorBankAccounts)
                        {
                            start("ram:PayerPartyDebtorFinancialAccount"); element("ram:IBANID", debit.IBAN); end();
                        }
                        if (i < d.CreditorBankAccounts.Count)
                        {
                            BankAccount credit = d.CreditorBankAccounts[i];
                            start("ram:PayeePartyCreditorFinancialAccount"); element("ram:IBANID", credit.IBAN); end();
                            if (!string.IsNullOrEmpty(credit.BIC))
                            {
                                start("ram:PayeeSpecifiedCreditorFinancialInstitution"); element("ram:BICID", credit.BIC); end();
                            }
                        }
                        end();
                    }
                }
                foreach (Tax t in d.taxes)
                {
                    start("ram:ApplicableTradeTax");
                    element("ram:CalculatedAmount", amount(t.Amount));
                    element("ram:TypeCode", t.Type.ToString());
                    optional("ram:ExemptionReason", t.ExemptionReason);
                    element("ram:BasisAmount", amount(t.Basis));
                    if (t.AllowanceChargeBasis.HasValue) element("ram:AllowanceChargeBasisAmount", amount(t.AllowanceChargeBasis.Value));
                    if (t.Category.HasValue && t.Category != TaxCategoryCodes.Unknown) element("ram:CategoryCode", t.Category.ToString());
                    optional("ram:ExemptionReasonCode", t.ExemptionReasonCode);
                    element("ram:RateApplicablePercent", number(t.Percent));
                    end();
                }
                foreach (AllowanceCharge ac in d.allowanceCharges)
                {
                    start("ram:SpecifiedTradeAllowanceCharge");
                    start("ram:ChargeIndicator"); element("udt:Indicator", ac.IsDiscount ? "false" : "true"); end();
                    element("ram:BasisAmount", amount(ac.Basis));
                    element("ram:ActualAmount", amount(ac.Actual));
                    optional("ram:Reason", ac.Reason);
                    start("ram:CategoryTradeTax");
                    element("ram:TypeCode", ac.Type.ToString());
                    if (ac.Category != TaxCategoryCodes.Unknown) element("ram:CategoryCode", ac.Category.ToString());
                    element("ram:RateApplicablePercent", number(ac.Percent));
                    end();
                    end();
                }
                if (d.paymentTermsDescription != null || d.paymentTermsDueDate.HasValue || !string.IsNullOrEmpty(pm?.SEPAMandateReference))
                {
                    start("ram:SpecifiedTradePaymentTerms");
                    optional("ram:Description", d.paymentTermsDescription);
                    date("ram:DueDateDateTime", d.paymentTermsDueDate);
                    if (pm != null) optional("ram:DirectDebitMandateID", pm.SEPAMandateReference);
                    end();
                }
                start("ram:SpecifiedTradeSettlementHeaderMonetarySummation");
                element("ram:LineTotalAmount", amount(d.LineTotalAmount));
                if (d.ChargeTotalAmount.HasValue) element("ram:ChargeTotalAmount", amount(d.ChargeTotalAmount.Value));
                if (d.AllowanceTotalAmount.HasValue) element("ram:AllowanceTotalAmount", amount(d.AllowanceTotalAmount.Value));
                element("ram:TaxBasisTotalAmount", amount(d.TaxBasisAmount));
                element("ram:TaxTotalAmount", amount(d.TaxTotalAmount), "currencyID", d.Currency.ToString());
                if (d.RoundingAmount != 0) element("ram:RoundingAmount", amount(d.RoundingAmount));
                element("ram:GrandTotalAmount", amount(d.GrandTotalAmount));
                if (d.TotalPrepaidAmount.HasValue) element("ram:TotalPrepaidAmount", amount(d.TotalPrepaidAmount.Value));
                element("ram:DuePayableAmount", amount(d.DuePayableAmount));
                end();
                end();

                end();
                w.WriteEndElement();
                w.WriteEndDocument();
            }

            void writeLine(TradeLineItem item)
            {
                start("ram:IncludedSupplyChainTradeLineItem");
                start("ram:AssociatedDocumentLineDocument");
                element("ram:LineID", item.LineID);
                if (item.Comment != null)
                {
                    start("ram:IncludedNote"); element("ram:Content", item.Comment); end();
                }
                end();
                start("ram:SpecifiedTradeProduct");
                optional("ram:SellerAssignedID", item.SellerAssignedID);
                optional("ram:BuyerAssignedID", item.BuyerAssignedID);
                element("ram:Name", item.Name);
                optional("ram:Description", item.Description);
                end();
                start("ram:SpecifiedLineTradeAgreement");
                if (item.GrossUnitPrice.HasValue)
                {
                    start("ram:GrossPriceProductTradePrice");
                    element("ram:ChargeAmount", number(item.GrossUnitPrice.Value));
                    if (item.UnitQuantity.HasValue) element("ram:BasisQuantity", number(item.UnitQuantity.Value), "unitCode", unit(item.UnitCode));
                    end();
                }
                if (item.NetUnitPrice.HasValue)
                {
                    start("ram:NetPriceProductTradePrice");
                    element("ram:ChargeAmount", number(item.NetUnitPrice.Value));
                    if (item.UnitQuantity.HasValue) element("ram:BasisQuantity", number(item.UnitQuantity.Value), "unitCode", unit(item.UnitCode));
                    end();
                }
                end();
                start("ram:SpecifiedLineTradeDelivery");
                if (item.Comment == null) element("ram:BilledQuantity", number(item.BilledQuantity), "unitCode", unit(item.UnitCode));
                end();
                start("ram:SpecifiedLineTradeSettlement");
                if (item.TaxType != TaxTypes.Unknown)
                {
                    start("ram:ApplicableTradeTax");
                    element("ram:TypeCode", item.TaxType.ToString());
                    if (item.TaxCategoryCode != TaxCategoryCodes.Unknown) element("ram:CategoryCode", item.TaxCategoryCode.ToString());
                    element("ram:RateApplicablePercent", number(item.TaxPercent));
                    end();
                }
                if (item.BillingPeriodStart.HasValue || item.BillingPeriodEnd.HasValue)
                {
                    start("ram:BillingSpecifiedPeriod");
                    date("ram:StartDateTime", item.BillingPeriodStart);
                    date("ram:EndDateTime", item.BillingPeriodEnd);
                    end();
                }
                if (item.LineTotalAmount.HasValue)
                {
                    start("ram:SpecifiedTradeSettlementLineMonetarySummation"); element("ram:LineTotalAmount", amount(item.LineTotalAmount.Value)); end();
                }
                end();
                end();
            }

            void writeParty(string name, Party p, Contact c, ElectronicAddress ea, List<TaxRegistration> regs)
            {
                if (p == null && c == null) return;
                start(name);
                if (p != null)
                {
                    optional("ram:ID", p.ID);
                    element("ram:Name", p.Name ?? "");
                }
                if (c != null)
                {
                    // a contact without any value stays an empty element
                    start("ram:DefinedTradeContact");
                    optional("ram:PersonName", c.Name);
                    optional("ram:DepartmentName", c.OrgUnit);
                    if (!string.IsNullOrEmpty(c.Phone))
                    {
                        start("ram:TelephoneUniversalCommunication"); element("ram:CompleteNumber", c.Phone); end();
                    }
                    if (!string.IsNullOrEmpty(c.Fax))
                    {
                        start("ram:FaxUniversalCommunication"); element("ram:CompleteNumber", c.Fax); end();
                    }
                    if (!string.IsNullOrEmpty(c.Email))
                    {
                        start("ram:EmailURIUniversalCommunication"); element("ram:URIID", c.Email); end();
                    }
                    end();
                }
                if (p != null)
                {
                    start("ram:PostalTradeAddress");
                    optional("ram:PostcodeCode", p.Postcode);
                    optional("ram:LineOne", p.Street);
                    optional("ram:CityName", p.City);
                    if (p.Country != CountryCodes.Unknown) element("ram:CountryID", p.Country.ToString());
                    end();
                }
                if (ea != null && !string.IsNullOrEmpty(ea.Address))
                {
                    start("ram:URIUniversalCommunication"); element("ram:URIID", ea.Address, "schemeID", Codes.code(ea.ElectronicAddressSchemeID)); end();
                }
                foreach (TaxRegistration r in regs)
                {
                    if (string.IsNullOrEmpty(r.ID)) continue;
                    start("ram:SpecifiedTaxRegistration"); element("ram:ID", r.ID, "schemeID", r.Scheme.ToString()); end();
                }
                end();
            }

            void writeReference(string name, Reference r)
            {
                if (r == null) return;
                start(name);
                element("ram:IssuerAssignedID", r.ID);
                date("ram:FormattedIssueDateTime", r.Date, "qdt:DateTimeString");
                end();
            }
        }
    }
}
