// Stand-in for the AppRater Java library: Google Play's store page of the app.
package org.zennorio.apprater;

import android.content.Context;
import android.net.Uri;

public class GoogleMarket implements Market {
	public Uri getMarketURI(Context context) {
		return Uri.parse("market://details?id=" + context.getPackageName());
	}
}
