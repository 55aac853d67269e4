namespace EvreMex.Plugin.Chart
{
    partial class ChartDesignCtrl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartDesignCtrl));
            this.btnNext = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.lblBGColor = new System.Windows.Forms.Label();
            this.lblBGBottom = new System.Windows.Forms.Label();
            this.lblChartTitle = new System.Windows.Forms.Label();
            this.txtChartTitle = new System.Windows.Forms.TextBox();
            this.chkShowValue = new System.Windows.Forms.CheckBox();
            this.chkShowLegend = new System.Windows.Forms.CheckBox();
            this.chkDraw3D = new System.Windows.Forms.CheckBox();
            this.chkDrawGrid = new System.Windows.Forms.CheckBox();
            this.lblChartColor = new System.Windows.Forms.Label();
            this.rdoPresetClr = new System.Windows.Forms.RadioButton();
            this.cmbPresetClr = new System.Windows.Forms.ComboBox();
            this.rdoCustomClr = new System.Windows.Forms.RadioButton();
            this.pnlCustomColor = new System.Windows.Forms.Panel();
            this.pnlCustomClrBase = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.clrBottom = new ColorSelectorComponent.ColorPickerButton();
            this.clrTop = new ColorSelectorComponent.ColorPickerButton();
            this.pnlStyle = new System.Windows.Forms.Panel();
            this.chkBreak = new System.Windows.Forms.CheckBox();
            this.pnlCustomColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnNext
            // 
            this.btnNext.AccessibleDescription = null;
            this.btnNext.AccessibleName = null;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.BackgroundImage = null;
            this.btnNext.Font = null;
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnBack
            // 
            this.btnBack.AccessibleDescription = null;
            this.btnBack.AccessibleName = null;
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.BackgroundImage = null;
            this.btnBack.Font = null;
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            // 
            // lblBGColor
            // 
            this.lblBGColor.AccessibleDescription = null;
            this.lblBGColor.AccessibleName = null;
            resources.ApplyResources(this.lblBGColor, "lblBGColor");
            this.lblBGColor.Font = null;
            this.lblBGColor.Name = "lblBGColor";
            // 
            // lblBGBottom
            // 
            this.lblBGBottom.AccessibleDescription = null;
            this.lblBGBottom.AccessibleName = null;
            resources.ApplyResources(this.lblBGBottom, "lblBGBottom");
            this.lblBGBottom.Font = null;
            this.lblBGBottom.Name = "lblBGBottom";
            // 
            // lblChartTitle
            // 
            this.lblChartTitle.AccessibleDescription = null;
            this.lblChartTitle.AccessibleName = null;
            resources.ApplyResources(this.lblChartTitle, "lblChartTitle");
            this.lblChartTitle.Font = null;
            this.lblChartTitle.Name = "lblChartTitle";
            // 
            // txtChartTitle
            // 
            this.txtChartTitle.AccessibleDescription = null;
            this.txtChartTitle.AccessibleName = null;
            resources.ApplyResources(this.txtChartTitle, "txtChartTitle");
            this.txtChartTitle.BackgroundImage = null;
            this.txtChartTitle.Font = null;
            this.txtChartTitle.Name = "txtChartTitle";
            // 
            // chkShowValue
            // 
            this.chkShowValue.AccessibleDescription = null;
            this.chkShowValue.AccessibleName = null;
            resources.ApplyResources(this.chkShowValue, "chkShowValue");
            this.chkShowValue.BackgroundImage = null;
            this.chkShowValue.Font = null;
            this.chkShowValue.Name = "chkShowValue";
            this.chkShowValue.UseVisualStyleBackColor = true;
            // 
            // chkShowLegend
            // 
            this.chkShowLegend.AccessibleDescription = null;
            this.chkShowLegend.AccessibleName = null;
            resources.ApplyResources(this.chkShowLegend, "chkShowLegend");
            this.chkShowLegend.BackgroundImage = null;
            this.chkShowLegend.Font = null;
            this.chkShowLegend.Name = "chkShowLegend";
            this.chkShowLegend.UseVisualStyleBackColor = true;
            // 
            // chkDraw3D
            // 
            this.chkDraw3D.AccessibleDescription = null;
            this.chkDraw3D.AccessibleName = null;
            resources.ApplyResources(this.chkDraw3D, "chkDraw3D");
            this.chkDraw3D.BackgroundImage = null;
            this.chkDraw3D.Checked = true;
            this.chkDraw3D.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDraw3D.Font = null;
            this.chkDraw3D.Name = "chkDraw3D";
            this.chkDraw3D.UseVisualStyleBackColor = true;
            // 
            // chkDrawGrid
            // 
            this.chkDrawGrid.AccessibleDescription = null;
            this.chkDrawGrid.AccessibleName = null;
            resources.ApplyResources(this.chkDrawGrid, "chkDrawGrid");
            this.chkDrawGrid.BackgroundImage = null;
            this.chkDrawGrid.Checked = true;
            this.chkDrawGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDrawGrid.Font = null;
            this.chkDrawGrid.Name = "chkDrawGrid";
            this.chkDrawGrid.UseVisualStyleBackColor = true;
            // 
            // lblChartColor
            // 
            this.lblChartColor.AccessibleDescription = null;
            this.lblChartColor.AccessibleName = null;
            resources.ApplyResources(this.lblChartColor, "lblChartColor");
            this.lblChartColor.Font = null;
            this.lblChartColor.Name = "lblChartColor";
            // 
            // rdoPresetClr
            // 
            this.rdoPresetClr.AccessibleDescription = null;
            this.rdoPresetClr.AccessibleName = null;
            resources.ApplyResources(this.rdoPresetClr, "rdoPresetClr");
            this.rdoPresetClr.BackgroundImage = null;
            this.rdoPresetClr.Checked = true;
            this.rdoPresetClr.Font = null;
            this.rdoPresetClr.Name = "rdoPresetClr";
            this.rdoPresetClr.TabStop = true;
            this.rdoPresetClr.UseVisualStyleBackColor = true;
            // 
            // cmbPresetClr
            // 
            this.cmbPresetClr.AccessibleDescription = null;
            this.cmbPresetClr.AccessibleName = null;
            resources.ApplyResources(this.cmbPresetClr, "cmbPresetClr");
            this.cmbPresetClr.BackgroundImage = null;
            this.cmbPresetClr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPresetClr.Font = null;
            this.cmbPresetClr.FormattingEnabled = true;
            this.cmbPresetClr.Name = "cmbPresetClr";
            // 
            // rdoCustomClr
            // 
            this.rdoCustomClr.AccessibleDescription = null;
            this.rdoCustomClr.AccessibleName = null;
            resources.ApplyResources(this.rdoCustomClr, "rdoCustomClr");
            this.rdoCustomClr.BackgroundImage = null;
            this.rdoCustomClr.Font = null;
            this.rdoCustomClr.Name = "rdoCustomClr";
            this.rdoCustomClr.TabStop = true;
            this.rdoCustomClr.UseVisualStyleBackColor = true;
            // 
            // pnlCustomColor
            // 
            this.pnlCustomColor.AccessibleDescription = null;
            this.pnlCustomColor.AccessibleName = null;
            resources.ApplyResources(this.pnlCustomColor, "pnlCustomColor");
            this.pnlCustomColor.BackColor = System.Drawing.SystemColors.Window;
            this.pnlCustomColor.BackgroundImage = null;
            this.pnlCustomColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlCustomColor.Controls.Add(this.pnlCustomClrBase);
            this.pnlCustomColor.Font = null;
            this.pnlCustomColor.Name = "pnlCustomColor";
            // 
            // pnlCustomClrBase
            // 
            this.pnlCustomClrBase.AccessibleDescription = null;
            this.pnlCustomClrBase.AccessibleName = null;
            resources.ApplyResources(this.pnlCustomClrBase, "pnlCustomClrBase");
            this.pnlCustomClrBase.BackgroundImage = null;
            this.pnlCustomClrBase.Font = null;
            this.pnlCustomClrBase.Name = "pnlCustomClrBase";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // clrBottom
            // 
            this.clrBottom.AccessibleDescription = null;
            this.clrBottom.AccessibleName = null;
            resources.ApplyResources(this.clrBottom, "clrBottom");
            this.clrBottom.BackgroundImage = null;
            this.clrBottom.Color = System.Drawing.Color.White;
            this.clrBottom.Font = null;
            this.clrBottom.Name = "clrBottom";
            this.clrBottom.UseVisualStyleBackColor = true;
            // 
            // clrTop
            // 
            this.clrTop.AccessibleDescription = null;
            this.clrTop.AccessibleName = null;
            resources.ApplyResources(this.clrTop, "clrTop");
            this.clrTop.BackgroundImage = null;
            this.clrTop.Color = System.Drawing.Color.White;
            this.clrTop.Font = null;
            this.clrTop.Name = "clrTop";
            this.clrTop.UseVisualStyleBackColor = true;
            // 
            // pnlStyle
            // 
            this.pnlStyle.AccessibleDescription = null;
            this.pnlStyle.AccessibleName = null;
            resources.ApplyResources(this.pnlStyle, "pnlStyle");
            this.pnlStyle.BackgroundImage = null;
            this.pnlStyle.Font = null;
            this.pnlStyle.Name = "pnlStyle";
            // 
            // chkBreak
            // 
            this.chkBreak.AccessibleDescription = null;
            this.chkBreak.AccessibleName = null;
            resources.ApplyResources(this.chkBreak, "chkBreak");
            this.chkBreak.BackgroundImage = null;
            this.chkBreak.Checked = true;
            this.chkBreak.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBreak.Font = null;
            this.chkBreak.Name = "chkBreak";
            this.chkBreak.UseVisualStyleBackColor = true;
            // 
            // ChartDesignCtrl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.pnlStyle);
            this.Controls.Add(this.pnlCustomColor);
            this.Controls.Add(this.cmbPresetClr);
            this.Controls.Add(this.rdoCustomClr);
            this.Controls.Add(this.rdoPresetClr);
            this.Controls.Add(this.chkBreak);
            this.Controls.Add(this.chkDrawGrid);
            this.Controls.Add(this.chkDraw3D);
            this.Controls.Add(this.chkShowLegend);
            this.Controls.Add(this.chkShowValue);
            this.Controls.Add(this.txtChartTitle);
            this.Controls.Add(this.clrBottom);
            this.Controls.Add(this.clrTop);
            this.Controls.Add(this.lblBGBottom);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblChartTitle);
            this.Controls.Add(this.lblChartColor);
            this.Controls.Add(this.lblBGColor);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnBack);
            this.Font = null;
            this.Name = "ChartDesignCtrl";
            this.pnlCustomColor.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.Button btnNext;
        public System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Label lblBGColor;
        private ColorSelectorComponent.ColorPickerButton clrTop;
        private ColorSelectorComponent.ColorPickerButton clrBottom;
        private System.Windows.Forms.Label lblBGBottom;
        private System.Windows.Forms.Label lblChartTitle;
        private System.Windows.Forms.TextBox txtChartTitle;
        private System.Windows.Forms.CheckBox chkShowValue;
        private System.Windows.Forms.CheckBox chkShowLegend;
        private System.Windows.Forms.CheckBox chkDraw3D;
        private System.Windows.Forms.CheckBox chkDrawGrid;
        private System.Windows.Forms.Label lblChartColor;
        private System.Windows.Forms.RadioButton rdoPresetClr;
        private System.Windows.Forms.ComboBox cmbPresetClr;
        private System.Windows.Forms.RadioButton rdoCustomClr;
        private System.Windows.Forms.Panel pnlCustomColor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlCustomClrBase;
        private System.Windows.Forms.Panel pnlStyle;
        private System.Windows.Forms.CheckBox chkBreak;
    }
}
