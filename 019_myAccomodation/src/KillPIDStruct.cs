/*
 * Pairs a process id with a DateTime that defaults to DateTime.MinValue; the constructor sets
 * both.
 */
using System.Windows.Forms;
using myAccomodation;
using System;
namespace myAccomodation
{
    public class KillPIDStruct
    {
        public int dProcessId;
        public DateTime dtNotBefore = DateTime.MinValue;
        public KillPIDStruct(int p, DateTime nb) { dProcessId = p; dtNotBefore = nb; }
    }
}
