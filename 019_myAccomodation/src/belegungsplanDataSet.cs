using System;
using System.Windows.Forms;

namespace myAccomodation
{
    public partial class belegungsplanDataSet : System.Data.DataSet
    {
    }
}

namespace myAccomodation.belegungsplanDataSetTableAdapters
{
    public partial class DataTable1TableAdapter : System.ComponentModel.Component
    {
    }
}
