/*
 * Lets the user pick an area chart variant with three radio pairs (straight or spline, separate or
 * stacked, normal or 100%) and turns the checked buttons into an AreaStyle carrying a
 * SeriesChartType. Two CheckedChanged handlers keep the pairs consistent: spline forces and locks
 * separate, and separate forces and locks normal. This leaves only the four combinations that
 * GetChartStyle maps.
 */
using System;

using System.ComponentModel;

using System.Drawing;

using System.Windows.Forms;

namespace EvreMex.Plugin.Chart {

  /// <summary>

  /// 面グラフスタイルを設定するコントロール

  /// </summary>

  public class AreaStyleCtrl : System.Windows.Forms.UserControl, IGetChartStyle {

    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.Panel pnlStyle;

    private System.Windows.Forms.RadioButton rdoSeperate;

    private System.Windows.Forms.RadioButton rdoStack;

    private System.Windows.Forms.Label lblVisualize;

    private System.Windows.Forms.Panel pnlStack;

    private System.Windows.Forms.RadioButton rdoNormal;

    private System.Windows.Forms.RadioButton rdo100p;

    private System.Windows.Forms.Panel pnlLine;

    private System.Windows.Forms.RadioButton rdoStraight;

    private System.Windows.Forms.RadioButton rdoSpline;

    public AreaStyleCtrl() {

      // This call is required by the Windows.Forms Designer.

      InitializeComponent();

    }

    // Stackチェックボックス値が変更になった場合の処理

    void OnStackCheckChanged(object sender, EventArgs e) {

      // Runs for both rdoSeperate and rdoStack. Choosing separate resets the stack mode to normal
      // and disables its panel, because GetChartStyle has no separate-and-100% case; choosing
      // stack re-enables the panel.
      if (rdoSeperate.Checked == true) {

        rdoNormal.Checked = true;

        pnlStack.Enabled = false;

      } else {

        pnlStack.Enabled = true;

      }

    }

    // Lineチェックボックス値が変更になった場合の処理

    void OnLineCheckChanged(object sender, EventArgs e) {

      // Runs for both rdoStraight and rdoSpline. Setting rdoSeperate raises its CheckedChanged if
      // it changes, so OnStackCheckChanged locks the stack panel too. Choosing straight unlocks
      // only pnlStyle; pnlStack stays as OnStackCheckChanged left it.
      if (rdoSpline.Checked == true) {

        rdoSeperate.Checked = true;

        pnlStyle.Enabled = false;

      } else {

        pnlStyle.Enabled = true;

      }

    }

    #region IGetChartStyle メンバ

    /// <summary>
    /// Builds a new AreaStyle on each call from the current radio state. It reads one button per
    /// pair, since the other button in the pair is its complement.
    /// </summary>
    public object GetChartStyle() {

      AreaStyle style = new AreaStyle();

      bool isStraight = rdoStraight.Checked;

      bool isSeparate = rdoSeperate.Checked;

      bool isNormal = rdoNormal.Checked;

      // Example: straight, stack and 100% give true, false and false, which matches the fourth
      // branch and yields StackedArea100. Any other combination throws.
      if (isStraight == true && isSeparate == true && isNormal == true) {

        style.charttype = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;

      } else if (isStraight == false && isSeparate == true && isNormal == true) {

        style.charttype = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.SplineArea;

      } else if (isStraight == true && isSeparate == false && isNormal == true) {

        style.charttype = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedArea;

      } else if (isStraight == true && isSeparate == false && isNormal == false) {

        style.charttype = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedArea100;

      } else {

        // 起こりえない

        throw new Exception();

      }

      return style;

    }

    #endregion

    /// <summary>

    /// Clean up any resources being used.

    /// </summary>

