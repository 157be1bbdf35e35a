/*
 * Enumerations shared across the application for entity kinds, user actions, search comparisons,
 * licensing commands, cabinet visibility states, adapter operations, form modes, data host
 * locations and field behaviours.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	/// <summary>
	/// Values are implicit, so inserting a member renumbers every later one; the default value is
	/// Application (0), while None is 29.
	/// </summary>
	[ComVisible( false )]
	public enum SOLRIFENEntityType
	{
		Application,
		ApplicationAudit,
		Attachment,
		Backup,
		Cabinet,
		CabinetDynamic,
		Configuration,
		Document,
		Field,
		FileSystem,
		Global,
		Group,
		GroupRights,
		Intray,
		List,
		Log,
		PluginManager,
		PickList,
		Reminder,
		Right,
		Set,
		Setup,
		SetDocument,
		SystemAudit,
		User,
		UserGroup,
		UserIntrayPath,
		UserRight,
		UserSetting,
		None
	}

	[ComVisible( false )]
	public enum FileSaveFilterType
	{
		Txt,
		Csv,
		Html,
		Tif,
		Lic
	}

	[ComVisible( false )]
	public enum ComparismType
	{
		Like,
		LikePre,
		LikePost,
		Equal,
		GreaterThan,
		LessThan,
		GreaterThanOrEqualTo,
		LessThanOrEqualTo,
		NotEqual
	}

	/// <summary>
	/// Implicit numbering makes Save the default value, not Unknown, which sits at 20.
	/// </summary>
	[ComVisible( false )]
	public enum SOLRIFENAction
	{
		Save,
		SaveMultiple,
		Update,
		UpdateMultiple,
		Delete,
		DeleteMultiple,
		Hide,
		HideMultiple,
		Unhide,
		UnhideMultiple,
		Select,
		Mail,
		MailMultiple,
		Reminder,
		ReminderMultiple,
		Restore,
		Set,
		SetMultiple,
		Print,
		PrintMultiple,
		Unknown,
		Login,
		Logout,
		SendToTray,
		DeleteFromTray,
		DeleteMultipleFromTray,
		DeleteFromCabinet,
		DeleteMultipleFromCabinet,
		Forward,
		Share,
		SetupSystem,
		SetupUser,
		SetupGroup,
		SetupCabinet,
		Setup,
		SystemConfiguration,
		Annotate,
		// The document and store actions the synchroniser's statistics count (015).
		Upload,
		Remove,
		LogicDelete,
		LogicUndelete,
		DeleteAttachment,
		DeleteContents,
		LogicDeleteAttachment,
		LogicDeleteContents,
		UpdateRights,
		SetContents,
		Download,
		Conflict,
		ClearLogs,
		DBSwitch,
		Syncronize,
		EmailSent
	}

	/// <summary>
	/// Explicit values 0 to 6; keep them fixed when adding members so existing numeric uses keep
	/// their meaning.
	/// </summary>
	[ComVisible( false )]
	public enum Command
	{
		Set_Maximum_Joins = 0,
		Set_Module_Count = 1,
		Set_Record_Count = 2,
		Set_User_Count = 3,
		Set_Scan_Count = 4,
		Set_Cabinet_Count = 5,
		Set_Limit = 6
	}

	[ComVisible( false )]
	public enum CabinetState
	{
		Private,
		Public,
		Hidden,
		Locked,
		/// <summary>In use: open for filing and searching.</summary>
		Active
	}

	[ComVisible( false )]
	public enum AdapterType
	{
		Select,
		Update,
		Delete,
		Insert,
		/// <summary>
		/// ALL follows the four single operations and so has the value 4.
		/// </summary>
		ALL
	}

	[ComVisible( false )]
	public enum FormType
	{
		Save,
		Edit,
		Search,
		Records,
		DocumentViewer,
		LogViewer
	}

	[ComVisible( false )]
	public enum DataHostType
	{
		File,
		Server
	}

	[ComVisible( false )]
	public enum FieldType
	{
		Default,
		Fixed_Value,
		Fixed_List,
		Updatable_List,
		Advanced_Query,
		Simple_Query,
		Other,
		Other_List,
		/// <summary>Filled from another data source through its trigger field (iBridge).</summary>
		AutoBridged,
		/// <summary>A bridged selection whose choice fills its dependent selection (iBridge cascade).</summary>
		CascadeBridged,
		/// <summary>Offers the values of its pick list (legacy PICKLIST fields).</summary>
		PickList,
		/// <summary>Filled by the SQL text in its default value (legacy SQLSOURC fields).</summary>
		SQL,
		/// <summary>Looked up through the text in its default value (legacy LOOPBACK fields).</summary>
		LookUp
	}
}
