/*
 * Serializable base type whose Dispose only suppresses finalization and releases no resources of
 * its own.
 */
using System;
 

namespace BravaTec.EasyMoneyBasic.Basic
{
	/// <summary>
	/// 所有类的基类。
	/// </summary>
	[Serializable]
	public class BaseClass : IDisposable
	{
		public BaseClass()
		{            
		}

        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
	}
}
