/*
 * Declares two private enums nested in the main form, one naming kinds of menu resource and one
 * naming kinds of selectable item.
 */
using System.Windows.Forms;
using Privano.Neo.Support;
using System.ServiceModel;

namespace Privano.Neo.Gui
{
    public partial class frmMain : Form
    {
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
        /// With no explicit values, members count up from zero, so User is 0 and
        /// ANSaFOSSettingMultiFile is 10; reordering them changes these numbers.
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
            FileMonitor,
            File,
            ANSaFOSSettingFile,
            ANSaFOSSettingMultiFile
        }
    }
}
