// Stand-in for the AppRater Java library: Amazon Appstore's store page of the app.
package org.zennorio.apprater;

import android.content.Context;
import android.net.Uri;

public class AmazonMarket implements Market {
	public Uri getMarketURI(Context context) {
		return Uri.parse("amzn://apps/android?p=" + context.getPackageName());
	}
}
