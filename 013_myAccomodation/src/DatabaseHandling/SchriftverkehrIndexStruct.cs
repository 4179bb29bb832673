/*
 * Data record for one schriftverkehrIndex row, filled by SchriftverkehrIndexBean.fillFDH and
 * written by its save, with every value behind a plain get/set property over a private field.
 * Strings start empty, refid and refid2 at 0 and lastchange at DateTime.MinValue, so an unfilled
 * instance holds no null strings unless null is assigned.
 */
using System;

namespace DatabaseHandling
{
    public class SchriftverkehrIndexStruct
    {
        private int id;
        /// <summary>
        /// Art is matched as a literal in bean queries, for example 'anf' in getLastAnfrage and
        /// 're' in getXMLOnPrevDocId.
        /// </summary>
        private string art = "";
        private int refid = 0;
        /// <summary>
        /// In the bean, RefId2 serves as a filter only together with RefId, in
        /// getLastDocumentOnRefIds.
        /// </summary>
        private int refid2 = 0;
        private int gastid;
        /// <summary>
        /// DocType is matched against 'xml' and 'docx' in the bean's lookups.
        /// </summary>
        private string doctype = "";
        /// <summary>
        /// DokDB is the value most bean lookups return, with 0 standing for not found.
        /// </summary>
        private int dokdb;
        private int docid;
        /// <summary>
        /// PrevDocId is compared with the same id argument as DocId in getLastDocument and on its
        /// own in getXMLOnPrevDocId.
        /// </summary>
        private int prevdocid;
        /// <summary>
        /// Bean lookups other than getDocument, getAll, getAllDocumentsOnIds and getDokDB consider
        /// only status 0.
        /// </summary>
        private int status;
        private DateTime lastchange = DateTime.MinValue;
        private int lastchangeuserid;

        public SchriftverkehrIndexStruct() { }

        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public string Art
        {
            get
            {
                return art;
            }
            set
            {
                art = value;
            }
        }

        public int RefId
        {
            get
            {
                return refid;
            }
            set
            {
                refid = value;
            }
        }

        public int RefId2
        {
            get
            {
                return refid2;
            }
            set
            {
                refid2 = value;
            }
        }

        public int GastId
        {
            get
            {
                return gastid;
            }
            set
            {
                gastid = value;
            }
        }

        public string DocType
        {
            get
            {
                return doctype;
            }
            set
            {
                doctype = value;
            }
        }

        public int DokDB
        {
            get
            {
                return dokdb;
            }
            set
            {
                dokdb = value;
            }
        }

        public int DocId
        {
            get
            {
                return docid;
            }
            set
            {
                docid = value;
            }
        }

        public int PrevDocId
        {
            get
            {
                return prevdocid;
            }
            set
            {
                prevdocid = value;
            }
        }

        public int Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        public DateTime Lastchange
        {
            get
            {
                return lastchange;
            }
            set
            {
                lastchange = value;
            }
        }

        public int LastchangeUserId
        {
            get
            {
                return lastchangeuserid;
            }
            set
            {
                lastchangeuserid = value;
            }
        }
    }
}
