/*
 * Print window that ties a result control's chart to this form's PrintDocument, so the page-setup,
 * preview and print buttons all act on one document.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;




namespace EvreMex.Plugin.Chart
{
    public partial class PrintForm : Form
    {

        public System.Windows.Forms.DataVisualization.Charting.Chart chart;

        public PrintForm(ResultCtrl rctrl)
        {
            InitializeComponent();
            this.chart = rctrl.chart;
            // Binding pdoc lets psetup, which shares it, set the pages the chart prints on.
            this.chart.Printing.PrintDocument = pdoc;
        }

        private void btnPageSetup_Click(object sender, EventArgs e)
        {
            this.psetup.ShowDialog();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            this.chart.Printing.PrintPreview();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Passing true shows the print dialog first.
            this.chart.Printing.Print(true);
        }
    }
}
