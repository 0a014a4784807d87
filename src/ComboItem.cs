namespace RuchTowaru {
	/// <summary>
	/// Class to represent an item in a combobox. It can distinguish between the text
	/// for the combobox and the actual value of the combobox choice.
	/// </summary>
	public class ComboItem {
	    /// <summary>
	    /// Value and Value2 stay null until they are set.
	    /// </summary>
	    string _Text = string.Empty;
		object _Value;
	    object _Value2;
        
		/// <summary>
		/// Default Constructor
		/// </summary>
		public ComboItem(){}
		
		/// <summary>
		/// Constructor that allows Text to be set.
		/// </summary>
		/// <param name="text">Combobox text</param>
		public ComboItem(string text) {
			_Text = text;
		}
		
		/// <summary>
		/// Constructor that allows text and value to be set.
		/// </summary>
		/// <param name="text">Combobox text</param>
		/// <param name="val">Combobox selection value</param>
		public ComboItem(string text, object val) {
			_Text = text;
			_Value = val;
		}
		/// <summary>
		/// Constructor that allows text and value to be set.
		/// </summary>
		/// <param name="text">Combobox text</param>
		/// <param name="val">Combobox selection value</param>
		public ComboItem(string text, object val, object val2) {
			_Text = text;
			_Value = val;
			// Value2 carries a second value alongside the one returned by Value.
			_Value2 = val2;
		}
		/// <summary>
		/// Combobox text
		/// </summary>
		public string Text {
			set { _Text = value; }
			get { return _Text; }
		}
		
		/// <summary>
		/// Selection value
		/// </summary>
		public object Value {
			set { _Value = value; }
			get { return _Value; }
		}
        
	    /// <summary>
	    /// Selection value 2
	    /// </summary>
	    public object Value2 {
	        set { _Value2 = value; }
	        get { return _Value2; }
	    }
		
		
		/// <summary>
		/// When combobox is in DropDownList mode and is sorted, this
		/// tells the internal sorting to sort by the text instead of the value.
		/// This way the end user sees the list sorted by text and not by value.
		/// </summary>
		/// <returns></returns>
		public override string ToString() {
			// A combobox displays ToString, so the item shows Text, and an empty string when none
			// was given.
			return _Text;
		}
	}
}
