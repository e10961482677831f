/*
 * Drives a monitoring screen that queries abnormal records for a chosen system node with request
 * 326029 and asks the server to adjust them with request 326030. Loading fills the node list and
 * selects the first node, and changing the node clears the rows and queries again. Manual commands
 * query or adjust once. A DispatcherTimer, switched on and off by the Content caption, repeats
 * query-then-adjust every TimeInterval seconds and writes the outcome to MonitorLogList. Reading
 * LoadedCommand creates the collections that every other path uses, and MonitInfo is shared by the
 * manual, timed and can-execute paths.
 */
using HSUCF.WPF.Controls;
using HSUCF.WPF.Core;
using HSUF.Framework.Core.Plugin;
using HSUF.Wpf.Core.Threading;
using WelneDor.Domain.Common;
using WelneDor.Domain.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using System.Windows.Threading;
using Info_326029 = WelneDor.SecuTrade.Sdk.Model.Info_326029;
using Request_326029 = WelneDor.SecuTrade.Sdk.Request.Request_326029;
using Request_326030 = WelneDor.SecuTrade.Sdk.Request.Request_326030;




namespace WelneDor.SecuTrade.ViewModel
{

    public class AllBusinessMonitorVM : UfcViewModel
    {

        #region Property

        /// <summary>
        /// Replaced as a whole by OnLoaded with the nodes returned by UftFunc.
        /// </summary>
        public ObservableCollection<UftSystemNode> SystemNodeList
        {
            get { return GetValue(() => SystemNodeList); }
            set { SetValue(() => SystemNodeList, value); }
        }

        /// <summary>
        /// Every request built here reads SystemNode.SystemNo, so a node has to be selected before
        /// querying, adjusting or starting the timer.
        /// </summary>
        public UftSystemNode SystemNode
        {
            get { return GetValue(() => SystemNode); }
            set { SetValue(() => SystemNode, value); }
        }

        /// <summary>
        /// Also serves as the monitoring state: OnAdjustMonitor compares it exactly with the two
        /// caption strings, and any other text makes that command do nothing.
        /// </summary>
        public string Content
        {
            get { return GetValue(() => Content); }
            set { SetValue(() => Content, value); }
        }

        public string FundAccount
        {
            get { return GetValue(() => FundAccount); }
            set { SetValue(() => FundAccount, value); }
        }

        /// <summary>
        /// Seconds between timer ticks, read when monitoring starts and when the interval is
        /// validated.
        /// </summary>
        public int TimeInterval
        {
            get { return GetValue(() => TimeInterval); }
            set { SetValue(() => TimeInterval, value); }
        }

        /// <summary>
        /// 监控查询结果
        /// </summary>
        public ObservableCollection<Model.info_cbsmiddledata> MonitInfo
        {
            get { return GetValue(() => MonitInfo); }
            set { SetValue(() => MonitInfo, value); }
        }

        /// <summary>
        /// 监控日志
        /// </summary>
        public ObservableCollection<monitorLog> MonitorLogList
        {
            get { return GetValue(() => MonitorLogList); }
            set { SetValue(() => MonitorLogList, value); }
        }

        #region ICommand

        public ICommand LoadedCommand
        {
            // Each read of this getter resets the screen state: the start caption, a 30-second
            // interval and new empty collections, so existing rows and log entries are dropped.
            get
            {
                Content = "开启监控";
                TimeInterval = 30;
                MonitInfo = new ObservableCollection<Model.info_cbsmiddledata>();
                SystemNodeList = new ObservableCollection<UftSystemNode>();
                MonitorLogList = new ObservableCollection<monitorLog>();
                return new RelayCommand(OnLoaded);
            }
        }

        public ICommand CloseCommand
        {
            get
            {
                return new RelayCommand(OnClosed);
            }
        }

        public ICommand QuyInfoCommand
        {
            get
            {
                return new RelayCommand(OnQueryInfo);
            }
        }

        public ICommand AdjustMonitorCommand
        {
            get
            {
                return new RelayCommand(OnAdjustMonitor);
            }
        }
        /// <summary>
        /// Enabled only while MonitInfo holds rows, as decided by OnAdjustDataCanExecute.
        /// </summary>
        public ICommand AdjustDataCommand
        {
            get
            {
                return new RelayCommand(OnAdjustData, OnAdjustDataCanExecute);
            }
        }
        public ICommand TimeIntervalValidateCommand
        {
            get
            {
                return new RelayCommand(OnTimeIntervalValidate);
            }
        }

