/*
 * Shows a multi-column tree of cash-book payments, each expandable into its invoices, inside the
 * payment form, and copies the chosen payment's amounts, discount, account names and date into
 * that form's controls. Init must run first: it stores the form and database and gives the payment
 * list to a ZahlungenViewModel, which builds the nodes. On each selection change the handler
 * checks the selected node's string form against a type name. It records the payment or invoice in
 * the Selected properties, and for a payment it also fills the form fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;

namespace myAccomodation
{
    public class ZahlungenViewBrowser : UserControl
    {
        /// <summary>
        /// Payment form whose button, labels, text boxes, combo boxes and date picker the selection
        /// handler writes into; Init must set it before any selection change.
        /// </summary>
        private Zahlung m_zf;
        private MainForm m_f;
        /// <summary>
        /// Used to turn account ids into account labels when a payment is selected.
        /// </summary>
        private database m_db;

        /// <summary>
        /// Last selected payment and invoice; the handler only overwrites them, so they keep their
        /// values when the selection is cleared or moves to the other node kind.
        /// </summary>
        private int _selected_kassbuchid;
        private RechkopfStruct _selected_rks;
        private KassenbuchStruct _selected_kbs;

        private IContainer components;
        private TreeViewAdv _treeView;
        private NodeStateIcon _icon;
        private NodeTextBox _name;
        private NodeTextBox _rbetrag;
        private NodeTextBox _zahlart1;
        private NodeTextBox _zbetrag1;
        private NodeTextBox _zahlart2;
        private NodeTextBox _zbetrag2;
        private NodeTextBox _zahlbetrag3;
        private NodeTextBox _zahlart3;
        private NodeTextBox _rabatt;

        /// <summary>
        /// Browser for editing kassbuch entries and rechkopf entries
        /// </summary>
        public ZahlungenViewBrowser()
        {
            InitializeComponent();

            // Tooltips come only from the name column and only invoice rows yield non-empty text.
            _name.ToolTipProvider = new ToolTipProvider();
            _name.EditorShowing += new CancelEventHandler(_name_EditorShowing);

         }

        /// <summary>
        /// Initiallization of browser routine
        /// </summary>
        /// <param name="zf"></param>
        /// <param name="mf"></param>
        /// <param name="listKBE"></param>
        /// <param name="db"></param>
        public void Init(Zahlung zf, MainForm mf, List<KassenbuchStruct> listKBE, database db)
        {
            m_zf = zf;
            m_f = mf;
            m_db = db;

            // Every node gets the first image of the main form's image list.
            _treeView.Model = new ZahlungenViewModel(listKBE, mf.imageList1, db);
        }

        /// <summary>
        /// Returns all Items
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<TreeNodeAdv> Items
        {
            // Top-level nodes, one per payment delivered by the model for the empty path.
            get { return _treeView.Root.Children; }
        }

        private void _name_EditorShowing(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Handles click on TreeItem
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _treeView_SelectionChanged(object sender, EventArgs e)
        {
            // A cleared selection changes nothing on the form.
            if (_treeView.SelectedNode != null)
            {
                if (_treeView.SelectedNode.ToString().Equals("myAccomodation.ZahlungViewItem"))
                {
                    SelectedKassbuchId = ((ZahlungViewItem)_treeView.SelectedNode.Tag).KassbuchId;
                    SelectedKassbuch = ((ZahlungViewItem)_treeView.SelectedNode.Tag).KBSDaten;

                    m_zf.btnZahlungLoeschen.Visible = true;

                    // The form keeps this id as the current payment.
                    m_zf.m_dCurrentKassbuchId = SelectedKassbuch.Id;

                    //update fields on Zahlung form
                    m_zf.labelReBetrag.Text = String.Format("{0:0.00}", SelectedKassbuch.Rechnungsbetrag);
                    // Amount due is invoice amount minus discount, e.g. 120.00 and 20.00 give
                    // "100.00"; "0.00" always shows two decimals with the current culture's
                    // separator.
                    m_zf.labelZahlbetrag.Text = String.Format("{0:0.00}", SelectedKassbuch.Rechnungsbetrag - SelectedKassbuch.Rabatt);
                    m_zf.tbRabatt.Text = String.Format("{0:0.00}", SelectedKassbuch.Rabatt);
                    m_zf.tbZahlung1.Text = String.Format("{0:0.00}", SelectedKassbuch.Zahlbetrag);
                    m_zf.tbZahlung2.Text = String.Format("{0:0.00}", SelectedKassbuch.Zahlbetrag2);
                    m_zf.tbZahlung3.Text = String.Format("{0:0.00}", SelectedKassbuch.Zahlbetrag3);
                    // An account id of 0 or less counts as not set and leaves the combo text empty
                    // rather than querying the database.
                    if (SelectedKassbuch.Zahlkonto > 0)
                    {
                        m_zf.cbZahlart1.Text = KontenBean.getKontenbezeichnung(SelectedKassbuch.Zahlkonto, m_db);
                    }
                    else
                    {
                        m_zf.cbZahlart1.Text = "";
                    }
                    if (SelectedKassbuch.Zahlkonto2 > 0)
                    {
                        m_zf.cbZahlart2.Text = KontenBean.getKontenbezeichnung(SelectedKassbuch.Zahlkonto2, m_db);
                    }
                    else
                    {
                        m_zf.cbZahlart2.Text = "";
                    }
                    if (SelectedKassbuch.Zahlkonto3 > 0)
                    {
                        m_zf.cbZahlart3.Text = KontenBean.getKontenbezeichnung(SelectedKassbuch.Zahlkonto3, m_db);
                    }
                    else
                    {
                        m_zf.cbZahlart3.Text = "";
                    }
                    m_zf.dtpZahlDatum.Value = SelectedKassbuch.Zahldatum;
                }
                // An invoice node only updates SelectedRechKopf; the form still shows the last
                // selected payment.
                if (_treeView.SelectedNode.ToString().Equals("myAccomodation.ZahlungViewRechnungItem"))
                {
                    SelectedRechKopf = ((ZahlungViewRechnungItem)_treeView.SelectedNode.Tag).RKSDaten;
                }
            }
        }

        public int SelectedKassbuchId
        {
            get { return _selected_kassbuchid; }
            set { _selected_kassbuchid = value; }
        }

        public RechkopfStruct SelectedRechKopf
        {
            get { return _selected_rks; }
            set { _selected_rks = value; }
        }

        public KassenbuchStruct SelectedKassbuch
        {
            get { return _selected_kbs; }
            set { _selected_kbs = value; }
        }

        /// <summary>
        /// Handles mouse click on tree
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _treeView_MouseClick(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    break;
                default:
                    break;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up nine columns and ten node controls; the icon and name share column 0, the others
        /// map to columns 1 to 8 via Column. Each node control shows the item property named by
        /// DataPropertyName, and LoadOnDemand makes the tree ask the model for children only when a
        /// node is expanded.
        /// </summary>
        private void InitializeComponent()
        {
            TreeColumn treeColumn1 = new TreeColumn();
            TreeColumn treeColumn2 = new TreeColumn();
            TreeColumn treeColumn3 = new TreeColumn();
            TreeColumn treeColumn4 = new TreeColumn();
            TreeColumn treeColumn5 = new TreeColumn();
            TreeColumn treeColumn6 = new TreeColumn();
            TreeColumn treeColumn7 = new TreeColumn();
            TreeColumn treeColumn8 = new TreeColumn();
            TreeColumn treeColumn9 = new TreeColumn();
            this._treeView = new TreeViewAdv();
            this._icon = new NodeStateIcon();
            this._name = new NodeTextBox();
            this._rbetrag = new NodeTextBox();
            this._zahlart1 = new NodeTextBox();
            this._zbetrag1 = new NodeTextBox();
            this._zahlart2 = new NodeTextBox();
            this._zbetrag2 = new NodeTextBox();
            this._zahlart3 = new NodeTextBox();
            this._zahlbetrag3 = new NodeTextBox();
            this._rabatt = new NodeTextBox();
            this.SuspendLayout();
            // 
            // _treeView
            // 
            this._treeView.BackColor = SystemColors.Window;
            treeColumn1.Header = "Zahlung / Rechnungen";
            treeColumn1.Width = 200;
            treeColumn2.Header = "Betrag";
            treeColumn2.TextAlign = HorizontalAlignment.Center;
            treeColumn2.Width = 70;
            treeColumn3.Header = "Zahlart1";
            treeColumn3.TextAlign = HorizontalAlignment.Center;
            treeColumn3.Width = 100;
            treeColumn4.Header = "Betrag1";
            treeColumn4.TextAlign = HorizontalAlignment.Right;
            treeColumn4.Width = 65;
            treeColumn5.Header = "Zahlart2";
            treeColumn5.TextAlign = HorizontalAlignment.Center;
            treeColumn5.Width = 100;
            treeColumn6.Header = "Betrag2";
            treeColumn6.TextAlign = HorizontalAlignment.Right;
            treeColumn6.Width = 65;
            treeColumn7.Header = "Zahlart3";
            treeColumn7.TextAlign = HorizontalAlignment.Center;
            treeColumn7.Width = 100;
            treeColumn8.Header = "Betrag3";
            treeColumn8.TextAlign = HorizontalAlignment.Right;
            treeColumn8.Width = 65;
            treeColumn9.Header = "Rabatt";
            treeColumn9.TextAlign = HorizontalAlignment.Right;
            this._treeView.Columns.Add(treeColumn1);
            this._treeView.Columns.Add(treeColumn2);
            this._treeView.Columns.Add(treeColumn3);
            this._treeView.Columns.Add(treeColumn4);
            this._treeView.Columns.Add(treeColumn5);
            this._treeView.Columns.Add(treeColumn6);
            this._treeView.Columns.Add(treeColumn7);
            this._treeView.Columns.Add(treeColumn8);
            this._treeView.Columns.Add(treeColumn9);
            this._treeView.Cursor = Cursors.Default;
            this._treeView.Dock = DockStyle.Fill;
            this._treeView.DragDropMarkColor = Color.Black;
            this._treeView.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._treeView.FullRowSelect = true;
            this._treeView.LineColor = SystemColors.ControlDark;
            this._treeView.LoadOnDemand = true;
            this._treeView.Location = new Point(0, 0);
            this._treeView.Model = null;
            this._treeView.Name = "_treeView";
            this._treeView.NodeControls.Add(this._icon);
            this._treeView.NodeControls.Add(this._name);
            this._treeView.NodeControls.Add(this._rbetrag);
            this._treeView.NodeControls.Add(this._zahlart1);
            this._treeView.NodeControls.Add(this._zbetrag1);
            this._treeView.NodeControls.Add(this._zahlart2);
            this._treeView.NodeControls.Add(this._zbetrag2);
            this._treeView.NodeControls.Add(this._zahlart3);
            this._treeView.NodeControls.Add(this._zahlbetrag3);
            this._treeView.NodeControls.Add(this._rabatt);
            this._treeView.RowHeight = 20;
            this._treeView.SelectedNode = null;
            this._treeView.ShowNodeToolTips = true;
            this._treeView.Size = new Size(844, 256);
            this._treeView.TabIndex = 0;
            this._treeView.Text = "treeViewAdv1";
            this._treeView.UseColumns = true;
            this._treeView.SelectionChanged += new EventHandler(this._treeView_SelectionChanged);
            this._treeView.MouseClick += new MouseEventHandler(this._treeView_MouseClick);
            // 
            // _icon
            // 
            this._icon.DataPropertyName = "Icon";
            // 
            // _name
            // 
            this._name.DataPropertyName = "Name";
            this._name.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            // 
            // _rbetrag
            // 
            this._rbetrag.Column = 1;
            this._rbetrag.DataPropertyName = "RBetrag";
            this._rbetrag.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._rbetrag.TextAlign = HorizontalAlignment.Right;
            // 
            // _zahlart1
            // 
            this._zahlart1.Column = 2;
            this._zahlart1.DataPropertyName = "Zahlart1";
            this._zahlart1.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._zahlart1.TextAlign = HorizontalAlignment.Center;
            // 
            // _zbetrag1
            // 
            this._zbetrag1.Column = 3;
            this._zbetrag1.DataPropertyName = "ZBetrag1";
            this._zbetrag1.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._zbetrag1.TextAlign = HorizontalAlignment.Right;
            // 
            // _zahlart2
            // 
            this._zahlart2.Column = 4;
            this._zahlart2.DataPropertyName = "Zahlart2";
            this._zahlart2.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._zahlart2.TextAlign = HorizontalAlignment.Center;
            // 
            // _zbetrag2
            // 
            this._zbetrag2.Column = 5;
            this._zbetrag2.DataPropertyName = "ZBetrag2";
            this._zbetrag2.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._zbetrag2.TextAlign = HorizontalAlignment.Right;
            // 
            // _zahlart3
            // 
            this._zahlart3.Column = 6;
            this._zahlart3.DataPropertyName = "Zahlart3";
            this._zahlart3.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._zahlart3.TextAlign = HorizontalAlignment.Center;
            // 
            // _zahlbetrag3
            // 
            this._zahlbetrag3.Column = 7;
            this._zahlbetrag3.DataPropertyName = "ZBetrag3";
            this._zahlbetrag3.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._zahlbetrag3.TextAlign = HorizontalAlignment.Right;
            // 
            // _rabatt
            // 
            this._rabatt.Column = 8;
            this._rabatt.DataPropertyName = "Rabatt";
            this._rabatt.Font = new Font("Arial", 9.75F);
            this._rabatt.TextAlign = HorizontalAlignment.Right;
            // 
            // ZahlungenViewBrowser
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._treeView);
            this.Name = "ZahlungenViewBrowser";
            this.Size = new Size(844, 256);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Supplies node tooltips for the name column.
        /// </summary>
        private class ToolTipProvider : IToolTipProvider
        {
            public string GetToolTip(TreeNodeAdv node)
            {
                if (node.Tag is ZahlungViewRechnungItem)
                {
                    return ((ZahlungViewRechnungItem)node.Tag).Name;
                }
                else
                    return "";
            }
        }

    }
}
