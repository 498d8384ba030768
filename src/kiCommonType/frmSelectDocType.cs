/*
 * Shows a dialog for picking one document type from a tree built out of the items' KOD codes. Init
 * loads the items through itIdNameItem.GetItem, caches them in arrSource and nests each item under
 * existing nodes whose codes share its leading 4, 6, 8 and 10 characters. Each change of the
 * tbFilter text calls Filter, which rebuilds the tree from the cache: the full hierarchy for empty
 * text, otherwise a flat list of items whose names contain the text. Double-clicking a leaf copies
 * its Id, Name and KOD into the public fields and sets DialogResult to OK; Init and Filter reset
 * those fields first.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
#endregion

namespace kiCommonType
{
    /// <summary>
    /// Init must be called before the form is shown, because the constructor only creates the
    /// controls and the tree starts empty.
    /// </summary>
    public class frmSelectDocType : System.Windows.Forms.Form
    {
        /// <summary>
        /// Every node added by this form carries its IdNameDocItem as Tag, which the nesting search
        /// and the double-click handler cast back.
        /// </summary>
        private System.Windows.Forms.TreeView tvDocType;
        private System.Windows.Forms.TextBox tbFilter;
        /// <summary>
        /// Holds the list from the last Init so Filter can rebuild the tree without reloading;
        /// before Init runs it is empty, so Filter shows nothing.
        /// </summary>
        private List<IdNameDocItem> arrSource = new List<IdNameDocItem>();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Dialog result: Int32.MinValue and empty strings after Init or Filter mean nothing is
        /// chosen, and a leaf double-click fills all three.
        /// </summary>
        public int DocTypeId;
        public string DocTypeName;
        public string DocTypeKOD;

        #region  Construction and Destruction

        public frmSelectDocType()
        {
            InitializeComponent();
        }

        #endregion //Construction and Destruction

        /// <summary>
        /// Builds the tree from scratch and can be called again to reload, since the tree is
        /// cleared before the search starts.
        /// </summary>
        public void Init()
        {
            DocTypeId = Int32.MinValue;
            DocTypeName = String.Empty;
            DocTypeKOD = String.Empty;

            // Clearing matters beyond the display: the nesting search scans tvDocType.Nodes, so
            // leftover nodes would pull new items under them.
            tvDocType.Nodes.Clear();

            List<IdNameDocItem> arrListItem = itIdNameItem.GetItem("sprTypeDocSelect", "NTYPEDOCID", "CNAME", "CKOD");

            arrSource = arrListItem;


            // Items are placed in list order and can only nest under nodes already added, so an
            // item listed before its parent lands higher in the tree.
            foreach (IdNameDocItem item in arrListItem)
            {

                // flagfind turns true once the item has been added somewhere; each level adds it
                // under its own node only if no deeper level already did, so it ends up at the
                // deepest matching node.
                bool flagfind = false;

                foreach (TreeNode node in tvDocType.Nodes)
                {
                    IdNameDocItem itemNode = node.Tag as IdNameDocItem;



                    // A root takes the item when their codes share the first four characters,
                    // unless the item code starts with 555, equals 008002000000, or starts with
                    // 008002 while the root starts with 008001; such items become roots. The &
                    // operator evaluates every operand, so both codes need at least six characters
                    // here or Substring throws.
                    if ((itemNode.KOD.Substring(0, 4) == item.KOD.Substring(0, 4)) &
                        (item.KOD.Substring(0, 3) != "555") &
                        (item.KOD != "008002000000") &
                        !(item.KOD.Substring(0, 6) == "008002" & itemNode.KOD.Substring(0, 6) == "008001")
                        )
                    {
                        // A child of a root starting with 008 shares that prefix and never passes
                        // this test, so items starting with 008 stop directly under their root.
                        foreach (TreeNode node2 in node.Nodes)
                        {
                            IdNameDocItem itemNode2 = node2.Tag as IdNameDocItem;

                            if (itemNode2.KOD.Substring(0, 6) == item.KOD.Substring(0, 6) & itemNode2.KOD.Substring(0, 3) != "008")
                            {
                                foreach (TreeNode node3 in node2.Nodes)
                                {
                                    IdNameDocItem itemNode3 = node3.Tag as IdNameDocItem;

                                    if (itemNode3.KOD.Substring(0, 8) == item.KOD.Substring(0, 8) & itemNode3.KOD.Substring(0, 3) != "008")
                                    {
                                        foreach (TreeNode node4 in node3.Nodes)
                                        {
                                            IdNameDocItem itemNode4 = node4.Tag as IdNameDocItem;

                                            // A ten-character match at the fourth level puts the
                                            // item at the fifth level, the deepest this search
                                            // reaches.
                                            if (itemNode4.KOD.Substring(0, 10) == item.KOD.Substring(0, 10))
                                            {
                                                TreeNode newnode = new TreeNode(item.KOD + " " + item.Name);
                                                newnode.Tag = item;
                                                node4.Nodes.Add(newnode);
                                                flagfind = true;
                                            }
                                        }

                                        if (!flagfind)
                                        {
                                            TreeNode newnode = new TreeNode(item.KOD + " " + item.Name);
                                            newnode.Tag = item;
                                            node3.Nodes.Add(newnode);
                                            flagfind = true;
                                        }
                                    }
                                }

                                // For example, with root 010100000000 and its child 010102000000
                                // already placed, item 010102030000 matches the root on 0101 and
                                // the child on 010102, finds no grandchild sharing 01010203, and
                                // is added here under the child.
                                if (!flagfind)
                                {
                                    TreeNode newnode = new TreeNode(item.KOD + " " + item.Name);
                                    newnode.Tag = item;
                                    node2.Nodes.Add(newnode);
                                    flagfind = true;
                                }
                            }
                        }

                        if (!flagfind)
                        {
                            TreeNode newnode = new TreeNode(item.KOD + " " + item.Name);
                            newnode.Tag = item;
                            node.Nodes.Add(newnode);
                            flagfind = true;
                        }
                    }
                }

                // No root accepted the item, so it starts a new top-level node.
                if (!flagfind)
                {
                    TreeNode newnode = new TreeNode(item.KOD + " " + item.Name);
                    newnode.Tag = item;
                    tvDocType.Nodes.Add(newnode);
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree from arrSource for the given text and clears any previous choice.
        /// </summary>
        public void Filter(string textfilter)
        {
            DocTypeId = Int32.MinValue;
            DocTypeName = String.Empty;
            DocTypeKOD = String.Empty;

            tvDocType.Nodes.Clear();

            // Empty text is contained in every name, so each Contains test below holds and this
            // branch rebuilds the same hierarchy as Init.
            if (textfilter == String.Empty)
            {
                foreach (IdNameDocItem item in arrSource)
                {
                    bool flagfind = false;

                    foreach (TreeNode node in tvDocType.Nodes)
                    {
                        IdNameDocItem itemNode = node.Tag as IdNameDocItem;


                        if ((itemNode.KOD.Substring(0, 4) == item.KOD.Substring(0, 4)) &
                        (item.KOD.Substring(0, 3) != "555")&
                        (item.KOD != "008002000000")&
                        !(item.KOD.Substring(0, 6) == "008002" & itemNode.KOD.Substring(0, 6) == "008001")
                        )
                        {
                            foreach (TreeNode node2 in node.Nodes)
                            {
                                IdNameDocItem itemNode2 = node2.Tag as IdNameDocItem;

                                if (itemNode2.KOD.Substring(0, 6) == item.KOD.Substring(0, 6) & itemNode2.KOD.Substring(0, 3) != "008")
                                {
                                    foreach (TreeNode node3 in node2.Nodes)
                                    {
                                        IdNameDocItem itemNode3 = node3.Tag as IdNameDocItem;

                                        if (itemNode3.KOD.Substring(0, 8) == item.KOD.Substring(0, 8) & itemNode3.KOD.Substring(0, 3) != "008")
                                        {
                                            foreach (TreeNode node4 in node3.Nodes)
                                            {
                                                IdNameDocItem itemNode4 = node4.Tag as IdNameDocItem;

                                                if (itemNode4.KOD.Substring(0, 10) == item.KOD.Substring(0, 10))
                                                {
                                                    TreeNode newnode = new TreeNode(item.KOD + " " + item.Name);
                                                    newnode.Tag = item;

                                                    if (item.Name.ToUpper().Contains(textfilter.ToUpper()))
                                                    {
                                                        node4.Nodes.Add(newnode);
                                                        flagfind = true;
                                                    }
                                                }
                                            }

                                            if (!flagfind)
                                            {
                                                TreeNode newnode = new TreeNode(item.KOD + " " + item.Name);
                                                newnode.Tag = item;

                                                if (item.Name.ToUpper().Contains(textfilter.ToUpper()))
                                                {
                                                    node3.Nodes.Add(newnode);
                                                    flagfind = true;
                                                }
                                            }
                                        }
                                    }

                                    if (!flagfind)
                                    {
                                        TreeNode newnode = new TreeNode(item.KOD + " " + item.Name);
                                        newnode.Tag = item;

                                        if (item.Name.ToUpper().Contains(textfilter.ToUpper()))
                                        {
                                            node2.Nodes.Add(newnode);
                                            flagfind = true;
                                        }
                                    }
                                }
                            }

                            if (!flagfind)
                            {
                                TreeNode newnode = new TreeNode(item.KOD + " " + item.Name);
                                newnode.Tag = item;

                                if (item.Name.ToUpper().Contains(textfilter.ToUpper()))
                                {
                                    node.Nodes.Add(newnode);
                                    flagfind = true;
                                }
                            }
                        }
                    }

                    if (!flagfind)
                    {
                        TreeNode newnode = new TreeNode(item.KOD + " " + item.Name);
                        newnode.Tag = item;

                        if (item.Name.ToUpper().Contains(textfilter.ToUpper()))
                        {
                            tvDocType.Nodes.Add(newnode);
                        }
                    }
                }
            }
            else
            {
                // Any other text drops the hierarchy and lists each matching item as a root, so
                // non-matching parents are not shown.
                foreach (IdNameDocItem item in arrSource)
                {
                    TreeNode newnode = new TreeNode(item.KOD + " " + item.Name);
                    newnode.Tag = item;

                    // Upper-casing both sides makes the match case-insensitive; for example, the
                    // name Invoice matches the text voi.
                    if (item.Name.ToUpper().Contains(textfilter.ToUpper()))
                    {
                        tvDocType.Nodes.Add(newnode);
                    }
                }
            }
        }

        /// <summary>
        /// Only a node without children counts as a choice; a branch node leaves the fields unset
        /// and the dialog open.
        /// </summary>
        private void tvDocType_DoubleClick(object sender, EventArgs e)
        {
            if (tvDocType.SelectedNode != null && tvDocType.SelectedNode.Nodes.Count == 0)
            {
                DocTypeId = (tvDocType.SelectedNode.Tag as IdNameDocItem).Id;
                DocTypeName = (tvDocType.SelectedNode.Tag as IdNameDocItem).Name;
                DocTypeKOD = (tvDocType.SelectedNode.Tag as IdNameDocItem).KOD;
                // On a form shown with ShowDialog this closes it and returns OK, after which the
                // caller reads the three fields.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Each keystroke rebuilds the whole tree and clears the chosen values.
        /// </summary>
        private void tbFilter_TextChanged(object sender, EventArgs e)
        {
            Filter(tbFilter.Text);
        }

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose, not from a finalizer,
        /// before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tvDocType = new System.Windows.Forms.TreeView();
            this.tbFilter = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tvDocType
            // 
            this.tvDocType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDocType.Location = new System.Drawing.Point(0, 20);
            this.tvDocType.Name = "tvDocType";
            this.tvDocType.Size = new System.Drawing.Size(624, 436);
            this.tvDocType.TabIndex = 0;
            this.tvDocType.DoubleClick += new System.EventHandler(this.tvDocType_DoubleClick);
            // 
            // tbFilter
            // 
            this.tbFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbFilter.Location = new System.Drawing.Point(0, 0);
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Size = new System.Drawing.Size(624, 20);
            this.tbFilter.TabIndex = 1;
            this.tbFilter.TextChanged += new System.EventHandler(this.tbFilter_TextChanged);
            // 
            // frmSelectDocType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 456);
            this.Controls.Add(this.tvDocType);
            this.Controls.Add(this.tbFilter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmSelectDocType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Выбор типа документа";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
