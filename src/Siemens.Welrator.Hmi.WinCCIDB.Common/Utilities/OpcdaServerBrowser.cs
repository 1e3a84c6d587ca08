using System;
using System.Windows.Forms;
using OpcDa.StandIn;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    /// <summary>
    /// Called when an OPC server is selected: its name, the node it runs on and its CLSID.
    /// </summary>
    public delegate void OpcServerBrowserCallback(string serverName, string computerName, string clsId);

    /// <summary>
    /// Browses the OPC DA servers of a node: a node name with a Browse button above the list of servers.
    /// </summary>
    public class OpcdaServerBrowser : Siemens.Automation.UI.Controls.UserControl
    {
        #region Member Variables

        private readonly System.Windows.Forms.TextBox m_NodeNameTextBox;
        private readonly Button m_BrowseButton;
        private readonly ListView m_ServerListView;
        private OpcServerBrowserCallback m_Callback;
        private string m_BrowsedNodeName;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the browser and lists the servers of the local node.
        /// </summary>
        public OpcdaServerBrowser()
        {
            // The browser starts on "localhost", and the constructor lists that node's servers
            // immediately.
            m_NodeNameTextBox = new System.Windows.Forms.TextBox { Name = "NodeNameTextBox", Text = "localhost", Dock = DockStyle.Fill };
            m_BrowseButton = new Button { Name = "BrowseButton", Text = "Browse", Dock = DockStyle.Right };
            m_BrowseButton.Click += BrowseButton_Click;
            m_ServerListView = new ListView
            {
                Name = "ServerListView",
                Dock = DockStyle.Fill,
                View = View.Details,
                FullRowSelect = true,
                HideSelection = false,
                MultiSelect = false
            };
            m_ServerListView.Columns.Add("OPC server", 200);
            m_ServerListView.Columns.Add("CLSID", 260);
            m_ServerListView.SelectedIndexChanged += ServerListView_SelectedIndexChanged;

            // The panel takes the button's height, so the node row is one button high.
            System.Windows.Forms.Panel nodePanel = new System.Windows.Forms.Panel { Dock = DockStyle.Top, Height = m_BrowseButton.Height };
            nodePanel.Controls.Add(m_NodeNameTextBox);
            // Docking is laid out from the last added control to the first. The Right-docked
            // button is placed first, and the Fill text box takes the remaining width.
            nodePanel.Controls.Add(m_BrowseButton);

            SuspendLayout();
            // The Fill list view is added before the Top panel, so the panel keeps its row and the
            // list fills the rest.
            Controls.Add(m_ServerListView);
            Controls.Add(nodePanel);
            ResumeLayout(true);

            FillServers();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Registers the callback called when a server is selected.
        /// </summary>
        public void RegisterCallback(OpcServerBrowserCallback callback)
        {
            // Only one callback is held. Registering again replaces it, and null stops
            // notifications.
            m_Callback = callback;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Lists the servers of the node in the node name text box, and keeps that node for the
        /// selected server.
        /// </summary>
        private void FillServers()
        {
            // If GetServers throws, the exception leaves FillServers, but the finally block still
            // ends the update.
            m_ServerListView.BeginUpdate();
            try
            {
                m_ServerListView.Items.Clear();
                // The node name is captured at browse time, so a selection reports the node that
                // was browsed, even if the text box was edited afterwards.
                m_BrowsedNodeName = m_NodeNameTextBox.Text.Trim();
                foreach (OpcServerInfo server in OpcDaServerSpace.GetServers(m_BrowsedNodeName))
                {
                    ListViewItem listItem = new ListViewItem(new[] { server.Name, server.ClsId });
                    // The Tag keeps the server object, so selection reads its name and CLSID
                    // without parsing the columns.
                    listItem.Tag = server;
                    m_ServerListView.Items.Add(listItem);
                }
            }
            finally
            {
                m_ServerListView.EndUpdate();
            }
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            FillServers();
        }

        private void ServerListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection is cleared. With nothing
            // selected, no callback is made.
            if (m_ServerListView.SelectedItems.Count == 0)
            {
                return;
            }
            OpcServerInfo server = m_ServerListView.SelectedItems[0].Tag as OpcServerInfo;
            if (server != null && m_Callback != null)
            {
                m_Callback(server.Name, m_BrowsedNodeName, server.ClsId);
            }
        }

        #endregion
    }
}
