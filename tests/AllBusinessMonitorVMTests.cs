/*
 * Drives AllBusinessMonitorVM: loading nodes from SecuUftSysNode.txt, querying rows into
 * MonitInfo, adjusting them, the timed monitor with its log and interval, node switching and
 * closing. Tests without the timer run straight on the test thread, and those that start the
 * monitor use OnDispatcher and WaitFor so its ticks can run. Back-office changes persist within a
 * test, so rows removed by an adjustment are gone from the next query.
 */
using System;
using System.IO;
using System.Linq;
using WelneDor.Domain.Model;
using WelneDor.SecuTrade.ViewModel;
using Xunit;

namespace WelneDor.SecuTrade.Tests
{
    public class AllBusinessMonitorVMTests : VmTest
    {
        private static AllBusinessMonitorVM Opened()
        {
            AllBusinessMonitorVM vm = new AllBusinessMonitorVM();
            vm.LoadedCommand.Execute(null);
            return vm;
        }

        [Fact]
        public void Open_LoadsTheNodesAndPicksTheFirst()
        {
            AllBusinessMonitorVM vm = Opened();

            // The shipped settings file lists nodes 1 and 2. Opening selects the first node,
            // captions the button 开启监控 and sets the interval to 30.
            Assert.Equal(new[] { 1, 2 }, vm.SystemNodeList.Select(n => n.SystemNo));
            Assert.Same(vm.SystemNodeList[0], vm.SystemNode);
            Assert.Equal("开启监控", vm.Content);
            Assert.Equal(30, vm.TimeInterval);
        }

        [Fact]
        public void Open_WithoutNodeSettingsSaysSo()
        {
            string settings = Path.Combine(Folder, "SecuUftSysNode.txt");
            // The file is moved aside and moved back in finally so later tests still find it.
            File.Move(settings, settings + ".away");
            try
            {
                AllBusinessMonitorVM vm = Opened();
                Assert.Contains("读取系统节点配置失败", Messages.ToString());
                Assert.Empty(vm.SystemNodeList);
            }
            finally
            {
                File.Move(settings + ".away", settings);
            }
        }

        [Fact]
        public void Query_CopiesTheNodesRowsIntoMonitInfo()
        {
            AllBusinessMonitorVM vm = Opened();
            vm.QuyInfoCommand.Execute(null);

            Assert.Equal(2, vm.MonitInfo.Count);
            var row = vm.MonitInfo[0];
            // The first row of node 1 as the test data holds it. deli_status is compared as a
            // char, so a string '0' would fail.
            Assert.Equal(new object[] { 20261211, "1", 8, "1001", "A001", 101, 100.5, -100.5, '0' }, new object[] {
                row.init_date, row.exchange_type, row.branch_no, row.fund_account, row.stock_account,
                row.entrust_no, row.real_balance, row.occur_balance, row.deli_status });
        }

        [Fact]
        public void Adjust_ProcessesTheShownRowsAndNeedsRows()
        {
            AllBusinessMonitorVM vm = Opened();
            // With no rows shown, the adjust command cannot run; a query that returns rows enables
            // it.
            Assert.False(vm.AdjustDataCommand.CanExecute(null));

            vm.QuyInfoCommand.Execute(null);
            Assert.True(vm.AdjustDataCommand.CanExecute(null));
            vm.AdjustDataCommand.Execute(null);
            // Adjusting reports the two rows it processed and empties MonitInfo. The repeated
            // query then finds nothing, because the back office no longer holds those rows.
            Assert.Contains("已处理2条数据", Messages.ToString());
            Assert.Empty(vm.MonitInfo);

            vm.QuyInfoCommand.Execute(null);
            Assert.Contains("获取记录为空！", Messages.ToString());
        }

        [Fact]
        public void Monitor_TicksLogEachOutcomeUntilStopped()
        {
            OnDispatcher(() =>
            {
                AllBusinessMonitorVM vm = Opened();
                // A 1-second interval makes ticks come quickly. The first tick processes the two
                // rows, the next finds nothing, and after the switch to the unknown node 2 a tick
                // logs the node error in "Red".
                vm.TimeInterval = 1;
                vm.AdjustMonitorCommand.Execute(null);
                Assert.Equal("停止监控", vm.Content);
                WaitFor(() => vm.MonitorLogList.Count >= 3);
                UftSecuContext.CmdManger.system_no = 2;
                WaitFor(() => vm.MonitorLogList.Count >= 4);
                vm.AdjustMonitorCommand.Execute(null);

                Assert.Equal(new[] { "开启监控,监控时间间隔为1秒。", "已处理2条数据。", "没有异常数据，无需处理！", "系统节点2不存在", "停止监控" },
                    vm.MonitorLogList.Select(l => l.log));
                Assert.Equal("Red", vm.MonitorLogList[3].color);
                Assert.Equal("开启监控", vm.Content);
                // Stopping resets the caption and disables the monitor timer, which the test reads
                // through the view model's monitor member.
                Assert.False(vm.monitor.IsEnabled);
            });
        }

        [Fact]
        public void IntervalChange_ReachesTheRunningTimer()
        {
            OnDispatcher(() =>
            {
                AllBusinessMonitorVM vm = Opened();
                vm.AdjustMonitorCommand.Execute(null);
                vm.TimeInterval = 7;
                // The validate command pushes the new interval into the already running timer and
                // logs the change.
                vm.TimeIntervalValidateCommand.Execute(null);

                Assert.Equal(TimeSpan.FromSeconds(7), vm.monitor.Interval);
                Assert.Equal("调整监控时间间隔为7秒。", vm.MonitorLogList.Last().log);
            });
        }

        [Fact]
        public void SwitchNode_ClearsTheRowsAndQueriesAgain()
        {
            AllBusinessMonitorVM vm = Opened();
            vm.QuyInfoCommand.Execute(null);
            // Switching to node 2 clears the shown rows and queries that node again. Node 2 has no
            // rows, so the empty-result message appears.
            vm.SystemNode = vm.SystemNodeList[1];
            vm.SystemNodeChangeCommand.Execute(null);

            Assert.Empty(vm.MonitInfo);
            Assert.Contains("获取记录为空！", Messages.ToString());
        }

        [Fact]
        public void Close_StopsTheMonitor()
        {
            OnDispatcher(() =>
            {
                AllBusinessMonitorVM vm = Opened();
                vm.AdjustMonitorCommand.Execute(null);
                vm.CloseCommand.Execute(null);

                Assert.False(vm.monitor.IsEnabled);
            });
        }
    }
}
