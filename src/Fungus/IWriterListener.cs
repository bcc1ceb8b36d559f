using UnityEngine;

namespace Fungus
{
	/// <summary>
	/// Interface provides a hook for receiving status events from the Writer object.
	/// </summary>
	public interface IWriterListener
	{
		/**
		 * Called when the user has clicked to skip the typewriter effect.
		 */
		void OnInput();

		/**
		 * Called when the writer has started writing text.
		 */
		void OnStart(AudioClip audioClip);

		/**
		 * Called when the writer has paused writing text.
		 */
		void OnPause();

		/**
		 * Called when the writer has resumed writing text.
		 */
		void OnResume();

		/**
		 * Called when the writer has finished writing text.
		 */
		void OnEnd();

		/**
		 * Called when writer encounters a html tag.
		 */
		void OnGlyph();
	}
}
