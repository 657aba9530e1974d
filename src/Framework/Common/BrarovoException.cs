/*
 * A serializable exception type that carries only a message.
 */
using System;

namespace Brarovo.Framework.Common
{
	[Serializable]
	public class BrarovoException : Exception
	{
		public BrarovoException(string message)
			: base(message)
		{
		}
	}
}
