/*
 * Declares language services: the current code, the selected index and count, switching by index,
 * platform string lookup, and storing or restoring the choice in a byte buffer at an index.
 */
using System;
using Nimbus;
using com.galbetra.rennezocantina;
using org.teldemex;
using javax.microedition.media;
using javax.microedition.rms;

internal interface _ILanguageSupport{
	String getLanguageCode();
	int getSelectedLanguageIndex();
	int getLanguageCount();
	void  changeLanguage(int languageIndex);
	String[] getSupportedLanguages();
	void  _initLanguageSupport();
	String _getPlatformString(int id);
	void  restoringLanguageFailed();
	int restoreLanguage(byte[] data, int index);
	int storeLanguage(byte[] data, int index);
	String _extractStringForChosenLanguage(String str);
}
