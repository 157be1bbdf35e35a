/*
 * Serializable record that links one activity, by its Guid, to one owner Id, with the owner's kind
 * kept as an OwnerType.
 */
using System;

namespace SOLRIFEN.Workflow.Utils
{
	[Serializable()]
	internal class ActivityOwner
	{
		// Properties
		private int id;
		private Guid activityid; 
		private int ownerid;
		private ActivityOwner.OwnerType type;

		// Constructor
		public ActivityOwner()
		{ }
		public ActivityOwner(int id, Guid activityid, int ownerid, ActivityOwner.OwnerType type)
		{
			this.Id = id;
			this.ActivityId = activityid;
			this.OwnerId = ownerid;
			this.Type = type;
		}

		#region Public Properties
		public int Id
		{
			get { return id; }
			set { id = value; }
		}
		public Guid ActivityId
		{
			get { return activityid; }
			set { activityid = value; }
		}
		public int OwnerId
		{
			get { return ownerid; }
			set { ownerid = value; }
		}
		public ActivityOwner.OwnerType Type
		{
			get { return type; }
			set { type = value; }
		}

		/// <summary>
		/// ActivityOwnerManager searches by this enum's name text and parses stored values back
		/// ignoring case.
		/// </summary>
		public enum OwnerType
		{
			Group,
			User
		}
		#endregion
	}
}
