/*
 * Shows a chart built from prepared series and settings inside a fixed-size panel. The chart is
 * sized from two numeric inputs and can be dragged with the mouse when it is larger than the
 * panel. CreateChart rebuilds the titles, area, legend and series from a ChartSetting, then calls
 * OnClickResize. OnClickResize sizes and centres the chart and records in scl_x and scl_y which
 * axes overflow. The mouse handlers use those flags and the last pointer position to scroll the
 * panel and shift the chart in step while it holds mouse capture.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace EvreMex.Plugin.Chart
{
	/// <summary>
	/// 結果表示用のコントロールクラスです。
	/// </summary>
	public class ResultCtrl : UserControl
	{
		private System.ComponentModel.IContainer components;	// 必要なデザイナ変数です。
		/// <summary>
		/// 戻るボタンです。ChartForm 側で使用する。
		/// </summary>
		public Button btnBack;
		private Panel pnlResult;
		private Button btnResize;
		private NumericUpDown numY;
		private NumericUpDown numX;
		private Label lblX;
		/// <summary>
		/// Chart コントロールです。
		/// </summary>
		public System.Windows.Forms.DataVisualization.Charting.Chart chart;

		/// <summary>
		/// Last pointer position in screen coordinates, taken on mouse down and after each move, so
		/// each move scrolls by the distance since the previous event.
		/// </summary>
		private System.Drawing.Point lastpos;

		/// <summary>
		/// Set by OnClickResize when the chart is at least as wide (scl_x) or as tall (scl_y) as
		/// the panel's client area; only then does dragging scroll that axis.
		/// </summary>
		private bool scl_x;
		private bool scl_y;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultCtrl));
			this.btnBack = new System.Windows.Forms.Button();
			this.pnlResult = new System.Windows.Forms.Panel();
			this.btnResize = new System.Windows.Forms.Button();
			this.numY = new System.Windows.Forms.NumericUpDown();
			this.numX = new System.Windows.Forms.NumericUpDown();
			this.lblX = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numX)).BeginInit();
			this.SuspendLayout();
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
			// pnlResult
			// 
			this.pnlResult.AccessibleDescription = null;
			this.pnlResult.AccessibleName = null;
			resources.ApplyResources(this.pnlResult, "pnlResult");
			this.pnlResult.BackgroundImage = null;
			this.pnlResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlResult.Font = null;
			this.pnlResult.Name = "pnlResult";
			// 
			// btnResize
			// 
			this.btnResize.AccessibleDescription = null;
			this.btnResize.AccessibleName = null;
			resources.ApplyResources(this.btnResize, "btnResize");
			this.btnResize.BackgroundImage = null;
			this.btnResize.Font = null;
			this.btnResize.Name = "btnResize";
			this.btnResize.UseVisualStyleBackColor = true;
			this.btnResize.Click += new System.EventHandler(this.OnClickResize);
			// 
			// numY
			// 
			this.numY.AccessibleDescription = null;
			this.numY.AccessibleName = null;
			resources.ApplyResources(this.numY, "numY");
			this.numY.Font = null;
			this.numY.Maximum = new decimal(new int[] {
									2000,
									0,
									0,
									0});
			this.numY.Minimum = new decimal(new int[] {
									100,
									0,
									0,
									0});
			this.numY.Name = "numY";
			this.numY.Value = new decimal(new int[] {
									250,
									0,
									0,
									0});
			// 
			// numX
			// 
			this.numX.AccessibleDescription = null;
			this.numX.AccessibleName = null;
			resources.ApplyResources(this.numX, "numX");
			this.numX.Font = null;
			this.numX.Maximum = new decimal(new int[] {
									2000,
									0,
									0,
									0});
			this.numX.Minimum = new decimal(new int[] {
									100,
									0,
									0,
									0});
			this.numX.Name = "numX";
			this.numX.Value = new decimal(new int[] {
									370,
									0,
									0,
									0});
			// 
			// lblX
			// 
			this.lblX.AccessibleDescription = null;
			this.lblX.AccessibleName = null;
			resources.ApplyResources(this.lblX, "lblX");
			this.lblX.Font = null;
			this.lblX.Name = "lblX";
			// 
			// ResultCtrl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.lblX);
			this.Controls.Add(this.numX);
			this.Controls.Add(this.numY);
			this.Controls.Add(this.btnResize);
			this.Controls.Add(this.pnlResult);
			this.Controls.Add(this.btnBack);
			this.Font = null;
			this.Name = "ResultCtrl";
			((System.ComponentModel.ISupportInitialize)(this.numY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numX)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// 新しくインスタンスを初期化します。
		/// </summary>
		/// <param name="chartform">ChartForm</param>
		public ResultCtrl(ChartForm chartform)
		{
			//
			// デザイナ サポートに必要です。
			//
			InitializeComponent();

			chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
			chart.MouseDown += new MouseEventHandler(this.OnChartMouseDown);
			chart.MouseUp += new MouseEventHandler(this.OnChartMouseUp);
			chart.MouseMove += new MouseEventHandler(this.OnChartMouseMove);
			
			// Matches the default numX and numY values of 370 and 250, so the first resize finds
			// neither axis smaller than the panel and takes the scroll branch for both.
			this.pnlResult.ClientSize = new System.Drawing.Size(370, 250);
			this.pnlResult.Controls.Add(this.chart);
		}

		/// <summary>
		/// チャート上でのマウスが押されたときの処理です。
		/// </summary>
		private void OnChartMouseDown(object sender, MouseEventArgs e)
		{
			// Dragging starts only on the left button and only while the panel shows a scroll bar;
			// capturing the mouse keeps move events coming to the chart even when the pointer
			// leaves it.
			if(e.Button == System.Windows.Forms.MouseButtons.Left && (pnlResult.VerticalScroll.Visible || pnlResult.HorizontalScroll.Visible)){
				this.Cursor = System.Windows.Forms.Cursors.SizeAll;
				this.chart.Capture = true;
				lastpos = Control.MousePosition;
			}else{
				this.chart.Capture = false;
			}
		}

		/// <summary>
		/// チャート上でのマウスが離されたときの処理です。
		/// </summary>
		private void OnChartMouseUp(object sender, MouseEventArgs e)
		{
			// Only ends a drag that OnChartMouseDown started, restoring the cursor it changed.
			if(chart.Capture){
				this.Cursor = Cursors.Arrow;
				chart.Capture = false;
			}
		}

		/// <summary>
		/// チャート上でのマウスが動いたときの処理です。
		/// </summary>
		private void OnChartMouseMove(object sender, MouseEventArgs e)
		{
			if(chart.Capture){
				int scl;
				if(scl_x){
					// スクロールバーを移動する大きさ
					scl = pnlResult.HorizontalScroll.Value + (-(Control.MousePosition.X - lastpos.X)*2);
					if(scl < pnlResult.HorizontalScroll.Minimum){
						scl = pnlResult.HorizontalScroll.Minimum;
					}else if(pnlResult.HorizontalScroll.Maximum - pnlResult.HorizontalScroll.LargeChange + 1 < scl){
						scl = pnlResult.HorizontalScroll.Maximum - pnlResult.HorizontalScroll.LargeChange + 1;
					}
					pnlResult.HorizontalScroll.Value = scl;
					// Moves the chart itself to match, so the visible part follows the new scroll
					// value.
					chart.Left = -scl;
				}

				if(scl_y){
					// スクロールバーを移動する大きさ
					scl = pnlResult.VerticalScroll.Value + (-(Control.MousePosition.Y - lastpos.Y)*2);
					if(scl < pnlResult.VerticalScroll.Minimum){
						scl = pnlResult.VerticalScroll.Minimum;
					}else if(pnlResult.VerticalScroll.Maximum - pnlResult.VerticalScroll.LargeChange + 1 < scl){
						scl = pnlResult.VerticalScroll.Maximum - pnlResult.VerticalScroll.LargeChange + 1;
					}
					pnlResult.VerticalScroll.Value = scl;
					chart.Top = -scl;
				}
				
				// Updated only after both axes are handled, so each axis uses the same delta.
				lastpos = Control.MousePosition;
			}
		}

		/// <summary>
		/// 結果パネルからチャートを作成します。
		/// </summary>
		/// <param name="series">表示するデータ</param>
		/// <param name="ldata">X軸に対応するラベルのデータ<c>(key = item_id, value = name)</c></param>
		/// <param name="setting">チャートに指定するスタイル</param>
		public void CreateChart(System.Windows.Forms.DataVisualization.Charting.Series[] series, Dictionary<Int32, String> ldata, ChartSetting setting)
		{
			// チャートにあるすべてのデータをクリアーする
			chart.Titles.Clear();
			// Everything is cleared first so repeated calls replace the previous chart instead of
			// adding to it.
			chart.ChartAreas.Clear();
			chart.Series.Clear();
			chart.Legends.Clear();
			
			// 設定ファイルから得たタイトルを追加する
			Title title = new Title(setting.charttitle);
			chart.Titles.Add(title);
			
			// ChartAreaにStyleを指定する
			ChartArea ca = new ChartArea();
			ca.BackColor = Color.Transparent;
			ca.Area3DStyle.Enable3D = setting.draw3d;
			ca.Area3DStyle.LightStyle = LightStyle.Realistic;
			
			// X軸のDataPointをDicに指定された文字列にする
			ca.AxisX.Interval = 1;	// みっちりX軸いっぱいにデータを入れてやる
			foreach(KeyValuePair<int, String> kvp in ldata){
				// Each label spans key - 0.5 to key + 0.5, so it sits centred under the point
				// whose X equals the key; with Interval 1 every integer position gets its own
				// slot.
				ca.AxisX.CustomLabels.Add(kvp.Key - 0.5, kvp.Key + 0.5, kvp.Value);
			}
			ca.AxisX.MajorGrid.Enabled = setting.drawgrid;
			
			// Y軸の設定
			ca.AxisY.MajorGrid.Enabled = setting.drawgrid;
			ca.AxisY.ScaleBreakStyle.BreakLineStyle = BreakLineStyle.Wave;
			ca.AxisY.ScaleBreakStyle.Enabled = setting.scalebreak;
			
			// 得たデータをChartAreaに入れてやる
			ca.BackColor = setting.color_s;
			ca.BackSecondaryColor = setting.color_e;
			ca.BackGradientStyle = GradientStyle.TopBottom;
			chart.ChartAreas.Add(ca);

			// 凡例を表示するかどうかのチェック
			if(setting.showlegend){
				Legend l = new Legend();
				l.LegendStyle = LegendStyle.Table;
				l.Docking = Docking.Bottom;
				l.Alignment = StringAlignment.Center;
				l.BorderColor = Color.Black;
				l.BackColor = Color.White;
				chart.Legends.Add(l);
			}
			
			// Paletteを選択したものにしておく
			chart.Palette = setting.palette;
			// datapointに独自の物を使用するように指定されている場合は色を反映させておく
			if(setting.palette == ChartColorPalette.None){
				chart.PaletteCustomColors = setting.customcolors;
			}
			
			// Stylesとして入われてもらうデータを作る
			// チャート用のオブジェクトの中に、ひとつのStyleに対応するデータを入れてやる
			foreach(Series s in series){
				s.IsValueShownAsLabel = setting.showvalue;
				s.IsVisibleInLegend = setting.showlegend;	// これで凡例にも表示する／しないを決めている
				
				// ScatterStyleとLineStyleはそれぞれ強制的に以下の形になるので、
				// 本家のEvreMexでもそうなっています #709
				if(setting.style is BarStyle){
					BarStyle style = (BarStyle)setting.style;
					s.ChartType = style.charttype;
					if(style.isCylinder){
						s["DrawingStyle"] = "Cylinder";
					}else{
						s["DrawingStyle"] = "Default";
					}
					
					s.BorderColor = Color.Black;
					s.BorderWidth = 1;
					ca.AxisX.IsMarginVisible = true;
					ca.Area3DStyle.PointDepth = 25;
				}else if(setting.style is LineStyle){
					LineStyle style = (LineStyle)setting.style;
					s.ChartType = style.charttype;
					if(style.charttype == SeriesChartType.Point){
						s.BorderColor = Color.Black;
						s.BorderWidth = 1;
						s.MarkerStyle = style.circlepoint ? MarkerStyle.Circle : MarkerStyle.Square;
						ca.AxisX.IsMarginVisible = true;
					}else{
						s.BorderColor = Color.Transparent;
						s.BorderWidth = setting.draw3d == false ? 1 : 0; // 3Dにした時に0にしないと引けない状態にならない
						ca.AxisX.IsMarginVisible = false;
					}
					ca.Area3DStyle.PointDepth = 10;
				}else if(setting.style is PieStyle){
					PieStyle style = (PieStyle)setting.style;
					s.ChartType = style.charttype;
					if(setting.showvalue == false){
						s["PieLabelStyle"] = "Disabled";
					}else{
						// In this branch showvalue is true, so label_inside alone decides between
						// Inside and Outside.
						s["PieLabelStyle"] = style.label_inside || setting.showvalue == false ? "Inside" : "Outside";
					}
					
					// 指定のスライスを浮き出てさせる
					int j = 0;
					foreach(DataPoint ds in s.Points){
						// Only the point whose zero-based index equals style.explode is pulled
						// out; an index outside the range leaves every slice in place.
						ds["Exploded"] = j == style.explode ? "true" : "false";
						j++;
					}
					
					s.BorderColor = Color.Black;
					s.BorderWidth = 1;
					ca.AxisX.IsMarginVisible = false;
					ca.Area3DStyle.PointDepth = 100;
					
					// Chart には Pie は一つしか指定できないので、
					// 他の Series を入れないようにしておく
					chart.Series.Add(s);
					// The break leaves the loop after the first series, so later series are never
					// added; the resize after the loop still runs.
					break;
				}else if(setting.style is AreaStyle){
					AreaStyle style = (AreaStyle)setting.style;
					s.ChartType = style.charttype;
					s.BorderColor = Color.Transparent;
					s.BorderWidth = setting.draw3d == false ? 1 : 0; // 3Dにした時に0にしないと引けない状態にならない
					
					ca.AxisX.IsMarginVisible = false;
					ca.Area3DStyle.PointDepth = 10;
				}else if(setting.style is RadarStyle){
					RadarStyle style = (RadarStyle)setting.style;
					s.ChartType = SeriesChartType.Radar;
					s["RadarDrawingStyle"] = style.style;
					s["AreaDrawingStyle"] = style.areastyle;
					
					s.BorderColor = Color.Black;
					s.BorderWidth = 1;
					ca.AxisX.IsMarginVisible = true;
					ca.Area3DStyle.PointDepth = 25;
				}else if(setting.style is PyramidStyle){
					PyramidStyle style = (PyramidStyle)setting.style;
					s.ChartType = style.charttype;
					s["FunnelStyle"] = (style.y_is_height == true) ? "YIsHeight" : "YIsWidth";
					// ピラミッドとファネルでは使うものが違うので、
					// チャートタイプを参照して同じものを指定してやる
					String s_pyr = style.charttype == SeriesChartType.Funnel ? "Funnel" : "Pyramid";
					s[s_pyr + "LabelStyle"] = "Outside";
					s[s_pyr + "PointGap"] = style.gap == true ? "5" : "0";
					s[s_pyr + "3DDrawingStyle"] = style.circle == true ? "CircularBase" : "SquareBase";
					
					s.BorderColor = Color.Black;
					s.BorderWidth = 1;
					ca.AxisX.IsMarginVisible = true;
					ca.Area3DStyle.PointDepth = 25;

					// Chart にはピラミッドは一つしか指定できないので、
					// 他の Series を入れないようにしておく
					chart.Series.Add(s);
					// As with the pie, only the first series reaches the chart.
					break;
				}

				// こいつはただのデータだから、最後にいれても優先順位に関して大丈夫でしょ
				chart.Series.Add(s);
			}

			// Applies the current size inputs to the new chart; the null event arguments are never
			// read.
			this.OnClickResize(this, null);
		}
		
		/// <summary>
		/// 指定のサイズにChartを変更します。
		/// このメソッドの実行によって、指定されたサイズよりパネルのほうが小さい場合、ScrollBarが作成されます。
		/// </summary>
		private void OnClickResize(Object sender, EventArgs e)
		{
			int x = (int)this.numX.Value;
			int y = (int)this.numY.Value;
			
			this.chart.Size = new System.Drawing.Size(x, y);
			
			// サイズが同じか、それよりパネルが大きかったらチャートを中央に持っていく。ダメならScrollBarの表示を変更する。
			if(this.pnlResult.ClientSize.Width > x){
				// Centres the chart: with a panel 370 wide and numX at 200, Left becomes (370 -
				// 200) / 2 = 85.
				this.chart.Left = (this.pnlResult.ClientSize.Width - x) / 2;
				scl_x = false;
			}else{
				// Back in step with the scroll bar, from a centred offset too.
				this.chart.Left = -this.pnlResult.HorizontalScroll.Value;
				scl_x = true;
			}
			
			// Same rule vertically; a chart exactly as tall as the panel counts as overflowing and
			// enables vertical dragging.
			if(this.pnlResult.ClientSize.Height > y){
				this.chart.Top = (this.pnlResult.ClientSize.Height - y) / 2;
				scl_y = false;
			}else{
				this.chart.Top = -this.pnlResult.VerticalScroll.Value;
				scl_y = true;
			}
		}
	}
}
