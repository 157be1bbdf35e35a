/*
 * Reports a user management outcome to event handlers: an error flag and the IUser concerned, both
 * read-only after construction.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[ComVisible( false ), Serializable(), ClassInterface( ClassInterfaceType.None ), Guid( "46EC956A-7A2A-4A8F-89D4-9B95D4EFB7B3" )]
	public class UserManagementEventArgs : EventArgs
	{
		#region event args
		public bool HasErrors { get; private set; }
		public IUser User { get; private set; }
		#endregion

		public UserManagementEventArgs( bool haserrors, IUser User )
		{
			HasErrors = haserrors;
			// The parameter shadows the property, so this. is required to assign the property
			// rather than the parameter.
			this.User = User;
		}
	}
}
