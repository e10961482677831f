/*
 * Packs a request, sends it through the manager's handler to the node in system_no, and turns the
 * reply into a work result. The first ExecuteSync overload does the real work, and the other three
 * methods build on it. The callback overload simply wraps it, and Execute runs it on a thread-pool
 * thread and posts the callback back to the caller's Dispatcher. ExecuteTick repeats it on a
 * DispatcherTimer that belongs to the calling thread.
 */
using System;
using System.Threading;
using System.Windows.Threading;
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using HSUF.Wpf.Core.Threading;

namespace WelneDor.SecuTrade.Sdk.Command
{
    /// <summary>
    /// 一个请求/应答对的命令：封装请求，发往当前系统节点，解析应答，结果为应答中的对象
    /// </summary>
    public class SdkCommand<TResponse, TResult> where TResponse : IResponse, new()
    {
        private readonly CommandManager mManager;
        private readonly Func<TResponse, TResult> mResult;

        public SdkCommand(CommandManager manager, Func<TResponse, TResult> result)
        {
            mManager = manager;
            mResult = result;
        }

        /// <summary>
        /// 同步执行；出错时 IsError 为真，应答无记录时 Result 为空
        /// </summary>
        public IWorkResult<TResult> ExecuteSync(IRequest<TResponse> request)
        {
            WorkResult<TResult> workResult = new WorkResult<TResult>();
            try
            {
                T2Message packer = new T2Message();
                request.InitParams(packer);
                IT2UnPacker unpacker = mManager.mApiHandler.Call(packer, request.FunctionNo, mManager.system_no);
                // A reply with no rows skips parsing and leaves Result unset. A query that finds
                // nothing is therefore not an error; it just has no result.
                if (unpacker.RowCount > 0)
                {
                    TResponse response = new TResponse();
                    response.Parser(unpacker);
                    workResult.Result = mResult(response);
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from packing, the call or parsing, is turned into IsError
                // plus its message, so nothing is thrown to the caller.
                workResult.IsError = true;
                workResult.ErrorMessage = ex.Message;
            }
            return workResult;
        }

        public void ExecuteSync(IRequest<TResponse> request, Action<IWorkResult<TResult>> callback)
        {
            callback(ExecuteSync(request));
        }

        /// <summary>
        /// 异步执行：请求在后台线程发送，回调回到调用者的 Dispatcher 上执行
        /// </summary>
        public void Execute(IRequest<TResponse> request, Action<IWorkResult<TResult>> callback)
        {
            // The dispatcher is captured before the work is queued. On a pool thread,
            // CurrentDispatcher would create a new dispatcher for that thread with no loop
            // running, so the callback would never run.
            Dispatcher dispatcher = Dispatcher.CurrentDispatcher;
            ThreadPool.QueueUserWorkItem(state =>
            {
                IWorkResult<TResult> result = ExecuteSync(request);
                // The callback runs only while the caller's dispatcher is pumping messages.
                dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(() => callback(result)));
            });
        }

        /// <summary>
        /// 定时执行：每 interval 毫秒执行一次并回调。waitMessage 与 waitMode 是宿主等待提示的参数，本插件不显示等待提示。
        /// </summary>
        public SdkTick ExecuteTick(IRequest<TResponse> request, Action<IWorkResult<TResult>> callback,
            string waitMessage, WaitMode waitMode, int interval)
        {
            DispatcherTimer timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromMilliseconds(interval);
            // Each tick makes the call synchronously on the dispatcher thread, so that thread is
            // blocked for as long as the call takes.
            timer.Tick += (sender, e) => ExecuteSync(request, callback);
            timer.Start();
            // The caller stops the repetition by stopping the Timer on the returned handle.
            return new SdkTick(timer);
        }
    }

    /// <summary>
    /// 定时执行的句柄，Timer 为已启动的定时器
    /// </summary>
    public class SdkTick
    {
        public SdkTick(DispatcherTimer timer)
        {
            Timer = timer;
        }

        public DispatcherTimer Timer { get; private set; }
    }
}
