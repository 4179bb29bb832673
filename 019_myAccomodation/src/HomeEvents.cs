using System;
using System.Windows.Forms;

namespace myAccomodation
{
    public delegate void fillEvent(object sender, object param);
    public delegate void actionEvent(object sender, object param);
    public delegate void errorEvent(object sender, object param);
}
