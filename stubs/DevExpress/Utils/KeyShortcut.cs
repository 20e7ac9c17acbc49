// Stands in for DevExpress.Utils.KeyShortcut: a key combination that starts a command.
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public partial class KeyShortcut
	{
		public static readonly KeyShortcut Empty = new KeyShortcut(Keys.None);

		private readonly Keys FKey;

		public KeyShortcut() : this(Keys.None) { }

		public KeyShortcut(Keys key)
		{
			FKey = key;
		}

		public Keys Key { get { return FKey; } }

		public bool IsExist { get { return FKey != Keys.None; } }

		public bool IsValidShortcut { get { return (FKey & Keys.KeyCode) != Keys.None; } }

		/// <summary>True when the pressed key data is this shortcut.</summary>
		public bool Matches(Keys keyData) { return IsExist && keyData == FKey; }

		public override bool Equals(object obj)
		{
			KeyShortcut other = obj as KeyShortcut;
			return other != null && other.FKey == FKey;
		}

		public override int GetHashCode() { return (int)FKey; }

		public override string ToString()
		{
			return IsExist ? new KeysConverter().ConvertToString(FKey) : string.Empty;
		}
	}
}
