// Stand-in for the host program's window: it does the host's part for the plug-ins and no more.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace EvreMex.Plugin.Host
{
    public class HostForm : Form
    {
        private readonly FbDatabase db;
        private readonly TreeNode project;
        private readonly TreeView tree = new TreeView { Dock = DockStyle.Left, Width = 180, HideSelection = false };
        private readonly ListView cards = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
        private readonly ToolStrip tools = new ToolStrip();
        private readonly ToolStripButton send = new ToolStripButton("Send cards");
        private readonly ToolStripButton save = new ToolStripButton("Save image");
        private readonly ToolStripButton print = new ToolStripButton("Print");
        private readonly List<Form> open = new List<Form>();
        private IVVForm active;

        [ImportMany]
        public IEnumerable<IVVCardFormPlugin> FormPlugins { get; set; }

        [ImportMany]
        public IEnumerable<IVVReceivable> Receivables { get; set; }

        public HostForm(FbDatabase db)
        {
            this.db = db;
            Text = "Card database - " + Path.GetFileName(db.Path);
            ClientSize = new System.Drawing.Size(640, 400);

            new CompositionContainer(new DirectoryCatalog(AppDomain.CurrentDomain.BaseDirectory)).ComposeParts(this);
            var utility = new HostUtility();
            foreach (IVVReceivable r in Receivables)
            {
                r.GetUtility(utility);
            }
            foreach (IVVCardFormPlugin plugin in FormPlugins)
            {
                IVVCardFormPlugin p = plugin;
                tools.Items.Add(new ToolStripButton(p.PluginName, p.PluginIcon, (s, e) => OpenForm(p)));
            }
            tools.Items.AddRange(new ToolStripItem[] { new ToolStripSeparator(), send, save, print });
            send.Click += (s, e) => SendCards();
            save.Click += (s, e) => active.OnClickSave(false);
            print.Click += (s, e) => active.OnClickPrint();
            UpdateCommands();

            project = tree.Nodes.Add(Path.GetFileNameWithoutExtension(db.Path));
            foreach (string name in db.TableNames())
            {
                project.Nodes.Add(name).Tag = name;
            }
            project.Expand();
            tree.AfterSelect += (s, e) => ShowCards();
            cards.Columns.Add("ID", 60);
            cards.Columns.Add("Title", 300);

            Controls.Add(cards);
            Controls.Add(tree);
            Controls.Add(tools);
        }

        private IFirebirdTable SelectedTable
        {
            get { return tree.SelectedNode == null || tree.SelectedNode.Tag == null ? null : db.CreateIFirebirdTable((string)tree.SelectedNode.Tag); }
        }

        private void ShowCards()
        {
            cards.Items.Clear();
            IFirebirdTable table = SelectedTable;
            if (table == null)
            {
                return;
            }
            Dictionary<DBAttrType, string> parts = table.GetAttributedParts(DBAttrType.TitleField);
            string title = parts.ContainsKey(DBAttrType.TitleField) ? parts[DBAttrType.TitleField] : "ID";
            IFbResult result = db.ExecCommand("SELECT ID, " + title + " AS T FROM " + table.TableName + " ORDER BY ID");
            try
            {
                foreach (Hashtable row in result)
                {
                    cards.Items.Add(new ListViewItem(new[] { row["ID"].ToString(), Convert.ToString(row["T"]) }) { Tag = row["ID"] });
                }
            }
            finally
            {
                result.Close();
            }
        }

        private void OpenForm(IVVCardFormPlugin plugin)
        {
            IFirebirdTable table = SelectedTable;
            if (table == null)
            {
                return;
            }
            var form = plugin.CreateVVForm(project, table) as Form;
            if (form == null)
            {
                return;
            }
            EventHandler activate = (s, e) => { active = (IVVForm)form; UpdateCommands(); };
            form.Activated += activate;
            form.FormClosed += (s, e) =>
            {
                open.Remove(form);
                if (active == form)
                {
                    active = null;
                }
                UpdateCommands();
            };
            open.Add(form);
            form.Show(this);
            activate(form, EventArgs.Empty);
        }

        private void SendCards()
        {
            int[] ids = cards.SelectedItems.Cast<ListViewItem>().Select(i => (int)i.Tag).ToArray();
            if (ids.Length == 0)
            {
                return;
            }
            foreach (IVVReceivable r in Receivables)
            {
                IEnumerable<Form> forms = open.Where(f => f.GetType() == r.FormType);
                foreach (Form f in r.SingleReceive ? forms.Take(1) : forms)
                {
                    ((IReceiveCard)f).ReceiveCard(ids);
                }
            }
        }

        private void UpdateCommands()
        {
            EnableType menus = active == null ? EnableType.None : active.EnableMenus;
            send.Enabled = (menus & EnableType.FilterOpen) != 0;
            save.Enabled = print.Enabled = (menus & EnableType.AllPrint) != 0;
        }

        private class HostUtility : IVVUtility
        {
        }

        [STAThread]
        public static void Main(string[] args)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            using (FbDatabase db = FbDatabase.Open(args.Length > 0 ? args[0] : Path.Combine(folder, "sample.fdb"), Path.Combine(folder, "sample.sql")))
            {
                Application.Run(new HostForm(db));
            }
        }
    }
}
