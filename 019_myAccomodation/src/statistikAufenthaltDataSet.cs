using System;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class statistikAufenthaltDataSet : System.Data.DataSet
    {
    }
}

namespace myAccomodation.statistikAufenthaltDataSetTableAdapters
{
    public partial class statistikAufenthaltTableAdapter : System.ComponentModel.Component
    {
    }
}
