using System;
using System.Windows.Forms;

namespace myAccomodation
{
    public class XmlSetting
    {
    }
}
