/*
 * Calls the command objects under UftSecuContext.CmdManger directly, without a view model. The
 * tests check how ExecuteSync wraps a reply or error, on which thread Execute's callback runs, and
 * that ExecuteTick repeats its request.
 */
using System.Threading;
using HSUF.Wpf.Core.Threading;
using WelneDor.SecuTrade.Sdk.Request;
using Xunit;

namespace WelneDor.SecuTrade.Tests
{
    public class SdkCommandTests : VmTest
    {
        [Fact]
        public void CmdManger_853403GivesTheAccountsClient()
        {
            // 853403 answers with a single row, read straight from Result, carrying the account's
            // client.
            var result = UftSecuContext.CmdManger.Command_853403.ExecuteSync(new Request_853403 { FundAccount = "1002" });

            Assert.False(result.IsError);
            Assert.Equal("1002", result.Result.fund_account);
            Assert.Equal("C1002", result.Result.client_id);
        }

        [Fact]
        public void ExecuteSync_ErrorBecomesIsError_NoRowsGiveNullResult()
        {
            // An unknown account is not an error: the reply just has no rows, so Result is null.
            // An unknown node is an error, and its text becomes ErrorMessage with a null Result.
            var unknown = UftSecuContext.CmdManger.Command_853402.ExecuteSync(new Request_853402 { FundAccount = "9999" });
            Assert.False(unknown.IsError);
            Assert.Null(unknown.Result);

            UftSecuContext.CmdManger.system_no = 9;
            var failed = UftSecuContext.CmdManger.Command_853402.ExecuteSync(new Request_853402 { FundAccount = "1001" });
            Assert.True(failed.IsError);
            Assert.Equal("系统节点9不存在", failed.ErrorMessage);
            Assert.Null(failed.Result);
        }

        [Fact]
        public void Execute_CallsBackOnTheCallersDispatcher()
        {
            OnDispatcher(() =>
            {
                int callbackThread = 0;
                string name = null;
                UftSecuContext.CmdManger.Command_853402.Execute(new Request_853402 { FundAccount = "1001" }, r =>
                {
                    callbackThread = Thread.CurrentThread.ManagedThreadId;
                    name = r.Result.client_name;
                });
                // Execute returns before the callback runs. The callback only runs once WaitFor
                // pumps this thread's dispatcher, which is why its thread id matches the test
                // thread's.
                Assert.Equal(0, callbackThread);
                WaitFor(() => name != null);

                Assert.Equal(Thread.CurrentThread.ManagedThreadId, callbackThread);
                Assert.Equal("In Line", name);
            });
        }

        [Fact]
        public void ExecuteTick_RepeatsTheCallOnItsTimer()
        {
            OnDispatcher(() =>
            {
                int calls = 0;
                // ExecuteTick keeps resending the request on its own timer, with 50 as the period
                // argument. Stopping tick.Timer ends the repetition.
                var tick = UftSecuContext.CmdManger.Command_854399.ExecuteTick(new Request_854399(), r => calls++, null, default(WaitMode), 50);
                WaitFor(() => calls >= 2);
                tick.Timer.Stop();

                Assert.True(calls >= 2);
            });
        }
    }
}
