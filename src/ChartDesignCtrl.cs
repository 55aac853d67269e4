/*
 * Builds a chart-design panel where the user picks a background gradient, either a preset series
 * palette or one custom color per series, display options and a chart-type style page, and gathers
 * them into a ChartSetting when Next is clicked. The constructor fills the palette list and then
 * calls Initialize. Initialize rebuilds the per-series color rows from the ChartForm and shows the
 * style control for its chart type. Style controls are created on first use and kept in pnlStyle,
 * so a change of chart type hides them rather than discarding them.
 */
using System;
using System.Drawing;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ColorSelectorComponent;
using EvreMex.Plugin;


namespace EvreMex.Plugin.Chart
{
    /// <summary>
    /// 集計グラフ用Controlクラス
    /// </summary>
    public partial class ChartDesignCtrl : UserControl
    {

        /// <summary>
        /// Filled by btnNext_Click and handed out by the ChartSetting property; it holds only
        /// defaults until Next is clicked.
        /// </summary>
        ChartSetting setting = new ChartSetting();

        /// <summary>
        /// Style control currently shown in pnlStyle, which btnNext_Click asks for the chart style;
        /// it stays null until Initialize matches a chart type.
        /// </summary>
        private Control ctrl;
        /// <summary>
        /// Each style control below is created by Initialize the first time its chart type appears
        /// and is reused on later calls.
        /// </summary>
        private BarStyleCtrl ctrl_barstyle;
        private LineStyleCtrl ctrl_linestyle;
        private PieStyleCtrl ctrl_piestyle;
        private AreaStyleCtrl ctrl_areastyle;
        private RadarStyleCtrl ctrl_radarstyle;
        private PyramidStyleCtrl ctrl_pyramidstyle;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="chartform"></param>
        public ChartDesignCtrl(ChartForm chartform)
        {
            // Must run first, because the combo box and panels used below are created here.
            InitializeComponent();

            #region コンボボックス関連の設定

            // PresetColor
            cmbPresetClr.Items.Add(ChartColorPalette.BrightPastel);
            cmbPresetClr.Items.Add(ChartColorPalette.Bright);
            cmbPresetClr.Items.Add(ChartColorPalette.Grayscale);
            cmbPresetClr.Items.Add(ChartColorPalette.Excel);
            cmbPresetClr.Items.Add(ChartColorPalette.Light);
            cmbPresetClr.Items.Add(ChartColorPalette.Pastel);
            cmbPresetClr.Items.Add(ChartColorPalette.EarthTones);
            cmbPresetClr.Items.Add(ChartColorPalette.SemiTransparent);
            cmbPresetClr.Items.Add(ChartColorPalette.Berry);
            cmbPresetClr.Items.Add(ChartColorPalette.Chocolate);
            cmbPresetClr.Items.Add(ChartColorPalette.Fire);
            cmbPresetClr.Items.Add(ChartColorPalette.SeaGreen);

            // Selecting the first entry means SelectedItem starts non-null, which the preset
            // branch of btnNext_Click casts without a check.
            cmbPresetClr.SelectedIndex = 0;

            #endregion
            

            // Runs after the palette setup so the color rows and style page match the form passed
            // in.
            this.Initialize(chartform);
        }

        /// <summary>
        /// CustomColor用ボタンを追加
        /// </summary>
        public void AppendColorButton(ref int y, int cw, string text)
        {
            // Each call adds exactly one label and one picker button, a pairing that btnNext_Click
            // relies on when it halves the control count.
            Label lbl = new Label();
            lbl.TextAlign = ContentAlignment.MiddleLeft;
            lbl.Text = text;
            // The label fills the width left of the 50-pixel button, less one pixel; with cw 200
            // it spans x 0 to 148 and the button starts at 150.
            lbl.Bounds = new Rectangle(0, y, cw - 50 - 1, 20);
            lbl.AutoEllipsis = true;
            this.pnlCustomClrBase.Controls.Add(lbl);

            ColorPickerButton btn = new ColorPickerButton();
            btn.Bounds = new Rectangle(cw - 50, y, 50, 20);
            btn.Color = Color.LightBlue;            
            this.pnlCustomClrBase.Controls.Add(btn);
            // Advances the caller's row position by one 20-pixel row, so after n calls y equals 20
            // × n.
            y += 20;
        }