    protected override void Dispose(bool disposing) {

      if (disposing && (components != null)) {

        components.Dispose();

      }

      base.Dispose(disposing);

    }

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AreaStyleCtrl));
      this.pnlStyle = new System.Windows.Forms.Panel();
      this.rdoSeperate = new System.Windows.Forms.RadioButton();
      this.rdoStack = new System.Windows.Forms.RadioButton();
      this.lblVisualize = new System.Windows.Forms.Label();
      this.pnlStack = new System.Windows.Forms.Panel();
      this.rdoNormal = new System.Windows.Forms.RadioButton();
      this.rdo100p = new System.Windows.Forms.RadioButton();
      this.pnlLine = new System.Windows.Forms.Panel();
      this.rdoStraight = new System.Windows.Forms.RadioButton();
      this.rdoSpline = new System.Windows.Forms.RadioButton();
      this.pnlStyle.SuspendLayout();
      this.pnlStack.SuspendLayout();
      this.pnlLine.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlStyle
      // 
      this.pnlStyle.AccessibleDescription = null;
      this.pnlStyle.AccessibleName = null;
      resources.ApplyResources(this.pnlStyle, "pnlStyle");
      this.pnlStyle.BackgroundImage = null;
      this.pnlStyle.Controls.Add(this.rdoSeperate);
      this.pnlStyle.Controls.Add(this.rdoStack);
      this.pnlStyle.Font = null;
      this.pnlStyle.Name = "pnlStyle";
      // 
      // rdoSeperate
      // 
      this.rdoSeperate.AccessibleDescription = null;
      this.rdoSeperate.AccessibleName = null;
      resources.ApplyResources(this.rdoSeperate, "rdoSeperate");
      this.rdoSeperate.BackgroundImage = null;
      this.rdoSeperate.Checked = true;
      this.rdoSeperate.Font = null;
      this.rdoSeperate.Name = "rdoSeperate";
      this.rdoSeperate.TabStop = true;
      this.rdoSeperate.UseVisualStyleBackColor = true;
      this.rdoSeperate.CheckedChanged += new System.EventHandler(this.OnStackCheckChanged);
      // 
      // rdoStack
      // 
      this.rdoStack.AccessibleDescription = null;
      this.rdoStack.AccessibleName = null;
      resources.ApplyResources(this.rdoStack, "rdoStack");
      this.rdoStack.BackgroundImage = null;
      this.rdoStack.Font = null;
      this.rdoStack.Name = "rdoStack";
      this.rdoStack.UseVisualStyleBackColor = true;
      this.rdoStack.CheckedChanged += new System.EventHandler(this.OnStackCheckChanged);
      // 
      // lblVisualize
      // 
      this.lblVisualize.AccessibleDescription = null;
      this.lblVisualize.AccessibleName = null;
      resources.ApplyResources(this.lblVisualize, "lblVisualize");
      this.lblVisualize.Font = null;
      this.lblVisualize.Name = "lblVisualize";
      // 
      // pnlStack
      // 
      this.pnlStack.AccessibleDescription = null;
      this.pnlStack.AccessibleName = null;
      resources.ApplyResources(this.pnlStack, "pnlStack");
      this.pnlStack.BackgroundImage = null;
      this.pnlStack.Controls.Add(this.rdoNormal);
      this.pnlStack.Controls.Add(this.rdo100p);
      this.pnlStack.Font = null;
      this.pnlStack.Name = "pnlStack";
      // 
      // rdoNormal
      // 
      this.rdoNormal.AccessibleDescription = null;
      this.rdoNormal.AccessibleName = null;
      resources.ApplyResources(this.rdoNormal, "rdoNormal");
      this.rdoNormal.BackgroundImage = null;
      this.rdoNormal.Checked = true;
      this.rdoNormal.Font = null;
      this.rdoNormal.Name = "rdoNormal";
      this.rdoNormal.TabStop = true;
      this.rdoNormal.UseVisualStyleBackColor = true;
      // 
      // rdo100p
      // 
      this.rdo100p.AccessibleDescription = null;
      this.rdo100p.AccessibleName = null;
      resources.ApplyResources(this.rdo100p, "rdo100p");
      this.rdo100p.BackgroundImage = null;
      this.rdo100p.Font = null;
      this.rdo100p.Name = "rdo100p";
      this.rdo100p.UseVisualStyleBackColor = true;
      // 
      // pnlLine
      // 
      this.pnlLine.AccessibleDescription = null;
      this.pnlLine.AccessibleName = null;
      resources.ApplyResources(this.pnlLine, "pnlLine");
      this.pnlLine.BackgroundImage = null;
      this.pnlLine.Controls.Add(this.rdoStraight);
      this.pnlLine.Controls.Add(this.rdoSpline);
      this.pnlLine.Font = null;
      this.pnlLine.Name = "pnlLine";
      // 
      // rdoStraight
      // 
      this.rdoStraight.AccessibleDescription = null;
      this.rdoStraight.AccessibleName = null;
      resources.ApplyResources(this.rdoStraight, "rdoStraight");
      this.rdoStraight.BackgroundImage = null;
      this.rdoStraight.Checked = true;
      this.rdoStraight.Font = null;
      this.rdoStraight.Name = "rdoStraight";
      this.rdoStraight.TabStop = true;
      this.rdoStraight.UseVisualStyleBackColor = true;
      this.rdoStraight.CheckedChanged += new System.EventHandler(this.OnLineCheckChanged);
      // 
      // rdoSpline
      // 
      this.rdoSpline.AccessibleDescription = null;
      this.rdoSpline.AccessibleName = null;
      resources.ApplyResources(this.rdoSpline, "rdoSpline");
      this.rdoSpline.BackgroundImage = null;
      this.rdoSpline.Font = null;
      this.rdoSpline.Name = "rdoSpline";
      this.rdoSpline.UseVisualStyleBackColor = true;
      this.rdoSpline.CheckedChanged += new System.EventHandler(this.OnLineCheckChanged);
      // 
      // AreaStyleCtrl
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.pnlLine);
      this.Controls.Add(this.pnlStack);
      this.Controls.Add(this.pnlStyle);
      this.Controls.Add(this.lblVisualize);
      this.Font = null;
      this.Name = "AreaStyleCtrl";
      this.pnlStyle.ResumeLayout(false);
      this.pnlStack.ResumeLayout(false);
      this.pnlLine.ResumeLayout(false);
      this.ResumeLayout(false);

    }
  }
}
