/*
 * Holds the result data of one TSE transaction. It can turn that data into a single line of eleven
 * semicolon-separated fields and read such a line back.
 */
using System.Text;

namespace myAccomodation
{
    public class TseTransaktionDatenStruct
    {
        public string Start;

        public string Finish;

        public ulong transactionNumber;
        public string signatur;

        public string clientid;

        public ulong signatureCounter;
        public string serialNumber;
        public string sigAlg;
        public string timeFormat;
        public string publicKey;

        public string processData;


        /// <summary>
        /// Takes the client id as the fifth argument, but getString writes it as the first field.
        /// </summary>
        public TseTransaktionDatenStruct(string start,string finish, ulong tn,string sig,string client,ulong sigcount,string sn,string alg, string tf, string pk,string pd)
        {
            Start = start;
            Finish = finish;

            transactionNumber = tn;
            signatur = sig;

            clientid = client;

            signatureCounter = sigcount;
            serialNumber = sn;
            sigAlg = alg;
            timeFormat = tf;
            publicKey = pk;

            processData = pd;
        }


        /// <summary>
        /// Field order: clientid, Start, Finish, transactionNumber, signatureCounter, signatur,
        /// serialNumber, sigAlg, timeFormat, publicKey, processData. The counter comes before the
        /// signature, unlike the constructor's argument order.
        /// </summary>
        public string getString()
        {
            /*
             * clientid;start,ende,transaktionsnummer,signaturcounter,signatur,serialnummer,sigalg,timeFormat, Public key, processData
             * 
             */


            StringBuilder sb = new StringBuilder();
            sb.Append(clientid).Append(";");
            sb.Append(Start).Append(";");
            sb.Append(Finish).Append(";");
            
            sb.AppendFormat("{0};",transactionNumber);
            sb.AppendFormat("{0}", signatureCounter).Append(";");
            sb.Append(signatur).Append(";");

            sb.Append(serialNumber).Append(";");
            sb.Append(sigAlg).Append(";");
            sb.Append(timeFormat).Append(";");

            sb.Append(publicKey).Append(";");
            sb.Append(processData);
            
            
            
            return sb.ToString();
        }


        /// <summary>
        /// Splits on ';' and maps by position back to the getString order: se[0] is the client,
        /// se[3] and se[4] are the numbers, se[5] is the signature. Fewer than eleven parts throws
        /// IndexOutOfRangeException, and non-numeric counters throw FormatException. A field that
        /// itself contains ';' produces extra parts, and only se[10] is taken as process data.
        /// </summary>
        public static TseTransaktionDatenStruct getData(string data)
        {
            string[] se = data.Split(';');

            return new TseTransaktionDatenStruct(se[1], se[2], ulong.Parse(se[3]), se[5], se[0], ulong.Parse(se[4]), se[6], se[7], se[8], se[9],se[10]);
        }

    }
}
