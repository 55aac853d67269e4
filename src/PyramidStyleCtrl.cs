/*
 * Settings page for pyramid and funnel charts. GetChartStyle reads its radio buttons and check box
 * into a PyramidStyle.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace EvreMex.Plugin.Chart
{
    public partial class PyramidStyleCtrl : UserControl, IGetChartStyle
    {
        public PyramidStyleCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both shape buttons share this handler, which enables the height/width panel only while
        /// funnel is checked.
        /// </summary>
        private void OnShapeChanged(object sender, EventArgs e)
        {
            if (this.rdoPyramid.Checked)
            {
                this.pnlTarget.Enabled = false;
            }
            else
            {
                this.pnlTarget.Enabled = true;
            }
        }

        public object GetChartStyle()
        {
            PyramidStyle s = new PyramidStyle();
            // Every field is read whatever the shape, including the height/width choice from a
            // disabled panel.
            s.charttype = (this.rdoPyramid.Checked ? SeriesChartType.Pyramid : SeriesChartType.Funnel);
            s.y_is_height = this.rdoHeight.Checked;
            s.circle = this.rdoCircle.Checked;
            s.gap = this.chkGap.Checked;
            return s;
        }
    }
}
