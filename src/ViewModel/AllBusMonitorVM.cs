/*
 * Watches the all-business monitor for each system node and checks, for one fund account, that the
 * UF20 and UFT serial counters agree, adjusting them step by step when they don't. LoadData builds
 * one error list per node and then calls Monitor, which runs the 854399 check once and again
 * through ExecuteTick; each result goes through CommandProc into the selected node's list, and the
 * last entry of each result is kept per node in LastuftProcresult. QuyClientInfo and
 * AdjustMoneyStock query the account through 853402, after which QuyClientInfoProc reads counters
 * 0, 2 and 3 from both sides into ClientMonitor via AllBusCounter20Proc and AllBusCounterProc.
 * AdjustMoneyStock writes counters through 323967 and 853171 and reads them back in a fixed order,
 * and UpdateColor turns the stored counters into the status text and colours.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Input;
using System.Windows.Threading;
using WelneDor.Domain.Common;
using WelneDor.Domain.Model;
using WelneDor.SecuTrade.Model;
using WelneDor.SecuTrade.Sdk.Model;
using WelneDor.SecuTrade.Sdk.Request;
using WelneDor.SecuTrade.Service;
using HSUCF.WPF.Controls;
using HSUCF.WPF.Core;
using HSUF.Framework.Core.Plugin;
using HSUF.Wpf.Core.Threading;

namespace WelneDor.SecuTrade.ViewModel{
    /// <summary>
    /// 此类为全业务监控业务类
    /// </summary>
    public class AllBusMonitorVM : UfcViewModel{
        #region VM属性
        // 定时任务里需要引用的定时器
        private DispatcherTimer timer;

        /// <summary>
        /// True while the 854399 check is also polled by the timer; LoadData and Monitor set it,
        /// and CommandProc clears it when a result carries an error, which makes the next Monitor
        /// call show the restart message.
        /// </summary>
        public bool IsAutoMonitor{
            get{
                return GetValue(() => IsAutoMonitor);
            }
            set{
                SetValue(() => IsAutoMonitor, value);
            }
        }

        /// <summary>
        /// Holds the queried account's name, status and six counters; the Proc handlers fill it,
        /// while UpdateColor and AdjustMoneyStock read it.
        /// </summary>
        public info_clientmonitor ClientMonitor{
            get{
                return GetValue(() => ClientMonitor);
            }
            set{
                SetValue(() => ClientMonitor, value);
            }
        }

        public ObservableCollection<UftSystemNode> SystemNodeList{
            get{
                return GetValue(() => SystemNodeList);
            }
            set{
                SetValue(() => SystemNodeList, value);
            }
        }

        /// <summary>
        /// The selected node; CommandProc and AdjustResultProc file results under its SystemNo as
        /// it stands when the result is handled, and AdjustMoneyStock looks up its last 854399
        /// entry by it.
        /// </summary>
        public UftSystemNode SystemNode{
            get{
                return GetValue(() => SystemNode);
            }
            set{
                SetValue(() => SystemNode, value);
            }
        }

        public string AllBusStatus{
            get{
                return GetValue(() => AllBusStatus);
            }
            set{
                SetValue(() => AllBusStatus, value);
            }
        }

        /// <summary>
        /// Starts as the empty list made in LoadData and is then replaced by the selected node's
        /// list from ErrorInfoDict whenever a handler or SystemNodeChange updates it.
        /// </summary>
        public ObservableCollection<info_allbuserror> ErrorInfoList{
            get{
                return GetValue(() => ErrorInfoList);
            }
            set{
                SetValue(() => ErrorInfoList, value);
            }
        }

        /// <summary>
        /// One error list per node, keyed by SystemNo; entries persist while another node is shown,
        /// because the handlers add to the stored list and only then point ErrorInfoList at it.
        /// </summary>
        public Dictionary<int, ObservableCollection<info_allbuserror>> ErrorInfoDict{
            get{
                return GetValue(() => ErrorInfoDict);
            }
            set{
                SetValue(() => ErrorInfoDict, value);
            }
        }

        public List<string> FundAccountList{
            get{
                return GetValue(() => FundAccountList);
            }
            set{
                SetValue(() => FundAccountList, value);
            }
        }

        /// <summary>
        /// The account typed by the user; when it is empty, both account commands stop early and
        /// UpdateColor blanks AllBusStatus.
        /// </summary>
        public string FundAccount{
            get{
                return GetValue(() => FundAccount);
            }
            set{
                SetValue(() => FundAccount, value);
            }
        }

        /// <summary>
        /// The four counter colours are written only by UpdateColor, one for each comparison it
        /// makes.
        /// </summary>
        public string UFTupColor{
            get{
                return GetValue(() => UFTupColor);
            }
            set{
                SetValue(() => UFTupColor, value);
            }
        }

        public string UF20downColor{
            get{
                return GetValue(() => UF20downColor);
            }
            set{
                SetValue(() => UF20downColor, value);
            }
        }

        public string UF20upColor{
            get{
                return GetValue(() => UF20upColor);
            }
            set{
                SetValue(() => UF20upColor, value);
            }
        }

        public string UFTbackColor{
            get{
                return GetValue(() => UFTbackColor);
            }
            set{
                SetValue(() => UFTbackColor, value);
            }
        }

        /// <summary>
        /// Set by UpdateColor to one colour for a normal status and to the alert colour otherwise;
        /// left unchanged when FundAccount is empty.
        /// </summary>
        public string AllBusStatusColor{
            get{
                return GetValue(() => AllBusStatusColor);
            }
            set{
                SetValue(() => AllBusStatusColor, value);
            }
        }
        /**
        * 系统上次回报返回的数据<系统节点，回报结果>
        */
        private Dictionary<int, string> LastuftProcresult;

        #endregion

        #region command

        /// <summary>
        /// 加载数据
        /// </summary>
        public ICommand LoadedCommand{
            get{
                // A new RelayCommand is built on every read of the property, each wrapping a
                // private method of this class.
                return new RelayCommand(LoadData);
            }
        }

        /// <summary>
        /// 启动或重启全业务监控
        /// </summary>
        public ICommand MonitorCommand{
            get{
                return new RelayCommand(Monitor);
            }
        }

        /// <summary>
        /// 获取客户端对应信息
        /// </summary>
        public ICommand QuyClientInfoCommand{
            get{
                return new RelayCommand(QuyClientInfo);
            }
        }

        /// <summary>
        /// 同步资产账号
        /// </summary>
        public ICommand AdjustMoneyStockCommand{
            get{
                return new RelayCommand(AdjustMoneyStock);
            }
        }

        /// <summary>
        /// 系统节点更改事件
        /// </summary>
        public ICommand SystemNodeChangeCommand{
            get{
                return new RelayCommand(SystemNodeChange);
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void LoadData(){
            // Set first so that the Monitor call at the end starts polling without showing the
            // restart message.
            IsAutoMonitor = true;

            // Fresh collections replace any from an earlier load, so reloading drops every node's
            // error list and every stored last result.
            SystemNodeList = new ObservableCollection<UftSystemNode>();
            ClientMonitor = new info_clientmonitor();
            ErrorInfoList = new ObservableCollection<info_allbuserror>();
            ErrorInfoDict = new Dictionary<int, ObservableCollection<info_allbuserror>>();
            LastuftProcresult = new Dictionary<int, string>();
            try{
                //获取所有的segment
                SystemNodeList = UftFunc.GetSecuUftSysNode();
                // An empty node list leaves SystemNode null, which the result handlers skip.
                SystemNode = SystemNodeList.FirstOrDefault();
            } catch (HsException err){
                // On failure the node list stays the empty collection created above, so the loop
                // below makes no lists and SystemNode is not assigned here.
                HsMessageBox.Show(err.Message);
            }
            for (int i = 0; i < SystemNodeList.Count; i++){
                // Nodes with SystemNo 0 get no list, so their results are never recorded and
                // SystemNodeChange keeps the previous list on display; Dictionary.Add throws if
                // two nodes share a nonzero SystemNo.
                if (SystemNodeList.ElementAt(i).SystemNo != 0){
                    ObservableCollection<info_allbuserror> allBusErrorList =
                        new ObservableCollection<info_allbuserror>();
                    ErrorInfoDict.Add(SystemNodeList.ElementAt(i).SystemNo, allBusErrorList);
                }
            }

            Monitor();
        }

        /// <summary>
        /// 系统节点更改事件
        /// </summary>
        private void SystemNodeChange(){
            // The shared command manager gets the new node number whether or not that node has an
            // error list.
            UftSecuContext.CmdManger.system_no = SystemNode.SystemNo;
            if (ErrorInfoDict.ContainsKey(SystemNode.SystemNo)){
                ErrorInfoList = ErrorInfoDict[SystemNode.SystemNo];
            }
        }

        /// <summary>
        /// 启动或重启全业务监控
        /// </summary>
        private void Monitor(){
            //自动监控情况下不弹框
            if (!IsAutoMonitor){
                // A false flag means polling was stopped; the message and the flag come before the
                // check, so the timer is started again below in the same call.
                HsMessageBox.Show("监控重启成功！");
                IsAutoMonitor = true;
            }
            // The first check runs at once, before any timer exists, and its result goes through
            // CommandProc like each tick's.
            UftSecuContext.CmdManger.Command_854399.ExecuteSync(new Request_854399(), CommandProc);
            if (IsAutoMonitor){
                // A timer from an earlier start is stopped, so only one keeps polling.
                if (timer != null){timer.Stop();}
                // The repeating check uses its own request with 5000 as the interval and
                // CommandProc as the handler; the returned Timer is kept so CommandProc and a
                // later restart can stop it.
                timer = UftSecuContext.CmdManger.Command_854399
                    .ExecuteTick(new Request_854399(), CommandProc, null, default(WaitMode), 5000).Timer;
            }
        }

        /// <summary>
        /// 获取客户端对应信息
        /// </summary>
        private void QuyClientInfo(){
            // An empty account clears the shown client data and recolours, which also blanks
            // AllBusStatus.
            if (string.IsNullOrEmpty(FundAccount)){
                HsMessageBox.Show("资产账号不能为空！");
                ClientMonitor.ClearInfo();
                UpdateColor();
                return;
            }
            Request_853402 request = new Request_853402();
            request.FundAccount = FundAccount;
            ClientMonitor.fund_account = FundAccount;
            // QuyClientInfoProc then sets status and name, reads all six counters and recolours.
            UftSecuContext.CmdManger.Command_853402.Execute(request,QuyClientInfoProc);
        }

        /// <summary>
        /// 资产账户对应账户信息
        /// </summary>
        private void AdjustMoneyStock(){
            if (string.IsNullOrEmpty(FundAccount)){
                HsMessageBox.Show("资产账号不能为空！");
                ClientMonitor.ClearInfo();
                UpdateColor();
                return;
            }
            Request_853402 request = new Request_853402();
            request.FundAccount = FundAccount;
            ClientMonitor.fund_account = FundAccount;
            // The comparisons below read the counters that QuyClientInfoProc stores while handling
            // this query.
            UftSecuContext.CmdManger.Command_853402.ExecuteSync(request, QuyClientInfoProc);
            UpdateColor();
            // QuyClientInfoProc clears the account when the query fails or finds none; it has
            // already said why, and there is nothing to adjust.
            if (ClientMonitor.fund_account == null){
                return;
            }

            // The same request, carrying the account, serves the final 854399 check on both the
            // early path and the full success path.
            Request_854399 allBusRequest = new Request_854399();
            allBusRequest.FundAccount = FundAccount;
            // Together these equalities hold only when all four up and down counters share one
            // value and the two return counters match, e.g. all four at 7 with both returns at 3;
            // then only the final check runs.
            if (ClientMonitor.uft_downvalue == ClientMonitor.uft_upvalue
                && ClientMonitor.uf20_downvalue == ClientMonitor.uft_upvalue
                && ClientMonitor.uf20_upvalue == ClientMonitor.uf20_downvalue
                && ClientMonitor.uft_backvalue == ClientMonitor.uf20_backvalue){
                UftSecuContext.CmdManger.Command_854399.ExecuteSync(allBusRequest, AdjustResultProc);
                HsMessageBox.Show("全业务序列号正常，无需调整！");
                return;
            }
            // From here the counters are fixed in order: return counters, then UF20 up, UF20 down
            // and UFT up; each step writes, pauses, reads back through a Proc handler and stops
            // with a message if the pair still differs.
            Request_853173 allBusCounterReq = new Request_853173();
            Request_323966 uft20request = new Request_323966();
            Request_853171 uftrequest = new Request_853171();
            Request_323967 uft20setrequest = new Request_323967();
            uft20request.FundAccount = ClientMonitor.fund_account;
            uft20setrequest.FundAccount = ClientMonitor.fund_account;
            uftrequest.FundAccount = ClientMonitor.fund_account;
            allBusCounterReq.FundAccount = ClientMonitor.fund_account;
            // The return counter is number 3 on both sides; UF20's is set to UFT's value.
            if (ClientMonitor.uft_backvalue != ClientMonitor.uf20_backvalue){
                // A UFT return value of 0 is written as 1: UFT 0 with UF20 5 sends 1, while UFT 9
                // with UF20 5 sends 9.
                if (ClientMonitor.uft_backvalue == 0){
                    uft20setrequest.SerialCounterValue = 1;
                } else{
                    uft20setrequest.SerialCounterValue = ClientMonitor.uft_backvalue;
                }
                uft20setrequest.SerialCounterNo = 3;
                UftSecuContext.CmdManger.Command_323967.ExecuteSync(uft20setrequest);
                // Thread.Sleep blocks the calling thread for one second between the write and the
                // read-back.
                Thread.Sleep(1000);
                allBusCounterReq.SerialCounterNo = 3;
                // The read of counter 3 through 853173 updates uft_backvalue via AllBusCounterProc
                // before the pair is compared again.
                UftSecuContext.CmdManger.Command_853173.ExecuteSync(allBusCounterReq, AllBusCounterProc);
                if (ClientMonitor.uft_backvalue != ClientMonitor.uf20_backvalue){
                    HsMessageBox.Show("UFT回报调整失败！");
                    UpdateColor();
                    return;
                }
            }
            UpdateColor();
            // Only a UFT down value above the UF20 up value is corrected here; a lower one can't be,
            // and the equality test below reports the failure.
            if (ClientMonitor.uft_downvalue > ClientMonitor.uf20_upvalue){
                // The last 854399 entry that CommandProc kept for this node becomes TargetAr; if
                // none is stored yet, TargetAr keeps the request's default.
                if (LastuftProcresult.ContainsKey(SystemNode.SystemNo)){
                    uftrequest.TargetAr = LastuftProcresult[SystemNode.SystemNo];
                }
                uftrequest.CancelFlag = '1';
                // 853171 is sent with CancelFlag '1' and the UFT down value, and UF20 counter 0 is
                // then read back into uf20_upvalue; e.g. UFT down 12 with UF20 up 10 sends 12 and
                // expects 12 back.
                uftrequest.SerialCounterValue = ClientMonitor.uft_downvalue;
                UftSecuContext.CmdManger.Command_853171.ExecuteSync(uftrequest);
                Thread.Sleep(1000);
                uft20request.SerialCounterNo = 0;
                UftSecuContext.CmdManger.Command_323966.ExecuteSync(uft20request, AllBusCounter20Proc);
                if (ClientMonitor.uft_downvalue != ClientMonitor.uf20_upvalue){
                    HsMessageBox.Show("UF20上账调整失败！");
                    return;
                }
            }
            // Reached only with UFT down equal to UF20 up, either from the start or after the step
            // above; otherwise the else branch reports the UF20 up failure.
            if (ClientMonitor.uft_downvalue == ClientMonitor.uf20_upvalue){
                UpdateColor();
                // Both steps below write UF20's down counter, not the return counter that the
                // return step left in the request.
                uft20setrequest.SerialCounterNo = 2;
                // A UF20 down counter below its up counter is written as 0, then UF20 counter 2
                // and UFT counter 2 are read back; the step passes only if uf20_downvalue now
                // equals uf20_upvalue.
                if (ClientMonitor.uf20_downvalue < ClientMonitor.uf20_upvalue){
                    uft20setrequest.SerialCounterValue = 0;
                    UftSecuContext.CmdManger.Command_323967.ExecuteSync(uft20setrequest);
                    uft20request.SerialCounterNo = 2;
                    UftSecuContext.CmdManger.Command_323966.ExecuteSync(uft20request, AllBusCounter20Proc);
                    Thread.Sleep(1000);
                    allBusCounterReq.SerialCounterNo = 2;
                    UftSecuContext.CmdManger.Command_853173.ExecuteSync(allBusCounterReq, AllBusCounterProc);
                    if (ClientMonitor.uf20_downvalue != ClientMonitor.uf20_upvalue){
                        HsMessageBox.Show("UF20下账调整失败！");
                        return;
                    }
                }
                UpdateColor();
                // UFT up is raised when UF20's down counter, now equal to its up counter, exceeds
                // it; e.g. UF20 down 8 with UFT up 6 writes 8, and UFT up 0 writes 1.
                if (ClientMonitor.uf20_downvalue == ClientMonitor.uf20_upvalue &&
                    ClientMonitor.uf20_downvalue > ClientMonitor.uft_upvalue){
                    if (ClientMonitor.uft_upvalue == 0){
                        uft20setrequest.SerialCounterValue = 1;
                    } else{
                        uft20setrequest.SerialCounterValue = ClientMonitor.uf20_downvalue;
                    }
                    UftSecuContext.CmdManger.Command_323967.ExecuteSync(uft20setrequest);
                    Thread.Sleep(1000);
                    allBusCounterReq.SerialCounterNo = 2;
                    // The read of UFT counter 2 updates uft_upvalue, which must now equal
                    // uf20_downvalue.
                    UftSecuContext.CmdManger.Command_853173.ExecuteSync(allBusCounterReq, AllBusCounterProc);
                    if (ClientMonitor.uf20_downvalue != ClientMonitor.uft_upvalue){
                        HsMessageBox.Show("UFT上账调整失败！");
                        UpdateColor();
                        return;
                    }
                }
            } else{
                HsMessageBox.Show("UF20上账调整失败！");
                return;
            }
            // The final check carries the account, so AdjustResultProc can drop that account's
            // error entries on success.
            UftSecuContext.CmdManger.Command_854399.ExecuteSync(allBusRequest, AdjustResultProc);
            HsMessageBox.Show("全业务调整成功！");
            UpdateColor();
        }

        #endregion

        #region
        /// <summary>
        /// 调账后全业务监控结果处理
        /// </summary>
        /// <param name="d"></param>
        private void AdjustResultProc(IWorkResult<ObservableCollection<Info_ErrorInfo>> d){
            // An error result only shows its message; nothing is removed from any list.
            if (d.IsError){
                HsMessageBox.Show(d.ErrorMessage);
                return;
            }
            if (d.Result == null){
                return;
            }
            // LoadData creates lists only for nodes whose SystemNo is not 0; other nodes have none
            // to update.
            if (SystemNode != null && ErrorInfoDict.ContainsKey(SystemNode.SystemNo)){
                // Entries are removed only when the result is non-empty and its first entry's
                // error_info is exactly "success"; any other result just shows the node's list
                // again.
                ObservableCollection<info_allbuserror> errorInfoList = ErrorInfoDict[SystemNode.SystemNo];
                //调整成功后清除该资产账号的异常信息
                if (d.Result.Count > 0 && string.Equals(d.Result[0].error_info, "success")){
                    // i is decremented after each RemoveAt so the entry that moves into slot i is
                    // tested too; the account must not stand inside a longer number.
                    for (int i = 0; i < errorInfoList.Count; i++){
                        // With FundAccount 1001, entries reading "... 1001 ..." or "1001," match,
                        // but "21001" and "10012" do not; Regex.Escape makes any regex characters
                        // in the account match literally.
                        if (Regex.IsMatch(errorInfoList[i].errorInfo, "(?<!\\d)" + Regex.Escape(FundAccount) + "(?!\\d)")){
                            errorInfoList.RemoveAt(i);
                            i--;
                        }
                    }
                }
                ErrorInfoList = errorInfoList;
            }
        }

        /// <summary>
        /// 全业务监控结果处理
        /// </summary>
        /// <param name="d"></param>
        private void CommandProc(IWorkResult<ObservableCollection<Info_ErrorInfo>> d){
            // One timestamp serves the marker and the failure entry; the loop below takes a new
            // time for each result entry.
            string time = DateTime.Now.ToString("yyyyMMdd HH:mm:ss");
            // Presence checks go through infoAllbusErrorComparator, so an entry it judges equal to
            // an existing one is not added again; the marker is flagged with isMonInfo.
            infoAllbusErrorComparator comparator = new infoAllbusErrorComparator();
            info_allbuserror monitoringInfo = new info_allbuserror(time, "全业务风险监控中........");
            monitoringInfo.isMonInfo = true;
            //返回处理
            if (d.IsError){
                //停止自动监控后设置定时器为空
                if (timer != null){timer.Stop();}
                // Clearing the flag makes the next MonitorCommand show the restart message and
                // start a new timer.
                IsAutoMonitor = false;
                HsMessageBox.Show(d.ErrorMessage);
                if (SystemNode != null && ErrorInfoDict.ContainsKey(SystemNode.SystemNo)){
                    //获取当前节点的监控结果
                    ObservableCollection<info_allbuserror> errorInfoList = ErrorInfoDict[SystemNode.SystemNo];
                    // The failure entry is added, and then the first entry whose errorInfo text
                    // exactly equals the marker's is removed.
                    errorInfoList.Add(new info_allbuserror(time, "全业务插件异常，监控功能已关闭！"));
                    if (errorInfoList.Contains(monitoringInfo, comparator)){
                        for (int i = 0; i < errorInfoList.Count; i++){
                            if (string.Equals(monitoringInfo.errorInfo, errorInfoList[i].errorInfo)){
                                errorInfoList.RemoveAt(i);
                                break;
                            }
                        }
                    }
                    ErrorInfoList = errorInfoList;
                }
                return;
            }
            //先做空值处理
            if (d.Result == null || d.Result.Count == 0){
                return;
            }
            // Results are filed under whichever node is selected when the handler runs.
            if (SystemNode != null && ErrorInfoDict.ContainsKey(SystemNode.SystemNo)){
                ObservableCollection<info_allbuserror> errorInfoList = ErrorInfoDict[SystemNode.SystemNo];
                if (!errorInfoList.Contains(monitoringInfo, comparator)){
                    errorInfoList.Add(monitoringInfo);
                }
                // The last entry of the result is never listed as an error; it is kept per node in
                // LastuftProcresult below.
                for (int i = 0; i < d.Result.Count - 1; i++){
                    // A result of three entries lists the first two and stores the third; a result
                    // with a single entry lists nothing and only updates the stored value.
                    string errorInfo = d.Result[i].error_info;
                    time = DateTime.Now.ToString("yyyyMMdd HH:mm:ss");
                    info_allbuserror allBusError = new info_allbuserror(time, errorInfo);
                    if (!errorInfoList.Contains(allBusError, comparator)){
                        errorInfoList.Add(allBusError);
                    }
                }
                //上次业务处理结果记录
                if (LastuftProcresult.ContainsKey(SystemNode.SystemNo)){
                    LastuftProcresult[SystemNode.SystemNo] = d.Result[d.Result.Count - 1].error_info;
                } else{
                    LastuftProcresult.Add(SystemNode.SystemNo, d.Result[d.Result.Count - 1].error_info);
                }
                ErrorInfoList = errorInfoList;
            }
        }

        /// <summary>
        /// 调账处理
        /// </summary>
        /// <param name="d"></param>
        private void QuyClientInfoProc(IWorkResult<Info_Client> d){
            // An error or an empty result clears the shown data and recolours, and the later steps
            // are skipped.
            if (d.IsError){
                HsMessageBox.Show(d.ErrorMessage);
                ClientMonitor.ClearInfo();
                UpdateColor();
                return;
            }
            if (d.Result == null){
                HsMessageBox.Show("资产账户不存在");
                ClientMonitor.ClearInfo();
                UpdateColor();
                return;
            }
            // A client_status of '0' is shown as normal; any other character as abnormal.
            if (d.Result.client_status != '0'){
                ClientMonitor.client_status = "异常";
            } else{
                ClientMonitor.client_status = "正常";
            }
            ClientMonitor.client_name = d.Result.client_name;

            // Counters 0, 2 and 3 are read on each side by reusing one request per side with a
            // changed SerialCounterNo; the handlers map UF20's 0, 2, 3 to up, down and return, and
            // UFT's 0, 2, 3 to down, up and return.
            Request_323966 uft20request = new Request_323966();
            uft20request.FundAccount = FundAccount;
            uft20request.SerialCounterNo = 0;
            UftSecuContext.CmdManger.Command_323966.ExecuteSync(uft20request, AllBusCounter20Proc);
            uft20request.SerialCounterNo = 2;
            UftSecuContext.CmdManger.Command_323966.ExecuteSync(uft20request, AllBusCounter20Proc);
            uft20request.SerialCounterNo = 3;
            UftSecuContext.CmdManger.Command_323966.ExecuteSync(uft20request, AllBusCounter20Proc);
            Request_853173 req = new Request_853173();
            req.FundAccount = FundAccount;
            req.SerialCounterNo = 0;
            UftSecuContext.CmdManger.Command_853173.ExecuteSync(req, AllBusCounterProc);
            req.SerialCounterNo = 2;
            UftSecuContext.CmdManger.Command_853173.ExecuteSync(req, AllBusCounterProc);
            req.SerialCounterNo = 3;
            UftSecuContext.CmdManger.Command_853173.ExecuteSync(req, AllBusCounterProc);
            // Recolouring comes after all six reads; a read that failed leaves that field with its
            // previous value.
            UpdateColor();
        }

        /// <summary>
        /// Uft20全业务序列处理
        /// </summary>
        /// <param name="d"></param>
        private void AllBusCounter20Proc(IWorkResult<Info_AllBusCounter> d){
            // A failed read shows its message and leaves the counter unchanged; counter numbers
            // other than 0, 2 and 3 are ignored.
            if (d.IsError){
                HsMessageBox.Show(d.ErrorMessage);
                return;
            }
            if (d.Result == null){
                return;
            }
            if (d.Result.serial_counter_no == 0){
                ClientMonitor.uf20_upvalue = d.Result.serial_counter_value;
            }
            if (d.Result.serial_counter_no == 2){
                ClientMonitor.uf20_downvalue = d.Result.serial_counter_value;
            }
            if (d.Result.serial_counter_no == 3){
                ClientMonitor.uf20_backvalue = d.Result.serial_counter_value;
            }
        }
        /// <summary>
        /// UFT核心全业务序列处理
        /// </summary>
        /// <param name="d"></param>
        private void AllBusCounterProc(IWorkResult<Info_AllBusCounter> d){
            // UFT counter 0 is stored as the down value and counter 2 as the up value, the reverse
            // of AllBusCounter20Proc's mapping.
            if (d.IsError){
                HsMessageBox.Show(d.ErrorMessage);
                return;
            }
            if (d.Result == null){
                return;
            }
            if (d.Result.serial_counter_no == 0){
                ClientMonitor.uft_downvalue = d.Result.serial_counter_value;
            }
            if (d.Result.serial_counter_no == 2){
                ClientMonitor.uft_upvalue = d.Result.serial_counter_value;
            }
            if (d.Result.serial_counter_no == 3){
                ClientMonitor.uft_backvalue = d.Result.serial_counter_value;
            }
        }

        /// <summary>
        /// 更改颜色
        /// </summary>
        public void UpdateColor(){
            // The status starts as normal, and each failed comparison sets one colour to the alert
            // value and the status to abnormal; e.g. uft_downvalue 10 with uf20_upvalue 8 marks
            // UF20 up and the whole status abnormal.
            AllBusStatus = "正常";
            // Normal means UFT down ≤ UF20 up ≤ UF20 down ≤ UFT up, and UFT return ≥ UF20 return;
            // equal values always count as normal.
            if (ClientMonitor.uf20_upvalue < ClientMonitor.uft_downvalue){
                UF20upColor = "#E74645";
                AllBusStatus = "异常";
            } else{
                UF20upColor = "#0A070A";
            }
            if (ClientMonitor.uf20_downvalue < ClientMonitor.uf20_upvalue){
                UF20downColor = "#E74645";
                AllBusStatus = "异常";
            } else{
                UF20downColor = "#0A070A";
            }
            if (ClientMonitor.uft_upvalue < ClientMonitor.uf20_downvalue){
                UFTupColor = "#E74645";
                AllBusStatus = "异常";
            } else{
                UFTupColor = "#0A070A";
            }
            if (ClientMonitor.uft_backvalue < ClientMonitor.uf20_backvalue){
                UFTbackColor = "#E74645";
                AllBusStatus = "异常";
            } else{
                UFTbackColor = "#0A070A";
            }
            // The colours are still set for an empty account, but the status text becomes a single
            // space and AllBusStatusColor keeps its last value.
            if (string.IsNullOrEmpty(FundAccount)){
                AllBusStatus = " ";
                return;
            }
            if ("正常".Equals(AllBusStatus)){
                AllBusStatusColor = "#89D043";
            } else{
                AllBusStatusColor = "#E74645";
            }
        }
        #endregion
    }
}
