/*
 * Builds the list of system nodes from a text file next to the assembly, one number per trimmed
 * line. Any failure, such as a missing file or a line that isn't a number, ends the whole read, so
 * no partial list is ever returned.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using HSUCF.WPF.Core;
using WelneDor.Domain.Model;

namespace WelneDor.Domain.Common
{
    public static class UftFunc
    {
        /// <summary>
        /// 读取系统节点配置 SecuUftSysNode.txt（与程序集同目录，每行一个节点号）；读取失败抛出 HsException
        /// </summary>
        public static ObservableCollection<UftSystemNode> GetSecuUftSysNode()
        {
            ObservableCollection<UftSystemNode> nodes = new ObservableCollection<UftSystemNode>();
            try
            {
                string path = Path.Combine(Path.GetDirectoryName(typeof(UftFunc).Assembly.Location), "SecuUftSysNode.txt");
                foreach (string line in File.ReadAllLines(path))
                {
                    // Whitespace-only lines are skipped, and a line such as " 7 " gives SystemNo
                    // 7.
                    if (line.Trim().Length > 0)
                    {
                        nodes.Add(new UftSystemNode { SystemNo = int.Parse(line.Trim()) });
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the original message goes into the new text; the original exception itself
                // is not attached.
                throw new HsException("读取系统节点配置失败：" + ex.Message);
            }
            return nodes;
        }
    }
}
