// Stand-in for the licence library AccomodLicense (not the real product): control showing a licence's data.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace AccomodLicense
{
    /// <summary>Lists the data of the licence it is given, or says that there is none.</summary>
    public class LicenseInfoControl : UserControl
    {
        private readonly ListView lvDaten;

        public LicenseInfoControl()
        {
            lvDaten = new ListView();
            lvDaten.Dock = DockStyle.Fill;
            lvDaten.View = View.Details;
            lvDaten.FullRowSelect = true;
            lvDaten.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            lvDaten.Columns.Add("Eigenschaft", 180);
            lvDaten.Columns.Add("Wert", 200);
            Controls.Add(lvDaten);
        }

        /// <summary>Format of dates (null: the culture's short date).</summary>
        public string DateFormat { get; set; }

        /// <summary>Format of date and time values (null: the culture's default).</summary>
        public string DateTimeFormat { get; set; }

        /// <summary>Shows the licence's data and returns the licence (null when there is none).</summary>
        public myAccomodLicense ShowLicenseInfo(LicenseEntity license)
        {
            lvDaten.Items.Clear();
            if (license == null)
            {
                lvDaten.Items.Add(new ListViewItem(new[] { "Lizenz", "Keine gültige Lizenz vorhanden" }));
                return null;
            }
            foreach (PropertyInfo pi in license.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                lvDaten.Items.Add(new ListViewItem(new[] { pi.Name, Format(pi.GetValue(license, null)) }));
            }
            return license as myAccomodLicense;
        }

        private string Format(object value)
        {
            if (value is DateTime dt)
            {
                if (dt.TimeOfDay == TimeSpan.Zero)
                    return DateFormat != null ? dt.ToString(DateFormat) : dt.ToShortDateString();
                return DateTimeFormat != null ? dt.ToString(DateTimeFormat) : dt.ToString();
            }
            if (value is bool b)
                return b ? "ja" : "nein";
            return value == null ? "" : value.ToString();
        }
    }
}
