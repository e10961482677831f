/*
 * Collects the rows of the 854399 reply as a list of Info_ErrorInfo, one entry per row holding its
 * error_info text. Parser(unpacker) walks the rows in order. Parser(object) replaces the whole
 * collection with a cast one.
 */
using System.Collections.ObjectModel;
using WelneDor.Domain.Model;
using HSUCF.Communication;

namespace WelneDor.SecuTrade.Sdk.Response
{
    /// <summary>
    /// 业务错误信息查询
    /// </summary>
    public class Response_854399 : HSUF.Wpf.Core.Sdk.IResponse
    {
        public Response_854399()
        {
            info_errorinfolist = new ObservableCollection<Model.Info_ErrorInfo>();
        }
        private ObservableCollection<Model.Info_ErrorInfo> _info_errorinfolist;
        public ObservableCollection<Model.Info_ErrorInfo> info_errorinfolist
        {
            get { return _info_errorinfolist; }
            set { _info_errorinfolist = value; }
        }
        /// <summary>
        /// 解析响应
        /// </summary>
        /// <param name="unpacker"></param>
        public void Parser(HSUCF.Communication.IT2UnPacker unpacker)
        {
            // Reads RowCount rows, calling Next after each so GetStr sees the following row. With
            // zero rows the list stays empty. Entries are appended to the existing collection, so
            // parsing twice on one object accumulates both replies.
            for (int i = 0; i < unpacker.RowCount; i++)
            {
                Model.Info_ErrorInfo info_errorinfo = new WelneDor.SecuTrade.Sdk.Model.Info_ErrorInfo();
                info_errorinfo.error_info = unpacker.GetStr("error_info");
                info_errorinfolist.Add(info_errorinfo);
                unpacker.Next();
            }
        }
        /// <summary>
        /// 解析响应
        /// </summary>
        /// <param name="info">收到的应答对象</param>
        public void Parser(object info)
        {
            this.info_errorinfolist = (ObservableCollection<Model.Info_ErrorInfo>)info;
        }
    }
}
