using System;
using System.Windows.Forms;

namespace myAccomodation
{
    public class ortdaten
    {
    }

    public class msrs
    {
    }

    public class pciExchange
    {
    }
}
