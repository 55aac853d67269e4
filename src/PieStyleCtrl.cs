/*
 * Lets the user choose pie or doughnut, inside or outside labels and an explode value, and packs
 * them into a PieStyle. No handlers are attached, so the controls are read only when GetChartStyle
 * is called.
 */
using System.ComponentModel;

using System.Drawing;

using System.Windows.Forms;

namespace EvreMex.Plugin.Chart {
  /// <summary>

  /// 円グラフスタイルを設定するコントロール

  /// </summary>

  public class PieStyleCtrl : System.Windows.Forms.UserControl, IGetChartStyle {

    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.Panel pnlStyle;

    private System.Windows.Forms.RadioButton rdoPie;

    private System.Windows.Forms.RadioButton rdoDoughnut;

    private System.Windows.Forms.Label label1;

    private System.Windows.Forms.Panel pndLabel;

    private System.Windows.Forms.RadioButton rdoInside;

    private System.Windows.Forms.RadioButton rdoOutside;

    private System.Windows.Forms.Label lblVisualize;

    private System.Windows.Forms.Label lblExplode;

    private System.Windows.Forms.NumericUpDown numExplode;

    public PieStyleCtrl() {

      // This call is required by the Windows.Forms Designer.

      InitializeComponent();

    }

    #region IGetChartStyle メンバ

    public object GetChartStyle() {

      // Pie is used whenever doughnut is unchecked. Explode is the spin box value minus one, so 3
      // gives 2 and 0 gives -1. The spin box range is set through ApplyResources, not in code.
      var style = new PieStyle() {

        charttype = rdoDoughnut.Checked ? System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Doughnut : System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie,

        explode = (int)numExplode.Value - 1,

        label_inside = rdoInside.Checked

      };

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

    /// <summary>
    /// numExplode is wrapped in BeginInit/EndInit so that its resource-applied properties are set
    /// as one batch before the control checks its value against its range.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PieStyleCtrl));
      this.pnlStyle = new System.Windows.Forms.Panel();
      this.rdoPie = new System.Windows.Forms.RadioButton();
      this.rdoDoughnut = new System.Windows.Forms.RadioButton();
      this.label1 = new System.Windows.Forms.Label();
      this.pndLabel = new System.Windows.Forms.Panel();
      this.rdoInside = new System.Windows.Forms.RadioButton();
      this.rdoOutside = new System.Windows.Forms.RadioButton();
      this.lblVisualize = new System.Windows.Forms.Label();
      this.lblExplode = new System.Windows.Forms.Label();
      this.numExplode = new System.Windows.Forms.NumericUpDown();
      this.pnlStyle.SuspendLayout();
      this.pndLabel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numExplode)).BeginInit();
      this.SuspendLayout();
      // 
      // pnlStyle
      // 
      this.pnlStyle.AccessibleDescription = null;
      this.pnlStyle.AccessibleName = null;
      resources.ApplyResources(this.pnlStyle, "pnlStyle");
      this.pnlStyle.BackgroundImage = null;
      this.pnlStyle.Controls.Add(this.rdoPie);
      this.pnlStyle.Controls.Add(this.rdoDoughnut);
      this.pnlStyle.Font = null;
      this.pnlStyle.Name = "pnlStyle";
      // 
      // rdoPie
      // 
      this.rdoPie.AccessibleDescription = null;
      this.rdoPie.AccessibleName = null;
      resources.ApplyResources(this.rdoPie, "rdoPie");
      this.rdoPie.BackgroundImage = null;
      this.rdoPie.Checked = true;
      this.rdoPie.Font = null;
      this.rdoPie.Name = "rdoPie";
      this.rdoPie.TabStop = true;
      this.rdoPie.UseVisualStyleBackColor = true;
      // 
      // rdoDoughnut
      // 
      this.rdoDoughnut.AccessibleDescription = null;
      this.rdoDoughnut.AccessibleName = null;
      resources.ApplyResources(this.rdoDoughnut, "rdoDoughnut");
      this.rdoDoughnut.BackgroundImage = null;
      this.rdoDoughnut.Font = null;
      this.rdoDoughnut.Name = "rdoDoughnut";
      this.rdoDoughnut.UseVisualStyleBackColor = true;
      // 
      // label1
      // 
      this.label1.AccessibleDescription = null;
      this.label1.AccessibleName = null;
      resources.ApplyResources(this.label1, "label1");
      this.label1.Font = null;
      this.label1.Name = "label1";
      // 
      // pndLabel
      // 
      this.pndLabel.AccessibleDescription = null;
      this.pndLabel.AccessibleName = null;
      resources.ApplyResources(this.pndLabel, "pndLabel");
      this.pndLabel.BackgroundImage = null;
      this.pndLabel.Controls.Add(this.rdoInside);
      this.pndLabel.Controls.Add(this.rdoOutside);
      this.pndLabel.Font = null;
      this.pndLabel.Name = "pndLabel";
      // 
      // rdoInside
      // 
      this.rdoInside.AccessibleDescription = null;
      this.rdoInside.AccessibleName = null;
      resources.ApplyResources(this.rdoInside, "rdoInside");
      this.rdoInside.BackgroundImage = null;
      this.rdoInside.Checked = true;
      this.rdoInside.Font = null;
      this.rdoInside.Name = "rdoInside";
      this.rdoInside.TabStop = true;
      this.rdoInside.UseVisualStyleBackColor = true;
      // 
      // rdoOutside
      // 
      this.rdoOutside.AccessibleDescription = null;
      this.rdoOutside.AccessibleName = null;
      resources.ApplyResources(this.rdoOutside, "rdoOutside");
      this.rdoOutside.BackgroundImage = null;
      this.rdoOutside.Font = null;
      this.rdoOutside.Name = "rdoOutside";
      this.rdoOutside.UseVisualStyleBackColor = true;
      // 
      // lblVisualize
      // 
      this.lblVisualize.AccessibleDescription = null;
      this.lblVisualize.AccessibleName = null;
      resources.ApplyResources(this.lblVisualize, "lblVisualize");
      this.lblVisualize.Font = null;
      this.lblVisualize.Name = "lblVisualize";
      // 
      // lblExplode
      // 
      this.lblExplode.AccessibleDescription = null;
      this.lblExplode.AccessibleName = null;
      resources.ApplyResources(this.lblExplode, "lblExplode");
      this.lblExplode.Font = null;
      this.lblExplode.Name = "lblExplode";
      // 
      // numExplode
      // 
      this.numExplode.AccessibleDescription = null;
      this.numExplode.AccessibleName = null;
      resources.ApplyResources(this.numExplode, "numExplode");
      this.numExplode.Font = null;
      this.numExplode.Name = "numExplode";
      // 
      // PieStyleCtrl
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.numExplode);
      this.Controls.Add(this.pndLabel);
      this.Controls.Add(this.pnlStyle);
      this.Controls.Add(this.lblVisualize);
      this.Controls.Add(this.lblExplode);
      this.Controls.Add(this.label1);
      this.Font = null;
      this.Name = "PieStyleCtrl";
      this.pnlStyle.ResumeLayout(false);
      this.pndLabel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.numExplode)).EndInit();
      this.ResumeLayout(false);

    }
  }
}
