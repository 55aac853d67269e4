/*
 * Shows the ChartForm's fields in a multi-select, drop-enabled list box and hands back the ones
 * chosen. FieldData pairs a field record with an alias, which is the text shown in the list. The
 * selection is dropped whenever the control is hidden, and chart type can limit the list to a
 * single selection.
 */
namespace EvreMex.Plugin.Chart
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class TargetFieldCtrl : UserControl
    {
        /// <summary>
        /// Stored but never read.
        /// </summary>
        private ChartForm chartform;

        private IContainer components;

        private MultiDDListBox list;

        public System.Windows.Forms.Button btnBack;
        public System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label label2;

        public TargetFieldCtrl(ChartForm chartform)
        {
            this.chartform = chartform;
            this.InitializeComponent();

            // Items keep the order of FieldList, and each is shown as "alias (fieldname)".
            foreach (FieldData f in chartform.FieldList)
            {
                this.list.Items.Add(f);
            }
        }

        /// <summary>
        /// Hiding the control discards the selection, so a later GetSelectedField call returns
        /// every item.
        /// </summary>
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (!this.Visible)
            {
                this.list.SelectedItems.Clear();
            }
        }

        /// <summary>
        /// Parent is cast to ChartForm without a check. Pie and Pyramid allow one field, so the
        /// existing picks are cleared before the mode switches to One.
        /// </summary>
        private void rdoCard_CheckedChanged(object sender, System.EventArgs e)
        {
            var form = (ChartForm)this.Parent;

            if (form.ChartType == ChartType.Pie || form.ChartType == ChartType.Pyramid)
            {
                this.list.SelectedItems.Clear();
                this.list.SelectionMode = SelectionMode.One;
            }
            else
            {
                this.list.SelectionMode = SelectionMode.MultiExtended;
            }
        }

        private void rdoField_CheckedChanged(object sender, System.EventArgs e)
        {
            this.list.SelectionMode = SelectionMode.MultiExtended;
        }

        /// <summary>
        /// An empty selection means all fields. With 5 items and none selected the result has 5
        /// entries; with 2 selected it has those 2, in list order.
        /// </summary>
        public FieldData[] GetSelectedField()
        {
            int cnt = this.list.SelectedItems.Count;
            FieldData[] flist;
            int index = 0;
            if (cnt == 0)
            {
                flist = new FieldData[this.list.Items.Count];
                foreach (FieldData f in this.list.Items)
                {
                    flist[index++] = f;
                }
            }
            else
            {
                flist = new FieldData[cnt];
                foreach (FieldData f in this.list.SelectedItems)
                {
                    flist[index++] = f;
                }
            }

            return flist;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(TargetFieldCtrl));
            this.btnBack = new Button();
            this.btnNext = new Button();
            this.label2 = new Label();
            this.list = new MultiDDListBox();
            base.SuspendLayout();
            this.btnBack.AccessibleDescription = null;
            this.btnBack.AccessibleName = null;
            manager.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.BackgroundImage = null;
            this.btnBack.Font = null;
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnNext.AccessibleDescription = null;
            this.btnNext.AccessibleName = null;
            manager.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.BackgroundImage = null;
            this.btnNext.Font = null;
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            manager.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            this.list.AccessibleDescription = null;
            this.list.AccessibleName = null;
            this.list.AllowDrop = true;
            manager.ApplyResources(this.list, "list");
            this.list.BackgroundImage = null;
            this.list.Font = null;
            this.list.FormattingEnabled = true;
            this.list.Name = "list";
            this.list.SelectionMode = SelectionMode.MultiExtended;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            base.Controls.Add(this.btnNext);
            base.Controls.Add(this.btnBack);
            base.Controls.Add(this.list);
            base.Controls.Add(this.label2);
            this.Font = null;
            base.Name = "TargetFieldCtrl";
            base.ResumeLayout(false);
        }
    }

    public struct FieldData
    {
        public FbFieldData fdata;
        public string aliasname;

        public override string ToString()
        {
            // For example, aliasname "Weight" with fieldname "W_KG" gives "Weight (W_KG)".
            return string.Format("{0} ({1})", this.aliasname, this.fdata.fieldname);
        }
    }
}
