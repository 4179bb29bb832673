// Replacement of the s2industries.ZUGFeRD library (not the real product): the code lists the e-invoice add-on
// uses. Enum values that stand for a code of a UN/EDIFACT or ISO list carry that code (see Codes.code).
using System;

namespace s2industries.ZUGFeRD
{
    public enum ZUGFeRDVersion { Version23 }
    public enum ZUGFeRDFormats { CII }
    public enum Profile { XRechnung }
    public enum CurrencyCodes { EUR }
    /// <summary>UNTDID 4461 payment means; Unknown writes no type code.</summary>
    public enum PaymentMeansTypeCodes { Unknown = 0, NewUndefined = 1, Cash = 10, DirectDebit = 49, SEPACreditTransfer = 58, SEPADirectDebit = 59 }
    public enum TaxTypes { Unknown, VAT }
    public enum TaxCategoryCodes { Unknown, E, S }
    public enum TaxRegistrationSchemeID { FC, VA }
    public enum SubjectCodes { BII }
    public enum ContentCodes { REG }
    /// <summary>UN/ECE recommendation 20 unit codes.</summary>
    public enum QuantityCodes { Unknown, ANN, DAY, H87, MON }
    public enum ElectronicAddressSchemeIdentifiers { EM, GermanyVatNumber }

    /// <summary>ISO 3166-1 alpha-2 country codes.</summary>
    public enum CountryCodes
    {
        Unknown,
        AD, AE, AF, AG, AI, AL, AM, AO, AQ, AR, AS, AT, AU, AW, AX, AZ, BA, BB, BD, BE, BF, BG, BH, BI, BJ, BL, BM, BN, BO, BQ,
        BR, BS, BT, BV, BW, BY, BZ, CA, CC, CD, CF, CG, CH, CI, CK, CL, CM, CN, CO, CR, CU, CV, CW, CX, CY, CZ, DE, DJ, DK, DM,
        DO, DZ, EC, EE, EG, EH, ER, ES, ET, FI, FJ, FK, FM, FO, FR, GA, GB, GD, GE, GF, GG, GH, GI, GL, GM, GN, GP, GQ, GR, GS,
        GT, GU, GW, GY, HK, HM, HN, HR, HT, HU, ID, IE, IL, IM, IN, IO, IQ, IR, IS, IT, JE, JM, JO, JP, KE, KG, KH, KI, KM, KN,
        KP, KR, KW, KY, KZ, LA, LB, LC, LI, LK, LR, LS, LT, LU, LV, LY, MA, MC, MD, ME, MF, MG, MH, MK, ML, MM, MN, MO, MP, MQ,
        MR, MS, MT, MU, MV, MW, MX, MY, MZ, NA, NC, NE, NF, NG, NI, NL, NO, NP, NR, NU, NZ, OM, PA, PE, PF, PG, PH, PK, PL, PM,
        PN, PR, PS, PT, PW, PY, QA, RE, RO, RS, RU, RW, SA, SB, SC, SD, SE, SG, SH, SI, SJ, SK, SL, SM, SN, SO, SR, SS, ST, SV,
        SX, SY, SZ, TC, TD, TF, TG, TH, TJ, TK, TL, TM, TN, TO, TR, TT, TV, TW, TZ, UA, UG, UM, US, UY, UZ, VA, VC, VE, VG, VI,
        VN, VU, WF, WS, XK, YE, YT, ZA, ZM, ZW
    }

    public static class CountryCodesExtensions
    {
        /// <summary>The code for a two-letter text (any case), Unknown for anything else.</summary>
        public static CountryCodes FromString(this CountryCodes _, string code)
        {
            CountryCodes cc;
            if (code != null && code.Trim().Length == 2 && char.IsLetter(code.Trim()[0]) &&
                Enum.TryParse(code.Trim().ToUpperInvariant(), out cc))
            {
                return cc;
            }
            return CountryCodes.Unknown;
        }
    }

    internal static class Codes
    {
        internal static string code(PaymentMeansTypeCodes c) { return ((int)c).ToString(); }
        internal static string code(ElectronicAddressSchemeIdentifiers s)
        {
            // EAS code list: 9930 = German VAT number
            return s == ElectronicAddressSchemeIdentifiers.GermanyVatNumber ? "9930" : "EM";
        }
    }
}
