/*
 * Lets the user pick one of five line chart renderings from a single radio group and turns the
 * choice into a LineStyle. GetChartStyle reads the buttons on each call. Straight is checked by
 * default and is also the fallback when none of the other four is checked.
 */
using System.ComponentModel;

using System.Drawing;

using System.Windows.Forms;

using System.Windows.Forms.DataVisualization.Charting;

namespace EvreMex.Plugin.Chart {
  /// <summary>

  /// 線グラフスタイルを設定するコントロール

  /// </summary>

  public class LineStyleCtrl : System.Windows.Forms.UserControl, IGetChartStyle {

    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.Panel pnlLine;

    private System.Windows.Forms.RadioButton rdoStraight;

    private System.Windows.Forms.RadioButton rdoSpline;

    private System.Windows.Forms.Label lblVisualize;

    private RadioButton rdoStepline;

    private RadioButton rdoPSquare;

    private RadioButton rdoPCircle;

    /// <summary>

    /// Clean up any resources being used.

    /// </summary>

    protected override void Dispose(bool disposing) {

      if (disposing && (components != null)) {

        components.Dispose();

      }

      base.Dispose(disposing);

    }

    /// <summary>
    /// All five buttons go into pnlLine, so they act as one exclusive group. Unlike the area
    /// control, no handlers are attached, so no option locks another.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineStyleCtrl));
      this.pnlLine = new System.Windows.Forms.Panel();
      this.rdoPSquare = new System.Windows.Forms.RadioButton();
      this.rdoPCircle = new System.Windows.Forms.RadioButton();
      this.rdoStraight = new System.Windows.Forms.RadioButton();
      this.rdoStepline = new System.Windows.Forms.RadioButton();
      this.rdoSpline = new System.Windows.Forms.RadioButton();
      this.lblVisualize = new System.Windows.Forms.Label();
      this.pnlLine.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlLine
      // 
      this.pnlLine.AccessibleDescription = null;
      this.pnlLine.AccessibleName = null;
      resources.ApplyResources(this.pnlLine, "pnlLine");
      this.pnlLine.BackgroundImage = null;
      this.pnlLine.Controls.Add(this.rdoPSquare);
      this.pnlLine.Controls.Add(this.rdoPCircle);
      this.pnlLine.Controls.Add(this.rdoStraight);
      this.pnlLine.Controls.Add(this.rdoStepline);
      this.pnlLine.Controls.Add(this.rdoSpline);
      this.pnlLine.Font = null;
      this.pnlLine.Name = "pnlLine";
      // 
      // rdoPSquare
      // 
      this.rdoPSquare.AccessibleDescription = null;
      this.rdoPSquare.AccessibleName = null;
      resources.ApplyResources(this.rdoPSquare, "rdoPSquare");
      this.rdoPSquare.BackgroundImage = null;
      this.rdoPSquare.Font = null;
      this.rdoPSquare.Name = "rdoPSquare";
      this.rdoPSquare.UseVisualStyleBackColor = true;
      // 
      // rdoPCircle
      // 
      this.rdoPCircle.AccessibleDescription = null;
      this.rdoPCircle.AccessibleName = null;
      resources.ApplyResources(this.rdoPCircle, "rdoPCircle");
      this.rdoPCircle.BackgroundImage = null;
      this.rdoPCircle.Font = null;
      this.rdoPCircle.Name = "rdoPCircle";
      this.rdoPCircle.UseVisualStyleBackColor = true;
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
      // 
      // rdoStepline
      // 
      this.rdoStepline.AccessibleDescription = null;
      this.rdoStepline.AccessibleName = null;
      resources.ApplyResources(this.rdoStepline, "rdoStepline");
      this.rdoStepline.BackgroundImage = null;
      this.rdoStepline.Font = null;
      this.rdoStepline.Name = "rdoStepline";
      this.rdoStepline.UseVisualStyleBackColor = true;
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
      // 
      // lblVisualize
      // 
      this.lblVisualize.AccessibleDescription = null;
      this.lblVisualize.AccessibleName = null;
      resources.ApplyResources(this.lblVisualize, "lblVisualize");
      this.lblVisualize.Font = null;
      this.lblVisualize.Name = "lblVisualize";
      // 
      // LineStyleCtrl
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.pnlLine);
      this.Controls.Add(this.lblVisualize);
      this.Font = null;
      this.Name = "LineStyleCtrl";
      this.pnlLine.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    public LineStyleCtrl() {

      // This call is required by the Windows.Forms Designer.

      InitializeComponent();

    }

    #region IGetChartStyle メンバ

    public object GetChartStyle() {

      LineStyle style = new LineStyle();

      // The checks run stepline, then spline, then the point buttons; only one can match, since
      // the buttons share one group.
      if (rdoStepline.Checked)

        // ステップ線

        style.charttype = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;

      else if (rdoSpline.Checked)

        // スプライン

        style.charttype = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;

      else if (rdoPCircle.Checked || rdoPSquare.Checked) {

        // 点

        style.charttype = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;

        // Both point buttons map to Point, and this flag tells them apart: true for circle, false
        // for square.
        style.circlepoint = rdoPCircle.Checked;

      } else

        // 直線

        style.charttype = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;

      return style;

    }

    #endregion

  }
}
