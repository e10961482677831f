/*
 * Builds one typed command for each back-office function, nine in all. They share this manager's
 * handler and its system_no field. Each command is given a lambda that picks its result out of the
 * parsed response; for example, Command_853402 yields the Info_Client found in
 * response.info_client. A command reads system_no every time it sends, so changing that field
 * sends the later calls of every command to the new node.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using HSUF.Framework;
using WelneDor.SecuTrade.Sdk.Model;
using WelneDor.SecuTrade.Sdk.Response;

namespace WelneDor.SecuTrade.Sdk.Command
{
    /// <summary>
    /// 命令管理：每个请求/应答对一个命令，请求发往 system_no 指定的系统节点
    /// </summary>
    public class CommandManager
    {
        /// <summary>
        /// 请求发往的系统节点，选择节点前为 0
        /// </summary>
        public int system_no;

        /// <summary>
        /// This is internal so that SdkCommand, in the same assembly, can send through the handler.
        /// It is set only once, in the constructor.
        /// </summary>
        internal readonly ApiHandler mApiHandler;

        public CommandManager(ApiHandler apiHandler)
        {
            mApiHandler = apiHandler;
            Command_326029 = new SdkCommand<Response_326029, List<Info_326029>>(this, r => r.infoList_326029);
            // The result type here is object, so callers get the response's infoList_326030
            // without a static type and must cast it themselves.
            Command_326030 = new SdkCommand<Response_326030, object>(this, r => r.infoList_326030);
            // Functions 323966, 323967, 853171 and 853173 all give back the same shape, a single
            // Info_AllBusCounter.
            Command_323966 = new SdkCommand<Response_323966, Info_AllBusCounter>(this, r => r.info_allbuscounter);
            Command_323967 = new SdkCommand<Response_323967, Info_AllBusCounter>(this, r => r.info_allbuscounter);
            Command_853171 = new SdkCommand<Response_853171, Info_AllBusCounter>(this, r => r.info_allbuscounter);
            Command_853173 = new SdkCommand<Response_853173, Info_AllBusCounter>(this, r => r.info_allbuscounter);
            Command_853402 = new SdkCommand<Response_853402, Info_Client>(this, r => r.info_client);
            Command_853403 = new SdkCommand<Response_853403, Info_FundAccount>(this, r => r.info_fundaccount);
            Command_854399 = new SdkCommand<Response_854399, ObservableCollection<Info_ErrorInfo>>(this, r => r.info_errorinfolist);
        }

        public SdkCommand<Response_326029, List<Info_326029>> Command_326029 { get; private set; }
        public SdkCommand<Response_326030, object> Command_326030 { get; private set; }
        public SdkCommand<Response_323966, Info_AllBusCounter> Command_323966 { get; private set; }
        public SdkCommand<Response_323967, Info_AllBusCounter> Command_323967 { get; private set; }
        public SdkCommand<Response_853171, Info_AllBusCounter> Command_853171 { get; private set; }
        public SdkCommand<Response_853173, Info_AllBusCounter> Command_853173 { get; private set; }
        public SdkCommand<Response_853402, Info_Client> Command_853402 { get; private set; }
        public SdkCommand<Response_853403, Info_FundAccount> Command_853403 { get; private set; }
        public SdkCommand<Response_854399, ObservableCollection<Info_ErrorInfo>> Command_854399 { get; private set; }
    }
}