        public ICommand SystemNodeChangeCommand
        {
            get
            {
                return new RelayCommand(OnSystemNodeChange);
            }
        }
        #endregion ICommand
        #endregion Property

        #region BusinessAction

        #region UI事件处理


        /// <summary>
        /// Null until monitoring is first started, then reused; OnClosed and OnTimeIntervalValidate
        /// check for null before using it.
        /// </summary>
        public DispatcherTimer monitor;


        #endregion UI事件处理

        #region Private
        /// <summary>
        /// 窗体load事件，加载系统节点
        /// </summary>
        private void OnLoaded()
        {
            try
            {
                SystemNodeList = UftFunc.GetSecuUftSysNode();
                // An empty node list leaves SystemNode null.
                SystemNode = SystemNodeList.FirstOrDefault();
            }
            catch (HsException ex)
            {
                HsMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 监控查询
        /// </summary>
        private void OnQueryInfo()
        {

            Request_326029 request = new Request_326029();
            request.UftSysnodeId = SystemNode.SystemNo;

            // Runs synchronously on the UI thread; on error only a message box is shown and the
            // current MonitInfo rows stay.
            IWorkResult<List<Info_326029>> result = UftSecuContext.CmdManger.Command_326029.ExecuteSync(request);
            if (result.IsError)
            {
                HsMessageBox.Show(result.ErrorMessage);
                return;
            }
            // An empty result clears the previous rows, so they can't be adjusted again.
            if (result.Result == null || result.Result.Count <= 0)
            {
                MonitInfo.Clear();
                HsMessageBox.Show("获取记录为空！");
            }
            else
            {
                // Replaces the collection with converted rows rather than adding to it.
                MonitInfo = UftUtility.SdkModel2ViewModel<Info_326029, Model.info_cbsmiddledata>(result.Result);

            }
        }

        /// <summary>
        /// 异常数据处理调整方法
        /// </summary>
        private void DataAdjust()
        {
            Request_326030 request = new Request_326030();

            // The request carries only the node id, and the server call does not receive the rows
            // in MonitInfo.
            request.UftSysnodeId = SystemNode.SystemNo;
            IWorkResult<object> result = UftSecuContext.CmdManger.Command_326030.ExecuteSync(request);
            if (result.IsError)
            {
                HsMessageBox.Show(result.ErrorMessage);
                return;
            }
            // A null Result is treated as failure even when IsError is false.
            if (result.Result == null)
            {
                HsMessageBox.Show("处理失败");
                return;
            }
            // The reported count is MonitInfo.Count at this moment, e.g. 3 rows from the last
            // query give "已处理3条数据"; clearing afterwards disables AdjustDataCommand.
            HsMessageBox.Show("已处理" + MonitInfo.Count + "条数据");
            MonitInfo.Clear();

        }

        /// <summary>
        /// 开始监控
        /// </summary>
        private void OnAdjustMonitor()
        {
            if (Content.Equals("开启监控"))
            {
                if (monitor == null)
                {
                    // The Tick handler is attached only when the timer is created, so later
                    // restarts do not subscribe again.
                    monitor = new DispatcherTimer();
                    monitor.Tick += Monitor_Tick;
                }
                monitor.Start();
                // DispatcherTimer does not tick on start, so the first query-and-adjust comes one
                // interval later, e.g. 30 seconds with the default.
                monitor.Interval = TimeSpan.FromSeconds(TimeInterval);
                MonitorLogList.Add(new monitorLog(Content + ",监控时间间隔为" + TimeInterval + "秒。", false));
                Content = "停止监控";

            }
            else if (Content.Equals("停止监控"))
            {
                // Content only gets the stop caption in the start branch above, so the timer
                // exists by the time this branch runs.
                monitor.Stop();
                MonitorLogList.Add(new monitorLog(Content, false));
                Content = "开启监控";

            }
        }
        /// <summary>
        /// 监控操作，两个service调用，查询（326029）数据进行处理（326030）。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Monitor_Tick(object sender, EventArgs e)
        {
            //1.1获取数据（监控数据查询）

            Request_326029 request1 = new Request_326029();
            // Unlike the manual commands, the tick path writes errors to the log in red instead of
            // showing message boxes, and each failure returns early for this tick only.
            request1.UftSysnodeId = SystemNode.SystemNo;
            IWorkResult<List<Info_326029>> result1 = UftSecuContext.CmdManger.Command_326029.ExecuteSync(request1);

            if (result1.IsError)
            {
                MonitorLogList.Add(new monitorLog(result1.ErrorMessage, true));
                return;
            }
            // No rows means no 326030 call; a black log entry records the quiet tick.
            if (result1.Result == null || result1.Result.Count <= 0)
            {
                MonitorLogList.Add(new monitorLog("没有异常数据，无需处理！", false));
                return;

            }
            MonitInfo = UftUtility.SdkModel2ViewModel<Info_326029, Model.info_cbsmiddledata>(result1.Result);


            //1.2处理数据
            Request_326030 request2 = new Request_326030();
            request2.UftSysnodeId = SystemNode.SystemNo;
            IWorkResult<object> result2 = UftSecuContext.CmdManger.Command_326030.ExecuteSync(request2);
            //日志记录
            if (result2.IsError)
            {
                MonitorLogList.Add(new monitorLog(result2.ErrorMessage, true));
                return;
            }
            // The count comes from the query result, e.g. 5 returned rows log "已处理5条数据。".
            MonitorLogList.Add(new monitorLog("已处理" + result1.Result.Count + "条数据。", false));
            // Rows are cleared only after a successful adjustment; when 326030 fails they stay in
            // MonitInfo and the manual adjust command remains enabled.
            MonitInfo.Clear();


        }

        private void OnClosed()
        {
            // Only stops the timer; the Tick handler stays attached and the timer object is kept.
            if (monitor != null)
            {
                monitor.Stop();
            }
        }

        /// <summary>
        /// 异常数据批量调整
        /// </summary>
        private void OnAdjustData()
        {
            this.DataAdjust();

        }

        /// <summary>
        /// 异常数据批量调整命令可执行状态，MonitInfo中Count大于0 状态为可执行，其余不可执行。
        /// </summary>
        /// <returns></returns>
        private bool OnAdjustDataCanExecute()
        {
            if (this.MonitInfo.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// 当监控时间间隔改变时，调整dispatchtimer的间隔
        /// </summary>
        private void OnTimeIntervalValidate()
        {
            // Before the first start nothing happens; afterwards the new interval is applied and
            // logged even while stopped, and the start branch sets it from TimeInterval again
            // anyway.
            if (monitor != null)
            {
                monitor.Interval = TimeSpan.FromSeconds(TimeInterval);
                MonitorLogList.Add(new monitorLog("调整监控时间间隔为" + TimeInterval + "秒。", false));
            }
        }


        private void OnSystemNodeChange()
        {
            // Clearing first matters because OnQueryInfo leaves MonitInfo untouched on error, so
            // rows of the previous node would otherwise remain.
            this.MonitInfo.Clear();
            this.OnQueryInfo();

        }
        #endregion Private

        /// <summary>
        /// Empty: the initial state is set up by the LoadedCommand getter.
        /// </summary>
        public AllBusinessMonitorVM()
        {


        }

        #region EntityDefinition

        /// <summary>
        /// 监控日志
        /// </summary>
        public class monitorLog
        {
            private string timeField;
            private string logField;
            private string colorField;

            /// <summary>
            /// isWarn defaults to true, so callers pass false for normal entries; the time is the
            /// local time when the entry is created, formatted to the second, and the color is the
            /// name "Red" for warnings and "Black" otherwise.
            /// </summary>
            public monitorLog(string log, bool isWarn = true)
            {

                this.log = log;
                this.time = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                if (isWarn)
                {
                    this.color = "Red";
                }
                else
                {
                    this.color = "Black";
                }
            }

            public string time
            {
                get { return this.timeField; }
                set { this.timeField = value; }
            }

            public string log
            {
                get { return this.logField; }
                set { this.logField = value; }
            }

            public string color
            {
                get { return this.colorField; }
                set { this.colorField = value; }
            }
        }
        #endregion EntityDefinition
        #endregion BusinessAction



    }
}
