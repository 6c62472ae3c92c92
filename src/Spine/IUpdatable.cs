/*
 * Interfaces for objects updated on demand and objects holding renderer objects.
 */
namespace Spine {
	public interface IUpdatable {
		void Update ();
	}

	public interface IHasRendererObject {
		object RendererObject { get; }
	}
}
