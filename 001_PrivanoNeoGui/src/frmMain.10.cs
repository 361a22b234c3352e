using System.Windows.Forms;
using Privano.Neo.Common;
using Privano.Neo.BusinessLayer.SchedulerBusinessLogic;
using Privano.Neo.BusinessLayer.Scheduler;
using Privano.Neo.Support;
using Privano.Neo.BusinessLayer.ZenginBusinessLogic;
using Privano.Neo.RemoteClient.ProductService;
using Privano.Neo.Support.Zengin;
using Privano.Neo.Support.AnyLib;
using Privano.Neo.Support.Invalidity;
using Privano.Neo.Arc;
using Privano.Neo.Node.Service;
using Privano.Neo.Gui.AccessRights;
using System.ServiceModel;
using Privano.Neo.ServerModule;
using Privano.Neo.Gui.Controls;
using Privano.Neo.License;

namespace Privano.Neo.Gui
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Menu resource sets, one per licensed edition or module; the window picks its menus from
        /// the value that matches the active license.
        /// </summary>
        private enum ResourceType
        {
            MenuProduct,
            MenuTrial,
            MenuBasic,
            MenuJX,
            MenuZengin,
            MenuAny,
            MenuInvalidity,
            MenuNode
        }

        /// <summary>
        /// Kind of item currently selected in the main window, so handlers can tell which list the
        /// selection came from.
        /// </summary>
        private enum SelectedType
        {
            User,
            ReceiveBox,
            ReceiveFile,
            SendFile,
            Flow,
            FlowBox,
            Schedule,
            FileMonitor
        }
    }
}
