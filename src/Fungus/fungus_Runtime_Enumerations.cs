namespace Fungus
{
	/**
	 * Enumeration of supported operators for use with Compare Variable command.
	 */
	public enum CompareOperator
	{
		// Unity stores enum fields by number, so reordering or inserting members changes values
		// already saved.
		Equals,
		NotEquals,
		LessThan,
		GreaterThan,
		LessThanOrEquals,
		GreaterThanOrEquals
	}

	/**
	 * Display type of portrait Character object.
	 */
	public enum DisplayType
	{
		/// <summary>
		/// None is the zero value, so an unset field reads as None.
		/// </summary>
		None,
		Show,
		Hide,
		Replace,
		MoveToFront
	}

	/**
	 * Direction Character object is facing.
	 */
	public enum FacingDirection
	{
		None,
		Left,
		Right,
	}

	/**
	 * Position offset of portrait Character object.
	 */
	public enum PositionOffset
	{
		None,
		OffsetLeft,
		OffsetRight
	}

	/**
	 * Display type for Stage object.
	 */
	public enum StageDisplayType
	{
		None,
		Show,
		Hide,
		Swap,
		MoveToFront,
		UndimAllPortraits,
		DimNonSpeakingPortraits
	}

	/**
	 * Scope for Variable objects
	 */
	public enum VariableScope
	{
		Private,
		Public
	}

	public enum iTweenAxis
	{
		None,
		X,
		Y,
		Z
	}
}
