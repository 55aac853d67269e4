/*
 * Runs the chart plugin as a wizard of six pages inside one fixed-size dialog: chart type, target
 * fields, tally method, a background calculation, chart design and the result. Each Next handler
 * copies its page's choices into fields of the form. It then creates the next page on first use,
 * wiring that page's buttons once, or simply shows it again. It records the new page in
 * current_ctrl and hides the page it left. Every page is built with the form itself, and the
 * read-only properties expose the gathered choices and the table. Saving and printing act only
 * once the result page exists, and receiving cards resets the calculation and returns to the first
 * page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using System.ComponentModel.Composition;
using EvreMex.Plugin;
using EvreMex.Plugin.Properties;

namespace EvreMex.Plugin.Chart
{
    public partial class ChartForm : Form, IVVForm, IReceiveCard
    {
        // 各ページのコントロール
        private Control current_ctrl;

        /// <summary>
        /// Pages of the wizard. Each is null until the Next that first leads to it; after that it
        /// is kept and only shown or hidden.
        /// </summary>
        private ChartTypeCtrl ctrl_charttype;
        private TargetFieldCtrl ctrl_target;
        private TallyCtrl ctrl_tally;
        private CalcCtrl ctrl_calc;
        private ChartDesignCtrl ctrl_design;
        private ResultCtrl ctrl_result;
        // Next was pressed on the tally page while the calculation stopped by Back was still busy.
        private bool recalc;

        #region プロパティ

        // メニュー関連
        public ToolStrip MainToolStrip
        {
            // The form supplies no toolbar or status strip of its own, so these three getters
            // return null.
            get
            {
                return null;
            }
        }
        public ToolStrip SubToolStrip
        {
            get
            {
                return null;
            }
        }
        public StatusStrip StatusStrip
        {
            get
            {
                return null;
            }
        }
        public TreeNode ProjectNode
        {
            get
            {
                // Returns the tree node given to the constructor, kept in Tag; it is null if Tag
                // holds anything else.
                return this.Tag as TreeNode;
            }
        }

        public EnableType EnableMenus
        {
            get
            {
                // Enables the filter-open and all-print menu groups as one combined flag value.
                return EnableType.FilterOpen | EnableType.AllPrint;
            }
        }

        public void OnClickSave(bool saveas)
        {
            // ctrl_result is created only by OnClickDesignNext and stays null until the user has
            // reached the result page; before that there is no chart to save or print.
            if (ctrl_result == null)
            {
                return;
            }
            // The dialog starts in the folder of the table's edit path and offers notitle.png as
            // the default name.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = Resources.str_WebImageFilter + "|" + Resources.str_AllFilesFilter;
            dlg.FileName = "notitle.png";
            dlg.DefaultExt = "png";
            dlg.OverwritePrompt = true;
            dlg.InitialDirectory = Path.GetDirectoryName(table.EditPath);

            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            ChartImageFormat format = ChartImageFormat.Png;
            // The format follows the chosen extension, compared in lower case: "Graph.JPEG" gives
            // Jpeg, while ".tif" or a name without an extension falls to the default and is
            // written as PNG under the name as typed.
            switch (Path.GetExtension(dlg.FileName).ToLower())
            {
                case ".jpg":
                case ".jpeg":
                    format = ChartImageFormat.Jpeg;
                    break;
                case ".gif":
                    format = ChartImageFormat.Gif;
                    break;
                case ".bmp":
                    format = ChartImageFormat.Bmp;
                    break;
                default:
                    format = ChartImageFormat.Png;
                    break;
            }

            ctrl_result.chart.SaveImage(dlg.FileName, format);
        }

        public void OnClickPrint()
        {
            if (ctrl_result == null)
            {
                return;
            }
            // The print dialog is built from the result page, so it prints the chart last drawn by
            // CreateChart.
            PrintForm pfm = new PrintForm(ctrl_result);
            pfm.ShowDialog();
        }


        /// <summary>
        /// Card indexes from ReceiveCard; the constructor sets them to null until cards arrive.
        /// </summary>
        int[] indexes;     //カード
        IFirebirdTable table;       //テーブル
        /// <summary>
        /// Filled only in the constructor, with the numeric fields of the table.
        /// </summary>
        List<FieldData> fieldlist;  //数値を含むフィールド
        /// <summary>
        /// This and the following choices are overwritten from their page each time its Next is
        /// pressed, so going Back and forward again replaces them.
        /// </summary>
        TallyGroup tallygroup = TallyGroup.All; //全項目をカテゴリかシリーズかどちらか
        ChartType ctype;    //グラフタイプ
        FieldData[] fielddata;  //どのフィールドを使用するか
        GroupTallyWay gtallyway;  //集計方法
        IndiTallyWay itallyway;   //個別の集計方法
        /// <summary>
        /// Starts as a default setting and is replaced by the design page's setting on every Next
        /// from that page.
        /// </summary>
        ChartSetting setting = new ChartSetting();  //グラフ設定

        /// <summary>
        /// Names of the parts attributed as category name and Date1; each stays null when the table
        /// has no such attribute.
        /// </summary>
        string category_name;
        string date1_name;

        /// <summary>
        /// Calculation results, taken from the calc page only when a run completes normally; a
        /// cancelled run leaves the previous values in place.
        /// </summary>
        Series[] series;
        Dictionary<int, string> labeldata;

        //計算結果
        public int[] Indexes
        {
            // These getters hand out the form's own array and list references, so a page that
            // changes their contents changes the form's state.
            get
            {
                return indexes;
            }
        }
        public IFirebirdTable Table
        {
            get
            {
                return table;
            }
        }
        public List<FieldData> FieldList
        {
            get
            {
                return fieldlist;
            }
        }
        public ChartType ChartType
        {
            get
            {
                return ctype;
            }
        }
        public FieldData[] FieldData
        {
            get
            {
                return fielddata;
            }
        }
        public TallyGroup TallyGroup
        {
            get
            {
                return tallygroup;
            }
        }
        public GroupTallyWay GroupTallyWay
        {
            get
            {
                return gtallyway;
            }
        }
        public IndiTallyWay IndiTallyWay
        {
            get
            {
                return itallyway;
            }
        }
        public string CategoryName
        {
            get
            {
                return category_name;
            }
        }
        public string Date1Name
        {
            get
            {
                return date1_name;
            }
        }
        #endregion

        #region カード受信

        // Cardから受信
        public void ReceiveCard(int[] indexes)
        {
            // The cards are stored first, so any calculation started later works on them.
            this.indexes = indexes;

            if (ctrl_calc != null)
            {
                // Reset is called only when the calc page already exists, which is from the first
                // Next on the tally page onward.
                ctrl_calc.Reset();
            }

            // current_ctrl is null until the first Next. In that case the chart type page is
            // already the visible page and nothing else needs hiding. The chart type page is shown
            // last, as it may itself be current_ctrl.
            if (current_ctrl != null)
            {
                current_ctrl.Visible = false;
                current_ctrl = ctrl_charttype;
            }
            ctrl_charttype.Visible = true;
        }
        #endregion

        #region コンストラクタ
        // 新規コンストラクタ
        public ChartForm(TreeNode pnode, IFirebirdTable table)
        {
            this.table = table;

            this.Tag = pnode;

            // テーブルが持つフィールド毎にループ
            fieldlist = new List<FieldData>();
            // Example: a LONG field named ChartPlugin.STR_ID is skipped, while every DOUBLE or
            // INT64 field is kept together with its alias name.
            foreach (FbFieldData f in table.GetTableFields())
            {
                // 数値が入るフィールドのみ処理する
                if ((f.type == "LONG" &&
                    f.fieldname != ChartPlugin.STR_ID) ||
                    f.type == "DOUBLE" ||
                    f.type == "INT64")
                {
                    FieldData fd = new FieldData();
                    fd.aliasname = table.GetAliasName(f.fieldname);
                    fd.fdata = f;
                    fieldlist.Add(fd);
                }
            }

            // Both attributes are requested in one call by combining the flags; each key is read
            // only when it is present in the result.
            Dictionary<DBAttrType, string> dict = table.GetAttributedParts(DBAttrType.CategoryName | DBAttrType.Date1);
            
            if (dict.ContainsKey(DBAttrType.CategoryName))
            {
                category_name = dict[DBAttrType.CategoryName];
            }
            if (dict.ContainsKey(DBAttrType.Date1))
            {
                date1_name = dict[DBAttrType.Date1];
            }

            // チャート化できるフィールドが無い
            if (fieldlist.Count == 0)
            {
                MessageBox.Show(
                    this,
                    EvreMex.Plugin.Chart.Properties.Resources.strCantUsePlugin,
                    EvreMex.Plugin.Properties.Resources.str_Information,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                // With no usable field the constructor returns here with DialogResult set to
                // Cancel, before InitializeComponent runs and before any page is created.
                DialogResult = DialogResult.Cancel;
                return;
            }

            //InitializeComponent関数を呼び出して、初期化
            InitializeComponent();

            this.indexes = null;

            // 最初にリストボックスを表示
            this.ctrl_charttype = new ChartTypeCtrl(this);
            this.ctrl_charttype.Location = new Point(0, 0);
            this.Controls.Add(ctrl_charttype);
            // The form takes the size of the first page. Later pages are placed at the same origin
            // and the size is not changed again.
            this.ClientSize = ctrl_charttype.Size;

            // Only Next is wired on the first page; it has no Back button.
            this.ctrl_charttype.btnNext.Click += new EventHandler(OnClickChartTypeNext);
        }
        #endregion

        #region 各ボタンのイベント処理

        private void OnClickChartTypeNext(object sender, EventArgs e)
        {
            // The chart type is stored before the next page is built, so it is already set when
            // TargetFieldCtrl receives this form.
            this.ctype = this.ctrl_charttype.ChartType;

            // Handlers are attached only when the page is created; attaching them on each visit
            // would run them more than once per click.
            if (this.ctrl_target == null)
            {
                this.ctrl_target = new TargetFieldCtrl(this);
                this.ctrl_target.Location = new Point(0, 0);
                this.ctrl_target.btnBack.Click += new EventHandler(OnClickTargetFieldBack);
                this.ctrl_target.btnNext.Click += new EventHandler(OnClickTargetFieldNext);
                this.Controls.Add(this.ctrl_target);
            }
            else
            {
                this.ctrl_target.Visible = true;
            }
            // current_ctrl must name the visible page, because ReceiveCard and OnCalcComplete
            // decide what to hide or whether to advance by it.
            this.current_ctrl = this.ctrl_target;
            this.ctrl_charttype.Visible = false;
        }
        private void OnClickTargetFieldBack(object sender, EventArgs e)
        {
            this.ctrl_charttype.Visible = true;
            this.current_ctrl = this.ctrl_charttype;
            this.ctrl_target.Visible = false;
        }
        private void OnClickTargetFieldNext(object sender, EventArgs e)
        {
            // The selected fields are stored before the tally page is built or shown, replacing
            // any earlier selection.
            this.fielddata = this.ctrl_target.GetSelectedField();

            if (this.ctrl_tally == null)
            {
                this.ctrl_tally = new TallyCtrl(this);
                this.ctrl_tally.Location = new Point(0, 0);
                this.ctrl_tally.btnBack.Click += new EventHandler(OnClickTallyBack);
                this.ctrl_tally.btnNext.Click += new EventHandler(OnClickTallyNext);
                this.Controls.Add(this.ctrl_tally);
            }
            else
            {
                this.ctrl_tally.Visible = true;
            }
            this.current_ctrl = this.ctrl_tally;
            this.ctrl_target.Visible = false;
        }

        private void OnClickTallyBack(object sender, EventArgs e)
        {
            this.ctrl_target.Visible = true;
            this.current_ctrl = this.ctrl_target;
            this.ctrl_tally.Visible = false;
        }
        private void OnClickTallyNext(object sender, EventArgs e)
        {
            // All three tally choices are read on every Next, so a later visit overrides the
            // earlier ones.
            this.tallygroup = this.ctrl_tally.TallyGroup;
            this.gtallyway = this.ctrl_tally.GroupTallyWay;
            this.itallyway = this.ctrl_tally.IndiTallyWay;

            if (this.ctrl_calc == null)
            {
                this.ctrl_calc = new CalcCtrl(this);
                this.ctrl_calc.Location = new Point(0, 0);
                this.ctrl_calc.btnBack.Click += new EventHandler(OnClickCalcBack);
                this.ctrl_calc.worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnCalcComplete);
                this.Controls.Add(this.ctrl_calc);
            }
            else
            {
                this.ctrl_calc.Visible = true;
            }
            // BackgroundWorker throws if RunWorkerAsync is called while it is still busy. It runs
            // again on every visit, so new cards or tally choices are recalculated. A run still
            // stopping after Back is started again by OnCalcComplete when it ends.
            if (this.ctrl_calc.worker.IsBusy)
            {
                this.recalc = true;
            }
            else
            {
                this.ctrl_calc.worker.RunWorkerAsync();
            }
            this.current_ctrl = this.ctrl_calc;
            this.ctrl_tally.Visible = false;
        }

        private void OnClickCalcBack(object sender, EventArgs e)
        {
            // CancelAsync only requests a stop. When the run ends after it, OnCalcComplete keeps
            // the previous series and does not leave the tally page.
            this.ctrl_calc.worker.CancelAsync();
            this.ctrl_tally.Visible = true;
            this.current_ctrl = this.ctrl_tally;
            this.ctrl_calc.Visible = false;
        }

        private void OnCalcComplete(object sender, RunWorkerCompletedEventArgs e)
        {
            // A run that Back left, even one that had just finished, does not leave the page the
            // user is on. If Next was pressed again meanwhile, it runs again with the new choices.
            if (e.Cancelled || this.recalc || this.current_ctrl != this.ctrl_calc)
            {
                // Example: Back and then Next while the run is still stopping sets recalc with the
                // calc page visible, so the run restarts. Back alone leaves current_ctrl on the
                // tally page, and the result is dropped.
                if (this.recalc && this.current_ctrl == this.ctrl_calc)
                {
                    this.ctrl_calc.worker.RunWorkerAsync();
                }
                this.recalc = false;
                return;
            }
            // A failed calculation is reported and returns to the tally page.
            if (e.Error != null)
            {
                MessageBox.Show(
                    this,
                    e.Error.Message,
                    EvreMex.Plugin.Chart.Properties.Resources.strPluginName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                // Reuses the Back handler to request a stop and show the tally page again.
                OnClickCalcBack(this, EventArgs.Empty);
                return;
            }

            // The results are copied before the design page is created or initialized, so it works
            // from the new series.
            this.labeldata = this.ctrl_calc.LabelData;
            this.series = this.ctrl_calc.Series;

            if (this.ctrl_design == null)
            {
                this.ctrl_design = new ChartDesignCtrl(this);
                this.ctrl_design.Location = new Point(0, 0);
                this.ctrl_design.btnBack.Click += new EventHandler(OnClickDesignBack);
                this.ctrl_design.btnNext.Click += new EventHandler(OnClickDesignNext);
                this.Controls.Add(this.ctrl_design);
            }
            else
            {
                this.ctrl_design.Visible = true;
            }

            // Initialize runs on every arrival, not only on creation, so the design page is set up
            // again from this form after each calculation.
            this.ctrl_design.Initialize(this);

            this.current_ctrl = this.ctrl_design;
            this.ctrl_calc.Visible = false;
        }

        private void OnClickDesignBack(object sender, EventArgs e)
        {
            // Back from design goes to the tally page, skipping the calc page; the next Next there
            // runs the calculation again.
            this.ctrl_tally.Visible = true;
            this.current_ctrl = this.ctrl_tally;
            this.ctrl_design.Visible = false;
        }
        private void OnClickDesignNext(object sender, EventArgs e)
        {
            this.setting = this.ctrl_design.ChartSetting;

            if (this.ctrl_result == null)
            {
                this.ctrl_result = new ResultCtrl(this);
                this.ctrl_result.Location = new Point(0, 0);
                this.ctrl_result.btnBack.Click += new EventHandler(OnClickResultBack);
                this.Controls.Add(this.ctrl_result);
            }
            else
            {
                this.ctrl_result.Visible = true;
            }
            // CreateChart runs on every visit with the latest series, labels and settings, so
            // returning through the design page redraws the chart.
            this.current_ctrl = this.ctrl_result;
            this.ctrl_result.CreateChart(series, labeldata, setting);
            this.ctrl_design.Visible = false;
        }
        private void OnClickResultBack(object sender, EventArgs e)
        {
            this.ctrl_design.Visible = true;
            this.current_ctrl = this.ctrl_design;
            this.ctrl_result.Visible = false;
        }

        #endregion
    }
}
