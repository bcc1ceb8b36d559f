using UnityEngine;
using UnityEngine.UI;

namespace Fungus
{
	/**
	 * Data structure holding state information for a single character portrait 
	 * on a Stage object.
	 */
	public struct PortraitState
	{
		// As a struct it is copied on assignment, so changes to a copy are not seen elsewhere.
		public bool onScreen;
		public bool dimmed;
		public DisplayType display;
		public Sprite portrait;
		public RectTransform position;
		public FacingDirection facing;

		// Cached component references
		public Image portraitImage;
	}
}
