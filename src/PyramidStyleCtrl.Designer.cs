namespace EvreMex.Plugin.Chart
{
    partial class PyramidStyleCtrl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PyramidStyleCtrl));
            this.pnlStyle = new System.Windows.Forms.Panel();
            this.rdoPyramid = new System.Windows.Forms.RadioButton();
            this.rdoFunnel = new System.Windows.Forms.RadioButton();
            this.lblVisualize = new System.Windows.Forms.Label();
            this.pnlShape = new System.Windows.Forms.Panel();
            this.rdoCircle = new System.Windows.Forms.RadioButton();
            this.rdoSquare = new System.Windows.Forms.RadioButton();
            this.pnlTarget = new System.Windows.Forms.Panel();
            this.rdoHeight = new System.Windows.Forms.RadioButton();
            this.rdoWidth = new System.Windows.Forms.RadioButton();
            this.chkGap = new System.Windows.Forms.CheckBox();
            this.pnlStyle.SuspendLayout();
            this.pnlShape.SuspendLayout();
            this.pnlTarget.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlStyle
            // 
            this.pnlStyle.AccessibleDescription = null;
            this.pnlStyle.AccessibleName = null;
            resources.ApplyResources(this.pnlStyle, "pnlStyle");
            this.pnlStyle.BackgroundImage = null;
            this.pnlStyle.Controls.Add(this.rdoPyramid);
            this.pnlStyle.Controls.Add(this.rdoFunnel);
            this.pnlStyle.Font = null;
            this.pnlStyle.Name = "pnlStyle";
            // 
            // rdoPyramid
            // 
            this.rdoPyramid.AccessibleDescription = null;
            this.rdoPyramid.AccessibleName = null;
            resources.ApplyResources(this.rdoPyramid, "rdoPyramid");
            this.rdoPyramid.BackgroundImage = null;
            this.rdoPyramid.Checked = true;
            this.rdoPyramid.Font = null;
            this.rdoPyramid.Name = "rdoPyramid";
            this.rdoPyramid.TabStop = true;
            this.rdoPyramid.UseVisualStyleBackColor = true;
            this.rdoPyramid.CheckedChanged += new System.EventHandler(this.OnShapeChanged);
            // 
            // rdoFunnel
            // 
            this.rdoFunnel.AccessibleDescription = null;
            this.rdoFunnel.AccessibleName = null;
            resources.ApplyResources(this.rdoFunnel, "rdoFunnel");
            this.rdoFunnel.BackgroundImage = null;
            this.rdoFunnel.Font = null;
            this.rdoFunnel.Name = "rdoFunnel";
            this.rdoFunnel.UseVisualStyleBackColor = true;
            this.rdoFunnel.CheckedChanged += new System.EventHandler(this.OnShapeChanged);
            // 
            // lblVisualize
            // 
            this.lblVisualize.AccessibleDescription = null;
            this.lblVisualize.AccessibleName = null;
            resources.ApplyResources(this.lblVisualize, "lblVisualize");
            this.lblVisualize.Font = null;
            this.lblVisualize.Name = "lblVisualize";
            // 
            // pnlShape
            // 
            this.pnlShape.AccessibleDescription = null;
            this.pnlShape.AccessibleName = null;
            resources.ApplyResources(this.pnlShape, "pnlShape");
            this.pnlShape.BackgroundImage = null;
            this.pnlShape.Controls.Add(this.rdoCircle);
            this.pnlShape.Controls.Add(this.rdoSquare);
            this.pnlShape.Font = null;
            this.pnlShape.Name = "pnlShape";
            // 
            // rdoCircle
            // 
            this.rdoCircle.AccessibleDescription = null;
            this.rdoCircle.AccessibleName = null;
            resources.ApplyResources(this.rdoCircle, "rdoCircle");
            this.rdoCircle.BackgroundImage = null;
            this.rdoCircle.Checked = true;
            this.rdoCircle.Font = null;
            this.rdoCircle.Name = "rdoCircle";
            this.rdoCircle.TabStop = true;
            this.rdoCircle.UseVisualStyleBackColor = true;
            // 
            // rdoSquare
            // 
            this.rdoSquare.AccessibleDescription = null;
            this.rdoSquare.AccessibleName = null;
            resources.ApplyResources(this.rdoSquare, "rdoSquare");
            this.rdoSquare.BackgroundImage = null;
            this.rdoSquare.Font = null;
            this.rdoSquare.Name = "rdoSquare";
            this.rdoSquare.UseVisualStyleBackColor = true;
            // 
            // pnlTarget
            // 
            this.pnlTarget.AccessibleDescription = null;
            this.pnlTarget.AccessibleName = null;
            resources.ApplyResources(this.pnlTarget, "pnlTarget");
            this.pnlTarget.BackgroundImage = null;
            this.pnlTarget.Controls.Add(this.rdoHeight);
            this.pnlTarget.Controls.Add(this.rdoWidth);
            this.pnlTarget.Font = null;
            this.pnlTarget.Name = "pnlTarget";
            // 
            // rdoHeight
            // 
            this.rdoHeight.AccessibleDescription = null;
            this.rdoHeight.AccessibleName = null;
            resources.ApplyResources(this.rdoHeight, "rdoHeight");
            this.rdoHeight.BackgroundImage = null;
            this.rdoHeight.Checked = true;
            this.rdoHeight.Font = null;
            this.rdoHeight.Name = "rdoHeight";
            this.rdoHeight.TabStop = true;
            this.rdoHeight.UseVisualStyleBackColor = true;
            // 
            // rdoWidth
            // 
            this.rdoWidth.AccessibleDescription = null;
            this.rdoWidth.AccessibleName = null;
            resources.ApplyResources(this.rdoWidth, "rdoWidth");
            this.rdoWidth.BackgroundImage = null;
            this.rdoWidth.Font = null;
            this.rdoWidth.Name = "rdoWidth";
            this.rdoWidth.UseVisualStyleBackColor = true;
            // 
            // chkGap
            // 
            this.chkGap.AccessibleDescription = null;
            this.chkGap.AccessibleName = null;
            resources.ApplyResources(this.chkGap, "chkGap");
            this.chkGap.BackgroundImage = null;
            this.chkGap.Font = null;
            this.chkGap.Name = "chkGap";
            this.chkGap.UseVisualStyleBackColor = true;
            // 
            // PyramidStyleCtrl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.chkGap);
            this.Controls.Add(this.pnlTarget);
            this.Controls.Add(this.pnlShape);
            this.Controls.Add(this.pnlStyle);
            this.Controls.Add(this.lblVisualize);
            this.Font = null;
            this.Name = "PyramidStyleCtrl";
            this.pnlStyle.ResumeLayout(false);
            this.pnlShape.ResumeLayout(false);
            this.pnlTarget.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlStyle;
        private System.Windows.Forms.RadioButton rdoPyramid;
        private System.Windows.Forms.RadioButton rdoFunnel;
        private System.Windows.Forms.Label lblVisualize;
        private System.Windows.Forms.Panel pnlShape;
        private System.Windows.Forms.RadioButton rdoCircle;
        private System.Windows.Forms.RadioButton rdoSquare;
        private System.Windows.Forms.Panel pnlTarget;
        private System.Windows.Forms.RadioButton rdoHeight;
        private System.Windows.Forms.RadioButton rdoWidth;
        private System.Windows.Forms.CheckBox chkGap;
    }
}
