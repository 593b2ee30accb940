/*
 * Defines three integer form modes; valid accepts only 1 to 3, the range TEXTURE_MODE through
 * SELECT_MODE.
 */
using System;
using System.Windows.Forms;

using fo.util;

using drarebex.util;

namespace fo.ui {
public class SelMatFormMode {
	public static Boolean valid(int val) {
		return (val >= TEXTURE_MODE && val <= SELECT_MODE);
	}
	public const int TEXTURE_MODE = 1;
	public const int QTY_MODE = 2;
	public const int SELECT_MODE = 3;
}
}
