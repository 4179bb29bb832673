using System.Windows.Forms;
using myAccomodation;
using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using DatabaseHandling;
namespace myAccomodation
{
    /// <summary>
    /// Pairs a process id with the earliest time, dtNotBefore, at which it may be stopped.
    /// </summary>
    public class KillPIDStruct
    {
        public int dProcessId;
        public DateTime dtNotBefore = DateTime.MinValue;
        public KillPIDStruct(int p, DateTime nb) { dProcessId = p; dtNotBefore = nb; }
    }
}
