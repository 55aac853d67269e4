/*
 * Pairs a label's text with an integer position, as a plain value struct.
 */
using System.Windows.Forms.DataVisualization.Charting;

namespace EvreMex.Plugin.Chart
{
    public struct LabelData
    {
        public int pos;
        public string text;
    }
}
