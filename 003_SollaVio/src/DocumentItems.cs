/*
 * Pairs a toolbar content item with its separator item so both can be handled together as one
 * entry per document.
 */
using System.Windows.Forms;

namespace SollaVio
{
    #region DocumentItems

    public class DocumentItems
    {
        public ToolStripItem tsiContent = null;
        public ToolStripItem tsiSeparator = null;

        /// <summary>
        /// initialisiert die Ribbon-Items
        /// </summary>
        public DocumentItems(ToolStripItem tsi1, ToolStripItem tsi2)
        {
            tsiContent = tsi1;
            tsiSeparator = tsi2;
        }
    }
    #endregion
}
