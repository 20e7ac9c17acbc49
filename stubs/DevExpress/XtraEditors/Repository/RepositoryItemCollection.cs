// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemCollection and PersistentRepository: the editor
// settings a grid or tree keeps for its columns, and a component that holds such a list for several controls.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemCollection : Collection<RepositoryItem>
	{
		public event EventHandler CollectionChanged;

		public void AddRange(RepositoryItem[] items)
		{
			foreach (RepositoryItem item in items) if (!Contains(item)) Items.Add(item);
			CollectionChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>Makes an item of a kind (by its editor name, e.g. "TextEdit") and adds it.</summary>
		public RepositoryItem Add(string editorName)
		{
			foreach (Type t in typeof(RepositoryItem).Assembly.GetTypes())
			{
				if (t.IsAbstract || !typeof(RepositoryItem).IsAssignableFrom(t) || t.GetConstructor(Type.EmptyTypes) == null) continue;
				RepositoryItem item = (RepositoryItem)Activator.CreateInstance(t);
				if (item.EditorTypeName != editorName) { item.Dispose(); continue; }
				Add(item);
				return item;
			}
			throw new ArgumentException("Unknown editor: " + editorName, nameof(editorName));
		}

		public RepositoryItem this[string name]
		{
			get
			{
				foreach (RepositoryItem item in this) if (item.Name == name) return item;
				return null;
			}
		}

		protected override void InsertItem(int index, RepositoryItem item)
		{
			base.InsertItem(index, item);
			CollectionChanged?.Invoke(this, EventArgs.Empty);
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			CollectionChanged?.Invoke(this, EventArgs.Empty);
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			CollectionChanged?.Invoke(this, EventArgs.Empty);
		}
	}

	public partial class PersistentRepository : Component
	{
		private readonly RepositoryItemCollection FItems = new RepositoryItemCollection();

		public PersistentRepository() { }

		public PersistentRepository(IContainer container) : this()
		{
			container?.Add(this);
		}

		public RepositoryItemCollection Items { get { return FItems; } }
	}
}