        /// <summary>
        /// 基本情報の初期化
        /// </summary>
        public void Initialize(ChartForm chartform)
        {
            // PanelColorのコントロール群を全て開放
            this.pnlCustomClrBase.Controls.Clear();

            int cw, y, ttlh;

            cw = this.pnlCustomColor.ClientSize.Width - 1;

            // Panel+VScrollの縦幅
            ttlh = 20 * (chartform.TallyGroup == TallyGroup.All ? 1 : chartform.FieldData.Length);
            // If the rows need more height than the outer panel shows, the inner panel is narrowed
            // by the scroll-bar width; for example, six series need 120 pixels, which overflows a
            // 100-pixel panel.
            if (ttlh > this.pnlCustomColor.ClientSize.Height)
            {
                cw -= System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
            }
            pnlCustomClrBase.Width = cw;

            // 並列グループならば個数をカウント
            // 並列シリーズならばシリーズ数をカウント
            y = 0;
            // TallyGroup.All gets a single row named after the grouping method, and any other
            // grouping gets one row per field in FieldData order, which becomes the order of the
            // custom colors.
            if (chartform.TallyGroup == TallyGroup.All)
            {
                AppendColorButton(ref y, cw, chartform.GroupTallyWay.ToString());
            }
            else
            {
                foreach (FieldData fd in chartform.FieldData)
                {
                    AppendColorButton(ref y, cw, fd.ToString());
                }
            }
            pnlCustomClrBase.Height = y;

            // StyleControlの準備
            switch (chartform.ChartType)
            {
                case ChartType.Bar:
                    if (ctrl_barstyle == null)
                    {
                        ctrl_barstyle = new BarStyleCtrl();
                        pnlStyle.Controls.Add(ctrl_barstyle);
                    }
                    ctrl = ctrl_barstyle;
                    chkBreak.Visible = true;
                    break;
                case ChartType.Line:
                    if (ctrl_linestyle == null)
                    {
                        ctrl_linestyle = new LineStyleCtrl();
                        pnlStyle.Controls.Add(ctrl_linestyle);
                    }
                    ctrl = ctrl_linestyle;
                    chkBreak.Visible = true;
                    break;
                case ChartType.Pie:
                    if (ctrl_piestyle == null)
                    {
                        ctrl_piestyle = new PieStyleCtrl();
                        pnlStyle.Controls.Add(ctrl_piestyle);
                    }
                    ctrl = ctrl_piestyle;
                    // Pie hides the scale-break option, but btnNext_Click still reads its checked
                    // state.
                    chkBreak.Visible = false;
                    break;
                case ChartType.Area:
                    if (ctrl_areastyle == null)
                    {
                        ctrl_areastyle = new AreaStyleCtrl();
                        pnlStyle.Controls.Add(ctrl_areastyle);
                    }
                    ctrl = ctrl_areastyle;
                    chkBreak.Visible = true;
                    break;
                case ChartType.Radar:
                    if (ctrl_radarstyle == null)
                    {
                        ctrl_radarstyle = new RadarStyleCtrl();
                        pnlStyle.Controls.Add(ctrl_radarstyle);
                    }
                    ctrl = ctrl_radarstyle;
                    chkBreak.Visible = true;
                    break;
                case ChartType.Pyramid:
                    if (ctrl_pyramidstyle == null)
                    {
                        ctrl_pyramidstyle = new PyramidStyleCtrl();
                        pnlStyle.Controls.Add(ctrl_pyramidstyle);
                    }
                    ctrl = ctrl_pyramidstyle;
                    chkBreak.Visible = true;
                    break;
            }
            // Only the chosen style control stays visible and fills pnlStyle, and every other
            // cached style control is hidden.
            if (ctrl != null)
            {
                ctrl.Dock = DockStyle.Fill;
                ctrl.Visible = true;

                foreach (Control ctrlc in pnlStyle.Controls)
                {
                    if (ctrlc != ctrl)
                    {
                        ctrlc.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// 画像設計のための構造体を取得する
        /// </summary>
        public ChartSetting ChartSetting
        {
            // Holds the user's choices only after btnNext_Click has run.
            get { return this.setting; }
        }

        /// <summary>
        /// ChartSettingの各パラメータを取得する
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // 背景色
            setting.color_s = clrTop.Color;
            setting.color_e = clrBottom.Color;

            // Seriesの色を設定
            if (rdoPresetClr.Checked)
            {
                // PresetColor
                setting.palette = (ChartColorPalette)cmbPresetClr.SelectedItem;
                // Clearing customcolors keeps an earlier custom choice from carrying over into a
                // preset setting.
                setting.customcolors = null;
            }
            else
            {
                // CustomColor
                setting.palette = ChartColorPalette.None;
                // Each row holds one label and one picker, so half the child count is the row
                // count; ten controls give an array of five.
                int num = pnlCustomClrBase.Controls.Count / 2;
                int pos = 0;
                setting.customcolors = new Color[num];
                // Pickers are read in the order they were added, which matches the row order built
                // in Initialize.
                foreach (Control control in pnlCustomClrBase.Controls)
                {
                    if (control is ColorPickerButton)
                    {
                        setting.customcolors[pos++] = ((ColorPickerButton)control).Color;
                    }
                }
            }

            // Miscellaneous
            setting.drawgrid = chkDrawGrid.Checked;
            setting.draw3d = chkDraw3D.Checked;
            setting.showlegend = chkShowLegend.Checked;
            setting.showvalue = chkShowValue.Checked;
            setting.charttitle = this.txtChartTitle.Text;
            setting.scalebreak = chkBreak.Checked;

            // ChartStyle（Markerなど）
            if (ctrl is IGetChartStyle)
            {
                // Any control that is not an IGetChartStyle, or no control at all, leaves style
                // null.
                setting.style = ((IGetChartStyle)ctrl).GetChartStyle();
            }
            else
            {
                setting.style = null;
            }
        }
    }
}
