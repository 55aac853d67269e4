/*
 * Lets the user pick a radar chart's drawing style and area shape with two radio button groups,
 * then turns the choice into a RadarStyle through GetChartStyle. The groups sit in separate
 * panels, so each keeps its own single checked button; line and polygon start checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvreMex.Plugin.Chart
{
	/// <summary>
	///「レーダ」スタイルの入力フォームのロジックです。
	/// </summary>
	public class RadarStyleCtrl : UserControl , IGetChartStyle
	{
		private System.ComponentModel.IContainer components;
		private Panel pnl100p;
		private RadioButton rdoPolygon;
		private RadioButton rdoCircle;
		private Panel panel1;
		private RadioButton rdoLine;
		private RadioButton rdoArea;
		private RadioButton rdoPoint;
		private Label lblVisualize;

		/// <summary>
		/// 使用されているすべてのリソースをクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && ( components != null ))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RadarStyleCtrl));
			this.pnl100p = new System.Windows.Forms.Panel();
			this.rdoPolygon = new System.Windows.Forms.RadioButton();
			this.rdoCircle = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.rdoLine = new System.Windows.Forms.RadioButton();
			this.rdoArea = new System.Windows.Forms.RadioButton();
			this.rdoPoint = new System.Windows.Forms.RadioButton();
			this.lblVisualize = new System.Windows.Forms.Label();
			this.pnl100p.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnl100p
			// 
			this.pnl100p.AccessibleDescription = null;
			this.pnl100p.AccessibleName = null;
			resources.ApplyResources(this.pnl100p, "pnl100p");
			this.pnl100p.BackgroundImage = null;
			this.pnl100p.Controls.Add(this.rdoPolygon);
			this.pnl100p.Controls.Add(this.rdoCircle);
			this.pnl100p.Font = null;
			this.pnl100p.Name = "pnl100p";
			// 
			// rdoPolygon
			// 
			this.rdoPolygon.AccessibleDescription = null;
			this.rdoPolygon.AccessibleName = null;
			resources.ApplyResources(this.rdoPolygon, "rdoPolygon");
			this.rdoPolygon.BackgroundImage = null;
			this.rdoPolygon.Checked = true;
			this.rdoPolygon.Font = null;
			this.rdoPolygon.Name = "rdoPolygon";
			this.rdoPolygon.TabStop = true;
			this.rdoPolygon.UseVisualStyleBackColor = true;
			// 
			// rdoCircle
			// 
			this.rdoCircle.AccessibleDescription = null;
			this.rdoCircle.AccessibleName = null;
			resources.ApplyResources(this.rdoCircle, "rdoCircle");
			this.rdoCircle.BackgroundImage = null;
			this.rdoCircle.Font = null;
			this.rdoCircle.Name = "rdoCircle";
			this.rdoCircle.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = null;
			this.panel1.AccessibleName = null;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackgroundImage = null;
			this.panel1.Controls.Add(this.rdoLine);
			this.panel1.Controls.Add(this.rdoArea);
			this.panel1.Controls.Add(this.rdoPoint);
			this.panel1.Font = null;
			this.panel1.Name = "panel1";
			// 
			// rdoLine
			// 
			this.rdoLine.AccessibleDescription = null;
			this.rdoLine.AccessibleName = null;
			resources.ApplyResources(this.rdoLine, "rdoLine");
			this.rdoLine.BackgroundImage = null;
			this.rdoLine.Checked = true;
			this.rdoLine.Font = null;
			this.rdoLine.Name = "rdoLine";
			this.rdoLine.TabStop = true;
			this.rdoLine.UseVisualStyleBackColor = true;
			// 
			// rdoArea
			// 
			this.rdoArea.AccessibleDescription = null;
			this.rdoArea.AccessibleName = null;
			resources.ApplyResources(this.rdoArea, "rdoArea");
			this.rdoArea.BackgroundImage = null;
			this.rdoArea.Font = null;
			this.rdoArea.Name = "rdoArea";
			this.rdoArea.UseVisualStyleBackColor = true;
			// 
			// rdoPoint
			// 
			this.rdoPoint.AccessibleDescription = null;
			this.rdoPoint.AccessibleName = null;
			resources.ApplyResources(this.rdoPoint, "rdoPoint");
			this.rdoPoint.BackgroundImage = null;
			this.rdoPoint.Font = null;
			this.rdoPoint.Name = "rdoPoint";
			this.rdoPoint.UseVisualStyleBackColor = true;
			// 
			// lblVisualize
			// 
			this.lblVisualize.AccessibleDescription = null;
			this.lblVisualize.AccessibleName = null;
			resources.ApplyResources(this.lblVisualize, "lblVisualize");
			this.lblVisualize.Font = null;
			this.lblVisualize.Name = "lblVisualize";
			// 
			// RadarStyleCtrl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.pnl100p);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lblVisualize);
			this.Font = null;
			this.Name = "RadarStyleCtrl";
			this.pnl100p.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// 新しくインスタンスを初期化します。
		/// </summary>
		public RadarStyleCtrl()
		{
			//
			// デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		#region IGetChartStyle メンバ
		public Object GetChartStyle()
		{
			RadarStyle style = new RadarStyle();
			// Line is tested first, then point maps to "Marker"; anything else, which here means
			// the area button, yields "Area".
			if(rdoLine.Checked){
				style.style = "Line";
			}else if(rdoPoint.Checked){
				style.style = "Marker";
			}else{
				style.style = "Area";
			}
			if(rdoPolygon.Checked){
				style.areastyle = "Polygon";
			}else{
				style.areastyle = "Circle";
			}
			return style;
		}
		#endregion
	}
	
}
