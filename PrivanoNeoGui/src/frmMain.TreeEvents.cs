/*
 * Handles the main form's events: context menus on the flow tree and the user tree, toolbar
 * buttons, tab changes, the splitter, and two file-system watchers. Most handlers log entry with
 * Logging.DebugBegan and pass the work to a shared form method such as fileNew, editSettings,
 * editCopy, editDelete, flowExecute or connectionExecute. The re-execute handler reads a result
 * status and an execute log under the Neo root before it runs a flow again. The watcher handlers
 * each keep a timestamp field, and they repaint their pane only when a watched file is newer than
 * that timestamp. Tab changes and tree clicks refresh the menus and tools by hiding them,
 * recalculating which are enabled, and showing them again.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using Privano.Neo.Afp.DataAccess;

namespace Privano.Neo.Gui
{
  public partial class frmMain : Form
  {
    #region eventHandlerTreeAfp

    private void neoTreeAfp_MenuNewFlowClick(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      this.fileNew(Common.IconType.Flow);
    }

    private void neoTreeAfp_MenuNewScheduleClick(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      this.fileNew(Common.IconType.Schedule);
    }

    private void neoTreeAfp_MenuNewFileMonitorClick(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      this.fileNew(Common.IconType.FileMonitor);
    }

    private void neoTreeAfp_MenuEditClick(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      this.editSettings();
    }

    private void neoTreeAfp_MenuCopyClick(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      this.editCopy();
    }

    private void neoTreeAfp_MenuDeleteClick(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      this.editDelete();
    }

    private void neoTreeAfp_MenuExecuteClick(object sender, EventArgs e)
    {
      Logging.DebugBegan();
      
      // Runs the selected flow for the selected user and file; the other arguments are passed as
      // empty strings and false.
      this.flowExecute(string.Empty, false, _NeoCommon.NeoSelectedFlow, _NeoCommon.NeoSelectedUser, _NeoCommon.NeoSelectedFile, string.Empty, string.Empty, string.Empty);
    }

    private void neoTreeAfp_MenuReExecuteClick(object sender, EventArgs e)
    {
      Logging.DebugBegan();
      
      // With no flow selected, the result status is read under the user name plus "BOX"; for
      // example, user "ABC" reads "ABCBOX".
      var currentFlowName = string.IsNullOrEmpty(_NeoCommon.NeoSelectedFlow) ? string.Format("{0}BOX", _NeoCommon.NeoSelectedUser) : _NeoCommon.NeoSelectedFlow;
      var resultStatus = new ResultStatus();
      XDocument xd;

      xd = resultStatus.Read(currentFlowName);

      // A zero exit code is handled the same way as a "Success" log entry below: it shows warning
      // 10201875, logs an information operation, repaints the tree on the current selection and
      // does not run the flow again.
      if (resultStatus.GetExitCode(xd) == 0)
      {
        _NeoCommon.MessageID = "10201875";
        Common.ShowMessageWarn(_NeoCommon.GetFixedMessage(), this.Text);

        _NeoLogger.OperationID = "10201875";
        _NeoLogger.OperationStatus = Logging.OperationStatusType.Information;
        // The operation log records the JxBox resource text when no flow is selected, otherwise
        // the flow name.
        _NeoLogger.OperationAppend(_NeoCommon.NeoSelectedUser, string.IsNullOrEmpty(_NeoCommon.NeoSelectedFlow) ? Privano.Neo.Gui.Resources.Statements.JxBox : _NeoCommon.NeoSelectedFlow);

        // The schedule and file monitor are cleared, so RePaint receives only the protocol, user
        // and flow of the current selection.
        this.neoTreeAfp.NeoProtocol = Common.GetProtocolName(_NeoCommon.NeoSelectedProtocol);
        this.neoTreeAfp.NeoUser = _NeoCommon.NeoSelectedUser;
        this.neoTreeAfp.NeoFlow = _NeoCommon.NeoSelectedFlow;
        this.neoTreeAfp.NeoSchedule = string.Empty;
        this.neoTreeAfp.NeoFileMonitor = string.Empty;
        this.neoTreeAfp.RePaint(this);

        return;
      }

      var currentRelationID = resultStatus.GetRelationID(xd);
      // The relation ID needs at least ten characters, because Substring throws otherwise and this
      // code is outside the try below. For example, "AB/CD/EFGH-1" becomes "ABCDEFGH.xml".
      var executeLogFile = string.Format(@"{0}.xml", currentRelationID.Substring(0, 10).Replace(@"/", @""));
      var executeLogPath = Path.Combine(Common.GetNeoRoot(), Path.Combine(@"Log", Path.Combine(@"Execute", executeLogFile)));

      // If the execute log is missing, the handler shows warning 10201876 and returns without
      // logging an operation or repainting.
      if (!System.IO.File.Exists(executeLogPath))
      {
        _NeoCommon.MessageID = "10201876";
        Common.ShowMessageWarn(_NeoCommon.GetFixedMessage(), this.Text);
        return;
      }

      var executeLog = this.xmlRead(executeLogPath);
      // Reads the Status value for the entry keyed by this RelationID. The comparison below is an
      // exact, case-sensitive match against "Success".
      var executeLogStatus = this.getExecuteLogElementValue(executeLog, "Status", "RelationID", currentRelationID);

      if (executeLogStatus.Equals("Success"))
      {
        _NeoCommon.MessageID = "10201875";
        Common.ShowMessageWarn(_NeoCommon.GetFixedMessage(), this.Text);

        _NeoLogger.OperationID = "10201875";
        _NeoLogger.OperationStatus = Logging.OperationStatusType.Information;
        _NeoLogger.OperationAppend(_NeoCommon.NeoSelectedUser, string.IsNullOrEmpty(_NeoCommon.NeoSelectedFlow) ? Resources.Statements.JxBox : _NeoCommon.NeoSelectedFlow);

        this.neoTreeAfp.NeoProtocol = Common.GetProtocolName(_NeoCommon.NeoSelectedProtocol);
        this.neoTreeAfp.NeoUser = _NeoCommon.NeoSelectedUser;
        this.neoTreeAfp.NeoFlow = _NeoCommon.NeoSelectedFlow;
        this.neoTreeAfp.NeoSchedule = string.Empty;
        this.neoTreeAfp.NeoFileMonitor = string.Empty;
        this.neoTreeAfp.RePaint(this);

        return;
      }

      // Extend1 holds the comma-separated file list and Extend2 holds the flow and user text. Both
      // are read for the same RelationID.
      var currentExecuteFile = this.getExecuteLogElementValue(executeLog, "Extend1", "RelationID", currentRelationID);
      var currentFlowUser = this.getExecuteLogElementValue(executeLog, "Extend2", "RelationID", currentRelationID);

      // Without Extend2 text there is nothing to re-run, so the handler shows the same missing-log
      // warning 10201876.
      if (string.IsNullOrEmpty(currentFlowUser))
      {
        _NeoCommon.MessageID = "10201876";
        Common.ShowMessageWarn(_NeoCommon.GetFixedMessage(), this.Text);

        return;
      }

      try
      {
        // For example, "a.txt,b.txt" becomes two files, and "X -u U -f F" splits on " -" into "X",
        // "u U" and "f F". Any exception here or in flowReExecute is only written to the debug
        // log, and the user sees no message.
        var executeFiles = currentExecuteFile.Split(',');
        var flowUser = currentFlowUser.Split(new string[] { @" -" }, StringSplitOptions.RemoveEmptyEntries);
        this.flowReExecute(executeFiles, flowUser);
      }
      catch (Exception exception)
      {
        Logging.DebugException(exception);
      }
      
    }

    private void neoTreeAfp_MenuTreeFilterOnClick(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      // The tree filter is turned on here and off in the next handler, both through
      // extractTreeFitler.
      this.extractTreeFitler(true);
    }

    private void neoTreeAfp_MenuTreeFilterOffClick(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      this.extractTreeFitler(false);
    }

    #endregion
    #region eventHandlerMenu

    /// <summary>
    /// Sets help for the flow tree. While the form is still loading (_IsLoad), the selection reset
    /// and menu update are skipped.
    /// </summary>
    private void tabPageFlow_Enter(object sender, EventArgs e)
    {
      Logging.DebugBegan();
      
      this.setHelp(this.neoTreeAfp);

      if (!_IsLoad)
      {
        this.isNotTreeSelect();
        this.enableMenuAndTool();
      }
    }

    private void neoTreeUser_MenuNewUserClick(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      // Creates a user of the same kind as the selected icon. For any type other than JX or ZGN,
      // the click does nothing.
      if (_NeoCommon.NeoSelectedIconType == Common.IconType.JX)
      {
        this.fileNew(Common.IconType.JX);
      }

      if (_NeoCommon.NeoSelectedIconType == Common.IconType.ZGN)
      {
        this.fileNew(Common.IconType.ZGN);
      }
    }

    private void neoTreeUser_MenuNewJXUserClick(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      this.fileNew(Common.IconType.JX);
    }

    private void neoTreeUser_MenuNewZGNUserClick(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      this.fileNew(Common.IconType.ZGN);
    }

    private void neoTreeUser_MenuNewSendClick(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      this.fileNew(Common.IconType.SendFile);
    }

    private void neoTreeUser_MenuNewReceiveClick(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      this.fileNew(Common.IconType.ReceiveFile);
    }

    private void neoTreeUser_MenuEditClick(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      this.editSettings();
    }

    private void neoTreeUser_MenuCopyClick(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      this.editCopy();
    }

    private void neoTreeUser_MenuDeleteClick(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      this.editDelete();
    }

    private void neoTreeUser_MenuExecuteClick(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      this.connectionExecute();
    }

    #endregion
    #region eventHandlerToolStrip

    private void userToolStripDropDownButton_Click(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      // Uses the same JX/ZGN rule as the tree's New User menu. Equals on the enum gives the same
      // result as ==.
      if (_NeoCommon.NeoSelectedIconType.Equals(Common.IconType.JX))
      {
        this.fileNew(Common.IconType.JX);
      }

      if (_NeoCommon.NeoSelectedIconType.Equals(Common.IconType.ZGN))
      {
        this.fileNew(Common.IconType.ZGN);
      }
    }

    private void newUserUToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      if (_NeoCommon.NeoSelectedIconType.Equals(Common.IconType.JX))
      {
        this.fileNew(Common.IconType.JX);
      }

      if (_NeoCommon.NeoSelectedIconType.Equals(Common.IconType.ZGN))
      {
        this.fileNew(Common.IconType.ZGN);
      }
    }

    #endregion
    #region eventHandlerTreeUser

    private void neoTreeUser_SizeChanged(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      try
      {
        // Refresh is in the finally block, so the tree is redrawn even if Invalidate throws.
        this.neoTreeUser.Invalidate();
      }
      catch (Exception exception)
      {
        Logging.DebugException(exception);
      }
      finally
      {
        this.neoTreeUser.Refresh();
      }
    }

    private void neoTreeUser_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
    {
      Logging.DebugBegan();

      // The menus and tools are hidden, their enabled state is recalculated for the clicked node,
      // and then they are shown again.
      this.visibleMenuAndTool(false);
      this.enableMenuAndTool();

      this.visibleMenuAndTool(true);
    }

    private void neoTreeUser_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
    {
      Logging.DebugBegan();

      // A double-click opens settings only when the Edit Settings menu item is enabled, so it
      // follows the same enable rules as the menu.
      if (this.editSettingsSToolStripMenuItem.Enabled)
      {
        this.editSettings();
      }
    }

    #endregion

    #region eventHandlerNextScheduleWatcher

    private void nextSchedule_Changed(object sender, System.IO.FileSystemEventArgs e)
    {
      Logging.DebugBegan();

      try
      {
        var currentDateTime = DateTime.Now;

        // A timestamp later than now means the clock has moved back. The timestamp is reset to now
        // and the pane is repainted.
        if (_NextScheduleListUpdate > currentDateTime)
        {
          _NextScheduleListUpdate = currentDateTime;
          this.RepaintNextSchedulePane();
        }
        else
        {
          var watchFileLastWriteTime = Common.GetFileLastWriteTime(e.FullPath);

          // The pane is repainted only for a write newer than the last one handled. For example,
          // with a timestamp of 10:00:00 and a write at 10:00:05, the pane repaints and the
          // timestamp becomes 10:00:05; a second event for that same write then does nothing.
          if (_NextScheduleListUpdate < watchFileLastWriteTime)
          {
            _NextScheduleListUpdate = watchFileLastWriteTime;
            this.RepaintNextSchedulePane();
          }
        }
      }
      catch (Exception exception)
      {
        // Watcher errors, such as failing to read the write time, are only logged, so the event
        // ends without a repaint.
        Logging.DebugException(exception);
      }
      
    }

    private void receiveInformation_Changed(object sender, System.IO.FileSystemEventArgs e)
    {
      Logging.DebugBegan();

      try
      {
        // GetDirectoryName returns only the file's direct parent folder, so only files directly in
        // <root>\Data\JX or <root>\Data\ZGN count. Upper-casing both sides makes the comparison
        // ignore case.
        var watchDataFolder = System.IO.Path.GetDirectoryName(e.FullPath).ToUpper();
        var changeDataFolder = false;

        if (watchDataFolder.Equals(System.IO.Path.Combine(_NeoRoot, System.IO.Path.Combine(@"Data", @"JX")).ToUpper()))
        {
          changeDataFolder = true;
        }
        else if (watchDataFolder.Equals(System.IO.Path.Combine(_NeoRoot, System.IO.Path.Combine(@"Data", @"ZGN")).ToUpper()))
        {
          changeDataFolder = true;
        }
        
        if (!changeDataFolder)
        {
          return;
        }

        var currentDateTime = DateTime.Now;

        // Uses the same timestamp rule as the schedule watcher, with its own field, and repaints
        // the file maintenance pane instead.
        if (_ReceiveInformationUpdate > currentDateTime)
        {
          _ReceiveInformationUpdate = currentDateTime;
          this.RepaintFileMaintenancePane();
        }
        else
        {
          var watchFileLastWriteTime = Common.GetFileLastWriteTime(e.FullPath);

          if (_ReceiveInformationUpdate < watchFileLastWriteTime)
          {
            _ReceiveInformationUpdate = watchFileLastWriteTime;
            this.RepaintFileMaintenancePane();
          }
        }

      }
      catch (Exception exception)
      {
        Logging.DebugException(exception);
      }
    }

    #endregion

    #region eventHandlerMenu

    /// <summary>
    /// Works like the flow tab's Enter handler, but for the user tree.
    /// </summary>
    private void tabPageUser_Enter(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      this.setHelp(this.neoTreeUser);

      if (!_IsLoad)
      {
        this.isNotTreeSelect();
        this.enableMenuAndTool();
      }
    }

    private void tabTree_SelectedIndexChanged(object sender, EventArgs e)
    {
      Logging.DebugBegan();

      try
      {
        // Both check marks are cleared first, so only the tab that matches below is checked. Any
        // index other than 0 or 1 leaves both unchecked and _TreeViewPattern unchanged.
        this.visibleTreeUserUToolStripMenuItem.Checked = false;
        this.visibleTreeFlowLToolStripMenuItem.Checked = false;

        switch (tabTree.SelectedIndex)
        {
          case 0:
            _TreeViewPattern = "host";
            this.visibleTreeUserUToolStripMenuItem.Checked = true;

            this.neoTreeUser.Focus();
            this.neoTreeUser.NeoContextMenuVisible = true;

            if (this.neoTreeUser.SelectedNode != null)
            {
              // Selects the icon again at the selected node's on-screen position, so the newly
              // shown tree keeps its selection.
              this.neoTreeUser.SelectedIcon(this.neoTreeUser.SelectedNode.Bounds.Location.X, this.neoTreeUser.SelectedNode.Bounds.Location.Y);
            }

            break;

          case 1:
            _TreeViewPattern = "flow";
            this.visibleTreeFlowLToolStripMenuItem.Checked = true;

            this.neoTreeAfp.Focus();
            this.neoTreeAfp.NeoContextMenuVisible = true;

            if (this.neoTreeAfp.SelectedNode != null)
            {
              this.neoTreeAfp.SelectedIcon(this.neoTreeAfp.SelectedNode.Bounds.Location.X, this.neoTreeAfp.SelectedNode.Bounds.Location.Y);
            }

            break;
        }
      }
      catch (Exception exception)
      {
        Logging.DebugException(exception);
      }

      // This runs outside the try, so the menus and tools are refreshed even when switching tabs
      // threw an exception.
      this.visibleMenuAndTool(false);
      this.enableMenuAndTool();

      this.visibleMenuAndTool(true);
    }

    private void mainSplit_SplitterMoved(object sender, SplitterEventArgs e)
    {
      try
      {
        // Redraws the tab control after the splitter moves; errors are only logged.
        this.tabTree.Refresh();
      }
      catch (Exception exception)
      {
        Logging.DebugException(exception);
      }
    }

    #endregion

    protected override void Dispose(bool disposing)
    {
      // The designer's component container is disposed only on an explicit dispose, and only if
      // one was created.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
