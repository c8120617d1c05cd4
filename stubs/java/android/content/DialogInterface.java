// Stand-in for the Android framework's DialogInterface.
package android.content;

public interface DialogInterface {
	int BUTTON_POSITIVE = -1;
	int BUTTON_NEGATIVE = -2;
	int BUTTON_NEUTRAL = -3;

	void dismiss();

	interface OnClickListener {
		void onClick(DialogInterface dialog, int which);
	}
}
