/*
 * An empty class whose constructor does nothing and stores no state.
 */
namespace MultiBay {
	public class MultiBay {
		public MultiBay() {
		}
	}
}
