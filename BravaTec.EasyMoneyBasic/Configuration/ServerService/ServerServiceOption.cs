/*
 * Serializable settings holder for the server service, carrying only its port number.
 */
using System;

namespace BravaTec.EasyMoneyBasic.Configuration.ServerService
{
    [Serializable]
	public class ServerServiceOption
	{
		#region 属性

		private int _nServicePort;
		/// <summary>
		/// 服务端口
		/// </summary>
		public int ServicePort
		{
			get { return _nServicePort; }
			set { _nServicePort = value; }
		}
		#endregion

		public ServerServiceOption()
		{
			// A new instance starts with this port. The setter accepts any int without a range
			// check.
			this._nServicePort = 30622;
		}
	}
}
