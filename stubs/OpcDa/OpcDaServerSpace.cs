// Stand-in for OPC DA servers (COM servers on a node that can't run here): serves a node's servers
// and their item address space from an XML file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace OpcDa.StandIn
{
    /// <summary>
    /// The access rights of an OPC item (OPC_READABLE = 1, OPC_WRITEABLE = 2).
    /// </summary>
    public enum OpcAccessRights
    {
        Readable = 1,
        Writable = 2,
        ReadWritable = 3
    }

    /// <summary>
    /// An OPC DA server on a node.
    /// </summary>
    public class OpcServerInfo
    {
        #region Constructors

        /// <summary>
        /// Creates the server of the name (ProgID) and CLSID.
        /// </summary>
        public OpcServerInfo(string name, string clsId)
        {
            Name = name;
            ClsId = clsId;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The server name (ProgID).
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// The server CLSID, "{...}".
        /// </summary>
        public string ClsId { get; }

        #endregion
    }

    /// <summary>
    /// An item of the address space of an OPC DA server.
    /// </summary>
    public class OpcItemInfo
    {
        #region Constructors

        /// <summary>
        /// Creates the item of the id, access rights, VARTYPE code and array flag.
        /// </summary>
        public OpcItemInfo(string itemId, OpcAccessRights accessRights, short varType, bool isArray)
        {
            ItemId = itemId;
            AccessRights = accessRights;
            VarType = varType;
            IsArray = isArray;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The fully qualified item id.
        /// </summary>
        public string ItemId { get; }

        /// <summary>
        /// The access rights of the item.
        /// </summary>
        public OpcAccessRights AccessRights { get; }

        /// <summary>
        /// The canonical data type, a VARTYPE code (2 VT_I2, 3 VT_I4, 4 VT_R4, 8 VT_BSTR, 11 VT_BOOL, ...).
        /// </summary>
        public short VarType { get; }

        /// <summary>
        /// Whether the item is an array of VarType.
        /// </summary>
        public bool IsArray { get; }

        #endregion
    }

    /// <summary>
    /// The OPC DA servers of the nodes and their items, read from the address space file on each call.
    /// </summary>
    public static class OpcDaServerSpace
    {
        #region Constants

        /// <summary>
        /// The environment variable naming the address space file.
        /// </summary>
        public const string FileVariable = "OPCDA_ADDRESS_SPACE";

        private const string LocalNodeName = "localhost";
        private const string SampleFileName = "SampleAddressSpace.xml";

        #endregion

        #region Member Variables

        private static string m_FileName;

        #endregion

        #region Properties

        /// <summary>
        /// The address space file; when not set, the value of the environment variable OPCDA_ADDRESS_SPACE,
        /// else SampleAddressSpace.xml in the application base directory or in its OpcDa subdirectory.
        /// </summary>
        public static string FileName
        {
            get
            {
                if (!string.IsNullOrEmpty(m_FileName))
                {
                    return m_FileName;
                }
                string fileName = Environment.GetEnvironmentVariable(FileVariable);
                if (!string.IsNullOrEmpty(fileName))
                {
                    return fileName;
                }
                // the stubs project copies the sample to OpcDa\ of the output directory
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OpcDa", SampleFileName);
            }
            set
            {
                m_FileName = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The servers of the node (null, empty or "localhost": the local node); empty for an unknown node.
        /// </summary>
        public static IList<OpcServerInfo> GetServers(string nodeName)
        {
            List<OpcServerInfo> servers = new List<OpcServerInfo>();
            XmlElement node = FindNode(nodeName);
            if (node != null)
            {
                foreach (XmlElement server in node.SelectNodes("Server"))
                {
                    servers.Add(new OpcServerInfo(server.GetAttribute("Name"), server.GetAttribute("ClsId")));
                }
            }
            return servers;
        }

        /// <summary>
        /// The items of the server on the node, the server matched by name, else by CLSID;
        /// empty for an unknown node or server.
        /// </summary>
        public static IList<OpcItemInfo> BrowseItems(string nodeName, string serverName, string clsId)
        {
            List<OpcItemInfo> items = new List<OpcItemInfo>();
            XmlElement server = FindServer(FindNode(nodeName), serverName, clsId);
            if (server != null)
            {
                foreach (XmlElement item in server.SelectNodes("Item"))
                {
                    items.Add(ReadItem(item));
                }
            }
            return items;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The Node element of the node name, read from the file; null when unknown.
        /// </summary>
        private static XmlElement FindNode(string nodeName)
        {
            string name = string.IsNullOrEmpty(nodeName) ? LocalNodeName : nodeName.Trim();
            XmlDocument document = new XmlDocument();
            document.Load(FileName);
            foreach (XmlElement node in document.DocumentElement.SelectNodes("Node"))
            {
                if (string.Equals(node.GetAttribute("Name"), name, StringComparison.OrdinalIgnoreCase))
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// The Server element of the node matching the name, else the CLSID; null when none.
        /// </summary>
        private static XmlElement FindServer(XmlElement node, string serverName, string clsId)
        {
            if (node == null)
            {
                return null;
            }
            XmlNodeList servers = node.SelectNodes("Server");
            foreach (XmlElement server in servers)
            {
                if (!string.IsNullOrEmpty(serverName)
                    && string.Equals(server.GetAttribute("Name"), serverName, StringComparison.OrdinalIgnoreCase))
                {
                    return server;
                }
            }
            foreach (XmlElement server in servers)
            {
                if (!string.IsNullOrEmpty(clsId)
                    && string.Equals(server.GetAttribute("ClsId"), clsId, StringComparison.OrdinalIgnoreCase))
                {
                    return server;
                }
            }
            return null;
        }

        /// <summary>
        /// The item of an Item element; a missing AccessRights is ReadWritable, VarType 0, Array false.
        /// </summary>
        private static OpcItemInfo ReadItem(XmlElement item)
        {
            string accessRights = item.GetAttribute("AccessRights");
            string varType = item.GetAttribute("VarType");
            string array = item.GetAttribute("Array");
            return new OpcItemInfo(
                item.GetAttribute("ItemId"),
                accessRights.Length == 0 ? OpcAccessRights.ReadWritable : (OpcAccessRights)Enum.Parse(typeof(OpcAccessRights), accessRights, true),
                varType.Length == 0 ? (short)0 : short.Parse(varType, CultureInfo.InvariantCulture),
                array.Length != 0 && XmlConvert.ToBoolean(array));
        }

        #endregion
    }
}
