/*
 * Immutable event data for one collection change: an action plus an index, with either a single
 * value or an old/new pair.
 */
namespace CCWin.SkinControl
{
	public class GMCollectionChangeArgs : System.EventArgs
	{
		private System.Int32 _index = default;
		private System.Object _value = default;
		private System.Object _oldValue = default;
		private System.Object _newValue = default;
		private CCWin.SkinControl.GMCollectionChangeAction _action = default;
		/// <summary>
		/// Every other overload chains here; fields are set only once and are exposed through
		/// getters.
		/// </summary>
		public GMCollectionChangeArgs(CCWin.SkinControl.GMCollectionChangeAction action, System.Int32 index, System.Object value, System.Object oldValue, System.Object newValue)
		{
			_index = index;
			_action = action;
			_oldValue = oldValue;
			_value = value;
			_newValue = newValue;
		}
		/// <summary>
		/// Action only: Index is 0 and all three values are null.
		/// </summary>
		public GMCollectionChangeArgs(CCWin.SkinControl.GMCollectionChangeAction action) : this(action, 0, null, null, null)
		{
		}
		/// <summary>
		/// Index defaults to 0, so it cannot be told apart from a real position 0.
		/// </summary>
		public GMCollectionChangeArgs(CCWin.SkinControl.GMCollectionChangeAction action, System.Object value) : this(action, 0, value, null, null)
		{
		}
		public GMCollectionChangeArgs(CCWin.SkinControl.GMCollectionChangeAction action, System.Int32 index, System.Object value) : this(action, index, value, null, null)
		{
		}
		/// <summary>
		/// Replacement form: Value stays null, so (action, 3, a, b) gives Index 3, OldValue a and
		/// NewValue b.
		/// </summary>
		public GMCollectionChangeArgs(CCWin.SkinControl.GMCollectionChangeAction action, System.Int32 index, System.Object oldValue, System.Object newValue) : this(action, index, null, oldValue, newValue)
		{
		}
		public CCWin.SkinControl.GMCollectionChangeAction Action { get { return _action; } }
		public System.Int32 Index { get { return _index; } }
		public System.Object Value { get { return _value; } }
		public System.Object OldValue { get { return _oldValue; } }
		public System.Object NewValue { get { return _newValue; } }
	}
}
