/*
 * Offers the chart plugin to the host through MEF, exported under two contracts. It takes its
 * display name and icon from the assembly's resources and builds a ChartForm for a given tree node
 * and table. The host gets no side panel from it, and the utility object the host passes in is
 * kept in a field.
 */
namespace EvreMex.Plugin.Chart
{
    using System;
    using System.ComponentModel.Composition;
    using System.Drawing;
    using System.Windows.Forms;

    [Export(typeof(IVVCardFormPlugin))]
    [Export(typeof(IVVReceivable))]
    public class ChartPlugin : IVVCardFormPlugin, IVVReceivable
    {
        public static readonly string STR_ID = "ID";
        public static readonly string STR_DOUBLE = "DOUBLE PRECISION";

        private IVVUtility util;

        public string PluginName
        {
            get
            {
                return Properties.Resources.strPluginName;
            }
        }

        public Image PluginIcon
        {
            get
            {
                return Properties.Resources.icon;
            }
        }

        public UserControl SidePanel
        {
            get { return null; }
        }

        /// <summary>
        /// The DialogResult is checked straight after construction. If the new ChartForm is already
        /// Cancel at that point, the host receives null instead of a form.
        /// </summary>
        public IVVForm CreateVVForm(TreeNode pnode, IFirebirdTable table)
        {
            var chartform = new ChartForm(pnode, table);
            if (chartform.DialogResult == DialogResult.Cancel)
            {
                return null;
            }
            return chartform;
        }

        public bool SingleReceive
        {
            get
            {
                return false;
            }
        }

        public Type FormType
        {
            get
            {
                return typeof(ChartForm);
            }
        }

        /// <summary>
        /// The utility is stored but never used.
        /// </summary>
        public void GetUtility(IVVUtility u)
        {
            this.util = u;
        }
    }
}
