/*
 * Static access point shared by the application. It creates one CommandManager on first use, built
 * over the ApiHandler taken from HsufContext, and hands back the same instance afterwards. It also
 * runs WPF IValueConverter types by type parameter, with no target type, parameter or culture.
 */
using HSUCF.Communication;
using HSUF.Framework;
using HSUF.Wpf.Core.Sdk;
using WelneDor.SecuTrade.Sdk.Command;
using System.Collections.Generic;
using System.Windows.Data;

namespace WelneDor.SecuTrade
{
	public class UftSecuContext
	{
        private static CommandManager mCommandManager;
        private static ApiHandler mApiHandler;
        private static List<object> mConvertList;

		/// <summary>
		/// Created on first read of this property, then cached in mCommandManager for every later
		/// read.
		/// </summary>
		public static CommandManager CmdManger
        {
			get
			{
				if (mCommandManager == null)
				{
                    mCommandManager = new CommandManager(GetApiHandler());
				}
				return mCommandManager;
			}
		}

		/// <summary>
		/// Copies HsufContext.ApiHandler once. Later calls return that stored reference even if the
		/// context's value changes.
		/// </summary>
		private static ApiHandler GetApiHandler()
		{
			if (mApiHandler == null)
			{
                mApiHandler = HsufContext.ApiHandler;
			}
			return mApiHandler;
		}

		/// <summary>
		/// Uses the first instance of T found in mConvertList. Otherwise it builds a new T for this
		/// one call without adding it to the list, so with an empty list every call creates a fresh
		/// converter.
		/// </summary>
		public static object Convert<T>(object obj) where T : IValueConverter, new()
		{
			if (mConvertList == null)
			{
				mConvertList = new List<object>();
			}
			foreach (object current in mConvertList)
			{
				if (current is T)
				{
					return ((T)current).Convert(obj, null, null, null);
				}
			}
			return new T().Convert(obj, null, null, null);
		}
	}
}
