/*
 * Drives AllBusMonitorVM against the back office that VmTest reloads from the test data file
 * before each test, covering opening, the monitor timer, per-account queries, adjustments and
 * switching nodes. Opened runs LoadedCommand as a window load would. Queried then sets an account,
 * runs the query and pumps the dispatcher until AllBusStatusColor is set. Timer reads the private
 * timer field afresh on each call because MonitorCommand swaps in a new timer. Most tests run
 * inside OnDispatcher so the view model's dispatcher timers and callbacks have a dispatcher
 * thread. Setting CmdManger.system_no to an unknown node makes requests fail, and setting it back
 * reroutes them.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Threading;
using WelneDor.SecuTrade.Sdk.Request;
using WelneDor.SecuTrade.ViewModel;
using Xunit;

namespace WelneDor.SecuTrade.Tests
{
    public class AllBusMonitorVMTests : VmTest
    {
        /// <summary>
        /// Colour strings compared as text: Red is the value a flagged counter or status takes,
        /// Black the value of an unflagged counter.
        /// </summary>
        private const string Red = "#E74645", Black = "#0A070A";

        private static AllBusMonitorVM Opened()
        {
            AllBusMonitorVM vm = new AllBusMonitorVM();
            vm.LoadedCommand.Execute(null);
            return vm;
        }

        private static DispatcherTimer Timer(AllBusMonitorVM vm)
        {
            // GetField returns null if the private field is renamed, so every caller then fails
            // with a NullReferenceException rather than a clear message.
            return (DispatcherTimer)typeof(AllBusMonitorVM).GetField("timer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(vm);
        }

        private static AllBusMonitorVM Queried(string fundAccount)
        {
            AllBusMonitorVM vm = Opened();
            vm.FundAccount = fundAccount;
            vm.QuyClientInfoCommand.Execute(null);
            // The query replies asynchronously, so the dispatcher must be pumped here. WaitFor
            // gives up silently after five seconds, so a reply that never comes shows up as failed
            // assertions in the caller.
            WaitFor(() => vm.AllBusStatusColor != null);
            return vm;
        }

        [Fact]
        public void Open_ListsEachOutOfLineAccountOnceButNotTheLastRow()
        {
            OnDispatcher(() =>
            {
                AllBusMonitorVM vm = Opened();
                DispatcherTimer first = Timer(vm);
                vm.MonitorCommand.Execute(null);

                // The list holds the monitoring header line followed by one line per out-of-line
                // account from the test data, each account only once; 1001, which the query and
                // adjust tests treat as in line, has no line.
                Assert.Equal(new[] { "全业务风险监控中........", "资产账号1002全业务序列号不一致", "资产账号1003全业务序列号不一致",
                    "资产账号1004全业务序列号不一致", "资产账号1005全业务序列号不一致", "资产账号1006全业务序列号不一致" },
                    vm.ErrorInfoList.Select(e => e.errorInfo));
                Assert.True(vm.IsAutoMonitor);
                // Restarting replaces the timer: the one taken after opening is stopped, and the
                // current one runs every 5000 ms.
                Assert.False(first.IsEnabled);
                Assert.True(Timer(vm).IsEnabled);
                Assert.Equal(5000, Timer(vm).Interval.TotalMilliseconds);
            });
        }

        [Fact]
        public void FailingMonitorStopsTimer_RestartShowsSuccess()
        {
            OnDispatcher(() =>
            {
                AllBusMonitorVM vm = Opened();
                DispatcherTimer first = Timer(vm);
                // Node 2 is unknown to the back office, so the monitor's request fails. The view
                // model shows the error text, appends its own closing line to the list and turns
                // auto-monitoring off.
                UftSecuContext.CmdManger.system_no = 2;
                vm.MonitorCommand.Execute(null);

                Assert.False(vm.IsAutoMonitor);
                Assert.False(first.IsEnabled);
                Assert.Contains("系统节点2不存在", Messages.ToString());
                Assert.Equal("全业务插件异常，监控功能已关闭！", vm.ErrorInfoList.Last().errorInfo);
                // After the failure no list entry is flagged isMonInfo; the successful restart
                // below adds one again.
                Assert.DoesNotContain(vm.ErrorInfoList, e => e.isMonInfo);

                UftSecuContext.CmdManger.system_no = 1;
                vm.MonitorCommand.Execute(null);
                Assert.Contains("监控重启成功！", Messages.ToString());
                Assert.True(vm.IsAutoMonitor);
                Assert.True(Timer(vm).IsEnabled);
                Assert.Contains(vm.ErrorInfoList, e => e.isMonInfo);
            });
        }

        [Fact]
        public void Query_ShowsClientCountersAndColours()
        {
            OnDispatcher(() =>
            {
                AllBusMonitorVM vm = Queried("1001");

                // The UF20 counters are read in up, down, back order but the UFT ones in down, up,
                // back order, so the expected 5, 5, 3 triples line up with those orders.
                Assert.Equal(new object[] { "1001", "In Line", "正常", 5, 5, 3, 5, 5, 3 }, new object[] {
                    vm.ClientMonitor.fund_account, vm.ClientMonitor.client_name, vm.ClientMonitor.client_status,
                    vm.ClientMonitor.uf20_upvalue, vm.ClientMonitor.uf20_downvalue, vm.ClientMonitor.uf20_backvalue,
                    vm.ClientMonitor.uft_downvalue, vm.ClientMonitor.uft_upvalue, vm.ClientMonitor.uft_backvalue });
                // With the counters of 1001, none of the four counter colours is flagged.
                Assert.Equal(new[] { Black, Black, Black, Black }, new[] { vm.UF20upColor, vm.UF20downColor, vm.UFTupColor, vm.UFTbackColor });
                Assert.Equal("正常", vm.AllBusStatus);
                Assert.Equal("#89D043", vm.AllBusStatusColor);
            });
        }

        [Fact]
        public void Query_EmptyOrUnknownAccountClearsTheCounters()
        {
            OnDispatcher(() =>
            {
                AllBusMonitorVM vm = Queried("1003");
                vm.FundAccount = "";
                vm.QuyClientInfoCommand.Execute(null);
                Assert.Contains("资产账号不能为空！", Messages.ToString());
                // An empty account is rejected before any request is sent, and the counters are
                // reset to zero. The status is then a single space, not an empty string.
                Assert.Equal(0, vm.ClientMonitor.uft_downvalue);
                Assert.Equal(" ", vm.AllBusStatus);

                vm.FundAccount = "9999";
                vm.QuyClientInfoCommand.Execute(null);
                // The unknown-account reply arrives asynchronously, so the test waits for its
                // message. The cleared ClientMonitor then has a null fund_account.
                WaitFor(() => Messages.ToString().Contains("资产账户不存在"));
                Assert.Contains("资产账户不存在", Messages.ToString());
                Assert.Null(vm.ClientMonitor.fund_account);
            });
        }

        /// <summary>
        /// Accounts 1002 to 1005 each have exactly one counter coloured Red. The overall status is
        /// 异常 in Red for every one of them, while client_status reports 异常 only for 1002.
        /// </summary>
        [Theory]
        [InlineData("1002", "UFTbackColor", "异常")]
        [InlineData("1003", "UF20upColor", "正常")]
        [InlineData("1004", "UF20downColor", "正常")]
        [InlineData("1005", "UFTupColor", "正常")]
        public void Query_MarksTheTrailingCounterRed(string fundAccount, string redColour, string clientStatus)
        {
            OnDispatcher(() =>
            {
                AllBusMonitorVM vm = Queried(fundAccount);

                foreach (string colour in new[] { "UF20upColor", "UF20downColor", "UFTupColor", "UFTbackColor" })
                {
                    // Each colour property is read by reflection from its name, so the four checks
                    // share one loop.
                    Assert.Equal(colour == redColour ? Red : Black, typeof(AllBusMonitorVM).GetProperty(colour).GetValue(vm, null));
                }
                Assert.Equal("异常", vm.AllBusStatus);
                Assert.Equal(Red, vm.AllBusStatusColor);
                Assert.Equal(clientStatus, vm.ClientMonitor.client_status);
            });
        }

        /// <summary>
        /// 1001 is already in line and gets the no-adjustment message, while 1002 to 1005 are
        /// adjusted. In every case no "失败" message appears, no list line contains the account
        /// number, and the status colour is #89D043.
        /// </summary>
        [Theory]
        [InlineData("1001", "全业务序列号正常，无需调整！")]
        [InlineData("1002", "全业务调整成功！")]
        [InlineData("1003", "全业务调整成功！")]
        [InlineData("1004", "全业务调整成功！")]
        [InlineData("1005", "全业务调整成功！")]
        public void Adjust_BringsTheAccountInLineAndDropsItsRows(string fundAccount, string message)
        {
            OnDispatcher(() =>
            {
                AllBusMonitorVM vm = Opened();
                vm.FundAccount = fundAccount;
                vm.AdjustMoneyStockCommand.Execute(null);

                Assert.Contains(message, Messages.ToString());
                Assert.DoesNotContain("失败", Messages.ToString());
                Assert.DoesNotContain(vm.ErrorInfoList, e => e.errorInfo.Contains(fundAccount));
                Assert.Equal("#89D043", vm.AllBusStatusColor);
                // Asks the back office directly, bypassing the view model, to confirm the account
                // is now in line; the reply's first row must say "success".
                var check = UftSecuContext.CmdManger.Command_854399.ExecuteSync(new Request_854399 { FundAccount = fundAccount });
                Assert.Equal("success", check.Result[0].error_info);
            });
        }

        /// <summary>
        /// 1006 fails at the UF20 step and 9999 does not exist. In both cases neither the success
        /// message nor the no-adjustment message may appear.
        /// </summary>
        [Theory]
        [InlineData("1006", "UF20上账调整失败！")]
        [InlineData("9999", "资产账户不存在")]
        public void Adjust_ReportsNoSuccessWhenTheAccountCantBeBroughtInLine(string fundAccount, string message)
        {
            OnDispatcher(() =>
            {
                AllBusMonitorVM vm = Opened();
                vm.FundAccount = fundAccount;
                vm.AdjustMoneyStockCommand.Execute(null);

                Assert.Contains(message, Messages.ToString());
                Assert.DoesNotContain("全业务调整成功！", Messages.ToString());
                Assert.DoesNotContain("无需调整", Messages.ToString());
            });
        }

        [Fact]
        public void NodeWithoutList_MonitorAndAdjustLeaveTheListsAlone()
        {
            // The node settings file beside the test assembly is shared with other tests. It is
            // overwritten with nodes 0 and 1 here and written back in the finally block, which
            // runs even when OnDispatcher rethrows a failed assertion.
            string settings = Path.Combine(Folder, "SecuUftSysNode.txt");
            string[] shipped = File.ReadAllLines(settings);
            File.WriteAllLines(settings, new[] { "0", "1" });
            try
            {
                OnDispatcher(() =>
                {
                    AllBusMonitorVM vm = Opened();
                    // With the rewritten file, the first node, 0, is selected on opening and its
                    // monitor timer is running.
                    Assert.Equal(0, vm.SystemNode.SystemNo);
                    Assert.True(Timer(vm).IsEnabled);

                    vm.FundAccount = "1002";
                    vm.AdjustMoneyStockCommand.Execute(null);
                    Assert.Contains("全业务调整成功！", Messages.ToString());

                    UftSecuContext.CmdManger.system_no = 2;
                    vm.MonitorCommand.Execute(null);
                    Assert.False(vm.IsAutoMonitor);
                    // Node 0 is selected throughout, so the adjust and the failed monitor run
                    // leave the list kept for node 1 empty.
                    Assert.Empty(vm.ErrorInfoDict[1]);
                });
            }
            finally
            {
                File.WriteAllLines(settings, shipped);
            }
        }

        [Fact]
        public void SwitchNode_RoutesRequestsAndShowsThatNodesList()
        {
            OnDispatcher(() =>
            {
                AllBusMonitorVM vm = Opened();
                // Picking the second node and running the change command reroutes every later
                // request to node 2. It also makes ErrorInfoList the very collection stored in
                // ErrorInfoDict[2], which is still empty.
                vm.SystemNode = vm.SystemNodeList[1];
                vm.SystemNodeChangeCommand.Execute(null);

                Assert.Equal(2, UftSecuContext.CmdManger.system_no);
                Assert.Same(vm.ErrorInfoDict[2], vm.ErrorInfoList);
                Assert.Empty(vm.ErrorInfoList);
            });
        }
    }
}
