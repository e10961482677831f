// Stand-in for the host framework's HSUF namespaces (not part of the plug-in): only the members
// the plug-in calls. ApiHandler hands requests to the back-office stand-in (BackOffice.cs).
using System;
using HSUCF.Communication;

namespace HSUF.Framework
{
    public static class HsufContext
    {
        public static ApiHandler ApiHandler { get; set; }
    }

    public class ApiHandler
    {
        private readonly Stubs.BackOffice mBackOffice;

        public ApiHandler(Stubs.BackOffice backOffice)
        {
            mBackOffice = backOffice;
        }

        /// <summary>
        /// Sends the packed request to node systemNo and returns the reply rows; the back office's
        /// error is thrown with its text.
        /// </summary>
        public IT2UnPacker Call(IT2Packer packer, int functionNo, int systemNo)
        {
            return new T2Message(mBackOffice.Call(functionNo, systemNo, ((T2Message)packer).Rows[0]));
        }
    }
}

namespace HSUF.Framework.Core.Plugin
{
    public class UfcViewModel : HSUCF.WPF.Core.ViewModelBase
    {
    }
}

namespace HSUF.Wpf.Core.Threading
{
    public enum WaitMode
    {
        None
    }

    public interface IWorkResult<T>
    {
        bool IsError { get; }
        string ErrorMessage { get; }
        T Result { get; }
    }

    public class WorkResult<T> : IWorkResult<T>
    {
        public bool IsError { get; set; }
        public string ErrorMessage { get; set; }
        public T Result { get; set; }
    }
}

namespace HSUF.Wpf.Core.Sdk
{
    public interface IRequest<T>
    {
        int FunctionNo { get; }
        void InitParams(IT2Packer packer);
    }

    public interface IResponse
    {
        void Parser(IT2UnPacker unpacker);
    }
}
