// A resource (person, room) of the schedule and the collection of the visible ones; written from the
// callers in Activity.cs (key lookup, the unassigned resource, visibility, reminders).
namespace Infragistics.WebUI.WebSchedule
{
	using System;
	using System.Collections;
	using Infragistics.WebUI.Shared;

	/// <summary>
	/// A resource whose activities the schedule holds.
	/// </summary>
	public partial class Resource : WebDataObject
	{
		/// <summary>
		/// The key of the resource that activities without a resource belong to.
		/// </summary>
		public const string UnassignedResourceKey = "-999";

		private const string NameId = "Name";
		private const string VisibleId = "Visible";
		private const string EnableRemindersId = "EnableReminders";

		public Resource()
		{
		}

		public Resource( string key, string name )
		{
			this.Key = key;
			this.Name = name;
		}

		public string Name
		{
			get { return this.GetValue( NameId, string.Empty ); }
			set { this.SetValue( NameId, value ); }
		}

		public bool Visible
		{
			get { return this.GetValue( VisibleId, true ); }
			set { this.SetValue( VisibleId, value ); }
		}

		public DefaultableBoolean EnableReminders
		{
			get { return this.GetValue( EnableRemindersId, DefaultableBoolean.Default ); }
			set { this.SetValue( EnableRemindersId, value ); }
		}

		/// <summary>
		/// True for the resource of the activities without one.
		/// </summary>
		public bool IsUnassigned
		{
			get { return this.Key == UnassignedResourceKey; }
		}
	}

	/// <summary>
	/// Resources by position and by key. It always holds the unassigned resource.
	/// </summary>
	public partial class ResourcesCollection : IEnumerable
	{
		private ArrayList list = new ArrayList();
		private Resource unassignedResource;

		public ResourcesCollection()
		{
			this.unassignedResource = new Resource( Resource.UnassignedResourceKey, string.Empty );
			this.Add( this.unassignedResource );
		}

		public int Count { get { return this.list.Count; } }

		public Resource this[ int index ] { get { return (Resource)this.list[ index ]; } }

		/// <summary>
		/// The resource with the key; null when there is none.
		/// </summary>
		public Resource this[ string key ]
		{
			get
			{
				foreach ( Resource r in this.list )
					if ( r.Key == key )
						return r;
				return null;
			}
		}

		public Resource UnassignedResource { get { return this.unassignedResource; } }

		public bool ContainsKey( string key )
		{
			return this[ key ] != null;
		}

		public int Add( Resource resource )
		{
			resource.SetOwner( this );
			return this.list.Add( resource );
		}

		public IEnumerator GetEnumerator()
		{
			return this.list.GetEnumerator();
		}
	}
}
