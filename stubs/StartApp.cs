// Stand-in for the StartApp ad SDK: it loads and shows no ad, so the back button is never taken by one.
namespace StartApp {
	public static class StartAppWrapper {
		public static void loadAd () {
		}

		public static bool onBackPressed (string gameObjectName) {
			// Always false here, where the SDK gives true on closing a shown ad.
			return false;
		}
	}
}
