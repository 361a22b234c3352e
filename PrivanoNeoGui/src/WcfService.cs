/*
 * Receives repaint requests for the flow tree on a single service instance and queues each one
 * onto frmMain's UI thread with BeginInvoke, returning without waiting for the repaint.
 */
using System.ServiceModel;

namespace Privano.Neo.Gui
{
    /// <summary>
    /// 通知サービス: 他のプロセスがメイン画面のフローツリーを描き直させる
    /// </summary>
    [ServiceContract]
    public interface IWcfService
    {
        [OperationContract]
        void RePaintAfpTree(AfpTreeData data);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, UseSynchronizationContext = false)]
    public class WcfService : IWcfService
    {
        public void RePaintAfpTree(AfpTreeData data)
        {
            frmMain main = frmMain.GetInstance();
            main.BeginInvoke(new System.Action(() => main.RePaintAfpTree(data)));
        }
    }
}
