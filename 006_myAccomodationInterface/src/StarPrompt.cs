using System;
using myAccomodation;
using System.Windows.Forms;
using Newtonsoft.Json;

/*
 * @class	ConfirmStruct
 * @class	DetailStruct
 * @brief	Die Klassen Struct sind die C# Repräsentanten der JSON Objekte, die in der
 * 			Interfacedatei importdatei (von der Kasse geschrieben) eingelesen werden.
 * @see		UIDStruct
 * @var		UIDStruct
 * @brief	UIDStruct
 * @var		PLUStruct[]
 * @brief	Array der am/im Restaurant konsumierten Artikel
 * @var		DepartmentStruct[]
 * @brief	Department Objekte, z.B. Umsatz- und Umsatzsteuer
 * @var		MediaStruct[] Medias
 * @brief	Zahlungsart, die in myAccomodation verrechnet wird.
 * 			Achtung: es ist nur eine Zahlungsart zulässig
 *
 * @class	UIDStruct
 * @brief	Unique Id einer Buchung. Diese wird durch das StarPrompt System generiert.
 *
 * @class	PLUStruct
 * @brief	Bezahlter Artikel, z.b. Schnitzel spanische Holzschreiner Art
 *
 * @class	DepartmentStruct
 * @brief	Umsätze (RevNet 1) und MWSt (Tax) in €Cent
 *
 * @class	MediaStruct
 * @brief	Zahlungsmittel
 */
namespace myAccomodationInterface
{
    /// <summary>
    /// Each public field maps to a JSON key of the same name, so renaming a field changes the
    /// message format. Codes and limits are kept as strings, e.g. ErrorCode "0".
    /// </summary>
    public class ConfirmStruct
    {
        public int DetailsNeeded;
        public string ClassName = "Confirm";
        public string CustomerName = "";
        public string LimitReached = "0";
        public string AccountLimit = "0";
        public string AccountID = "";
        public string ErrorCode = "0";
        public string ErrorText = "";
        public string Discounts = "";
        public string Message = "";
    }

    /// <summary>
    /// Short confirmation carrying only ClassName and the error fields. Here ErrorCode starts
    /// empty, not "0" as in ConfirmStruct.
    /// </summary>
    public class ConfirmEndeStruct
    {
        public string ClassName = "Confirm";
        public string ErrorCode = "";
        public string ErrorText = "";
    }

    /// <summary>
    /// ClassName "Details" tells this object apart from "Confirm". UID and the arrays stay null
    /// when the JSON lacks them.
    /// </summary>
    public class DetailStruct
    {
        public UIDStruct UID;
        public string ClassName = "Details";
        public string TransNo = "";
        public string MessageDate = "";
        public string OperatorNo = "";
        public string OperatorName = "";
        public string ECRNo = "";
        public string ECRName = "";
        public string AccountID = "";
        public string GcNo = "";
        public string DiscTotal = "";
        public string Tip = "";
        public string Total = "";
        public PLUStruct[] PLUs;
        public DepartmentStruct[] Departments;
        public MediaStruct[] Medias;
        public string ProtVersion = "";
        public string DeliveryNoteID = "";
    }
}
