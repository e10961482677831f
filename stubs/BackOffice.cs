// Stand-in for the securities back office (UF20 and UFT counters, client records, settlement
// middle data), which can't be had here. Its state is loaded from a plain-text file (see
// backoffice.txt) and each function the plug-in sends is answered from it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Stubs
{
    public class BackOffice
    {
        private class Account
        {
            public string FundAccount, ClientId, FullName;
            public char Status;
            public int Node;
            // Counter numbers 0-99. UF20: 0 up, 2 down, 3 return; UFT: 0 down, 2 up, 3 return.
            public int[] Uf20 = new int[100], Uft = new int[100];

            public bool InLine
            {
                get { return Uft[0] == Uf20[0] && Uf20[0] == Uf20[2] && Uf20[2] == Uft[2] && Uft[3] == Uf20[3]; }
            }
        }

        private readonly object mLock = new object();
        private Dictionary<int, string> mNodes = new Dictionary<int, string>();
        private List<Account> mAccounts = new List<Account>();
        private List<KeyValuePair<int, Dictionary<string, object>>> mMiddle =
            new List<KeyValuePair<int, Dictionary<string, object>>>();

        /// <summary>
        /// Replaces the state with the file's. Lines, fields split by spaces, # starts a comment:
        /// node NODE LAST_RESULT_TEXT
        /// client FUND_ACCOUNT CLIENT_ID STATUS NODE UF20_UP UF20_DOWN UF20_RETURN UFT_DOWN UFT_UP UFT_RETURN FULL NAME
        /// middle NODE INIT_DATE EXCHANGE_TYPE BRANCH_NO FUND_ACCOUNT STOCK_ACCOUNT ENTRUST_NO REAL_BALANCE OCCUR_BALANCE DELI_STATUS
        /// </summary>
        public void Load(string path)
        {
            var nodes = new Dictionary<int, string>();
            var accounts = new List<Account>();
            var middle = new List<KeyValuePair<int, Dictionary<string, object>>>();
            foreach (string line in File.ReadAllLines(path))
            {
                string[] f = line.Split(new[] { ' ' }, 12, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length == 0 || f[0].StartsWith("#"))
                {
                    continue;
                }
                if (f[0] == "node")
                {
                    nodes[Int(f[1])] = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries)[2];
                }
                else if (f[0] == "client")
                {
                    var a = new Account { FundAccount = f[1], ClientId = f[2], Status = f[3][0], Node = Int(f[4]), FullName = f[11] };
                    a.Uf20[0] = Int(f[5]); a.Uf20[2] = Int(f[6]); a.Uf20[3] = Int(f[7]);
                    a.Uft[0] = Int(f[8]); a.Uft[2] = Int(f[9]); a.Uft[3] = Int(f[10]);
                    accounts.Add(a);
                }
                else if (f[0] == "middle")
                {
                    middle.Add(new KeyValuePair<int, Dictionary<string, object>>(Int(f[1]), new Dictionary<string, object>
                    {
                        { "init_date", Int(f[2]) }, { "exchange_type", f[3] }, { "branch_no", Int(f[4]) },
                        { "fund_account", f[5] }, { "stock_account", f[6] }, { "entrust_no", Int(f[7]) },
                        { "real_balance", double.Parse(f[8], CultureInfo.InvariantCulture) },
                        { "occur_balance", double.Parse(f[9], CultureInfo.InvariantCulture) }, { "deli_status", f[10][0] }
                    }));
                }
                else
                {
                    throw new InvalidDataException(path + ": " + line);
                }
            }
            lock (mLock)
            {
                mNodes = nodes;
                mAccounts = accounts;
                mMiddle = middle;
            }
        }

        /// <summary>
        /// Runs function functionNo on node node with the request's fields and returns the reply rows.
        /// An unknown node or function number is an error, thrown with its text.
        /// </summary>
        public List<Dictionary<string, object>> Call(int functionNo, int node, Dictionary<string, object> request)
        {
            lock (mLock)
            {
                if (!mNodes.ContainsKey(node))
                {
                    throw new InvalidOperationException("系统节点" + node + "不存在");
                }
                string fundAccount = request.ContainsKey("fund_account") ? (string)request["fund_account"] : null;
                Account account = mAccounts.FirstOrDefault(a => a.FundAccount == fundAccount);
                var rows = new List<Dictionary<string, object>>();
                switch (functionNo)
                {
                    case 853402:
                        if (account != null)
                        {
                            rows.Add(Row("client_id", account.ClientId, "full_name", account.FullName, "client_status", account.Status));
                        }
                        break;
                    case 853403:
                        if (account != null)
                        {
                            rows.Add(Row("fund_account", account.FundAccount, "client_id", account.ClientId));
                        }
                        break;
                    case 323966:
                    case 853173:
                        if (account != null)
                        {
                            int no = (int)request["serial_counter_no"];
                            int[] counters = functionNo == 323966 ? account.Uf20 : account.Uft;
                            rows.Add(Row("serial_counter_no", no, "serial_counter_value", counters[no]));
                        }
                        break;
                    case 853171:
                        // UFT resends its down records, which brings UF20 up to the value sent.
                        if (account != null && (char)request["cancel_flag"] == '1')
                        {
                            account.Uf20[0] = (int)request["serial_counter_value"];
                        }
                        break;
                    case 323967:
                        // UF20 resends from that point: its down side and UFT's up and return sides
                        // catch up with what UF20 holds.
                        if (account != null)
                        {
                            account.Uf20[2] = account.Uf20[0];
                            account.Uft[2] = account.Uf20[2];
                            account.Uft[3] = account.Uf20[3];
                        }
                        break;
                    case 854399:
                        foreach (Account a in mAccounts.Where(a => (node == 0 || a.Node == node)
                            && (string.IsNullOrEmpty(fundAccount) || a.FundAccount == fundAccount)))
                        {
                            if (!a.InLine)
                            {
                                rows.Add(Row("error_info", "资产账号" + a.FundAccount + "全业务序列号不一致"));
                            }
                            else if (!string.IsNullOrEmpty(fundAccount))
                            {
                                rows.Add(Row("error_info", "success"));
                            }
                        }
                        rows.Add(Row("error_info", mNodes[node]));
                        break;
                    case 326029:
                    case 326030:
                        int branchNo = (int)request["branch_no"];
                        string exchangeType = (string)request["exchange_type"];
                        int sysnode = (int)request["uft_sysnode_id"];
                        var found = mMiddle.Where(m => m.Key == sysnode
                            && (branchNo == 0 || (int)m.Value["branch_no"] == branchNo)
                            && (string.IsNullOrEmpty(exchangeType) || (string)m.Value["exchange_type"] == exchangeType)).ToList();
                        rows.AddRange(found.Select(m => m.Value));
                        if (functionNo == 326030)
                        {
                            mMiddle = mMiddle.Except(found).ToList();
                        }
                        break;
                    default:
                        throw new InvalidOperationException("功能号" + functionNo + "不存在");
                }
                return rows;
            }
        }

        private static int Int(string text)
        {
            return int.Parse(text, CultureInfo.InvariantCulture);
        }

        private static Dictionary<string, object> Row(params object[] namesAndValues)
        {
            var row = new Dictionary<string, object>();
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                row[(string)namesAndValues[i]] = namesAndValues[i + 1];
            }
            return row;
        }
    }
}
