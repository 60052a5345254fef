namespace Irrlicht.Net {
	/// <summary>
	/// The kinds of engine event, in the engine's numbering.
	/// </summary>
	public enum EventTypes {
		GUI = 0,
		MouseInput,
		KeyInput,
		JoystickInput,
		LogText,
		User
	}

	/// <summary>
	/// What happened to a GUI element, in the engine's numbering.
	/// </summary>
	public enum GUIEventTypes {
		ElementFocusLost = 0,
		ElementFocused,
		ElementHovered,
		ElementLeft,
		ElementClosed,
		ButtonClicked,
		ScrollBarChanged,
		CheckBoxChanged,
		ListBoxChanged,
		ListBoxSelectedAgain,
		FileSelected,
		DirectorySelected,
		FileChooseDialogCancelled,
		MessageBoxYes,
		MessageBoxNo,
		MessageBoxOk,
		MessageBoxCancel,
		EditBoxEnter,
		EditBoxChanged,
		EditBoxMarkingChanged,
		TabChanged,
		MenuItemSelected,
		ComboBoxChanged,
		SpinBoxChanged,
		TableChanged,
		TableHeaderChanged,
		TableSelectedAgain,
		TreeViewNodeDeselect,
		TreeViewNodeSelect,
		TreeViewNodeExpand,
		TreeViewNodeCollapse,
		Count
	}

	/// <summary>
	/// Mouse actions, in the engine's numbering.
	/// </summary>
	public enum MouseInputEvents {
		LMousePressedDown = 0,
		RMousePressedDown,
		MMousePressedDown,
		LMouseLeftUp,
		RMouseLeftUp,
		MMouseLeftUp,
		MouseMoved,
		MouseWheel,
		LMouseDoubleClick,
		RMouseDoubleClick,
		MMouseDoubleClick,
		LMouseTripleClick,
		RMouseTripleClick,
		MMouseTripleClick,
		Count
	}

	/// <summary>
	/// Levels of an engine log message, in the engine's numbering.
	/// </summary>
	public enum LogLevel {
		Debug = 0,
		Information,
		Warning,
		Error,
		None
	}
}
