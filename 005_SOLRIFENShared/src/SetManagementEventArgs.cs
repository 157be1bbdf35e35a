/*
 * Carries the outcome of a set management operation to event handlers: whether it had errors and
 * which ISet it concerned, both fixed at construction and read-only afterwards.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[ComVisible(false), Serializable(), Guid("289E0ED8-981C-491A-9193-FE6C85684D31"),
		ClassInterface(ClassInterfaceType.None)]

	public class SetManagementEventArgs : EventArgs
	{
		bool _haserrors;
		ISet _set;

		public bool HasErrors { get { return _haserrors; } }
		public ISet Set { get { return _set; } }

		public SetManagementEventArgs( bool haserrors, SOLRIFEN.Shared.ISet @set )
		{
			_haserrors = haserrors;
			_set = @set;
		}
	}
}
