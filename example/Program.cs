/*
 * Reads the plug-in's registration, builds the object tree and a host over it, then applies the
 * command-line options in the order given. With --export it prints the tree's XML to standard
 * output and exits. Otherwise it opens a window in which choosing a listed object asks the host to
 * edit it, and the host's ViewOpened event replaces the shown view.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;
using OpcDa.StandIn;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;

[assembly: InternalsVisibleTo("OPCDataAccess.Tests")]

namespace OPCDataAccess.Example
{
    /// <summary>
    /// The example host: reads the plug-in's registration, builds the object tree and lists its
    /// objects; opening one sends "Application.EditObject" to its command target, whose view is
    /// shown beside the list.
    /// Options: --opc FILE (OPC DA address space), --import FILE, --export.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The registration file that ships with the plug-in.
        /// </summary>
        public static readonly string RegistrationFile =
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OPCDataAccess.Registration.xml");

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the thread that runs the message
        /// loop.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            Registration registration = Registration.Load(RegistrationFile);
            ExampleModel model = new ExampleModel(registration);
            EngineeringHost host = new EngineeringHost(registration);
            bool export = false;
            // --opc and --import take the next argument as their value by advancing i, so the loop
            // skips that value.
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--opc":
                        OpcDaServerSpace.FileName = Path.GetFullPath(args[++i]);
                        break;
                    case "--import":
                        XmlDocument document = new XmlDocument();
                        document.Load(args[++i]);
                        model.Import(document);
                        break;
                    // Export only sets a flag and runs after all options are read, so "--export
                    // --import a.xml" still prints the imported values.
                    case "--export":
                        export = true;
                        break;
                    // Any unknown argument ends with exit code 2 before the window opens or
                    // anything is exported.
                    default:
                        Console.Error.WriteLine("usage: OPCDataAccess.Example [--opc FILE] [--import FILE] [--export]");
                        return 2;
                }
            }
            if (export)
            {
                // The XML goes to Console.Out, indented and without an XML declaration.
                XmlWriterSettings settings = new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true };
                using (XmlWriter writer = XmlWriter.Create(Console.Out, settings))
                {
                    model.Export().Save(writer);
                }
                // Ends the output with a newline after the closing root tag.
                Console.WriteLine();
                return 0;
            }
            Application.EnableVisualStyles();
            Application.Run(CreateWindow(model, host));
            return 0;
        }

        /// <summary>
        /// The window: the objects on the left, the opened view on the right; a view that another
        /// replaces is disposed.
        /// </summary>
        internal static Form CreateWindow(ExampleModel model, EngineeringHost host)
        {
            Form window = new Form { Text = "OPC DataAccess - example host", Size = new Size(1280, 760) };
            Panel viewPanel = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            // DisplayMember makes the list show each object's Name property.
            ListBox objectList = new ListBox { Dock = DockStyle.Left, Width = 220, DisplayMember = "Name" };
            foreach (CoreObject coreObject in model.EditableObjects)
            {
                objectList.Items.Add(coreObject);
            }
            host.ViewOpened += (sender, e) =>
            {
                // Disposing a control removes it from its parent's Controls, so the count drops
                // each pass and the loop ends once the old view is gone.
                while (viewPanel.Controls.Count > 0)
                {
                    viewPanel.Controls[0].Dispose();
                }
                e.View.Dock = DockStyle.Fill;
                viewPanel.Controls.Add(e.View);
                window.Text = "OPC DataAccess - " + e.ViewName;
            };
            // Double-click and Enter share this handler, which does nothing when no item is
            // selected.
            EventHandler open = delegate
            {
                if (objectList.SelectedItem != null)
                {
                    host.EditObject((CoreObject)objectList.SelectedItem);
                }
            };
            objectList.DoubleClick += open;
            objectList.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) open(sender, e); };
            // Windows Forms docks the last-added control first, so the list takes the left edge
            // and the panel fills the rest.
            window.Controls.Add(viewPanel);
            window.Controls.Add(objectList);
            return window;
        }
    }
}
