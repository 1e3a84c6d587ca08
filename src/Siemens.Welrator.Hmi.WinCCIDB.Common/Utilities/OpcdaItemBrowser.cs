using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OpcDa.StandIn;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    /// <summary>
    /// Browses the items of an OPC DA server: the server name above the list of its items.
    /// </summary>
    public class OpcdaItemBrowser : Siemens.Automation.UI.Controls.UserControl
    {
        #region Delegates

        /// <summary>
        /// Called when an item is selected: its id, access rights ("readable", "writable" or
        /// "readable, writable"), data type name and whether it is an array.
        /// </summary>
        public delegate void OpcItemBrowserClickCallback(string itemId, string accessRights, string dataType, bool array);

        #endregion

        #region Member Variables

        private readonly System.Windows.Forms.Label m_ServerLabel;
        private readonly ListView m_ItemListView;
        private OpcItemBrowserClickCallback m_Callback;
        private string m_ServerName;
        private string m_NodeName;
        private string m_ClassId;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the browser and lists the items of the server (matched by name, else by CLSID) on the node.
        /// </summary>
        public OpcdaItemBrowser(string serverName, string nodeName, string classId, ICoreObject coreObject, IWorkingContext workingContext)
        {
            m_ServerLabel = new System.Windows.Forms.Label { Name = "ServerLabel", Dock = DockStyle.Top, AutoSize = false, Height = 20 };
            m_ItemListView = new ListView
            {
                Name = "ItemListView",
                Dock = DockStyle.Fill,
                View = View.Details,
                FullRowSelect = true,
                HideSelection = false,
                MultiSelect = false
            };
            m_ItemListView.Columns.Add("Item ID", 240);
            m_ItemListView.Columns.Add("Access rights", 110);
            m_ItemListView.Columns.Add("Data type", 80);
            m_ItemListView.Columns.Add("Array", 50);
            m_ItemListView.SelectedIndexChanged += ItemListView_SelectedIndexChanged;

            SuspendLayout();
            Controls.Add(m_ItemListView);
            Controls.Add(m_ServerLabel);
            ResumeLayout(true);

            UpdateOpcdaItemBrowser(serverName, nodeName, classId, coreObject, workingContext);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Registers the callback called when an item is selected.
        /// </summary>
        public void OpcRegisterCallBack(OpcItemBrowserClickCallback callback)
        {
            m_Callback = callback;
        }

        /// <summary>
        /// Takes the new server, node and CLSID and lists the server's items again.
        /// </summary>
        public void UpdateOpcdaItemBrowser(string serverName, string nodeName, string classId, ICoreObject coreObject, IWorkingContext workingContext)
        {
            m_ServerName = serverName;
            m_NodeName = nodeName;
            m_ClassId = classId;
            FillItems();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Shows the server name and lists its items.
        /// </summary>
        private void FillItems()
        {
            m_ServerLabel.Text = m_ServerName;
            string[] dataTypes = ServerConnectionManager.SingletonInstance.DataTypeList();
            m_ItemListView.BeginUpdate();
            try
            {
                m_ItemListView.Items.Clear();
                foreach (OpcItemInfo item in OpcDaServerSpace.BrowseItems(m_NodeName, m_ServerName, m_ClassId))
                {
                    ListViewItem listItem = new ListViewItem(new[]
                    {
                        item.ItemId,
                        AccessRightsText(item.AccessRights),
                        DataTypeText(dataTypes, item.VarType),
                        item.IsArray.ToString()
                    });
                    listItem.Tag = item;
                    m_ItemListView.Items.Add(listItem);
                }
            }
            finally
            {
                m_ItemListView.EndUpdate();
            }
        }

        /// <summary>
        /// "readable", "writable" or "readable, writable".
        /// </summary>
        private static string AccessRightsText(OpcAccessRights accessRights)
        {
            switch (accessRights)
            {
                case OpcAccessRights.Readable:
                    return "readable";
                case OpcAccessRights.Writable:
                    return "writable";
                default:
                    return "readable, writable";
            }
        }

        /// <summary>
        /// The data type name of the VARTYPE code; the code itself when the list has no name for it.
        /// </summary>
        private static string DataTypeText(IList<string> dataTypes, short varType)
        {
            return varType >= 0 && varType < dataTypes.Count ? dataTypes[varType] : varType.ToString();
        }

        private void ItemListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_ItemListView.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem listItem = m_ItemListView.SelectedItems[0];
            OpcItemInfo item = listItem.Tag as OpcItemInfo;
            if (item != null && m_Callback != null)
            {
                m_Callback(item.ItemId, listItem.SubItems[1].Text, listItem.SubItems[2].Text, item.IsArray);
            }
        }

        #endregion
    }
}
