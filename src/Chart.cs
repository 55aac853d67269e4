/*
 * Three WinForms user controls for a chart plugin: one reads the chosen chart type from radio
 * buttons, one runs the tally, and one turns bar options into a chart series type. CalcCtrl takes
 * its table, card ids, tally group, tally way and fields from the ChartForm given to its
 * constructor. It builds SQL run through IFirebirdTable on its BackgroundWorker and fills Series
 * and LabelData, which callers read once the work is done. Reset has to run before each repeated
 * run so the cached card id list and WHERE clause are built again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvreMex.Plugin.Chart
{
    /// <summary>
    /// グラフ種類選択画面
    /// </summary>
    public class ChartTypeCtrl : UserControl
    {
        public ChartTypeCtrl(ChartForm chartform)
        {
            InitializeComponent();
        }

		/// <summary>
		/// Checks the buttons in a fixed order and falls back to Bar when none of the others is
		/// checked; rdoBar starts checked in InitializeComponent.
		/// </summary>
		public ChartType ChartType {
			get {
				if (rdoLine.Checked) return ChartType.Line;
				if (rdoPie.Checked) return ChartType.Pie;
				if (rdoArea.Checked) return ChartType.Area;
				if (rdoRadar.Checked) return ChartType.Radar;
				if (rdoPyramid.Checked) return ChartType.Pyramid;
				return ChartType.Bar;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ChartTypeCtrl));
			this.label1 = new Label();
			this.btnNext = new Button();
			this.rdoBar = new RadioButton();
			this.rdoLine = new RadioButton();
			this.rdoPie = new RadioButton();
			this.rdoArea = new RadioButton();
			this.rdoRadar = new RadioButton();
			this.rdoPyramid = new RadioButton();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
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
			// 
			// rdoBar
			// 
			this.rdoBar.AccessibleDescription = null;
			this.rdoBar.AccessibleName = null;
			resources.ApplyResources(this.rdoBar, "rdoBar");
			this.rdoBar.BackgroundImage = null;
			this.rdoBar.Checked = true;
			this.rdoBar.Font = null;
			this.rdoBar.Image = Properties.Resources.cht_column;
			this.rdoBar.Name = "rdoBar";
			this.rdoBar.TabStop = true;
			this.rdoBar.UseVisualStyleBackColor = true;
			// 
			// rdoLine
			// 
			this.rdoLine.AccessibleDescription = null;
			this.rdoLine.AccessibleName = null;
			resources.ApplyResources(this.rdoLine, "rdoLine");
			this.rdoLine.BackgroundImage = null;
			this.rdoLine.Font = null;
			this.rdoLine.Image = Properties.Resources.cht_line;
			this.rdoLine.Name = "rdoLine";
			this.rdoLine.TabStop = true;
			this.rdoLine.UseVisualStyleBackColor = true;
			// 
			// rdoPie
			// 
			this.rdoPie.AccessibleDescription = null;
			this.rdoPie.AccessibleName = null;
			resources.ApplyResources(this.rdoPie, "rdoPie");
			this.rdoPie.BackgroundImage = null;
			this.rdoPie.Font = null;
			this.rdoPie.Image = Properties.Resources.cht_pie;
			this.rdoPie.Name = "rdoPie";
			this.rdoPie.TabStop = true;
			this.rdoPie.UseVisualStyleBackColor = true;
			// 
			// rdoArea
			// 
			this.rdoArea.AccessibleDescription = null;
			this.rdoArea.AccessibleName = null;
			resources.ApplyResources(this.rdoArea, "rdoArea");
			this.rdoArea.BackgroundImage = null;
			this.rdoArea.Font = null;
			this.rdoArea.Image = Properties.Resources.cht_area;
			this.rdoArea.Name = "rdoArea";
			this.rdoArea.TabStop = true;
			this.rdoArea.UseVisualStyleBackColor = true;
			// 
			// rdoRadar
			// 
			this.rdoRadar.AccessibleDescription = null;
			this.rdoRadar.AccessibleName = null;
			resources.ApplyResources(this.rdoRadar, "rdoRadar");
			this.rdoRadar.BackgroundImage = null;
			this.rdoRadar.Font = null;
			this.rdoRadar.Image = Properties.Resources.cht_radar;
			this.rdoRadar.Name = "rdoRadar";
			this.rdoRadar.TabStop = true;
			this.rdoRadar.UseVisualStyleBackColor = true;
			// 
			// rdoPyramid
			// 
			this.rdoPyramid.AccessibleDescription = null;
			this.rdoPyramid.AccessibleName = null;
			resources.ApplyResources(this.rdoPyramid, "rdoPyramid");
			this.rdoPyramid.BackgroundImage = null;
			this.rdoPyramid.Font = null;
			this.rdoPyramid.Image = Properties.Resources.cht_pyramid;
			this.rdoPyramid.Name = "rdoPyramid";
			this.rdoPyramid.TabStop = true;
			this.rdoPyramid.UseVisualStyleBackColor = true;
			// 
			// ChartTypeCtrl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.rdoPyramid);
			this.Controls.Add(this.rdoRadar);
			this.Controls.Add(this.rdoArea);
			this.Controls.Add(this.rdoPie);
			this.Controls.Add(this.rdoLine);
			this.Controls.Add(this.rdoBar);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.label1);
			this.Font = null;
			this.Name = "ChartTypeCtrl";
			this.ResumeLayout(false);
		}

		private IContainer components;
		private Label label1;
		private RadioButton rdoBar;
		private RadioButton rdoLine;
		private RadioButton rdoPie;
		private RadioButton rdoArea;
		private RadioButton rdoRadar;
		private RadioButton rdoPyramid;
		/// <summary>
		/// Public so the owning form can react to the button.
		/// </summary>
		public Button btnNext;
    }

	/// <summary>
	/// 集計中ビュー
	/// </summary>
	public class CalcCtrl : UserControl
	{
		private ChartForm chartform;
		private IFirebirdTable table;

		/// <summary>
		/// 指定カードが空のとき全カードに対する集計処理中か？
		/// </summary>
		private bool allcards;
		//カードIDリスト
		private int[] tempidx;
		//カードIDリスト中身
		private string idsql;
		//結果
		private System.Windows.Forms.DataVisualization.Charting.Series[] series;

		/// <summary>
		/// Maps a group key or card id to the text shown for it; filled again on every run.
		/// </summary>
		private Dictionary<int, string> labeldata;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}


		public CalcCtrl(ChartForm chartform)
		{
			this.chartform = chartform;
			this.table = chartform.Table;
			InitializeComponent();
			Reset();
		}

		/// <summary>
		/// 繰り返し呼び出しの際には最初に呼び出すこと
		/// </summary>
		public void Reset()
		{
			// Clears the cached id list and card clause so the next run builds them again.
			tempidx = null;
			idsql = null;
			// Records whether the form gave no card ids, in which case the tally covers the whole
			// table.
			allcards = (chartform.Indexes == null);
		}


		public System.Windows.Forms.DataVisualization.Charting.Series[] Series {
			get { return series; }
		}

		public Dictionary<int,string> LabelData {
			get { return labeldata; }
		}


		/// <summary>
		/// Runs on the BackgroundWorker. Each field returns early, as cancelled, once Back asks the
		/// worker to stop.
		/// </summary>
		void OnDoWorkCalc(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// Individual tallies plot one point per card and use their own queries, so they leave
			// before the grouped SQL is built.
			if (this.chartform.TallyGroup.Equals(TallyGroup.Individual)) {
				CalcIndividual(e); return;
			}
			CreateTempIdxSql();
			//デフォルトの集計方法
			string sumcalformat;
			// The chosen aggregate wraps each field, e.g. Average gives "AVG({0})" and then
			// "AVG(price)" for a field named price.
			switch (chartform.GroupTallyWay) {
				case GroupTallyWay.Average: sumcalformat = "AVG"; break;
				case GroupTallyWay.Count: sumcalformat = "COUNT"; break;
				case GroupTallyWay.Maximum: sumcalformat = "MAX"; break;
				case GroupTallyWay.Minimum: sumcalformat = "MIN"; break;
				default: sumcalformat = "SUM"; break;
			}
			sumcalformat += "({0})"; //集計
			//集計(カテゴリを使用しないとき SQL command)
			string commandgrp = string.Empty;
			//利用テーブル(カテゴリの時参照テーブルを頭に付けるものしか無かった。縮小)
			string referenceTable = null;
			string inner_join_phrase = string.Empty;
			//日付けから年月日時を取得する関数
			string gettime_function = "EXTRACT({0} FROM {1})";

			switch (chartform.TallyGroup) {
				case TallyGroup.Category:
// For a category that refers to another table, the group column becomes that table's title field,
// reached through a join, so groups are shown by title instead of by stored value.
referenceTable = this.table.GetReferenceComboTableName(this.chartform.CategoryName);
					if (null != referenceTable) {
IFirebirdTable reftable = this.table.IFirebird.CreateIFirebirdTable(referenceTable);
Dictionary<DBAttrType, string> titleparts =
reftable.GetAttributedParts(DBAttrType.TitleField);
						if (titleparts.ContainsKey(DBAttrType.TitleField)) {
							commandgrp = referenceTable + "." + titleparts[DBAttrType.TitleField];
							// Joins the category column of this table to the id column of the
							// referenced table.
							inner_join_phrase = string.Format(" INNER JOIN {0} ON {1}.{2}={0}.{3} ",
							referenceTable, this.table.TableName, this.chartform.CategoryName, ChartPlugin.STR_ID);
						}
					}
					// When there is no referenced table, or it has no title field, the tally
					// groups on the raw category column.
					if (string.IsNullOrEmpty(inner_join_phrase)) {
						commandgrp = this.chartform.CategoryName;
					}
					break;
				// EXTRACT pulls one date part from the first date field, e.g. "EXTRACT(YEAR FROM
				// <date field>)".
				case TallyGroup.Year: commandgrp =
string.Format(gettime_function, "YEAR", this.chartform.Date1Name); break;
				case TallyGroup.Month: commandgrp =  string.Format(gettime_function, "MONTH", this.chartform.Date1Name); break;
				case TallyGroup.Day: commandgrp =  string.Format(gettime_function, "DAY", this.chartform.Date1Name); break;
				case TallyGroup.Hour: commandgrp =  string.Format(gettime_function, "HOUR", this.chartform.Date1Name); break;
			}
			string groupby = string.Empty;
//Chart区画を複数作るかどうかの判断
			if (!string.IsNullOrEmpty(commandgrp)) {
				// With grouping each field gets its own series; without it all fields share one
				// series with one point per field.
				series = new System.Windows.Forms.DataVisualization.Charting.Series[this.chartform.FieldData.Length];
				groupby = " GROUP BY " + commandgrp;
			} else {
				series = new System.Windows.Forms.DataVisualization.Charting.Series[1];
			}
		labeldata = new Dictionary<int, string>();
		
			for (int fieldidx = 0; fieldidx < this.chartform.FieldData.Length; fieldidx++) {
				// Assigns and tests at once: when cancellation is pending, e.Cancel is set to true
				// and the method returns.
				if (e.Cancel = worker.CancellationPending) return;
				FieldData fdata = this.chartform.FieldData[fieldidx];
int serieIdx;
				if (!string.IsNullOrEmpty(commandgrp)) {
//区画或いは区域に結果を登録
series[fieldidx] = new System.Windows.Forms.DataVisualization.Charting.Series(fdata.aliasname);
serieIdx = fieldidx;
				} else {
					// Without grouping the shared series is created on the first field only and is
					// named after the tally way.
					if (fieldidx == 0) {//一回だけ生成
series[0]
= new System.Windows.Forms.DataVisualization.Charting.Series(this.chartform.GroupTallyWay.ToString());
					}
serieIdx = 0;

				}
					var command =
					string.Format(sumcalformat, chartform.FieldData[fieldidx].fdata.fieldname);
				if (!string.IsNullOrEmpty(groupby)) {
					// Gives "SELECT CAST(agg AS <double>) AS RES, <group> AS GRP FROM
					// <table><join><card WHERE> GROUP BY <group>;". The card clause has to come
					// after the join and before GROUP BY.
					command = string.Format("SELECT CAST({0} AS {1}) AS RES, {2} AS {7} "
								+ "FROM {3}{4}{5}{6};",
												 command,
												 ChartPlugin.STR_DOUBLE,
												 commandgrp,
												 this.table.TableName,
												 inner_join_phrase,
												 this.idsql, groupby, "GRP");
				} else {
					command = string.Format("SELECT CAST({0} AS {1}) AS RES FROM {2}{3};",
													command,
													ChartPlugin.STR_DOUBLE,
													this.table.TableName,
													this.idsql);
				}
				IFbResult result = null;
				try {
					result = this.table.IFirebird.ExecCommand(command);
					foreach (System.Collections.Hashtable row in result) {
						// An ungrouped query has no GRP column, so the field alias becomes the X
						// value of its point.
						if (!row.ContainsKey("GRP")) {
							row["GRP"] = fdata.aliasname;
						}
						// Records with no group value, such as no date, fall in no group, as the
						// category join leaves out records with no category.
						if (row["GRP"] == null) continue;
int groupkey;
// Only group values that parse as integers, such as years or months, get a label entry; a title or
// alias is never added.
if (int.TryParse(row["GRP"].ToString(), out groupkey) && !labeldata.ContainsKey(groupkey)) {
labeldata.Add(groupkey, row["GRP"].ToString());
}
						// The unboxing needs RES to be a boxed double, which is why every query
						// casts to ChartPlugin.STR_DOUBLE. A group whose values are all null gives
						// null, which counts as 0 as in Calc.
						series[serieIdx].Points.AddXY(row["GRP"], row["RES"] is double ? (double)row["RES"] : 0);
					}
				} finally {
					// Closes the result even when the query or a cast throws.
					if (result != null) result.Close();
				}
			}
		}

		/// <summary>
		/// Caches the card ids for the individual tally: the ids the form gave, or else every id
		/// the table lists. A non-null tempidx is reused until Reset.
		/// </summary>
		private void CreateTempIdx()
		{
			if (tempidx != null) return;
			if (chartform.Indexes != null) {
				tempidx = chartform.Indexes;
				return;
			}
			IFbResult result = null;
			try {
				var idxset = new List<int>();
				result = chartform.Table.EnumIndexes();
				foreach (System.Collections.Hashtable row in result) {
					idxset.Add((int)row[ChartPlugin.STR_ID]);
				}
				tempidx = idxset.ToArray();
			} finally {
				if (result != null) result.Close();
			}
		}

		private void CreateTempIdxSql()
		{
			// Built once for the received cards; Reset clears it when new cards arrive.
			if (idsql != null) return;
			// No card ids means an empty clause, so the queries cover the whole table.
			if (chartform.Indexes == null) { idsql = string.Empty; return; }
			var first = true;
			var sb = new System.Text.StringBuilder();
			sb.Append(" WHERE ");
			// E.g. ids 3 and 7 give " WHERE <id>=3  OR <id>=7 ", where <id> is ChartPlugin.STR_ID.
			// The leading space keeps it apart from the table name.
			foreach (var id in chartform.Indexes) {
				if (!first) {
					sb.Append(" OR ");
				} else {
					first = false;
				}
				sb.Append(ChartPlugin.STR_ID);
				sb.Append("=");
				sb.Append(id);
				sb.Append(" ");
			}
			idsql = sb.ToString();
		}

		/// <summary>
		/// Runs one aggregate over the selected cards as a scalar. A null result, such as no rows
		/// or only nulls, gives 0.
		/// </summary>
		private double Calc(string fieldname, string calcformat)
		{
			string command = string.Format(calcformat, fieldname);
			command = string.Format("SELECT CAST({0} AS {1}) FROM {2}{3}",
									 command,
									 ChartPlugin.STR_DOUBLE,
									 this.table.TableName,
									 this.idsql);
			var r = table.IFirebird.ExecScalar(command);
			if (r != null) return (double)r;
			return 0;
		}

		private void CalcIndividual(System.ComponentModel.DoWorkEventArgs e)
		{
			// Both caches are needed: tempidx drives one query per card, and idsql limits the
			// divisor and mean to the same cards.
			CreateTempIdx();
			CreateTempIdxSql();

			//SQL命令
			string command;
			//フィールド数
			var fieldcount = this.chartform.FieldData.Length;
			//パーセントの場合の分母
			double[] divisor = null;
			//標準得点の場合の平均
			double[] mean = null;

			//パーセンテージか標準得点か
			IndiTallyWay iwc = this.chartform.IndiTallyWay;
			// Percentage and standard score need totals over all selected cards first, one pair of
			// scalar queries per field, before any card is scored.
			if (iwc.Equals(IndiTallyWay.Percentage) || iwc.Equals(IndiTallyWay.StandardScore)) {
				divisor = new double[fieldcount];
				if (iwc.Equals(IndiTallyWay.StandardScore)) mean = new double[fieldcount];
				for (var i = 0; i < fieldcount; i++) {
					if (e.Cancel = worker.CancellationPending) return;
					if (iwc.Equals(IndiTallyWay.Percentage)) {
						divisor[i] = Calc(this.chartform.FieldData[i].fdata.fieldname, "SUM({0})");
					} else {//標準偏差＋平均
						// The sample standard deviation, sqrt((n·Σx² − (Σx)²) / (n(n−1))). E.g.
						// values 2 and 4 give (2·20 − 36)/(2·1) = 2, so sqrt 2 ≈ 1.414.
						divisor[i] = Calc(this.chartform.FieldData[i].fdata.fieldname,
							"SQRT((COUNT({0})*SUM(POWER({0},2))-POWER(SUM({0}),2))/(COUNT({0})*(COUNT({0})-1)))");
						mean[i] = Calc(this.chartform.FieldData[i].fdata.fieldname, "AVG({0})");
					}
				}
			}
			string comName;
Dictionary<DBAttrType, string> titleparts = this.table.GetAttributedParts(DBAttrType.TitleField);
			// If the table has a title field it is selected as T and used as the card's label.
			if (titleparts.ContainsKey(DBAttrType.TitleField)) {
				comName = titleparts[DBAttrType.TitleField];
//フィールド名(表示される区分名をSQL命令から取得するために調製）
				comName = "," + comName + " AS T";
			} else {
				comName = string.Empty;
			}
						labeldata = new Dictionary<int, string>();
			series = new System.Windows.Forms.DataVisualization.Charting.Series[fieldcount];
			//単独集計(単票だけ)の場合
			for (var i = 0; i < fieldcount; i++) {
				series[i] = new System.Windows.Forms.DataVisualization.Charting.Series(chartform.FieldData[i].aliasname);
var f = this.chartform.FieldData[i].fdata.fieldname;
				double dat;
				foreach (var idx in this.tempidx) {
					if (e.Cancel = worker.CancellationPending) return;
					switch (iwc) {
						case IndiTallyWay.Percentage://パーセントの場合
							// Percentage of the field total: with x = 25 and a total of 200 the
							// point is 25·100/200 = 12.5.
							command = string.Format("SELECT CAST({0} * 100 / {1:g} AS {2}) AS R{6} FROM {3} WHERE {4}={5};",
													 f,
													 divisor[i],
													 ChartPlugin.STR_DOUBLE,
													 this.table.TableName,
													 ChartPlugin.STR_ID,
													 idx, comName);
							break;
						case IndiTallyWay.StandardScore://標準得点の場合
							// Standard score 10·(x − mean)/sd + 50: with x = 70, mean 60 and sd 10
							// the point is 60.
							command = string.Format("SELECT CAST(10*({0}-{1:g})/{2:g}+50 AS {3}) AS R{7} FROM {4} WHERE {5}={6};",
													 f,
													 mean[i],
													 divisor[i],
													 ChartPlugin.STR_DOUBLE,
													 this.table.TableName,
													 ChartPlugin.STR_ID,
													 idx, comName);
							break;
						default://パーセント及び標準得点ではない場合
							command = string.Format("SELECT CAST({0} AS {1}) AS R{5} FROM {2} WHERE {3}={4};",
													 f,
													 ChartPlugin.STR_DOUBLE,
													 this.table.TableName,
													 ChartPlugin.STR_ID,
													 idx, comName);
							break;
					}
					IFbResult result = null;
					try {
						result = this.table.IFirebird.ExecCommand(command);
						// Each card starts at 0, so a card with no row or a null value plots 0.
						dat = 0;
						foreach (System.Collections.Hashtable row in result) {
							if (row.ContainsKey("R") && row["R"] is double) {
								//Rがなかった場合は前の結果を採用する（0が出ないようにするタメ）
								dat = (double)row["R"];
							}

							//labelに表示する値を見つける
										string label = null;
														if (row.ContainsKey("T")) {
															var title = row["T"];
															if (title != null) {
								label = title.ToString();
															}
														}
															// Falls back to the card id when the title is
															// missing or empty.
															if (string.IsNullOrEmpty(label)) {
														label = idx.ToString();
															}
															if (!this.labeldata.ContainsKey(idx)) {
																this.labeldata.Add(idx, label);
															}
						}
						// One point per card, with the card id as X, added even when no row came
						// back.
						this.series[i].Points.AddXY(idx, dat);
					} finally {
						if (result != null) result.Close();
					}
				}
			}
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CalcCtrl));
			this.btnBack = new Button();
			this.pgb = new ProgressBar();
			this.label1 = new Label();
			this.worker = new BackgroundWorker();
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
			// pgb
			// 
			this.pgb.AccessibleDescription = null;
			this.pgb.AccessibleName = null;
			resources.ApplyResources(this.pgb, "pgb");
			this.pgb.BackgroundImage = null;
			this.pgb.Font = null;
			this.pgb.Name = "pgb";
			this.pgb.Style = ProgressBarStyle.Marquee;
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// worker
			// 
			this.worker.WorkerSupportsCancellation = true;
			this.worker.DoWork += new DoWorkEventHandler(this.OnDoWorkCalc);
			// 
			// CalcCtrl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pgb);
			this.Controls.Add(this.btnBack);
			this.Font = null;
			this.Name = "CalcCtrl";
			this.ResumeLayout(false);
		}

		private IContainer components;
		public Button btnBack;
		private ProgressBar pgb;
		private Label label1;
		/// <summary>
		/// Public so the owner can start it, ask it to cancel and read the outcome.
		/// </summary>
		public BackgroundWorker worker;
	}

	/// <summary>
	/// 棒グラフ固有のコントロール
	/// </summary>
	public class BarStyleCtrl : UserControl, IGetChartStyle
	{
		public BarStyleCtrl()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Maps the stack, 100% and orientation buttons to a chart type. The two
		/// 100%-without-stacking cases throw, but OnStackChange keeps them from being chosen
		/// through the UI.
		/// </summary>
		public object GetChartStyle()
		{
			var chart = new BarStyle();
			chart.isCylinder = this.rdoCylinder.Checked;
			//積み上げ?
			var chkStack = this.rdoStack.Checked;
			//100%ならばtrue
			var chk100per = !this.rdoNormal.Checked;
			//縦ならばtrue
			var chkVertical = this.rdoVertical.Checked;

			if (!chkStack && !chk100per && !chkVertical) {
				chart.charttype = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Bar;
			} else if (chkStack && !chk100per && !chkVertical) {
				chart.charttype = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
			} else if (!chkStack && chk100per && !chkVertical) {
				throw new Exception();
			} else if (chkStack && chk100per && !chkVertical) {
				chart.charttype = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar100;
			} else if (!chkStack && !chk100per && chkVertical) {
				chart.charttype = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
			} else if (chkStack && !chk100per && chkVertical) {
				chart.charttype = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn;
			} else if (!chkStack && chk100per && chkVertical) {
				throw new Exception();
			} else if (chkStack && chk100per && chkVertical) {
				chart.charttype = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn100;
			}
			return chart;
		}

		/// <summary>
		/// 積み上げ／分離を切り替えたときの100％選択の制御
		/// </summary>
		private void OnStackChange(object sender, EventArgs e)
		{
			// Choosing Separate forces Normal and disables the 100% panel, because 100% only has a
			// stacked chart type.
			if (this.rdoSeparate.Checked) {
				pnl100p.Enabled = false;
				rdoNormal.Checked = true;
			} else {
				pnl100p.Enabled = true;
			}
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(BarStyleCtrl));
			this.lblVisualize = new Label();
			this.panel1 = new Panel();
			this.rdoStack = new RadioButton();
			this.rdoSeparate = new RadioButton();
			this.pnl100p = new Panel();
			this.rdoNormal = new RadioButton();
			this.rdo100per = new RadioButton();
			this.panel3 = new Panel();
			this.rdoVertical = new RadioButton();
			this.rdoHorizontal = new RadioButton();
			this.panel4 = new Panel();
			this.rdoPrism = new RadioButton();
			this.rdoCylinder = new RadioButton();
			this.panel1.SuspendLayout();
			this.pnl100p.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblVisualize
			// 
			resources.ApplyResources(this.lblVisualize, "lblVisualize");
			this.lblVisualize.Name = "lblVisualize";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.rdoStack);
			this.panel1.Controls.Add(this.rdoSeparate);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// rdoStack
			// 
			this.rdoStack.Checked = true;
			resources.ApplyResources(this.rdoStack, "rdoStack");
			this.rdoStack.Name = "rdoStack";
			this.rdoStack.TabStop = true;
			this.rdoStack.UseVisualStyleBackColor = true;
			this.rdoStack.CheckedChanged += new EventHandler(this.OnStackChange);
			// 
			// rdoSeparate
			// 
			resources.ApplyResources(this.rdoSeparate, "rdoSeparate");
			this.rdoSeparate.Name = "rdoSeparate";
			this.rdoSeparate.UseVisualStyleBackColor = true;
			this.rdoSeparate.CheckedChanged += new EventHandler(this.OnStackChange);
			// 
			// pnl100p
			// 
			this.pnl100p.Controls.Add(this.rdoNormal);
			this.pnl100p.Controls.Add(this.rdo100per);
			resources.ApplyResources(this.pnl100p, "pnl100p");
			this.pnl100p.Name = "pnl100p";
			// 
			// rdoNormal
			// 
			this.rdoNormal.Checked = true;
			resources.ApplyResources(this.rdoNormal, "rdoNormal");
			this.rdoNormal.Name = "rdoNormal";
			this.rdoNormal.TabStop = true;
			this.rdoNormal.UseVisualStyleBackColor = true;
			// 
			// rdo100per
			// 
			resources.ApplyResources(this.rdo100per, "rdo100per");
			this.rdo100per.Name = "rdo100per";
			this.rdo100per.UseVisualStyleBackColor = true;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.rdoVertical);
			this.panel3.Controls.Add(this.rdoHorizontal);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// rdoVertical
			// 
			this.rdoVertical.Checked = true;
			resources.ApplyResources(this.rdoVertical, "rdoVertical");
			this.rdoVertical.Name = "rdoVertical";
			this.rdoVertical.TabStop = true;
			this.rdoVertical.UseVisualStyleBackColor = true;
			// 
			// rdoHorizontal
			// 
			resources.ApplyResources(this.rdoHorizontal, "rdoHorizontal");
			this.rdoHorizontal.Name = "rdoHorizontal";
			this.rdoHorizontal.UseVisualStyleBackColor = true;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.rdoPrism);
			this.panel4.Controls.Add(this.rdoCylinder);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			// 
			// rdoPrism
			// 
			this.rdoPrism.Checked = true;
			resources.ApplyResources(this.rdoPrism, "rdoPrism");
			this.rdoPrism.Name = "rdoPrism";
			this.rdoPrism.TabStop = true;
			this.rdoPrism.UseVisualStyleBackColor = true;
			// 
			// rdoCylinder
			// 
			resources.ApplyResources(this.rdoCylinder, "rdoCylinder");
			this.rdoCylinder.Name = "rdoCylinder";
			this.rdoCylinder.UseVisualStyleBackColor = true;
			// 
			// BarStyleCtrl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.pnl100p);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lblVisualize);
			this.Name = "BarStyleCtrl";
			this.panel1.ResumeLayout(false);
			this.pnl100p.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private IContainer components;
		private Label lblVisualize;
		private Panel panel1;
		private RadioButton rdoStack;
		private RadioButton rdoSeparate;
		private Panel pnl100p;
		private RadioButton rdoNormal;
		private RadioButton rdo100per;
		private Panel panel3;
		private RadioButton rdoVertical;
		private RadioButton rdoHorizontal;
		private Panel panel4;
		private RadioButton rdoPrism;
		private RadioButton rdoCylinder;
	}

}
