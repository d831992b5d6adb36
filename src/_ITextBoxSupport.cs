/*
 * Declares one getter for the text of a custom text box.
 */
using System;
using Nimbus;
using com.galbetra.rennezocantina;
using org.teldemex;
using javax.microedition.media;
using javax.microedition.rms;

internal interface _ITextBoxSupport{
	String _getCustomTextBoxText();
}
