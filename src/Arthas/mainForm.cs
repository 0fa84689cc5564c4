using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;


namespace Arthas
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Delegado que recibe un texto.
        /// </summary>
        /// <param name="text">Texto a agregar.</param>
        private delegate void Del(String text);
        
        // Objeto TreeNode assecor para establecer que accion tomar de acuerdo al TreeNode seleccionado.
        private TreeNode currentNode;

        /// <param name="text">Texto a escribir</param>
        private void printToMonitor(String text)
        {
            
        }

        private delegate void TreeNode_ClickDelegate();

        /// <summary>
        /// Contructor del formulario principal
        /// </summary>
        public mainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Evento disparado al seleccionar un TreeNode para mostrar las propiedades.
        /// </summary>
        /// <param name="sender">TreeNode </param>
        /// <param name="e"></param>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {

            // Clearing first keeps only one properties panel on the page; the panels stay owned by
            // their controllers, which keep them for the next selection.
            properiesTabPage.Controls.Clear();
   
            // Node.Name is the type key: "COM", "tcp" and "dnp3server" must match the names set
            // when the nodes are made, and each branch casts Tag to that node's controller type.
            // The root node and "DNP3" nodes match no branch and leave the page empty.
            if (string.Equals(e.Node.Name, "COM"))
            {
                properiesTabPage.Controls.Add(((SerialCommChannelController)e.Node.Tag).PropertiesPanel);
            }
            else if (string.Equals(e.Node.Name, "tcp")) 
            {
                properiesTabPage.Controls.Add(((TcpIpCommChannelController)e.Node.Tag).PropertiesPanel);
            }
            else if (string.Equals(e.Node.Name, "dnp3server"))
            {
                properiesTabPage.Controls.Add(((DNP3ServerController)e.Node.Tag).PropertiesPanel);
            }
        }
  

        private void contextMenuStripArthas_Opening(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Evento que se dispara al apretar el Menú Item "Agregar COM"
        /// </summary>
        /// <param name="sender">Menú Item</param>
        /// <param name="e"></param>
        private void addComMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode serialNode = new TreeNode("COM");
            serialNode.ContextMenuStrip = comChannelPopUp;
            serialNode.Name = "COM";
            serialNode.ImageIndex = 1;
            serialNode.SelectedImageIndex = 1;
            serialNode.Tag = new SerialCommChannelController();
            // Each channel's main panel goes into the tab control when the node is created; the
            // tab order follows node creation order.
            mainTabControl.Controls.Add(((SerialCommChannelController)serialNode.Tag).MainPanel);
            arthasTreeView.Nodes[0].Nodes.Add(serialNode);
            arthasTreeView.ExpandAll();
        }

        /// <summary>
        /// Evento disparado al selecciona cualquier nodo del Tree Node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">TreeNodeMouseEventArgs</param>
        private void arthasTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // NodeMouseClick fires for right clicks as well, so the context menu handlers read the
            // node the menu was opened on from here.
            if (e.Node != currentNode)
            {
                currentNode = e.Node;
            }
        }

        /// <summary>
        /// Agrega un nodo de driver DNP3 bajo el nodo raíz.
        /// </summary>
        /// <param name="sender">Elemento del menú de contexto.</param>
        /// <param name="e"></param>
        private void AddSlaveDNP3StripMenuItem_Click(object sender, EventArgs e)
        {
            // This node gets no Tag or tab, so AfterSelect shows nothing for it.
            TreeNode dnp3Node = new TreeNode("DNP3 Driver");
            dnp3Node.ContextMenuStrip = dnp3DriverPopUp;
            dnp3Node.ImageIndex = 1;
            dnp3Node.Name = "DNP3";
            dnp3Node.SelectedImageIndex = 1;

            arthasTreeView.Nodes[0].Nodes.Add(dnp3Node);
            arthasTreeView.ExpandAll();
        }

        private void addDnp3SlaveOption_Click(object sender, EventArgs e)
        {

        }

        private void tabPage2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Evento disparado por la opción de eliminar del menú de contexto del canal.
        /// </summary>
        /// <param name="sender">Elemento del menú de contexto</param>
        /// <param name="e"></param>
        private void removeComItem_Click(object sender, EventArgs e)
        {
            // This runs before Remove(), since a detached node reports Index 0; tabs are added in
            // creation order, one per channel, so the tab's position counts only the channel nodes
            // (those with a Tag) before this one; a DNP3 driver node has no tab.
            mainTabControl.Controls.RemoveAt(currentNode.Parent.Nodes.Cast<TreeNode>().Take(currentNode.Index).Count(n => n.Tag != null));
            currentNode.Remove();
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void addTcpIpChannelMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode tcpIpNode = new TreeNode("TCP/IP Channel");
            tcpIpNode.ContextMenuStrip = comChannelPopUp;
            tcpIpNode.Name = "tcp";
            // Index 10 in arthasTreeImageList is "lan.bmp".
            tcpIpNode.ImageIndex = 10;
            tcpIpNode.SelectedImageIndex = 10;
            // This controller also receives its own tree node.
            tcpIpNode.Tag = new TcpIpCommChannelController( tcpIpNode);
            mainTabControl.Controls.Add(((TcpIpCommChannelController)tcpIpNode.Tag).MainPanel);
            arthasTreeView.Nodes[0].Nodes.Add(tcpIpNode);
            arthasTreeView.ExpandAll();

        }

        private void addDNP3ServerStrip_Click(object sender, EventArgs e)
        {
            TreeNode treeNode = new TreeNode("DNP3 Server");
            treeNode.Name = "dnp3server";
            // Index 9 is "server.bmp".
            treeNode.ImageIndex = 9;
            treeNode.SelectedImageIndex = 9;


            // currentNode is set only by a mouse click, so it can be null here or name a node
            // other than the selected one; only "COM" and "tcp" get a controller, and any other
            // name leaves Tag null.
            switch (currentNode.Name) {
                case "COM":
                    // The server shares the channel's Channel object; the first argument is always
                    // 0 here.
                    DNP3ServerController serverController1 = new DNP3ServerController(0, ((SerialCommChannelController)currentNode.Tag).Channel, treeNode);
                    treeNode.Tag = serverController1;
                    ((SerialCommChannelController)currentNode.Tag).MainPanel.Add(serverController1.MainPanel);
                    break;
                case "tcp":
                    DNP3ServerController serverController2 = new DNP3ServerController(0, ((TcpIpCommChannelController)currentNode.Tag).Channel, treeNode);
                    treeNode.Tag = serverController2;
                    ((TcpIpCommChannelController)currentNode.Tag).MainPanel.Add(serverController2.MainPanel);
                    break;
            
            }

            
            // The child node is added after the switch, so its Tag is already set by the time
            // AfterSelect can run for it.
            currentNode.Nodes.Add(treeNode);
            arthasTreeView.ExpandAll();
            mainTabControl.Refresh();
            
        }
    }
}
