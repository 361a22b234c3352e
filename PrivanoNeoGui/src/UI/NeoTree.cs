/*
 * Builds the main screen's trees. NeoTree wraps a TreeView and a context menu, and each subclass
 * fills it in Build and picks, in IsTarget, the node to select again. Every node carries a
 * NeoTreeNodeInfo in its Tag, and every selection path ends in select, which copies that info into
 * the Common singleton's NeoSelected* fields, where other screens read the current choice. RePaint
 * clears and rebuilds the whole tree, so the Neo* target properties must be set before it is
 * called. NeoTreeUser lists protocols, users and files from DataSets; NeoTreeAfp lists flows with
 * their schedules and file monitors from XML settings.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Privano.Neo.UI
{
    /// <summary>
    /// ツリーのノードが表す設定
    /// </summary>
    public class NeoTreeNodeInfo
    {
        public Common.IconType IconType;
        public Common.FlowType FlowType;
        /// <summary>
        /// All strings start empty, so select never copies null into Common for a field that a node
        /// leaves unset.
        /// </summary>
        public string Protocol = string.Empty, User = string.Empty, File = string.Empty, SendOrReceive = string.Empty, Flow = string.Empty, Schedule = string.Empty, FileMonitor = string.Empty;
    }

    /// <summary>
    /// メイン画面のツリー(コンテキストメニュー付き)。選択したノードを Common の NeoSelected* に設定する
    /// </summary>
    public abstract class NeoTree : UserControl
    {
        /// <summary>
        /// Same shape as System.EventHandler. Inside NeoTree and its subclasses the name
        /// EventHandler means this delegate.
        /// </summary>
        public delegate void EventHandler(object sender, System.EventArgs e);
        public delegate void TreeNodeMouseClickEventHandler(object sender, TreeNodeMouseClickEventArgs e);

        public event TreeNodeMouseClickEventHandler NodeMouseClick;
        public event TreeNodeMouseClickEventHandler NodeMouseDoubleClick;
        public event EventHandler MenuEditClick, MenuCopyClick, MenuDeleteClick, MenuExecuteClick;

        protected readonly TreeView tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        protected readonly ContextMenuStrip menu = new ContextMenuStrip();
        private readonly ToolStripMenuItem editItem, copyItem, deleteItem, executeItem;

        protected NeoTree()
        {
            Controls.Add(tree);
            // Setting SelectedNode here makes any button select the clicked node, the right one
            // included, so Common already holds that node when a context menu item runs.
            tree.NodeMouseClick += (s, e) => { tree.SelectedNode = e.Node; select(e.Node); NodeMouseClick?.Invoke(this, e); };
            // Only Common is updated here. The TreeView's own selection is not set by this
            // handler.
            tree.NodeMouseDoubleClick += (s, e) => { select(e.Node); NodeMouseDoubleClick?.Invoke(this, e); };
            // Each item reads its event through a lambda at click time, so handlers attached after
            // construction are still called. Passing the event's value here would capture null.
            editItem = AddMenu("設定", () => MenuEditClick);
            copyItem = AddMenu("コピー", () => MenuCopyClick);
            deleteItem = AddMenu("削除", () => MenuDeleteClick);
            executeItem = AddMenu("実行", () => MenuExecuteClick);
            tree.ContextMenuStrip = menu;
        }

        /// <summary>
        /// Items are appended in call order. The base constructor runs first, so the four shared
        /// items always come before a subclass's items.
        /// </summary>
        protected ToolStripMenuItem AddMenu(string text, Func<EventHandler> handler)
        {
            var item = new ToolStripMenuItem(text);
            item.Click += (s, e) => handler()?.Invoke(this, e);
            menu.Items.Add(item);
            return item;
        }

        /// <summary>
        /// False detaches the whole menu from the tree; true attaches the same menu again with its
        /// items unchanged.
        /// </summary>
        public bool NeoContextMenuVisible { get { return tree.ContextMenuStrip != null; } set { tree.ContextMenuStrip = value ? menu : null; } }
        /// <summary>
        /// Available is used instead of Visible so the getter returns the stored setting even while
        /// the menu is closed.
        /// </summary>
        public bool EditSettingMenuVisible { get { return editItem.Available; } set { editItem.Available = value; } }
        public bool EditCopyMenuVisible { get { return copyItem.Available; } set { copyItem.Available = value; } }
        public bool EditDeleteMenuVisible { get { return deleteItem.Available; } set { deleteItem.Available = value; } }
        public bool ExecuteMenuVisible { get { return executeItem.Available; } set { executeItem.Available = value; } }
        public string NeoProtocol { get; set; }
        public string NeoUser { get; set; }
        public string NeoRootTreeName { get; set; }
        public int LicenseJX { get; set; }
        public int LicenseZgn { get; set; }

        public TreeNode SelectedNode
        {
            get { return tree.SelectedNode; }
            set { tree.SelectedNode = value; }
        }

        public TreeNodeCollection Nodes
        {
            get { return tree.Nodes; }
        }

        /// <summary>
        /// ルートを選択する
        /// </summary>
        public void SelectedRoot()
        {
            // On an empty tree nothing happens and Common keeps its previous values.
            if (tree.Nodes.Count > 0)
            {
                tree.SelectedNode = tree.Nodes[0];
                select(tree.Nodes[0]);
            }
        }

        /// <summary>
        /// 位置のノード(無ければ選択中のノード)を選択し直す
        /// </summary>
        public void SelectedIcon(int x, int y)
        {
            // When no node is at the point, the current selection is kept but still copied into
            // Common. With no selection at all, select(null) sets Common to IconType None.
            tree.SelectedNode = tree.GetNodeAt(x, y) ?? tree.SelectedNode;
            select(tree.SelectedNode);
        }

        /// <summary>
        /// 設定からツリーを作り直し、Neo* のノードを選択する
        /// </summary>
        public void RePaint(Form owner)
        {
            // BeginUpdate and EndUpdate keep the tree from redrawing on every Add during the
            // rebuild.
            tree.BeginUpdate();
            tree.Nodes.Clear();
            TreeNode root = AddNode(tree.Nodes, NeoRootTreeName, new NeoTreeNodeInfo { IconType = Common.IconType.Root });
            Build(root);
            tree.ExpandAll();
            // Only the root's descendants are searched, in pre-order, and LastOrDefault keeps the
            // last match. If two nodes match, the one built later wins.
            TreeNode found = root.Nodes.Cast<TreeNode>().SelectMany(all).LastOrDefault(IsTarget);
            // With no match, for example when the Neo* targets are empty, the root is selected.
            tree.SelectedNode = found ?? root;
            tree.EndUpdate();
            // Runs after EndUpdate, so Common is refreshed even if the selected node's position is
            // unchanged.
            select(tree.SelectedNode);
        }

        private static System.Collections.Generic.IEnumerable<TreeNode> all(TreeNode node)
        {
            // Pre-order: the node itself, then each child's subtree in turn.
            return new[] { node }.Concat(node.Nodes.Cast<TreeNode>().SelectMany(all));
        }

        protected static TreeNode AddNode(TreeNodeCollection nodes, string text, NeoTreeNodeInfo info)
        {
            TreeNode node = nodes.Add(text ?? string.Empty);
            node.Tag = info;
            // The image follows the enum's numeric value. NeoTreeUser overrides this for file
            // nodes afterwards.
            node.ImageIndex = (int)info.IconType;
            return node;
        }

        protected static bool Matches(string wanted, string value)
        {
            // An empty wanted value matches only an empty or null value, so Matches(null, "") is
            // true. Otherwise the comparison is exact and case-sensitive: Matches("a", "A") is
            // false.
            return string.IsNullOrEmpty(wanted) ? string.IsNullOrEmpty(value) : wanted.Equals(value);
        }

        protected abstract void Build(TreeNode root);

        protected abstract bool IsTarget(TreeNode node);

        private void select(TreeNode node)
        {
            // Every node built through AddNode has a NeoTreeNodeInfo Tag, which this cast relies
            // on. A null node resets Common to IconType None with empty strings.
            NeoTreeNodeInfo info = node == null ? new NeoTreeNodeInfo { IconType = Common.IconType.None } : (NeoTreeNodeInfo)node.Tag;
            Common common = Common.GetInstance();
            common.NeoSelectedIconType = info.IconType;
            common.NeoSelectedProtocol = info.Protocol;
            common.NeoSelectedUser = info.User;
            common.NeoSelectedFile = info.File;
            common.NeoSelectedFlow = info.Flow;
            common.NeoSelectedSchedule = info.Schedule;
            common.NeoSelectedFileMonitor = info.FileMonitor;
            // User-tree nodes never set FlowType, so their nodes put the enum's default value
            // here.
            common.NeoParentFlowType = info.FlowType;
        }
    }

    /// <summary>
    /// 利用者ツリー: ルート - JX・全銀 - 利用者 - 送信・受信・ボックス受信ファイル
    /// </summary>
    public class NeoTreeUser : NeoTree
    {
        public event EventHandler MenuNewUserClick, MenuNewJXUserClick, MenuNewZGNUserClick, MenuNewSendClick, MenuNewReceiveClick;

        private readonly ToolStripMenuItem newUserItem, newSendItem, newReceiveItem;

        public NeoTreeUser()
        {
            // The parent item still raises MenuNewUserClick when clicked. Its JX and 全銀 submenu
            // entries raise their own events.
            newUserItem = AddMenu("新規ユーザ登録", () => MenuNewUserClick);
            newUserItem.DropDownItems.Add("JX", null, (s, e) => MenuNewJXUserClick?.Invoke(this, e));
            newUserItem.DropDownItems.Add("全銀", null, (s, e) => MenuNewZGNUserClick?.Invoke(this, e));
            newSendItem = AddMenu("新規送信ファイル登録", () => MenuNewSendClick);
            newReceiveItem = AddMenu("新規受信ファイル登録", () => MenuNewReceiveClick);
        }

        public DataSet DstUser { get; set; }
        public DataSet DstFile { get; set; }
        public DataSet DstZgn { get; set; }
        public string NeoFile { get; set; }
        public string NeoSendOrReceive { get; set; }
        public string NeoSelectedProtocol { get; set; }
        public int NeoImageIndex { get; set; }
        public bool NewUserMenuVisible { get { return newUserItem.Available; } set { newUserItem.Available = value; } }
        public bool NewSendFileMenuVisible { get { return newSendItem.Available; } set { newSendItem.Available = value; } }
        public bool NewReceiveFileMenuVisible { get { return newReceiveItem.Available; } set { newReceiveItem.Available = value; } }

        protected override void Build(TreeNode root)
        {
            // Without both DataSets the tree keeps only the root node.
            if (DstUser == null || DstFile == null)
            {
                return;
            }
            // JX is always built before ZGN, and both protocol nodes are added even when they have
            // no users.
            foreach (var folder in new[] { Tuple.Create(Common.Protocol.JXC, Common.IconType.JX, LicenseJX), Tuple.Create(Common.Protocol.ZGN, Common.IconType.ZGN, LicenseZgn) })
            {
                string protocol = folder.Item1.ToString();
                TreeNode protocolNode = AddNode(root.Nodes, Common.GetProtocolName(folder.Item1), new NeoTreeNodeInfo { IconType = folder.Item2, Protocol = protocol });
                // The Protocol filter uses the enum member's name, which must match the Protocol
                // column text in the User table.
                foreach (DataRow user in DstUser.Tables["User"].Select(string.Format("Protocol = '{0}'", protocol)))
                {
                    string userName = (string)user["User"];
                    TreeNode userNode = AddNode(protocolNode.Nodes, userName, new NeoTreeNodeInfo { IconType = Common.IconType.User, Protocol = protocol, User = userName });
                    // Single quotes in the user name are doubled for the DataTable filter syntax,
                    // so a'b becomes 'a''b'.
                    foreach (DataRow file in DstFile.Tables["File"].Select(string.Format("Protocol = '{0}' AND User = '{1}'", protocol, userName.Replace("'", "''"))))
                    {
                        string sendOrReceive = Common.TryParseString(file["SendOrReceive"]);
                        // Only Send and BoxReceive are tested. Any other value, empty included, is
                        // shown as a receive file.
                        Common.IconType iconType = sendOrReceive == Common.SendOrReceive.Send.ToString() ? Common.IconType.SendFile
                            : sendOrReceive == Common.SendOrReceive.BoxReceive.ToString() ? Common.IconType.ReceiveBox : Common.IconType.ReceiveFile;
                        TreeNode fileNode = AddNode(userNode.Nodes, (string)file["File"], new NeoTreeNodeInfo { IconType = iconType, Protocol = protocol, User = userName, File = (string)file["File"], SendOrReceive = sendOrReceive });
                        // Replaces the image set by AddNode: 15 for send files and 17 for every
                        // other file node. IsTarget compares NeoImageIndex against these values.
                        fileNode.ImageIndex = iconType == Common.IconType.SendFile ? 15 : 17;
                    }
                }
            }
        }

        protected override bool IsTarget(TreeNode node)
        {
            var info = (NeoTreeNodeInfo)node.Tag;
            // NeoUser must be set. NeoFile empty targets the user node itself, since only its File
            // is empty, while a set NeoFile targets that file node. NeoImageIndex 0 skips the
            // image test. Protocol is not compared, so a user of the same name under JX and ZGN
            // matches twice and the ZGN node, built later, wins.
            return info.IconType != Common.IconType.JX && info.IconType != Common.IconType.ZGN && !string.IsNullOrEmpty(NeoUser)
                && Matches(NeoUser, info.User) && Matches(NeoFile, info.File) && (NeoImageIndex == 0 || string.IsNullOrEmpty(info.File) || node.ImageIndex == NeoImageIndex);
        }
    }

    /// <summary>
    /// フローツリー: ルート - フロー(Settings\Afp\Index.xml) - スケジュール・ファイル監視
    /// </summary>
    public class NeoTreeAfp : NeoTree
    {
        public event EventHandler MenuNewFlowClick, MenuNewScheduleClick, MenuNewFileMonitorClick, MenuReExecuteClick, MenuFilterOnClick, MenuFilterOffClick;

        private readonly ToolStripMenuItem newFlowItem, newScheduleItem, newFileMonitorItem, reExecuteItem, filterOnItem, filterOffItem;

        public NeoTreeAfp()
        {
            newFlowItem = AddMenu("新規フロー登録", () => MenuNewFlowClick);
            newScheduleItem = AddMenu("新規スケジュール登録", () => MenuNewScheduleClick);
            newFileMonitorItem = AddMenu("新規ファイル監視登録", () => MenuNewFileMonitorClick);
            reExecuteItem = AddMenu("再実行", () => MenuReExecuteClick);
            filterOnItem = AddMenu("フィルタリング", () => MenuFilterOnClick);
            filterOffItem = AddMenu("フィルタリング解除", () => MenuFilterOffClick);
        }

        public string NeoFlow { get; set; }
        public string NeoSchedule { get; set; }
        public string NeoFileMonitor { get; set; }
        public int LicenseBasic { get; set; }
        public bool NewFlowMenuVisible { get { return newFlowItem.Available; } set { newFlowItem.Available = value; } }
        public bool NewScheduleVisible { get { return newScheduleItem.Available; } set { newScheduleItem.Available = value; } }
        public bool NewFileMonitorVisible { get { return newFileMonitorItem.Available; } set { newFileMonitorItem.Available = value; } }
        public bool ReExecuteMenuVisible { get { return reExecuteItem.Available; } set { reExecuteItem.Available = value; } }
        public bool FilterOnVisible { get { return filterOnItem.Available; } set { filterOnItem.Available = value; } }
        public bool FilterOffVisible { get { return filterOffItem.Available; } set { filterOffItem.Available = value; } }

        /// <summary>
        /// フローの種類のノード種別
        /// </summary>
        public static Common.FlowType GetFlowType(ApplicationFlowTypes type, string user)
        {
            // The checks run in order. A flow with no user is Wild whatever its type.
            // WithSendingTransmission must match exactly, so a combined value that includes it
            // falls through to the bit tests, and ByBox is tested before
            // WithReceivingTransmission: with a user, ByBox plus WithReceivingTransmission gives
            // FlowBox.
            if (string.IsNullOrEmpty(user))
            {
                return Common.FlowType.Wild;
            }
            if (type == ApplicationFlowTypes.WithSendingTransmission)
            {
                return Common.FlowType.SendFileOfFlow;
            }
            if ((type & ApplicationFlowTypes.ByBox) != 0)
            {
                return Common.FlowType.FlowBox;
            }
            return (type & ApplicationFlowTypes.WithReceivingTransmission) != 0 ? Common.FlowType.ReceiveFileOfFlow : Common.FlowType.NoFileOfFlow;
        }

        protected override void Build(TreeNode root)
        {
            // Both settings files are read once per Build, not once for each flow.
            XElement[] schedules = read(Path.Combine(Common.GetNeoRoot(), Privano.Neo.Schedule.Da.Utility.SETTING_PATH_SCHEDULE, Privano.Neo.Schedule.Da.Utility.FILENAME_SCHEDULE_SETTING));
            XElement[] monitors = read(Privano.Neo.FileMonitor.Biz.Watch.SettingPath);
            foreach (XElement flow in new Privano.Neo.Afp.DataAccess.AfpDa().CheckIndex().Root.Elements("Setting"))
            {
                ApplicationFlowTypes type;
                // A missing or unparsable Type leaves type at the enum's default value.
                Enum.TryParse((string)flow.Element("Type"), out type);
                var info = new NeoTreeNodeInfo { Protocol = (string)flow.Element("Protocol") ?? string.Empty, User = (string)flow.Element("User") ?? string.Empty, Flow = (string)flow.Element("Name") };
                info.FlowType = GetFlowType(type, info.User);
                // Every non-Wild FlowType must have an IconType member of the same name, or
                // Enum.Parse throws ArgumentException and the build stops.
                info.IconType = info.FlowType == Common.FlowType.Wild ? Common.IconType.NoUserOfFlow : (Common.IconType)Enum.Parse(typeof(Common.IconType), info.FlowType.ToString());
                TreeNode flowNode = AddNode(root.Nodes, info.Flow, info);
                // Children are tied to the flow by name. Each child copies the flow's fields, so
                // selecting it also sets the flow and NeoParentFlowType in Common.
                foreach (XElement schedule in schedules.Where(s => (string)s.Element("Flow") == info.Flow))
                {
                    AddNode(flowNode.Nodes, (string)schedule.Element("Schedule"), new NeoTreeNodeInfo { IconType = Common.IconType.Schedule, FlowType = info.FlowType, Protocol = info.Protocol, User = info.User, Flow = info.Flow, Schedule = (string)schedule.Element("Schedule") });
                }
                foreach (XElement monitor in monitors.Where(s => (string)s.Element("Flow") == info.Flow))
                {
                    AddNode(flowNode.Nodes, (string)monitor.Element("Name"), new NeoTreeNodeInfo { IconType = Common.IconType.FileMonitor, FlowType = info.FlowType, Protocol = info.Protocol, User = info.User, Flow = info.Flow, FileMonitor = (string)monitor.Element("Name") });
                }
            }
        }

        private static XElement[] read(string path)
        {
            // A file that does not exist gives no entries instead of an error, so flows then get
            // no schedule or monitor children.
            return File.Exists(path) ? XDocument.Load(path).Root.Elements("Setting").ToArray() : new XElement[0];
        }

        protected override bool IsTarget(TreeNode node)
        {
            var info = (NeoTreeNodeInfo)node.Tag;
            // NeoFlow must be set. Empty NeoSchedule and NeoFileMonitor target the flow node
            // itself; a set one targets that child.
            return !string.IsNullOrEmpty(NeoFlow) && Matches(NeoFlow, info.Flow) && Matches(NeoSchedule, info.Schedule) && Matches(NeoFileMonitor, info.FileMonitor);
        }
    }
}
