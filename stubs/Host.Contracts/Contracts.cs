// Stand-in for the host program's plug-in types: the host is not part of this repository, so
// this file declares only what the chart plug-in uses. stubs/Host implements them over Firebird.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvreMex.Plugin
{
    /// <summary>
    /// A plug-in that opens a form for a table of the project's database.
    /// </summary>
    public interface IVVCardFormPlugin
    {
        string PluginName { get; }
        Image PluginIcon { get; }
        UserControl SidePanel { get; }
        IVVForm CreateVVForm(TreeNode pnode, IFirebirdTable table);
    }

    /// <summary>
    /// A plug-in whose open forms of FormType take the cards the user sends.
    /// </summary>
    public interface IVVReceivable
    {
        bool SingleReceive { get; }
        Type FormType { get; }
        void GetUtility(IVVUtility u);
    }

    /// <summary>
    /// The host's services handed to a receivable plug-in.
    /// </summary>
    public interface IVVUtility
    {
    }

    /// <summary>
    /// A form the host shows and drives through its menus.
    /// </summary>
    public interface IVVForm
    {
        ToolStrip MainToolStrip { get; }
        ToolStrip SubToolStrip { get; }
        StatusStrip StatusStrip { get; }
        TreeNode ProjectNode { get; }
        EnableType EnableMenus { get; }
        void OnClickSave(bool saveas);
        void OnClickPrint();
    }

    public interface IReceiveCard
    {
        void ReceiveCard(int[] indexes);
    }

    /// <summary>
    /// The host menus a form enables.
    /// </summary>
    [Flags]
    public enum EnableType
    {
        None = 0,
        FilterOpen = 1,
        AllPrint = 2,
    }

    /// <summary>
    /// Roles a table's fields can be given.
    /// </summary>
    [Flags]
    public enum DBAttrType
    {
        TitleField = 1,
        CategoryName = 2,
        Date1 = 4,
    }

    /// <summary>
    /// A column and its Firebird type name (LONG, DOUBLE, INT64, VARYING, TIMESTAMP...).
    /// </summary>
    public struct FbFieldData
    {
        public string fieldname;
        public string type;
    }

    public interface IFirebirdTable
    {
        string TableName { get; }
        string EditPath { get; }
        IFirebird IFirebird { get; }
        FbFieldData[] GetTableFields();
        string GetAliasName(string fieldname);
        Dictionary<DBAttrType, string> GetAttributedParts(DBAttrType types);
        string GetReferenceComboTableName(string fieldname);
        IFbResult EnumIndexes();
    }

    /// <summary>
    /// The project's database.
    /// </summary>
    public interface IFirebird
    {
        IFirebirdTable CreateIFirebirdTable(string tablename);
        IFbResult ExecCommand(string sql);
        object ExecScalar(string sql);
    }

    /// <summary>
    /// Result rows, each a Hashtable keyed by column name; Close releases them.
    /// </summary>
    public interface IFbResult : IEnumerable
    {
        void Close();
    }
}

namespace EvreMex.Plugin.Properties
{
    /// <summary>
    /// The host's shared strings.
    /// </summary>
    public static class Resources
    {
        public static string str_WebImageFilter
        {
            get { return "Image files (*.png;*.jpg;*.jpeg;*.gif;*.bmp)|*.png;*.jpg;*.jpeg;*.gif;*.bmp"; }
        }

        public static string str_AllFilesFilter
        {
            get { return "All files (*.*)|*.*"; }
        }

        public static string str_Information
        {
            get { return "Information"; }
        }
    }
}
