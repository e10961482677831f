/*
 * Handles the reply to function 326030. It records one placeholder object per returned row,
 * reading no fields, so only the row count is kept.
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using System;
using System.Collections.Generic;

namespace WelneDor.SecuTrade.Sdk.Response
{
	public class Response_326030 : IResponse
	{
		private List<Object> mInfoList;

		public Response_326030()
		{
			this.infoList_326030 = new List<Object>();
		}

		public List<Object> infoList_326030
		{
			get
			{
				return this.mInfoList;
			}
			set
			{
				this.mInfoList = value;
			}
		}

		/// <summary>
		/// Only advances the unpacker RowCount times. For example, three rows yield three bare
		/// objects and the list grows by three.
		/// </summary>
		public void Parser(IT2UnPacker unpacker)
		{
			for (int i = 0; i < unpacker.RowCount; i++)
			{
				Object info = new Object();
				unpacker.Next();				
				this.infoList_326030.Add(info);
			}
		}
		/// <summary>
		/// The argument must be a List&lt;Object&gt;, or the cast throws. Passing null leaves the
		/// list null.
		/// </summary>
		public void Parser(Object info)
		{
			this.infoList_326030 = (List<Object>)info;
		}
	}
}
