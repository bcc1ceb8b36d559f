namespace Fungus
{
	/// <summary>
	/// Interface provides a hook for receiving  events from the Dialog object.
	/// </summary>
	public interface IDialogInputListener
	{
		/**
		 * Called when the user has clicked in the dialog area or pressed next.
		 */
		void OnNextLineEvent();
	}
}
