// Stand-in for the AppRater Java library: a store whose page rates the app.
package org.zennorio.apprater;

import android.content.Context;
import android.net.Uri;

public interface Market {
	Uri getMarketURI(Context context);
}
